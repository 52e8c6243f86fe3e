/*
 * Scans Bluetooth LE advertisements with a BluetoothLEAdvertisementWatcher and keeps a table of
 * named devices keyed by Bluetooth address. Each accepted advertisement replaces its entry with
 * the latest timestamp and RSSI. An advertisement from an unknown address triggers a device lookup
 * before it is stored. DeviceDiscovered fires for every accepted advertisement, and
 * NewDeviceDiscovered fires as well for first sightings. A one-second timer removes entries whose
 * last broadcast is older than Timeout seconds and raises DeviceTimeout for each, while
 * mThreadLock guards the table shared by watcher callbacks, the timer thread and callers.
 * StartListeningAsync checks the adapter and radio before starting the watcher and timer.
 */
using HelperLibrary.EventArg;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Radios;

namespace HelperLibrary
{
    public class WindowsBleWatcher
    {
        /// <summary>
        /// Static, so every watcher instance writes to the same sink; the default discards
        /// messages.
        /// </summary>
        public static Action<string> DebugLogger { get; set; } = s => { };

        /// <summary>
        /// Static and shared by all instances. A null or empty list accepts every named
        /// advertisement; otherwise the lowercased local name must contain at least one entry as a
        /// substring.
        /// </summary>
        public static List<string> NameFilter { get; set; } = null;

        private readonly BluetoothLEAdvertisementWatcher mWatcher;

        /// <summary>
        /// Holds one entry per Bluetooth address, replaced on every accepted advertisement from
        /// that address.
        /// </summary>
        private readonly Dictionary<ulong, WindowsBleDevice> mDiscoveredDevices = new Dictionary<ulong, WindowsBleDevice>();
        private readonly object mThreadLock = new object();
        /// <summary>
        /// Ticks every 1000 ms and drives CleanupTimeouts while listening.
        /// </summary>
        private System.Timers.Timer mTimer = new System.Timers.Timer(1000);

        /// <summary>
        /// Measured in seconds and read afresh on every timer tick, so a change takes effect on the
        /// next cleanup.
        /// </summary>
        public int Timeout { get; set; } = 10;

        /// <summary>
        /// Reads the watcher's own status, so this turns false however the watcher stopped.
        /// </summary>
        public bool Listening => mWatcher.Status == BluetoothLEAdvertisementWatcherStatus.Started;

        public IReadOnlyCollection<WindowsBleDevice> DiscoveredDevices
        {
            get
            {
                lock (mThreadLock)
                {
                    // Returns a copied snapshot, so callers can enumerate it while callbacks keep
                    // changing the table.
                    return mDiscoveredDevices.Values.ToList().AsReadOnly();
                }
            }
        }

        public event EventHandler<EventArgs> StoppedListening;

        protected virtual void OnStoppedListening(EventArgs e)
        {
            // Delegate.Target gives the target of the last subscribed handler. If that handler
            // belongs to a Control, the whole invocation list runs on that control's thread
            // through the blocking Invoke; otherwise handlers run on the raising thread, which is
            // a watcher or timer thread. The other On* methods follow the same rule.
            if (StoppedListening?.Target is System.Windows.Forms.Control control)
            {
                control.Invoke(StoppedListening, this, e);
            }
            else
            {
                StoppedListening?.Invoke(this, e);
            }
        }

        public event EventHandler<EventArgs> StartedListening;

        protected virtual void OnStartedListening(EventArgs e)
        {
            if (StartedListening?.Target is System.Windows.Forms.Control control)
            {
                control.Invoke(StartedListening, this, e);
            }
            else
            {
                StartedListening?.Invoke(this, e);
            }
        }

        public event EventHandler<WindowsBleDeviceEventArgs> DeviceDiscovered;

        protected virtual void OnDeviceDiscovered(WindowsBleDeviceEventArgs e)
        {
            if (DeviceDiscovered?.Target is System.Windows.Forms.Control control)
            {
                control.Invoke(DeviceDiscovered, this, e);
            }
            else
            {
                this.DeviceDiscovered?.Invoke(this, e);
            }
        }

        public event EventHandler<WindowsBleDeviceEventArgs> NewDeviceDiscovered;

        protected virtual void OnNewDeviceDiscovered(WindowsBleDeviceEventArgs e)
        {
            if (NewDeviceDiscovered?.Target is System.Windows.Forms.Control control)
            {
                control.Invoke(NewDeviceDiscovered, this, e);
            }
            else
            {
                this.NewDeviceDiscovered?.Invoke(this, e);
            }
        }

        public event EventHandler<WindowsBleDeviceEventArgs> DeviceTimeout;

        protected virtual void OnDeviceTimeout(WindowsBleDeviceEventArgs e)
        {
            if (DeviceTimeout?.Target is System.Windows.Forms.Control control)
            {
                control.Invoke(DeviceTimeout, this, e);
            }
            else
            {
                this.DeviceTimeout?.Invoke(this, e);
            }
        }

