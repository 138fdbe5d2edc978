/*
 * A single-row tab control that, outside design mode, answers window message 4904 with result 1
 * instead of passing it on, and gives every added child control a near-white background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvsaRex
{
	public class CustomTabControlTabless : TabControl
	{
		[System.ComponentModel.Browsable(false)]
		public int Depth { get; set; }

		public CustomTabControlTabless()
		{
			Multiline = false;
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 4904 && !DesignMode)
			{
				m.Result = new IntPtr(1);
			}
			else
			{
				base.WndProc(ref m);
			}
		}
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.BackColor = Color.FromArgb(250, 250, 250);
		}

	}
}
