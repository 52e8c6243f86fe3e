using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HelperLibrary;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers.TxSettingHelp;
using ZenriNix.Protocols;
using ZenriNix.Transmitters;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// The "Bluetooth Dongle" tab's helpers (BleDongleHelper, BluetoothInterface) over a pty served
    /// by the BLED112 program (`Endcap.exe dongle`), which hears the four default transmitters of
    /// TransmitterSim.Air.InRange.
    /// </summary>
    [Collection("Transmitter")]
    public class BleDongleTests
    {
        /// <summary>Plugs a dongle in, opens it as ConnectDongleAsync does, runs the body, unplugs.</summary>
        private static void WithDongle(Func<BleDongleHelper, Task> body)
        {
            using (var dongle = new DonglePty())
            {
                var helper = new BleDongleHelper();
                try
                {
                    helper.InitialiseDongleConnection(dongle.PortName);
                    body(helper).GetAwaiter().GetResult();
                }
                finally
                {
                    helper.StopScanningAsync().Wait();
                    helper.DisconnectAsync().Wait();
                    helper.TerminateDongleConnectionAsync().Wait();
                    BleDongleHelper.FoundDeviceList.Clear();
                    ModbusApi.HardwareIO = null;
                    GlobalConfig.TxIsConnected = false;
                }
            }
        }

        /// <summary>Waits for a scan response naming the device (scanning already started).</summary>
        private static async Task<DongleBleDevice> FoundAsync(string name)
        {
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
                await helper.StartScanningAsync();
                var device = await FoundAsync("DorneLin50-5A01");
                Assert.NotNull(device);
                Assert.Equal("00:04:A3:5A:5A:01", device.MacAddress);
                Assert.Equal(-58, device.RSSI);
                // The RN4871 module's name is shown as DorneLin30.
                Assert.NotNull(await FoundAsync("DorneLin30"));
            });
        }

        [Fact]
        public void ConnectedTransmitterAnnouncesItselfAndItsSettingsAreReadThroughModbus()
        {
            WithDongle(async helper =>
            {
                await helper.StartScanningAsync();
                var device = await FoundAsync("DorneLin50-5A01");
                // Button_Connect_Click's steps, then NewBleTxConnected's '?' and announcement read.
                await helper.StopScanningAsync();
                await helper.ConnectAsync(device);
                await helper.StartReadStreamAsync();
                await BleDongleHelper.WriteDataAsync(new byte[] { 63 });
                Assert.Contains("MB2_DorneLin50_1", await BleDongleHelper.GetBleDongleReceivedDataAsync("MB2_DorneLin50_1".Length, 2000));

                // OnAsyncBleDataReceived's choice for an MB2_DorneLin50 announcement.
                ModbusApi.HardwareIO = helper;
                GlobalConfig.ConnectedTx = new MB2_DorneLin50();
                var protocol = new ModbusProtocol(1, 16, 26, 31);
                Assert.True(await protocol.HandshakeWithTxAsync());
                Assert.True(await protocol.GetTxSettingsAsync());
                Assert.StartsWith("SN500001", TxSettingHelper.GetSetting(Setting.SerialNo).StringCurrentValue);
                Assert.NotNull(await protocol.ReadVBatAsync()); // the heartbeat read
            });
        }

        [Fact]
        public void ConnectingToATransmitterOutOfRangeTimesOut()
        {
            WithDongle(async helper =>
            {
                var gone = new DongleBleDevice(DateTimeOffset.Now, new byte[] { 9, 9, 9, 9, 4, 0 }, "DorneLin20-0909", -60);
                var e = await Assert.ThrowsAsync<Exception>(() => helper.ConnectAsync(gone));
                Assert.Contains("Connection timed out", e.Message);
                Assert.False(BleDongleHelper.TxIsConnected);
            });
        }

        /// <summary>
        /// A simulated BLED112 on a free /dev/ttyACM&lt;n&gt; (socat running `Endcap.exe dongle`), without
        /// a /dev/serial/by-id link so it never shows in anyone's port list. Dispose unplugs it.
        /// </summary>
        private sealed class DonglePty : IDisposable
        {
            private readonly Process mSocat;
            private readonly string mClaim;

            public string PortName { get; }

            public DonglePty()
            {
                int start = Process.GetCurrentProcess().Id % 90;
                for (int i = 0; i < 90 && PortName == null; i++)
                {
                    int n = 10 + (start + i) % 90;
                    string claim = $"/tmp/dornelin-pty-ttyACM{n}.claim";
                    if (File.Exists($"/dev/ttyACM{n}")) continue;
                    try { File.Open(claim, FileMode.CreateNew).Dispose(); }
                    catch (IOException) { continue; }
                    mClaim = claim;
                    PortName = $"/dev/ttyACM{n}";
                }
                if (PortName == null) throw new InvalidOperationException("no free /dev/ttyACM<n>");

                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
                string exe = Path.Combine(dir.FullName, "stubs/Transmitter/Endcap/bin/Debug/net48/Endcap.exe");
                mSocat = Process.Start(new ProcessStartInfo("socat", $"pty,link={PortName},raw,echo=0 \"EXEC:mono {exe} dongle\"") { UseShellExecute = false });

                var end = DateTime.Now.AddSeconds(10);
                while (!File.Exists(PortName))
                {
                    if (DateTime.Now > end || mSocat.HasExited)
                    {
                        Dispose();
                        throw new InvalidOperationException($"{PortName} did not appear");
                    }
                    Thread.Sleep(20);
                }
            }

            public void Dispose()
            {
                if (mSocat != null && !mSocat.HasExited)
                {
                    using (var p = Process.Start(new ProcessStartInfo("pkill", $"-TERM -P {mSocat.Id}") { UseShellExecute = false })) p.WaitForExit();
                    // socat ends with its child, often before it can be killed itself.
                    try { mSocat.Kill(); } catch (InvalidOperationException) { }
                    mSocat.WaitForExit(3000);
                }
                mSocat?.Dispose();
                try { File.Delete(PortName); } catch (IOException) { }
                File.Delete(mClaim);
            }
        }
    }
}
