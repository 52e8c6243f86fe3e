// Stand-in for a DorneLin transmitter (a device this machine does not have): see README.md.
// One simulated transmitter: the bytes a host sends go to Input, the bytes it answers come out of
// Output. It serves Modbus RTU or the legacy text menus from its register image, announces itself
// after a reset, and runs the bootloader that FirmwareUploadControl talks to. Used in-process by
// the BLE stand-ins (through Air.InRange) and on a pseudo-terminal by the Endcap program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TransmitterSim
{
    public partial class SimulatedTransmitter
    {
        private const int ResetCharIntervalMs = 200;
        private const int BleIdleResetMs = 2000;
        private const int StaleInputMs = 100;

        private readonly object mSync = new object();
        private readonly RegisterImage mImage;
        private readonly List<byte> mRx = new List<byte>();
        private DateTime mLastRx = DateTime.MinValue;
        private int mResetGeneration;
        private bool mBootWindow;
        private int mQueryGeneration;
        private bool mRequestSinceQuery;

        /// <summary>Loads the register image Images/&lt;model&gt;.txt beside this assembly.</summary>
        public SimulatedTransmitter(string model, byte modbusAddress = 1)
        {
            // CodeBase: the assembly's own folder, also when a test runner shadow-copies it.
            string folder = Path.GetDirectoryName(new Uri(typeof(SimulatedTransmitter).Assembly.CodeBase).LocalPath);
            string path = Path.Combine(folder, "Images", model + ".txt");
            if (!File.Exists(path))
            {
                throw new ArgumentException($"No register image for model '{model}' ({path})", nameof(model));
            }

            mImage = RegisterImage.Load(path);
            Model = model;
            Coils = RegisterImage.ToArray(mImage.Coils).Select(v => v != 0).ToArray();
            InputRegisters = RegisterImage.ToArray(mImage.Inputs);
            HoldingRegisters = RegisterImage.ToArray(mImage.Holdings);
            LegacySettings = mImage.Settings;
            LegacyControlBits = mImage.ControlBits;
            Flash = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
            if (mImage.SlaveRegister >= 0)
            {
                ModbusAddress = modbusAddress;
            }
            AdvertisedName = (mImage.AdvertisePrefix ?? model) + "-0000";
        }

        public string Model { get; }                 // "MB2_DorneLin50", "LegacyDorneLin20", ...

        /// <summary>"&lt;id&gt;_&lt;modbus address&gt;" for a Modbus model, the fixed prompt for a legacy one.</summary>
        public string Announcement => IsLegacy ? mImage.Announce : $"{mImage.Id}_{ModbusAddress}";

        public string AdvertisedName { get; set; }
        public ulong BluetoothAddress { get; set; }
        public short Rssi { get; set; }

        /// <summary>Answers '?' with the announcement and resets 2 s later unless a request came.</summary>
        public bool OverBle { get; set; }

        /// <summary>For tests: the transmitter rejects every pairing request.</summary>
        public bool RejectsPairing { get; set; }

        /// <summary>Bytes the transmitter sends, raised on any thread.</summary>
        public event Action<byte[]> Output;

        public bool InBootloader { get; private set; }

        /// <summary>64 KB flash image, 0xFF when erased; RX_DATA_BLOCK frames write into it.</summary>
        public byte[] Flash { get; }

        public ushort[] HoldingRegisters { get; }
        public ushort[] InputRegisters { get; }
        public bool[] Coils { get; }

        /// <summary>Settings menu items of a legacy model (empty for Modbus models).</summary>
        public IList<MenuItem> LegacySettings { get; }

        /// <summary>Control-bit menu items of a legacy model (empty for Modbus models).</summary>
        public IList<MenuItem> LegacyControlBits { get; }

        private bool IsLegacy => mImage.IsLegacy;

        /// <summary>The slave address, kept in its holding register (so a write moves it).</summary>
        public byte ModbusAddress
        {
            get
            {
                if (mImage.SlaveRegister < 0)
                {
                    return 0;
                }
                ushort reg = HoldingRegisters[mImage.SlaveRegister];
                return (byte)(mImage.SlaveHighByte ? reg >> 8 : reg & 0xFF);
            }
            set
            {
                int r = mImage.SlaveRegister;
                HoldingRegisters[r] = mImage.SlaveHighByte
                    ? (ushort)((HoldingRegisters[r] & 0x00FF) | (value << 8))
                    : (ushort)((HoldingRegisters[r] & 0xFF00) | value);
            }
        }

        /// <summary>Bytes the host sends; they may arrive split over several calls.</summary>
        public void Input(byte[] data)
        {
            var replies = new List<byte[]>();
            lock (mSync)
            {
                DateTime now = DateTime.UtcNow;
                if ((now - mLastRx).TotalMilliseconds > StaleInputMs)
                {
                    mRx.Clear();
                }
                mLastRx = now;
                mRx.AddRange(data);
                Process(replies);
            }
            foreach (byte[] reply in replies)
            {
                Send(reply);
            }
        }

        /// <summary>
        /// Sends '@' three times 200 ms apart (the bootloader window) on a worker thread, then
        /// announces unless a RUN_BOOTLOADER frame came in the window. Returns at once.
        /// </summary>
        public void Reset()
        {
            int generation;
            lock (mSync)
            {
                generation = ++mResetGeneration;
                mQueryGeneration++;
                InBootloader = false;
                mBootWindow = true;
                mRx.Clear();
                mLine.Clear();
                mMenu = Menu.Main;
                mPendingItem = null;
            }
            Task.Run(() => RunReset(generation));
        }

        private void RunReset(int generation)
        {
            for (int i = 0; i < 3; i++)
            {
                if (!StillResetting(generation))
                {
                    return;
                }
                Send(new[] { (byte)'@' });
                Thread.Sleep(ResetCharIntervalMs);
            }
            lock (mSync)
            {
                if (generation != mResetGeneration || InBootloader)
                {
                    return;
                }
                mBootWindow = false;
            }
            Send(Encoding.ASCII.GetBytes(Announcement));
        }

        private bool StillResetting(int generation)
        {
            lock (mSync)
            {
                return generation == mResetGeneration && !InBootloader;
            }
        }

        private void Process(List<byte[]> replies)
        {
            while (mRx.Count > 0)
            {
                if (InBootloader || (mBootWindow && mRx[0] == BootFrameStart))
                {
                    if (!TryBootloaderFrame(replies))
                    {
                        return;
                    }
                }
                else if (OverBle && mRx[0] == (byte)'?' && mLine.Length == 0)
                {
                    mRx.RemoveAt(0);
                    replies.Add(Encoding.ASCII.GetBytes(Announcement));
                    StartQueryTimer();
                }
                else if (IsLegacy)
                {
                    if (!TryLegacyLine(replies))
                    {
                        return;
                    }
                }
                else if (!TryModbusFrame(replies))
                {
                    return;
                }
            }
        }

        /// <summary>Over BLE, a transmitter that gets no request within 2 s of answering '?' resets.</summary>
        private void StartQueryTimer()
        {
            int generation = ++mQueryGeneration;
            mRequestSinceQuery = false;
            Task.Delay(BleIdleResetMs).ContinueWith(_ =>
            {
                bool reset;
                lock (mSync)
                {
                    reset = generation == mQueryGeneration && !mRequestSinceQuery && !InBootloader;
                }
                if (reset)
                {
                    Reset();
                }
            });
        }

        /// <summary>Called (under the lock) when a request addressed to this transmitter was served.</summary>
        private void RequestServed()
        {
            mRequestSinceQuery = true;
        }

        private void Send(byte[] bytes)
        {
            if (bytes.Length > 0)
            {
                Output?.Invoke(bytes);
            }
        }

        public override string ToString()
        {
            return $"{Model} ({AdvertisedName})";
        }
    }
}
