/*
 * Keeps the configuration form's controls in step with the connected transmitter's settings and
 * the user's access level. PopulateFormControls clears everything and then fills labels, combo
 * boxes, check boxes, the power trackbar and the pulse charts from TxSettingHelper. It calls
 * ApplyAccessLevel last, so enabled and visible states are worked out from the values just loaded.
 * Each control's setting key comes from its Name with its type prefix stripped, so renaming a
 * control in the designer changes which setting it reads. Disconnecting and the show/hide panel
 * methods switch the main table layout between the connection, configuration and firmware views,
 * one at a time.
 */
using ZenriNix;
using ZenriNix.Helpers.LifetimeRangeHelp;
using ZenriNix.Helpers.PowerTrackbarHelp;
using ZenriNix.Helpers.PulseChartHelp;
using ZenriNix.Helpers.TxConfigHelp;
using ZenriNix.Helpers.TxSettingHelp;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneLinConfig
{
	public partial class DorneLinConfigForm : Form
	{
		#region Apply

		/// <summary>
		/// Redraw the form controls according to the user access level.
		/// </summary>
		private void ApplyAccessLevel(bool blockRedraw = true)
		{
			// When blockRedraw is true, painting is suspended for the whole update and resumed
			// with a Refresh at the end, so the user never sees a half-updated form.
			// PopulateFormControls passes false because it has already suspended painting itself.
			if (blockRedraw)
			{
				SendMessage(Handle, WM_SETREDRAW, false, 0);
			}
			label_ModelNo.Enabled = true;
			label_FirmwareVersion.Enabled = true;
			// Serial number and config value labels are only relevant to Modbus connections. The
			// config value additionally needs a live connection and Advanced access or higher.
			if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
			{
				label_SerialNo.Visible = true;
				label_SerialNoLabel.Visible = true;
				label_SerialNo.Enabled = true;
				label_SerialNoLabel.Enabled = true;
				if (GlobalConfig.TxIsConnected && mCurrentAccessLevel >= AccessLevel.Advanced)
				{
					label_ConfigValue.Visible = true;
					label_ConfigValueLabel.Visible = true;
					label_ConfigValue.Enabled = true;
					label_ConfigValueLabel.Enabled = true;
				}
			}
			else
			{
				label_ConfigValue.Visible = false;
				label_ConfigValueLabel.Visible = false;
				label_SerialNo.Visible = false;
				label_SerialNoLabel.Visible = false;
			}
			foreach (ComboBox comboBox in mComboBoxList)
			{
				// Strips the prefix so the remaining name is the setting key, e.g.
				// "comboBox_PowerMode" becomes "PowerMode".
				var variable = comboBox.Name.Replace("comboBox_", "");
				if (comboBox == comboBox_PulseLength1 || comboBox == comboBox_PulseLength2)
				{
					// The pulse length boxes skip the access check: they are usable whenever
					// PopulateComboBox loaded a real range, and are disabled only when it put in
					// the "N/A" placeholder.
					comboBox.Enabled = (string)comboBox.SelectedItem != "N/A";
				}
				else
				{
					// A combo box is enabled only if its setting exists and the current access
					// level is at least the setting's required level.
					comboBox.Enabled = TxSettingHelper.Exists(variable) && !(mCurrentAccessLevel < TxSettingHelper.GetSetting(variable).AccessLevel);
				}
			}
			foreach (CheckBox checkBox in mCheckBoxList)
			{
				// Each device check box maps to one of three shared bitfield settings, chosen by a
				// word in its name. A name matching none of them leaves the key empty.
				var variable = "";
				if (checkBox.Name.Contains("Fitted"))
				{
					variable = "DeviceFitted";
				}
				else if (checkBox.Name.Contains("Enabled"))
				{
					variable = "DeviceEnabled";
				}
				else if (checkBox.Name.Contains("Latching"))
				{
					variable = "DeviceLatching";
				}
				checkBox.Enabled = TxSettingHelper.Exists(variable) && !(mCurrentAccessLevel < TxSettingHelper.GetSetting(variable).AccessLevel);
			}
			// The manual trackbar is only editable in power mode 0, at any access level.
			trackBar_OutputPowerSetting.Enabled = TxSettingHelper.GetIntValue(Setting.PowerMode) == 0;
			// The battery voltage button and its result box follow the ReadVBat setting's access
			// level rather than a fixed level.
			if (mCurrentAccessLevel >= TxSettingHelper.GetSetting(Setting.ReadVBat).AccessLevel)
			{
				button_ReadBatteryVoltage.Visible = true;
				textBox_VBatResult.Visible = true;
				// On a Modbus connection the button is only made visible here, because its Enabled
				// state is not set.
				if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
				{
					button_ReadBatteryVoltage.Enabled = true;
				}
			}
			else
			{
				button_ReadBatteryVoltage.Visible = false;
				textBox_VBatResult.Visible = false;
			}
			// Sync stays enabled only while at least one user change is pending.
			button_Sync.Enabled = TxSettingHelper.GetNumberOfSettingsUserHasChanged() > 0;
			if (blockRedraw)
			{
				SendMessage(Handle, WM_SETREDRAW, true, 0);
				Refresh();
			}
		}

		#endregion

		#region Clear

		/// <summary>
		/// Populate the form controls with data from connected Tx.
		/// </summary>
		private void PopulateFormControls()
		{
			// ClearAllFormControls turns redraw back on when it finishes, so redraw is suspended
			// again right after it for the rest of the population.
			ClearAllFormControls();
			SendMessage(Handle, WM_SETREDRAW, false, 0);

			// The power trackbar and its Min and Max labels are hidden for Legacy and Legaycy2
			// connections.
			label_Max.Visible = label_Min.Visible = trackBar_OutputPowerSetting.Visible = GlobalConfig.ConnectedTxProtocol != ProtocolType.Legacy && !(GlobalConfig.ConnectedTxProtocol == ProtocolType.Legaycy2);

			// Labels are filled before the trackbar and combo boxes. The hysteresis label texts
			// further down read the PowerMode combo box items, so those items must already be
			// loaded.
			foreach (Label label in mLabelList)
			{
				PopulateLabel(label);
			}
			// The trackbar position is derived from the current power setting within the
			// trackbar's own Minimum..Maximum range.
			trackBar_OutputPowerSetting.Value = PowerTrackBarHelper.GetTrackBarValue(trackBar_OutputPowerSetting.Maximum, trackBar_OutputPowerSetting.Minimum);

			foreach (ComboBox comboBox in mComboBoxList)
			{
				PopulateComboBox(comboBox);
			}
			HandlePulseLengthVisibility(1, false);
			HandlePulseLengthVisibility(2, false);
			// With PHystUpper0 present, each of the three power modes gets an Upper and a Lower
			// label. Without it, the labels are rearranged so only three carry a power mode name
			// and the rest are blanked.
			if (TxSettingHelper.Exists(Setting.PHystUpper0))
			{
				label_PHystUpper0.Text = $"{comboBox_PowerMode.Items[0]} Upper";
				label_PHystLower0.Text = $"{comboBox_PowerMode.Items[0]} Lower";
				label_PHystUpper1.Text = $"{comboBox_PowerMode.Items[1]} Upper";
				label_PHystLower1.Text = $"{comboBox_PowerMode.Items[1]} Lower";
				label_PHystUpper2.Text = $"{comboBox_PowerMode.Items[2]} Upper";
				label_PHystLower2.Text = $"{comboBox_PowerMode.Items[2]} Lower";
			}
			else
			{
				label_PHystUpper0.Text = "";
				label_PHystLower0.Text = $"{comboBox_PowerMode.Items[0]}";
				label_PHystUpper1.Text = $"{comboBox_PowerMode.Items[1]}";
				label_PHystLower1.Text = $"{comboBox_PowerMode.Items[2]}";
				label_PHystUpper2.Text = "";
				label_PHystLower2.Text = "";
			}

			foreach (CheckBox checkBox in mCheckBoxList)
			{
				PopulateCheckBox(checkBox);
			}
			checkBox_EnableDualRate.Visible = TxSettingHelper.Exists(Setting.PulseRate2);
			// The dual-rate checkbox shows only when the transmitter has a second pulse rate. It
			// then restores the user's saved preference, and otherwise stays unchecked.
			checkBox_EnableDualRate.Checked = TxSettingHelper.Exists(Setting.PulseRate2) ? Properties.Settings.Default.ShowDualRate : false;

			PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
			// Battery life takes the trackbar position scaled by 10, e.g. a trackbar value of 7
			// passes 70.
			LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);

			// Access rules are applied last because the pulse length boxes' enabled state depends
			// on the "N/A" placeholder set by PopulateComboBox.
			ApplyAccessLevel(false);
			SendMessage(Handle, WM_SETREDRAW, true, 0);
			Refresh();
		}

		/// <summary>
		/// Handle populate label.
		/// </summary>
		/// <param name="label">The label</param>
		private void PopulateLabel(Label label)
		{
			// The label's name without "label_" picks which setting to show. Labels matching no
			// branch keep whatever text they had.
			var lbl = label.Name.Replace("label_", "");

			if (lbl == "ConfigValue" && TxSettingHelper.Exists(Setting.ConfigValue_L))
			{
				// The 32-bit config value is built from two 16-bit halves. For example, L = 0x1234
				// and H = 0x0001 give 0x00011234, shown as "00011234". A value of zero is shown as
				// blank.
				var configValue = TxSettingHelper.GetIntValue(Setting.ConfigValue_L);
				configValue |= TxSettingHelper.GetIntValue(Setting.ConfigValue_H) << 16;
				label.Text = configValue == 0 ? "" : configValue.ToString("X8");
			}
			else if (lbl == "ModelNo")
			{
				// Uses the ModelNo setting when the transmitter provides one, and otherwise falls
				// back to TxConfigValueHelper.GetModelNo().
				label.Text = TxSettingHelper.Exists(Setting.ModelNo) ? TxSettingHelper.GetSetting(Setting.ModelNo).StringValue : TxConfigValueHelper.GetModelNo();
			}
			else if (lbl == "SerialNo" && TxSettingHelper.Exists(Setting.SerialNo))
			{
				label.Text = TxSettingHelper.GetSetting(Setting.SerialNo).StringValue;
			}
			else if (lbl == "FirmwareVersion")
			{
				label.Text = TxSettingHelper.GetSetting(Setting.FirmwareVersion).StringValue;
			}
			else if (lbl == "BootloaderVersion")
			{
				if (TxSettingHelper.Exists(Setting.BootloaderVersion))
				{
					var temp = TxSettingHelper.GetSetting(Setting.BootloaderVersion).StringValue;
					// A bootloader version is shown only when its text contains "dornelin", ignoring
					// case. Otherwise the label is blanked.
					if (temp.ToLower().Contains("dornelin"))
					{
						label.Text = temp;
						return;
					}
				}
				label.Text = "";
			}
		}

		/// <summary>
		/// Handle populate combo box.
		/// </summary>
		/// <param name="comboBox">The combo box</param>
		private void PopulateComboBox(ComboBox comboBox)
		{
			var cb = comboBox.Name.Replace("comboBox_", "");
			// Items are added before SelectedIndex is set, because an index can only be selected
			// once it exists in the list. The list is expected to be empty here, since
			// ClearAllFormControls clears every combo box first.
			if (TxSettingHelper.Exists(cb))
			{
				if (cb == "DPTPressure")
				{
					// The activation pressure range depends on the device type. A null range means
					// no selectable pressure, so a single "N/A" item is shown instead.
					var range = GetPSActivationPressureComboBoxRange();
					if (range != null)
					{
						comboBox.Items.AddRange(range);
						comboBox.SelectedIndex = TxSettingHelper.GetSetting(cb).SelectedIndexOfValue;
					}
					else
					{
						comboBox.Items.Add("N/A");
						comboBox.SelectedIndex = 0;
					}
				}
				else
				{
					comboBox.Items.AddRange(TxSettingHelper.GetSetting(cb).Range);
					comboBox.SelectedIndex = TxSettingHelper.GetSetting(cb).SelectedIndexOfValue;
				}
				// Hysteresis combo boxes are shown only when their setting exists, and are hidden
				// otherwise.
				if (comboBox.Name.ToLower().Contains("physt"))
				{
					comboBox.Visible = true;
				}
			}
			else
			{
				// A missing setting gets one "N/A" item at index 0. ApplyAccessLevel checks for
				// this placeholder text on the pulse length boxes.
				comboBox.Items.Add("N/A");
				comboBox.SelectedIndex = 0;
				if (comboBox.Name.ToLower().Contains("physt"))
				{
					comboBox.Visible = false;
				}
			}
		}

		/// <summary>
		/// Handle populate check box.
		/// </summary>
		/// <param name="checkBox">The check box</param>
		private void PopulateCheckBox(CheckBox checkBox)
		{
			// hexValue stays 0 for a check box not listed in its branch, and masking with 0 always
			// leaves it unchecked.
			var hexValue = 0;
			var checkType = CheckType.None;
			if (checkBox.Name.Contains("Fitted"))
			{
				checkType = CheckType.Fitted;
			}
			else if (checkBox.Name.Contains("Enabled"))
			{
				checkType = CheckType.Enabled;
			}
			else if (checkBox.Name.Contains("Latching"))
			{
				checkType = CheckType.Latching;
			}
			switch (checkType)
			{
				case CheckType.Fitted:
					var fitted = "DeviceFitted";
					if (TxSettingHelper.Exists(fitted))
					{
						// Each device type owns one bit of the shared DeviceFitted value. For
						// example, a value of 0x05 checks the mechanical pressure switch (0x1) and
						// the magnetic (0x4) boxes. The same bit order is used for the Enabled and
						// Latching branches below.
						var valueFitted = TxSettingHelper.GetIntValue(fitted);
						if (checkBox == checkBox_MechanicalPsFitted)
						{
							hexValue = 0x1;
						}
						else if (checkBox == checkBox_DigitalPsFitted)
						{
							hexValue = 0x2;
						}
						else if (checkBox == checkBox_MagneticFitted)
						{
							hexValue = 0x4;
						}
						else if (checkBox == checkBox_SaltWaterFitted)
						{
							hexValue = 0x8;
						}
						else if (checkBox == checkBox_BwgpFitted)
						{
							hexValue = 0x10;
						}
						else if (checkBox == checkBox_DualRateFitted)
						{
							hexValue = 0x20;
						}
						else if (checkBox == checkBox_ArgfFitted)
						{
							hexValue = 0x40;
						}
						checkBox.Checked = (valueFitted & hexValue) > 0;
						// The early return skips the final reset, which is only for check boxes
						// whose setting is missing or whose name matched no type.
						return;
					}
					break;
				case CheckType.Enabled:
					var enabled = "DeviceEnabled";
					if (TxSettingHelper.Exists(enabled))
					{
						var valueEnabled = TxSettingHelper.GetIntValue(enabled);
						if (checkBox == checkBox_MechanicalPsEnabled)
						{
							hexValue = 0x1;
						}
						else if (checkBox == checkBox_DigitalPsEnabled)
						{
							hexValue = 0x2;
						}
						else if (checkBox == checkBox_MagneticEnabled)
						{
							hexValue = 0x4;
						}
						else if (checkBox == checkBox_SaltWaterEnabled)
						{
							hexValue = 0x8;
						}
						else if (checkBox == checkBox_BwgpEnabled)
						{
							hexValue = 0x10;
						}
						else if (checkBox == checkBox_DualRateEnabled)
						{
							hexValue = 0x20;
						}
						else if (checkBox == checkBox_ArgfEnabled)
						{
							hexValue = 0x40;
						}
						checkBox.Checked = (valueEnabled & hexValue) > 0;
						return;
					}
					break;
				case CheckType.Latching:
					var latching = "DeviceLatching";
					if (TxSettingHelper.Exists(latching))
					{
						var valueLatching = TxSettingHelper.GetIntValue(latching);
						if (checkBox == checkBox_MechanicalPsLatching)
						{
							hexValue = 0x1;
						}
						else if (checkBox == checkBox_DigitalPsLatching)
						{
							hexValue = 0x2;
						}
						else if (checkBox == checkBox_MagneticLatching)
						{
							hexValue = 0x4;
						}
						else if (checkBox == checkBox_SaltWaterLatching)
						{
							hexValue = 0x8;
						}
						else if (checkBox == checkBox_BwgpLatching)
						{
							hexValue = 0x10;
						}
						else if (checkBox == checkBox_DualRateLatching)
						{
							hexValue = 0x20;
						}
						else if (checkBox == checkBox_ArgfLatching)
						{
							hexValue = 0x40;
						}
						checkBox.Checked = (valueLatching & hexValue) > 0;
						return;
					}
					break;
				default:
					break;
			}
			// Reached when the name matched no type or the bitfield setting does not exist: the
			// box is unchecked and disabled.
			checkBox.Checked = checkBox.Enabled = false;
		}

		/// <summary>
		/// Get range value for pressure switch activation pressure.
		/// </summary>
		/// <returns>The range value</returns>
		private string[] GetPSActivationPressureComboBoxRange()
		{
			string[] range;
			// Sets the DPTPressure maximum from the device type before reading its Range. Types 1,
			// 2 and 6 give maxima of 100, 200 and 600, and any other non-zero type gives 65535.
			// Type 0 sets the maximum to 0 and returns null.
			switch (TxSettingHelper.GetIntValue(Setting.DeviceTypes))
			{
				case 0:
					TxSettingHelper.GetSetting(Setting.DPTPressure).IntMaxValue = 0;
					_ = TxSettingHelper.GetSetting(Setting.DPTPressure).Range;
					range = null;
					break;
				case 1:
					TxSettingHelper.GetSetting(Setting.DPTPressure).IntMaxValue = 100;
					range = TxSettingHelper.GetSetting(Setting.DPTPressure).Range;
					break;
				case 2:
					TxSettingHelper.GetSetting(Setting.DPTPressure).IntMaxValue = 200;
					range = TxSettingHelper.GetSetting(Setting.DPTPressure).Range;
					break;
				case 6:
					TxSettingHelper.GetSetting(Setting.DPTPressure).IntMaxValue = 600;
					range = TxSettingHelper.GetSetting(Setting.DPTPressure).Range;
					break;
				default:
					TxSettingHelper.GetSetting(Setting.DPTPressure).IntMaxValue = 65535;
					range = TxSettingHelper.GetSetting(Setting.DPTPressure).Range;
					break;
			}
			return range;
		}

		/// <summary>
		/// Clear all DorneLin display controls to their default state.
		/// </summary>
		private void ClearAllFormControls()
		{
			// Only the model, firmware, serial and config value labels are blanked and disabled.
			// Other labels keep their text until PopulateLabel rewrites them.
			SendMessage(Handle, WM_SETREDRAW, false, 0);

			foreach (Label label in mLabelList)
			{
				if (label.Name == "label_ModelNo" || label.Name == "label_FirmwareVersion" || label.Name == "label_SerialNo" || label.Name == "label_ConfigValue")
				{
					label.Enabled = false;
					label.Text = "";
				}
			}
			foreach (ComboBox comboBox in mComboBoxList)
			{
				comboBox.Enabled = false;
				// Clearing the items matters because PopulateComboBox appends to the list. Without
				// this, every repopulation would duplicate the entries.
				comboBox.Items.Clear();
			}
			foreach (CheckBox checkBox in mCheckBoxList)
			{
				checkBox.Enabled = false;
				checkBox.Checked = false;
			}
			trackBar_OutputPowerSetting.Enabled = false;
			label_Range.Text = textBox_VBatResult.Text = label_BatteryLifeRate2.Text = label_BatteryLifeRate1.Text = "";
			ClearCharts();

			SendMessage(Handle, WM_SETREDRAW, true, 0);
			Refresh();
		}

		/// <summary>
		/// Disable all form controls
		/// </summary>
		private void DisableAllFormControls()
		{
			// Unlike ClearAllFormControls, this keeps the displayed values and selections and only
			// disables the controls.
			SendMessage(Handle, WM_SETREDRAW, false, 0);
			foreach (Label label in mLabelList)
			{
				if (label.Name == "label_ModelNo" || label.Name == "label_FirmwareVersion" || label.Name == "label_SerialNo" || label.Name == "label_ConfigValue")
				{
					label.Enabled = false;
				}
			}
			foreach (ComboBox comboBox in mComboBoxList)
			{
				comboBox.Enabled = false;
			}
			foreach (CheckBox checkBox in mCheckBoxList)
			{
				checkBox.Enabled = false;
			}
			trackBar_OutputPowerSetting.Enabled = false;
			SendMessage(Handle, WM_SETREDRAW, true, 0);
			Refresh();
		}

		#endregion

		#region Disconnect

		private async Task DisconnectAsync()
		{
			// DisconnectAsync may run off the UI thread. In that case the banner update is posted
			// to the form's thread with BeginInvoke instead of touching the label directly.
			if (label_ConfigBanner.InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					label_ConfigBanner.ForeColor = InfoColor;
					label_ConfigBanner.Text = "Disconnecting";
				}));
			}
			else
			{
				label_ConfigBanner.ForeColor = InfoColor;
				label_ConfigBanner.Text = "Disconnecting";
			}
			// The heartbeat service is awaited before the serial link is closed. The connected
			// flag is cleared only after DisconnectTxAsync completes.
			await HeartbeatServiceCompletion();
			await GlobalConfig.SerialProtocol.DisconnectTxAsync();
			GlobalConfig.TxIsConnected = false;
			// Each BLE connection control is disconnected only if it reports an active device, so
			// one, both or neither may be closed.
			if (bleDongleConnectionControl.ConnectedToBleDevice)
			{
				await bleDongleConnectionControl.DisconnectFromTxAsync();
			}
			if (bleWindowsConnectionControl.ConnectedToBleDevice)
			{
				await bleWindowsConnectionControl.DisconnectFromTxAsync();
			}
			// Runs last, after every link is closed, so the form returns to its disconnected
			// layout.
			await ShowTxDisconnectedFormAsync();
		}
		#endregion

		#region Display

		/// <summary>
		/// Display connected Tx controls on the form.
		/// </summary>
		private void ShowTxConnectedForm()
		{
			// Chained assignment: every control in the chain is set to the rightmost value.
			label_BatteryLifeRate2.Enabled = button_Disconnect.Enabled = label_BatteryLifeRate1.Enabled = label_Range.Enabled = true;
			label_ConnectionBanner.Text = "DorneLin Connected";
			label_ConnectionBanner.ForeColor = PositiveColor;
			// Raw Tx data and custom value editing are available only at Debug level.
			groupBox_ModbusTxData.Enabled = groupBox_LegacyTxData.Enabled = groupBox_AssignCustomValue.Enabled = mCurrentAccessLevel == AccessLevel.Debug;

			comboBox_CustomNewValueProperty.Items.Clear();
			// Only Int settings are offered for custom values. On Modbus connections they are
			// further limited to holding registers.
			foreach (var temp in GlobalConfig.ConnectedTx.TxSettings)
			{
				if (temp.Value.SettingType == SettingType.Int)
				{
					if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus && temp.Value.RegisterType == RegisterType.HoldingRegister)
					{
						comboBox_CustomNewValueProperty.Items.Add(temp.Key);
					}
					else if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
					{
						comboBox_CustomNewValueProperty.Items.Add(temp.Key);
					}
				}
			}
			textBox_CustomNewValue.Text = "0";
			// Showing the config panel also hides the connection and firmware panels.
			ShowConfigPanel();
		}

		/// <summary>
		/// Display disconnected Tx controls on the form.
		/// </summary>
		private async Task ShowTxDisconnectedFormAsync()
		{
			DisableAllFormControls();
			// Besides what DisableAllFormControls covers, the buttons, battery life labels and
			// debug group boxes are also disabled before returning to the connection panel.
			label_BatteryLifeRate2.Enabled = button_Disconnect.Enabled = button_Sync.Enabled = button_ReadBatteryVoltage.Enabled = label_BatteryLifeRate1.Enabled = label_Range.Enabled = groupBox_LegacyTxData.Enabled = groupBox_ModbusTxData.Enabled = groupBox_AssignCustomValue.Enabled = false;
			label_ConnectionBanner.Text = "Not Connected";
			label_ConnectionBanner.ForeColor = NegativeForegroundColor;
			await ShowConnectionPanelAsync();
		}

		/// <summary>
		/// Display connecting Tx controls on the form.
		/// </summary>
		private void ShowBusyProcessingForm()
		{
			// Locks all editable controls while an operation is in progress. Nothing here
			// re-enables them, so a later call such as ApplyAccessLevel has to do that.
			button_Disconnect.Enabled = button_Sync.Enabled = button_ReadBatteryVoltage.Enabled = label_ConfigValue.Enabled = label_ModelNo.Enabled = label_SerialNo.Enabled = label_FirmwareVersion.Enabled = trackBar_OutputPowerSetting.Enabled = false;
			foreach (ComboBox comboBox in mComboBoxList)
			{
				comboBox.Enabled = false;
			}
			foreach (CheckBox checkBox in mCheckBoxList)
			{
				checkBox.Enabled = false;
			}
		}

		/// <summary>
		/// Display sync statuses
		/// </summary>
		private void ShowSyncStatus()
		{
			if (TxSettingHelper.GetNumberOfSettingsUserHasChanged() > 0)
			{
				button_Sync.Enabled = true;
				label_ConfigBanner.ForeColor = NegativeForegroundColor;
				label_ConfigBanner.Text = "Configuration NOT Synced";
				// Update repaints the banner immediately rather than waiting for the next paint
				// cycle, so the status shows even if the UI thread stays busy afterwards.
				label_ConfigBanner.Update();
			}
			else
			{
				button_Sync.Enabled = false;
				label_ConfigBanner.ForeColor = PositiveColor;
				label_ConfigBanner.Text = "Configuration Synced";
				label_ConfigBanner.Update();
			}
		}

		/// <summary>
		/// Display dual rate controls on the form.
		/// </summary>
		private void ShowDualRateMode()
		{
			// Every rate-2 control's visibility follows the dual-rate checkbox.
			label_RateUnits.Visible = label_LengthUnits.Visible = label_Rate2.Visible = label_Rate1.Visible = chart_PulseScheme2.Visible = label_BatteryLifeRate2.Visible = checkBox_EnableDualRate.Checked;
			comboBox_PulseLength2.Visible = comboBox_PulseRate2.Visible = checkBox_EnableDualRate.Checked;
			if (checkBox_EnableDualRate.Checked)
			{
				// In dual-rate mode the first chart takes half of the panel's height, leaving room
				// for the second chart.
				chart_PulseScheme1.Height = panel_PulseSchemes.Height / 2;
				// The " (RATE 1)" suffix is added only when the first battery life entry is not
				// -1. Battery life is then recalculated from the trackbar value times 10, as in
				// PopulateFormControls.
				if (LifetimeRangeHelper.BatteryLife[0] != -1)
				{
					label_BatteryLifeRate1.Text = label_BatteryLifeRate1.Text + " (RATE 1)";
					label_BatteryLifeRate1.ForeColor = BrandDarkBackground;
					LifetimeRangeHelper.CalculateBatteryLife(trackBar_OutputPowerSetting.Value * 10);
				}
			}
			else
			{
				chart_PulseScheme1.Height = panel_PulseSchemes.Height;
				// Removes the suffix added in dual-rate mode, so switching back and forth does not
				// pile up repeated suffixes.
				label_BatteryLifeRate1.Text = label_BatteryLifeRate1.Text.Replace(" (RATE 1)", "") ?? "";
				label_BatteryLifeRate1.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Clear the charts.
		/// </summary>
		private void ClearCharts()
		{
			// Both charts store their data in a series named "Series1". Only the points are
			// removed, so the series and its styling remain.
			chart_PulseScheme1.Series["Series1"].Points.Clear();
			chart_PulseScheme2.Series["Series1"].Points.Clear();
		}

		#endregion

		#region Panels

		private async Task ShowConnectionPanelAsync()
		{
			pictureBox_ConnectionBannerLeft.BackColor = pictureBox_ConnectionBannerRight.BackColor = label_ConnectionBanner.BackColor = BrandDarkBackground;
			// A panel is shown by giving its table row a fixed or percentage size and hidden by
			// setting the row to AutoSize, which lets the invisible row collapse. The connection
			// tab control gets a fixed height of 481.
			var row = tableLayoutPanel_MainView.GetRow(tabControl_CommsInterface);
			tabControl_CommsInterface.Visible = true;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.Absolute;
			tableLayoutPanel_MainView.RowStyles[row].Height = 481;
			HideConfigPanel();
			HideFirmwarePanel();
			// Re-enables the connection interface for whichever communications tab is currently
			// selected.
			await EnableConnectionInterfaceAsync(tabControl_CommsInterface.SelectedIndex);
		}

		private void HideConnectionPanel()
		{
			pictureBox_ConnectionBannerLeft.BackColor = pictureBox_ConnectionBannerRight.BackColor = label_ConnectionBanner.BackColor = BrandDarkBackground;
			var row = tableLayoutPanel_MainView.GetRow(tabControl_CommsInterface);
			tabControl_CommsInterface.Visible = false;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.AutoSize;
		}

		private void ShowConfigPanel()
		{
			// The banner row is fixed at 40 and the config panel row takes 100 percent, filling
			// the remaining height. The other two panels are then hidden, so only this view shows.
			pictureBox_ConfigBannerLeft.BackColor = pictureBox_ConfigBannerRight.BackColor = label_ConfigBanner.BackColor = BrandDarkBackground;
			var row = tableLayoutPanel_MainView.GetRow(tableLayoutPanel_ConfigBanner);
			tableLayoutPanel_ConfigBanner.Visible = true;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.Absolute;
			tableLayoutPanel_MainView.RowStyles[row].Height = 40;
			row = tableLayoutPanel_MainView.GetRow(tableLayoutPanel_ConfigPanel);
			tableLayoutPanel_ConfigPanel.Visible = true;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.Percent;
			tableLayoutPanel_MainView.RowStyles[row].Height = 100;
			HideConnectionPanel();
			HideFirmwarePanel();
		}

		private void HideConfigPanel()
		{
			pictureBox_ConfigBannerLeft.BackColor = pictureBox_ConfigBannerRight.BackColor = label_ConfigBanner.BackColor = BrandDarkBackground;
			// Hiding the config panel also resets the banner to a neutral "Configuration" text, so
			// an old sync status is not shown when the panel reappears.
			label_ConfigBanner.ForeColor = NegativeForegroundColor;
			label_ConfigBanner.Text = "Configuration";
			var row = tableLayoutPanel_MainView.GetRow(tableLayoutPanel_ConfigBanner);
			tableLayoutPanel_ConfigBanner.Visible = false;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.AutoSize;
			row = tableLayoutPanel_MainView.GetRow(tableLayoutPanel_ConfigPanel);
			tableLayoutPanel_ConfigPanel.Visible = false;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.AutoSize;
		}

		private void ShowFirmwarePanel()
		{
			// Mirrors ShowConfigPanel for the firmware banner and upload control, hiding the
			// connection and config panels.
			pictureBox_FirmwareBannerLeft.BackColor = pictureBox_FirmwareBannerRight.BackColor = label_FirmwareBanner.BackColor = BrandDarkBackground;
			var row = tableLayoutPanel_MainView.GetRow(tableLayoutPanel_FirmwareBanner);
			tableLayoutPanel_FirmwareBanner.Visible = true;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.Absolute;
			tableLayoutPanel_MainView.RowStyles[row].Height = 40;
			row = tableLayoutPanel_MainView.GetRow(firmwareUploadControl);
			firmwareUploadControl.Visible = true;
			tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.Percent;
			tableLayoutPanel_MainView.RowStyles[row].Height = 100;
			HideConnectionPanel();
			HideConfigPanel();
		}
		#endregion
	}
}
