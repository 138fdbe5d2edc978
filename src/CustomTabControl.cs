/*
 * An owner-drawn tab control with fixed-size tabs down its left side, with its sizes scaled to the
 * screen's DPI. The constructor turns on user painting and double buffering, so OnPaint draws
 * everything: it clears to BackgroundColor, then PaintTab renders each tab into its own bitmap and
 * copies it into the tab's rectangle. WndProc enlarges the rectangle carried by one window message
 * by 4 pixels on each side before the base class handles it. OnCreateControl recomputes the tab
 * sizes once the control exists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace EvsaRex
{
	public class CustomTabControl : TabControl
	{
		#region Properties

		public Color TabBackgroundColor { get; set; }

		public Color TabForeColor { get; set; }

		public Color SelectedTabBackgroundColor { get; set; }

		public Color SelectedTabForeColor { get; set; }

		public Color BackgroundColor { get; set; }

		public Color PageColor { get; set; }

		public Font TabFont { get; set; }

		/// <summary>
		/// Reads the horizontal DPI from a new Graphics on every access, so 96 DPI gives 1.0 and
		/// 144 DPI gives 1.5.
		/// </summary>
		public double DpiFactor
		{
			get
			{
				using (var graphics = CreateGraphics())
				{
					return graphics.DpiX / 96.0;
				}
			}
		}

		#endregion

		#region Ctor

		public CustomTabControl() : base()
		{
			// Employing custom tab borders.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			this.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.SizeMode = TabSizeMode.Fixed;
			this.Alignment = TabAlignment.Left; // Tabs are on left side of control.
		
			this.Size = new Size(DpiScale(400), DpiScale(200));
			this.ItemSize = new Size(DpiScale(36), DpiScale(170));
			this.Padding = new Point(DpiScale(12), DpiScale(6)); // speratorbar right and left

			this.BackgroundColor = SystemColors.Control;
			this.TabBackgroundColor = SystemColors.Control;
			this.TabForeColor = Color.DimGray;
			this.SelectedTabBackgroundColor = SystemColors.Control;
			this.SelectedTabForeColor = Color.FromArgb(64, 64, 64);
			this.PageColor = Color.FromArgb(250, 250, 250);

			this.TabFont = new Font("Segoe UI", 12, FontStyle.Regular, GraphicsUnit.Point);
			this.Font = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point);
		}

		#endregion

		#region Paint
		protected override void WndProc(ref Message m)
		{
			// For message 0x1328, the RECT behind LParam is read, widened by 4 pixels on every
			// side and written back, so the base class works with the larger rectangle.
			if (m.Msg == 0x1328)
			{
				RECT rect = (RECT)m.GetLParam(typeof(RECT));
				rect.Left -= 4;
				rect.Right += 4;
				rect.Top -= 4;
				rect.Bottom += 4;
				Marshal.StructureToPtr(rect, m.LParam, true);
			}

			base.WndProc(ref m);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Set again here so the sizes follow the DPI the control reports once it has been
			// created.
			this.ItemSize = new Size(DpiScale(36), DpiScale(170));
			this.Padding = new Point(DpiScale(12), DpiScale(6));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Fill background.
			e.Graphics.Clear(BackgroundColor);

			// Draw all tabs.
			for (int i = 0; i < this.TabPages.Count; ++i)
			{
				this.PaintTab(i, e.Graphics);
			}
		}

		private void PaintTab(int index, Graphics eg)
		{
			// Check if tab is active.
			bool selected = (SelectedIndex == index);

			// Get tab area.
			Rectangle tabRect = GetTabRect(index);

			Color backgroundPaint = selected ? this.SelectedTabBackgroundColor : this.TabBackgroundColor;
			Color foregroundPaint = selected ? this.SelectedTabForeColor : this.TabForeColor;

			// Only textRectangle is filled, so the strip left of the indent stays transparent in
			// the new bitmap and shows the cleared background once drawn.
			var bitmap = new Bitmap(tabRect.Width, tabRect.Height);

			// bitmap for caption on title
			int textOffset = DpiScale(12);
			Rectangle textRectangle = new Rectangle(textOffset, 0, bitmap.Width, bitmap.Height);
			// Captions on tabs 2 through 9 are indented twice as far, 24 instead of 12 pixels at
			// 96 DPI, while all other tabs use the single offset.
			if (index > 1 && index <= 9)
			{
				textRectangle = new Rectangle(textOffset * 2, 0, bitmap.Width, bitmap.Height);
			}

			// Rest of painting
			var g = Graphics.FromImage(bitmap);

			Brush backgroundPainter = new SolidBrush(backgroundPaint);
			Brush foregroundPainter = new SolidBrush(foregroundPaint);
			Font tabFont = this.TabFont;
			// The selected tab gets a bold copy of TabFont, which is disposed at the end. The
			// shared TabFont itself is never disposed here.
			if (selected)
				tabFont = new Font(this.TabFont.FontFamily, this.TabFont.Size, FontStyle.Bold);

			// background tabs
			g.FillRectangle(backgroundPainter, textRectangle);

			var stringFormat = new StringFormat()
			{
				Alignment = StringAlignment.Near,
				LineAlignment = StringAlignment.Center,
			};
			g.DrawString(this.TabPages[index].Text, tabFont, foregroundPainter, textRectangle, stringFormat);

			// Draw bitmap.
			eg.DrawImage(bitmap, tabRect);

			// Dispose of objects.
			bitmap.Dispose();
			backgroundPainter.Dispose();
			foregroundPainter.Dispose();
			g.Dispose();
			stringFormat.Dispose();
			if (selected)
				tabFont.Dispose();
		}

		private int DpiScale(int number)
		{
			// Rounds up, so 170 at a factor of 1.25 gives 212.5, which becomes 213.
			return (int)Math.Ceiling(number * this.DpiFactor);
		}

		#endregion

	}
}
