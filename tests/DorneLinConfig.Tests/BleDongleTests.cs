/*
 * Tests the dongle tab and its helpers against a simulated BLED112 on a pseudo-terminal. Three of
 * the four tests go through WithDongle, which plugs a Pty dongle in and opens the helper on its
 * port. It then runs the async body to completion and, in a finally block, closes everything and
 * resets the static state the helpers share. FoundAsync polls the static FoundDeviceList, so a
 * scan must already be running when it is called. The tab test drives the main form through the Ui
 * helpers instead and lets the form open the dongle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using HelperLibrary;
using HelperLibrary.EventArg;
using Xunit;
using ZenriNix;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// The "Bluetooth Dongle" tab and its helpers (BleDongleHelper, BluetoothInterface) over a pty
    /// served by the BLED112 program (`Endcap.exe dongle`), which hears the transmitters of
    /// TransmitterSim.Air.InRange.
    /// </summary>
    [Collection("Transmitter")]
    public class BleDongleTests
    {
        /// <summary>Plugs a dongle in, opens it as ConnectDongleAsync does, runs the body, unplugs.</summary>
        private static void WithDongle(Func<BleDongleHelper, Task> body)
        {
            // The using block disposes the pty only after the finally block has closed the helper,
            // so the device program is unplugged last.
            using (var dongle = Pty.Dongle())
            {
                var helper = new BleDongleHelper();
                try
                {
                    helper.InitialiseDongleConnection(dongle.PortName);
                    // GetAwaiter().GetResult() blocks until the body ends and rethrows its
                    // exception unwrapped rather than inside an AggregateException.
                    body(helper).GetAwaiter().GetResult();
                }
                finally
                {
                    // The scan is stopped and any link dropped before the dongle connection is
                    // terminated; these steps run whether or not the body got that far.
                    helper.StopScanningAsync().Wait();
                    helper.DisconnectAsync().Wait();
                    helper.TerminateDongleConnectionAsync().Wait();
                    // FoundDeviceList, HardwareIO and TxIsConnected are static, so without this
                    // reset one test's devices and connection state would leak into the next.
                    BleDongleHelper.FoundDeviceList.Clear();
                    ModbusApi.HardwareIO = null;
                    GlobalConfig.TxIsConnected = false;
                }
            }
        }

        /// <summary>Waits for a scan response naming the device (scanning already started).</summary>
        private static async Task<DongleBleDevice> FoundAsync(string name)
        {
            // FoundAsync checks every 50 ms for up to 5 s and returns null if the name is not
            // heard by then.
            var end = DateTime.Now.AddSeconds(5);
            DongleBleDevice device;
            while ((device = BleDongleHelper.FoundDeviceList.FirstOrDefault(x => x.Name == name)) == null && DateTime.Now < end)
            {
                await Task.Delay(50);
            }
            return device;
        }

        [Fact]
        public void ScanListsTheTransmittersWithNameAddressAndRssiFromTheScanResponses()
        {
            WithDongle(async helper =>
            {
                // A form closed earlier in this process left its devices in the static list.
                BleDongleHelper.FoundDeviceList.Clear();
                var firstHeard = new List<string>();
                // The lock guards the list because the event handler and the asserts below may run
                // on different threads.
                BleDongleHelper.BLED112Dongle.NewDeviceDiscovered += (s, e) => { lock (firstHeard) firstHeard.Add(e.Value.Name); };
                await helper.StartScanningAsync();
                var device = await FoundAsync("DorneLin50-5A01");
                Assert.NotNull(device);
                Assert.Equal("00:04:A3:5A:5A:01", device.MacAddress);
                Assert.Equal(-58, device.RSSI);
                // The RN4871 module's name is shown as DorneLin30.
                Assert.NotNull(await FoundAsync("DorneLin30"));
                // Scan responses come about once a second; each transmitter is new only once.
                await Task.Delay(1500);
                lock (firstHeard)
                {
                    // Assert.Single with a value requires exactly one matching entry, so a second
                    // discovery event for the same transmitter fails the test.
                    Assert.Single(firstHeard, "DorneLin50-5A01");
                    Assert.Single(firstHeard, "DorneLin30");
                }
            });
        }

        [Fact]
        public void TheConnectedTransmittersBytesAreReadUnchanged()
        {
            WithDongle(async helper =>
            {
                await helper.StartScanningAsync();
                var device = await FoundAsync("DorneLin50-5A01");
                await helper.StopScanningAsync();
                await helper.ConnectAsync(device);
                await helper.StartReadStreamAsync();
                // ReadVBat: input register 0x18; the reply's CRC bytes are above 127.
                await BleDongleHelper.WriteDataAsync(new byte[] { 0x01, 0x04, 0x00, 0x18, 0x00, 0x01, 0xB1, 0xCD });
                // The expected reply is seven bytes: address 1, function 4, a byte count of 2, the
                // two register bytes and the two CRC bytes.
                Assert.Equal(new byte[] { 0x01, 0x04, 0x02, 0x0E, 0x10, 0xBC, 0x9C }, await BleDongleHelper.GetBytesAsync(7, 2000));
            });
        }

        [Fact]
        public void TheTabConnectsToThePickedTransmitterAndShowsItsConfiguration()
        {
            // The tab opens the port itself, so this test holds the Pty directly rather than going
            // through WithDongle.
            using (Pty.Dongle())
            {
                Ui.WithMainForm(form =>
                {
                    var tab = Ui.Get<BleDongleConnectionControl>(form, "bleDongleConnectionControl");
                    var list = Ui.Get<ListBox>(tab, "listBox_Devices");
                    // The name filter hides the headset.
                    Assert.True(Ui.Until(form, () => list.Items.Count == 4), "the scan list did not fill");

                    // A transmitter heard a moment ago that has left the range: the connect times
                    // out, the dongle is reset and the tab scans again, and nothing is connected.
                    var info = Ui.Get<Label>(tab, "label_Information");
                    Ui.On(form, () =>
                    {
                        // Calling the tab's private handler adds a fifth entry that the dongle
                        // never hears; with four items already listed, it lands at index 4.
                        Ui.Call(tab, "BLED112Dongle_DeviceDiscovered", tab, new DongleBleDeviceEventArgs(new DongleBleDevice(DateTimeOffset.Now, new byte[] { 9, 9, 9, 9, 4, 0 }, "DorneLin20-0909", -60)));
                        list.SelectedIndex = 4;
                        Ui.Get<Button>(tab, "button_Connect").PerformClick();
                    });
                    Assert.True(Ui.Until(form, () => info.Text.StartsWith("Failed to connect to device")), Ui.On(form, () => info.Text));
                    // The list drops back to 4 after the reset, so the stale entry is gone once
                    // scanning restarts.
                    Assert.True(Ui.Until(form, () => info.Text.Contains("Scanning for DorneLin devices") && list.Items.Count == 4, 15000), Ui.On(form, () => info.Text));
                    // For 8 s the tab must neither connect nor leave the scanning message; Until
                    // returning false is the pass.
                    Assert.False(Ui.Until(form, () => tab.ConnectedToBleDevice || !info.Text.Contains("Scanning for DorneLin devices"), 8000), Ui.On(form, () => info.Text));

                    Ui.On(form, () =>
                    {
                        // The transmitter is found by the bound row's Device column rather than by
                        // position; Single fails unless it appears exactly once among the four.
                        list.SelectedIndex = Enumerable.Range(0, 4).Single(i => (string)((DataRowView)list.Items[i])["Device"] == "DorneLin50-5A01");
                        Ui.Get<Button>(tab, "button_Connect").PerformClick();
                    });
                    Assert.True(Ui.Until(form, () => Ui.Get<Label>(form, "label_ConfigBanner").Text == "Configuration Synced", 15000), "no configuration read");
                    Ui.On(form, () =>
                    {
                        Assert.Equal("DorneLin50X-0D28SS  V01", Ui.Get<Label>(form, "label_ModelNo").Text);
                        Assert.Equal("SN500001", Ui.Get<Label>(form, "label_SerialNo").Text);
                        Assert.Equal("DorneLin50 v5.11", Ui.Get<Label>(form, "label_FirmwareVersion").Text);
                    });
                }, previousInterface: "BLE Dongle");
            }
        }

        [Fact]
        public void ConnectingToATransmitterOutOfRangeTimesOut()
        {
            WithDongle(async helper =>
            {
                // This device stands for a transmitter that has left the range, so the connection
                // attempt can only time out.
                var gone = new DongleBleDevice(DateTimeOffset.Now, new byte[] { 9, 9, 9, 9, 4, 0 }, "DorneLin20-0909", -60);
                var e = await Assert.ThrowsAsync<Exception>(() => helper.ConnectAsync(gone));
                Assert.Contains("Connection timed out", e.Message);
                // After the timeout, the helper's static connection flag must still be false.
                Assert.False(BleDongleHelper.TxIsConnected);
            });
        }
    }
}
