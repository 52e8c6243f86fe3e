using System;
using Windows.Devices.Bluetooth;

namespace HelperLibrary
{
    public partial class WindowsBleConnector
    {
        /// <summary>
        /// Raises ConnectonLost when the connected device drops the link.
        /// </summary>
        private void OnConnectionStatusChanged(BluetoothLEDevice sender, object args)
        {
            if (sender.ConnectionStatus == BluetoothConnectionStatus.Disconnected)
            {
                Log("Connection lost");
                OnConnectonLost(EventArgs.Empty);
            }
        }
    }
}
