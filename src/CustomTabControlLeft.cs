using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvsaRex {
    /// <summary>
    /// Custom tab control with vertical tabs drawn on the left side.
    /// </summary>
    public class CustomTabControlLeft : TabControl {
        #region Design
        /// <summary>
        /// Get and set the tabs background color.
        /// </summary>
        public Color TabBackgroundColor { get; set; }
        /// <summary>
        /// Get and set the tabs foreground color.
        /// </summary>
        public Color TabForeColor { get; set; }
        /// <summary>
        /// Get and set the selected tabs background color.
        /// </summary>
        public Color SelectedTabBackgroundColor { get; set; }
        /// <summary>
        /// Get and set the selected tabs foreground color.
        /// </summary>
        public Color SelectedTabForeColor { get; set; }
        /// <summary>
        /// Get and set the controls background color.
        /// </summary>
        public Color BackgroundColor { get; set; }
        /// <summary>
        /// Get and set the controls page color.
        /// </summary>
        public Color PageColor { get; set; }
        /// <summary>
        /// Get and set the controls divider line color.
        /// </summary>
        public Color LineColor { get; set; }
        /// <summary>
        /// Get and set the selected tab font.
        /// </summary>
        public Font SelectedTabFont { get; set; }
        /// <summary>
        /// Get and set the tab font.
        /// </summary>
        public Font TabFont { get; set; }
        /// <summary>
        /// Get and set whether to draw the divider line.
        /// </summary>
        public bool DrawLine { get; set; }
        /// <summary>
        /// Get and set whether to remove boarders around the pages.
        /// </summary>
        public bool RemoveBorders { get; set; }
        #endregion
        /// <summary>
        /// Constructor that initializes all values and draws component.
        /// </summary>
        public CustomTabControlLeft () {
            // Set the draw modes to owner draw.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            DrawMode = TabDrawMode.OwnerDrawFixed; SizeMode = TabSizeMode.Fixed;
            Size = new Size(DpiFit(300), DpiFit(100));
            ItemSize = new Size(32, 180);
            Padding = new Point(DpiFit(12), DpiFit(6));
            // Set default colors.
            BackgroundColor = SystemColors.Control;
            TabBackgroundColor = SystemColors.Control;
            TabForeColor = Color.DimGray;
            SelectedTabBackgroundColor = SystemColors.ControlLight;
            SelectedTabForeColor = Color.DimGray;
            PageColor = Color.FromArgb(250, 250, 250);
            LineColor = SystemColors.ScrollBar;
            // Set Default Fonts.
            TabFont = new Font("Segoe UI", 12, FontStyle.Regular);
            SelectedTabFont = new Font("Segoe UI", 12, FontStyle.Bold);
            Font = new Font("Segoe UI", 9, FontStyle.Regular);
            // Positions the tab control to the left of the page.
            Alignment = TabAlignment.Left;
            DrawLine = true;
            RemoveBorders = true;
        }

        /// <summary>
        /// This function is used to create a value that is fit to the DPI scaling.
        /// </summary>
        /// <param name="num">The number you want scaled to the systems DPI.</param>
        /// <returns>The scaled value.</returns>
        private int DpiFit (int num) => (int)((DeviceDpi / 96.0) * num);

        /// <summary>
        /// Override the creation of the control, allowing for scaled sizes.
        /// </summary>
        protected override void OnCreateControl () {
            // Scaling Height and Width values.
            int height = ItemSize.Height, width = ItemSize.Width;
            ItemSize = new Size(DpiFit(width), DpiFit(height));
            // Call the base class creation function.
            base.OnCreateControl();
        }

        #region Window Procedures and Events
        /// <summary>
        /// Currently used to remove borders around the page when enabled and
        /// hide some if not.
        /// </summary>
        /// <param name="m">The resulting Win32 message.</param>
        protected override void WndProc (ref Message m) {
            if (RemoveBorders)
                // Adjust tab page background size by modifying the m.LParam.
                if (m.Msg == 0x1328) {
                    RECT rc = (RECT)m.GetLParam(typeof(RECT));
                    rc.Left -= 4;
                    rc.Right += 4;
                    rc.Top -= 4;
                    rc.Bottom += 4;
                    Marshal.StructureToPtr(rc, m.LParam, true);
                }
            // Pass the message to the base function.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Paints the tabs on the window.
        /// </summary>
        /// <param name="e">The Paint Event Args that are passed to the event.</param>
        protected override void OnPaint (PaintEventArgs e) {
            base.OnPaint(e);
            Graphics gfx = e.Graphics;
            for (int i = 0; i < TabPages.Count; i++) {
                // Call the paint function.
                PaintTab(i, gfx);
                try {
                    // Set the page background color.
                    TabPages[i].BackColor = PageColor;
                }
                catch (Exception che) {
                    Console.WriteLine("ERROR: " + che.Message);
                }
            }
            // Checks if the tabs need a line drawn.
            if (DrawLine) {
                // Draws the bar element of the tabs.
                Pen pen = new Pen(LineColor, 1);
                Point start = new Point(ItemSize.Height - 1, 0);
                Point end = new Point(ItemSize.Height - 1, Height);
                gfx.DrawLine(pen, start, end);
                pen.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Paints the tab interface specified on the image provided.
        /// </summary>
        /// <param name="index">The tabs index number.</param>
        /// <param name="eg">The Graphics to be drawn to.</param>
        private void PaintTab (int index, Graphics eg) {
            // Get the tabs current data.
            bool selected = SelectedIndex == index;
            Color backColor = selected ? SelectedTabBackgroundColor : TabBackgroundColor;
            Color foreColor = selected ? SelectedTabForeColor : TabForeColor;
            Rectangle tabRect = GetTabRect(index);
            // Create image for tab.
            Bitmap tabImage = new Bitmap(tabRect.Width, tabRect.Height);
            Rectangle textArea = new Rectangle(DpiFit(12), 0, tabImage.Width, tabImage.Height - 4);
            // This draws the background of the button.
            Graphics g = Graphics.FromImage(tabImage);
            Brush back = new SolidBrush(backColor);
            Brush fore = new SolidBrush(foreColor);
            Font font = TabFont; font = selected ? SelectedTabFont : font;
            g.FillRectangle(back, textArea);
            // Format the text.
            StringFormat format = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
            string tabText = TabPages[index].Text;
            // Draw text to tab.
            g.DrawString(tabText, font, fore, textArea, format);
            // Draw tab to control.
            eg.DrawImage(tabImage, tabRect);
            // Dispose resources.
            tabImage.Dispose();
            back.Dispose();
            fore.Dispose();
            g.Dispose();
            format.Dispose();
        }
    }
}
