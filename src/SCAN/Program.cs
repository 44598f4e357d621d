using System;
using System.Windows.Forms;

namespace SCAN
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Form_Login is the first form shown; the message loop ends when that form closes.
            Application.Run(new Form_Login());
        }
    }
}
