/*
 * Scales a form and its controls down only when the primary screen is 240 pixels wide. The client
 * area is first resized by fixed factors. Then each top-level control without children, or each
 * child of a control that has children, is divided by a ratio and kept at least 20 by 20. Only
 * childless top-level controls also get a font at 80 percent. One overload measures the ratio from
 * the screen, while the other takes it from the caller, suspends layout around the changes and
 * then shows the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace resolution
{
    public partial class ScreenSize
    {
        #region Dll Function Declarations
        [DllImport("coredll.dll")]
        private static extern int SystemParametersInfo(
            UInt32 uiAction,
            UInt32 uiParam,
            IntPtr pvParam,
            UInt32 fWinIni
        );

        // pvParam must NOT be null
        [DllImport("coredll.dll")]
        private static extern int SystemParametersInfo(
            UInt32 uiAction,
            UInt32 uiParam,
            out IntPtr pvParam,
            UInt32 fWinIni
        );
        #endregion Dll Function Declarations

        #region Private Variables
        private static Int32 initialSize = 0;
        private static Int32 nowSize = 0;
        // Define system parameters you want to use in "SystemParametersInfo" function:
        private const UInt32 SPI_GETWORKAREA = 0x30;  // Get work area sizes. 
        private const UInt32 SPI_SETWORKAREA = 0x2F;  // Set the work area. 
        #endregion Private Variables

        #region Public Methods
        public static void VGAtoQVGA(Form theForm)
        {
            // check width==240 ------------
            if (Screen.PrimaryScreen.Bounds.Width == 240) // QVGA
            {
                Size formSize = theForm.ClientSize;

                // The product is computed as an integer before the division, and the cast
                // truncates. For example, a client size of 478 by 607 becomes (240 × 478) / 640 =
                // 179 by (320 × 607) / 480 = 404.
                theForm.ClientSize = new Size((int)((float)(240 * formSize.Width) / 640),
                                              (int)((float)(320 * formSize.Height) / 480));



                float ratio;
                // The Label exists only to supply a Graphics for DpiX, and both are disposed.
                using (Label label = new Label())
                using (Graphics graphics = label.CreateGraphics())
                {
                    // For example, with DpiX 96 and a screen height of 320, the ratio is 96 × 152
                    // / 320 = 45.6, so a 262-wide box becomes 5.7 and is raised to 20.
                    ratio = graphics.DpiX * 152 / Screen.PrimaryScreen.Bounds.Height;
                }

                float width = 0, height = 0;
                // Only one level of nesting is walked. A container keeps its own size, and its
                // children are resized but keep their fonts.
                foreach (Control c in theForm.Controls)
                {
                    if (!c.HasChildren)
                    {
                        width = c.Width / ratio;
                        height = c.Height / ratio;

                        // Each dimension is raised to 20 on its own, so 5.7 by 0.86 becomes 20 by
                        // 20.
                        if (width < 20 || height < 20)
                        {

                            width = (width < 20) ? 20 : width;
                            height = (height < 20) ? 20 : height;
                        }

                        c.Size = new Size((int)width, (int)height);

                        // A new font is built from the point size: 18 points becomes 14.4.
                        c.Font = new Font(c.Font.FontFamily, c.Font.SizeInPoints * 0.8f, c.Font.Style);

                    }
                    else
                    {
                        foreach (Control innerC in c.Controls)
                        {

                            width = innerC.Width / ratio;
                            height = innerC.Height / ratio;

                            if (width < 20 || height < 20)
                            {

                                width = (width < 20) ? 20 : width;
                                height = (height < 20) ? 20 : height;
                            }

                            innerC.Size = new Size((int)width, (int)height);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// With a ratio of 2, a 200 by 49 button becomes 100 by 24 after truncation.
        /// </summary>
        public static void VGAtoQVGA(Form theForm, float ratio)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240) // QVGA
            {
                Size formSize = theForm.ClientSize;

                // Called through reflection with non-public instance binding; InvokeMember throws
                // MissingMethodException if no such member matches.
                theForm.GetType().InvokeMember("SuspendLayout", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, theForm, null);

                theForm.ClientSize = new Size((int)((float)(240 * formSize.Width) / 640),
                                              (int)((float)(320 * formSize.Height) / 480));


                float width = 0, height = 0;
                foreach (Control c in theForm.Controls)
                {
                    if (!c.HasChildren)
                    {
                        width = c.Width / ratio;
                        height = c.Height / ratio;

                        if (width < 20 || height < 20)
                        {

                        width=(width < 20) ? 20 : width;
                        height=(height < 20) ? 20 : height;
                        }

                        c.Size = new Size((int)width, (int)height);

                        c.Font = new Font(c.Font.FontFamily, c.Font.SizeInPoints * 0.8f, c.Font.Style);

                    }
                    else
                    {
                        foreach (Control innerC in c.Controls)
                        {

                            width = innerC.Width / ratio;
                            height = innerC.Height / ratio;

                            if (width < 20 || height < 20)
                            {

                                width = (width < 20) ? 20 : width;
                                height = (height < 20) ? 20 : height;
                            }

                            innerC.Size = new Size((int)width, (int)height);

                        }
                    }
                }
                theForm.GetType().InvokeMember("ResumeLayout", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, theForm, null);
            }
            // Runs whether or not the screen width matched.
            theForm.Show();
        }
        #endregion Public Methods
    }
}
