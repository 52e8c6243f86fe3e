/*
 * Holds one advertised BLE device seen in a scan: its address, id, name and signal reading, with
 * derived strength and address text.
 */
using System;

namespace HelperLibrary
{
    public class WindowsBleDevice
    {
        public DateTimeOffset BroadcastTime { get; }
        public ulong Address { get; }
        public string Id { get; }
        public string Name { get; set; }
        public int RSSI { get; set; }

        public SignalStrength SignalStrength => BleGenericHelper.GetSignalStrengthFromRssi(RSSI);
        /// <summary>
        /// Takes 17 characters starting at index 41 of Id and upper-cases them; an Id shorter than
        /// 58 characters makes Substring throw.
        /// </summary>
        public string MacAddress => Id.Substring(41, 17).ToUpper();

        public WindowsBleDevice(DateTimeOffset broadcastTime, ulong address, string id, string name, Int16 rssi)
        {
            BroadcastTime = broadcastTime;
            Address = address;
            Id = id;
            Name = name;
            RSSI = rssi;
        }

        public override string ToString()
        {
            // A null or empty name shows as "Unknown Device".
            string name = String.IsNullOrEmpty(Name) ? "Unknown Device" : Name;

            return $"{name}";

        }
    }
}
