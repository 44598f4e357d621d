/*
 * Drives a two-step scan-and-weigh screen. The first scan must equal column 1 of a master row,
 * which supplies the weight per unit from column 2. A second scan, or a typed quantity and Enter,
 * sets the planned weight. Setting the quantity clears the shared Form_Login.weightData and starts
 * timer1, which polls that string until it holds a nonzero reading, then compares the actual
 * weight with the plan and shows OK or NG. Clear resets the form to wait for an item, and Main
 * Menu unhooks and disables the scanner before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SCAN.lib;

namespace SCAN
{
    public partial class Form_WeightDataToScan : Form
    {
        /// <summary>
        /// The scanner object comes from getInstance. The constructor adds the scan handler, and
        /// btnMainMenu_Click_1 removes it.
        /// </summary>
        private BtScanLib btScanLib;
        /// <summary>
        /// Filled in Load from the master file. Column 1 is matched against a scanned item, and
        /// column 2 is read as the weight per unit.
        /// </summary>
        public List<List<string>> Masters;

        [DllImport("coredll.dll", EntryPoint = "GetUserDefaultUILanguage")]
        private static extern short GetUserDefaultUILanguage();

        public event ScanEventHandler OnScan;

        public Form_WeightDataToScan()
        {
            InitializeComponent();

            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();

            // Scans can arrive once Enable returns, so Clear runs here to start in the
            // wait-for-item state.
            Clear();
        }

        /// <summary>
        /// The green background marks the box that takes the next scan. Stopping the timer and
        /// emptying weightData discard any pending reading.
        /// </summary>
        private void Clear()
        {
            tbxItem.Text = string.Empty;
            tbxItem.Focus();
            tbxItem.BackColor = System.Drawing.Color.GreenYellow;
            tbxQty.Text = string.Empty;
            tbxQty.BackColor = System.Drawing.Color.White;
            tbxWeightPlan.Text = string.Empty;
            tbxWeightPlan.BackColor = System.Drawing.Color.White;
            tbxWeightAct.Text = string.Empty;
            tbxWeightAct.BackColor = System.Drawing.Color.White;
            lblResult.BackColor = System.Drawing.Color.Gray;
            lblResult.Text = string.Empty;
            Form_Login.weightData = string.Empty;
            timer1.Enabled = false;
        }

        private void Form_WeightDataToScan_Load(object sender, EventArgs e)
        {

            // if Device as QVGA
            System.Drawing.Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
            // VGAtoQVGA checks the same width again before it changes anything.
            if (screenBounds.Width == 240)
                resolution.ScreenSize.VGAtoQVGA(this);

            // Each flag is flipped from its current value rather than set to a fixed one.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            Masters = new List<List<string>>();
            tmp = null;
            using (CsvReadWrite.CsvReader reader = new CsvReadWrite.CsvReader(Form_Login.MASTER_FILE))
            {
                while ((tmp = reader.ReadRow()) != null)
                {
                    Masters.Add(tmp);
                }
            }

            Form_Login.weightData = string.Empty;
        }

        /// <summary>
        /// The step is chosen by which box is empty. An empty item box means the scan is an item
        /// code, and an empty quantity box means it is a quantity. With both filled, scans are
        /// ignored until Clear.
        /// </summary>
        private void btScanLib_OnScan(string result)
        {
            // Item
            if (tbxItem.Text.Trim() == string.Empty)
            {
                // The first matching row wins through the return. For example, the row x,A1,0.25
                // and the scan A1 set weightPerQty to "0.25". A row with fewer than three fields
                // never matches, and no match leaves the item box empty.
                foreach (List<string> itemRow in Masters)
                {
                    int i = 0;
                    bool findItem = false;
                    foreach (string field in itemRow)
                    {
                        if (i == 1)
                        {
                            if (field == result)
                            {
                                findItem = true;
                            }
                            else
                            {
                                findItem = false;
                            }
                        }
                        else if (i == 2)
                        {
                            if (findItem)
                            {
                                weightPerQty = field;
                                tbxItem.Text = result;
                                tbxItem.BackColor = System.Drawing.Color.White;
                                tbxQty.Focus();
                                tbxQty.BackColor = System.Drawing.Color.GreenYellow;
                                return;
                            }
                        }
                        i++;
                    }
                }
                tbxItem.Text = string.Empty;
            }
            else if (tbxQty.Text.Trim() == string.Empty)
            {
                if (IsNumeric(result.Trim()))
                {
                    tbxQty.Text = result.Trim();
                    // The weight per unit is multiplied by 1000, so 0.25 × 4 gives 1,000. Format
                    // "#,###" shows nothing for 0.
                    tbxWeightPlan.Text = (Convert.ToInt32(tbxQty.Text) * Convert.ToDecimal(weightPerQty) * 1000).ToString("#,###");
                    qtyShare = Convert.ToInt32(tbxQty.Text);
                    Form_Login.IsContinue = true;
                    tbxWeightAct.Text = string.Empty;
                    // Cleared before the timer starts, so only a reading that arrives after the
                    // quantity is counted.
                    Form_Login.weightData = string.Empty;
                    timer1.Enabled = true;
                }
                else
                {
                    // A non-numeric scan resets the quantity and leaves the form waiting for
                    // another quantity.
                    qtyShare = 0;
                    tbxQty.Text = string.Empty;
                    Form_Login.IsContinue = false;
                }
            }
        }

        /// <summary>
        /// True only for digits that Convert.ToInt32 takes: not for an empty string or a number
        /// too large for Int32.
        /// </summary>
        public bool IsNumeric(string value)
        {
            int number;
            // NumberStyles.None rejects signs, spaces and separators, so "12" passes and "-3" and
            // "1,000" fail.
            return int.TryParse(value, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number);
        }

        

        /// <summary>
        /// Set only when an item matches. With "0", the plan is formatted as an empty string.
        /// </summary>
        private string weightPerQty="0";
        /// <summary>
        /// The timer divides by this value only when it is nonzero.
        /// </summary>
        private int qtyShare=0;
        List<string> tmp = null;
        private void Form_WeightDataToScan_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are compared by name; F1 leaves for the menu and F4 clears.
            switch (e.KeyCode.ToString())
            {
                case "F1": btnMainMenu_Click_1(sender, e); break;
                case "F4": btnClear_Click(sender, e); break;

            }
        }

        /// <summary>
        /// The scan handler is removed first, so no scan reaches the form while it closes. Removing
        /// a new delegate works because delegates with the same target and method compare equal.
        /// </summary>
        private void btnMainMenu_Click_1(object sender, EventArgs e)
        {
            btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Disable();
            Form_Menu._Form_MenuInstance.Show();
            Form_Login.weightData = string.Empty;
            Form_Login.IsCloseShare = true;
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();   
        }

        private void tbxQty_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode.ToString())
            {
                // Keys.Return and Keys.Enter share one value, so ToString may give either name;
                // both cases are listed.
                case "Return":
                case "Enter":
                    {
                        // Repeats the scan path for a typed quantity. Empty text is ignored.
                        if (tbxQty.Text.Trim()!=string.Empty)
                            if (IsNumeric(tbxQty.Text.Trim()))
                            {
                                tbxWeightPlan.Text = (Convert.ToInt32(tbxQty.Text) * Convert.ToDecimal(weightPerQty) * 1000).ToString("#,###");
                                qtyShare = Convert.ToInt32(tbxQty.Text);
                                Form_Login.IsContinue = true;
                                tbxWeightAct.Text = string.Empty;
                                Form_Login.weightData = string.Empty;
                                timer1.Enabled = true;
                            }
                            else
                            {
                                qtyShare = 0;
                                tbxQty.Text = string.Empty;
                                Form_Login.IsContinue = false;
                            }
                        break;
                    }
                case "F1": btnMainMenu_Click_1(sender, e); break;
                case "F4": btnClear_Click(sender, e); break;
            }
        }

        /// <summary>
        /// Polls until weightData holds a non-empty reading that is not zero: it has a digit from
        /// 1 to 9, so "10.00" is taken and "0.000" is skipped.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string weight = "0";
            if (!(Form_Login.weightData.IndexOfAny("123456789".ToCharArray()) < 0 || Form_Login.weightData.Trim() == string.Empty))
            {
                // The last three characters are dropped, so "1.25 kg" becomes "1.25".
                if (Form_Login.weightData.Contains("kg"))
                    weight = Form_Login.weightData.Substring(0, Form_Login.weightData.Length - 3);
                else
                    weight = Form_Login.weightData;
                // Stopped so each reading is compared only once; a new comparison needs a new
                // quantity.
                timer1.Enabled = false;
                decimal weightAct = 0;
                decimal weightPlan = 0;
                decimal weightDiff = 0;
                string weightDifference = "0.5";
                decimal weightDiffAccuracy = Convert.ToDecimal(weightDifference);
                // If either conversion throws, that value stays 0. For example, an empty plan text
                // gives 0, and the result is NG.
                try
                {
                    weightAct = Convert.ToDecimal(weight) * 1000;
                    weightPlan = Convert.ToDecimal(tbxWeightPlan.Text);
                }
                catch (Exception) { }
                if (qtyShare != 0)
                    weightDiff = weightPlan / qtyShare - weightAct / qtyShare;
                if (weightDiff > 0 && weightDiff <= weightDiffAccuracy) weightAct = weightPlan;
                tbxWeightAct.Text = weightAct.ToString("#,###");
                // OK needs an exact match of two nonzero values.
                if (weightAct == weightPlan && weightAct!=0 && weightPlan!=0)
                {
                    lblResult.Text = "OK";
                    lblResult.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblResult.Text = "NG";
                    lblResult.BackColor = System.Drawing.Color.Red;
                }
            }
        }

        private void tbxItem_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
