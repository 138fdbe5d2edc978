/*
 * Event data that hands one ModuleBase, under MB, to a device-load event's handlers.
 */
using System;

namespace EvsaRex
{
    public class LoadDeviceEventArgs
      : EventArgs
    {
        public ModuleBase MB { get; set; }

    }
}
