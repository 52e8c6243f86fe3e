using ZenriNix;
using ZenriNix.Helpers;
using ZenriNix.Helpers.LifetimeRangeHelp;
using ZenriNix.Helpers.PulseChartHelp;
using ZenriNix.Interfaces;
using ZenriNix.Protocols;
using ZenriNix.Transmitters;
using HelperLibrary;
using HelperLibrary.EventArg;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DorneLinConfig
{
    public partial class DorneLinConfigForm : Form
    {
        /// <summary>
        /// Hides the firmware banner and the firmware upload control.
        /// </summary>
        private void HideFirmwarePanel()
        {
            // Puts the banner back to its neutral colours and text, so it does not keep a status
            // colour from the previous mode.
            pictureBox_FirmwareBannerLeft.BackColor = pictureBox_FirmwareBannerRight.BackColor = label_FirmwareBanner.BackColor = BrandDarkBackground;
            label_FirmwareBanner.ForeColor = InfoColor;
            label_FirmwareBanner.Text = "Firmware Update";

            int row = tableLayoutPanel_MainView.GetRow(tableLayoutPanel_FirmwareBanner);
            tableLayoutPanel_FirmwareBanner.Visible = false;
            // The row switches to AutoSize after its control is hidden. That lets the row collapse
            // to zero height; an Absolute or Percent row would keep its space.
            tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.AutoSize;

            row = tableLayoutPanel_MainView.GetRow(firmwareUploadControl);
            firmwareUploadControl.Visible = false;
            tableLayoutPanel_MainView.RowStyles[row].SizeType = SizeType.AutoSize;
        }

        /// <summary>
        /// Highlights the mode buttons when the mouse moves over them, unless the mode can't be changed.
        /// </summary>
        private void HandleButtonMouseOver(Control control, Color color)
        {
            // The label and the picture of each mode button are recoloured together, so hovering
            // over either one highlights the whole button.
            switch (control.Name)
            {
                case "pictureBox_ConfigModeButton":
                case "label_ConfigModeButton":
                    // Gives no highlight while already in config mode, or while a connection is in
                    // progress or live in either mode. This way the button does not look clickable
                    // while the mode is locked.
                    if (GlobalConfig.AppMode == AppMode.Config || GlobalConfig.Connecting || GlobalConfig.TxIsConnected || firmwareUploadControl.TxIsConnected)
                    {
                        return;
                    }
                    label_ConfigModeButton.BackColor = color;
                    pictureBox_ConfigModeButton.BackColor = color;
                    break;
                case "pictureBox_FirmwareModeButton":
                case "label_FirmwareModeButton":
                    // Same rule as the config button, checked against the firmware-update mode.
                    if (GlobalConfig.AppMode == AppMode.FirwareUpdate || GlobalConfig.Connecting || GlobalConfig.TxIsConnected || firmwareUploadControl.TxIsConnected)
                    {
                        return;
                    }
                    label_FirmwareModeButton.BackColor = color;
                    pictureBox_FirmwareModeButton.BackColor = color;
                    break;
                default:
                    control.BackColor = color;
                    break;
            }
        }

        public static event EventHandler<DorneLinTypeEventArgs> NewBleTxConnectedForFirmwareUpdate;

        protected virtual void OnNewBleTxConnectedForFirmwareUpdate(DorneLinTypeEventArgs e)
        {
            EventHandler<DorneLinTypeEventArgs> handler = NewBleTxConnectedForFirmwareUpdate;
            if (handler != null)
            {
                // For a multicast delegate, Target is the last subscriber's target. So every
                // subscriber runs on that control's UI thread through Invoke, which blocks until
                // they finish. A static handler has a null Target and runs directly on the calling
                // thread.
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, new object[] { this, e });
                    return;
                }
                handler(this, e);
            }
        }

        public static event EventHandler NewTransmitterConnected;

        protected virtual void OnNewTransmitterConnected(EventArgs e)
        {
            EventHandler handler = NewTransmitterConnected;
            if (handler != null)
            {
                // Same marshalling rule as OnNewBleTxConnectedForFirmwareUpdate.
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, new object[] { this, e });
                    return;
                }
                handler(this, e);
            }
        }

        public static event EventHandler<IntEventArgs> PulseSchemeChanged;

        protected virtual void OnPulseSchemeChanged(IntEventArgs e)
        {
            EventHandler<IntEventArgs> handler = PulseSchemeChanged;
            if (handler != null)
            {
                // Same marshalling rule as OnNewBleTxConnectedForFirmwareUpdate.
                if (handler.Target is Control control)
                {
                    control.Invoke(handler, new object[] { this, e });
                    return;
                }
                handler(this, e);
            }
        }

        private void BleConnectionTimedOut(object sender, EventArgs e)
        {
            // A BLE timeout only drops the data subscription; the connection state is not changed
            // here.
            UnsubscribeFromDataEvent();
        }

        private void ConnectionInterfaceChanged(object sender, EventArgs e)
        {
            SwitchConnectionInterface();
        }

        private void AppModeChanged(object sender, EventArgs e)
        {
            SwitchAppMode();
        }

        private async void FirmwareUpload_TxDisconnected(object sender, EventArgs e)
        {
            await ShowConnectionPanelAsync();
            label_ConnectionBanner.Text = "Not Connected";
            label_ConnectionBanner.ForeColor = NegativeForegroundColor;
        }

        private void FirmwareUpload_TxConnected(object sender, EventArgs e)
        {
            // Caps the debug box at about 10000 characters. After clearing, only the last message
            // that passed the heartbeat filter is restored.
            if (textBox_DebugRxData.TextLength > 10000)
            {
                textBox_DebugRxData.Clear();
                textBox_DebugRxData.Text += mLatestDebugMessage;
            }
            ShowFirmwarePanel();
            label_ConnectionBanner.Text = "DorneLin Connected";
            label_ConnectionBanner.ForeColor = PositiveColor;
        }

        private void GlobalConfig_TxConnected(object sender, BoolEventArgs e)
        {
            // While a transmitter is connected, the raw data subscription is dropped, because
            // identification is already done.
            if (e.Value)
            {
                UnsubscribeFromDataEvent();
                return;
            }

            // On disconnect the heartbeat stops. Only the USB endcap re-subscribes here; the BLE
            // interfaces subscribe again in NewBleTxConnected.
            mHeartbeatTimer.Stop();
            if (GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap)
            {
                SubscribeToDataEvent();
            }
        }

        private void BatteryLifeUpdated(object sender, EventArgs e)
        {
            // Battery life and range are shown only for Modbus transmitters; every other protocol
            // shows "Unknown".
            if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus)
            {
                label_Range.Text = "Unknown";
                label_BatteryLifeRate1.Text = "Unknown";
                label_BatteryLifeRate2.Text = "";
                return;
            }

            // The helper uses -1 to mean "no value". The label and each rate line are blanked
            // rather than printing -1.
            label_BatteryLifeLabel.Visible = LifetimeRangeHelper.BatteryLife[0] != -1d;

            if (checkBox_EnableDualRate.Checked)
            {
                label_BatteryLifeRate1.Text = LifetimeRangeHelper.BatteryLife[0] == -1d ? "" : string.Format("{0} days (RATE 1)", LifetimeRangeHelper.BatteryLife[0]);
                label_BatteryLifeRate2.Text = LifetimeRangeHelper.BatteryLife[1] == -1d ? "" : string.Format("{0} days (RATE 2)", LifetimeRangeHelper.BatteryLife[1]);
            }
            else
            {
                label_BatteryLifeRate1.Text = LifetimeRangeHelper.BatteryLife[0] == -1d ? "" : string.Format("{0} days", LifetimeRangeHelper.BatteryLife[0]);
                label_BatteryLifeRate2.Text = "";
            }

            // Range uses the same -1 marker, which is checked on the metres value only.
            if (LifetimeRangeHelper.Range_m == -1d)
            {
                label_Range.Text = "Unknown";
                return;
            }
            label_Range.Text = string.Format("{0} m  ({1} ft)", LifetimeRangeHelper.Range_m, LifetimeRangeHelper.Range_ft);
        }

        private void ChartUpdated(object sender, IntEventArgs e)
        {
            // e.Value picks chart 1 or 2; any other value is ignored.
            if (e.Value == 1)
            {
                chart_PulseScheme1.Series["Series1"].Points.Clear();
                // Setting the axis maximum to the point count makes points 0 to NbrDataPoints-1
                // fill the chart. The data arrays must hold at least NbrDataPoints entries.
                chart_PulseScheme1.ChartAreas["ChartArea1"].AxisX.Maximum = PulseChartHelper.NbrDataPoints;
                for (int i = 0; i < PulseChartHelper.NbrDataPoints; i++)
                {
                    chart_PulseScheme1.Series["Series1"].Points.AddXY(i, PulseChartHelper.Chart1DataPoints[i]);
                }
            }

            if (e.Value == 2)
            {
                chart_PulseScheme2.Series["Series1"].Points.Clear();
                chart_PulseScheme2.ChartAreas["ChartArea1"].AxisX.Maximum = PulseChartHelper.NbrDataPoints;
                for (int i = 0; i < PulseChartHelper.NbrDataPoints; i++)
                {
                    chart_PulseScheme2.Series["Series1"].Points.AddXY(i, PulseChartHelper.Chart2DataPoints[i]);
                }
            }
        }

        private void UpdateDebugTextBox(object sender, StringEventArgs e)
        {
            if (!checkBox_EnableHeartbeatData.Checked)
            {
                // With heartbeat display off, messages containing these fixed frames are dropped.
                // Every "Rx: 01 04 02" reply is dropped as well, whatever follows it.
                if (e.Value.Contains("Tx: 01 04 00 08 00 01 B0 08") || e.Value.Contains("Tx: 01 04 00 18 00 01 B1 CD") || e.Value.Contains("Rx: 01 04 02"))
                {
                    return;
                }
            }

            // Only messages that pass the filter are stored. FirmwareUpload_TxConnected therefore
            // never restores a heartbeat line after trimming.
            mLatestDebugMessage = e.Value;
            mLatestDebugMessage = mLatestDebugMessage.Replace("\n", Environment.NewLine);
            textBox_DebugRxData.AppendText(mLatestDebugMessage ?? "");
        }

        private async void NewTxConnected(object sender, EventArgs e)
        {
            // Clears the old transmitter's values before showing the busy form, so nothing stale
            // is visible while the settings load.
            ClearAllFormControls();
            ShowBusyProcessingForm();
            label_ConnectionBanner.ForeColor = InfoColor;
            label_ConnectionBanner.Text = "Getting Settings";
            await GetSettingsAsync();
        }

        private async void NewBleTxConnected(object sender, StringEventArgs e)
        {
            // The name check ignores case. A device without "dornelin" anywhere in its name is
            // ignored silently, with no message.
            if (!e.Value.ToLower().Contains("dornelin"))
            {
                GlobalConfig.NewBleTxType = DorneLinType.None;
                return;
            }

            string name = e.Value.ToLower();
            // The model is the first 10 characters; for example, "DorneLin40-A1" gives
            // "dornelin40". A name that only contains "dornelin" further in, or is shorter than 10
            // characters, falls to the default case.
            string model = name.Length >= 10 ? name.Substring(0, 10) : name;
            switch (model)
            {
                case "dornelin20":
                    GlobalConfig.NewBleTxType = DorneLinType.DorneLin20;
                    break;
                case "dornelin30":
                    GlobalConfig.NewBleTxType = DorneLinType.DorneLin30;
                    break;
                case "dornelin40":
                    GlobalConfig.NewBleTxType = DorneLinType.DorneLin40;
                    break;
                case "dornelin50":
                    GlobalConfig.NewBleTxType = DorneLinType.DorneLin50;
                    break;
                default:
                    GlobalConfig.NewBleTxType = DorneLinType.None;
                    // The number at the start of each "not supported" message shows which check
                    // rejected the device. Here it is the BLE name check.
                    MessageBox.Show("1. Transmitter not supported.\n\nPlease install the latest version of " + AppName + " application.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
            }

            UpdateDebugTextBox(this, new StringEventArgs(string.Format("Connected to an {0}", GlobalConfig.NewBleTxType)));

            // In config mode the form waits for the transmitter's reply. In firmware mode the type
            // is handed to the firmware upload side instead.
            switch (GlobalConfig.AppMode)
            {
                case AppMode.Config:
                    SubscribeToDataEvent();
                    break;
                case AppMode.FirwareUpdate:
                    OnNewBleTxConnectedForFirmwareUpdate(new DorneLinTypeEventArgs(GlobalConfig.NewBleTxType));
                    break;
            }

            switch (GlobalConfig.ConnectionInterface)
            {
                case ConnectionType.WindowsBle:
                    // These saved strings must match the cases in DorneLinConfigForm_Load, or the
                    // tab will not be restored at the next start.
                    Properties.Settings.Default.PreviousConnectionInterface = "BLE Windows";
                    Properties.Settings.Default.Save();
                    ModbusApi.HardwareIO = bleWindowsConnectionControl.BleConnector;
                    // ModbusApi.HardwareIO is pointed at the connector before the request goes
                    // out. The byte sent is echoed to the debug box as "?".
                    await WindowsBleConnector.SendDataAsync(new byte[] { 63 });
                    textBox_DebugRxData.AppendText("?");
                    break;
                case ConnectionType.DongleBle:
                    Properties.Settings.Default.PreviousConnectionInterface = "BLE Dongle";
                    Properties.Settings.Default.Save();
                    ModbusApi.HardwareIO = bleDongleConnectionControl.BleDongleHelper;
                    await BleDongleHelper.WriteDataAsync(new byte[] { 63 });
                    textBox_DebugRxData.AppendText("?");
                    break;
            }
        }

        private async void OnAsyncBleDataReceived(object sender, EventArgs e)
        {
            string data;
            if (GlobalConfig.ConnectionInterface == ConnectionType.DongleBle)
            {
                // Dongle data is read from the helper, while Windows BLE data arrives in the event
                // arguments as bytes and is decoded as ASCII.
                data = await BleDongleHelper.GetBleDongleReceivedDataAsync(0, 200);
            }
            else
            {
                ByteArrayEventArgs args = e as ByteArrayEventArgs;
                data = Encoding.ASCII.GetString(args.Value);
            }

            // The "\n" added here becomes Environment.NewLine in UpdateDebugTextBox.
            UpdateDebugTextBox(this, new StringEventArgs(data + "\n"));

            // Only a reply containing "DorneLin" is parsed; any other data is just logged.
            if (!data.Contains("DorneLin"))
            {
                return;
            }

            TxId txId = new TxId(data);
            if (txId.Id == null)
            {
                MessageBox.Show("Failed to parse MODBUS address.\n\nPlease try again.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The reply ID "MB_DorneLin" is shared across models, so the model from the BLE name
            // picks the class. The "MB2_" IDs carry the model themselves. DorneLin40 accepts only
            // its "MB2_" ID.
            switch (GlobalConfig.NewBleTxType)
            {
                case DorneLinType.DorneLin50:
                    switch (txId.Id)
                    {
                        case "MB_DorneLin":
                            GlobalConfig.ConnectedTx = new MB_DorneLin50();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 18, 31);
                            break;
                        case "MB2_DorneLin50":
                            GlobalConfig.ConnectedTx = new MB2_DorneLin50();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 26, 31);
                            break;
                        default:
                            GlobalConfig.ConnectedTx = null;
                            GlobalConfig.SerialProtocol = null;
                            break;
                    }
                    break;
                case DorneLinType.DorneLin40:
                    switch (txId.Id)
                    {
                        case "MB2_DorneLin40":
                            GlobalConfig.ConnectedTx = new MB2_DorneLin40();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 26, 31);
                            break;
                        default:
                            GlobalConfig.ConnectedTx = null;
                            GlobalConfig.SerialProtocol = null;
                            break;
                    }
                    break;
                case DorneLinType.DorneLin30:
                    switch (txId.Id)
                    {
                        case "MB_DorneLin":
                            GlobalConfig.ConnectedTx = new MB_DorneLin30();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 18, 31);
                            break;
                        case "MB2_DorneLin30":
                            GlobalConfig.ConnectedTx = new MB2_DorneLin30();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 26, 31);
                            break;
                        default:
                            GlobalConfig.ConnectedTx = null;
                            GlobalConfig.SerialProtocol = null;
                            break;
                    }
                    break;
                case DorneLinType.DorneLin20:
                    switch (txId.Id)
                    {
                        case "MB_DorneLin":
                            GlobalConfig.ConnectedTx = new MB_DorneLin20();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 18, 31);
                            break;
                        case "MB2_DorneLin20":
                            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 26, 31);
                            break;
                        default:
                            GlobalConfig.ConnectedTx = null;
                            GlobalConfig.SerialProtocol = null;
                            break;
                    }
                    break;
                default:
                    GlobalConfig.ConnectedTx = null;
                    GlobalConfig.SerialProtocol = null;
                    GlobalConfig.TxIsConnected = false;
                    break;
            }

            // Every path that finds no class leaves ConnectedTx null, so this single check decides
            // both the connected flag and the "2." message.
            if (GlobalConfig.ConnectedTx != null)
            {
                GlobalConfig.TxIsConnected = true;
                OnNewTransmitterConnected(new EventArgs());
            }
            else
            {
                GlobalConfig.TxIsConnected = false;
                MessageBox.Show("2. Transmitter not supported.\n\nPlease install the latest version of " + AppName + " application.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnAsyncUsbEndcapDataReceived(object sender, EventArgs e)
        {
            string data = SerialPortHelper.CaptureAsyncSerialData();
            // Keeps only the text after the last '@'. For example, "ab@\nDorneLin20X-AA3S>"
            // becomes "\nDorneLin20X-AA3S>".
            if (data.Contains('@'))
            {
                data = data.Remove(0, data.LastIndexOf('@') + 1);
            }

            if (!data.Contains("DorneLin"))
            {
                return;
            }

            // The match ignores no case. The two legacy prompts differ only in the case of the
            // final "S" and select different classes and protocols.
            switch (data)
            {
                case "\nDorneLin20X-AA3S>":
                    GlobalConfig.ConnectedTx = new LegacyDorneLin20();
                    GlobalConfig.SerialProtocol = new LegacyProtocol();
                    break;
                case "\nDorneLin20X-AA3s>":
                    GlobalConfig.ConnectedTx = new Legacy2DorneLin20();
                    GlobalConfig.SerialProtocol = new Legacy2Protocol();
                    break;
                default:
                    TxId txId = new TxId(data);
                    if (txId.Id == null)
                    {
                        MessageBox.Show("Failed to parse MODBUS address.\n\nPlease try again.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // HardwareIO is set only on the Modbus path; the legacy protocols are created
                    // without it.
                    ModbusApi.HardwareIO = mSerialPortHelper;
                    // Over the USB endcap, only DorneLin20 classes are created, and a DorneLin50
                    // or other "MB2_" ID is rejected.
                    switch (txId.Id)
                    {
                        case "MB_DorneLin":
                            GlobalConfig.ConnectedTx = new MB_DorneLin20();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 18, 31);
                            break;
                        case "MB2_DorneLin20":
                            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
                            GlobalConfig.SerialProtocol = new ModbusProtocol(txId.Address, 16, 26, 31);
                            break;
                        default:
                            GlobalConfig.ConnectedTx = null;
                            GlobalConfig.SerialProtocol = null;
                            break;
                    }
                    break;
            }

            if (GlobalConfig.ConnectedTx != null)
            {
                GlobalConfig.TxIsConnected = true;
                OnNewTransmitterConnected(new EventArgs());
                return;
            }

            GlobalConfig.TxIsConnected = false;
            MessageBox.Show("3. Transmitter not supported.\n\nPlease install the latest version of " + AppName + " application.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void DisplayErrorMessageBox(object sender, StringEventArgs e)
        {
            MessageBox.Show(e.Value + "\n\nPlease reset transmitter.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private async void HeartbeatTimer_Elapsed(object sender, EventArgs e)
        {
            if (GlobalConfig.ConnectedTxProtocol == ProtocolType.Modbus)
            {
                await GetVBatAsync();
            }
        }

        private async void DorneLinConfigForm_Load(object sender, EventArgs e)
        {
            // All handlers are attached before the settings below are applied, so any
            // notifications those assignments raise reach this form.
            mHeartbeatTimer.Elapsed += HeartbeatTimer_Elapsed;
            Protocol.SerialError += DisplayErrorMessageBox;
            Protocol.NewSerialDataReceived += UpdateDebugTextBox;
            ModbusMessageProvider.NewTxRxData += UpdateDebugTextBox;
            SerialPortHelperMessageProvider.NewTxRxData += UpdateDebugTextBox;
            // These are static events, so the form's handlers stay attached for as long as the
            // event sources live.
            NewTransmitterConnected += NewTxConnected;
            PulseChartHelper.ChartDataReady += ChartUpdated;
            LifetimeRangeHelper.BatteryLifeUpdated += BatteryLifeUpdated;
            FirmwareUploadControl.TxConnected += FirmwareUpload_TxConnected;
            FirmwareUploadControl.TxDisconnected += FirmwareUpload_TxDisconnected;
            FirmwareUploadControl.DataTxdOrRxd += UpdateDebugTextBox;
            BleDongleConnectionControl.TxConnected += NewBleTxConnected;
            BleDongleConnectionControl.ConnectionTimedOut += BleConnectionTimedOut;
            BleWindowsConnectionControl.TxConnected += NewBleTxConnected;
            BleWindowsConnectionControl.ConnectionTimedOut += BleConnectionTimedOut;
            GlobalConfig.TxConnected += GlobalConfig_TxConnected;
            GlobalConfig.AppModeChanged += AppModeChanged;
            GlobalConfig.ConnectionInterfaceChanged += ConnectionInterfaceChanged;

            InitialiseAppColours();
            InitialiseToolTips();

            GlobalConfig.AppMode = AppMode.Config;
            tableLayoutPanel_MainView.Height = 654;

            label_Range.Visible = label_RangeLabel.Visible = false;
            // Hides the range row by giving it a fixed 7-pixel height rather than removing it.
            int row = tableLayoutPanel_PowerSetting.GetRow(label_Range);
            tableLayoutPanel_PowerSetting.RowStyles[row].SizeType = SizeType.Absolute;
            tableLayoutPanel_PowerSetting.RowStyles[row].Height = 7f;

            chart_PulseScheme1.Height = panel_PulseSchemes.Height;
            label_ChartTime.Text = string.Format("{0}s", PulseChartHelper.ChartTime);

            textBox_Password.Text = Properties.Settings.Default.Password;

            // The indices 0, 1 and 2 must follow the tab order of tabControl_CommsInterface. Any
            // unknown or empty saved value uses _DefaultConnectionInterface.
            switch (Properties.Settings.Default.PreviousConnectionInterface)
            {
                case "BLE Windows":
                    tabControl_CommsInterface.SelectTab(0);
                    break;
                case "BLE Dongle":
                    tabControl_CommsInterface.SelectTab(1);
                    break;
                case "USB Endcap":
                    tabControl_CommsInterface.SelectTab(2);
                    break;
                default:
                    tabControl_CommsInterface.SelectTab(_DefaultConnectionInterface);
                    break;
            }
            // Hooked only after the saved tab is selected, so restoring the tab at start-up does
            // not fire the change handler.
            tabControl_CommsInterface.SelectedIndexChanged += TabControl_CommsInterface_SelectedIndexChanged;

            checkBox_EnableHeartbeatData.Checked = Properties.Settings.Default.ShowHeartbeat;
            // Hooked after the saved state is applied, for the same reason as the tab change
            // handler.
            checkBox_EnableHeartbeatData.CheckedChanged += CheckBox_EnableHeartbeatData_CheckedChanged;

            await ShowConnectionPanelAsync();
            // AutoReset false makes the timer fire once per Start instead of repeating.
            mHeartbeatTimer.AutoReset = false;
        }
    }
}
