/*
 * Raises two static events for serial activity: NewTxRxData with received text and PortOpened with
 * the port state. SerialPortHelper holds one instance, calling NotifyNewData from
 * CaptureAsyncSerialData and NotifyPortOpened on each PortIsOpen assignment. Because the events
 * are static, anyone can subscribe without an instance, and the sender is the provider.
 */
using HelperLibrary.EventArg;
using System;
using System.Windows.Forms;

namespace HelperLibrary
{
    public class SerialPortHelperMessageProvider
    {
        public static event EventHandler<StringEventArgs> NewTxRxData;
        protected virtual void OnNewTxRxData(StringEventArgs e)
        {
            EventHandler<StringEventArgs> handler = NewTxRxData;
            if (handler != null)
            {
                // A Control target runs the handlers on its UI thread through Invoke, which blocks
                // the serial caller until they return; Target reflects only the last subscriber.
                if (handler.Target is Control)
                {
                    (handler.Target as Control).Invoke(handler, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        public static event EventHandler<BoolEventArgs> PortOpened;
        protected virtual void OnPortOpened(BoolEventArgs e)
        {
            EventHandler<BoolEventArgs> handler = PortOpened;
            if (handler != null)
            {
                if (handler.Target is Control)
                {
                    (handler.Target as Control).Invoke(handler, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Called by CaptureAsyncSerialData with the text it read.
        /// </summary>
        public void NotifyNewData(string data)
        {
            OnNewTxRxData(new StringEventArgs(data));
        }

        public void NotifyPortOpened(bool isOpened)
        {
            OnPortOpened(new BoolEventArgs(isOpened));
        }

    }
}
