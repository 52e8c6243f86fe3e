/*
 * Connects to one Bluetooth LE device by address over a transparent UART GATT service, sends byte
 * frames to its TX characteristic and collects notified bytes in a buffer shared by all instances.
 * Callers pair with PairWithDeviceAsync, connect with ConnectToDeviceAsync, then alternate
 * SendMessageAsync and GetResponseAsync. Each send clears the buffer, so a following read sees
 * only bytes that arrived after it. The service, characteristic and device are static, so every
 * instance drives the same single connection, and DisposeBleDevice tears all of it down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Storage.Streams;
using HelperLibrary.EventArg;


namespace HelperLibrary
{
    public partial class WindowsBleConnector : IModbusHarwareIO
    {
        /// <summary>
        /// Shared by every instance: SendDataAsync clears it and notifications append to it, each
        /// under its lock, and the receive helpers return a copy of it.
        /// </summary>
        private static List<byte> mDataReceived = new List<byte>();
        private static GattDeviceService mUartService = null;
        private static GattCharacteristic mUartTxCharacteristic = null;
        /// <summary>
        /// True only when a device object exists and Windows reports its link as connected; a
        /// device that dropped out but is not yet disposed reads as false.
        /// </summary>
        public static bool Connected => ConnectedDevice != null && ConnectedDevice.ConnectionStatus == BluetoothConnectionStatus.Connected;
        public static BluetoothLEDevice ConnectedDevice { get; private set; } = null;
        public static event EventHandler<ByteArrayEventArgs> DataReceived;
        /// <summary>
        /// Checks the delegate's Target (for a multicast delegate, that of the last handler); if it
        /// is a WinForms Control, Control.Invoke runs the handlers on that control's UI thread and
        /// blocks until they finish, otherwise they run on the notification thread.
        /// </summary>
        protected virtual void OnDataReceived(ByteArrayEventArgs e)
        {
            EventHandler<ByteArrayEventArgs> handler = DataReceived;
            if (handler != null)
            {
                if (DataReceived.Target is System.Windows.Forms.Control)
                {
                    (DataReceived.Target as System.Windows.Forms.Control).Invoke(DataReceived, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }

        }
        public event EventHandler<EventArgs> ConnectonLost;
        protected virtual void OnConnectonLost(EventArgs e)
        {
            EventHandler<EventArgs> handler = ConnectonLost;
            if (handler != null)
            {
                if (ConnectonLost.Target is System.Windows.Forms.Control)
                {
                    (ConnectonLost.Target as System.Windows.Forms.Control).Invoke(ConnectonLost, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }
        /// <summary>
        /// Defaults to a no-op lambda so Log can run with no subscriber; if it is set to null,
        /// Log's null-conditional call skips it.
        /// </summary>
        public static Action<string> DebugLogger { get; set; } = (string s) => { };
        /// <summary>
        /// Looks up the device afresh and disposes it in the finally block on every exit path,
        /// whether it returns early, succeeds or throws.
        /// </summary>
        private async Task<bool> PairAsync(ulong address)
        {
            Log("**********************************************");
            Log("Pairing...");

            Log("Attempting to get device info...");
            BluetoothLEDevice device = await BluetoothLEDevice.FromBluetoothAddressAsync(address);

            try
            {
                if (device == null)
                {
                    Log("Failed to get device info");
                    throw new Exception("Failed to get BLE device info");
                }

                if (device.DeviceInformation.Pairing.IsPaired)
                {
                    Log("Device already paired");
                    return true;
                }

                DeviceInformationCustomPairing customParing = device.DeviceInformation.Pairing.Custom;
                // The handler accepts every pairing request, which matches the ConfirmOnly kind
                // requested below.
                customParing.PairingRequested += (DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args) =>
                {
                    args.Accept();
                    Log("Successfully paired");
                };

                Log("Sending pairing request...");
                // A null pairing result, or one whose status is not paired, counts as failure.
                DevicePairingResult result = await device.DeviceInformation.Pairing.Custom.PairAsync(DevicePairingKinds.ConfirmOnly);
                if (result == null || (result.Status != DevicePairingResultStatus.Paired && result.Status != DevicePairingResultStatus.AlreadyPaired))
                {
                    Log("Failed to pair");
                    throw new Exception("Failed to pair");
                }
                return true;
            }
            finally
            {
                if (device != null)
                {
                    device.Dispose();
                }
            }
        }

        /// <summary>
        /// Each failure step calls DisposeBleDevice before throwing, so a half-built connection
        /// never remains in the static fields.
        /// </summary>
        private async Task<bool> ConnectAsync(ulong address)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            if (Connected)
            {
                return true;
            }

            Log("**********************************************");
            Log("Connecting...");

            Log("Attempting to get device info...");
            ConnectedDevice = await BluetoothLEDevice.FromBluetoothAddressAsync(address);

            if (ConnectedDevice == null)
            {
                Log("Failed to get device info");
                DisposeBleDevice();
                throw new Exception("Failed to get device info");
            }

            Log($"Device ID: {ConnectedDevice.DeviceInformation.Id}");

            Log("Attempting to get GATT Services...");
            // Uncached mode makes Windows query the device instead of returning cached services.
            GattDeviceServicesResult deviceServices = await ConnectedDevice.GetGattServicesAsync(BluetoothCacheMode.Uncached);

            if (deviceServices.Status != GattCommunicationStatus.Success)
            {
                Log($"Getting GATT Services failed: {deviceServices.Status}");
                DisposeBleDevice();
                throw new Exception("No GATT Services found");
            }

            Log($"Found GATT Services:");
            foreach (GattDeviceService service in deviceServices.Services)
            {
                Log($"Service UUID: [{service.Uuid}]");
            }

            mUartService = deviceServices.Services.FirstOrDefault(x => x.Uuid.ToString() == "49535343-fe7d-4ae5-8fa9-9fafd205e455");
            // Only the UART service is kept; every other service object returned is disposed at
            // once.
            foreach (GattDeviceService service in deviceServices.Services.Where(x => x != mUartService))
            {
                service.Dispose();
            }

            if (mUartService == null)
            {
                Log("Transparent UART Service (49535343-fe7d-4ae5-8fa9-9fafd205e455) not found");
                DisposeBleDevice();
                throw new Exception("Transparent UART service not found");
            }

            Log("Transparent UART Service (49535343-fe7d-4ae5-8fa9-9fafd205e455) found");


            Log("Attempting to get Transparent UART Service Characteristics...");
            GattCharacteristicsResult uartCharacteristics = await mUartService.GetCharacteristicsAsync(BluetoothCacheMode.Uncached);

            if (uartCharacteristics.Status != GattCommunicationStatus.Success)
            {
                Log($"Getting Transparent UART Service Characteristics failed: {uartCharacteristics.Status}");
                DisposeBleDevice();
                throw new Exception("Transparent UART Service Characteristics not found");
            }

            Log($"Found Transparent UART Service Characteristics:");
            foreach (GattCharacteristic characteristic in uartCharacteristics.Characteristics)
            {
                Log($"Characteristic UUID: [{characteristic.Uuid}] Properties: {characteristic.CharacteristicProperties}");
            }

            mUartTxCharacteristic = uartCharacteristics.Characteristics.FirstOrDefault(x => x.Uuid.ToString() == "49535343-1e4d-4bd9-ba61-23c647249616");

            if (mUartTxCharacteristic == null)
            {
                Log("Transparent UART TX Characteristic (49535343-1e4d-4bd9-ba61-23c647249616) not found");
                DisposeBleDevice();
                throw new Exception("Transparent UART TX Characteristic not found");
            }

            Log("Transparent UART TX Characteristic (49535343-1e4d-4bd9-ba61-23c647249616) found");

            Log("Attempting to write to Transparent UART TX Characteristic CCCD...");
            // Enables notifications on the TX characteristic, which is what makes ValueChanged
            // fire when the device sends bytes.
            GattCommunicationStatus descriptorStatus = await mUartTxCharacteristic.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify);

            if (descriptorStatus != GattCommunicationStatus.Success)
            {
                Log($"Writing to Transparent UART TX Characteristic CCCD failed: {descriptorStatus}");
                DisposeBleDevice();
                throw new Exception("Writing to Transparent UART TX Characteristic CCCD failed");
            }

            Log("Writing to Transparent UART TX Characteristic CCCD succeeded");


            Log($"Device connected in {stopwatch.ElapsedMilliseconds}ms");
            Log("**********************************************");

            // Handlers are attached only after every step has succeeded, so a failed attempt
            // leaves nothing subscribed.
            mUartTxCharacteristic.ValueChanged += OnDataReceived;
            ConnectedDevice.ConnectionStatusChanged += OnConnectionStatusChanged;

            return true;
        }

        /// <summary>
        /// Copies the whole notification payload into a new array, appends it to the shared buffer
        /// under its lock, then raises DataReceived outside the lock with the same array.
        /// </summary>
        private void OnDataReceived(GattCharacteristic characteristic, GattValueChangedEventArgs args)
        {
            DataReader dataReader = DataReader.FromBuffer(args.CharacteristicValue);
            byte[] data = new byte[dataReader.UnconsumedBufferLength];
            dataReader.ReadBytes(data);

            lock (mDataReceived)
            {
                mDataReceived.AddRange(data);
            }

            OnDataReceived(new ByteArrayEventArgs(data));
        }

        /// <summary>
        /// Unsubscribes ValueChanged and ConnectionStatusChanged, then drops the references.
        /// </summary>
        private void DisposeBleDevice()
        {
            // Each step is null-checked, so this runs even when nothing is connected, as
            // ConnectToDeviceAsync does before connecting.
            if (mUartTxCharacteristic != null) mUartTxCharacteristic.ValueChanged -= OnDataReceived;
            if (ConnectedDevice != null) ConnectedDevice.ConnectionStatusChanged -= OnConnectionStatusChanged;
            mUartTxCharacteristic = null;

            mUartService?.Dispose();
            mUartService = null;

            ConnectedDevice?.Dispose();
            ConnectedDevice = null;
        }

        private void Log(string message)
        {
            DebugLogger?.Invoke(message);
        }

        public async Task<bool> PairWithDeviceAsync(ulong address)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            try
            {
                await PairAsync(address);
            }
            catch (Exception e)
            {
                // The original exception is replaced by a new one whose message has a fixed
                // prefix, a newline and the inner message.
                throw new Exception("Unable to pair with BLE device\n" + e.Message);
            }

            Log($"Elapsed Time: {stopwatch.ElapsedMilliseconds}ms");

            return true;
        }

        public async Task<bool> ConnectToDeviceAsync(ulong address)
        {
            // Tearing down first leaves ConnectedDevice null, so the Connected check in
            // ConnectAsync finds no device and a full connection is made.
            DisposeBleDevice();

            try
            {
                await ConnectAsync(address);
            }
            catch (Exception e)
            {
                DisposeBleDevice();
                // Only the message is carried into the new exception, after the partial connection
                // has been disposed.
                throw new Exception(e.Message);
            }

            return true;
        }

        public static async Task<bool> SendDataAsync(byte[] data)
        {
            // The buffer is cleared before the argument checks, so even a call that throws
            // discards earlier received bytes.
            lock (mDataReceived)
            {
                mDataReceived.Clear();
            }
            if (data == null)
            {
                throw new Exception("No data provided");
            }
            if (mUartTxCharacteristic == null)
            {
                throw new Exception("No BLE device connected");
            }

            var writer = new DataWriter();
            writer.WriteBytes(data);

            // WriteWithoutResponse sends without a GATT acknowledgement; a status other than
            // Success is returned as false rather than thrown.
            GattCommunicationStatus statusCode = await mUartTxCharacteristic.WriteValueAsync(writer.DetachBuffer(), GattWriteOption.WriteWithoutResponse);

            if (statusCode == GattCommunicationStatus.Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public async Task<bool> DisconnectFromDeviceAsync()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            Log("**********************************************");
            Log("Disconnecting...");

            await Task.Run(() =>
            {
            });

            DisposeBleDevice();

            return true;
        }

        private void OnPairingRequested(DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args)
        {
            args.Accept();
            Log("Successfully paired");
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing was received within the wait.
        /// </summary>
        public static async Task<byte[]> GetBytesAsync(int numBytes = 0, int timeoutMs = 0)
        {
            List<byte> data = await GetBleReceivedDataAsync(numBytes, timeoutMs);

            if (data.Count == 0)
            {
                return null;
            }
            else
            {
                return data.ToArray();
            }
        }

        /// <summary>
        /// A timeout of 0 becomes 5000 ms. With numBytes &gt; 0 it polls every 20 ms until the
        /// buffer holds at least numBytes or the timeout passes; for example numBytes 8 with
        /// timeoutMs 0 returns once 8 bytes arrive or after about 5 s. With numBytes 0 it always
        /// sleeps the full timeout. The result is a copy taken under the lock and may hold more
        /// than numBytes bytes.
        /// </summary>
        public static async Task<List<byte>> GetBleReceivedDataAsync(int numBytes = 0, int timeoutMs = 0)
        {
            if (timeoutMs == 0)
            {
                timeoutMs = 5000;
            }

            if (numBytes > 0)
            {
                await Task.Run(() =>
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start();
                    while ((mDataReceived.Count < numBytes) && (stopwatch.ElapsedMilliseconds < timeoutMs))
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
            lock (mDataReceived)
            {
                return mDataReceived.ToList();
            }
        }

        /// <summary>
        /// Every failure, such as no device, a null list or a write whose status is not Success,
        /// is reported as false instead of an exception.
        /// </summary>
        public async Task<bool> SendMessageAsync(List<byte> message)
        {
            try
            {
                return await SendDataAsync(message.ToArray());
            }
            catch (Exception)
            {
                return false;
            }

        }

        public async Task<List<byte>> GetResponseAsync(int responseLength, int timeout_ms = 0)
        {
            List<byte> responseData = await GetBleReceivedDataAsync(responseLength, timeout_ms);

            // Fewer than 5 bytes is never accepted.
            if (responseData.Count < 5)
            {
                return null;
            }

            // A reply of exactly 5 bytes whose second byte has its high bit set is accepted
            // whatever length was requested; for example, with responseLength 8, the bytes 01 83
            // 02 xx xx are returned.
            if (((responseData[1] & 0x80) == 0x80) && (responseData.Count == 5))
            {
                return responseData;
            }

            // Otherwise only an exact length match is returned; with responseLength 8, a 7- or
            // 9-byte buffer gives null.
            if (responseData.Count == responseLength)
            {
                return responseData;
            }

            return null;
        }
    }
}
