// Stand-in for WinRT's Windows.Devices.Bluetooth and Windows.Devices.Radios (not on this
// machine): the PC's Bluetooth adapter and its radio (present, central role, On), and
// BluetoothLEDevice for the simulated transmitters in TransmitterSim.Air.InRange. A device
// connects when its GATT services are read and disconnects when it is disposed or its
// transmitter leaves range.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TransmitterSim;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Devices.Radios;
using Windows.Foundation;

namespace Windows.Devices.Bluetooth
{
    public enum BluetoothConnectionStatus
    {
        Disconnected = 0,
        Connected = 1
    }

    public enum BluetoothCacheMode
    {
        Cached = 0,
        Uncached = 1
    }

    public sealed class BluetoothAdapter
    {
        private readonly Radio mRadio = new Radio();

        private BluetoothAdapter()
        {
        }

        internal static BluetoothAdapter Default { get; } = new BluetoothAdapter();

        /// <summary>
        /// A fixed address, where WinRT reports the address of the PC's own adapter.
        /// </summary>
        public ulong BluetoothAddress => 0x001A7DDA7113;
        public bool IsCentralRoleSupported => true;

        /// <summary>
        /// This always yields the one adapter, where WinRT yields null on a PC with no Bluetooth
        /// adapter.
        /// </summary>
        public static IAsyncOperation<BluetoothAdapter> GetDefaultAsync()
        {
            return AsyncOperation.Run(() => Default);
        }

        public IAsyncOperation<Radio> GetRadioAsync()
        {
            return AsyncOperation.Run(() => mRadio);
        }
    }

    /// <summary>The transmitters in range, read under the list's lock.</summary>
    internal static class AirWaves
    {
        public static SimulatedTransmitter[] InRange()
        {
            lock (Air.InRange)
            {
                return Air.InRange.ToArray();
            }
        }

        public static bool IsInRange(SimulatedTransmitter transmitter)
        {
            return InRange().Contains(transmitter);
        }

        /// <summary>"aa:bb:cc:dd:ee:ff" from the low six bytes of an address.</summary>
        public static string FormatMac(ulong address)
        {
            return string.Join(":", Enumerable.Range(0, 6).Select(i => ((address >> (8 * (5 - i))) & 0xFF).ToString("x2")));
        }
    }

    public sealed class BluetoothLEDevice : IDisposable
    {
        private readonly object mLock = new object();
        private readonly SimulatedTransmitter mTransmitter;
        private GattDeviceService mUartService;
        private Timer mRangeTimer;
        private bool mClosed;

        private BluetoothLEDevice(SimulatedTransmitter transmitter, BluetoothAdapter adapter)
        {
            mTransmitter = transmitter;
            Name = transmitter.AdvertisedName;
            BluetoothAddress = transmitter.BluetoothAddress;
            DeviceId = $"BluetoothLE#BluetoothLE{AirWaves.FormatMac(adapter.BluetoothAddress)}-{AirWaves.FormatMac(BluetoothAddress)}";
            DeviceInformation = new DeviceInformation(DeviceId, Name, new DeviceInformationPairing(BluetoothAddress, transmitter));
        }

        public string Name { get; }
        public ulong BluetoothAddress { get; }
        public string DeviceId { get; }
        public DeviceInformation DeviceInformation { get; }
        public BluetoothConnectionStatus ConnectionStatus { get; private set; } = BluetoothConnectionStatus.Disconnected;

        public event TypedEventHandler<BluetoothLEDevice, object> ConnectionStatusChanged;

        /// <summary>Null when no transmitter in range has the address.</summary>
        public static IAsyncOperation<BluetoothLEDevice> FromBluetoothAddressAsync(ulong bluetoothAddress)
        {
            return AsyncOperation.Run(() =>
            {
                SimulatedTransmitter transmitter = AirWaves.InRange().FirstOrDefault(x => x.BluetoothAddress == bluetoothAddress);
                return transmitter == null ? null : new BluetoothLEDevice(transmitter, BluetoothAdapter.Default);
            });
        }

        /// <summary>Connects (the transmitter then talks over BLE) and lists its services.</summary>
        public IAsyncOperation<GattDeviceServicesResult> GetGattServicesAsync(BluetoothCacheMode cacheMode)
        {
            // cacheMode is ignored here, so Cached and Uncached act alike, where in WinRT Uncached
            // makes the services be read from the device itself.
            return AsyncOperation.Run(() =>
            {
                bool connected = false;
                GattDeviceServicesResult result;
                lock (mLock)
                {
                    if (mClosed)
                    {
                        throw new ObjectDisposedException(nameof(BluetoothLEDevice));
                    }
                    if (!AirWaves.IsInRange(mTransmitter))
                    {
                        return new GattDeviceServicesResult(GattCommunicationStatus.Unreachable, new GattDeviceService[0]);
                    }
                    if (ConnectionStatus != BluetoothConnectionStatus.Connected)
                    {
                        mTransmitter.OverBle = true;
                        mUartService = GattDeviceService.CreateTransparentUart(this, mTransmitter);
                        ConnectionStatus = BluetoothConnectionStatus.Connected;
                        mRangeTimer = new Timer(CheckRange, null, 500, 500);
                        connected = true;
                    }
                    result = new GattDeviceServicesResult(GattCommunicationStatus.Success, new[] { mUartService });
                }
                if (connected)
                {
                    ConnectionStatusChanged?.Invoke(this, null);
                }
                return result;
            });
        }

        public void Dispose()
        {
            lock (mLock)
            {
                mClosed = true;
            }
            Disconnect();
        }

        private void CheckRange(object state)
        {
            if (!AirWaves.IsInRange(mTransmitter))
            {
                Disconnect();
            }
        }

        /// <summary>Drops the link and reports the change on a worker thread.</summary>
        private void Disconnect()
        {
            lock (mLock)
            {
                if (ConnectionStatus != BluetoothConnectionStatus.Connected)
                {
                    return;
                }
                ConnectionStatus = BluetoothConnectionStatus.Disconnected;
                mRangeTimer.Dispose();
                mRangeTimer = null;
                mUartService.Dispose();
            }
            Task.Run(() => ConnectionStatusChanged?.Invoke(this, null));
        }
    }
}

namespace Windows.Devices.Radios
{
    public enum RadioState
    {
        Unknown = 0,
        On = 1,
        Off = 2,
        Disabled = 3
    }

    public enum RadioAccessStatus
    {
        Unspecified = 0,
        Allowed = 1,
        DeniedByUser = 2,
        DeniedBySystem = 3
    }

    public sealed class Radio
    {
        internal Radio()
        {
        }

        public RadioState State { get; private set; } = RadioState.On;

        public static IAsyncOperation<RadioAccessStatus> RequestAccessAsync()
        {
            // Access is always Allowed here, while WinRT can answer DeniedByUser or
            // DeniedBySystem.
            return AsyncOperation.Run(() => RadioAccessStatus.Allowed);
        }

        public IAsyncOperation<RadioAccessStatus> SetStateAsync(RadioState value)
        {
            return AsyncOperation.Run(() =>
            {
                // Any requested state is taken and reported Allowed with no hardware to switch,
                // where WinRT can refuse the change.
                State = value;
                return RadioAccessStatus.Allowed;
            });
        }
    }
}
