/*
 * Turns scanner read notifications into OnScan events carrying decoded text. A single instance,
 * built through getInstance, receives window messages in WndProc; the scan-success message with
 * WParam 0 runs ScanData_once. That method fetches each pending result from the Bt.ScanLib
 * library, decodes it as ASCII, optionally logs a detailed report when Debug is set, raises OnScan
 * once per result, and then disables and re-enables scanning so the next read can start. Failures
 * are written through the shared LogWriter, and the scanner is restarted after a general exception
 * too.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace SCAN.lib
{
    /// <summary>
    /// Derives from MessageWindow so scan notifications arrive as window messages in WndProc and
    /// are handled on the thread that pumps this window's messages.
    /// </summary>
    internal class BtScanLib : MessageWindow
    {
        /// <summary>
        /// Only this message value starts reading; every other message is just passed to the base
        /// handler.
        /// </summary>
        private const int WM_SCAN_SUCCESS = 848;
        /// <summary>
        /// Every library return code in this class is compared against this value, and any other
        /// value counts as a failure.
        /// </summary>
        private const int RESULT_SUCCESS = 0;
        private const int CODE_TYPE_OCR = 99;

        private static LogWriter logger = LogWriter.getInstance();
        /// <summary>
        /// Shared singleton slot, filled on the first getInstance call and never cleared.
        /// </summary>
        private static BtScanLib btScanLib = null;
        private ScanEventHandler _OnScan;
        /// <summary>
        /// Gates only the detailed per-read report logging; read errors inside the loop are logged
        /// whatever this is set to.
        /// </summary>
        private bool _Debug = false; 

        [DllImport("coredll.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public bool Debug
        {
            get
            {
                return _Debug;
            }
            set
            {
                _Debug = value;
            }
        }

        public event ScanEventHandler OnScan
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnScan += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnScan -= value;
            }
        }

        /// <summary>
        /// The first call creates the instance and so runs the constructor's library call; later
        /// calls return that same object.
        /// </summary>
        public static BtScanLib getInstance()
        {
            if (btScanLib == null)
            {
                btScanLib = new BtScanLib();
            }
            return btScanLib;
        }

        /// <summary>
        /// Private so getInstance is the only way to build one; btScanSetServiceEnable(0) therefore
        /// runs once per created instance.
        /// </summary>
        private BtScanLib()
        {
            Bt.ScanLib.Utility.btScanSetServiceEnable(0);
        }

        /// <summary>
        /// Thin wrappers: the library's return code is not passed back to the caller.
        /// </summary>
        public void Enable()
        {
            Bt.ScanLib.Control.btScanEnable();
        }

        public void Disable()
        {
            Bt.ScanLib.Control.btScanDisable();
        }

        // One data reading [It is a temporary procedure omitting error response at the time of acquisition]
        protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
        {
            switch (msg.Msg)
            {
                case WM_SCAN_SUCCESS:	// Barcode reading successful
                    // WParam 0 selects the one-at-a-time reader; other values are ignored here but
                    // still reach base.WndProc.
                    if (msg.WParam.ToInt32() == 0) 	// Case 0 all at once
                    {
                        ScanData_once();
                    }
                    break;
            }
            // Runs for every message, after a read has finished as well.
            base.WndProc(ref msg);
        }

        /// <summary>
        /// Reads all pending results by index, raises OnScan once for each one read successfully,
        /// then stops and restarts scanning so the scanner is ready for the next read.
        /// </summary>
        private void ScanData_once()
        {
            int ret = 0;
            String strWork = "";
            int count = 0;

            byte[] buf;
            int length = 0;
            Bt.LibDef.BT_SCAN_REPORT report = new Bt.LibDef.BT_SCAN_REPORT();
            Bt.LibDef.BT_SCAN_QR_REPORT qrReport = new Bt.LibDef.BT_SCAN_QR_REPORT();
            try
            {
                count = Bt.ScanLib.Control.btScanGetResultCount();
               // With a count of zero or less the message is only kept in strWork and not logged;
               // the loop is skipped and the scanner is still restarted below.
               if ( count <= 0)
                {
                    strWork = "btScanGetResultCount error "+"ret[" + count + "]";
                }

                if (count > 0)
                {
                    // Results are read by index from 0 to count-1; the first failure is logged,
                    // stops the loop and drops the remaining results, but scanning is still
                    // restarted.
                    for (uint nI = 0; nI < count; nI++)
                    {
                        length = Bt.ScanLib.Control.btScanGetDataSize(nI);
                        if (length <= 0)
                        {
                            strWork =  "btScanGetDataSize error "+"ret[" + length + "]";
                            logger.Log(strWork);
                            break;
                        }
                        // The buffer is sized exactly to the reported data size, so decoding
                        // buf.Length bytes covers the whole result.
                        buf = new byte[length];
                        // Fresh report structures for each index keep fields from the previous
                        // result from carrying over.
                        report = new Bt.LibDef.BT_SCAN_REPORT();
                        qrReport = new Bt.LibDef.BT_SCAN_QR_REPORT();
                        ret = Bt.ScanLib.Control.btScanGetData(nI, buf, ref report, ref qrReport);
                        if (ret != RESULT_SUCCESS)
                        {
                            strWork = "btScanGetData error " + "ret[" + ret + "]";
                            logger.Log(strWork);
                            break;
                        }

                        // An OCR result needs a second call for its OCR details and image, whose
                        // bitmap handle must be released with DeleteObject.
                        if (report.codetype == CODE_TYPE_OCR)
                        {
                            // In the case of OCR authentification, the read data, OCR information, and image data are retrieved by this one function.
                            Bt.LibDef.BT_SCAN_OCR_REPORT ocrReport = new Bt.LibDef.BT_SCAN_OCR_REPORT();
                            Bt.LibDef.BT_SCAN_OCR_REPORT_IMAGE ocrReportImage = new Bt.LibDef.BT_SCAN_OCR_REPORT_IMAGE();
                            ret = Bt.ScanLib.Control.btScanGetOCRData(ref ocrReport, ref ocrReportImage);
                            if (ret != RESULT_SUCCESS)
                            {
                                strWork = "btScanGetOCRData error";
                                // The bitmap handle is released before breaking out, so a failed
                                // OCR fetch does not keep it.
                                DeleteObject(ocrReportImage.bitmap);
                                break;
                            }
                            
                            String work = "";
                            // Appends one CharAttention value per recognised character with no
                            // separator; for example, with SourceDataLen 4 and values 9, 8, 9, 7
                            // the result is "9897".
                            for (uint ocr = 0; ocr < ocrReport.SourceDataLen; ocr++)
                            {
                                work += ocrReport.CharAttention[ocr];
                            }

                            // ASCII decoding turns any byte above 0x7F into '?', so listeners
                            // receive only 7-bit text.
                            String decodeStr = Encoding.ASCII.GetString(buf, 0, buf.Length);
                            strWork =
                                    "OCR recognition pattern:" + ocrReport.DataFormat + "\r\n" +
                                    "Misidentification alert information:" + ocrReport.AlertType + "\r\n" +
                                    "Format registration number:" + ocrReport.FormatNumber + "\r\n" +
                                    "Recognized string length:" + ocrReport.SourceDataLen + "\r\n" +
                                    "Recognized string:" + Encoding.ASCII.GetString(ocrReport.SourceData, 0, (int)ocrReport.SourceDataLen) + "\r\n" +
                                    "Character credit information:" + work + "\r\n";

                            if (Debug) logger.Log(strWork);

                            // The image is released before listeners run, so they receive only the
                            // decoded text and never the bitmap.
                            DeleteObject(ocrReportImage.bitmap);
                            // With no subscribers the read is dropped.
                            if (_OnScan != null) _OnScan(decodeStr);
                        }
                        else
                        {
                            String decodeStr = Encoding.ASCII.GetString(buf, 0, buf.Length);

                            // This report text is built for every read, but it is logged only when
                            // Debug is true.
                            strWork =
                                    "Data size:" + length + "\r\n" +		// byte unit
                                    "[Report] " + "\r\n" +
                                    "Number of digits:" + report.keta + "\r\n" +			//	int
                                    "result:" + decodeStr + "\r\n" +
                                    "Code type:" + report.codetype + "\r\n" +		//	int
                                    "Is it a composite:" + report.composite + "\r\n" + 	// int
                                    "Quality:" + report.quality + "\r\n" +		//	int
                                    "Details:" + report.extraType + "\r\n" +		//	int
                                    "Code synthesis:" + report.codelink + "\r\n" +		//	int
                                    "[QR] " + "\r\n" +
                                    "Read result position:" + qrReport.pos + "\r\n" +		//	ushort
                                    "Parity:" + qrReport.parity + "\r\n" +		//	ushort
                                    "Total number of concatenations:" + qrReport.count + "\r\n";		//ushort

                            if (Debug) logger.Log(strWork);
                            // With no subscribers the read is dropped; an exception from a
                            // listener ends the loop in the catch below.
                            if (_OnScan != null) _OnScan(decodeStr);
                        }
                    }
                }
                // You need to stop scanning once after finishing acquisition of data
                ret = Bt.ScanLib.Control.btScanDisable();
                // On a failed disable the message is only kept in strWork; enabling is still
                // attempted.
                if (ret != RESULT_SUCCESS)
                {
                    strWork = "btScanDisable error " + "ret[" + ret + "]";
                }

                // Because acquisition of all scan data has been completed, let the scan start
                ret = Bt.ScanLib.Control.btScanEnable();
                if (ret != RESULT_SUCCESS)
                {
                    strWork = "btScanEnable error " + "ret[" + ret + "]";
                }
            }
            catch (MissingMethodException)
            {
                return;
            }
            catch (Exception ex)
            {
                // A failing listener or library call is logged, and scanning restarts for the
                // next read.
                logger.Log(ex.ToString());
                // Return codes are ignored here; the aim is only to leave scanning enabled for the
                // next read.
                Bt.ScanLib.Control.btScanDisable();
                Bt.ScanLib.Control.btScanEnable();
                return;
            }
        }

        // One data reading [Here is a temporary procedure omitting error response at the time of acquisition]
        private void ScanData_bulk()
        {
            int ret = 0;
            String strWork = "";

            byte[] buf;
            int length = 0;
            ushort sym = 0;

            try
            {
                length = Bt.ScanLib.Control.btScanGetStringSize();
                // A size of zero or less skips the read, but the disable below still runs.
                if (length <= 0)
                {
                    strWork = "btScanGetStringSize error " + "ret[" + length + "]";
                }
                else
                {
                    buf = new byte[length];
                    // btScanGetString is a function to get data once. Save the data for interpretation.
                    ret = Bt.ScanLib.Control.btScanGetString(buf, ref sym);

                    // On failure the buffer is left undecoded and only the error text is kept.
                    if (ret != RESULT_SUCCESS)
                    {
                        strWork = "btScanGetString error " + "ret[" + ret + "]";
                    }
                    else
                    {
                        // Convert to string
                        String decodeStr = Encoding.GetEncoding(932).GetString(buf, 0, length);
                        strWork =
                                "Code length    :" + length + "\r\n" +		// Code length
                                "Symbol     :" + sym + "\r\n" +		// Code symbol
                                "Code data :" + decodeStr + "\r\n";		// Deciphered string
                    }
                }
                // You need to stop scanning once after finishing acquisition of data
                ret = Bt.ScanLib.Control.btScanDisable();
                // As in ScanData_once, a failed disable is recorded only in strWork.
                if (ret != RESULT_SUCCESS)
                {
                    strWork = "btScanDisable error " + "ret[" + ret + "]";
                }

            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
