/*
 * Rescales a control and only its direct children by half or by two, covering position, size and
 * font; nested children are not visited. Halving truncates to integers, so a Left of 277 becomes
 * 138 and doubling gives back 276, not 277.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace resolution
{
  /// <summary>
  /// Halves (VGA to QVGA) or doubles (QVGA to VGA) the layout of a control and its direct
  /// children.
  /// </summary>
  partial class ScreenSize
  {
    public static void VGAtoQVGA(Control top)
    {
      foreach (Control con in top.Controls)
      {
        con.Left = (int)(con.Left * 0.5);
        con.Top = (int)(con.Top * 0.5);
        con.Width = (int)(con.Width * 0.5);
        con.Height = (int)(con.Height * 0.5);
        try
        {
          // Setting the font can throw NotSupportedException on some controls; such a control
          // keeps its old font while its bounds still change.
          con.Font = new Font(con.Font.Name, (float)(con.Font.Size * 0.5), con.Font.Style);
        }
        catch (NotSupportedException)
        {
        }
      }

      top.Left = (int)(top.Left * 0.5);
      top.Top = (int)(top.Top * 0.5);
      top.Width = (int)(top.Width * 0.5);
      top.Height = (int)(top.Height * 0.5);
      top.Font = new Font(top.Font.Name, (float)(top.Font.Size * 0.5), top.Font.Style);
    }

    public static void QVGAtoVGA(Control top)
    {
      foreach (Control con in top.Controls)
      {
        con.Left = con.Left * 2;
        con.Top = con.Top * 2;
        con.Width = con.Width * 2;
        con.Height = con.Height * 2;
        try
        {
          con.Font = new Font(con.Font.Name, con.Font.Size * 2f, con.Font.Style);
        }
        catch(NotSupportedException)
        {
        }
      }
      top.Left = top.Left * 2;
      top.Top = top.Top * 2;
      top.Width = top.Width * 2;
      top.Height = top.Height * 2;
      top.Font = new Font(top.Font.Name, top.Font.Size * 2f, top.Font.Style);
    }
  }
}
