// Stand-in for a DorneLin transmitter (a device this machine does not have): see README.md.
// API CONTRACT (agreed between the stand-ins; implement, don't rename):
using System;
using System.Collections.Generic;

namespace TransmitterSim
{
    public class SimulatedTransmitter
    {
        /// <summary>Loads the register image Images/&lt;model&gt;.txt beside this assembly.</summary>
        public SimulatedTransmitter(string model, byte modbusAddress = 1) { throw new NotImplementedException(); }
        public string Model { get; }                 // "MB2_DorneLin50", "LegacyDorneLin20", ...
        public string Announcement { get; }          // "MB2_DorneLin50_1" or "\r\nDorneLin20X-AA3S>"
        public string AdvertisedName { get; set; }
        public ulong BluetoothAddress { get; set; }
        public short Rssi { get; set; }
        public bool OverBle { get; set; }            // answers '?' and resets 2 s after it when no Modbus request came
        public event Action<byte[]> Output;          // bytes the transmitter sends, raised on any thread
        public void Input(byte[] data) { }           // bytes the host sends
        public void Reset() { }                      // '@' x3 ~200 ms apart, then announces unless RUN_BOOTLOADER came
        public bool InBootloader { get; }
        public byte[] Flash { get; }                 // flash image, 0xFF when erased
        public ushort[] HoldingRegisters { get; }
        public ushort[] InputRegisters { get; }
        public bool[] Coils { get; }
    }

    /// <summary>The transmitters within BLE range (both the Windows BLE and the dongle stand-ins).</summary>
    public static class Air
    {
        public static List<SimulatedTransmitter> InRange { get; } = new List<SimulatedTransmitter>();
    }
}