        public WindowsBleWatcher(BluetoothLEScanningMode mode)
        {
            mWatcher = new BluetoothLEAdvertisementWatcher { ScanningMode = mode };
            mWatcher.Received += WatcherAdvertisementReceivedAsync;
            // StoppedListening is raised from the watcher's Stopped event rather than from
            // StopListening, so it reports every stop of the watcher.
            mWatcher.Stopped += (watcher, e) =>
            {
                OnStoppedListening(new EventArgs());
            };

            // Keeps ticking each second until StopListening calls Stop.
            mTimer.AutoReset = true;
            mTimer.Elapsed += MTimer_Elapsed;
        }

        private async void WatcherAdvertisementReceivedAsync(BluetoothLEAdvertisementWatcher sender, BluetoothLEAdvertisementReceivedEventArgs args)
        {
            string name = args.Advertisement.LocalName;
            ulong address = args.BluetoothAddress;
            DateTimeOffset timestamp = args.Timestamp;
            short rssi = args.RawSignalStrengthInDBm;

            // Advertisements without a local name are dropped before any table access.
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            if (NameFilter != null)
            {
                // For example, the filter entry "sensor" accepts a device named "MySensor" because
                // the name is lowercased to "mysensor" before matching.
                if (!(NameFilter.Count == 0 || NameFilter.Any(name.ToLower().Contains)))
                {
                    return;
                }
            }

            bool newDeviceDiscovered;

            lock (mThreadLock)
            {
                // Only the membership check is locked; the device lookup below awaits outside the
                // lock, so other advertisements and the timer are not held up.
                newDeviceDiscovered = !mDiscoveredDevices.ContainsKey(address);
            }

            WindowsBleDevice newDevice = null;

            if (newDeviceDiscovered)
            {
                newDevice = await GetBluetoothLEDeviceAsync(address, timestamp, rssi);

                // When no device can be opened for the address, the advertisement is dropped, and
                // a later advertisement retries the lookup.
                if (newDevice == null)
                {
                    return;
                }

                // The rename applies only on first discovery; later advertisements copy the stored
                // name, so the renamed value persists for the entry.
                if (newDevice.Name.ToLower().Contains("rn4871"))
                {
                    newDevice.Name = "DorneLin30";
                }
            }

            lock (mThreadLock)
            {
                // Another advertisement may have added the address during the lookup, and the
                // timer may have dropped a known one since the check above: a dropped one is found
                // again by its next advertisement.
                newDeviceDiscovered = newDeviceDiscovered && !mDiscoveredDevices.ContainsKey(address);
                if (!newDeviceDiscovered && !mDiscoveredDevices.ContainsKey(address))
                {
                    return;
                }

                // For a known address, the new entry keeps the stored address, Id and possibly
                // renamed Name. It takes this advertisement's timestamp and RSSI, which is the
                // timestamp the timeout cleanup compares.
                if (!newDeviceDiscovered)
                {
                    ulong tempAdd = mDiscoveredDevices[address].Address;
                    string tempId = mDiscoveredDevices[address].Id;
                    string tempName = mDiscoveredDevices[address].Name;
                    newDevice = new WindowsBleDevice(timestamp, tempAdd, tempId, tempName, rssi);
                }
                mDiscoveredDevices[address] = newDevice;
            }

            // Events are raised after the lock is released, on the thread that delivered the
            // advertisement.
            OnDeviceDiscovered(new WindowsBleDeviceEventArgs(newDevice));

            if (newDeviceDiscovered)
            {
                OnNewDeviceDiscovered(new WindowsBleDeviceEventArgs(newDevice));
            }
        }

        /// <summary>
        /// Returns null when no device is found for the address. The BluetoothLEDevice is disposed
        /// after its address, Id and name have been copied into the returned WindowsBleDevice.
        /// </summary>
        private async Task<WindowsBleDevice> GetBluetoothLEDeviceAsync(ulong address, DateTimeOffset broadcastTime, short rssi)
        {
            using (var device = await BluetoothLEDevice.FromBluetoothAddressAsync(address).AsTask())
            {
                if (device == null)
                {
                    return null;
                }

                ulong tempAdd = device.BluetoothAddress;
                string tempId = device.DeviceId;
                string tempName = device.Name;
                return new WindowsBleDevice(broadcastTime, tempAdd, tempId, tempName, rssi);
            }
        }

        /// <summary>
        /// With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, so cleanup runs concurrently with advertisement callbacks.
        /// </summary>
        private void MTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CleanupTimeouts();
        }

