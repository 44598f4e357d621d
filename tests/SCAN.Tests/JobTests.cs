/*
 * Drives the program's screens end to end. Each test passes its steps to Ui.Run and feeds input by
 * scanning, typing, clicking or pressing keys. It then checks the visible controls, the saved
 * files and the static instances that the forms share. The four tests cover login, weighing
 * against a planned weight, saving the weighting listener address, and saving and connecting a
 * Bluetooth address.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SCAN.Tests
{
    /// <summary>
    /// One test a job, through the program's own screens.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void LoginShowsInputErrorForAWrongPasswordAndOpensTheMenuForTheRightOne()
        {
            Ui.Run(() =>
            {
                Form_Login login = Ui.Start();
                // A scanned user id lands in the user name box.
                Ui.Scan("U002");
                Assert.Equal("U002", Ui.Find<ComboBox>(login, "txtUsername").Text);
                TextBox password = Ui.Find<TextBox>(login, "txtPassword");
                // For U002 the asserts treat 1111 as a wrong password and 2222 as the right one.
                password.Text = "1111";
                Ui.Find<Button>(login, "btnLogin").PerformClick();
                Assert.True(Ui.Find<Label>(login, "lblError").Visible);
                Assert.Null(Form_Menu._Form_MenuInstance);

                password.Text = "2222";
                Ui.Find<Button>(login, "btnLogin").PerformClick();
                // Polls until the menu exists and is visible, rather than asserting at once.
                Ui.Until(() => Form_Menu._Form_MenuInstance != null && Form_Menu._Form_MenuInstance.Visible);
                Assert.False(login.Visible);
                Assert.Equal("U002", login.userName);
            });
        }

        [Fact]
        public void WeightingGivesOkForThePlannedWeightAndNgOutOfTheTolerance()
        {
            Ui.Run(() => Ui.Weighting(scan =>
            {
                // Ui.Weigh takes a scale reading, an item code and a quantity, and returns the
                // result text. With ITEM001 and 4 the plan shows as 1,000, and a reading of 1.000
                // kg shows as 1,000 too.
                Assert.Equal("OK", Ui.Weigh(scan, "ST,GS,+   1.000  kg", "ITEM001", "4"));
                Assert.Equal("1,000", Ui.Find<TextBox>(scan, "tbxWeightPlan").Text);
                Assert.Equal("1,000", Ui.Find<TextBox>(scan, "tbxWeightAct").Text);

                Ui.Find<Button>(scan, "btnClear").PerformClick();
                // A reading of 0.990 kg shows as 990, ten short of the 1,000 plan, which this test
                // expects to be outside the tolerance.
                Assert.Equal("NG", Ui.Weigh(scan, "ST,GS,+   0.990  kg", "ITEM001", "4"));
                Assert.Equal("990", Ui.Find<TextBox>(scan, "tbxWeightAct").Text);

                // A reading with "0.00" in it is not zero.
                Ui.Find<Button>(scan, "btnClear").PerformClick();
                // Quantity 40 makes the plan ten times the 4 case, so a reading of 10.000 kg must
                // show as 10,000 and pass.
                Assert.Equal("OK", Ui.Weigh(scan, "ST,GS,+  10.000  kg", "ITEM001", "40"));
                Assert.Equal("10,000", Ui.Find<TextBox>(scan, "tbxWeightAct").Text);
            }));
        }

        [Fact]
        public void SettingIPWeightingSavesTheListenerAddressAndReloadsIt()
        {
            Ui.Run(() =>
            {
                Ui.Find<Button>(Ui.LogIn(), "btnIPWeight").PerformClick();
                Form_SettingsIP settings = Ui.Open<Form_SettingsIP>();
                TextBox port = Ui.Find<TextBox>(settings, "textBoxPort");
                // On open, the boxes show the address the test setup saved, including its port.
                Assert.Equal(Ui.Port.ToString(), port.Text);
                Assert.Equal("127", Ui.Find<TextBox>(settings, "textBoxIP1").Text);

                port.Text = "5001";
                Ui.Find<Button>(settings, "buttonSave").PerformClick();
                Assert.Equal("Save Correct", Ui.Find<Label>(settings, "lblError").Text);
                // Checks both the file and the login screen's list, since Save rereads the file
                // after writing it.
                Assert.Equal("127,0,0,1,5001", File.ReadAllText(Ui.Device + "in/SettingsIP.csv").Trim());
                Assert.Equal(new[] { "127", "0", "0", "1", "5001" }, Form_Login._Form_LoginInstance.SettingsIP[0]);

                Ui.Find<Button>(settings, "btnMainMenu").PerformClick();
                Assert.True(Form_Menu._Form_MenuInstance.Visible);
            });
        }

        [Fact]
        public void SettingBluetoothSavesAndConnectsAScannedAddressAndRefusesAMalformedOne()
        {
            Ui.Run(() =>
            {
                Ui.Find<Button>(Ui.LogIn(), "btnSetting").PerformClick();
                Form_SettingsB settings = Ui.Open<Form_SettingsB>();
                TextBox address = Ui.Find<TextBox>(settings, "textBoxAddress");
                Label status = Ui.Find<Label>(settings, "lblError");
                // On open, the box shows the address that the setup saved.
                Assert.Equal("001122334455", address.Text);

                Ui.Scan("0012F3A4B5C6");
                Assert.Equal("0012F3A4B5C6", address.Text);
                Ui.Find<Button>(settings, "buttonConnect").PerformClick();
                Assert.Equal("Connect Correct", status.Text);
                Assert.Equal("0012F3A4B5C6", File.ReadAllText(Ui.Device + "in/Settings.csv").Trim());
                Assert.Equal("0012F3A4B5C6", Form_Login._Form_LoginInstance.Settings[0][0]);

                // A settings file that can't be written is shown as an error.
                string saved = Ui.Device + "in/Settings.csv";
                // A directory put at the file's path makes the write fail; the finally block
                // removes it again, so the steps after it can save normally.
                File.Delete(saved);
                Directory.CreateDirectory(saved);
                try
                {
                    Ui.Find<Button>(settings, "buttonConnect").PerformClick();
                    Assert.Equal("Connect Error", status.Text);
                }
                finally { Directory.Delete(saved); }

                // Five digits instead of twelve hex digits, so the connect is expected to fail.
                address.Text = "12345";
                Ui.Find<Button>(settings, "buttonConnect").PerformClick();
                Assert.Equal("Connect Error", status.Text);

                // F4 in the address box goes back to the menu.
                Ui.Press(address, Keys.F4);
                Assert.True(Form_Menu._Form_MenuInstance.Visible);
            });
        }
    }
}
