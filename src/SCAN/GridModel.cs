/*
 * Lets a DataGrid text column hand its cell drawing to an outside handler: the overridden Paint
 * forwards all of its arguments to the OnPaint event.
 */
using System.Windows.Forms;
using System.Drawing;


namespace SCAN
{
    public delegate void PaintEventHandler(Graphics g, Rectangle Bounds, CurrencyManager Source, int RowNum, Brush BackBrush, Brush ForeBrush, bool AlignToRight);

    class DataGridTextBoxColumnStyle : DataGridTextBoxColumn
    {
        public event PaintEventHandler OnPaint;
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle Bounds, System.Windows.Forms.CurrencyManager Source, int RowNum, System.Drawing.Brush BackBrush, System.Drawing.Brush ForeBrush, bool AlignToRight)
        {
            // The base Paint is not called, so the handler must draw the whole cell, background
            // included.
            OnPaint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
        }
    }
}
