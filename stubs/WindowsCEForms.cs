// Stand-in for the handheld OS's Microsoft.WindowsCE.Forms: a message window whose messages reach
// WndProc on the UI thread that created it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
    }

    public class MessageWindow
    {
        private static readonly List<MessageWindow> windows = new List<MessageWindow>();
        private readonly Control owner = new Control();

        public MessageWindow()
        {
            // The handle binds the window to the creating thread, where posted messages arrive.
            IntPtr handle = owner.Handle;
            lock (windows) windows.Add(this);
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        internal static void PostToAll(Message m)
        {
            lock (windows)
            {
                foreach (MessageWindow window in windows)
                {
                    MessageWindow target = window;
                    target.owner.BeginInvoke((MethodInvoker)delegate
                    {
                        Message posted = m;
                        target.WndProc(ref posted);
                    });
                }
            }
        }
    }
}
