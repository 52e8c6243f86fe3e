// Stand-in for WinRT's Windows.Devices.Bluetooth.Advertisement (not on this machine): a watcher
// that, while started, reports each simulated transmitter in TransmitterSim.Air.InRange about once
// a second (local name, address, timestamp, RSSI) on a worker thread.
using System;
using System.Threading;
using System.Threading.Tasks;
using TransmitterSim;
using Windows.Foundation;

namespace Windows.Devices.Bluetooth.Advertisement
{
    public enum BluetoothLEScanningMode
    {
        Passive = 0,
        Active = 1
    }

    public enum BluetoothLEAdvertisementWatcherStatus
    {
        Created = 0,
        Started = 1,
        Stopping = 2,
        Stopped = 3,
        Aborted = 4
    }

    public sealed class BluetoothLEAdvertisement
    {
        public string LocalName { get; internal set; }
    }

    public sealed class BluetoothLEAdvertisementReceivedEventArgs
    {
        internal BluetoothLEAdvertisementReceivedEventArgs(SimulatedTransmitter transmitter)
        {
            Advertisement = new BluetoothLEAdvertisement { LocalName = transmitter.AdvertisedName };
            BluetoothAddress = transmitter.BluetoothAddress;
            RawSignalStrengthInDBm = transmitter.Rssi;
            Timestamp = DateTimeOffset.Now;
        }

        public BluetoothLEAdvertisement Advertisement { get; }
        public ulong BluetoothAddress { get; }
        public DateTimeOffset Timestamp { get; }
        public short RawSignalStrengthInDBm { get; }
    }

    public sealed class BluetoothLEAdvertisementWatcherStoppedEventArgs
    {
    }

    public sealed class BluetoothLEAdvertisementWatcher
    {
        private readonly object mLock = new object();
        private Timer mTimer;

        /// <summary>
        /// ScanningMode is stored but never read; in WinRT, Active makes the watcher send scan
        /// requests and report scan responses too.
        /// </summary>
        public BluetoothLEScanningMode ScanningMode { get; set; } = BluetoothLEScanningMode.Passive;
        public BluetoothLEAdvertisementWatcherStatus Status { get; private set; } = BluetoothLEAdvertisementWatcherStatus.Created;

        public event TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;
        public event TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementWatcherStoppedEventArgs> Stopped;

        public void Start()
        {
            lock (mLock)
            {
                if (Status == BluetoothLEAdvertisementWatcherStatus.Started)
                {
                    return;
                }
                Status = BluetoothLEAdvertisementWatcherStatus.Started;
                mTimer = new Timer(Scan, null, 0, Timeout.Infinite);
            }
        }

        public void Stop()
        {
            lock (mLock)
            {
                if (Status != BluetoothLEAdvertisementWatcherStatus.Started)
                {
                    return;
                }
                // Status goes straight to Stopped here, where in WinRT a stop first passes through
                // Stopping until the Stopped event is raised.
                Status = BluetoothLEAdvertisementWatcherStatus.Stopped;
                mTimer.Dispose();
                mTimer = null;
            }
            Task.Run(() => Stopped?.Invoke(this, new BluetoothLEAdvertisementWatcherStoppedEventArgs()));
        }

        /// <summary>One round of advertisements, then the next round a second later.</summary>
        private void Scan(object state)
        {
            foreach (SimulatedTransmitter transmitter in Bluetooth.AirWaves.InRange())
            {
                if (Status != BluetoothLEAdvertisementWatcherStatus.Started)
                {
                    return;
                }
                Received?.Invoke(this, new BluetoothLEAdvertisementReceivedEventArgs(transmitter));
            }
            lock (mLock)
            {
                mTimer?.Change(1000, Timeout.Infinite);
            }
        }
    }
}
