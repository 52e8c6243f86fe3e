// Stand-in for WinRT's Windows.Devices.Enumeration and Windows.Devices.SerialCommunication (not
// on this machine): serial devices are the entries of /dev/serial/by-id (Name = the link's name,
// PortName = the port Mono's SerialPort lists for the device it resolves to), and BLE device
// pairing that the handler accepts.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using TransmitterSim;
using Windows.Devices.Bluetooth;
using Windows.Devices.SerialCommunication;
using Windows.Foundation;

namespace Windows.Devices.Enumeration
{
    [Flags]
    public enum DevicePairingKinds : uint
    {
        None = 0,
        ConfirmOnly = 1,
        DisplayPin = 2,
        ProvidePin = 4,
        ConfirmPinMatch = 8
    }

    public enum DevicePairingResultStatus
    {
        Paired = 0,
        AlreadyPaired = 3,
        ConnectionRejected = 4,
        RejectedByHandler = 17
    }

    public sealed class DeviceInformation
    {
        internal DeviceInformation(string id, string name, DeviceInformationPairing pairing)
        {
            Id = id;
            Name = name;
            Pairing = pairing;
            Properties = new Dictionary<string, object>
            {
                { "System.ItemNameDisplay", name },
                { "System.Devices.InterfaceEnabled", true }
            };
        }

        public string Id { get; }
        public string Name { get; }
        public IReadOnlyDictionary<string, object> Properties { get; }
        public DeviceInformationPairing Pairing { get; }

        /// <summary>Only the serial device selector is known: one entry per /dev/serial/by-id link.</summary>
        public static IAsyncOperation<IReadOnlyList<DeviceInformation>> FindAllAsync(string aqsFilter)
        {
            return AsyncOperation.Run<IReadOnlyList<DeviceInformation>>(() =>
            {
                // Any filter but the serial selector yields an empty list here, where WinRT
                // evaluates the AQS query.
                if (aqsFilter != SerialDevice.GetDeviceSelector() || !Directory.Exists(SerialDevice.ByIdFolder))
                {
                    return new DeviceInformation[0];
                }
                return Directory.GetFileSystemEntries(SerialDevice.ByIdFolder)
                    .OrderBy(x => x, StringComparer.Ordinal)
                    .Select(x => new DeviceInformation(x, Path.GetFileName(x), new DeviceInformationPairing(0, null)))
                    .ToList();
            });
        }
    }

    public sealed class DeviceInformationPairing
    {
        /// <summary>
        /// Paired addresses live only in this static set for the life of the process, whereas WinRT
        /// keeps pairings in the system across runs.
        /// </summary>
        private static readonly HashSet<ulong> mPaired = new HashSet<ulong>();

        internal DeviceInformationPairing(ulong address, SimulatedTransmitter transmitter)
        {
            Custom = new DeviceInformationCustomPairing(address, transmitter);
        }

        public bool IsPaired
        {
            get
            {
                lock (mPaired)
                {
                    return mPaired.Contains(Custom.Address);
                }
            }
        }

        public DeviceInformationCustomPairing Custom { get; }

        internal static void MarkPaired(ulong address)
        {
            lock (mPaired)
            {
                mPaired.Add(address);
            }
        }
    }

    public sealed class DeviceInformationCustomPairing
    {
        private readonly SimulatedTransmitter mTransmitter;

        internal DeviceInformationCustomPairing(ulong address, SimulatedTransmitter transmitter)
        {
            Address = address;
            mTransmitter = transmitter;
        }

        internal ulong Address { get; }

        public event TypedEventHandler<DeviceInformationCustomPairing, DevicePairingRequestedEventArgs> PairingRequested;

        /// <summary>Asks the handler to confirm; the transmitter accepts any confirmed request, unless it rejects pairing.</summary>
        public IAsyncOperation<DevicePairingResult> PairAsync(DevicePairingKinds pairingKindsSupported)
        {
            // pairingKindsSupported is ignored and the handler is only asked to accept; in WinRT
            // the request carries the chosen kind and a PIN where one is needed.
            return AsyncOperation.Run(() =>
            {
                if (mTransmitter == null || !AirWaves.IsInRange(mTransmitter) || mTransmitter.RejectsPairing)
                {
                    return new DevicePairingResult(DevicePairingResultStatus.ConnectionRejected);
                }
                var args = new DevicePairingRequestedEventArgs();
                PairingRequested?.Invoke(this, args);
                if (!args.Accepted)
                {
                    return new DevicePairingResult(DevicePairingResultStatus.RejectedByHandler);
                }
                DeviceInformationPairing.MarkPaired(Address);
                return new DevicePairingResult(DevicePairingResultStatus.Paired);
            });
        }
    }

    public sealed class DevicePairingRequestedEventArgs
    {
        internal bool Accepted { get; private set; }

        public void Accept()
        {
            Accepted = true;
        }
    }

    public sealed class DevicePairingResult
    {
        internal DevicePairingResult(DevicePairingResultStatus status)
        {
            Status = status;
        }

        public DevicePairingResultStatus Status { get; }
    }
}

namespace Windows.Devices.SerialCommunication
{
    public sealed class SerialDevice : IDisposable
    {
        /// <summary>Where udev links the serial devices by name; a test may point it at a folder of its own.</summary>
        public static string ByIdFolder { get; set; } = "/dev/serial/by-id";

        private SerialDevice(string portName)
        {
            PortName = portName;
        }

        public string PortName { get; }

        public static string GetDeviceSelector()
        {
            return "System.Devices.InterfaceClassGuid:=\"{86E0D1E0-8089-11D0-9CE4-08003E301F73}\"";
        }

        /// <summary>Null when the link no longer leads to a device (unplugged).</summary>
        public static IAsyncOperation<SerialDevice> FromIdAsync(string deviceId)
        {
            // The device is not opened here, so a port held by another program still yields a
            // SerialDevice, where WinRT's FromIdAsync gives null.
            return AsyncOperation.Run(() =>
            {
                string device = RealPath(deviceId);
                if (device == null)
                {
                    return null;
                }
                // The name the port is opened by: a listed port leading to the same device.
                string portName = SerialPort.GetPortNames().FirstOrDefault(x => RealPath(x) == device);
                return new SerialDevice(portName ?? device);
            });
        }

        public void Dispose()
        {
        }

        private static string RealPath(string path)
        {
            IntPtr resolved = realpath(path, IntPtr.Zero);
            if (resolved == IntPtr.Zero)
            {
                return null;
            }
            try
            {
                return Marshal.PtrToStringAnsi(resolved);
            }
            finally
            {
                free(resolved);
            }
        }

        [DllImport("libc")]
        private static extern IntPtr realpath(string path, IntPtr resolvedPath);

        [DllImport("libc")]
        private static extern void free(IntPtr pointer);
    }
}
