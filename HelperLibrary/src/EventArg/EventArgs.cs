/*
 * Four event-argument types, each wrapping a single bool, byte array, int or string that is set
 * once in the constructor and that subscribers cannot reassign.
 */
using System;

namespace HelperLibrary.EventArg
{
    public class BoolEventArgs : EventArgs
    {
        public bool Value { get; private set; }

        public BoolEventArgs(bool value)
        {
            Value = value;
        }
    }

    public class ByteArrayEventArgs : EventArgs
    {
        /// <summary>
        /// The array reference is stored as passed in, so the sender and subscribers share the same
        /// array.
        /// </summary>
        public byte[] Value { get; private set; }

        public ByteArrayEventArgs(byte[] value)
        {
            Value = value;
        }
    }

    public class IntEventArgs : EventArgs
    {
        public int Value { get; private set; }

        public IntEventArgs(int value)
        {
            Value = value;
        }
    }

    public class StringEventArgs : EventArgs
    {
        public string Value { get; private set; }

        public StringEventArgs(string value)
        {
            Value = value;
        }
    }
}
