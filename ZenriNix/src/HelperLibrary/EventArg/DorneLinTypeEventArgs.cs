/*
 * Event arguments carrying a single DorneLinType value, fixed at construction.
 */
using ZenriNix;
using System;

namespace HelperLibrary.EventArg
{
    public class DorneLinTypeEventArgs : EventArgs
    {
        public DorneLinType Value { get; private set; }

        public DorneLinTypeEventArgs(DorneLinType value)
        {
            this.Value = value;
        }
    }
}
