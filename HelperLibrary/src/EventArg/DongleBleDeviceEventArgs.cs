/*
 * Event data that carries one DongleBleDevice, set in the constructor and read-only for
 * subscribers.
 */
using System;

namespace HelperLibrary.EventArg
{
    public class DongleBleDeviceEventArgs : EventArgs
    {
        public DongleBleDevice Value { get; private set; }

        public DongleBleDeviceEventArgs(DongleBleDevice value)
        {
            Value = value;
        }
    }
}
