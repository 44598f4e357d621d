/*
 * Replaces a file's contents with a string and returns true once the writer closes; errors
 * propagate as exceptions.
 */
using System.IO;

namespace SCAN.lib
{
    class FileUtil
    {
        public static bool Write(string outputFile, string data)
        {
            bool result = false;
            using (StreamWriter sw = new StreamWriter(outputFile))
            {
                sw.Write(data);
                result = true;
            }
            return result;
        }
    }
}
