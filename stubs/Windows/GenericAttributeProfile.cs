// Stand-in for WinRT's Windows.Devices.Bluetooth.GenericAttributeProfile (not on this machine):
// a connected transmitter's transparent UART service and its characteristic. Writes go to the
// simulated transmitter's Input in order; once Notify is set in the CCCD, its Output comes back as
// ValueChanged notifications of at most 20 bytes, in order, on a worker thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TransmitterSim;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus
    {
        Success = 0,
        Unreachable = 1,
        ProtocolError = 2,
        AccessDenied = 3
    }

    public enum GattClientCharacteristicConfigurationDescriptorValue
    {
        None = 0,
        Notify = 1,
        Indicate = 2
    }

    public enum GattWriteOption
    {
        WriteWithResponse = 0,
        WriteWithoutResponse = 1
    }

    [Flags]
    public enum GattCharacteristicProperties : uint
    {
        None = 0,
        Read = 0x2,
        WriteWithoutResponse = 0x4,
        Write = 0x8,
        Notify = 0x10
    }

    public sealed class GattDeviceServicesResult
    {
        internal GattDeviceServicesResult(GattCommunicationStatus status, IReadOnlyList<GattDeviceService> services)
        {
            Status = status;
            Services = services;
        }

        public GattCommunicationStatus Status { get; }
        public IReadOnlyList<GattDeviceService> Services { get; }
    }

    public sealed class GattCharacteristicsResult
    {
        internal GattCharacteristicsResult(GattCommunicationStatus status, IReadOnlyList<GattCharacteristic> characteristics)
        {
            Status = status;
            Characteristics = characteristics;
        }

        public GattCommunicationStatus Status { get; }
        public IReadOnlyList<GattCharacteristic> Characteristics { get; }
    }

    public sealed class GattValueChangedEventArgs
    {
        internal GattValueChangedEventArgs(IBuffer characteristicValue)
        {
            CharacteristicValue = characteristicValue;
        }

        public IBuffer CharacteristicValue { get; }
    }

    public sealed class GattDeviceService : IDisposable
    {
        private readonly BluetoothLEDevice mDevice;
        private readonly GattCharacteristic[] mCharacteristics;

        private GattDeviceService(BluetoothLEDevice device, Guid uuid, GattCharacteristic[] characteristics)
        {
            mDevice = device;
            Uuid = uuid;
            mCharacteristics = characteristics;
        }

        public Guid Uuid { get; }

        internal static GattDeviceService CreateTransparentUart(BluetoothLEDevice device, SimulatedTransmitter transmitter)
        {
            var uart = new GattCharacteristic(device, transmitter, new Guid("49535343-1e4d-4bd9-ba61-23c647249616"),
                GattCharacteristicProperties.Write | GattCharacteristicProperties.WriteWithoutResponse | GattCharacteristicProperties.Notify);
            return new GattDeviceService(device, new Guid("49535343-fe7d-4ae5-8fa9-9fafd205e455"), new[] { uart });
        }

        public IAsyncOperation<GattCharacteristicsResult> GetCharacteristicsAsync(BluetoothCacheMode cacheMode)
        {
            // The cacheMode argument is ignored here, while WinRT uses it to choose between cached
            // and uncached service discovery.
            return AsyncOperation.Run(() =>
            {
                bool connected = mDevice.ConnectionStatus == BluetoothConnectionStatus.Connected;
                return new GattCharacteristicsResult(connected ? GattCommunicationStatus.Success : GattCommunicationStatus.Unreachable,
                    connected ? mCharacteristics : new GattCharacteristic[0]);
            });
        }

        /// <summary>Stops the characteristics' notifications.</summary>
        public void Dispose()
        {
            foreach (GattCharacteristic characteristic in mCharacteristics)
            {
                characteristic.StopNotifying();
            }
        }
    }

    public sealed class GattCharacteristic
    {
        private const int NotificationSize = 20;

        private readonly object mLock = new object();
        private readonly BluetoothLEDevice mDevice;
        private readonly SimulatedTransmitter mTransmitter;
        private BlockingCollection<byte[]> mNotifications;
        private Task mLastWrite = Task.FromResult(0);

        internal GattCharacteristic(BluetoothLEDevice device, SimulatedTransmitter transmitter, Guid uuid, GattCharacteristicProperties properties)
        {
            mDevice = device;
            mTransmitter = transmitter;
            Uuid = uuid;
            CharacteristicProperties = properties;
        }

        public Guid Uuid { get; }
        public GattCharacteristicProperties CharacteristicProperties { get; }

        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        private bool Connected => mDevice.ConnectionStatus == BluetoothConnectionStatus.Connected;

        public IAsyncOperation<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            return AsyncOperation.Run(() =>
            {
                if (!Connected)
                {
                    return GattCommunicationStatus.Unreachable;
                }
                if (clientCharacteristicConfigurationDescriptorValue == GattClientCharacteristicConfigurationDescriptorValue.None)
                {
                    StopNotifying();
                }
                else
                {
                    StartNotifying();
                }
                return GattCommunicationStatus.Success;
            });
        }

        /// <summary>Hands the bytes to the transmitter after any earlier write.</summary>
        public IAsyncOperation<GattCommunicationStatus> WriteValueAsync(IBuffer value, GattWriteOption writeOption)
        {
            byte[] bytes = ByteBuffer.ToArray(value);
            lock (mLock)
            {
                if (!Connected)
                {
                    return AsyncOperation.FromTask(Task.FromResult(GattCommunicationStatus.Unreachable));
                }
                // The writeOption argument is ignored here: both options queue the bytes behind
                // the previous write and report Success once the transmitter's Input has run.
                Task<GattCommunicationStatus> write = mLastWrite.ContinueWith(previous =>
                {
                    mTransmitter.Input(bytes);
                    return GattCommunicationStatus.Success;
                }, TaskScheduler.Default);
                mLastWrite = write;
                return AsyncOperation.FromTask(write);
            }
        }

        private void StartNotifying()
        {
            lock (mLock)
            {
                if (mNotifications != null)
                {
                    return;
                }
                var notifications = new BlockingCollection<byte[]>();
                mNotifications = notifications;
                mTransmitter.Output += OnTransmitterOutput;
                var worker = new Thread(() =>
                {
                    foreach (byte[] notification in notifications.GetConsumingEnumerable())
                    {
                        ValueChanged?.Invoke(this, new GattValueChangedEventArgs(new ByteBuffer(notification)));
                    }
                });
                worker.IsBackground = true;
                worker.Name = "GATT notifications";
                worker.Start();
            }
        }

        internal void StopNotifying()
        {
            lock (mLock)
            {
                if (mNotifications == null)
                {
                    return;
                }
                mTransmitter.Output -= OnTransmitterOutput;
                mNotifications.CompleteAdding();
                mNotifications = null;
            }
        }

        private void OnTransmitterOutput(byte[] data)
        {
            lock (mLock)
            {
                // Output is cut into notifications of at most 20 bytes, the payload of the default
                // 23-byte ATT MTU, whatever the link negotiated; a larger MTU lets a real link
                // carry more per notification, so 45 bytes here always arrive as 20, 20 and 5.
                for (int offset = 0; mNotifications != null && offset < data.Length; offset += NotificationSize)
                {
                    byte[] notification = new byte[Math.Min(NotificationSize, data.Length - offset)];
                    Array.Copy(data, offset, notification, 0, notification.Length);
                    mNotifications.Add(notification);
                }
            }
        }
    }
}
