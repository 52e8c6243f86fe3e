/*
 * Smooths the RSSI readings of one device address with a moving average over its most recent
 * readings, starting with the reading supplied to the constructor.
 */
using System.Collections.Generic;

namespace HelperLibrary
{
    public class RssiFilter
    {
        private const int mMaxValuesToAverage = 20;
        public string MacAddress { get; }
        private List<int> mRssiList = new List<int>();


        public RssiFilter(string macAddress, int rssi)
        {
            MacAddress = macAddress;
            mRssiList.Add(rssi);
        }

        public int GetFilteredRssi(int rssi)
        {
            mRssiList.Add(rssi);

            // Drops the oldest readings first, so the average never covers more than 20 values.
            while (mRssiList.Count > mMaxValuesToAverage)
            {
                mRssiList.RemoveAt(0);
            }

            int filteredRssi = 0;

            foreach (int rssiVal in mRssiList)
            {
                filteredRssi += rssiVal;
            }

            // Integer division truncates toward zero, so negative means round up: -70 and -73 sum
            // to -143, which gives -71.
            filteredRssi = filteredRssi / mRssiList.Count;

            return filteredRssi;
        }
    }
}
