/*
 * Runs the login screen. Loading fills a shared user dictionary and the username combo box from
 * UserInfo.csv, and loads the rows of Settings.csv and SettingsIP.csv into public lists. Scanner
 * input fills the username, and the login button checks the typed password against the stored one.
 * On success the form detaches from the scanner, opens Form_Menu and hides itself rather than
 * closing. Other forms reach its lists through the static _Form_LoginInstance, so they depend on
 * Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SCAN.lib;

namespace SCAN
{
    public partial class Form_Login : Form
    {
        public string AppPath = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint";
        public string userName = "";
        public string DevNO = "HT01";


        public string DB_FILE = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\HT_WeightDataToPrint.db";
        public string USER_INFO_FILE = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\UserInfo.csv";
        public string LOG_DIR = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\log\";
        public string CSV_IMPORT_DIRTank_and_material = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\";
        public string CSV_EXPORT_DIR = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\out\";
        public string CSV_REMOTE_DIR = "";



        private BtScanLib btScanLib;
        private LogWriter logger = LogWriter.getInstance();
        /// <summary>
        /// The scan handler is attached here and removed again only on a successful login, so it
        /// stays active while this form is shown.
        /// </summary>
        public Form_Login()
        {
            InitializeComponent();

            LogWriter.Disable = false;
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += btScanLib_OnScan;
            btScanLib.Debug = false;
            btScanLib.Enable();
        }

        /// <summary>
        /// The raw scan goes to the hidden lblUid, and the trimmed value goes into the combo text
        /// that login reads. Focus then moves to the password box and any earlier error is hidden.
        /// </summary>
        private void btScanLib_OnScan(String result)
        {
            lblUid.Text = result;
            txtUsername.Text = result.Trim();
            txtPassword.Focus();
            lblError.Visible = false;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The dictionary indexer throws when the typed name is not a stored Uid, so an
                // unknown user lands in the catch and shows the same error as a wrong password.
                string password = userList[txtUsername.Text].Password;

                if (password == txtPassword.Text)
                {
                    userName = txtUsername.Text;

                    lblError.Visible = false;
                    // The handler is detached before hiding so that later scans no longer reach
                    // this hidden form.
                    btScanLib.OnScan -= btScanLib_OnScan;
                    btScanLib.Disable();


                    Form form = new Form_Menu();
                    form.Show();
                    // Hiding instead of closing keeps this instance, and the Settings lists other
                    // forms read through _Form_LoginInstance, alive.
                    this.Hide();

                }
                else
                {
                    lblError.Visible = true;
                }
            }
            catch (Exception)
            {
                lblError.Visible = true;
            }
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            // A 240-pixel-wide screen gets the layout scaled down from the VGA design size.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            };

            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            // The static reference is published here, so the instance can be reached only after
            // Load has run.
            _Form_LoginInstance = this;

            // Keeps the directory part of the first module's path: "\App\SCAN.exe" becomes "\App".
            // A path without a separator gives -1, and Substring then throws.
            string path = GetType().Assembly.GetModules()[0].FullyQualifiedName;
            int ipos = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            AppPath = path.Substring(0, ipos);

            SetUserInfo();

        }

        /// <summary>
        /// Each CSV row needs at least five fields (No, Uid, Password, Fullname, Role); a shorter
        /// row throws an index exception that is not caught here. A repeated Uid or No makes Add
        /// throw.
        /// </summary>
        public void SetUserInfo()
        {
            this.userList = Users.GetInstance();
            List<string> rFields;
            rFields = null;
            using (CsvReadWrite.CsvReader CR = new CsvReadWrite.CsvReader(USER_INFO_FILE))
            {
                Dictionary<string, string> rUserList = new Dictionary<string, string>();
                while ((rFields = CR.ReadRow()) != null)
                {
                    // userList is keyed by Uid, which is the text the login check looks up.
                    userList.Add(rFields[1], new Users.User
                    {
                        No = rFields[0],
                        Uid = rFields[1],
                        Password = rFields[2],
                        Fullname = rFields[3],
                        Role = rFields[4]
                    });
                    rUserList.Add(rFields[0], rFields[1]);
                }
                // A BindingSource over the dictionary yields KeyValuePair items, so "Value" shows
                // the Uid and "Key" holds the No.
                txtUsername.DataSource = new System.Windows.Forms.BindingSource(rUserList, null);
                txtUsername.DisplayMember = "Value";
                txtUsername.ValueMember = "Key";
            }



            // Each row is kept as its raw field list. Form_SettingsB reads Settings[0][0] as the
            // printer address and rewrites this same file.
            Settings = new List<List<string>>();
            rFields = null;
            using (CsvReadWrite.CsvReader CR = new CsvReadWrite.CsvReader(@"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\Settings.csv"))
            {
                while ((rFields = CR.ReadRow()) != null)
                {
                    Settings.Add(rFields);
                }
            }



            SettingsIP = new List<List<string>>();
            rFields = null;
            using (CsvReadWrite.CsvReader CR = new CsvReadWrite.CsvReader(@"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\SettingsIP.csv"))
            {
                while ((rFields = CR.ReadRow()) != null)
                {
                    SettingsIP.Add(rFields);
                }
            }

        }





        public static string MASTER_FILE = @"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\Master.csv";


        public static string weightData = String.Empty;
        public static bool IsCloseShare = false;
        public static bool IsContinue = false;
        public static bool IsAppExit = false;


        public static Form_Login _Form_LoginInstance;
        public Dictionary<string, Users.User> userList;
        public List<List<string>> mngList;
        public List<List<string>> Settings;
        public List<List<string>> SettingsIP;

        /// <summary>
        /// With KeyPreview on, the form sees keys before its controls. Either Enter key code
        /// triggers login, and F4 exits.
        /// </summary>
        private void Form_Login_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode.ToString())
            {
                case "Return":
                case "Enter":

                    btnLogin_Click(sender, e);
                    break;

                case "F4":
                    btnAppClose_Click_1(sender, e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Closes Bluetooth before exiting the application. Any exception is swallowed, so this
        /// click never shows an error.
        /// </summary>
        private void btnAppClose_Click_1(object sender, EventArgs e)
        {
            try
            {
                Bt.CommLib.Bluetooth.btBluetoothClose();
                System.Windows.Forms.Application.Exit();
                base.Dispose();
                base.Close();
                
            }
            catch (Exception)
            {

            }
        }

        private void Form_Login_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void Form_Login_Closed(object sender, EventArgs e)
        {

         
        }   
    }
}
