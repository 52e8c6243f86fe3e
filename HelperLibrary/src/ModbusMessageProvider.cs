/*
 * Publishes text messages through a static NewTxRxData event, so subscribers need no instance. A
 * handler whose target is a WinForms Control runs through that control's Invoke on its UI thread;
 * any other handler is called directly.
 */
using HelperLibrary.EventArg;
using System;
using System.Windows.Forms;

namespace HelperLibrary
{
    public class ModbusMessageProvider
    {
        public static event EventHandler<StringEventArgs> NewTxRxData;
        protected virtual void OnNewTxRxData(StringEventArgs e)
        {
            // Copying to a local keeps the delegate from turning null between the check and the
            // call if a subscriber detaches.
            EventHandler<StringEventArgs> handler = NewTxRxData;
            if (handler != null)
            {
                // For a multicast delegate, Target is the last subscriber's, and Invoke runs the
                // whole chain on that control's thread while blocking the caller.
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

        public void NotifyNewMessage(string message)
        {
            OnNewTxRxData(new StringEventArgs(message));
        }

    }
}
