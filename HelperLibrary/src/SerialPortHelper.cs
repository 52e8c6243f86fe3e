/*
 * Drives one shared serial port for request/response traffic. Static members open and close it at
 * a fixed 9600 8N1, list ports by short name and by long "COMn name" form, and drain unsolicited
 * text; the instance methods implement IModbusHarwareIO on that same static port. OpenPort must
 * succeed before SendMessageAsync and GetResponseAsync can work. Open and close go through the
 * PortIsOpen setter, which raises the PortOpened event, and both connected-name properties read as
 * empty while it is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Devices.SerialCommunication;

namespace HelperLibrary
{
    public class SerialPortHelper : IModbusHarwareIO
    {
        /// <summary>
        /// One static port, so every instance and every static call share the same connection and
        /// settings.
        /// </summary>
        public static SerialPort SerialPort { get; } = new SerialPort();

        /// <summary>
        /// Tracked separately from SerialPort.IsOpen and changed only through the PortIsOpen setter
        /// by OpenPort and ClosePort.
        /// </summary>
        private static bool mPortIsOpen = false;
        /// <summary>
        /// Optional sink; when null, Log does nothing and GetLongPortNames skips its per-device
        /// property dump.
        /// </summary>
        public static Action<string> DebugLogger { get; set; }
        public static bool PortIsOpen
        {
            get
            {
                return mPortIsOpen;
            }
            // Raises PortOpened on every assignment, even when the value does not change.
            set    //notifies subscribers of port state change
            {
                mPortIsOpen = value;
                messageProvider.NotifyPortOpened(mPortIsOpen);
            }
        }

        private static readonly int mBaudRate = 9600;
        private static readonly int mDataBits = 8;
        private static readonly Parity mParity = Parity.None;
        private static readonly StopBits mStopBits = StopBits.One;

        /// <summary>
        /// Source of the short names ("COM3") that OpenPort accepts and GetShortPortNames returns.
        /// </summary>
        private static readonly Microsoft.VisualBasic.Devices.Ports mPorts = new Microsoft.VisualBasic.Devices.Ports();

        private static readonly SerialPortHelperMessageProvider messageProvider = new SerialPortHelperMessageProvider();

        private static string mConnectedPortShortName = "";
        /// <summary>
        /// Returns an empty string while PortIsOpen is false, so the last name is hidden after a
        /// close.
        /// </summary>
        public static string ConnectedPortShortName
        {
            get
            {
                if (PortIsOpen)
                {
                    return mConnectedPortShortName;
                }
                else
                {
                    return "";
                }
            }
            private set
            {
                mConnectedPortShortName = value;
            }
        }

        private static string mConnectedPortLongName = "";
        /// <summary>
        /// Set only when OpenPort received a long name; a short-name open leaves it empty.
        /// </summary>
        public static string ConnectedPortLongName
        {
            get
            {
                if (PortIsOpen)
                {
                    return mConnectedPortLongName;
                }
                else
                {
                    return "";
                }
            }
            private set
            {
                mConnectedPortLongName = value;
            }
        }

        /// <summary>
        /// Each entry must look like "COM&lt;n&gt; &lt;name&gt;", or Substring or int.Parse throws.
        /// For example, "COM12 USB" gives Substring(3, 2) = "12", so entries sort numerically and
        /// COM2 comes before COM12.
        /// </summary>
        private static void SortComPortList(List<string> comPortList)
        {
            //Sort Ports - comPortList contains long port names when this method called (ie COM5 some_name, ...)
            comPortList.Sort((a, b) =>
            {
                int aNum = int.Parse(a.Substring(3, a.IndexOf(' ') - 3));    //parse just port number, drop associated name
                int bNum = int.Parse(b.Substring(3, b.IndexOf(' ') - 3));
                return aNum.CompareTo(bNum);
            });
        }

        private static void Log(string message)
        {
            DebugLogger?.Invoke(message);
        }

        /// <summary>
        /// Reads one byte at a time until a read waits 50 ms with nothing arriving. The exception
        /// ends the loop normally, and any other read error also stops it. Each byte is cast
        /// straight to char. The 50 ms timeout stays set on the port afterwards.
        /// </summary>
        public static string CaptureAsyncSerialData()
        {
            SerialPort.ReadTimeout = 50;
            String stringData = "";
            try { while (true) { stringData += ((char)SerialPort.ReadByte()).ToString(); } } catch
            {
                // NUL, 0x01 and CR are stripped; subscribers get the text with a newline appended,
                // while the caller gets it without one.
                stringData = stringData.Replace("\0", "");
                stringData = stringData.Replace("\x01", "");
                stringData = stringData.Replace("\r", "");
            }
            messageProvider.NotifyNewData(stringData + "\n");
            return stringData;
        }

        /// <summary>
        /// Opens the specified serial port
        /// </summary>
        /// <param name="portName">Can be short or long name.</param>
        public static bool OpenPort(string portName)
        {
            bool status = false;
            //if portName was passed in as long version, store it and get short name
            if (portName.Contains(' '))
            {
                ConnectedPortLongName = portName;
                portName = GetShortNameFromLongName(portName);
            }
            else
            {
                ConnectedPortLongName = "";
            }
            // Only names the OS currently lists are opened; any other name returns false without
            // touching the port.
            foreach (var port in mPorts.SerialPortNames)
            {
                if (portName == port)
                {
                    status = true;
                    break;
                }
            }

            if (status)
            {
                SerialPort.PortName = portName;
                SerialPort.BaudRate = mBaudRate;
                SerialPort.DataBits = mDataBits;
                SerialPort.Parity = mParity;
                SerialPort.StopBits = mStopBits;
                try
                {
                    SerialPort.Open();
                }
                catch (Exception)
                {
                    return false;
                }
                if (SerialPort.IsOpen)
                {
                    // The name is stored before PortIsOpen is set, so PortOpened subscribers can
                    // already read it. Discarding the buffers stops stale bytes from being read as
                    // the first response.
                    ConnectedPortShortName = portName;
                    SerialPort.DiscardInBuffer();
                    SerialPort.DiscardOutBuffer();
                    PortIsOpen = true;
                    return true;
                }
            }
            return false;
        }

        public static bool ClosePort()
        {
            // Blocks the caller for 100 ms before closing. Returns true even when the port was
            // already closed; it returns false only if discard or close throws, and then
            // PortIsOpen stays as it was.
            Thread.Sleep(100);
            try
            {
                if (SerialPort.IsOpen)
                {
                    SerialPort.DiscardInBuffer();
                    SerialPort.DiscardOutBuffer();
                    SerialPort.Close();
                    PortIsOpen = false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static List<string> GetShortPortNames()
        {
            return mPorts.SerialPortNames.ToList();
        }

        /// <summary>
        /// Enumerates serial devices through Windows device APIs, skips Bluetooth entries, and
        /// opens each device by Id to learn its COM name. It builds "COMn name" strings, re-sorts
        /// them and reports them through progress after each success. Devices that fail or return
        /// null are logged and skipped.
        /// </summary>
        public static async Task<List<string>> GetLongPortNames(IProgress<List<string>> progress = null)
        {
            List<string> output = new List<string>();
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            Log("**********************************************");
            Log("Getting serial device info...");
            List<DeviceInformation> serialDeviceInfoList = (await AsyncOperationExtensions.AsTask(DeviceInformation.FindAllAsync(SerialDevice.GetDeviceSelector()))).ToList();
            //remove bluetooth devices from the list - at the time of creation, bluetooth devices always failed when .FromIdAsync was called
            serialDeviceInfoList.RemoveAll(x => x.Id.Contains("BTHENUM"));

            if (DebugLogger != null)
            {
                foreach (var dev in serialDeviceInfoList)
                {
                    Log("----------------------------------------------");
                    Log(dev.Id ?? "");
                    int count = 1;
                    // The count check stops after two properties: the first pass compares 1 with 2
                    // and goes on, the second compares 2 with 2 and breaks.
                    foreach (var property in dev.Properties)
                    {
                        Log($"{property.Key} {property.Value}");
                        if (count++ == 2)
                        {
                            break;
                        }
                    }
                }
            }


            Log("----------------------------------------------");
            foreach (var serialDeviceInfo in serialDeviceInfoList)
            {
                try
                {
                    // Device could have been recently unplugged.
                    using (SerialDevice ser_dev = await AsyncOperationExtensions.AsTask(SerialDevice.FromIdAsync(serialDeviceInfo.Id)))
                    {
                        if (ser_dev == null)
                        {
                            // A null device is turned into an exception so the catch below logs
                            // and skips it like any other failure.
                            throw new ArgumentNullException();
                        }
                        string name = serialDeviceInfo.Id.Contains("com0com") ? "com0com" : serialDeviceInfo.Name;
                        // This format is what SortComPortList and GetShortNameFromLongName parse.
                        string deviceIdResult = $"{ser_dev.PortName} {name}";
                        output.Add(deviceIdResult);
                        if (progress != null)
                        {
                            // The same list object is reported each time and keeps growing, so a
                            // consumer holding it also sees later additions.
                            SortComPortList(output);
                            progress.Report(output);
                        }
                        Log($"{ser_dev.PortName} {name}");
                    }
                }
                catch (Exception)
                {
                    Log($"Failed to instantiate: {serialDeviceInfo.Id}");
                }
            }
            SortComPortList(output);
            Log($"Elapsed Time: {stopwatch.ElapsedMilliseconds}ms");
            return output;
        }


        /// <summary>
        /// Returns the text before the first space; a string without a space makes Substring throw,
        /// so OpenPort calls this only when a space is present.
        /// </summary>
        public static string GetShortNameFromLongName(string longPortName)
        {
            int spaceIndex = longPortName.IndexOf(' ');
            return longPortName.Substring(0, spaceIndex);
        }

        /// <summary>
        /// Runs the write on the thread pool. Clearing both buffers first keeps leftover bytes from
        /// an earlier exchange out of this response. A closed port or a write error is logged, and
        /// the method returns false.
        /// </summary>
        public async Task<bool> SendMessageAsync(List<Byte> message)
        {
            try
            {
                await Task.Run(() =>
                {
                    if (SerialPort.IsOpen)
                    {
                        SerialPort.DiscardInBuffer();
                        SerialPort.DiscardOutBuffer();
                        SerialPort.Write(message.ToArray(), 0, message.Count);
                    }
                    else
                    {
                        throw new Exception("Serial port is closed");
                    }
                });
            }
            catch (Exception e)
            {
                Log(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ReadTimeout applies to each byte, so the total wait can reach timeout_ms times the
        /// number of bytes read. Any timeout or read error returns null rather than a partial
        /// response.
        /// </summary>
        public async Task<List<Byte>> GetResponseAsync(int responseLength, int timeout_ms)
        {
            SerialPort.ReadTimeout = timeout_ms;
            var response = new List<Byte>();
            await Task.Run(() =>
            {
                try
                {
                    //usually 99% of the response (ie slave address and cmd code) is already in the serial buffer by time of read. However, sometimes or with larger responses, the microcontroller takes a little too long to respond, so we force a read here with the given timeout.
                    for (int i = 0; i < 2; ++i)
                    {
                        response.Add((byte)(SerialPort.ReadByte()));
                    }

                    // A set high bit in the function byte marks a Modbus exception reply: address,
                    // function, exception code and a two-byte CRC, five bytes in all.
                    if ((response[1] & 0x80) == 0x80) //device exception, so bytes 3-5 only response, then done
                    {
                        for (int i = 2; i < 5; ++i)
                        {
                            response.Add((byte)(SerialPort.ReadByte()));
                        }
                    }
                    else
                    {
                        // Otherwise it reads until responseLength bytes in total; for example, 8
                        // reads six more. Any value below 2 still yields the two bytes already
                        // read.
                        for (int i = 2; i < responseLength; ++i)
                        {
                            response.Add((byte)(SerialPort.ReadByte()));
                        }
                    }
                }
                catch (Exception)
                {
                    response = null;
                    return;
                }
            });
            return response;
        }
    }
}
