/*
 * Tests the USB endcap path: the legacy and Modbus protocols run over SerialPortHelper against a
 * simulated transmitter on a pseudo-terminal, and the main form connects after the endcap
 * announces itself. Each test first resets the pty and waits for its announcement. The protocol
 * tests then discard those bytes and install the matching transmitter and protocol in
 * GlobalConfig. The form tests leave the announcement in the buffer and raise DataReceived. Every
 * path ends in Unplug, which closes the port and clears the shared ModbusApi and GlobalConfig
 * state, so later tests in the "Transmitter" collection start unplugged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HelperLibrary;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers.TxSettingHelp;
using ZenriNix.Interfaces;
using ZenriNix.Protocols;
using ZenriNix.Transmitters;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// The USB endcap: the protocols over SerialPortHelper, joined as the form joins them, with the
    /// simulated transmitter on a pseudo-terminal; and the form's own handling of the endcap's
    /// announcement (which Windows delivers through SerialPort.DataReceived; Mono never raises it).
    /// </summary>
    [Collection("Transmitter")]
    public class UsbEndcapTests
    {
        /// <summary>
        /// Its length sets the least number of bytes ResetAndWaitForTheAnnouncement waits for: 3 +
        /// 16 = 19.
        /// </summary>
        private const string Mb2Announcement = "MB2_DorneLin20_1";   // the shortest one

        [Fact]
        public async Task ModbusSettingsAreReadChangedAndSavedThroughTheEndcap()
        {
            await WithModbusEndcap(async modbus =>
            {
                // The handshake has to come first; the settings read and the save both rely on it.
                Assert.True(await modbus.HandshakeWithTxAsync());
                Assert.True(await modbus.GetTxSettingsAsync());
                Assert.Equal("DorneLin20 v2.10", Setting.FirmwareVersion.GetSetting().StringCurrentValue);
                Assert.Equal("SN200001", Setting.SerialNo.GetSetting().StringCurrentValue);
                Assert.Equal(1, Setting.ModbusAddress.GetIntValue());

                // Both sit in a register's low byte; the high byte (the slave address) stays.
                Setting.SwitchOnDelay.SetIntValue(7);
                Setting.BatteryCutoff.SetIntValue(22);
                Assert.True(await modbus.SaveTxSettingsAsync());
                // Reading registers 9 and 10 straight from the transmitter proves the save reached
                // it: 0x0107 is slave address 1 in the high byte and delay 7 in the low byte, and
                // 0x0016 is 22.
                Assert.Equal(new ushort[] { 0x0107, 0x0016 }, await ModbusApi.ReadMultipleHoldingRegistersAsync(1, 9, 2));
                // Coils 4 (ConnectionStatus) and 5 (WriteToFlash) are on.
                Assert.Equal(0x30, (await ModbusApi.ReadCoilsAsync(1, 0, 16))[0] & 0x30);

                Assert.Equal("3.60V", await modbus.ReadVBatAsync());
                Assert.True(await modbus.DisconnectTxAsync());
                // After the disconnect, only bit 5 of the mask is set: the ConnectionStatus coil
                // is off and WriteToFlash stays on.
                Assert.Equal(0x20, (await ModbusApi.ReadCoilsAsync(1, 0, 16))[0] & 0x30);
            });
        }

        [Fact]
        public async Task ModbusLogIsUnloadedAndErased()
        {
            await WithModbusEndcap(async modbus =>
            {
                string nl = Environment.NewLine;
                // Each logged value ends with Environment.NewLine, so the expected text is built
                // with it rather than a fixed "\n".
                Assert.Equal($"21{nl}22{nl}23{nl}22{nl}21{nl}20{nl}", await modbus.UnloadLog());
                Assert.True(await modbus.EraseLogAsync());
                // Erasing sets bit 3 of the first coil byte.
                Assert.Equal(0x08, (await ModbusApi.ReadCoilsAsync(1, 0, 16))[0] & 0x08);
            });
        }

        [Fact]
        public async Task AnAddressPastTheRegisterMapFailsTheReadWithIllegalDataAddress()
        {
            await WithModbusEndcap(async modbus =>
            {
                // One holding register more than the transmitter has.
                Assert.False(await new ModbusProtocol(1, 16, 26, 32).GetTxSettingsAsync());
                // The failed read leaves ModbusApi.ModbusStatus holding the exception code, and
                // the check reads that shared status.
                Assert.Equal(ModbusApi.ErrorNums.ILLEGAL_DATA_ADDRESS, ModbusApi.ModbusStatus);
                // Input register 200 lies past the map too, so the read returns null and sets the
                // same status.
                Assert.Null(await ModbusApi.ReadMultipleInputRegistersAsync(1, 200, 1));
                Assert.Equal(ModbusApi.ErrorNums.ILLEGAL_DATA_ADDRESS, ModbusApi.ModbusStatus);
            });
        }

        [Theory]
        [InlineData("LegacyDorneLin20", "2.04")]
        [InlineData("Legacy2DorneLin20", "3.01")]
        public async Task LegacySettingsAreReadChangedAndSavedThroughTheEndcap(string model, string firmware)
        {
            using (var pty = new Pty(model))
            {
                try
                {
                    Connect(pty);
                    // The pty model decides both the transmitter type and the protocol, so both
                    // cases run the same steps.
                    bool legacy1 = model == "LegacyDorneLin20";
                    GlobalConfig.ConnectedTx = legacy1 ? new LegacyDorneLin20() : (ITransmitter)new Legacy2DorneLin20();
                    IProtocol protocol = legacy1 ? new LegacyProtocol() : (IProtocol)new Legacy2Protocol();

                    Assert.True(await protocol.HandshakeWithTxAsync());
                    Assert.Equal(firmware, Setting.FirmwareVersion.GetSetting().StringCurrentValue);
                    Assert.True(await protocol.GetTxSettingsAsync());
                    Assert.Equal(0, Setting.SwitchOnDelay.GetIntValue());
                    Assert.Equal(50, Setting.Frequency.GetIntValue());

                    Setting.SwitchOnDelay.SetIntValue(7);
                    Assert.True(await protocol.SaveTxSettingsAsync());
                    // Clearing the local value first means the next check passes only if 7 comes
                    // back from the transmitter.
                    Setting.SwitchOnDelay.SetCurrentValue(0);
                    Assert.True(await protocol.GetTxSettingsAsync());   // read back from the transmitter
                    Assert.Equal(7, Setting.SwitchOnDelay.GetIntValue());

                    Assert.Equal("3.60V", await protocol.ReadVBatAsync());
                    Assert.True(await protocol.DisconnectTxAsync());
                }
                finally
                {
                    // Runs even when an assertion fails, so the port and the connection flags
                    // never leak into the next test.
                    Unplug();
                }
            }
        }

        [Theory]
        [InlineData("MB2_DorneLin20", typeof(MB2_DorneLin20), typeof(ModbusProtocol), "DorneLin20 v2.10")]
        [InlineData("LegacyDorneLin20", typeof(LegacyDorneLin20), typeof(LegacyProtocol), "2.04")]
        public void TheFormConnectsToTheTransmitterThatTheEndcapAnnounces(string model, Type tx, Type protocol, string firmware)
        {
            using (var pty = new Pty(model))
            {
                // The helper waits for "Configuration Synced", so the type checks below see the
                // form's finished choice of transmitter and protocol.
                WithEndcapConnectedForm(pty, form =>
                {
                    Assert.IsType(tx, GlobalConfig.ConnectedTx);
                    Assert.IsType(protocol, GlobalConfig.SerialProtocol);
                    // The label is read through Ui.On so that the control is touched on the form's
                    // thread.
                    Assert.Equal(firmware, Ui.On(form, () => Ui.Get<Label>(form, "label_FirmwareVersion").Text));
                });
            }
        }

        [Fact]
        public void ALegacyTransmittersBatteryIsReadAtMnfAndALineTypedAtDbgReachesIt()
        {
            using (var pty = new Pty("LegacyDorneLin20"))
            {
                // The form opens with the "MNF" password, given as the last argument, which lets
                // the battery button run.
                WithEndcapConnectedForm(pty, form =>
                {
                    var vBat = Ui.Get<TextBox>(form, "textBox_VBatResult");
                    Ui.On(form, () => Ui.Get<Button>(form, "button_ReadBatteryVoltage").PerformClick());
                    // The second argument is the box's actual text, shown if the wait times out.
                    Assert.True(Ui.Until(form, () => vBat.Text == "3.60V"), Ui.On(form, () => vBat.Text));

                    var debug = Ui.Get<TextBox>(form, "textBox_DebugRxData");
                    var line = Ui.Get<TextBox>(form, "textBox_LegacyTxData");
                    Ui.On(form, () =>
                    {
                        // Switching the password to "DBG" enables the legacy send box. Clearing
                        // the debug box afterwards keeps earlier traffic out of the later Contains
                        // checks.
                        Ui.Get<TextBox>(form, "textBox_Password").Text = "DBG";
                        debug.Clear();
                        // The identity command: the transmitter echoes it and prints its variant.
                        line.Text = "ab24";
                        Ui.Get<Button>(form, "button_LegacyTxSend").PerformClick();
                        // Sending empties the input box, which is checked at once on the UI
                        // thread.
                        Assert.Equal("", line.Text);
                    });
                    Assert.True(Ui.Until(form, () => debug.Text.Contains("ab24") && debug.Text.Contains("Variant: ")), Ui.On(form, () => debug.Text));
                }, "MNF");
            }
        }

        /// <summary>
        /// Opens the main form on the "USB Endcap" tab, opens the endcap's port there and presses
        /// RESET; once the announcement waits, raises DataReceived as Windows would, and runs the
        /// body when the configuration has been read.
        /// </summary>
        private static void WithEndcapConnectedForm(Pty pty, Action<DorneLinConfigForm> body, string password = "123")
        {
            Ui.WithMainForm(form =>
            {
                // The form reopens on the endcap interface because previousInterface is "USB
                // Endcap".
                Assert.Equal(ConnectionType.UsbEndcap, GlobalConfig.ConnectionInterface);
                Ui.OpenPortOnUsbTab(form, pty);
                ResetAndWaitForTheAnnouncement(pty);
                // Fires the handler that Windows would run on incoming bytes; the announcement and
                // the "@"s are still in the buffer.
                Ui.RaiseDataReceived();
                var banner = Ui.Get<Label>(form, "label_ConfigBanner");
                Assert.True(Ui.Until(form, () => banner.Text == "Configuration Synced"), Ui.On(form, () => banner.Text));
                body(form);
            }, previousInterface: "USB Endcap", password: password);
        }

        /// <summary>Opens the endcap's port, presses RESET and drops the announcement.</summary>
        private static void Connect(Pty pty)
        {
            // An open failure stops the test here, before any reset is sent.
            Assert.True(SerialPortHelper.OpenPort(pty.PortName));
            ResetAndWaitForTheAnnouncement(pty);
            // Throws away the "@"s and the announcement, so a protocol's first read sees only the
            // transmitter's reply.
            SerialPortHelper.SerialPort.DiscardInBuffer();
        }

        /// <summary>
        /// Presses RESET and waits until the port has been quiet for longer than the 200 ms between
        /// the '@'s, with at least "@@@" and an announcement waiting in its buffer.
        /// </summary>
        internal static void ResetAndWaitForTheAnnouncement(Pty pty)
        {
            pty.Reset();
            // Starting at -1 makes the first sample always count as a change, which restarts the
            // quiet timer.
            int count = -1;
            var changed = DateTime.Now;
            var end = changed.AddSeconds(5);
            // Loops until at least 19 bytes are waiting and none have arrived for 300 ms. For
            // example, 19 bytes that arrived 250 ms ago keep it waiting another 50 ms.
            while (count < 3 + Mb2Announcement.Length || (DateTime.Now - changed).TotalMilliseconds < 300)
            {
                // The 5 s limit runs from the reset, not from the last change, so a chattering
                // port still fails.
                Assert.True(DateTime.Now < end, "no announcement");
                Thread.Sleep(20);
                if (SerialPortHelper.SerialPort.BytesToRead != count)
                {
                    count = SerialPortHelper.SerialPort.BytesToRead;
                    changed = DateTime.Now;
                }
            }
        }

        /// <summary>Joins Modbus to the endcap's port as OnAsyncUsbEndcapDataReceived does.</summary>
        private static async Task WithModbusEndcap(Func<ModbusProtocol, Task> body)
        {
            using (var pty = new Pty("MB2_DorneLin20"))
            {
                try
                {
                    Connect(pty);
                    // Called before the interface and HardwareIO are set.
                    Ui.DetachDisposed(false);
                    GlobalConfig.ConnectionInterface = ConnectionType.UsbEndcap;
                    // Sends ModbusApi's frames through the serial port helper opened by Connect.
                    ModbusApi.HardwareIO = new SerialPortHelper();
                    GlobalConfig.ConnectedTx = new MB2_DorneLin20();
                    // The last argument is 31, one less than the out-of-range test uses.
                    await body(new ModbusProtocol(1, 16, 26, 31));
                }
                finally
                {
                    Unplug();
                }
            }
        }

        private static void Unplug()
        {
            // If the helper reports the close as failed, the port is closed directly and its flag
            // cleared, so the next OpenPort is not blocked.
            if (!SerialPortHelper.ClosePort())
            {
                SerialPortHelper.SerialPort.Close();
                SerialPortHelper.PortIsOpen = false;
            }
            // Clears the Modbus transport and the connection flag that WithModbusEndcap and the
            // protocols set.
            ModbusApi.HardwareIO = null;
            GlobalConfig.TxIsConnected = false;
        }
    }
}
