/*
 * Shows a red full-screen NG notice holding a part number, location code and working date until a
 * scanned barcode matches a user whose role column reads "head". Loading the form scales it down
 * on 240-pixel-wide screens, sends a fixed payload through btBiComSend, and hooks and enables the
 * shared scanner. Each scan is looked up in the user CSV. A leader match writes an NG
 * ProductMatching record built from the labels into SQLite, releases the scanner, opens
 * Form_Matching and closes this form. Any other outcome only sets the alert label.
 */
namespace SCAN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using CsvReadWrite;
    using resolution;
    using SCAN.Data.DataAccess;
    using SCAN.Data.DataModel;
    using SCAN.lib;

    public class MsgLeaderScan : Form
    {

        public Dictionary<string, Users.User> userList;

        private BtScanLib btScanLib;
        private Label label1;
        private Label lblMessage;
        private Label label2;
        private Label label3;
        private Label lblPartsNo;
        private Label lblLocationCode;
        private Label lblserialatbox;
        private Label lblworkingdate;
        private Label lblalert;
        private Button button1;
        private Button button2;

        [DllImport("coredll.dll")]
        private static extern short GetUserDefaultUILanguage();


        /// <summary>
        /// ตัวแปรบอก Winform Designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// เรียกใช้เมธอดหน้าจอ MsgLeaderScan
        /// </summary>
        /// <param name="PartsNo">รหัสสินค้า</param>
        /// <param name="LocationCode">รหัสสถานที่</param>
        /// <param name="workingdate">วันที่ทำงาน</param>
        /// <param name="color">สี</param>
        public MsgLeaderScan(string PartsNo,string LocationCode,string workingdate,Color color)
        {
            // The labels must be set after InitializeComponent creates them, because the scan
            // handler later copies their text into the ProductMatching record.
            InitializeComponent();
            lblPartsNo.Text = PartsNo;
            lblLocationCode.Text = LocationCode;
            lblworkingdate.Text = workingdate;

        }

        /// <summary>
        /// เมธอด การโหลดข้อมูล หน้าจอ Scan แจ้งเมนู Leader
        /// </summary>
        /// <param name="sender">รับค่าวัตถุบางอย่าง</param>
        /// <param name="e">System.EventArgs (ค่าว่าง)</param>

        void ErrorForm_Load(object sender, EventArgs e)
        {

            // The layout is drawn for a 479 by 608 client area; on a 240-pixel-wide screen the
            // form and its direct children are halved, e.g. the Scan banner at (106,205) sized
            // 289x60 becomes (53,102) sized 144x30.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                ScreenSize.VGAtoQVGA(this);
            }

            // The scanner object from getInstance is shared, so this form adds its handler here
            // and removes it again in btScanLib_OnScan before closing.
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += btScanLib_OnScan;
            btScanLib.Debug = false;
            btScanLib.Enable();


			// Each line inverts the current value; MaximizeBox was set false in
			// InitializeComponent, so it ends up true.
			this.MaximizeBox = !this.MaximizeBox;
			this.MinimizeBox = !this.MinimizeBox;     // สลับการตั้งค่าปุ่ม MaximizeBox MinimizeBox


			//Send Signal TowerLight
			SendSignalTowerlight(1);

        }

        /// <summary>
        /// ส่ง Signal Towerlight
        /// </summary>
        /// <param name="_Channel">ชื่อ Channel</param>

        private void SendSignalTowerlight(Int32 _Channel)
        {
            Int32 iResult = 0;

            // The terminator flags are the sum 0x2 + 0x4 = 6, passed as the last argument of
            // btBiComSend.
            uint ucCmdTerm = 0;
            ucCmdTerm += 0X00002;
            ucCmdTerm += 0X00004;

            int len = 0;
            byte[] paramBuff = new byte[0];
            string strData = "";
            strData = "0123456789";
            if (strData.Length > 0)
            {
                // The ten digits encode to 10 bytes under each code page GetCodePage returns, and
                // they are copied into unmanaged memory because btBiComSend takes a pointer and a
                // length.
                paramBuff = Encoding.GetEncoding(GetCodePage()).GetBytes(strData);
                len = paramBuff.Length;
                IntPtr parameter = Marshal.AllocCoTaskMem(paramBuff.Length);
                Marshal.Copy(paramBuff, 0, parameter, len);

                iResult = Bt.CommLib.BiCom.btBiComSend(parameter, Convert.ToUInt32(len), ucCmdTerm);

                if (iResult != 0) MessageBox.Show("Error:" + iResult);
                Marshal.FreeCoTaskMem(parameter);
            }
        }

        /// <summary>
		/// เกี่ยวกับข้อมูล จัดรูปแบบตัวอักษร
		/// เมธอดการแสดงผลหน้า Code รับค่าจาก  mehod short GetUserDefaultUILanguage()
		///เมธอด getCodePage() - คืนค่ารหัสหน้า 936 สำหรับภาษาจีน, 932 สำหรับภาษาญี่ปุ่น หรือ 0 สำหรับอื่นๆ
        /// </summary>

        private int GetCodePage()
        {
            // Any language ID other than 2052 or 1041 yields 0, which Encoding.GetEncoding treats
            // as the system default code page.
            short LanguageID = GetUserDefaultUILanguage();
            if (LanguageID == 2052)
            {
                return 936;
            }
            if (LanguageID == 1041)
            {
                return 932;
            }
            if (LanguageID == 1033)
            {
                return 0;//ISO-8859-1
            }
            return 0;
        }

        /// <summary>
        /// load file csv ข้อมูลผู้ใช้งาน Excell
        /// </summary>
        /// <param name="result">ผลลัพธ์(ค่าที่ได้จาก Barcord)</param>

        void btScanLib_OnScan(string result)
        {

            userList = Users.GetInstance();


            // The file is reread from its start on every scan; each row must have at least five
            // fields, since index 1 is compared with the scan and index 4 holds the role.
            using (CsvReader MyUserList = new CsvReader(Form_Login._Form_LoginInstance.USER_INFO_FILE))
            {
            List<string> Items;
            while ((Items = MyUserList.ReadRow()) != null)
            {

                // Non-matching rows set "Data is not found" and move on, so that text remains only
                // when no row's ID equals the trimmed scan; the first matching row decides the
                // outcome.
                if (Items[1].Trim() == result.Trim())
                {
                    if (Items[4].Trim() == "head")
                    {
                        // The record always gets Status "NG" and the logged-in user's name, not
                        // the scanned leader code.
                        ProductMatching ProductItem = new ProductMatching()
                        {
                            WorkDate = lblworkingdate.Text,
                            PartsNo = lblPartsNo.Text,
                            LocationCode = lblLocationCode.Text,
                            UserID = Form_Login._Form_LoginInstance.userName,
                            Status = "NG"
                        };

						StringBuilder SQLAdd = AddAccess.Instant.getAddScanData(ProductItem);

                        // openDB returns an integer handle that btSQLiteExecute uses to run the
                        // insert built by getAddScanData.
                        int SQLiteConnect = global::SCAN.lib.SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                        int SqliteResult = Bt.FileLib.SQLite.btSQLiteExecute(SQLiteConnect,SQLAdd);


                        //Dispose Barcodeevent
                        btScanLib.OnScan -= btScanLib_OnScan;
                        btScanLib.Disable();

                        // Form_Matching receives only the part number and location code; the
                        // working date goes no further than the inserted record.
                        Form Inst_Form_Matching = new Form_Matching(lblPartsNo.Text, lblLocationCode.Text);
                        Inst_Form_Matching.Show();
                        // Closing inside the using block still disposes the reader; the search
                        // ends here.
                        this.Close();
                        break;
                    }
                    else
                    {
                        // A matched ID with any other role stops here without checking later rows
                        // for the same ID.
                        lblalert.Text = "Data is not leader code";
                        break;
                    }
                    
                }
                else
                {
                    lblalert.Text = "Data is not found";
                    continue;
                }
            }
            }

        }

        /// <summary>
        /// ปิด bluetooth แบบตรงๆ
        /// </summary>

        private void button1_Click(object sender, EventArgs e)
        {
            Bt.CommLib.Bluetooth.btBluetoothClose();
        }

        /// <summary>
        /// ส่ง Signal Towerlight แบบตรงๆ
        /// </summary>

        private void button2_Click(object sender, EventArgs e)
        {
            SendSignalTowerlight(1);
        }

        /// <summary>
        /// ใช้ Disposed Winform
        /// </summary>
        /// <param name="disposing">true ถ้าจัดการ Managed Resource ต้อง Dispose ได้ | false ไม่เป็น true ถือว่าไม่จัดการ Manage Resource</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// ตัวแปร ที่ใช้ในการสร้าง Winform
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            lblMessage = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblPartsNo = new System.Windows.Forms.Label();
            lblLocationCode = new System.Windows.Forms.Label();
            lblserialatbox = new System.Windows.Forms.Label();
            lblworkingdate = new System.Windows.Forms.Label();
            lblalert = new System.Windows.Forms.Label();
            button1 = new global::System.Windows.Forms.Button();
            button2 = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            label1.BackColor = global::System.Drawing.Color.Yellow;
            label1.Font = new global::System.Drawing.Font(
        "Microsoft Sans Serif",
        35f,
        global::System.Drawing.FontStyle.Regular
      );
            label1.ForeColor = global::System.Drawing.Color.Red;
            label1.Location = new global::System.Drawing.Point(106, 205);
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.Size(289, 60);
            label1.Text = "Scan";
            label1.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;  
            //
            // lblMessage
            //
            lblMessage.Font = new global::System.Drawing.Font(
        "Microsoft Sans Serif",
        35f,
        global::System.Drawing.FontStyle.Regular
      );
            lblMessage.ForeColor = global::System.Drawing.Color.Yellow;
            lblMessage.Location = new global::System.Drawing.Point(16, 12);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new global::System.Drawing.Size(456, 58);
            lblMessage.Text = "NG";
            lblMessage.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            //
            // label2
            //
            label2.Font = new global::System.Drawing.Font(
        "Microsoft Sans Serif",
        35f,
        global::System.Drawing.FontStyle.Regular
      );
            label2.ForeColor = global::System.Drawing.Color.Yellow;
            label2.Location = new global::System.Drawing.Point(16, 60);
            label2.Name = "label2";
            label2.Size = new global::System.Drawing.Size(456, 58);
            label2.Text = "Scan the";
            label2.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            //
            // label3
            //
            label3.Font = new global::System.Drawing.Font(
        "Microsoft Sans Serif",
        35f,
        global::System.Drawing.FontStyle.Regular
      );
            label3.ForeColor = global::System.Drawing.Color.Yellow;
            label3.Location = new global::System.Drawing.Point(16, 118);
            label3.Name = "label3";
            label3.Size = new global::System.Drawing.Size(456, 58);
            label3.Text = "leader code";
            label3.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            //
            // lblPartsNo
            //
            lblPartsNo.ForeColor = global::System.Drawing.Color.Red;
            lblPartsNo.Location = new global::System.Drawing.Point(28, 302);
            lblPartsNo.Name = "lblPartsNo";
            lblPartsNo.Size = new global::System.Drawing.Size(100, 20);
            lblPartsNo.Text = "label4";
            //
            // lblLocationCode
            //
            lblLocationCode.ForeColor = global::System.Drawing.Color.Red;
            lblLocationCode.Location = new global::System.Drawing.Point(153, 302);
            lblLocationCode.Name = "lblLocationCode";
            lblLocationCode.Size = new global::System.Drawing.Size(100, 20);
            lblLocationCode.Text = "label5";
            //
            // lblserialatbox
            //
            lblserialatbox.ForeColor = global::System.Drawing.Color.Red;
            lblserialatbox.Location = new global::System.Drawing.Point(277, 302);
            lblserialatbox.Name = "lblserialatbox";
            lblserialatbox.Size = new global::System.Drawing.Size(100, 20);
            lblserialatbox.Text = "label6";
            //
            // lblworkingdate
            //
            lblworkingdate.ForeColor = global::System.Drawing.Color.Red;
            lblworkingdate.Location = new global::System.Drawing.Point(28, 322);
            lblworkingdate.Name = "lblworkingdate";
            lblworkingdate.Size = new global::System.Drawing.Size(100, 20);
            lblworkingdate.Text = "label4";
            //
            // lblalert
            //
            lblalert.BackColor = global::System.Drawing.Color.White;
            lblalert.Font = new global::System.Drawing.Font(
        "Microsoft Sans Serif",
        20f,
        global::System.Drawing.FontStyle.Regular
      );
            lblalert.ForeColor = global::System.Drawing.Color.Red;
            lblalert.Location = new global::System.Drawing.Point(0, 493);
            lblalert.Name = "lblalert";
            lblalert.Size = new global::System.Drawing.Size(484, 57);
            lblalert.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            //
            // button1
            //
            button1.Location = new global::System.Drawing.Point(277, 302);
            button1.Name = "button1";
            button1.Size = new global::System.Drawing.Size(117, 56);
            button1.TabIndex = 9;
            button1.Text = "button1";
            button1.Visible = false;
            button1.Click += button1_Click;
            //
            // button2
            //
            button2.Location = new global::System.Drawing.Point(75, 301);
            button2.Name = "button2";
            button2.Size = new global::System.Drawing.Size(121, 57);
            button2.TabIndex = 10;
            button2.Text = "button2";
            button2.Visible = false;
            button2.Click += button2_Click;
            //
            // MsgLeaderScan
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = global::System.Drawing.Color.Red;
            this.ClientSize = new global::System.Drawing.Size(479, 608);
            this.ControlBox = false;
            this.Controls.Add(button2);
            this.Controls.Add(button1);
            this.Controls.Add(lblalert);
            this.Controls.Add(lblworkingdate);
            this.Controls.Add(lblserialatbox);
            this.Controls.Add(lblLocationCode);
            this.Controls.Add(lblPartsNo);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(lblMessage);
            this.MaximizeBox = false;
            this.Name = "MsgLeaderScan";
            this.Load += ErrorForm_Load;
            this.ResumeLayout(false);

        }
    }
}
