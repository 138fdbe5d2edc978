using System;
using System.Windows.Forms;
using EvsaRex.SubForms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using static EvsaRex.UiModes;
using System.Runtime.ConstrainedExecution;
using static EvsaRex.ScopeClass;
using EvsaRex.Other;

namespace EvsaRex
{
    public class LoadDeviceEventArgs
      : EventArgs
    {
        public ModuleBase MB { get; set; }

    }
}
