/*
 * Maps a received signal strength in dBm onto a coarse SignalStrength level using fixed
 * thresholds.
 */
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;

namespace HelperLibrary
{
    public class BleGenericHelper
    {
        public static SignalStrength GetSignalStrengthFromRssi(int rssi)
        {
            // Only readings strictly between -100 and -27 dBm are graded, and everything else,
            // including -95 through -99, falls through to NoSignal. For example, -70 fails the -65
            // test but passes the -75 test, giving Good.
            if (rssi < -27 && rssi > -100)
            {
                if (rssi > -65)
                {
                    return SignalStrength.Excellent;
                }

                if (rssi > -75)
                {
                    return SignalStrength.Good;
                }

                if (rssi > -85)
                {
                    return SignalStrength.Fair;
                }

                if (rssi > -95)
                {
                    return SignalStrength.Poor;
                }
            }

            return SignalStrength.NoSignal;
        }
    }
}
