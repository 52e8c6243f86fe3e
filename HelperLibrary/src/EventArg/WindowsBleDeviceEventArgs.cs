/*
 * Event data that carries one WindowsBleDevice, set in the constructor and read-only for
 * subscribers.
 */
using System;

namespace HelperLibrary.EventArg
{
    public class WindowsBleDeviceEventArgs : EventArgs
    {
        public WindowsBleDevice Value { get; private set; }

        public WindowsBleDeviceEventArgs(WindowsBleDevice value)
        {
            Value = value;
        }
    }
}
