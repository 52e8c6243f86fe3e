/*
 * Base class for transmitter protocols, with static events for received data, serial errors and
 * any serial traffic. It also provides helpers to write to the shared serial port and to parse
 * "name: value" replies. Because the events are static, a subscriber hears every protocol
 * instance. Each raiser calls Control.Invoke when the last subscriber's target is a Control, and
 * calls the handlers directly otherwise. Write failures are caught and reported through
 * SerialError rather than thrown to callers.
 */
using HelperLibrary;
using HelperLibrary.EventArg;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZenriNix.Protocols
{
    public abstract class Protocol
    {
        public static event EventHandler<StringEventArgs> NewSerialDataReceived;
        protected virtual void OnNewSerialDataReceived(StringEventArgs e)
        {
            // Every received-data notification first raises SerialDataTxRx, so traffic listeners
            // fire before data listeners.
            OnSerialDataTxRx(new EventArgs());

            EventHandler<StringEventArgs> handler = NewSerialDataReceived;
            if (handler != null)
            {
                // Only the last subscriber's target is checked. Invoke blocks the raising thread
                // until the UI thread has run the handlers.
                if (NewSerialDataReceived.Target is Control)
                {
                    Control target = NewSerialDataReceived.Target as Control;
                    target.Invoke(NewSerialDataReceived, this, e);
                    return;
                }
                handler.Invoke(this, e);
            }
        }

        public static event EventHandler<StringEventArgs> SerialError;
        protected virtual void OnSerialError(StringEventArgs e)
        {
            EventHandler<StringEventArgs> handler = SerialError;
            if (handler != null)
            {
                if (SerialError.Target is Control)
                {
                    Control target = SerialError.Target as Control;
                    target.Invoke(SerialError, this, e);
                    return;
                }
                handler.Invoke(this, e);
            }
        }

        public static event EventHandler SerialDataTxRx;
        protected virtual void OnSerialDataTxRx(EventArgs e)
        {
            EventHandler handler = SerialDataTxRx;
            if (handler != null)
            {
                if (SerialDataTxRx.Target is Control)
                {
                    Control target = SerialDataTxRx.Target as Control;
                    target.Invoke(SerialDataTxRx, this, e);
                    return;
                }
                handler.Invoke(this, e);
            }
        }

        //-- helpers ------------------------------------

        public Dictionary<string, string> GetValueLines(string data)
        {
            Dictionary<string, string> valueLines = new Dictionary<string, string>();

            // Blank lines are collapsed repeatedly, because one Replace pass leaves "\n\n" behind
            // wherever three or more newlines ran together.
            while (data.Contains("\n\n"))
            {
                data = data.Replace("\n\n", "\n");
            }

            var lines = data.Split('\n');
            foreach (var line in lines)
            {
                string newLine = line;
                if (newLine.Contains(":") || newLine.Contains("="))
                {
                    if (newLine.Contains("=") && !newLine.Contains(":"))
                    {
                        // For example, "Gain = 5" becomes "Gain: 5", then "Gain:5" below, and so
                        // is added as "Gain" → "5". Only the last " =" is replaced.
                        newLine = HelperLibrary.StringHelper.ReplaceLast(newLine, " =", ":");
                    }

                    newLine = newLine.Replace(": ", ":");
                    // A value that itself holds a colon is cut at that colon; a repeated name
                    // makes Add throw. A line left without a colon, such as "a=b", is skipped.
                    var sub = newLine.Split(':');
                    if (sub.Length > 1) valueLines.Add(sub[0], sub[1]);
                }
            }
            return valueLines;
        }

        public string SendLegacySerialData(string data, int delayCapture = 0)
        {
            try
            {
                // Only this overload checks IsOpen. A closed port is turned into an exception so
                // that it is reported the same way as a failed write.
                if (SerialPortHelper.SerialPort.IsOpen)
                {

                    SerialPortHelper.SerialPort.WriteLine(data);
                }
                else
                {
                    throw new Exception("Serial port is closed");
                }
            }
            catch (Exception ex)
            {
                OnSerialError(new StringEventArgs("Serial Write Failed: " + ex.Message));
            }

            // The sleep and capture run even after a failed write, so the caller still gets
            // whatever data the port helper has collected.
            Thread.Sleep(delayCapture);
            return SerialPortHelper.CaptureAsyncSerialData();
        }
        public string SendLegacySerialData(int data, int delayCapture = 0)
        {
            try
            { 
                // This overload sends the number as text and drops the exception's message from
                // the error it reports.
                SerialPortHelper.SerialPort.WriteLine(data.ToString());
            }
            catch (Exception)
            {
                OnSerialError(new StringEventArgs("Serial Write Failed"));
            }

            Thread.Sleep(delayCapture);
            return SerialPortHelper.CaptureAsyncSerialData();
        }

        public void SendModbusSerialData(byte[] data)
        {
            try
            {
                // Raw bytes are written without reading a reply, so any response must be collected
                // elsewhere.
                SerialPortHelper.SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                OnSerialError(new StringEventArgs("Serial Write Failed"));
            }
        }
    }
}
