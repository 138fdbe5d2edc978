/*
 * A menu strip that paints itself with double buffering, pads its content by six pixels scaled to
 * the screen DPI, and draws a thin rule along its bottom edge after the normal background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvsaRex.CustomControls
{
    public class CustomMenuStrip : MenuStrip
    {
        public CustomMenuStrip()
            : base()
        {
            SetStyle(ControlStyles.UserPaint
              | ControlStyles.ResizeRedraw
              | ControlStyles.AllPaintingInWmPaint
              | ControlStyles.OptimizedDoubleBuffer, true);
            
            DoubleBuffered = true; // if the BackgroundImage is what you're drawing to the control
            // DpiX over 96 is rounded up, so 144 DPI gives 2 and a padding of 12 on every side.
            int dpiXmul;
            using (Graphics graphics = CreateGraphics()) dpiXmul = (int)Math.Ceiling(graphics.DpiX / 96d);
            Padding = new Padding(6 * dpiXmul, 6 * dpiXmul, 6 * dpiXmul, 6 * dpiXmul);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            Color backColor = BackColor;
            Color borderColor = Extensions.Darken(backColor, 0.1f);
            Pen borderPen = new Pen(borderColor, 1f);
            Rectangle bounds = new Rectangle(0, 0, Width, Height);

            // The line runs 2 px past both ends and 2 px above the bottom, in the colour
            // Extensions.Darken returns for BackColor with 0.1f.
            e.Graphics.DrawLine(borderPen, bounds.Left - 2, bounds.Bottom - 2, bounds.Left + bounds.Width + 2, bounds.Bottom - 2);
            borderPen.Dispose();
        }
    }
}
