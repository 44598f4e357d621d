/*
 * Shows weights from a network scale on a form and hands each new reading to
 * Form_Login.weightData. Load builds the listening address from the saved settings and starts
 * timer1. The first tick of timer1 binds and listens on that address once, then hands polling to
 * timer2. Each timer2 tick accepts one pending connection, parses it in handlerReceive and decides
 * whether to publish the shown weight. The shared flags Form_Login.IsContinue, IsAppExit and
 * IsCloseShare steer timer2, while IsProcess and IsClose coordinate the two timers. Print frames a
 * weight as escape-coded label commands and sends it over Bluetooth SPP, and the static async
 * helpers collect a socket's reply into response.
 */
using SCAN.lib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SCAN
{
    public class Form_WeightDataToPrintB : Form
    {
        /// <summary>
        /// GetUserDefaultUILanguage comes from coredll.dll, the Windows CE system library, and
        /// returns the UI language ID that GetCodePage maps to an encoding.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GetUserDefaultUILanguage")]
        private static extern short GetUserDefaultUILanguage();

        /// <summary>
        /// components is readonly and initialised to null, so only the base disposal runs here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every button and the text box start hidden, so the screen shows only the title, the
        /// weight label and the error label. Both timers are created disabled and keep the default
        /// 100 ms interval until Load turns timer1 on.
        /// </summary>
        private void InitializeComponent()
        {
            tbxWeight = new TextBox();
            btnPrint = new Button();
            btnClear = new Button();
            btnMainMenu = new Button();
            lblWeight = new Label();
            label1 = new Label();
            lblError = new Label();
            btnConnect = new Button();
            timer1 = new Timer();
            timer2 = new Timer();
            base.SuspendLayout();
            tbxWeight.Font = new Font("Tahoma", 20f, FontStyle.Regular);
            tbxWeight.Location = new Point(269, 413);
            tbxWeight.Name = "tbxWeight";
            tbxWeight.Size = new Size(200, 39);
            tbxWeight.TabIndex = 103;
            tbxWeight.Visible = false;
            btnPrint.Font = new Font("Tahoma", 18f, FontStyle.Regular);
            btnPrint.Location = new Point(269, 348);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(194, 49);
            btnPrint.TabIndex = 102;
            btnPrint.Text = "Print [F3]";
            btnPrint.Visible = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnClear.Font = new Font("Tahoma", 18f, FontStyle.Regular);
            btnClear.Location = new Point(269, 279);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(194, 49);
            btnClear.TabIndex = 101;
            btnClear.Text = "Clear [F4]";
            btnClear.Visible = false;
            btnClear.Click += new EventHandler(btnClear_Click);
            btnMainMenu.Font = new Font("Tahoma", 18f, FontStyle.Regular);
            btnMainMenu.Location = new Point(15, 413);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new Size(200, 49);
            btnMainMenu.TabIndex = 100;
            btnMainMenu.Text = "Main Menu [F1]";
            btnMainMenu.Visible = false;
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            lblWeight.BackColor = Color.Silver;
            lblWeight.Font = new Font("Tahoma", 66f, FontStyle.Regular);
            lblWeight.ForeColor = Color.White;
            lblWeight.Location = new Point(15, 64);
            lblWeight.Name = "lblWeight";
            lblWeight.Size = new Size(448, 167);
            lblWeight.TextAlign = ContentAlignment.TopCenter;
            label1.BackColor = Color.MidnightBlue;
            label1.Font = new Font("Microsoft Sans Serif", 28f, FontStyle.Bold);
            label1.ForeColor = SystemColors.ControlLightLight;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(478, 51);
            label1.Text = "Weighting";
            label1.TextAlign = ContentAlignment.TopCenter;
            lblError.Font = new Font("Microsoft Sans Serif", 42f, FontStyle.Regular);
            lblError.ForeColor = Color.Red;
            lblError.Location = new Point(15, 254);
            lblError.Name = "lblError";
            lblError.Size = new Size(448, 74);
            lblError.Text = "Print Error";
            lblError.TextAlign = ContentAlignment.TopCenter;
            btnConnect.Font = new Font("Tahoma", 18f, FontStyle.Regular);
            btnConnect.Location = new Point(15, 348);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(200, 49);
            btnConnect.TabIndex = 106;
            btnConnect.Text = "Connect [F2]";
            btnConnect.Visible = false;
            btnConnect.Click += new EventHandler(btnConnect_Click_1);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer2.Tick += new EventHandler(timer2_Tick);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            BackColor = Color.Lavender;
            base.ClientSize = new Size(478, 607);
            base.ControlBox = false;
            base.Controls.Add(btnConnect);
            base.Controls.Add(lblError);
            base.Controls.Add(tbxWeight);
            base.Controls.Add(btnPrint);
            base.Controls.Add(btnClear);
            base.Controls.Add(btnMainMenu);
            base.Controls.Add(lblWeight);
            base.Controls.Add(label1);
            base.MinimizeBox = false;
            base.Name = "Form_WeightDataToPrintB";
            base.Load += new EventHandler(Form_WeightDataToPrintB_Load);
            base.Closing += new CancelEventHandler(Form_WeightDataToPrintB_Closing);
            base.KeyDown += new KeyEventHandler(Form_WeightDataToPrintB_KeyDown);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Both accessors lock the form instance, so subscribers added or removed from different
        /// threads do not lose each other's changes to _OnScan.
        /// </summary>
        public event lib.ScanEventHandler OnScan
        {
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

        public Form_WeightDataToPrintB()
        {
            InitializeComponent();
        }

        private void Form_WeightDataToPrintB_Load(object sender, EventArgs e)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            // A 240-pixel-wide screen has the layout scaled down from VGA before anything else
            // runs.
            if (bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }
            MaximizeBox = !MaximizeBox;
            MinimizeBox = !MinimizeBox;
            lblError.Text = string.Empty;
            // Row 0 of SettingsIP holds four address parts and a port. The parts are joined with
            // dots, and an empty port keeps 5000, while a non-numeric one makes Convert.ToInt32
            // throw out of Load.
            string ip1 = Form_Login._Form_LoginInstance.SettingsIP[0][0];
            string ip2 = Form_Login._Form_LoginInstance.SettingsIP[0][1];
            string ip3 = Form_Login._Form_LoginInstance.SettingsIP[0][2];
            string ip4 = Form_Login._Form_LoginInstance.SettingsIP[0][3];
            string portSetting = Form_Login._Form_LoginInstance.SettingsIP[0][4];
            remotePort = 5000;
            if (portSetting != string.Empty)
            {
                remotePort = Convert.ToInt32(portSetting);
            }
            remoteHost = ip1 + "." + ip2 + "." + ip3 + "." + ip4;
            try
            {
                // Setting IsClose and IsProcess true makes the first timer1 tick do the one-time
                // bind, and resetting weightBefore lets the first non-zero reading count as new.
                weightBefore = string.Empty;
                IsClose = true;
                IsProcess = true;
                timer1.Enabled = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Connection Error");
            }
        }

        /// <summary>
        /// Binds and listens on host:port instead of connecting out; handlerReceive takes the
        /// incoming connections. Only SocketException is caught, so a host that IPAddress.Parse
        /// rejects throws FormatException to the caller. IsClose is false only while binding and is
        /// true again on either outcome, and the backlog lets up to 10 connections wait.
        /// </summary>
        private bool connectPLC(int port, string host)
        {
            IPAddress address = IPAddress.Parse(host);
            IPEndPoint localEP = new IPEndPoint(address, port);
            try
            {
                IsClose = false;
                listener = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                Thread.Sleep(50);
                listener.Bind(localEP);
                Thread.Sleep(50);
                listener.Listen(10);
                Thread.Sleep(50);
            }
            catch (SocketException)
            {
                IsClose = true;
                return false;
            }
            IsClose = true;
            return true;
        }

        /// <summary>
        /// Returns true after any completed read, even when the text held no usable weight, and
        /// false only after an exception, which timer2 treats as a lost connection.
        /// </summary>
        private bool handlerReceive()
        {
            try
            {
                // The caller accepts only once a scale is connecting. Each tick serves one
                // connection, reads once into 1024 bytes and closes it, so a reading split across
                // sends is not joined.
                handler = listener.Accept();
                var buffer = new byte[1024];
                var count = handler.Receive(buffer);
                string received = Encoding.ASCII.GetString(buffer, 0, count);
                string weight = string.Empty;
                char[] separator = { '+' };
                var parts = received.Split(separator);
                // A reply containing ST is cut at the first '+' and the part after it is cleaned;
                // for example "ST,GS,+0012.34 kg" gives "0012.34 kg". With no '+', parts[1] throws
                // and the method returns false.
                if (received.Contains("ST"))
                {
                    weight = parts[1].Trim().Replace("  ", " ").Replace("ST,GS", "").Replace(",", "");
                    lblWeight.Text = weight;
                }
                else
                {
                    // Text with an S but no US must split into exactly two parts. All spaces are
                    // dropped, then the last character, then a space goes before the final two, so
                    // "S + 1.250kgX" becomes "1.250kgX", "1.250kg" and "1.250 kg". Fewer than
                    // three characters make Substring throw, and the method returns false.
                    if (received.Contains("S") && !received.Contains("US"))
                    {
                        if (parts.Length == 2)
                        {
                            weight = parts[1].Trim().Replace(" ", "");
                            weight = weight.Substring(0, weight.Length - 1);
                            weight = weight.Substring(0, weight.Length - 2) + " " + weight.Substring(weight.Length - 2, 2);
                        }
                        else
                        {
                            // Any other number of parts shows an empty weight and clears the
                            // shared value.
                            weight = "";
                            Form_Login.weightData = weight;
                        }
                        lblWeight.Text = weight;
                    }
                    else
                    {
                        // Replies with no S, or with US, blank the display and the shared value
                        // but still count as a completed read.
                        weight = "";
                        Form_Login.weightData = weight;
                        lblWeight.Text = weight;
                        handler.Shutdown(SocketShutdown.Both);
                        handler.Close();
                        return true;
                    }
                }

                handler.Shutdown(SocketShutdown.Both);
                handler.Close();
                return true;
            }
            catch (Exception)
            {
                // When Accept failed, handler is still null or the last, already closed socket.
                if (handler != null)
                {
                    if (handler.Connected)
                        handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Runs when a BeginConnect started with the socket as its state completes. connectDone is
        /// set only on success, and errors are written to the console.
        /// </summary>
        private static void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                var socket = (Socket)ar.AsyncState;
                socket.EndConnect(ar);
                connectDone.Set();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Starts one asynchronous read into a fresh StateObject, on which ReceiveCallback keeps
        /// chaining further reads.
        /// </summary>
        private static void Receive(Socket client)
        {
            try
            {
                StateObject stateObject = new StateObject();
                stateObject.workSocket = client;
                client.BeginReceive(stateObject.buffer, 0, StateObject.BufferSize, SocketFlags.None, ReceiveCallback, stateObject);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each chunk is appended and another read is queued, so the reply is collected until the
        /// peer closes its side with a zero-byte read. Only then is response set, and only if more
        /// than one character arrived, before receiveDone releases any waiter. Exceptions are
        /// swallowed.
        /// </summary>
        private static void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                StateObject stateObject = (StateObject)ar.AsyncState;
                Socket workSocket = stateObject.workSocket;
                int bytesRead = workSocket.EndReceive(ar);
                if (bytesRead > 0)
                {
                    stateObject.sb.Append(Encoding.ASCII.GetString(stateObject.buffer, 0, bytesRead));
                    workSocket.BeginReceive(stateObject.buffer, 0, StateObject.BufferSize, SocketFlags.None, ReceiveCallback, stateObject);
                    return;
                }
                if (stateObject.sb.Length > 1)
                {
                    response = stateObject.sb.ToString();
                }
                receiveDone.Set();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads once from stream into the caller's buffer and publishes the raw, unparsed text to
        /// both the label and Form_Login.weightData.
        /// </summary>
        private void OnDataReceived(byte[] receivedData)
        {
            int count = stream.Read(receivedData, 0, receivedData.Length);
            string received = Encoding.ASCII.GetString(receivedData, 0, count);
            Form_Login.weightData = received;
            lblWeight.Text = received;
        }

        /// <summary>
        /// Never returns. Each pass writes the request command to stream and, if objSck already has
        /// bytes waiting, reads up to 256 of them and publishes them raw. There is no delay between
        /// passes and every exception is swallowed, so it needs a thread of its own.
        /// </summary>
        private void ReceivingMethod()
        {
            while (true)
            {
                try
                {
                    var bytes = Encoding.ASCII.GetBytes("WR EM.H \r");
                    stream.Write(bytes, 0, bytes.Length);
                    if (objSck.Client.Available > 0)
                    {
                        var buffer = new byte[256];
                        int count = stream.Read(buffer, 0, buffer.Length);
                        string received = Encoding.ASCII.GetString(buffer, 0, count);
                        Form_Login.weightData = received;
                        lblWeight.Text = received;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // IsProcess is cleared first so that a running timer1 would also close the form. The
            // Bluetooth link, the last accepted socket and the listener are closed before
            // returning to the menu, and any exception skips the remaining steps.
            IsProcess = false;
            try
            {
                Bt.CommLib.Bluetooth.btBluetoothClose();
                handler.Close();
                listener.Close();
                Form_Menu._Form_MenuInstance.Show();
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Re-enables Connect, closes the static client socket, blanks the labels and the text box,
        /// and moves focus to the Clear button.
        /// </summary>
        private void Clear()
        {
            btnConnect.Enabled = true;
            client.Close();
            lblError.Text = string.Empty;
            lblWeight.Text = string.Empty;
            tbxWeight.Text = string.Empty;
            btnClear.Focus();
        }

        private void Print(string weight)
        {
            const int RESULT_SUCCESS = 0;
            // seqNo is local, so it is 1 on every call before being passed by reference to the
            // send.
            uint seqNo = 0u;
            seqNo += 1u;
            var copySize = 0;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine();
            // The weight is placed twice between the A and Z commands, and each <ESC> marker later
            // becomes the 0x1B escape byte.
            stringBuilder.AppendLine("<ESC>A");
            stringBuilder.AppendLine("<ESC>H0050<ESC>V0100<ESC>BQ3010,0");
            stringBuilder.AppendLine(weight);
            stringBuilder.AppendLine("<ESC>H0050<ESC>V0400<ESC>L0303<ESC>S");
            stringBuilder.AppendLine(weight);
            stringBuilder.AppendLine("<ESC>Z");
            string text = stringBuilder.ToString().Replace("<ESC>", "\x1b");
            if (text.Length > 0)
            {
                // The text is encoded with the UI language's code page and copied to unmanaged
                // memory for the SPP send. A result of 0 shows Print Correct in green and anything
                // else shows Print Error in red; the buffer is freed after either result.
                byte[] bytes = Encoding.GetEncoding(GetCodePage()).GetBytes(text);
                copySize = bytes.Length;
                IntPtr ptr = Marshal.AllocCoTaskMem(bytes.Length);
                Marshal.Copy(bytes, 0, ptr, copySize);
                int result = Bt.CommLib.Bluetooth.btBluetoothSPPSend(ptr, Convert.ToUInt32(copySize), ref seqNo);
                if (result != RESULT_SUCCESS)
                {
                    lblError.Text = "Print Error";
                    lblError.ForeColor = Color.Red;
                }
                else
                {
                    lblError.Text = "Print Correct";
                    lblError.ForeColor = Color.Green;
                }

                Marshal.FreeCoTaskMem(ptr);
            }
        }

        /// <summary>
        /// Maps UI language 2052 (Simplified Chinese) to code page 936 and 1041 (Japanese) to 932.
        /// Every other language, English 1033 included, returns 0.
        /// </summary>
        private int GetCodePage()
        {
            short userDefaultUILanguage = GetUserDefaultUILanguage();
            if (userDefaultUILanguage == 2052)
            {
                return 936;
            }
            if (userDefaultUILanguage == 1041)
            {
                return 932;
            }
            if (userDefaultUILanguage != 1033)
            {
                return 0;
            }

            return 0;
        }

        private void Form_WeightDataToPrintB_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        private void btnConnect_Click_1(object sender, EventArgs e)
        {
            try
            {
                timer1.Enabled = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Connection Error");
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While IsProcess is false the form returns to the menu. The catch repeats this, so a
            // failed Bluetooth close does not keep the form open.
            if (!IsProcess)
            {
                timer1.Enabled = false;
                try
                {
                    Bt.CommLib.Bluetooth.btBluetoothClose();
                    Form_Menu._Form_MenuInstance.Show();
                    Close();
                    return;
                }
                catch (Exception)
                {
                    Form_Menu._Form_MenuInstance.Show();
                    Close();
                    return;
                }
            }
            if (IsClose)
            {
                // IsClose is cleared before binding, so a later tick cannot bind a second
                // listener. After one attempt, polling moves to timer2, which a failed attempt
                // stops again as the form closes.
                IsClose = false;
                bool listening = connectPLC(remotePort, remoteHost);
                timer1.Enabled = false;
                timer2.Enabled = true;
                if (!listening)
                {
                    timer2.Enabled = false;
                    MessageBox.Show("Connection Error");
                    Bt.CommLib.Bluetooth.btBluetoothClose();
                    Form_Menu._Form_MenuInstance.Show();
                    Close();
                    return;
                }
                // After a successful bind, the error label is cleared only while no weight is
                // shown yet.
                if (lblWeight.Text != string.Empty)
                {
                    return;
                }
                lblError.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs on every tick after the bind. An app exit closes the listener and disposes the
        /// form, while a shared close only hides the form and polling continues.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Form_Login.IsAppExit)
                {
                    listener.Shutdown(SocketShutdown.Both);
                    listener.Close();
                    Dispose();
                    Close();
                }
                else
                {
                    if (Form_Login.IsCloseShare)
                    {
                        Hide();
                    }
                    // Only a scale that is connecting is accepted, so the screen stays live meanwhile.
                    if (Form_Login.IsContinue && listener.Poll(0, SelectMode.SelectRead))
                    {
                        bool received = handlerReceive();
                        if (!received)
                        {
                            // The form closes: its timer stops and the port is freed for the next one.
                            timer2.Enabled = false;
                            listener.Close();
                            MessageBox.Show("Connection Error");
                            Bt.CommLib.Bluetooth.btBluetoothClose();
                            Form_Menu._Form_MenuInstance.Show();
                            Close();
                        }
                        else
                        {
                            // A weight is handed on only if it is non-empty, not zero (it has a
                            // digit from 1 to 9) and different from the last one handed on.
                            // Clearing IsContinue then stops reading until other code sets it
                            // true again.
                            if (lblWeight.Text != string.Empty && lblWeight.Text.IndexOfAny("123456789".ToCharArray()) >= 0 && lblWeight.Text != weightBefore)
                            {
                                weightBefore = lblWeight.Text;
                                // The last three characters are cut, so "12.345 kg" is shared as
                                // "12.345". A text shorter than three characters throws here, and
                                // the catch clears IsContinue.
                                Form_Login.weightData = lblWeight.Text.Substring(0, lblWeight.Text.Length - 3);
                                Form_Login.IsContinue = false;
                            }
                            else
                            {
                                lblError.Text = string.Empty;
                                Form_Login.weightData = string.Empty;
                                Form_Login.IsContinue = true;
                            }
                            // Any text containing 0.000 matches (it also contains 0.00), including
                            // "10.000 kg". So a zero such as "0.000 kg" is remembered and stops
                            // reading, even after the else branch has set IsContinue to true.
                            if (lblWeight.Text.Contains("0.00") && lblWeight.Text.Contains("0.000"))
                            {
                                weightBefore = lblWeight.Text;
                                Form_Login.IsContinue = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from the sockets or from the parsing above, stops further
                // reading by clearing IsContinue.
                Form_Login.IsContinue = false;
            }
        }

        private void Form_WeightDataToPrintB_Closing(object sender, CancelEventArgs e)
        {
        }

        private TextBox tbxWeight;

        private Button btnPrint;

        private Button btnClear;

        private Button btnMainMenu;

        private Label lblWeight;

        private Label label1;

        private Label lblError;

        private Button btnConnect;

        private Timer timer1;

        private Timer timer2;

        public static Form_WeightDataToPrintB _Form_WeightDataToPrintBInstance;

        public static TcpClient objSck;

        private NetworkStream stream;

        private int remotePort;

        private string remoteHost;

        public static Socket client;

        /// <summary>
        /// listener is bound once by connectPLC; handler holds the connection that handlerReceive
        /// accepted last and is closed after each read.
        /// </summary>
        public static Socket listener;

        public static Socket handler;

        private lib.ScanEventHandler _OnScan;

        private readonly IContainer components = null;

        /// <summary>
        /// IsClose true lets timer1 start a bind; timer1 clears it before binding and connectPLC
        /// sets it again when done.
        /// </summary>
        private bool IsClose = true;

        /// <summary>
        /// IsProcess false makes the next timer1 tick close the form.
        /// </summary>
        private bool IsProcess = true;

        /// <summary>
        /// weightBefore holds the last weight shared or the last zero seen, so the same reading is
        /// not shared twice in a row.
        /// </summary>
        private string weightBefore = string.Empty;

        /// <summary>
        /// Both events are static and no method in this class resets them, so once set they stay
        /// set.
        /// </summary>
        private static ManualResetEvent connectDone = new ManualResetEvent(false);

        private static ManualResetEvent receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// response keeps the last reply that ReceiveCallback collected with more than one
        /// character.
        /// </summary>
        private static string response = string.Empty;
    }
}
