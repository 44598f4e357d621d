/*
 * Runs a two-step scan check that pairs a part number with a location code. The master CSV is
 * loaded into MasterList during Load. The first accepted scan fills the part number and looks up
 * its expected location in locationMaster. The next scan must be a 4-character location code.
 * Either outcome is written to SQLite as OK or NG, sent over the BiCom link as "OK" or "NG" plus
 * the location, and then the form resets. Which step a scan belongs to is decided only by whether
 * the two text boxes are empty. So Clear, or emptying the boxes, is what returns the form to the
 * first step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Net;


using SCAN.lib;

namespace SCAN
{
    public partial class Form_Matching : Form
    {
        /// <summary>
        /// Windows CE user-interface language ID, read by GetCodePage to pick the encoding for
        /// outgoing BiCom payloads.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern short GetUserDefaultUILanguage();


        private IContainer components = null;

        TowerLightSignal.TowerlightSignal objTowerlight = new TowerLightSignal.TowerlightSignal();

        /// <summary>
        /// Holds the most recently constructed form; the scan handler calls Update on it to repaint
        /// the status label before a blocking message box appears.
        /// </summary>
        public static Form_Matching Form_Instant_Matching;

        public string Master_FILE = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\Master.csv";
        /// <summary>
        /// One inner list per CSV row, filled by SetMaster; it stays null until Load has run, and
        /// the scan handler iterates it.
        /// </summary>
        public List<List<string>> MasterList;
        /// <summary>
        /// Expected location for the current part number; empty when no master row matched, so any
        /// scanned location then compares unequal and is recorded as NG.
        /// </summary>
        public string locationMaster = String.Empty;

        private SCAN.lib.BtScanLib btScanLib;

        public Form_Matching()
        {
            InitializeComponent();
            // getInstance hands back a shared scanner object, so each form adds its own OnScan
            // handler; btnMainMenu_Click removes it again before closing.
            btScanLib = SCAN.lib.BtScanLib.getInstance();
            btScanLib.OnScan += new SCAN.lib.ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();

            Form_Instant_Matching = this;

            // Two-digit day and month with a four-digit year; this text is stored unchanged as
            // WorkDate in every saved record.
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
            InitialData();
        }

        /// <summary>
        /// Opens directly at the location step: the part number is prefilled, so the scan handler's
        /// first branch is skipped. The matching locationMaster is found later, when Load calls
        /// SetMaster.
        /// </summary>
        public Form_Matching(string PartsNo, string LocationCode)
        {
            InitializeComponent();
            btScanLib = SCAN.lib.BtScanLib.getInstance();
            btScanLib.OnScan += new SCAN.lib.ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();

            Form_Instant_Matching = this;

            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
            tbxPartsNo.Text = PartsNo;
            tbxLocationCode.Text = string.Empty;
            tbxLocationCode.Focus();
            tbxLocationCode.BackColor = Color.GreenYellow;
        }

        private void Form_Matching_Load(object sender, EventArgs e)
        {
            // On a 240-pixel-wide screen the layout, designed for VGA, is rescaled to QVGA.
            if (Screen.PrimaryScreen.Bounds.Width == 240) //ถ้าความกว้างของหน้าจอเท่ากับ 240
            {
                //ให้เปลี่ยนความละเอียดหน้าจอ
                resolution.ScreenSize.VGAtoQVGA(this);
            }
            this.MaximizeBox = !this.MaximizeBox; // To disable the maximize button
            this.MinimizeBox = !this.MinimizeBox;

            // Must run before the first scan arrives, since the scan handler loops over MasterList
            // and compares against locationMaster.
            SetMaster();
        }

        private void InitialData()
        {
            tbxPartsNo.Focus();
            tbxPartsNo.BackColor = Color.GreenYellow;
        }

        private void connectbluetooth()
        {
            string name = "";
            // The target address is row 0, column 2 of the login form's settings; the device name
            // is left empty.
            string address = Form_Login._Form_LoginInstance.Settings[0][2];
            
            Bt.CommLib.Bluetooth.btBluetoothOpen();
            // Any existing BiCom link is dropped before connecting, so a stale connection does not
            // remain open.
            Bt.CommLib.BiCom.btBiComDisconnect();
            int ret = Bt.CommLib.BiCom.btBiComConnect(new Bt.LibDef.BT_BLUETOOTH_TARGET() { name = name, addr = address }, 30000u);

            // A non-zero return means the connection failed; the form then detaches from the
            // scanner and goes back to the menu.
            if (ret != 0)
            {
                MessageBox.Show("Error Connect Bluetooth");
                btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan); //ให้เลิกทำงานกับ ฟังก์ชัน btScanLib_OnScan
                btScanLib.Disable();
                Bt.CommLib.BiCom.btBiComDisconnect(); 

                Form_Menu._Form_MenuInstance.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Reloads the whole master file into memory on each call; each CSV row becomes one list of
        /// cells, with column 1 holding the part number and column 2 its location. The location of
        /// a part number already in the form is looked up again.
        /// </summary>
        public void SetMaster()
        {
            List<string> _lst = null;
            MasterList = new List<List<string>>();
            locationMaster = string.Empty;

            using (CsvReadWrite.CsvReader reader = new CsvReadWrite.CsvReader(Master_FILE))
            {
                Dictionary<string, string> parts = new Dictionary<string, string>();
                while ((_lst = reader.ReadRow()) != null)
                {
                    MasterList.Add(_lst);
                    // A part number handed to the constructor takes its location here, as a
                    // scanned one does in btScanLib_OnScan.
                    if (tbxPartsNo.Text != string.Empty && _lst[1] == tbxPartsNo.Text)
                    {
                        // No break follows, so if a part number appears in several rows, the
                        // location from the last such row wins. Each row needs at least two cells
                        // for the comparison, and a third when it matches.
                        locationMaster = _lst[2];
                    }
                }
            }
        }

        #region Function

        private void Clear()
        {
            // Returns the form to the first step: both boxes empty, focus and highlight on the
            // part number, and the status label neutral.
            tbxPartsNo.Focus();
            tbxPartsNo.BackColor = Color.GreenYellow;
            tbxLocationCode.BackColor = Color.White;
            lblStatus.BackColor = Color.Silver;
            lblStatus.Text = string.Empty;
            tbxPartsNo.Text = string.Empty;
            tbxLocationCode.Text = string.Empty;
        }

        private void ClearLocationCode()
        {
            // Resets only the second step; the part number and its locationMaster are kept.
            tbxLocationCode.Focus();
            tbxLocationCode.BackColor = Color.GreenYellow;
            lblStatus.BackColor = Color.Silver;
            lblStatus.Text = string.Empty;
            tbxLocationCode.Text = string.Empty;
        }

        #endregion

        #region BT Scanner
        private void btScanLib_OnScan(string result)
        {
            // Both boxes empty means this scan is a part number. If the location box already holds
            // text, neither branch runs and the scan is ignored until the boxes are cleared.
            if (tbxPartsNo.Text.Trim() == string.Empty && tbxLocationCode.Text.Trim() == string.Empty)
            {
                // A part number is accepted when its trimmed text contains an upper-case "M" and
                // is not the literal label text, so "AM12" is taken and "1234" raises a format
                // error.
                if (result.Trim().Contains("M") && result.Trim() != "Parts no") //เพราะตอนผู้ใช้ปักบาร์โค้ด สมมุติเป็น '987654321' ของเราจะได้ไม่ต้อง validate ค่า ให้เสียเวลา
                {
                    tbxPartsNo.Text = result;

                    locationMaster = string.Empty;
                    // This repeats the lookup in SetMaster, and the last matching row wins. A part
                    // number with no row leaves locationMaster empty.
                    foreach (var el in MasterList)
                    {
                        if (el[1] == result)
                        {
                            locationMaster = el[2];
                        }
                    }

                    tbxLocationCode.Focus();
                    tbxPartsNo.BackColor = Color.White;
                    tbxLocationCode.BackColor = Color.GreenYellow;
                }
                else
                {
                    MessageBox.Show("format error");
                }
            }
            else if (tbxPartsNo.Text.Trim() != string.Empty && tbxLocationCode.Text.Trim() == string.Empty)
            {
                // Only a trimmed length of exactly 4 counts as a location code; for example,
                // "A1B2" passes and "A1B" is rejected.
                if (result.Trim().Length == 4 && result.Trim() != "Location code") //เพราะตอนผู้ใช้ปักบาร์โค้ด สมมุติเป็น '987654321' ของเราจะได้ไม่ต้อง validate ค่า ให้เสียเวลา
                {
                    tbxLocationCode.Text = result;

                    // An exact, case-sensitive comparison: with locationMaster "A1B2", a scan of
                    // "a1b2" is recorded as NG.
                    if (tbxLocationCode.Text.Trim() == locationMaster)
                    {
                        SCAN.Data.DataModel.ProductMatching _data = new SCAN.Data.DataModel.ProductMatching();
                        _data.WorkDate = tbxWorkingDate.Text;
                        _data.PartsNo = tbxPartsNo.Text;
                        _data.LocationCode = tbxLocationCode.Text;
                        _data.UserID = Form_Login._Form_LoginInstance.userName;
                        _data.Status = "OK";
                        // The record is saved before the PLC is signalled, so a send failure
                        // afterwards still leaves the OK row in the database.
                        StringBuilder sql = SCAN.Data.DataAccess.AddAccess.Instant.getAddScanData(_data);
                        int db_int = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                        int resultQuery = Bt.FileLib.SQLite.btSQLiteExecute(db_int, sql);

                        lblStatus.BackColor = Color.Green;
                        lblStatus.Text = "OK";
                        // Forces the green OK to paint now; otherwise the modal MessageBox would
                        // block the UI thread before the label is redrawn.
                        Form_Instant_Matching.Update();
                        SendSignalPLC(1, tbxLocationCode.Text.Trim());
                        MessageBox.Show("OK");
                        // Pauses for 400 ms after the dialog is closed, then Clear puts the form
                        // back at the part-number step.
                        System.Threading.Thread.Sleep(400);
                        Clear();
                        Form_Instant_Matching.Update();
                    }
                    else
                    {
                        SCAN.Data.DataModel.ProductMatching _data = new SCAN.Data.DataModel.ProductMatching();
                        _data.WorkDate = tbxWorkingDate.Text;
                        _data.PartsNo = tbxPartsNo.Text;
                        _data.LocationCode = tbxLocationCode.Text;
                        _data.UserID = Form_Login._Form_LoginInstance.userName;
                        // The mismatch path mirrors the OK path but stores status NG and sends
                        // channel 0.
                        _data.Status = "NG";
                        StringBuilder sql = SCAN.Data.DataAccess.AddAccess.Instant.getAddScanData(_data);
                        int db_int = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                        int resultQuery = Bt.FileLib.SQLite.btSQLiteExecute(db_int, sql);

                        lblStatus.BackColor = Color.Red;
                        lblStatus.Text = "NG";
                        Form_Instant_Matching.Update();
                        SendSignalPLC(0, tbxLocationCode.Text.Trim());
                        MessageBox.Show("NG");
                        System.Threading.Thread.Sleep(400);
                        Clear();
                        Form_Instant_Matching.Update();
                    }
                }
                else
                {
                    MessageBox.Show("format error");
                }
            }
        }
        #endregion

        //ส่งค่าไป สว่างเป็นโทนสี แตกต่างกันไป
        private void SendSignalTowerlight(int _Channel)
        {
            int resultsend = 0;
            // SeqNo is a local variable, so every call sends with sequence number 1.
            uint SeqNo = 0; //( SeqNo : ใช้เพื่อความปลอดภัย เวลาส่งไป จะได้อ่านไม่ทัน, ไม่งง)
            SeqNo++;

            string _Send = "";
            int _SendDataLen = 0;
            IntPtr SendDataPtr;
            byte[] byteSend = new byte[0];

            _Send = "0123456789";

            if (_Send.Length > 0)
            {
                byteSend = System.Text.Encoding.GetEncoding(GetCodePage()).GetBytes(_Send);
                _SendDataLen = byteSend.Length;
                SendDataPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(byteSend.Length);
                System.Runtime.InteropServices.Marshal.Copy(byteSend, 0, SendDataPtr, _SendDataLen);
                resultsend = Bt.CommLib.BiCom.btBiComSend(SendDataPtr, Convert.ToUInt32(_SendDataLen), SeqNo);
                if (resultsend != 0)
                    MessageBox.Show("Error:" + resultsend);

                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(SendDataPtr);
            }
        }


        //ส่งค่าไป PLC ให้ PLC ระบุ Error ใน HMI ด้วย
        private void SendSignalPLC(int _Channel, string _Location)
        {
            int resultsend = 0;
            uint SeqNo = 0; //( SeqNo : ใช้เพื่อความปลอดภัย เวลาส่งไป จะได้อ่านไม่ทัน, ไม่งง)
            // SeqNo is a local variable, so every call sends with sequence number 1.
            SeqNo++;

            string _Send = "";
            int _SendDataLen = 0;
            IntPtr SendDataPtr;
            byte[] byteSend = new byte[0];

            // The payload is a two-letter result followed by the location: channel 1 with "A1B2"
            // gives "OKA1B2". Any other channel value leaves _Send empty, and nothing is sent.
            if (_Channel == 1)
            {
                _Send = "OK" + _Location;
            }
            else if (_Channel == 0)
            {
                _Send = "NG" + _Location;
            }

            if (_Send.Length > 0)
            {
                byteSend = System.Text.Encoding.GetEncoding(GetCodePage()).GetBytes(_Send);
                _SendDataLen = byteSend.Length;
                // btBiComSend takes a native pointer, so the encoded bytes are copied into an
                // unmanaged buffer. The buffer is freed once the send returns, whether the send
                // succeeded or failed.
                SendDataPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(byteSend.Length);
                System.Runtime.InteropServices.Marshal.Copy(byteSend, 0, SendDataPtr, _SendDataLen);
                resultsend = Bt.CommLib.BiCom.btBiComSend(SendDataPtr, Convert.ToUInt32(_SendDataLen), SeqNo);
                if (resultsend != 0)
                    MessageBox.Show("Please scan again");
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(SendDataPtr);
            }
        }


        private int GetCodePage()
        {
            short languageCode = GetUserDefaultUILanguage();

            // Every language other than Simplified Chinese and Japanese, US English included,
            // returns 0, and that 0 is passed to Encoding.GetEncoding by the callers.
            if (languageCode == 2052) // Simplified Chinese
            {
                return 936; //GBK
            }
            else if (languageCode == 1041) // Japanese
            {
                return 932; //Shift_JIS
            }
            else if (languageCode == 1033) // English-United States
            {
                return 0;
            }
            else
            {
                return 0;
            }
        }


        private bool SendDatatest(string data) //ส่งค่าตาม library  >  btSocketLib
        {
            //connect
            Socket tcpsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPAddress address = System.Net.IPAddress.Parse("192.168.1.131");
            IPEndPoint remoteEndpoint = new System.Net.IPEndPoint(address, 1002);
            tcpsocket.Connect(remoteEndpoint);

            //send
            byte[] sendData = System.Text.Encoding.ASCII.GetBytes(data);
            tcpsocket.Send(sendData); //ส่งค่าได้ เปิดความปลอดภัยแล้ว

            //close
            tcpsocket.Close();

            return true;
        }

        #region Event

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // The handler is removed and the scanner disabled before closing, so scans no longer
            // reach this form. The already-existing menu instance is shown again rather than a new
            // one.
            btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan); //ให้เลิกทำงานกับ ฟังก์ชัน btScanLib_OnScan
            btScanLib.Disable();
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #endregion


        private void Form_Matching_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives F1 and F4 even while a text
            // box has focus. Keys are matched by their enum names.
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btnMainMenu_Click(sender, e);
                    break;
                case "F4":
                    btnClear_Click(sender, e);
                    break;
                default:
                    break;
            }
        }

        private void tbxLocationCode_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
