// Stand-in for a DorneLin transmitter (a device this machine does not have): the transmitters a
// PC's Bluetooth radio or a BLED112 dongle can hear.
using System.Collections.Generic;

namespace TransmitterSim
{
    /// <summary>The transmitters within BLE range (both the Windows BLE and the dongle stand-ins).</summary>
    public static class Air
    {
        private static readonly object mSync = new object();
        private static List<SimulatedTransmitter> mInRange;

        /// <summary>
        /// Filled on first use with four Modbus transmitters and a device of another name; tests may change the list or set
        /// another. An "RN4871" name is shown as DorneLin30 by the app.
        /// </summary>
        public static List<SimulatedTransmitter> InRange
        {
            get
            {
                lock (mSync)
                {
                    if (mInRange == null)
                    {
                        mInRange = new List<SimulatedTransmitter>
                        {
                            Create("MB2_DorneLin50", "DorneLin50-5A01", 0x0004A35A5A01, -58),
                            Create("MB2_DorneLin20", "DorneLin20-2B02", 0x0004A32B2B02, -66),
                            Create("MB2_DorneLin30", "RN4871-3C03", 0x0004A33C3C03, -71),
                            Create("MB2_DorneLin40", "DorneLin40-4D04", 0x0004A34D4D04, -79),
                            // Another BLE device in range: the app's name filter hides it below DBG.
                            Create("MB2_DorneLin20", "Headset-7E05", 0x0004A37E7E05, -62),
                        };
                    }
                    return mInRange;
                }
            }
            set
            {
                lock (mSync)
                {
                    mInRange = value;
                }
            }
        }

        private static SimulatedTransmitter Create(string model, string name, ulong address, short rssi)
        {
            return new SimulatedTransmitter(model)
            {
                AdvertisedName = name,
                BluetoothAddress = address,
                Rssi = rssi,
                OverBle = true
            };
        }
    }
}