        private void CleanupTimeouts()
        {
            List<KeyValuePair<ulong, WindowsBleDevice>> timedOut;
            lock (mThreadLock)
            {
                // With Timeout at 10, an entry last heard 11 s ago is removed and one heard 9 s
                // ago stays. Because the check runs once per second, removal can lag by up to
                // about a second.
                var threshold = System.DateTime.UtcNow - TimeSpan.FromSeconds(Timeout);

                // ToList copies the matches first, because removing from the dictionary while
                // enumerating it throws.
                timedOut = mDiscoveredDevices
                    .Where(x => x.Value.BroadcastTime < threshold)
                    .ToList();
                timedOut.ForEach(device => mDiscoveredDevices.Remove(device.Key));
            }

            // DeviceTimeout handlers run after mThreadLock is released, so a handler that waits
            // for the UI thread cannot block a UI thread that waits for the lock.
            timedOut.ForEach(device => OnDeviceTimeout(new WindowsBleDeviceEventArgs(device.Value)));
        }

        /// <summary>
        /// Returns a three-way result: null when the adapter is missing, the adapter lacks the
        /// central role needed for scanning, or no radio is returned; false when the radio exists
        /// but is not On; true when it is On.
        /// </summary>
        private async Task<bool?> IsBleEnabledAsync()
        {
            Log("**********************************************");
            Log($"Checking if Bluetooth is enabled...");
            Log($"Getting the Bluetooth adapter...");

            BluetoothAdapter adapter = await BluetoothAdapter.GetDefaultAsync().AsTask();

            if (adapter == null)
            {
                Log("Failed - Adapter returned null");

                return null;
            }

            if (!adapter.IsCentralRoleSupported)
            {
                Log("Failed - Central role not supported");

                return null;
            }

            Log("Bluetooth adapter OK.");
            Log("Getting the Bluetooth radio...");

            Radio radio = await adapter.GetRadioAsync().AsTask();

            if (radio == null)
            {
                Log("Failed - Radio returned null");

                return null;
            }

            Log($"Radio state: {radio.State}");

            return radio.State == RadioState.On;
        }

        private void Log(string message)
        {
            DebugLogger?.Invoke(message);
        }

        /// <summary>
        /// Passes a null or false check result back unchanged, so callers can tell missing hardware
        /// apart from a switched-off radio.
        /// </summary>
        public async Task<bool?> StartListeningAsync()
        {
            bool? bleEnabled = await IsBleEnabledAsync();

            if (bleEnabled != true)
            {
                return bleEnabled;
            }

            lock (mThreadLock)
            {
                // A second start while already listening returns true without clearing the table.
                if (Listening)
                {
                    return true;
                }

                // Clearing the table on each start means NewDeviceDiscovered fires again for every
                // device seen after a restart.
                mDiscoveredDevices.Clear();

                // Checking Listening and calling Start under one lock keeps two concurrent starts
                // from both calling Start.
                mWatcher.Start();
            }

            Log("**********************************************");
            Log("Started listening");
            OnStartedListening(new System.EventArgs());
            mTimer.Start();

            return true;
        }

        /// <summary>
        /// Does nothing when not listening. It leaves the table intact, so DiscoveredDevices still
        /// returns the last entries after stopping.
        /// </summary>
        public void StopListening()
        {
            lock (mThreadLock)
            {
                if (!Listening)
                {
                    return;
                }

                mWatcher.Stop();
                mTimer.Stop();

                Log("**********************************************");
                Log("Stopped listening");
            }
        }
        /// <summary>
        /// Requests radio access, then gets the adapter and its radio and switches the radio on.
        /// Returns true only if the radio reads On afterwards; every failed step, and any
        /// exception, yields false.
        /// </summary>
        public async Task<bool> EnableBluetooth()
        {
            try
            {
                Log("**********************************************");
                Log("Attempt to enable Bluetooth");
                Log("Requesting access to Bluetooth radio...");


                var accessStatus = await Radio.RequestAccessAsync().AsTask();

                // Without Allowed access the state change is not attempted.
                if (accessStatus != RadioAccessStatus.Allowed)
                {
                    Log("Failed - Access denied");
                    return false;
                }
                Log("Getting the Bluetooth adapter...");

                var adapter = await BluetoothAdapter.GetDefaultAsync().AsTask();

                if (adapter == null)
                {
                    Log("Failed - Adapter returned null");
                    return false;
                }

                Log("Getting the Bluetooth radio...");

                var radio = await adapter.GetRadioAsync().AsTask();

                if (radio == null)
                {
                    Log("Failed - Radio returned null");
                    return false;
                }

                Log("Setting Bluetooth state to ON...");

                await radio.SetStateAsync(RadioState.On).AsTask();

                Log($"Radio state: {radio.State}");

                return radio.State == RadioState.On;
            }
            catch
            {
                // Any exception from the WinRT calls is caught here, logged only with a generic
                // message, and reported as false.
                Log("Failed - Something went wrong");
                return false;
            }
        }
    }
}
