/*
 * Handles the form events that edit transmitter settings, and the async steps that move those
 * settings to and from the transmitter. Labels, checkboxes, combo boxes and the power trackbar
 * each write their value into TxSettingHelper and then call ShowSyncStatus. Most handlers return
 * early while their control is disabled, so a disabled control can be filled with a value without
 * writing it back to the settings store. GetSettingsAsync loads settings through a handshake and
 * then a read. SaveSettingsAsync sends them back once HeartbeatServiceCompletion has finished.
 * GetVBatAsync pauses the heartbeat timer and signals mWaitHandle once its result has been handled
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZenriNix;
using ZenriNix.Helpers.LifetimeRangeHelp;
using ZenriNix.Helpers.PowerTrackbarHelp;
using ZenriNix.Helpers.PulseChartHelp;
using ZenriNix.Helpers.TxConfigHelp;
using ZenriNix.Helpers.TxSettingHelp;
using DorneLinConfig.Properties;
using HelperLibrary;

namespace DorneLinConfig
{
    public partial class DorneLinConfigForm : Form
    {
        #region Designer Methods

        /// <summary>
        /// Stores the label text as the SerialNo setting and refreshes the sync status. Because of
        /// the Enabled guard, filling a disabled label does not count as an edit.
        /// </summary>
        private void Label_SerialNo_TextChanged(object sender, EventArgs e)
        {
            if (!label_SerialNo.Enabled) return;
            TxSettingHelper.SetStringValue(Setting.SerialNo, label_SerialNo.Text);
            ShowSyncStatus();
        }

        /// <summary>
        /// Splits the eight-digit hex label into the two ConfigValue settings, then refreshes the
        /// model number and the sync status.
        /// </summary>
        private void Label_ConfigValue_TextChanged(object sender, EventArgs e)
        {
            if (!label_ConfigValue.Enabled) return;
            // The label holds eight hex digits, for example "0001A2F3". Remove(0, 4) keeps the
            // last four digits ("A2F3") as ConfigValue_L, and Remove(4) keeps the first four
            // ("0001") as ConfigValue_H. Text that is not valid hex throws here.
            TxSettingHelper.SetIntValue(Setting.ConfigValue_L,
                int.Parse(label_ConfigValue.Text.Remove(0, 4), System.Globalization.NumberStyles.HexNumber));
            TxSettingHelper.SetIntValue(Setting.ConfigValue_H,
                int.Parse(label_ConfigValue.Text.Remove(4), System.Globalization.NumberStyles.HexNumber));
            // The model number is read only after both halves are stored, so it reflects the new
            // config value rather than the old one.
            label_ModelNo.Text = TxConfigValueHelper.GetModelNo();
            ShowSyncStatus();
        }

        private void Label_SerialNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Without a SerialNo setting in the store, double-clicking does nothing.
            if (!TxSettingHelper.Exists(Setting.SerialNo)) return;
            // Editing requires a connected transmitter, Manufacture access or higher, and a setting
            // that is not marked AccessLevel.ReadOnly.
            if (GlobalConfig.TxIsConnected && mCurrentAccessLevel >= AccessLevel.Manufacture &&
                TxSettingHelper.GetSetting(Setting.SerialNo).AccessLevel != AccessLevel.ReadOnly)
                using (var inputForm = new InputForm("Enter Serial No", 8, false))
                {
                    // Assigning Text raises Label_SerialNo_TextChanged, which stores the value,
                    // but only while the label is enabled.
                    if (inputForm.ShowDialog() == DialogResult.OK) label_SerialNo.Text = inputForm.UserInput;
                }
        }

        /// <summary>
        /// Edits the config value the same way the serial number is edited, but the access check
        /// looks only at ConfigValue_L. The generator starts from the two halves joined into one
        /// value, for example L = 0xA2F3 and H = 0x0001 give 0x0001A2F3.
        /// </summary>
        private void Label_ConfigValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!TxSettingHelper.Exists(Setting.ConfigValue_L)) return;
            if (GlobalConfig.TxIsConnected && mCurrentAccessLevel >= AccessLevel.Manufacture &&
                TxSettingHelper.GetSetting(Setting.ConfigValue_L).AccessLevel != AccessLevel.ReadOnly)
                using (var configValueGeneratorForm =
                    new ConfigValueGeneratorForm(TxSettingHelper.GetIntValue(Setting.ConfigValue_L) |
                                                 (TxSettingHelper.GetIntValue(Setting.ConfigValue_H) << 16)))
                {
                    // The result is written back as eight hex digits, so
                    // Label_ConfigValue_TextChanged can split it into the same two halves again.
                    if (configValueGeneratorForm.ShowDialog() == DialogResult.OK)
                        label_ConfigValue.Text = configValueGeneratorForm.ConfigValue.ToString("X8");
                }
        }

        /// <summary>
        /// As an async void handler, it lets the click return to the message loop while the panel
        /// loads.
        /// </summary>
        private async void ConnectionBanner_Click(object sender, EventArgs e)
        {
            await ShowConnectionPanelAsync();
        }

        private void ConfigBanner_Click(object sender, EventArgs e)
        {
            ShowConfigPanel();
        }

        private void FirmwareBanner_Click(object sender, EventArgs e)
        {
            ShowFirmwarePanel();
        }

        /// <summary>
        /// Switching tabs enables the interface that matches the new tab index.
        /// </summary>
        private async void TabControl_CommsInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            await EnableConnectionInterfaceAsync(tabControl_CommsInterface.SelectedIndex);
        }

        private void TabControl_CommsInterface_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling Deselecting keeps the current tab while a connection is being made, so
            // SelectedIndexChanged does not fire and the interface does not switch mid-connect.
            if (GlobalConfig.Connecting) e.Cancel = true;
        }

        private void CheckBox_EnableHeartbeatData_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the preference at once, so it persists even if the application closes without
            // another save.
            Settings.Default.ShowHeartbeat = checkBox_EnableHeartbeatData.Checked;
            Settings.Default.Save();
        }

        private void CheckBox_EnableDualRate_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ShowDualRate = checkBox_EnableDualRate.Checked;
            // Saves the preference, then ShowDualRateMode redraws with the new choice.
            Settings.Default.Save();
            ShowDualRateMode();
        }

        /// <summary>
        /// Shared by the grid of device checkboxes. The category comes from the sender's name, and
        /// the whole mask for that category is rebuilt from all seven of its boxes, not just the
        /// box that changed.
        /// </summary>
        private void CheckBox_DorneLin50ActivationConfig_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            // The sender is cast with as, and a disabled box returns before any setting is
            // written.
            if (!checkBox.Enabled) return;
            var checkType = CheckType.None;
            if (checkBox.Name.Contains("Fitted")) checkType = CheckType.Fitted;
            else if (checkBox.Name.Contains("Enabled")) checkType = CheckType.Enabled;
            else if (checkBox.Name.Contains("Latching")) checkType = CheckType.Latching;
            // A name matching no category leaves CheckType.None, so nothing is written, but
            // ShowSyncStatus below still runs.
            switch (checkType)
            {
                case CheckType.Fitted:
                    // Each device has its own bit weight from 1 to 64. For example, with
                    // MechanicalPs and Magnetic checked, the value is 1 + 4 = 5.
                    var deviceFitted = 0;
                    if (checkBox_MechanicalPsFitted.Checked) deviceFitted += 1;
                    if (checkBox_DigitalPsFitted.Checked) deviceFitted += 2;
                    if (checkBox_MagneticFitted.Checked) deviceFitted += 4;
                    if (checkBox_SaltWaterFitted.Checked) deviceFitted += 8;
                    if (checkBox_BwgpFitted.Checked) deviceFitted += 16;
                    if (checkBox_DualRateFitted.Checked) deviceFitted += 32;
                    if (checkBox_ArgfFitted.Checked) deviceFitted += 64;
                    // This setting is addressed by a string key rather than by a Setting member.
                    TxSettingHelper.SetIntValue("DeviceFitted", deviceFitted);
                    break;
                case CheckType.Enabled:
                    // Builds the enabled mask with the same bit weights as the fitted mask.
                    var deviceEnabled = 0;
                    if (checkBox_MechanicalPsEnabled.Checked) deviceEnabled += 1;
                    if (checkBox_DigitalPsEnabled.Checked) deviceEnabled += 2;
                    if (checkBox_MagneticEnabled.Checked) deviceEnabled += 4;
                    if (checkBox_SaltWaterEnabled.Checked) deviceEnabled += 8;
                    if (checkBox_BwgpEnabled.Checked) deviceEnabled += 16;
                    if (checkBox_DualRateEnabled.Checked) deviceEnabled += 32;
                    if (checkBox_ArgfEnabled.Checked) deviceEnabled += 64;
                    TxSettingHelper.SetIntValue("DeviceEnabled", deviceEnabled);
                    break;
                case CheckType.Latching:
                    // Builds the latching mask with the same bit weights again.
                    var deviceLatching = 0;
                    if (checkBox_MechanicalPsLatching.Checked) deviceLatching += 1;
                    if (checkBox_DigitalPsLatching.Checked) deviceLatching += 2;
                    if (checkBox_MagneticLatching.Checked) deviceLatching += 4;
                    if (checkBox_SaltWaterLatching.Checked) deviceLatching += 8;
                    if (checkBox_BwgpLatching.Checked) deviceLatching += 16;
                    if (checkBox_DualRateLatching.Checked) deviceLatching += 32;
                    if (checkBox_ArgfLatching.Checked) deviceLatching += 64;
                    TxSettingHelper.SetIntValue("DeviceLatching", deviceLatching);
                    break;
            }

            ShowSyncStatus();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows "Syncing" in InfoColor before anything is sent. On a false result, no notification
        /// is shown here and the banner keeps that text.
        /// </summary>
        private async Task SaveSettingsAsync()
        {
            label_ConfigBanner.ForeColor = InfoColor;
            label_ConfigBanner.Text = "Syncing";
            // The save request is sent only after HeartbeatServiceCompletion has finished.
            await HeartbeatServiceCompletion();
            if (await GlobalConfig.SerialProtocol.SaveTxSettingsAsync())
            {
                DisplayNotification("Settings successfully synced");
            }
        }

        /// <summary>
        /// Loads the transmitter configuration: the handshake must succeed before settings are
        /// read, and both must succeed before the connected view is shown.
        /// </summary>
        private async Task GetSettingsAsync()
        {
            var actionResult = await GlobalConfig.SerialProtocol.HandshakeWithTxAsync();
            if (actionResult)
            {
                actionResult = await GlobalConfig.SerialProtocol.GetTxSettingsAsync();
                if (actionResult)
                {
                    // Controls are filled first, then access rules are applied to them, then the
                    // connected view is shown.
                    PopulateFormControls();
                    ApplyAccessLevel(true);
                    ShowTxConnectedForm();
                    label_ConfigBanner.ForeColor = PositiveColor;
                    label_ConfigBanner.Text = @"Configuration Synced";
                    // The heartbeat starts only after settings have been loaded successfully.
                    mHeartbeatTimer.Start();
                    return;
                }
            }

            // Reached when either the handshake or the read fails. The connection flag is cleared
            // before the disconnected view is shown and the error is reported.
            GlobalConfig.TxIsConnected = false;
            await ShowTxDisconnectedFormAsync();
            MessageBox.Show("Failed to load transmitter configuration.\n\nPlease try again.", AppName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Writes a text log into the configured log folder on a thread-pool thread. The file name
        /// starts with the date-time string from DateTimeHelper. Afterwards, on the calling
        /// context, access rules are applied again and the connected view is restored.
        /// </summary>
        private async Task DownloadLogAsync()
        {
            await Task.Run(() =>
            {
                string output = "";

                string filename = $@"{Settings.Default.LogFolder}\{DateTimeHelper.GetFileNameDateTime()} DorneLin Log.txt";
                try
                {
                    // Any exception while creating or writing the file, such as one caused by an
                    // invalid folder, is caught below and reported as a folder problem.
                    StreamWriter streamWriter = new StreamWriter(filename);
                    streamWriter.WriteLine(@"Northwind Subsea Systems");
                    streamWriter.WriteLine();
                    streamWriter.WriteLine($@"DorneLin Log: {DateTimeHelper.GetDisplayDateTime()}");
                    streamWriter.WriteLine();
                    // The header lines come first, then the Data section, then the contents of
                    // output.
                    streamWriter.WriteLine(@"Data:");
                    streamWriter.WriteLine();
                    streamWriter.WriteLine(output);
                    streamWriter.Close();
                }
                catch (Exception)
                {
                    MessageBox.Show(@"Please select a valid save folder and try again.", AppName, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            });
            ApplyAccessLevel(true);
            ShowTxConnectedForm();
        }

        /// <summary>
        /// Reads the battery voltage with the heartbeat paused. mWaitHandle is reset before the
        /// read and set again only after the result is handled, so anything waiting on it blocks
        /// until then.
        /// </summary>
        private async Task GetVBatAsync()
        {
            string vBatResult = "";
            // The timer is restarted only after a successful read, so a failed read leaves the
            // heartbeat stopped.
            mHeartbeatTimer.Stop();
            mWaitHandle.Reset();
            vBatResult = await GlobalConfig.SerialProtocol.ReadVBatAsync();
            // ReadVBatAsync may continue on a worker thread when called from the timer. In that
            // case the UI updates are marshalled back with BeginInvoke, and the lambda reaches Set
            // once they are done.
            if (textBox_VBatResult.InvokeRequired)
            {
                // BeginInvoke returns at once, so this method can finish before the lambda runs.
                // Code that needs the result has to wait on mWaitHandle rather than on the
                // returned task.
                BeginInvoke((MethodInvoker)(async () =>
                {
                    // A null result is treated as a lost connection.
                    if (vBatResult != null)
                    {
                        // For non-Modbus protocols a successful read also restores the connected
                        // view.
                        if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
                        {
                            ApplyAccessLevel(true);
                            ShowTxConnectedForm();
                        }

                        textBox_VBatResult.Text = vBatResult;
                        mHeartbeatTimer.Start();
                    }
                    else
                    {
                        // Clears the connection flag and closes the port before showing the
                        // disconnected view and the error.
                        GlobalConfig.TxIsConnected = false;
                        SerialPortHelper.ClosePort();
                        await ShowTxDisconnectedFormAsync();
                        MessageBox.Show(@"Connection lost!", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Set runs on both the success and the failure paths, so a waiter is always
                    // released.
                    mWaitHandle.Set();
                }));
            }
            else
            {
                // Runs the same steps directly when the method is already on the UI thread.
                if (vBatResult != null)
                {
                    if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
                    {
                        ApplyAccessLevel(true);
                        ShowTxConnectedForm();
                    }

                    textBox_VBatResult.Text = vBatResult;
                    mHeartbeatTimer.Start();
                }
                else
                {
                    GlobalConfig.TxIsConnected = false;
                    SerialPortHelper.ClosePort();
                    await ShowTxDisconnectedFormAsync();
                    MessageBox.Show(@"Connection lost!", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Set runs on both paths here as well.
                mWaitHandle.Set();
            }
        }

        /// <summary>
        /// Shared by the settings combo boxes. The setting name is the control name without its
        /// prefix, so "comboBox_PowerMode" becomes "PowerMode". In most branches the selected text
        /// is turned into the stored integer through the setting's RangeDictionary.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var name = comboBox.Name.Replace("comboBox_", "");
            if (!comboBox.Enabled) return;
            if (comboBox.Text == null) return;
            // After storing a second hysteresis value on Modbus, the trackbar value is moved away
            // and then back. A TrackBar raises ValueChanged only when its value actually changes,
            // so this forces TrackBar_CustomPowerSetting_ValueChanged to run twice and
            // recalculate.
            if (name == "PHystUpper2" || name == "PHystLower2")
            {
                TxSettingHelper.SetIntValue(name,
                    TxSettingHelper.GetSetting(name).RangeDictionary[comboBox.Text]);
                if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
                {
                    // For example, with a value of 5 and a minimum of 1, the value goes to 1 and
                    // back to 5. At the minimum itself, minimum + 1 is used as the temporary value
                    // instead.
                    var temp = trackBar_OutputPowerSetting.Value;
                    if (temp == trackBar_OutputPowerSetting.Minimum)
                    {
                        trackBar_OutputPowerSetting.Value = trackBar_OutputPowerSetting.Minimum + 1;
                    }
                    else
                    {
                        trackBar_OutputPowerSetting.Value = trackBar_OutputPowerSetting.Minimum;
                    }

                    trackBar_OutputPowerSetting.Value = temp;
                }
            }
            else if (name == "PowerMode")
            {
                // Stores the new power mode. On Modbus, the trackbar is then enabled only for mode
                // 0, and its value is recomputed within the bar's range.
                TxSettingHelper.SetIntValue(Setting.PowerMode,
                    TxSettingHelper.GetSetting(Setting.PowerMode).RangeDictionary[comboBox.Text]);
                if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
                {
                    // The bar is enabled or disabled before its value is set. When disabled, the
                    // ValueChanged handler stops after the label and writes no hysteresis values.
                    trackBar_OutputPowerSetting.Enabled = (TxSettingHelper.GetIntValue(Setting.PowerMode) == 0);
                    trackBar_OutputPowerSetting.Value = PowerTrackBarHelper.GetTrackBarValue(
                        trackBar_OutputPowerSetting.Maximum,
                        trackBar_OutputPowerSetting.Minimum);
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                    // Trackbar values are tenths of full power, so a value of 7 is passed here as
                    // 70 percent.
                    LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
                }
            }
            else if (name == "Frequency")
            {
                // UpdateFrequency returns false when the new frequency would break the on-cycles
                // rule in the message below. In that case the chart and battery life are not
                // recalculated.
                if (TxSettingHelper.UpdateFrequency(Setting.Frequency,
                    comboBox.Text))
                {
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                    LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
                }
                else
                {
                    MessageBox.Show("The number of on cycles cannot be less than 4.\n\nThe frequency you have selected would violate this rule.\n\nPlease choose a higher frequency or increase the pulse length then set the desired frequency again.", AppName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                // The dependent boxes and the frequency box are reset from the stored values
                // whether or not the change was accepted, so a rejected frequency goes back to the
                // stored one.
                comboBox_OnCycles1.SelectedIndex = TxSettingHelper.GetSetting(Setting.OnCycles1)
                    .SelectedIndexOfValue;
                comboBox_OffTime1.SelectedIndex = TxSettingHelper.GetSetting(Setting.OffTime1)
                    .SelectedIndexOfValue;
                // The second pulse scheme's boxes are synced only when a PulseRate2 setting
                // exists.
                if (TxSettingHelper.Exists(Setting.PulseRate2))
                {
                    comboBox_OnCycles2.SelectedIndex = TxSettingHelper.GetSetting(Setting.OnCycles2)
                        .SelectedIndexOfValue;
                    comboBox_OffTime2.SelectedIndex = TxSettingHelper.GetSetting(Setting.OffTime2)
                        .SelectedIndexOfValue;
                }

                comboBox_Frequency.SelectedIndex = TxSettingHelper.GetSetting(Setting.Frequency)
                    .SelectedIndexOfValue;
            }
            else if (name == "PulseRate1")
            {
                // A rejected pulse rate shows no message. The boxes below still return to the
                // stored values.
                if (TxSettingHelper.UpdatePulseRate(Setting.PulseRate1, comboBox.Text))
                {
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                    LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
                }

                comboBox_OnCycles1.SelectedIndex = TxSettingHelper.GetSetting(Setting.OnCycles1)
                    .SelectedIndexOfValue;
                comboBox_OffTime1.SelectedIndex = TxSettingHelper.GetSetting(Setting.OffTime1)
                    .SelectedIndexOfValue;
                comboBox_PulseRate1.SelectedIndex = TxSettingHelper.GetSetting(Setting.PulseRate1)
                    .SelectedIndexOfValue;
            }
            else if (name == "PulseRate2")
            {
                // Handles the second pulse scheme the same way as PulseRate1.
                if (TxSettingHelper.UpdatePulseRate(Setting.PulseRate2, comboBox.Text))
                {
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                    LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
                }

                comboBox_OnCycles2.SelectedIndex = TxSettingHelper.GetSetting(Setting.OnCycles2)
                    .SelectedIndexOfValue;
                comboBox_OffTime2.SelectedIndex = TxSettingHelper.GetSetting(Setting.OffTime2)
                    .SelectedIndexOfValue;
                comboBox_PulseRate2.SelectedIndex = TxSettingHelper.GetSetting(Setting.PulseRate2)
                    .SelectedIndexOfValue;
            }
            else if (name == "PulseLength1")
            {
                // A rejected pulse length shows an error, and the pulse length box then returns to
                // its stored value.
                if (TxSettingHelper.UpdatePulseLength(Setting.PulseLength1,
                    comboBox.Text))
                {
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                    LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
                }
                else
                {
                    MessageBox.Show("The number of on cycles cannot be less than 4.\n\nThe pulse length you have selected would violate this rule.\n\nPlease choose a longer pulse length.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                comboBox_OnCycles1.SelectedIndex = TxSettingHelper.GetSetting(Setting.OnCycles1)
                    .SelectedIndexOfValue;
                comboBox_OffTime1.SelectedIndex = TxSettingHelper.GetSetting(Setting.OffTime1)
                    .SelectedIndexOfValue;
                comboBox_PulseLength1.SelectedIndex = TxSettingHelper.GetSetting(Setting.PulseLength1)
                    .SelectedIndexOfValue;
            }
            else if (name == "PulseLength2")
            {
                // Handles the second pulse scheme the same way as PulseLength1.
                if (TxSettingHelper.UpdatePulseLength(Setting.PulseLength2,
                    comboBox.Text))
                {
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                    LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
                }
                else
                {
                    MessageBox.Show("The number of on cycles cannot be less than 4.\n\nThe pulse length you have selected would violate this rule.\n\nPlease choose a longer pulse length.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                comboBox_OnCycles2.SelectedIndex = TxSettingHelper.GetSetting(Setting.OnCycles2)
                    .SelectedIndexOfValue;
                comboBox_OffTime2.SelectedIndex = TxSettingHelper.GetSetting(Setting.OffTime2)
                    .SelectedIndexOfValue;
                comboBox_PulseLength2.SelectedIndex = TxSettingHelper.GetSetting(Setting.PulseLength2)
                    .SelectedIndexOfValue;
            }
            else if (name == "DPTPressure")
            {
                // "N/A" is the only entry when no pressure range applies, and it is stored through
                // the "0" key of the range dictionary.
                if (comboBox.Text == "N/A")
                {
                    TxSettingHelper.SetIntValue(name,
                        TxSettingHelper.GetSetting(name).RangeDictionary["0"]);
                }
                else
                {
                    TxSettingHelper.SetIntValue(name,
                        TxSettingHelper.GetSetting(name).RangeDictionary[comboBox.Text]);
                }
            }
            else
            {
                // Every other box is stored by a direct lookup of its text.
                TxSettingHelper.SetIntValue(name,
                    TxSettingHelper.GetSetting(name).RangeDictionary[comboBox.Text]);
            }

            // Pulse rate changes also recompute pulse length visibility for scheme 1 or scheme 2.
            if (name == "PulseRate1") HandlePulseLengthVisibility(1, true);
            if (name == "PulseRate2") HandlePulseLengthVisibility(2, true);
            // Changing the device type rebuilds the DPTPressure list. When no range is returned, a
            // single "N/A" entry is added, which the branch above stores as "0".
            if (name == "DeviceTypes")
            {
                comboBox_DPTPressure.Items.Clear();
                var outArray = GetPSActivationPressureComboBoxRange();
                if (outArray != null)
                {
                    comboBox_DPTPressure.Items.AddRange(outArray);
                    comboBox_DPTPressure.SelectedIndex =
                        TxSettingHelper.GetSetting(Setting.DPTPressure).SelectedIndexOfValue;
                }
                else
                {
                    comboBox_DPTPressure.Items.Add("N/A");
                    comboBox_DPTPressure.SelectedIndex = 0;
                }
            }

            // Runs after every branch, including ones where the change was rejected.
            ShowSyncStatus();
        }

        /// <summary>
        /// Turns the trackbar position into power settings, battery life and chart scale. Each step
        /// is a tenth of full power, so a value of 7 shows "70%".
        /// </summary>
        private void TrackBar_CustomPowerSetting_ValueChanged(object sender, EventArgs e)
        {
            // The percentage label appears only for a Modbus connection in manual power mode. It
            // is updated even when the trackbar is disabled.
            if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus &&
                TxSettingHelper.GetIntValue(Setting.PowerMode) == 0)
            {
                label_PowerPercentage.Text = $@"{trackBar_OutputPowerSetting.Value * 10}%";
            }
            else
            {
                label_PowerPercentage.Text = "";
            }

            // Update repaints the label immediately instead of waiting for the next paint message.
            label_PowerPercentage.Update();

            // While the bar is disabled, a value change updates only the label and does not touch
            // the settings store.
            if (!trackBar_OutputPowerSetting.Enabled) return;
            if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
            {
                if (TxSettingHelper.Exists(Setting.PHystUpper0))
                {
                    // PHystUpper0 is capped at PHystUpperLimit minus PHystUpperOffSet. When the
                    // power-derived value exceeds that cap, the excess goes to PHystLower0.
                    // Otherwise the lower value is cleared and the upper value is set to the cap.
                    var limitUpper = TxSettingHelper.GetIntValue(Setting.PHystUpperLimit) -
                                     TxSettingHelper.GetIntValue(Setting.PHystUpperOffSet);
                    // For example, with PHystUpperLimit 200 and PHystUpperOffSet 20, limitUpper is
                    // 180. A derived value of 230 leaves PHystUpper0 at 230 and sets PHystLower0
                    // to 50. A value of 150 sets PHystUpper0 to 180 and PHystLower0 to 0.
                    var phystValue = PowerTrackBarHelper.GetPhystValue(trackBar_OutputPowerSetting.Value * 10);
                    TxSettingHelper.SetIntValue(Setting.PHystUpper0, phystValue);
                    if (TxSettingHelper.GetIntValue(Setting.PHystUpper0) > limitUpper)
                    {
                        TxSettingHelper.SetIntValue(Setting.PHystLower0,
                            TxSettingHelper.GetIntValue(Setting.PHystUpper0) - limitUpper);
                    }
                    else
                    {
                        TxSettingHelper.SetIntValue(Setting.PHystLower0, 0);
                        TxSettingHelper.SetIntValue(Setting.PHystUpper0, limitUpper);
                    }

                    // The combo boxes are then moved to the stored values and repainted straight
                    // away.
                    comboBox_PHystUpper0.SelectedIndex = TxSettingHelper.GetSetting(Setting.PHystUpper0)
                        .SelectedIndexOfValue;
                    comboBox_PHystLower0.SelectedIndex = TxSettingHelper.GetSetting(Setting.PHystLower0)
                        .SelectedIndexOfValue;
                    comboBox_PHystUpper0.Update();
                    comboBox_PHystLower0.Update();
                }
                else
                {
                    // Without a PHystUpper0 setting, the derived value goes directly to
                    // PHystLower0.
                    var phystValue = PowerTrackBarHelper.GetPhystValue(trackBar_OutputPowerSetting.Value * 10);
                    TxSettingHelper.SetIntValue(Setting.PHystLower0, phystValue);
                    comboBox_PHystLower0.SelectedIndex = TxSettingHelper.GetSetting(Setting.PHystLower0)
                        .SelectedIndexOfValue;
                    comboBox_PHystLower0.Update();
                }

                LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
            }

            ShowSyncStatus();

            // The Y axis range shrinks as power rises. A value of 5 gives 100 / 50 + 0.1 = 2.1, so
            // the axis runs from -2.1 to 2.1, while a value of 10 gives 1.1. A pulse of fixed
            // amplitude therefore fills more of the chart at higher power.
            var chartLimit = 100d / (trackBar_OutputPowerSetting.Value * 10) + 0.1;
            chart_PulseScheme1.ChartAreas["ChartArea1"].AxisY.Maximum = chartLimit;
            chart_PulseScheme1.ChartAreas["ChartArea1"].AxisY.Minimum = chartLimit * -1;

            chart_PulseScheme2.ChartAreas["ChartArea1"].AxisY.Maximum = chartLimit;
            chart_PulseScheme2.ChartAreas["ChartArea1"].AxisY.Minimum = chartLimit * -1;

            chart_PulseScheme1.Update();
            chart_PulseScheme2.Update();
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Passed to CalculateChartValues at every recalculation in this file.
        /// </summary>
        private const int CHART_AMPLITUDE_PERCENT = 100;

        #endregion

        /// <summary>
        /// The designer components are disposed only when disposing is true, which is the explicit
        /// Dispose path rather than finalization. The base form is then disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
