/*
 * Edits the weighting listener's four address parts and port. On load the boxes are filled from
 * the first row of the login screen's SettingsIP list. Save writes the boxes as one CSV row, then
 * rebuilds that list by rereading the file, so the list matches what was written. F1 and F4 are
 * caught through the form's KeyPreview and run the same handlers as the Save and Main Menu
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SCAN
{
    public partial class Form_SettingsIP : Form
    {
        /// <summary>
        /// Set again on each load, so it points at the instance loaded last; nothing here clears it
        /// when the form closes.
        /// </summary>
        public static Form_SettingsIP _Form_SettingsIP;
        public Form_SettingsIP()
        {
            InitializeComponent();
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            List<string> rFields = null;
            try
            {
                // Four address octets, then the port of the weighting listener.
                rFields = new List<string> { textBoxIP1.Text, textBoxIP2.Text, textBoxIP3.Text, textBoxIP4.Text, textBoxPort.Text };
                // The box text goes into the file as typed, e.g. 127,0,0,1,5001, with no
                // conversion.
                using (CsvReadWrite.CsvWriter CW = new CsvReadWrite.CsvWriter(@"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\SettingsIP.csv"))
                {
                    CW.WriteRow<string>(rFields);
                }

                // The list is replaced before the reread, so if reading fails part-way the list
                // keeps only the rows read so far and the label shows Save Error.
                Form_Login._Form_LoginInstance.SettingsIP = new List<List<string>>();
                rFields = null;
                using (CsvReadWrite.CsvReader CR = new CsvReadWrite.CsvReader(@"\FlashDisk\BT_FILES\drv1\HT_WeightDataToPrint\in\SettingsIP.csv"))
                {
                    while ((rFields = CR.ReadRow()) != null)
                    {
                        Form_Login._Form_LoginInstance.SettingsIP.Add(rFields);
                    }
                }

                lblError.ForeColor = System.Drawing.Color.Green;
                lblError.Text = "Save Correct";
            }
            catch (Exception)
            {
                lblError.ForeColor = System.Drawing.Color.Red;
                lblError.Text = "Save Error";
            }
        }

        private void Form_SettingsIP_Load(object sender, EventArgs e)
        {
            // On a 240-pixel-wide screen the form is passed to the resolution helper.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            };

            // These lines flip each box's current value rather than setting it, so the result
            // depends on its state before the load.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            _Form_SettingsIP = this;

            lblError.Text = "";
            // Load needs at least one saved row with five fields; with fewer, the indexing here
            // throws.
            List<string> settingsIP = Form_Login._Form_LoginInstance.SettingsIP[0];
            textBoxIP1.Text = settingsIP[0];
            textBoxIP2.Text = settingsIP[1];
            textBoxIP3.Text = settingsIP[2];
            textBoxIP4.Text = settingsIP[3];
            textBoxPort.Text = settingsIP[4];
        }

        private void Form_SettingsIP_KeyDown(object sender, KeyEventArgs e)
        {
            // Matches on the key's name as text; every key other than F1 and F4 is ignored.
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    buttonSave_Click(sender, e);
                    break;
                case "F4":
                    btnMainMenu_Click(sender, e);
                    break;
                default:
                    break;
            }
        }
    }
}
