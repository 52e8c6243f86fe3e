/*
 * Handles the form's button clicks, text-box input and shutdown: mode switching, connecting and
 * syncing, screenshots, folder choices, manual Modbus and legacy serial sends, custom setting
 * values, chart zoom and password-driven access levels. Most handlers read or change the shared
 * GlobalConfig state and the helper classes (TxSettingHelper, PulseChartHelper, SerialPortHelper)
 * rather than talking to hardware directly. Shutdown runs as a two-pass close: the first
 * FormClosing call is cancelled while async teardown runs, then Close() is called again once
 * mFormReadyToClose is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Deployment.Application;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;
using HelperLibrary;
using HelperLibrary.EventArg;
using ZenriNix;
using ZenriNix.Helpers;
using ZenriNix.Helpers.PulseChartHelp;
using ZenriNix.Helpers.TxSettingHelp;
using ZenriNix.Helpers.LifetimeRangeHelp;
using ZenriNix.Protocols;
using Timer = System.Timers.Timer;

namespace DorneLinConfig
{
    public partial class DorneLinConfigForm : Form
    {
        /// <summary>
        /// Runs twice per close. On the first pass mFormReadyToClose is false, so the close is
        /// cancelled and mFormClosing blocks any other pass from starting teardown while the awaits
        /// below are pending. On the second pass, triggered by the Close() at the end, the close is
        /// not cancelled, and the method returns early because mFormClosing is already true.
        /// </summary>
        private async void DorneLinConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!mFormReadyToClose)
                e.Cancel = true;

            if (mFormClosing)
                return;

            mFormClosing = true;
            mNotification.Dispose();

            // If the password box holds one of four codes, the stored password setting is replaced
            // and saved, so the chosen access level comes back on the next start. Any other text
            // leaves the saved setting unchanged.
            switch (textBox_Password.Text)
            {
                case "@US":
                    Properties.Settings.Default.Password = "123";
                    Properties.Settings.Default.Save();
                    break;
                case "@AD":
                    Properties.Settings.Default.Password = _AdvancedPassword;
                    Properties.Settings.Default.Save();
                    break;
                case "@MN":
                    Properties.Settings.Default.Password = _ManufacturePassword;
                    Properties.Settings.Default.Save();
                    break;
                case "@DB":
                    Properties.Settings.Default.Password = _DebugPassword;
                    Properties.Settings.Default.Save();
                    break;
                default:
                    break;
            }

            // Waits for any running heartbeat work before tearing down, so that it does not use
            // the serial protocol while it is being disconnected.
            await HeartbeatServiceCompletion();
            
            // Disconnect Events
            mHeartbeatTimer.Elapsed -= HeartbeatTimer_Elapsed;
            // Handlers are detached before the transmitter, bootloader and BLE links are shut down
            // below, so events raised during teardown do not reach controls on a closing form.
            Protocol.SerialError -= DisplayErrorMessageBox;
            Protocol.NewSerialDataReceived -= UpdateDebugTextBox;
            NewTransmitterConnected -= NewTxConnected;
            PulseChartHelper.ChartDataReady -= ChartUpdated;
            LifetimeRangeHelper.BatteryLifeUpdated -= BatteryLifeUpdated;
            SerialPortHelper.SerialPort.DataReceived -= OnAsyncUsbEndcapDataReceived;
            FirmwareUploadControl.TxConnected -= FirmwareUpload_TxConnected;
            FirmwareUploadControl.TxDisconnected -= FirmwareUpload_TxDisconnected;
            FirmwareUploadControl.DataTxdOrRxd -= UpdateDebugTextBox;
            BleDongleConnectionControl.TxConnected -= NewBleTxConnected;
            BleDongleConnectionControl.ConnectionTimedOut -= BleConnectionTimedOut;
            BluetoothInterface.DataReceived -= OnAsyncBleDataReceived;
            BleWindowsConnectionControl.TxConnected -= NewBleTxConnected;
            BleWindowsConnectionControl.ConnectionTimedOut -= BleConnectionTimedOut;
            WindowsBleConnector.DataReceived -= OnAsyncBleDataReceived;

            GlobalConfig.TxConnected -= GlobalConfig_TxConnected;
            GlobalConfig.AppModeChanged -= AppModeChanged;
            GlobalConfig.ConnectionInterfaceChanged -= ConnectionInterfaceChanged;
            tabControl_CommsInterface.SelectedIndexChanged -= TabControl_CommsInterface_SelectedIndexChanged;

            // A connected transmitter is disconnected through the protocol first, and the shared
            // flag is cleared so other code sees the link as gone.
            if (GlobalConfig.TxIsConnected)
            {
                await GlobalConfig.SerialProtocol.DisconnectTxAsync();
                GlobalConfig.TxIsConnected = false;
            }

            // After the cancel request, the loop polls UploadInProgress every 100 ms on a
            // thread-pool thread, so the UI thread stays free while the upload winds down.
            if (firmwareUploadControl.UploadInProgress)
            {
                firmwareUploadControl.CancelUpload();

                await Task.Run(() =>
                {
                    while (firmwareUploadControl.UploadInProgress)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                });
            }

            if (firmwareUploadControl.TxIsConnected)
            {
                await firmwareUploadControl.DisconnectFromBootloaderAsync();
            }

            // Both BLE interfaces are terminated whether or not they were used.
            await bleDongleConnectionControl.TerminateInterfaceAsync();
            await bleWindowsConnectionControl.TerminateInterfaceAsync();

            if (SerialPortHelper.PortIsOpen)
                SerialPortHelper.ClosePort();

            // Setting this flag before Close() lets the second FormClosing pass finish the close.
            mFormReadyToClose = true;

            Close();
        }

        /// <summary>
        /// Hover highlight: entering a button paints it with the secondary brand colour, and
        /// leaving restores the dark background.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            HandleButtonMouseOver(sender as Control, BrandSecondary);
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            HandleButtonMouseOver(sender as Control, BrandDarkBackground);
        }

        /// <summary>
        /// Mode changes are ignored while a connection is in progress or a transmitter is linked,
        /// whether in config mode or through the bootloader.
        /// </summary>
        private void ConfigModeButton_Click(object sender, EventArgs e)
        {
            if (GlobalConfig.Connecting || GlobalConfig.TxIsConnected || firmwareUploadControl.TxIsConnected)
                return;

            GlobalConfig.AppMode = AppMode.Config;
        }

        private void FirmwareModeButton_Click(object sender, EventArgs e)
        {
            if (GlobalConfig.Connecting || GlobalConfig.TxIsConnected || firmwareUploadControl.TxIsConnected)
                return;

            GlobalConfig.AppMode = AppMode.FirwareUpdate;
        }

        /// <summary>
        /// The button is disabled first so a second click cannot start another disconnect while
        /// this one is awaiting. It is re-enabled only if the user keeps the connection.
        /// </summary>
        private async void Button_Disconnect_Click(object sender, EventArgs e)
        {
            button_Disconnect.Enabled = false;
            // The prompt appears only when at least one setting has been changed and not saved. No
            // is the default button, so pressing Enter keeps the connection.
            if (TxSettingHelper.GetNumberOfSettingsUserHasChanged() > 0 &&
                MessageBox.Show(@"Transmitter settings have been changed but have not been saved." +
                                "\n\nIf you disconnect now these changes will not be applied." +
                                "\n\nAre you sure you want to disconnect?",
                    AppName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                button_Disconnect.Enabled = true;
                return;
            }

            await DisconnectAsync();
        }

        /// <summary>
        /// Settings are written while the transmitter is still connected, and the disconnect runs
        /// only after the save completes.
        /// </summary>
        private async void Button_Sync_Click(object sender, EventArgs e)
        {
            ShowBusyProcessingForm();
            await SaveSettingsAsync();
            await DisconnectAsync();
        }

        private void Button_LegacyTxSend_Click(object sender, EventArgs e)
        {
            // Legacy text is sent only when the link is not Modbus. The box is cleared after
            // sending.
            if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
            {
                GlobalConfig.SerialProtocol.SendLegacySerialData(textBox_LegacyTxData.Text, 0);
                textBox_LegacyTxData.Text = "";
            }
        }

        private void Button_ClearRxData_Click(object sender, EventArgs e)
        {
            textBox_DebugRxData.Clear();
        }

        private void Button_LogFolderDialog_Click(object sender, EventArgs e)
        {
            // The stored value "default" stands for the user's Desktop folder. Any other value is
            // used as a path.
            if (Properties.Settings.Default.LogFolder == "default")
            {
                mFolderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                mFolderBrowserDialog.SelectedPath = Properties.Settings.Default.LogFolder;
            }

            // The dialog result is not checked. Whatever SelectedPath holds after the dialog
            // closes is saved.
            mFolderBrowserDialog.ShowDialog();

            Properties.Settings.Default.LogFolder = mFolderBrowserDialog.SelectedPath;
            Properties.Settings.Default.Save();
        }

        private void Button_ScreenCaptureFolderDialog_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.ScreenCaptureFolder == "default")
            {
                mFolderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                mFolderBrowserDialog.SelectedPath = Properties.Settings.Default.ScreenCaptureFolder;
            }

            // Shares mFolderBrowserDialog with the log-folder button, and sets the description
            // here before showing it.
            mFolderBrowserDialog.Description = @"Screenshot save location:";
            mFolderBrowserDialog.ShowDialog();

            Properties.Settings.Default.ScreenCaptureFolder = mFolderBrowserDialog.SelectedPath;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves a PNG of the form's screen area with a timestamp in the title bar, then restores
        /// the original title.
        /// </summary>
        private void Button_ScreenCapture_Click(object sender, EventArgs e)
        {
            string screenShotPath;
            if (Properties.Settings.Default.ScreenCaptureFolder == "default")
            {
                screenShotPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                screenShotPath = Properties.Settings.Default.ScreenCaptureFolder;
            }

            var originalText = Text;

            // At the standard width, everything after the first '|' is replaced with the time. For
            // example, "Name | X" becomes "Name | <time>". If there is no '|', IndexOf gives -1,
            // Remove(0) empties the string, and the title becomes " <time>". At other widths, " |
            // <time>" is appended to the full title.
            if (Width == _StandardFormWidth)
            {
                Text = originalText.Remove(originalText.IndexOf('|') + 1) + @" " +
                       DateTimeHelper.GetDisplayDateTime();
            }
            else
            {
                Text = originalText + @" | " + DateTimeHelper.GetDisplayDateTime();
            }

            try
            {
                using Bitmap myImage = new Bitmap(Width-20,Height-11);
                using Graphics graphics = Graphics.FromImage(myImage);
                // Copies pixels from the screen at the form's location, offset 10 px right and 1
                // px down. Anything on top of the form appears in the image.
                graphics.CopyFromScreen(Location.X+10,Location.Y + 1,0,0, new Size(Width-10,Height-11),CopyPixelOperation.SourceCopy);
                
                // The file name is built from a timestamp and AppName, so each capture gets its
                // own file.
                var fileName = screenShotPath + "\\" + DateTimeHelper.GetFileNameDateTime() + " " +
                               AppName + " Screenshot.png";
                myImage.Save(fileName);
                DisplayNotification("Screenshot saved to:\n" + screenShotPath);
            }
            catch (Exception)
            {
                MessageBox.Show(@"Please select a valid save folder and try again.", AppName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs on both success and failure, so the timestamped title is always removed.
            Text = originalText;
        }

        private async void Button_ReadBatteryVoltage_Click(object sender, EventArgs e)
        {
            // The voltage is read only on non-Modbus links. The result box is cleared first so a
            // stale value is not shown while the read runs.
            if (GlobalConfig.ConnectedTxProtocol!=ProtocolType.Modbus)
            {
                textBox_VBatResult.Text = "";
                ShowBusyProcessingForm();
                await GetVBatAsync();
            }
        }

        private async void Button_ModbusTxSend_Click(object sender, EventArgs e)
        {
            if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
            {
                // Waits for heartbeat work to finish before the manual request. The heartbeat
                // timer is restarted after the request, whichever branch ran.
                await HeartbeatServiceCompletion();
                // The slave address is parsed as decimal, while the function code, start address
                // and quantity/value are parsed as hex. For example, a function code of "03" with
                // address "0010" reads holding registers starting at register 16.
                byte txSlaveAddress = Convert.ToByte(textBox_ModbusTxSlaveAddresss.Text);
                byte txFunctionCode = byte.Parse(textBox_ModbusTxFunctionCode.Text, NumberStyles.HexNumber);
                ushort txStartingAddress = ushort.Parse(textBox_ModbusTxAddress.Text, NumberStyles.HexNumber);
                ushort txQtyValue = ushort.Parse(textBox_ModbusTxQtyValue.Text, NumberStyles.HexNumber);
                // Only function codes 01, 03, 04, 05 and 06 are sent. For the write codes 05 and
                // 06, the quantity/value field is passed as the value to write.
                if (txFunctionCode == 0x01)
                {
                    await ModbusApi.ReadCoilsAsync(txSlaveAddress, txStartingAddress, txQtyValue);
                }
                else if (txFunctionCode == 0x03)
                {
                    await ModbusApi.ReadMultipleHoldingRegistersAsync(txSlaveAddress, txStartingAddress,
                        txQtyValue);
                }
                else if (txFunctionCode == 0x04)
                {
                    await ModbusApi.ReadMultipleInputRegistersAsync(txSlaveAddress, txStartingAddress,
                        txQtyValue);
                }
                else if (txFunctionCode == 0x05)
                {
                    await ModbusApi.WriteSingleCoilAsync(txSlaveAddress, txStartingAddress, txQtyValue);
                }
                else if (txFunctionCode == 0x06)
                {
                    await ModbusApi.WriteHoldingRegisterAsync(txSlaveAddress, txStartingAddress,
                        txQtyValue);
                }
                else
                {
                    MessageBox.Show("MODBUS function " + textBox_ModbusTxFunctionCode.Text + " not supported.",
                        AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Whatever ModbusApi.ModbusMessage holds is echoed to the debug box, including
                // after the unsupported-code message.
                UpdateDebugTextBox(this,new StringEventArgs(ModbusApi.ModbusMessage));
                mHeartbeatTimer.Start();
            }
        }

        /// <summary>
        /// Writes a typed integer into a named transmitter setting after a range check. The form is
        /// then refreshed and the sync status updated.
        /// </summary>
        private void Button_SetCustomNewValue_Click(object sender, EventArgs e)
        {
            if (comboBox_CustomNewValueProperty.Text != null && textBox_CustomNewValue.Text != null)
            {
                string name = comboBox_CustomNewValueProperty.Text;
                int value = Convert.ToInt32(textBox_CustomNewValue.Text);
                int maxValue;
                int minValue = 0;
                // Names not known to TxSettingHelper are silently ignored.
                if (TxSettingHelper.Exists(name))
                {
                    // For Modbus, the upper limit comes from the register shape: coil 1, word
                    // 0xffff (65535), otherwise byte 0xff (255), with a minimum of 0. Other
                    // protocols use the setting's own IntMinValue and IntMaxValue.
                    if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
                    {
                        if (TxSettingHelper.GetSetting(name).RegisterType == RegisterType.Coil)
                        {
                            maxValue = 1;
                        }
                        else if (TxSettingHelper.GetSetting(name).RegisterByte == RegisterByte.Word)
                        {
                            maxValue = 0xffff;
                        }
                        else
                        {
                            maxValue = 0xff;
                        }
                    }
                    else
                    {
                        maxValue = TxSettingHelper.GetSetting(name).IntMaxValue;
                        minValue = TxSettingHelper.GetSetting(name).IntMinValue;
                    }


                    // A value above the maximum is reported first. For example, 300 on a byte
                    // register shows "Maximum possible value for this setting is 255" and nothing
                    // is written.
                    if (value > maxValue)
                    {
                        MessageBox.Show(string.Format("Maximum possible value for this setting is {0}.", maxValue),
                            AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (value < minValue)
                    {
                        MessageBox.Show(string.Format("Minimum possible value for this setting is {0}.", minValue),
                            AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        TxSettingHelper.SetIntValue(name, value);
                        PopulateFormControls();
                        ShowSyncStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Zoom works only once the chart has points. Each click shortens the displayed time by one
        /// second, but not below MinChartZoomTime. The label and chart values are recalculated even
        /// when the limit stops the change.
        /// </summary>
        private void Button_ZoomIn_Click(object sender, EventArgs e)
        {
            if (chart_PulseScheme1.Series["Series1"].Points.Count != 0)
            {
                {
                    if (PulseChartHelper.ChartTime > PulseChartHelper.MinChartZoomTime)
                    {
                        PulseChartHelper.ChartTime--;
                    }

                    label_ChartTime.Text = $"{PulseChartHelper.ChartTime}s";
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                }
            }
        }

        /// <summary>
        /// Zoom out lengthens the displayed time by one second per click, up to MaxChartZoomTime.
        /// For example, at 5 s with a maximum of 6, two clicks give 6 s then stay at 6 s.
        /// </summary>
        private void Button_ZoomOut_Click(object sender, EventArgs e)
        {
            if (chart_PulseScheme1.Series["Series1"].Points.Count != 0)
            {
                {
                    if (PulseChartHelper.ChartTime < PulseChartHelper.MaxChartZoomTime)
                    {
                        PulseChartHelper.ChartTime++;
                    }

                    label_ChartTime.Text = $"{PulseChartHelper.ChartTime}s";
                    PulseChartHelper.CalculateChartValues(CHART_AMPLITUDE_PERCENT);
                }
            }
        }

        /// <summary>
        /// Setting Handled to true drops the key before it reaches the box. Character 8 is the
        /// backspace.
        /// </summary>
        private void TextBox_ModbusTx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Hexadecimals "0-F or 0-f" and BackSpace are allowed.
            if (!char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar < 'A' || e.KeyChar > 'F')
                {
                    if (e.KeyChar < 'a' || e.KeyChar > 'f')
                    {
                        if (e.KeyChar != (char) 8)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The slave address is decimal, so hex letters are blocked here, unlike the other Modbus
        /// fields.
        /// </summary>
        private void TextBox_ModbusTxSlaveAddresss_KeyPress(object sender, KeyPressEventArgs e)
        {
            // only Numbers and BackSpace are allowed.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char) 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Left-pads with zeros up to MaxLength when focus leaves. For example, "3" in a box with
        /// MaxLength 4 becomes "0003".
        /// </summary>
        private void TextBox_ModbusTx_Leave(object sender, EventArgs e)
        {
            var txtBox = (TextBox) sender;
            txtBox.Text = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
        }

        /// <summary>
        /// Checks the password only when exactly three characters are present, so typing in between
        /// has no effect. An unmatched three-character entry drops to the customer level.
        /// </summary>
        private void TextBox_Password_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Password.TextLength == 3)
            {
                // The debug level clears both BLE name filters, so all devices are listed. It also
                // widens the form and enables the raw-data and custom-value groups only while a
                // transmitter is connected.
                if (textBox_Password.Text == _DebugPassword)
                {
                    WindowsBleWatcher.NameFilter = null;
                    BleDongleHelper.NameFilter = null;
                    Width = _DebugModeFormWidth;
                    mCurrentAccessLevel = AccessLevel.Debug;

                    if (GlobalConfig.TxIsConnected)
                    {
                        groupBox_LegacyTxData.Enabled = true;
                        groupBox_ModbusTxData.Enabled = true;
                        groupBox_AssignCustomValue.Enabled = true;
                    }
                    else
                    {
                        groupBox_LegacyTxData.Enabled = false;
                        groupBox_ModbusTxData.Enabled = false;
                        groupBox_AssignCustomValue.Enabled = false;
                    }
                }
                else if (textBox_Password.Text == _ManufacturePassword)
                {
                    // The manufacture and advanced levels restore the BLE name filter, use the
                    // advanced form width and keep the debug groups disabled. Only the stored
                    // access level differs between them.
                    WindowsBleWatcher.NameFilter = _BleDeviceFilter;
                    BleDongleHelper.NameFilter = _BleDeviceFilter;
                    Width = _AdvancedSettingFormWidth;
                    mCurrentAccessLevel = AccessLevel.Manufacture;

                    groupBox_LegacyTxData.Enabled = false;
                    groupBox_ModbusTxData.Enabled = false;
                    groupBox_AssignCustomValue.Enabled = false;
                }
                else if (textBox_Password.Text == _AdvancedPassword)
                {
                    WindowsBleWatcher.NameFilter = _BleDeviceFilter;
                    BleDongleHelper.NameFilter = _BleDeviceFilter;
                    Width = _AdvancedSettingFormWidth;
                    mCurrentAccessLevel = AccessLevel.Advanced;

                    groupBox_LegacyTxData.Enabled = false;
                    groupBox_ModbusTxData.Enabled = false;
                    groupBox_AssignCustomValue.Enabled = false;
                }
                else
                {
                    WindowsBleWatcher.NameFilter = _BleDeviceFilter;
                    BleDongleHelper.NameFilter = _BleDeviceFilter;
                    Width = _StandardFormWidth;
                    mCurrentAccessLevel = AccessLevel.Customer;

                    groupBox_LegacyTxData.Enabled = false;
                    groupBox_ModbusTxData.Enabled = false;
                    groupBox_AssignCustomValue.Enabled = false;
                }

                // The battery-voltage controls are shown for levels at or above Manufacture, based
                // on the AccessLevel ordering.
                if (mCurrentAccessLevel >= AccessLevel.Manufacture)
                {
                    button_ReadBatteryVoltage.Visible = true;
                    textBox_VBatResult.Visible = true;
                }
                else
                {
                    button_ReadBatteryVoltage.Visible = false;
                    textBox_VBatResult.Visible = false;
                }

                // The serial number labels are shown only on Modbus links. The config value labels
                // also need a level at or above Manufacture.
                if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
                {
                    label_SerialNo.Visible = true;
                    label_SerialNoLabel.Visible = true;

                    if (mCurrentAccessLevel >= AccessLevel.Manufacture)
                    {
                        label_ConfigValue.Visible = true;
                        label_ConfigValueLabel.Visible = true;
                    }
                    else
                    {
                        label_ConfigValue.Visible = false;
                        label_ConfigValueLabel.Visible = false;
                    } 

                }
                else
                {
                    label_SerialNo.Visible = false;
                    label_SerialNoLabel.Visible = false;

                    label_ConfigValue.Visible = false;
                    label_ConfigValueLabel.Visible = false;
                }

                // When a transmitter is already connected, the new level is applied to its setting
                // controls straight away.
                if (GlobalConfig.TxIsConnected)
                {
                    ApplyAccessLevel(true);
                }
            }
        }

        /// <summary>
        /// Blocks everything except digits and backspace, which keeps negative values out of this
        /// box.
        /// </summary>
        private void TextBox_CustomNewValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // only Numbers and BackSpace are allowed.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char) 8)
            {
                e.Handled = true;
            }
        }

        private void TextBox_CustomNewValue_Leave(object sender, EventArgs e)
        {
            // An empty box is turned into "0" when focus leaves, so the set button has a number to
            // convert.
            if (textBox_CustomNewValue.Text == "")
            {
                textBox_CustomNewValue.Text = "0";
            }
        }

        /// <summary>
        /// Shared focus handler: selects the whole text so typing replaces the old value.
        /// </summary>
        private void TextBox_SelectAll(object sender, EventArgs e)
        {
            TextBox txt = (TextBox) sender;
            txt.SelectAll();
        }
    }
}
