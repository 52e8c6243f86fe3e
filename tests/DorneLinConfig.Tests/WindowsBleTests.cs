/*
 * Tests the "Windows 10 Bluetooth" tab against simulated transmitters placed in
 * TransmitterSim.Air.InRange. Most tests drive the main form through Ui helpers on its own thread
 * and then check the simulator's holding registers and coils. This shows what a Sync wrote, what a
 * refused write left untouched, and how a connect to a transmitter that went silent recovers.
 * Other tests exercise the config value dialog, WindowsBleConnector pairing and the name-to-model
 * mapping in NewBleTxConnected. Any test that replaces Air.InRange puts the earlier list back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HelperLibrary;
using HelperLibrary.EventArg;
using TransmitterSim;
using Windows.Devices.Bluetooth;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers.PowerTrackbarHelp;
using ZenriNix.Helpers.TxSettingHelp;
using ZenriNix.Transmitters;

namespace DorneLinConfig.Tests
{
    /// <summary>The "Windows 10 Bluetooth" tab, with simulated transmitters in TransmitterSim.Air.InRange.</summary>
    [Collection("Transmitter")]
    public class WindowsBleTests
    {
        [Fact]
        public void ConnectReadsTheDorneLin50AndSyncWritesTheChangedFrequencyAndPowerToIt()
        {
            // The simulator is created outside the form so its registers and coils can be checked
            // after the form has disconnected.
            var tx = Ui.DorneLin50();
            Ui.WithConnectedForm(tx, form =>
            {
                var list = Ui.Get<ListBox>(Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl"), "listBox_Devices");
                // These values are captured inside the UI callback and checked against the
                // simulator after the Sync ends.
                int expectedFrequency = 0, expectedUser = 0, flashCoil = 0;
                Ui.On(form, () =>
                {
                    Assert.IsType<MB2_DorneLin50>(GlobalConfig.ConnectedTx);
                    Assert.Equal(ProtocolType.Modbus, GlobalConfig.ConnectedTxProtocol);
                    Assert.Equal("SN500001", Ui.Get<Label>(form, "label_SerialNo").Text);
                    Assert.Equal("DorneLin50 v5.11", Ui.Get<Label>(form, "label_FirmwareVersion").Text);
                    Assert.Equal("DorneLin50X-0D28SS  V01", Ui.Get<Label>(form, "label_ModelNo").Text);

                    // A higher frequency keeps at least 4 on cycles, so no message box.
                    var frequency = Ui.Get<ComboBox>(form, "comboBox_Frequency");
                    // Sorts the item indices by each item's numeric value and selects the last
                    // one, which is the highest frequency.
                    frequency.SelectedIndex = Enumerable.Range(0, frequency.Items.Count).OrderBy(i => double.Parse(frequency.Items[i].ToString())).Last();
                    // Changing a field marks the form unsynced before Sync is pressed.
                    Assert.Equal("Configuration NOT Synced", Ui.Get<Label>(form, "label_ConfigBanner").Text);
                    // The value expected on the wire is looked up from the displayed text in the
                    // setting's RangeDictionary.
                    expectedFrequency = TxSettingHelper.GetSetting(Setting.Frequency).RangeDictionary[frequency.Text];

                    // In power mode 0 the trackbar sets the User hysteresis (PHystLower0 on this model).
                    var trackBar = Ui.Get<TrackBar>(form, "trackBar_OutputPowerSetting");
                    // Setting the minimum drives the power-mode-0 hysteresis, which must equal
                    // GetPhystValue of the minimum times ten.
                    trackBar.Value = trackBar.Minimum;
                    expectedUser = TxSettingHelper.GetIntValue(Setting.PHystLower0);
                    Assert.Equal(PowerTrackBarHelper.GetPhystValue(trackBar.Minimum * 10), expectedUser);

                    // The flash coil's address comes from the setting itself, so the check does
                    // not hard-code a coil number.
                    flashCoil = TxSettingHelper.GetSetting(Setting.WriteToFlash).RegisterAdd;
                    Ui.Get<Button>(form, "button_Sync").PerformClick();
                });
                // A completed Sync ends by disconnecting, and the device list shows the single
                // transmitter again. The wait is allowed 15 s.
                Assert.True(Ui.Until(form, () => !GlobalConfig.TxIsConnected && list.Items.Count == 1, 15000));
                // The frequency sits in the low byte of register 4, so the high byte is masked
                // off.
                Assert.Equal(expectedFrequency, tx.HoldingRegisters[4] & 0xFF);
                Assert.Equal(expectedUser, tx.HoldingRegisters[0x13]);
                Assert.Equal(120, tx.HoldingRegisters[0x14]);   // Cal Low and Cal High stay as they were
                Assert.Equal(100, tx.HoldingRegisters[0x15]);
                Assert.True(tx.Coils[flashCoil]);
            });
        }

        [Fact]
        public void ASyncWhoseWriteTheTransmitterRefusesIsReportedAndWritesNoFlash()
        {
            var tx = Ui.DorneLin50();
            // The register is saved before connecting so the end of the test can show the refused
            // write changed nothing.
            ushort frequencyRegister = tx.HoldingRegisters[4];
            Ui.WithConnectedForm(tx, form =>
            {
                int flashCoil = 0;
                using (var dialogs = new Dialogs())
                {
                    Ui.On(form, () =>
                    {
                        var frequency = Ui.Get<ComboBox>(form, "comboBox_Frequency");
                        frequency.SelectedIndex = Enumerable.Range(0, frequency.Items.Count).OrderBy(i => double.Parse(frequency.Items[i].ToString())).Last();
                        flashCoil = TxSettingHelper.GetSetting(Setting.WriteToFlash).RegisterAdd;
                        // The simulator refuses only the next write. The read that connected has
                        // already happened.
                        tx.RejectNextWrite = true;
                        Ui.Get<Button>(form, "button_Sync").PerformClick();
                    });
                    // Dialogs records each message box's text, and the wait ends when the exact
                    // failure text appears.
                    Assert.True(Ui.Until(form, () => dialogs.Texts.Contains("Saving Settings Failed\n\nPlease reset transmitter."), 15000));
                }
                Assert.True(Ui.Until(form, () => !GlobalConfig.TxIsConnected, 15000));
                // A refused write stops the save before the flash coil is set, and the frequency
                // register keeps its earlier value.
                Assert.False(tx.Coils[flashCoil]);
                Assert.Equal(frequencyRegister, tx.HoldingRegisters[4]);
            });
        }

        [Fact]
        public void ConnectToATransmitterThatLeftRangeFailsAndScanningRestarts()
        {
            var tx = Ui.DorneLin50();
            Ui.WithMainForm(form =>
            {
                var list = Ui.ScanOverWindowsBle(form);
                var ble = Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl");
                var info = Ui.Get<Label>(ble, "label_Information");
                // The user presses Connect just as the watcher drops the silent transmitter (2 s without
                // an advertisement, checked each second): its timeout handler waits for this thread.
                var pressed = form.BeginInvoke((Action)(() =>
                {
                    list.SelectedIndex = 0;
                    Air.InRange.Remove(tx);
                    // Holding the UI thread 4.5 s covers the 2 s silence plus the once-a-second
                    // check, so the drop is already pending when Connect is pressed.
                    Thread.Sleep(4500);
                    Ui.Get<Button>(ble, "button_Connect").PerformClick();
                }));
                // BeginInvoke's handle must signal within 10 s, otherwise the click deadlocked
                // with the watcher's handler.
                Assert.True(pressed.AsyncWaitHandle.WaitOne(10000), "Connect hung");
                Assert.True(Ui.Until(form, () => info.Text.Contains("Failed to connect to DorneLin50-5A01")));
                // After the failure message, scanning has to restart on its own within 5 s.
                Assert.True(Ui.Until(form, () => info.Text.Contains("Scanning for DorneLin devices"), 5000));
                Ui.On(form, () =>
                {
                    Assert.True(ble.ScanningForBleDevices);
                    // The dropped transmitter does not come back because it has been removed from
                    // Air.InRange.
                    Assert.Empty(list.Items);
                    Assert.False(GlobalConfig.TxIsConnected);
                });
            }, new List<SimulatedTransmitter> { tx });
        }

        [Fact]
        public void ConfigValueDialogPresetsFromTheWordAndComposesTheChangedFields()
        {
            Ui.Run(() =>
            {
                // The dialog presets its combo boxes from this word. The checks read its private
                // mComboBoxes dictionary.
                using (var dialog = new ConfigValueGeneratorForm(0x20F00001))
                {
                    var version = Ui.Get<Dictionary<ConfigParam, ComboBox>>(dialog, "mComboBoxes")[ConfigParam.Version];
                    var atex = Ui.Get<Dictionary<ConfigParam, ComboBox>>(dialog, "mComboBoxes")[ConfigParam.Atex];
                    Assert.Equal("V01", version.SelectedItem);
                    Assert.Equal("ATEX", atex.SelectedItem);
                    version.SelectedItem = "V03";
                    atex.SelectedItem = "NON ATEX";
                    // The dialog is shown first, because WinForms' PerformClick does nothing on a
                    // button that is not visible.
                    dialog.Show();
                    ((Button)dialog.AcceptButton).PerformClick();
                    // Changing version and ATEX alters only the top and low bytes; the 0xF000 in
                    // the middle stays.
                    Assert.Equal(0x21F00003, dialog.ConfigValue);
                }
            });
        }

        [Fact]
        public void PairWithDeviceAsyncPairsATransmitterInRange()
        {
            var tx = Ui.OverBle("MB2_DorneLin50", "DorneLin50-5A01", 0x0004A35A5AFE);
            var refusing = Ui.OverBle("MB2_DorneLin20", "DorneLin20-2B02", 0x0004A35A5AFD);
            refusing.RejectsPairing = true;
            // The shared list is swapped for just these two transmitters and restored in the
            // finally block.
            var saved = Air.InRange;
            Air.InRange = new List<SimulatedTransmitter> { tx, refusing };
            try
            {
                // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                // AggregateException, so the exact-type Assert.Throws below can match it.
                Assert.True(new WindowsBleConnector().PairWithDeviceAsync(tx.BluetoothAddress).GetAwaiter().GetResult());
                using (var device = BluetoothLEDevice.FromBluetoothAddressAsync(tx.BluetoothAddress).GetAwaiter().GetResult())
                {
                    // Opening the device by address confirms the pairing is visible to the Windows
                    // API, not only to the connector's result.
                    Assert.True(device.DeviceInformation.Pairing.IsPaired);
                }
                // The address belongs to no transmitter in range, so pairing fails with the same
                // message prefix as a refusal.
                var e = Assert.Throws<Exception>(() => new WindowsBleConnector().PairWithDeviceAsync(0x0004A3000000).GetAwaiter().GetResult());
                Assert.StartsWith("Unable to pair with BLE device", e.Message);
                // In range, but the transmitter rejects the request.
                e = Assert.Throws<Exception>(() => new WindowsBleConnector().PairWithDeviceAsync(refusing.BluetoothAddress).GetAwaiter().GetResult());
                Assert.StartsWith("Unable to pair with BLE device", e.Message);
            }
            finally
            {
                Air.InRange = saved;
            }
        }

        [Fact]
        public void NewBleTxConnectedTakesTheModelFromTheFirstTenCharactersOfTheName()
        {
            // The form opens on the USB tab, so the handler writes no '?' to a BLE link.
            Ui.WithMainForm(form => Ui.On(form, () =>
            {
                var cases = new Dictionary<string, DorneLinType>
                {
                    { "DorneLin20-2B02", DorneLinType.DorneLin20 },
                    { "DorneLin30", DorneLinType.DorneLin30 },
                    { "DorneLin40-4D04", DorneLinType.DorneLin40 },
                    { "DorneLin50-5A01", DorneLinType.DorneLin50 },
                    { "Other-Device", DorneLinType.None },
                };
                foreach (var c in cases)
                {
                    // Each case starts from a value other than the expected one, so the check
                    // proves the handler wrote the model.
                    GlobalConfig.NewBleTxType = c.Value == DorneLinType.DorneLin20 ? DorneLinType.None : DorneLinType.DorneLin20;
                    // Calls the form's private handler by name with the advertised device name.
                    Ui.Call(form, "NewBleTxConnected", form, new StringEventArgs(c.Key));
                    Assert.Equal(c.Value, GlobalConfig.NewBleTxType);
                }
            }), new List<SimulatedTransmitter>());
        }
    }
}
