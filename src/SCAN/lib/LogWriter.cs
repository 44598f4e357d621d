using System;
using System.IO;

namespace SCAN.lib
{
    /// <summary>
    /// Appends time-stamped lines to a dated file in the log folder of the loaded login screen.
    /// </summary>
    public class LogWriter
    {
        public static bool Disable = false;
        private static LogWriter logWriter = null;

        public static LogWriter getInstance()
        {
            if (logWriter == null)
            {
                logWriter = new LogWriter();
            }
            return logWriter;
        }

        public void Log(string message)
        {
            // Before a login screen is loaded there is no log folder to write to.
            if (Disable || Form_Login._Form_LoginInstance == null)
            {
                return;
            }
            DateTime now = DateTime.Now;
            File.AppendAllText(Form_Login._Form_LoginInstance.LOG_DIR + now.ToString("yyyyMMdd") + ".log",
                now.ToString("yyyy/MM/dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
