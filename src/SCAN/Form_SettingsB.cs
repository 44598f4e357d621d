/*
 * Edits the printer's Bluetooth address and tests it. The address can be typed or scanned. Connect
 * saves it as a row of Settings.csv, reloads that file into Form_Login's shared Settings list,
 * then opens an SPP link and reports the outcome in lblError. It needs
 * Form_Login._Form_LoginInstance to hold loaded Settings, and Form_Menu._Form_MenuInstance to
 * return to. The scanner is attached in the constructor and released when leaving through the menu
 * button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SCAN.lib;
using Bt.CommLib;
using Bt.LibDef;

namespace SCAN
{
    public partial class Form_SettingsB : Form
    {
        public static Form_SettingsB _Form_SettingsB;
        private BtScanLib btScanLib;
        public Form_SettingsB()
        {
            InitializeComponent();
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += btScanLib_OnScan;
            btScanLib.Debug = false;
            btScanLib.Enable();
        }

        /// <summary>
        /// Releases the scanner and closes Bluetooth before showing the menu again.
        /// </summary>
        private void btnMainMenu_Click_1(object sender, EventArgs e)
        {
            btScanLib.OnScan -= btScanLib_OnScan;
            btScanLib.Disable();
            Bluetooth.btBluetoothClose();
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        /// <summary>
        /// A scan replaces the whole address text.
        /// </summary>
        private void btScanLib_OnScan(String result)
        {
            textBoxAddress.Text = result;
        }

        /// <summary>
        /// The file is read back after writing, so the shared Settings list matches whatever the
        /// file now holds. Any file or connect exception shows "Connect Error" in red.
        /// </summary>
        private void buttonConnect_Click_1(object sender, EventArgs e)
        {
            List<string> rFields = null;
            try
            {
                rFields = new List<string>();
                rFields.Add(textBoxAddress.Text);
                using (CsvReadWrite.CsvWriter CW = new CsvReadWrite.CsvWriter(@"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\Settings.csv"))
                {
                    CW.WriteRow<string>(rFields);
                }

                Form_Login._Form_LoginInstance.Settings = new List<List<string>>();
                rFields = null;
                using (CsvReadWrite.CsvReader CR = new CsvReadWrite.CsvReader(@"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\Settings.csv"))
                {
                    while ((rFields = CR.ReadRow()) != null)
                    {
                        Form_Login._Form_LoginInstance.Settings.Add(rFields);
                    }
                }

                if (connectbluetooth())
                {
                    lblError.ForeColor = System.Drawing.Color.Green;
                    lblError.Text = "Connect Correct";
                }
                else
                {
                    lblError.ForeColor = System.Drawing.Color.Red;
                    lblError.Text = "Connect Error";
                }
            }
            catch (Exception)
            {
                lblError.ForeColor = System.Drawing.Color.Red;
                lblError.Text = "Connect Error";
            }
        }

        /// <summary>
        /// Closing and reopening Bluetooth, then dropping any existing SPP link, makes each attempt
        /// start from a fresh state. A non-zero status shows a message box, disconnects and returns
        /// false.
        /// </summary>
        private bool connectbluetooth()
        {
            BT_BLUETOOTH_TARGET target = new BT_BLUETOOTH_TARGET();
            target.name = "";
            target.addr = textBoxAddress.Text;
            Bluetooth.btBluetoothClose();
            Bluetooth.btBluetoothOpen();
            Bluetooth.btBluetoothSPPDisconnect();
            int status = Bluetooth.btBluetoothSPPConnect(target, 30000);

            if (status != 0)
            {
                MessageBox.Show("Error Connect Bluetooth");
                Bluetooth.btBluetoothSPPDisconnect();
                return false;
            }

            return true;
        }

        private void Form_SettingsB_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            };

            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            _Form_SettingsB = this;

            lblError.Text = "";
            // Reads the first field of the first row, so an empty Settings list makes Load throw.
            textBoxAddress.Text = Form_Login._Form_LoginInstance.Settings[0][0];
        }

        /// <summary>
        /// F1 and F4 mirror the Connect and Main Menu buttons.
        /// </summary>
        private void Form_SettingsB_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    buttonConnect_Click_1(sender, e);
                    break;
                case "F4":
                    btnMainMenu_Click_1(sender, e);
                    break;
                default:
                    break;
            }
        }
    }
}
