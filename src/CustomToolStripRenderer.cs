using System.Windows.Forms;
using System.Drawing;

namespace EvsaRex {
    /// <summary>
    /// Custom implementation of a Tool Strip Renderer to be used to rid the controls
    /// of the old line under it to let the theming of the parent form go through.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer {
        /// <summary>
        /// Color of the default line drawn below the tool strip.
        /// </summary>
        private readonly Color lineColor;

        /// <summary>
        /// Create the renderer with no perameters (Default).
        /// </summary>
        public CustomToolStripRenderer () : base() {
            lineColor = SystemColors.ScrollBar;
            RoundedEdges = false;
        }

        /// <summary>
        /// Create the renderer with a set <see cref="lineColor"/>.
        /// </summary>
        /// <param name="linecolor">The <see cref="Color"/> line color to be applied.</param>
        public CustomToolStripRenderer (Color linecolor) : base() {
            lineColor = linecolor;
            RoundedEdges = false;
        }

        /// <summary>
        /// Performs the custom rendering of the components background.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRenderToolStripBackground (ToolStripRenderEventArgs e) {
            base.OnRenderToolStripBackground(e);
            RoundedEdges = false;
            // Create the pen and brush with the control colors.
            Pen line = new Pen(lineColor, 1.0f);
            Rectangle rect = e.ToolStrip.ClientRectangle;
            Graphics g = e.Graphics;
            // Fill the toolstrip with a brush using the system control color.
            using (var brush = new SolidBrush(SystemColors.Control)) g.FillRectangle(brush, rect);
            // Draw the custom line inplace of the normal line with a custom drawing method.
            g.DrawLine(line, rect.Left, rect.Bottom - 2, rect.Right, rect.Bottom - 2);
            line.Dispose();
        }
    }
}
