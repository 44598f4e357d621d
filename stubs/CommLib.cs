// Stand-in for the handheld device library's communication (Bt.CommLib): a Bluetooth SPP or
// BiCom connect succeeds for a 12-hex-digit address, a connected SPP send writes its bytes to
// standard output, and WLAN open and close succeed. Failures return -1.
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Bt.LibDef;

namespace Bt.CommLib
{
    public static class Bluetooth
    {
        private static bool sppConnected;

        internal static bool IsAddress(string addr)
        {
            return addr != null && Regex.IsMatch(addr, "^[0-9A-Fa-f]{12}$");
        }

        public static int btBluetoothOpen()
        {
            return 0;
        }

        public static int btBluetoothClose()
        {
            sppConnected = false;
            return 0;
        }

        public static int btBluetoothSPPConnect(BT_BLUETOOTH_TARGET target, uint timeout)
        {
            sppConnected = IsAddress(target.addr);
            return sppConnected ? 0 : -1;
        }

        public static int btBluetoothSPPDisconnect()
        {
            sppConnected = false;
            return 0;
        }

        public static int btBluetoothSPPSend(IntPtr data, uint size, ref uint sent)
        {
            if (!sppConnected) return -1;
            byte[] bytes = new byte[size];
            Marshal.Copy(data, bytes, 0, (int)size);
            using (var output = Console.OpenStandardOutput())
            {
                output.Write(bytes, 0, bytes.Length);
            }
            sent = size;
            return 0;
        }
    }

    public static class BiCom
    {
        private static bool connected;

        public static int btBiComConnect(BT_BLUETOOTH_TARGET target, uint timeout)
        {
            connected = Bluetooth.IsAddress(target.addr);
            return connected ? 0 : -1;
        }

        public static int btBiComDisconnect()
        {
            connected = false;
            return 0;
        }

        public static int btBiComSend(IntPtr data, uint size, uint seqNo)
        {
            return connected ? 0 : -1;
        }
    }

    public static class Wlan
    {
        public static int btWLANOpen()
        {
            return 0;
        }

        public static int btWLANClose()
        {
            return 0;
        }
    }
}
