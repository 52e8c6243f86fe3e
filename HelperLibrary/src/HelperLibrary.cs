/*
 * Drives a serial BLE dongle through the BgApi driver and offers it to ModbusApi as a byte
 * transport. BluetoothInterface decodes incoming driver events. Scan responses update the shared
 * FoundDeviceList, connection-status events set a flag that connect and stream calls poll, and
 * value events append to a ReceivedData buffer. BleDongleHelper keeps one static dongle instance,
 * so InitialiseDongleConnection must run before scanning, connecting or moving data, and reset or
 * terminate discards it. A one-second timer, running only while scanning, drops devices not heard
 * from within Timeout seconds.
 */
using BgApiDriver;
using HelperLibrary.EventArg;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace HelperLibrary
{
    public class BluetoothInterface : BgApi
    {
        /// <summary>
        /// Guards ReceivedData and the two flags. The property setters take it too, which works
        /// inside HandleEvent's own lock because Monitor locks are re-entrant on the same thread.
        /// </summary>
        internal readonly object mThreadLock = new object();
        /// <summary>
        /// Set by HandleEvent when a class 3, id 0 event arrives. ConnectAsync and
        /// StartReadStreamAsync clear it before sending and then poll it to wait for that event.
        /// </summary>
        private bool mConnectionStatusReceived;
        /// <summary>
        /// Set with each value event and cleared when GetBleDongleReceivedDataAsync drains the
        /// buffer.
        /// </summary>
        private bool mDataWasReceived;
        /// <summary>
        /// Accumulates received bytes, one char per byte (0 to 255), until
        /// GetBleDongleReceivedDataAsync takes and clears it under mThreadLock.
        /// </summary>
        public string ReceivedData = "";
        /// <summary>
        /// Stored by ConnectAsync from the connect response once the connection is confirmed. Every
        /// write and the disconnect address the peer through it.
        /// </summary>
        public int ConnectionHandle;

        #region Properties

        public bool DataWasReceived
        {
            get => mDataWasReceived;
            set
            {
                lock (mThreadLock)
                {
                    mDataWasReceived = value;
                }
            }
        }

        public bool ConnectionStatusReceived
        {
            get => mConnectionStatusReceived;
            set
            {
                lock (mThreadLock)
                {
                    mConnectionStatusReceived = value;
                }
            }
        }

        #endregion

        #region Class Events

        /// <summary>
        /// Static, so subscribers hear data from every instance; the sender is the instance whose
        /// event arrived.
        /// </summary>
        public static event EventHandler DataReceived;

        /// <summary>
        /// When the handler's Target is a WinForms Control, the call is marshalled to that
        /// control's thread with a blocking Invoke. For a multicast delegate, Target belongs to the
        /// last subscriber, and the whole invocation list runs on that thread.
        /// </summary>
        protected virtual void OnDataReceived()
        {
            var handler = DataReceived;
            if (handler != null)
            {
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, this, EventArgs.Empty);
                    return;
                }

                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler<DongleBleDeviceEventArgs> DeviceDiscovered;

        /// <summary>
        /// Raised for every scan response that passes the filters, whether the device is new or
        /// refreshed. It is marshalled the same way as OnDataReceived.
        /// </summary>
        protected virtual void OnDeviceDiscovered(DongleBleDeviceEventArgs e)
        {
            var handler = DeviceDiscovered;
            if (handler != null)
            {
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, this, e);
                    return;
                }

                handler(this, e);
            }
        }

        /// <summary>
        /// Raised only the first time a MAC address enters FoundDeviceList, right after
        /// DeviceDiscovered for the same device.
        /// </summary>
        public event EventHandler<DongleBleDeviceEventArgs> NewDeviceDiscovered;

        protected virtual void OnNewDeviceDiscovered(DongleBleDeviceEventArgs e)
        {
            var handler = NewDeviceDiscovered;
            if (handler != null)
            {
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, this, e);
                    return;
                }

                handler(this, e);
            }
        }

        #endregion

        #region Standard Class Methods

        /// <summary>
        /// The port name goes to the BgApi base; BleDongleHelper calls Open right after
        /// constructing the instance.
        /// </summary>
        public BluetoothInterface(string comPort) : base(comPort)
        {

        }

        #endregion

        /// <summary>
        /// Runs the base handling first and logs the raw payload as hex. It then dispatches on
        /// event class and id; any other event gets nothing more.
        /// </summary>
        protected override void HandleEvent(BgApiEvent evt)
        {
            base.HandleEvent(evt);

            log("Event: " + BitConverter.ToString(evt.Data));

            if ((evt.Class == 4) && (evt.Id == 5))
            {
                var dataString = "";
                // Byte 8 holds the value length and the value starts at byte 9. The loop also
                // stops at the payload end, so a length byte larger than the data just yields a
                // shorter string. Example: a 12-byte payload with Data[8] = 3 appends Data[9] to
                // Data[11].
                var valueLength = evt.Data.Length > 8 ? evt.Data[8] : 0;
                for (var idx = 0; idx < valueLength && idx + 9 < evt.Data.Length; idx++)
                {
                    dataString += ((char) evt.Data[idx + 9]).ToString();
                }

                // Appending and flagging under one lock means a concurrent drain either sees both
                // the data and the flag or neither.
                lock (mThreadLock)
                {
                    ReceivedData += dataString;
                    DataWasReceived = true;
                }
                // Raised after the lock is released. A marshalled handler that took mThreadLock on
                // the UI thread would otherwise deadlock against this thread, which waits inside
                // Invoke.
                OnDataReceived();
            }
            else if ((evt.Class == 3) && (evt.Id == 0))
            {
                // Connection status response so one is coming
                ConnectionStatusReceived = true;
            }
            else if ((evt.Class == 6) && (evt.Id == 0))
            {
                // Scan Response so populate list
                var data = evt as ble_msg_gap_scan_response_evt_t;
                // The sender address and RSSI come from the driver's typed scan-response event,
                // while the advertising bytes are walked directly in the raw payload.
                if (evt.Data.Length > 0)
                {
                    var address = data.sender.Address;
                    var rssi = data.rssi;
                    var localName = "";

                    // Advertising entries start at payload offset 15. Each entry is a length byte
                    // that counts the type byte plus the content, then a type byte, then the
                    // content.
                    var idx = 15;

                    // The bound leaves room for both the length and the type byte. Example: bytes
                    // 05 09 'A' 'B' 'C' 'D' give length 4 and type 9, so the name becomes "ABCD".
                    // Entries of other types are skipped by their length.
                    while (idx < evt.Data.Length - 1)
                    {
                        var length = evt.Data[idx++] - 1;
                        var type = evt.Data[idx++];
                        if (type == 8 || type == 9)
                        {
                            // Several name entries in one response are concatenated; the extra
                            // bound stops at a truncated payload.
                            for (var ctr = 0; ctr < length && idx < evt.Data.Length; ctr++)
                            {
                                localName += Convert.ToChar(evt.Data[idx++]).ToString();
                            }
                        }
                        else
                        {
                            idx += length;
                        }
                    }

                    // Devices that advertise no name are ignored and never enter the list.
                    if (string.IsNullOrEmpty(localName))
                    {
                        return;
                    }

                    // A null or empty NameFilter accepts every name. Otherwise the lowercased name
                    // must contain at least one filter entry, so entries only match when written
                    // in lowercase.
                    if (BleDongleHelper.NameFilter != null)
                    {
                        if (BleDongleHelper.NameFilter.Count > 0)
                        {
                            if (!BleDongleHelper.NameFilter.Any(localName.ToLower().Contains))
                            {
                                return;
                            }
                        }
                    }

                    // Names containing this substring are listed under a fixed replacement name;
                    // the filter above has already been applied to the advertised name.
                    if (localName.ToLower().Contains("rn4871"))
                    {
                        localName = "DorneLin30"; // replace the name with "DorneLin30" 
                    }

                    // Each sighting builds a fresh device stamped with the current time, which
                    // CleanupTimeouts later compares against its threshold.
                    var device = new DongleBleDevice(DateTimeOffset.Now, address, localName, rssi);

                    // The static BleDongleHelper lock serialises list changes with CleanupTimeouts
                    // on the timer thread. The discovery events below run while it is held.
                    lock (BleDongleHelper.mThreadLock)
                    {
                        // Devices are keyed by MacAddress. A repeat sighting replaces the entry in
                        // place, refreshing its time, name and RSSI, so the list holds no
                        // duplicates.
                        var existingDevice = BleDongleHelper.FoundDeviceList.FirstOrDefault(x => x.MacAddress == device.MacAddress);
                        if (existingDevice != null)
                        {
                            // Update existing device
                            var index = BleDongleHelper.FoundDeviceList.IndexOf(existingDevice);
                            BleDongleHelper.FoundDeviceList[index] = device;
                            OnDeviceDiscovered(new DongleBleDeviceEventArgs(device));
                        }
                        else
                        {
                            // Add new device
                            BleDongleHelper.FoundDeviceList.Add(device);
                            OnDeviceDiscovered(new DongleBleDeviceEventArgs(device));
                            OnNewDeviceDiscovered(new DongleBleDeviceEventArgs(device));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Static properties hold the dongle and the device list, so every instance shares them.
    /// Instance members add the cleanup timer and the SendMessageAsync and GetResponseAsync calls
    /// that ModbusApi makes through its HardwareIO.
    /// </summary>
    public class BleDongleHelper : IModbusHarwareIO
    {
        /// <summary>
        /// Shared with BluetoothInterface.HandleEvent to serialise changes to FoundDeviceList.
        /// </summary>
        internal static readonly object mThreadLock = new object();

        /// <summary>
        /// Fires every 1000 ms on a thread-pool thread while scanning. AutoReset keeps it repeating
        /// until StopScanningAsync stops it.
        /// </summary>
        private System.Timers.Timer mTimer = new System.Timers.Timer(1000);

        public BleDongleHelper()
        {
            mTimer.AutoReset = true;
            mTimer.Elapsed += MTimer_Elapsed;
        }

        #region Events

        /// <summary>
        /// Raised by ResetDongleAsync after the old dongle has been closed and cleared.
        /// </summary>
        public static event EventHandler<EventArgs> DongleReset;

        protected virtual void OnDongleReset(EventArgs e)
        {
            var handler = DongleReset;
            if (handler != null)
            {
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, this, e);
                    return;
                }

                handler(this, e);
            }
        }

        /// <summary>
        /// Raised once per device dropped by CleanupTimeouts, from the timer thread while the list
        /// lock is held.
        /// </summary>
        public static event EventHandler<DongleBleDeviceEventArgs> DeviceTimeout;

        protected virtual void OnDeviceTimeout(DongleBleDeviceEventArgs e)
        {
            var handler = DeviceTimeout;
            if (handler != null)
            {
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, this, e);
                    return;
                }

                handler(this, e);
            }
        }

        #endregion

        #region Public Propreties

        /// <summary>
        /// Seconds a device may go unheard before CleanupTimeouts drops it.
        /// </summary>
        public static int Timeout { get; set; } = 10; // s
        /// <summary>
        /// Set only after ConnectAsync succeeds. It is cleared at the start of DisconnectAsync,
        /// whether or not the disconnect command then succeeds.
        /// </summary>
        public static bool TxIsConnected { get; private set; } = false;
        public static bool FirmwareUpdate { get; private set; } = false;
        public static string DonglePortName { get; private set; } = string.Empty;
        /// <summary>
        /// Replaced by a new list on each cleanup pass, so a reference kept from an earlier read
        /// may hold stale entries.
        /// </summary>
        public static List<DongleBleDevice> FoundDeviceList { get; private set; } = new List<DongleBleDevice>();
        public static List<string> NameFilter { get; set; } = null;
        /// <summary>
        /// One shared dongle, null until InitialiseDongleConnection and null again after terminate
        /// or reset. Most methods here silently do nothing while it is null.
        /// </summary>
        public static BluetoothInterface BLED112Dongle { get; private set; } = null;
        #endregion

        #region Private Methods

        private void MTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CleanupTimeouts();
        }

        /// <summary>
        /// Works on a copy so stale devices can be removed while iterating, then publishes the
        /// copy. Example: with Timeout 10 and the clock at 12:00:30 UTC, the threshold is 12:00:20.
        /// A device last heard at 12:00:15 is removed and reported; one heard at 12:00:25 stays.
        /// </summary>
        private void CleanupTimeouts()
        {
            lock (mThreadLock)
            {
                var threshold = DateTime.UtcNow - TimeSpan.FromSeconds(Timeout);
                var foundDevices = new List<DongleBleDevice>(FoundDeviceList);
                foundDevices.Where(x => x.BroadcastTime < threshold).ToList().ForEach(device =>
                {
                    foundDevices.Remove(device);
                    OnDeviceTimeout(new DongleBleDeviceEventArgs(device));
                });
                FoundDeviceList = foundDevices;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Does nothing if a dongle already exists, so a second call with another port keeps the
        /// first one. Terminate or reset first to switch ports.
        /// </summary>
        public void InitialiseDongleConnection(string ComPortName)
        {
            if (BLED112Dongle != null)
            {
                return;
            }

            DonglePortName = ComPortName;
            BLED112Dongle = new BluetoothInterface(ComPortName);
            BLED112Dongle.Open();
        }

        /// <summary>
        /// Closes and forgets the dongle, so a later InitialiseDongleConnection can open a new one.
        /// </summary>
        public async Task TerminateDongleConnectionAsync()
        {
            if (BLED112Dongle != null)
            {
                await BLED112Dongle.CloseAsync();
                BLED112Dongle = null;
            }
        }

        public async Task DisconnectAsync()
        {
            // Cleared before the command, so the flag reads disconnected even if sending the
            // disconnect fails.
            TxIsConnected = false;

            if (BLED112Dongle != null)
            {
                try
                {
                    // Driver commands return their response directly, so they run via Task.Run. An
                    // exception thrown inside surfaces from the await to the caller.
                    await Task.Run(() =>
                    {
                        BLED112Dongle.ble_cmd_connection_disconnect(BLED112Dongle.ConnectionHandle);
                    });
                }

                catch (AggregateException e)
                {
                    foreach (var ex in e.InnerExceptions)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Static, so it can be called without an instance. Data goes out as one attribute write to
        /// handle 85 on the current connection handle. While no dongle exists nothing is sent and
        /// no error is raised.
        /// </summary>
        public static async Task WriteDataAsync(byte[] dataToTransmit)
        {
            if (BLED112Dongle != null)
            {
                try
                {
                    await Task.Run(() =>
                    {
                        BLED112Dongle.ble_cmd_attclient_attribute_write(BLED112Dongle.ConnectionHandle, 85, dataToTransmit);
                    });
                }

                catch (AggregateException e)
                {
                    foreach (var ex in e.InnerExceptions)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// A null device or a missing dongle returns without effect and leaves TxIsConnected
        /// unchanged. Any failure throws before the flag is set.
        /// </summary>
        public async Task ConnectAsync(DongleBleDevice device)
        {
            if (device != null)
            {
                if (BLED112Dongle != null)
                {
                    try
                    {
                        await Task.Run(() =>
                        {
                            bd_addr _addr = new bd_addr()
                            {
                                Address = device.Address
                            };

                            // Connect to device
                            BLED112Dongle.ConnectionStatusReceived = false;
                            // The status flag was just cleared, so a status event left over from
                            // an earlier call cannot end the wait below early. A non-zero result
                            // means the dongle refused the command, and the method throws before
                            // waiting.
                            var result = BLED112Dongle.ble_cmd_gap_connect_direct(_addr, 0, 60, 76, 100, 0);

                            if (result.result != 0x00)
                            {
                                throw new Exception($"Failed to connect to BLE device. Response result: 0x{result.result:X4}");
                            }

                            // Wait for connection to be opened?
                            var timeout = 2000;
                            var stopWatch = new Stopwatch();
                            stopWatch.Start();

                            // Polls every 50 ms for up to 2000 ms until HandleEvent sees the
                            // connection-status event.
                            while (!BLED112Dongle.ConnectionStatusReceived && stopWatch.ElapsedMilliseconds < timeout)
                            {
                                Thread.Sleep(50);
                            }

                            // A wait that ran the full 2000 ms counts as failure. Only on success
                            // is the handle from the command response stored for later writes.
                            if (stopWatch.ElapsedMilliseconds >= timeout)
                            {
                                throw new Exception("Failed to connect to BLE device. Connection timed out.");
                            }

                            // Conected OK, get the connection handle
                            BLED112Dongle.ConnectionHandle = result.connection_handle;
                        });
                    }

                    catch (AggregateException e)
                    {
                        foreach (var ex in e.InnerExceptions)
                        {
                            throw ex;
                        }
                    }

                    // Reached only when the task finished without throwing.
                    TxIsConnected = true;
                }
            }
        }

        public async Task StartReadStreamAsync()
        {
            if (BLED112Dongle != null)
            {
                try
                {
                    await Task.Run(() =>
                    {
                        // The wait below ends on the same flag HandleEvent sets for class 3, id 0
                        // events, so it is cleared first, as in ConnectAsync.
                        BLED112Dongle.ConnectionStatusReceived = false;
                        var result = BLED112Dongle.ble_cmd_attclient_attribute_write(BLED112Dongle.ConnectionHandle, 83, new byte[] { 1, 0 });
                        if (result.result != 0x00)
                        {
                            throw new Exception($"Failed to start read stream on BLE device. Response result: 0x{result.result:X4}");
                        }

                        // Wait for connection to be opened?
                        var timeout = 2000;
                        var stopWatch = new Stopwatch();
                        stopWatch.Start();

                        while (!BLED112Dongle.ConnectionStatusReceived && stopWatch.ElapsedMilliseconds < timeout)
                        {
                            Thread.Sleep(50);
                        }

                        if (stopWatch.ElapsedMilliseconds >= timeout)
                        {
                            throw new Exception("Failed to start read stream on BLE device. Connection timed out.");
                        }
                    });
                }

                catch (AggregateException e)
                {
                    foreach (var ex in e.InnerExceptions)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing arrived. Otherwise each char is
        /// narrowed back to the byte HandleEvent stored, so values 0x00 to 0xFF round-trip
        /// unchanged.
        /// </summary>
        public static async Task<byte[]> GetBytesAsync(int numBytes = 0, int timeoutMs = 0)
        {
            var dongleData = await GetBleDongleReceivedDataAsync(numBytes, timeoutMs);

            if (string.IsNullOrEmpty(dongleData))
            {
                return null;
            }
            else
            {
                // Each character holds one received byte, 0 to 255.
                return dongleData.Select(x => (byte)x).ToArray();
            }
        }

        /// <summary>
        /// Requires an initialised dongle, because the shared instance is used without a null
        /// check. A zero timeout means 5000 ms.
        /// </summary>
        public static async Task<string> GetBleDongleReceivedDataAsync(int numChars = 0, int timeoutMs = 0)
        {
            if (timeoutMs == 0)
            {
                timeoutMs = 5000;
            }

            // With a positive count, it polls every 20 ms and stops once enough chars have arrived
            // or the timeout passes. With zero or less, it always waits the full timeout and
            // returns whatever came in. Example: numChars 9, timeout 1000, all data in after 300
            // ms returns after about 300 ms.
            if (numChars > 0)
            {
                await Task.Run(() =>
                {
                    var stopWatch = new Stopwatch();

                    stopWatch.Start();

                    while (BLED112Dongle.ReceivedData.Length < numChars && stopWatch.ElapsedMilliseconds < timeoutMs)
                    {
                        Thread.Sleep(20);
                    }
                });
            }
            else
            {
                await Task.Run(() =>
                {
                    Thread.Sleep(timeoutMs);
                });
            }

            // Taking and clearing under the lock HandleEvent appends under means no byte is lost
            // or returned twice. Everything buffered is returned, even beyond numChars, and
            // nothing is kept for the next call.
            string dataReceived;
            lock (BLED112Dongle.mThreadLock)
            {
                dataReceived = BLED112Dongle.ReceivedData;
                BLED112Dongle.ReceivedData = "";
                BLED112Dongle.DataWasReceived = false;
            }

            return dataReceived;
        }

        public async Task StartScanningAsync()
        {
            if (BLED112Dongle == null)
            {
                return;
            }

            try
            {
                await Task.Run(() =>
                {
                    // Makes up to five attempts, each preceded by a 200 ms pause: the
                    // post-decrement tests 0<5 through 0<1, then stops. A zero result ends the
                    // loop early; after five failures the last result goes into the exception.
                    int retries = 5;
                    ble_msg_gap_set_scan_parameters_rsp_t response = null;
                    while ((response == null || response.result != 0x00) && 0 < retries--)
                    {
                        Thread.Sleep(200);
                        response = BLED112Dongle.ble_cmd_gap_set_scan_parameters(200, 200, 1);
                    }

                    if (response.result != 0x00)
                    {
                        throw new Exception($"Failed to send scan parameters. Response result: 0x{response.result:X4}");
                    }
                });
            }

            catch (AggregateException e)
            {
                foreach (var ex in e.InnerExceptions)
                {
                    throw ex;
                }
            }

            try
            {
                // Discovery starts only after the scan parameters were accepted, using the same
                // five-attempt retry.
                await Task.Run(() =>
                {
                    int retries = 5;
                    ble_msg_gap_discover_rsp_t response = null;
                    while ((response == null || response.result != 0x00) && 0 < retries--)
                    {
                        Thread.Sleep(200);
                        response = BLED112Dongle.ble_cmd_gap_discover(1);
                    }

                    if (response.result != 0x00)
                    {
                        throw new Exception($"Failed to enable device scanning. Response result: 0x{response.result:X4}");
                    }
                });
            }

            catch (AggregateException e)
            {
                foreach (var ex in e.InnerExceptions)
                {
                    throw ex;
                }
            }

            // The cleanup timer starts only once discovery is enabled; a throw above leaves it
            // stopped.
            mTimer.Start();
        }

        public async Task StopScanningAsync()
        {
            // Stopped first, so no cleanup pass runs while the scan is being ended; it stops even
            // when there is no dongle.
            mTimer.Stop();

            if (BLED112Dongle != null)
            {
                await Task.Run(() =>
                {
                    try
                    {
                        BLED112Dongle.ble_cmd_gap_end_procedure();
                        // Gives the dongle 200 ms after ending the procedure before the task
                        // completes.
                        Thread.Sleep(200);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                });
            }
        }

        /// <summary>
        /// Any exception from the write is reported as false instead of thrown, and ModbusApi
        /// treats false as a failed send.
        /// </summary>
        public async Task<bool> SendMessageAsync(List<byte> message)
        {
            try
            {
                await WriteDataAsync(message.ToArray());
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the drained bytes as a Modbus reply. Under five bytes gives null. A five-byte
        /// frame with the function's high bit set is returned as an exception reply. Anything else
        /// must match responseLength exactly. Example: reading two holding registers expects 9
        /// bytes, so a 7-byte partial reply gives null and ModbusApi resends.
        /// </summary>
        public async Task<List<byte>> GetResponseAsync(int responseLength, int timeout_ms = 0)
        {
            var response = new List<byte>();
            var rx = await GetBleDongleReceivedDataAsync(responseLength, timeout_ms);
            for (var ctr = 0; ctr < rx.Length; ctr++)
            {
                // BitConverter.GetBytes on a char yields two bytes in machine order. On
                // little-endian machines index 0 is the low byte, which is the stored byte value.
                response.Add(BitConverter.GetBytes(rx[ctr])[0]);
            }

            if (response.Count < 5)
            {
                return null;
            }
            else if ((response[1] & 0x80) == 0x80 && response.Count == 5)
            {
                return response;
            }
            else if (response.Count == responseLength)
            {
                return response;
            }
            else
            {
                return null;
            }
        }

        public async Task ResetDongleAsync()
        {
            if (BLED112Dongle != null)
            {
                // The reset command is sent before the port is closed. The shared instance is then
                // cleared, so InitialiseDongleConnection must be called again afterwards.
                BLED112Dongle.ble_cmd_system_reset(0);
                await BLED112Dongle.CloseAsync();
                BLED112Dongle = null;

                // Subscribers are told before the 3 s pause that follows; the returned task
                // includes that pause.
                OnDongleReset(new EventArgs());

                await Task.Run(() =>
                {
                    Thread.Sleep(3000);
                });
            }
        }

        #endregion
    }
}
