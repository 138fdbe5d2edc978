using System;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using System.Runtime.ConstrainedExecution;

namespace EvsaRex
{
    public class LoadDeviceEventArgs
      : EventArgs
    {
        public ModuleBase MB { get; set; }

    }
}
