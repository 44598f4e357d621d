// Stand-in for the handheld device library's scanner (Bt.ScanLib): each line typed on the
// program's standard input is one barcode read, posted to the message windows while scanning is
// enabled. Failures return -1.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Bt.LibDef;
using Microsoft.WindowsCE.Forms;

namespace Bt.ScanLib
{
    public static class Utility
    {
        public static int btScanSetServiceEnable(int enable)
        {
            return 0;
        }
    }

    public static class Control
    {
        private const int WM_SCAN_SUCCESS = 848;
        private static readonly List<byte[]> results = new List<byte[]>();
        private static bool enabled;
        private static Thread reader;

        /// <summary>
        /// One barcode read, as the standard-input reader makes it; dropped while scanning is
        /// disabled.
        /// </summary>
        public static void Read(string barcode)
        {
            lock (results)
            {
                if (!enabled) return;
                results.Add(Encoding.ASCII.GetBytes(barcode));
            }
            MessageWindow.PostToAll(new Message { Msg = WM_SCAN_SUCCESS, WParam = IntPtr.Zero });
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                Read(line);
            }
        }

        public static int btScanEnable()
        {
            lock (results)
            {
                enabled = true;
                if (reader == null)
                {
                    reader = new Thread(ReadInput) { IsBackground = true };
                    reader.Start();
                }
            }
            return 0;
        }

        /// <summary>
        /// Ends the current read: results not taken yet are dropped.
        /// </summary>
        public static int btScanDisable()
        {
            lock (results)
            {
                enabled = false;
                results.Clear();
            }
            return 0;
        }

        public static int btScanGetResultCount()
        {
            lock (results) return results.Count;
        }

        public static int btScanGetDataSize(uint index)
        {
            lock (results) return index < results.Count ? results[(int)index].Length : -1;
        }

        public static int btScanGetData(uint index, byte[] buf, ref BT_SCAN_REPORT report, ref BT_SCAN_QR_REPORT qrReport)
        {
            lock (results)
            {
                if (index >= results.Count || buf.Length < results[(int)index].Length) return -1;
                byte[] data = results[(int)index];
                Array.Copy(data, buf, data.Length);
                report.keta = data.Length;
                return 0;
            }
        }

        /// <summary>
        /// No OCR read is ever made here.
        /// </summary>
        public static int btScanGetOCRData(ref BT_SCAN_OCR_REPORT ocrReport, ref BT_SCAN_OCR_REPORT_IMAGE ocrReportImage)
        {
            return -1;
        }

        public static int btScanGetStringSize()
        {
            lock (results) return results.Count > 0 ? results[0].Length : -1;
        }

        public static int btScanGetString(byte[] buf, ref ushort sym)
        {
            lock (results)
            {
                if (results.Count == 0 || buf.Length < results[0].Length) return -1;
                Array.Copy(results[0], buf, results[0].Length);
                return 0;
            }
        }
    }
}
