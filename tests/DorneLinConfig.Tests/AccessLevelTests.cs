/*
 * Three tests drive the main window against a simulated DorneLin50. In the first, the DBG password
 * enables the debug groups, and their Modbus replies are read back as hex from the debug box. In
 * the second, the MNF level edits the serial number through its dialog and syncs it to the
 * transmitter's holding registers. In the third, the heartbeat's battery reads appear, and then
 * taking the transmitter out of Air.InRange must bring the window back to its connection panel.
 * The xUnit Collection attribute puts these tests in the shared "Transmitter" collection, so they
 * do not run in parallel with other tests in it.
 */
using System.Linq;
using System.Windows.Forms;
using TransmitterSim;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers.TxSettingHelp;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// The main window's jobs at the access levels (the DBG debug tools, the MNF serial number), and
    /// the heartbeat, with a simulated DorneLin50 connected over the "Windows 10 Bluetooth" tab.
    /// </summary>
    [Collection("Transmitter")]
    public class AccessLevelTests
    {
        [Fact]
        public void AtDbgTheDebugToolsSendModbusRequestsSetACustomValueAndClearTheirOutput()
        {
            Ui.WithConnectedForm(Ui.DorneLin50(), form =>
            {
                var debug = Ui.Get<TextBox>(form, "textBox_DebugRxData");
                var groups = new[] { "groupBox_ModbusTxData", "groupBox_LegacyTxData", "groupBox_AssignCustomValue" }.Select(name => Ui.Get<GroupBox>(form, name)).ToList();
                Ui.On(form, () =>
                {
                    // The three groups start disabled; setting the password text alone enables
                    // them, with no button pressed.
                    Assert.All(groups, group => Assert.False(group.Enabled));
                    Ui.Get<TextBox>(form, "textBox_Password").Text = "DBG";
                    Assert.All(groups, group => Assert.True(group.Enabled));
                });

                // Holding registers 0 and 1: the first four characters of the serial number, "SN50".
                SendModbus(form, "03", "0000", "0002");
                // Reply: address 01, function 03, byte count 04 for two registers, then 0x534E and
                // 0x3530; the trailing space makes 30 a whole byte followed by more output.
                Assert.True(Ui.Until(form, () => debug.Text.Contains("Rx: 01 03 04 53 4E 35 30 ")), Ui.On(form, () => debug.Text));
                // No register at all: the exception reply (illegal data value).
                SendModbus(form, "03", "0000", "0000");
                // 0x83 is 0x03 with the high bit set, the Modbus exception form; a quantity of 0
                // is below the 1 to 125 registers Modbus allows for this read.
                Assert.True(Ui.Until(form, () => debug.Text.Contains("Rx: 01 83 03 ")), Ui.On(form, () => debug.Text));

                Ui.On(form, () =>
                {
                    var property = Ui.Get<ComboBox>(form, "comboBox_CustomNewValueProperty");
                    property.SelectedIndex = 0;
                    // Adding 1 modulo 0x100 keeps the value in a byte and makes it differ from the
                    // current one: 7 becomes 8, and 255 becomes 0.
                    int value = (TxSettingHelper.GetIntValue(property.Text) + 1) % 0x100;
                    Ui.Get<TextBox>(form, "textBox_CustomNewValue").Text = value.ToString();
                    Ui.Get<Button>(form, "button_SetCustomNewValue").PerformClick();
                    // The property's text already shows the new value before any sync, so the
                    // banner reports the change as not synced.
                    Assert.Equal(value, TxSettingHelper.GetIntValue(property.Text));
                    Assert.Equal("Configuration NOT Synced", Ui.Get<Label>(form, "label_ConfigBanner").Text);

                    Ui.Get<Button>(form, "button_ClearRxData").PerformClick();
                    Assert.Equal("", debug.Text);
                });
            });
        }

        [Fact]
        public void AtMnfTheSerialNumberEnteredInItsDialogIsSyncedToTheTransmitter()
        {
            // The transmitter is kept so its holding registers can be checked after the sync.
            var tx = Ui.DorneLin50();
            Ui.WithConnectedForm(tx, form =>
            {
                var serialNo = Ui.Get<Label>(form, "label_SerialNo");
                // The callback answers the input dialog with SN512345 and accepts it; it applies
                // only inside this using block.
                using (new Dialogs(dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textBox_Input").Text = "SN512345";
                    ((Button)dialog.AcceptButton).PerformClick();
                }))
                {
                    // The arguments are a left-button double click (two clicks) at 5, 5 with no
                    // wheel delta.
                    Ui.On(form, () => Ui.Call(serialNo, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
                }
                Ui.On(form, () =>
                {
                    Assert.Equal("SN512345", serialNo.Text);
                    Assert.Equal("Configuration NOT Synced", Ui.Get<Label>(form, "label_ConfigBanner").Text);
                    Ui.Get<Button>(form, "button_Sync").PerformClick();
                });
                // After Sync, the test waits up to 15000 ms for the connection to drop before
                // reading the registers.
                Assert.True(Ui.Until(form, () => !GlobalConfig.TxIsConnected, 15000));
                // Each register holds two characters, high byte first, so four registers give
                // eight: 0x534E gives "SN".
                Assert.Equal("SN512345", string.Concat(tx.HoldingRegisters.Take(4).Select(r => $"{(char)(r >> 8)}{(char)(r & 0xFF)}")));
            }, password: "MNF");
        }

        [Fact]
        public void TheHeartbeatShowsTheBatteryReadsAndAFailedReadReturnsToTheConnectionPanel()
        {
            var tx = Ui.DorneLin50();
            Ui.WithConnectedForm(tx, form =>
            {
                var debug = Ui.Get<TextBox>(form, "textBox_DebugRxData");
                // Checking the box starts the heartbeat; in the expected reply, 02 is the byte
                // count of one register and 0E 10 is 0x0E10.
                Ui.On(form, () => Ui.Get<CheckBox>(form, "checkBox_EnableHeartbeatData").Checked = true);
                // ReadVBat: input register 0x18, 3600 mV.
                Assert.True(Ui.Until(form, () => debug.Text.Contains("Tx: 01 04 00 18 00 01 B1 CD") && debug.Text.Contains("Rx: 01 04 02 0E 10 ")));

                using (var dialogs = new Dialogs())
                {
                    // The removal is made under the lock on Air.InRange, and the heartbeat's next
                    // read is expected to fail and show "Connection lost!".
                    lock (Air.InRange) Air.InRange.Remove(tx);
                    Assert.True(Ui.Until(form, () => dialogs.Texts.Contains("Connection lost!"), 15000));
                }
                // After that message, the interface tabs are visible again and the banner reads
                // "Not Connected".
                Assert.True(Ui.Until(form, () => Ui.Get<TabControl>(form, "tabControl_CommsInterface").Visible
                    && Ui.Get<Label>(form, "label_ConnectionBanner").Text == "Not Connected"));
                Assert.False(GlobalConfig.TxIsConnected);
            });
        }

        /// <summary>Types a request into the "Tx MODBUS Data" box and presses Send (slave address 1).</summary>
        private static void SendModbus(DorneLinConfigForm form, string functionCode, string address, string quantity)
        {
            // Function code, address and quantity are typed as hex text, for example "03", "0000",
            // "0002".
            Ui.On(form, () =>
            {
                Ui.Get<TextBox>(form, "textBox_ModbusTxFunctionCode").Text = functionCode;
                Ui.Get<TextBox>(form, "textBox_ModbusTxAddress").Text = address;
                Ui.Get<TextBox>(form, "textBox_ModbusTxQtyValue").Text = quantity;
                Ui.Get<Button>(form, "button_ModbusTxSend").PerformClick();
            });
        }
    }
}
