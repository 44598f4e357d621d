/*
 * Main menu of the app: F1–F4 or the four buttons each open another form and hide the menu, or
 * close Bluetooth and exit. Load publishes the instance in a static field, and the weighting path
 * keeps one hidden print form in static frmB that later forms can reuse. The WLAN helpers and
 * connectbluetooth talk to the Bt.CommLib device library and report results only through return
 * codes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Bt.LibDef;

namespace SCAN
{
    public partial class Form_Menu : Form
    {
        /// <summary>
        /// Set in Form_Menu_Load, so it stays null until the menu has loaded once.
        /// </summary>
        public static Form_Menu _Form_MenuInstance;
        /// <summary>
        /// Hidden print form shared across weighting sessions; it is replaced only when it has been
        /// disposed or IsCloseShare is false.
        /// </summary>
        public static Form frmB;

        public Form_Menu()
        {
            InitializeComponent();
        }

        private void Form_Menu_Load(object sender, EventArgs e)
        {
            // A 240-pixel-wide screen gets the designer's VGA layout shrunk to QVGA.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }

            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            _Form_MenuInstance = this;
        }

        private void btnAppClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Bluetooth is closed and IsAppExit set before Application.Exit; a thrown
                // exception is caught silently, so the app then stays open.
                Bt.CommLib.Bluetooth.btBluetoothClose();
                Form_Login.IsAppExit = true;
                Thread.Sleep(500);
                Application.Exit();
            }
            catch (Exception ex)
            {
            }
        }

        private void WLANOpen()
        {
            // A return code of 0 means success; the message text stays in a local, so callers
            // learn nothing of the outcome.
            int ret = 0;

            string msg = "";

            try
            {
                ret = Bt.CommLib.Wlan.btWLANOpen();

                if (ret != 0)
                {
                    msg = "btWLANOpen error ret[" + ret + "]";
                    return;
                }

                msg = "Wireless LAN has been open.\r\n";

            }
            catch (Exception ex)
            {
            }
        }

        private void WLANClose()
        {
            int ret = 0;

            string msg = "";

            try
            {
                ret = Bt.CommLib.Wlan.btWLANClose();

                if (ret != 0)
                {
                    msg = "btWLANClose error ret[" + ret + "]";
                    return;
                }

                msg = "Wireless LAN has been closed.\r\n";
            }
            catch (Exception ex)
            {
            }
        }

        private void btnMatching_Click(object sender, EventArgs e)
        {
            // The print form is made again once a failed scale read has closed it.
            if (!Form_Login.IsCloseShare || frmB.IsDisposed)
            {
               frmB = new Form_WeightDataToPrintB();
                // Show followed by Hide runs the form's Load handler but keeps it invisible until
                // needed.
                frmB.Show();
                frmB.Hide();
            }

            Form form_WeightDataToScan = new Form_WeightDataToScan();
            form_WeightDataToScan.Show();
            this.Hide();
        }

        private void Form_Menu_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form even when a button
            // has focus; any other key is ignored.
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btnMatching_Click(sender, e);
                    break;

                case "F2":
                    btnIPWeight_Click(sender, e);
                    break;

                case "F3":
                    btnSetting_Click(sender, e);
                    break;

                case "F4":
                    btnAppClose_Click(sender, e);
                    break;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            Form form_Settings = new Form_SettingsB();
            form_Settings.Show();
            this.Hide();
        }

        private bool connectbluetooth()
        {
            string name = "";
            // Target address is the first field of the first Settings row; the device name is sent
            // empty.
            string address = Form_Login._Form_LoginInstance.Settings[0][0];

            // The link is reset by close, open and disconnect before connecting.
            Bt.CommLib.Bluetooth.btBluetoothClose();
            Bt.CommLib.Bluetooth.btBluetoothOpen();
            Bt.CommLib.Bluetooth.btBluetoothSPPDisconnect();


            BT_BLUETOOTH_TARGET _Bluetooth = new BT_BLUETOOTH_TARGET();
            _Bluetooth.name = name;
            _Bluetooth.addr = address;

            // Timeout is 30 * 1000 = 30000 ms; any nonzero code shows an error and disconnects.
            int ret = Bt.CommLib.Bluetooth.btBluetoothSPPConnect(_Bluetooth, 30 * 1000);
            if (ret != 0)
            {
                MessageBox.Show("Error Connect Bluetooth");
                Bt.CommLib.Bluetooth.btBluetoothSPPDisconnect();
                return false;
            }
            else
                return true;
        }

        private void btnIPWeight_Click(object sender, EventArgs e)
        {
            Form form_IPWeight = new Form_SettingsIP();
            form_IPWeight.Show();
            this.Hide();
        }
    }
}
