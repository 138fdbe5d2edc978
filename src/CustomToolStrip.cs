using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRex {
    public class CustomToolStrip : ToolStrip {
        /// <summary>
        /// Get and set whether to enable overriding the custom tool strips renderer.
        /// </summary>
        public bool LineColorEnabled { get; set; }
        /// <summary>
        /// Get and set the line color used if the control has <see cref="LineColorEnabled"/> enabled.
        /// </summary>
        public Color LineColor { get; set; }
        /// <summary>
        /// Factor between the system DPI and the default DPI of 96.
        /// </summary>
        public double DpiFactor { get { using (var graphics = CreateGraphics()) return graphics.DpiX / 96.0d; } }
        /// <summary>
        /// Value used to scale a number to be displayed correctly on a high DPI display.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private int DpiScale (int number) => (int)Math.Ceiling(number * DpiFactor);

        public CustomToolStrip () : base() {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;

            RenderMode = ToolStripRenderMode.ManagerRenderMode;
            Renderer = new ToolStripProfessionalRenderer() { RoundedEdges = false };
            Size = new Size(PreferredSize.Width, PreferredSize.Height);
            GripStyle = ToolStripGripStyle.Hidden;
            LineColor = SystemColors.ScrollBar;
        }

        protected override void OnCreateControl () {
            // Scale the control for high DPI.
            ImageScalingSize = new Size(DpiScale(ImageScalingSize.Width), DpiScale(ImageScalingSize.Height));
            Size = new Size(PreferredSize.Width, PreferredSize.Height);
            // Call the base create control.
            base.OnCreateControl();
        }

        protected override void OnPaintBackground (PaintEventArgs e) {
            // Call the base event.
            base.OnPaintBackground(e);
            // Set the background and line colors.
            Color back = BackColor, line = LineColorEnabled ? LineColor : SystemColors.ScrollBar;
            // Create the graphics interface to be used.
            Brush backBrush = new SolidBrush(back);
            Pen linePen = new Pen(line);
            Graphics g = e.Graphics;
            // Fill the background and line.
            g.FillRectangle(backBrush, e.ClipRectangle);
            g.DrawLine(linePen, 0, Height - 2, Width, Height - 2);
            // Dispose of resources.
            backBrush.Dispose();
            linePen.Dispose();
        }
    }
}
