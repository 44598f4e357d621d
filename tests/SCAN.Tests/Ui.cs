using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SCAN.Tests
{
    /// <summary>
    /// Runs the tests on one UI thread, where the program's forms and the scanner's message window
    /// live, and starts the program there as the device does.
    /// </summary>
    static class Ui
    {
        public const string Device = "/FlashDisk/BT_FILES/drv1/HT_WeightDataToPrint/";
        /// <summary>The scale listener's port for the whole run: the program binds it once.</summary>
        public static readonly int Port = FreePort();
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // Message boxes are answered, as an operator would, once they are shown.
                var dismiss = new System.Windows.Forms.Timer { Interval = 200 };
                dismiss.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) form.Close();
                };
                dismiss.Start();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static void Run(Action test)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { test(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(1)), "the program did not answer");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// One barcode read, as a line on the program's standard input makes it, pumped until the
        /// program has taken it.
        /// </summary>
        public static void Scan(string barcode)
        {
            Bt.ScanLib.Control.Read(barcode);
            Until(() => Bt.ScanLib.Control.btScanGetResultCount() == 0);
        }

        /// <summary>
        /// A key pressed while the control has focus, handed to the control as the keyboard's
        /// message is, so the form sees it first where it previews keys.
        /// </summary>
        public static void Press(Control control, Keys key)
        {
            object[] message = { Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero) };
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, message);
        }

        /// <summary>Lays the device files and shows the login screen, as the program starts.</summary>
        public static Form_Login Start()
        {
            Directory.CreateDirectory(Device + "in");
            Directory.CreateDirectory(Device + "log");
            File.WriteAllText(Device + "in/UserInfo.csv", "1,U001,1111,Somchai Operator,operator\n2,U002,2222,Suda Leader,head\n");
            File.WriteAllText(Device + "in/Settings.csv", "001122334455\n");
            File.WriteAllText(Device + "in/SettingsIP.csv", "127,0,0,1," + Port + "\n");
            File.WriteAllText(Device + "in/Master.csv", "1,ITEM001,0.25\n2,ITEM002,1.5\n");
            Users.GetInstance().Clear();
            Form_Menu._Form_MenuInstance = null;
            Form_Login.IsContinue = false;
            var login = new Form_Login();
            login.Show();
            return login;
        }

        public static Form_Menu LogIn()
        {
            Form_Login login = Start();
            Scan("U001");
            Find<TextBox>(login, "txtPassword").Text = "1111";
            Find<Button>(login, "btnLogin").PerformClick();
            Until(() => Form_Menu._Form_MenuInstance != null && Form_Menu._Form_MenuInstance.Visible);
            return Form_Menu._Form_MenuInstance;
        }

        /// <summary>
        /// Opens Weighting from the menu, runs body on its screen and leaves through Main Menu, so
        /// the scale listener stays for the next weighting, as in the program.
        /// </summary>
        public static void Weighting(Action<Form_WeightDataToScan> body)
        {
            Find<Button>(LogIn(), "btnWeight").PerformClick();
            Form_WeightDataToScan scan = Open<Form_WeightDataToScan>();
            Until(() => Form_WeightDataToPrintB.listener != null && Form_WeightDataToPrintB.listener.IsBound);
            try { body(scan); }
            finally { Find<Button>(scan, "btnMainMenu").PerformClick(); }
        }

        /// <summary>
        /// The item and quantity are read, and the scale connects a second later and sends one
        /// line. The screen must stay live while it waits for the scale. Then the verdict is
        /// awaited.
        /// </summary>
        public static string Weigh(Form_WeightDataToScan scan, string scaleLine, string item, string qty)
        {
            DateTime start = DateTime.Now;
            var scale = new Thread(() => Send(scaleLine, 1000));
            scale.Start();
            Scan(item);
            Scan(qty);
            Until(() => DateTime.Now > start.AddMilliseconds(300));
            Assert.True(DateTime.Now < start.AddMilliseconds(900), "the screen froze while it waited for the scale");
            Label result = Find<Label>(scan, "lblResult");
            Until(() => result.Text != "");
            scale.Join();
            return result.Text;
        }

        /// <summary>The scale connects after the delay and sends one line.</summary>
        public static void Send(string scaleLine, int delay)
        {
            Thread.Sleep(delay);
            using (var scale = new TcpClient("127.0.0.1", Port))
            {
                byte[] line = System.Text.Encoding.ASCII.GetBytes(scaleLine + "\r\n");
                scale.GetStream().Write(line, 0, line.Length);
            }
        }
    }
}
