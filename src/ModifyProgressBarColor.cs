/*
 * Extension that sends window message 1040 to a progress bar's handle, passing the given state as
 * wParam.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EvsaRex
{
	public static class ModifyProgressBarColor
	{
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr w, IntPtr l);
		public static void SetState(this ProgressBar pBar, int state)
		{	SendMessage(pBar.Handle, 1040, (IntPtr)state, IntPtr.Zero);		}
	}
}
