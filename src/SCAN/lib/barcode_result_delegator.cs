/*
 * Declares a callback type that receives a single scan result string.
 */
namespace SCAN.lib
{
    public delegate void ScanEventHandler(string result);
}
