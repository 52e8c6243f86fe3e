/*
 * Runs the main window of a transmitter configuration tool, with a Config mode and a Firmware
 * Update mode, and connects over Windows BLE, a BLE dongle or a USB endcap. The constructor sizes
 * and brands the window, shows a tray notification icon, and collects the setting combo boxes,
 * check boxes and detail labels into lists sorted by control name. Three subscription properties
 * attach one async data handler at a time, and setting one of them to true turns the other two
 * off. SwitchAppMode and SwitchConnectionInterface read GlobalConfig.AppMode and
 * GlobalConfig.ConnectionInterface to decide which handler stays attached.
 * EnableConnectionInterfaceAsync writes GlobalConfig.ConnectionInterface and tears down the
 * connection controls that were not chosen.
 */
using ZenriNix;
using ZenriNix.Helpers.TxSettingHelp;
using HelperLibrary;
using HelperLibrary.EventArg;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static HelperLibrary.BluetoothInterface;

namespace DorneLinConfig
{
    public partial class DorneLinConfigForm : Form
    {
        #region --Designer controls--

        /// <summary>
        /// The constructor copies the combo boxes, check boxes and labels that sit directly in the
        /// power, pulse, advanced, check box and details panels into lists sorted by Name, so
        /// renaming one of these controls moves it to a different position in those lists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_AdvancedSettings;
        private TextBox textBox_DebugRxData;
        private Button button_LegacyTxSend;
        private TextBox textBox_LegacyTxData;
        private Label label17;
        private ComboBox comboBox_PowerMode;
        private ComboBox comboBox_PHystLower2;
        private ComboBox comboBox_PHystUpper2;
        private ComboBox comboBox_PHystLower1;
        private ComboBox comboBox_PHystUpper1;
        private ComboBox comboBox_PHystLower0;
        private ComboBox comboBox_PHystUpper0;
        private ComboBox comboBox_OffTime2;
        private ComboBox comboBox_OffTime1;
        private ComboBox comboBox_OnCycles1;
        private Label label27;
        private Label label28;
        private Label label5;
        private TextBox textBox_VBatResult;
        private GroupBox groupBox_DebugOutput;
        private GroupBox groupBox_LegacyTxData;
        private Label label36;
        private ComboBox comboBox_OnCycles2;
        private Button button_ClearRxData;
        private Label label_PHystLower2;
        private Label label_PHystUpper2;
        private Label label_PHystLower1;
        private Label label_PHystUpper1;
        private Label label_PHystLower0;
        private Label label_PHystUpper0;
        private CheckBox checkBox_EnableHeartbeatData;
        private GroupBox groupBox_ModbusTxData;
        private Label label59;
        private TextBox textBox_ModbusTxSlaveAddresss;
        private Label label58;
        private Label label55;
        private TextBox textBox_ModbusTxAddress;
        private Button button_ModbusTxSend;
        private TextBox textBox_ModbusTxQtyValue;
        private Label label56;
        private TextBox textBox_ModbusTxFunctionCode;
        private Label label64;
        private Label label63;
        private Label label62;
        private GroupBox groupBox_AssignCustomValue;
        private ComboBox comboBox_CustomNewValueProperty;
        private TextBox textBox_CustomNewValue;
        private Button button_SetCustomNewValue;
        private TableLayoutPanel tableLayoutPanel_AdvancedSettings;
        private ComboBox comboBox_BatteryCutoff;
        private Label label24;
        private Label label19;
        private ComboBox comboBox_CurrentLimit;
        private TextBox textBox_Password;
        private TableLayoutPanel tableLayoutPanel_ConfigPanel;
        private GroupBox groupBox_Details;
        private TableLayoutPanel tableLayoutPanel_Details;
        private Label label_ConfigValueLabel;
        private Label label_ConfigValue;
        private Label label_SerialNoLabel;
        private Label label_SerialNo;
        private Label label_ModelNo;
        private Label label_1;
        private Label label_3;
        private Label label_FirmwareVersion;
        private GroupBox groupBox_PowerSetting;
        private TableLayoutPanel tableLayoutPanel_PowerSetting;
        private Label label_BatteryLifeRate2;
        private Label label_BatteryLifeRate1;
        private TrackBar trackBar_OutputPowerSetting;
        private Label label_Min;
        private Label label_Max;
        private Label label_RangeLabel;
        private Label label_BatteryLifeLabel;
        private Label label_Range;
        private TableLayoutPanel tableLayoutPanel_ConfigButtons;
        private Button button_Sync;
        private Button button_Disconnect;
        private GroupBox groupBox_PulseSettings;
        private TableLayoutPanel tableLayoutPanel_PulseSettings;
        private Panel panel1;
        private Label label11;
        private Button button_ZoomIn;
        private Label label_ChartTime;
        private Button button_ZoomOut;
        private Label label15;
        private Label label_PulseRate1;
        private Label label14;
        private Label label4;
        private ComboBox comboBox_Frequency;
        private CheckBox checkBox_EnableDualRate;
        private ComboBox comboBox_SwitchOnDelay;
        private Panel panel_PulseSchemes;
        private Chart chart_PulseScheme2;
        private Chart chart_PulseScheme1;
        private Label label18;
        private Label label_LengthUnits;
        private Label label_Rate1;
        private Label label16;
        private Label label_RateUnits;
        private ComboBox comboBox_PulseRate1;
        private ComboBox comboBox_PulseLength2;
        private ComboBox comboBox_PulseLength1;
        private Label label13;
        private Label label12;
        private Label label_Rate2;
        private ComboBox comboBox_PulseRate2;
        private TableLayoutPanel tableLayoutPanel_ConnectionBanner;
        private PictureBox pictureBox_ConnectionBannerRight;
        private PictureBox pictureBox_ConnectionBannerLeft;
        private Label label_ConnectionBanner;
        private TableLayoutPanel tableLayoutPanel_ConfigBanner;
        private PictureBox pictureBox_ConfigBannerRight;
        private PictureBox pictureBox_ConfigBannerLeft;
        private Label label_ConfigBanner;
        private TabControl tabControl_CommsInterface;
        private TabPage tabPage_WindowsBLE;
        private BleWindowsConnectionControl bleWindowsConnectionControl;
        private TabPage tabPage_DongleBLE;
        private BleDongleConnectionControl bleDongleConnectionControl;
        private TabPage tabPage_UsbEndcap;
        private UsbConnectionControl usbConnectionControl;
        private TableLayoutPanel tableLayoutPanel_FirmwareBanner;
        private PictureBox pictureBox_FirmwareBannerRight;
        private Label label_FirmwareBanner;
        private PictureBox pictureBox_FirmwareBannerLeft;
        private TableLayoutPanel tableLayoutPanel_MainView;
        private TableLayoutPanel tableLayoutPanel_MainButtons;
        private PictureBox pictureBox_ScreenCaptureButton;
        private PictureBox pictureBox_ScreenCaptureFolderButton;
        private PictureBox pictureBox_FirmwareModeButton;
        private PictureBox pictureBox_ConfigModeButton;
        private FirmwareUploadControl firmwareUploadControl;
        private TableLayoutPanel tableLayoutPanel_AppBanner;
        private PictureBox pictureBox_AppBanner;
        private Label label_ConfigModeButton;
        private Label label_FirmwareModeButton;
        private Button button_ReadBatteryVoltage;
        private ComboBox comboBox_DPTPressure;
        private ComboBox comboBox_DeviceTypes;
        private Label label23;
        private Label label25;
        private TableLayoutPanel tableLayoutPanel_CheckBoxes;
        private Label label20;
        private Label label2;
        private Label label3;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label1;
        private Label label10;
        private Label label21;
        private Label label22;
        private CheckBox checkBox_MechanicalPsFitted;
        private CheckBox checkBox_MechanicalPsEnabled;
        private CheckBox checkBox_MechanicalPsLatching;
        private CheckBox checkBox_DigitalPsFitted;
        private CheckBox checkBox_DigitalPsEnabled;
        private CheckBox checkBox_DigitalPsLatching;
        private CheckBox checkBox_MagneticFitted;
        private CheckBox checkBox_MagneticEnabled;
        private CheckBox checkBox_MagneticLatching;
        private CheckBox checkBox_SaltWaterFitted;
        private CheckBox checkBox_SaltWaterEnabled;
        private CheckBox checkBox_SaltWaterLatching;
        private CheckBox checkBox_BwgpFitted;
        private CheckBox checkBox_BwgpEnabled;
        private CheckBox checkBox_BwgpLatching;
        private CheckBox checkBox_DualRateFitted;
        private CheckBox checkBox_DualRateEnabled;
        private CheckBox checkBox_DualRateLatching;
        private CheckBox checkBox_ArgfFitted;
        private CheckBox checkBox_ArgfEnabled;
        private CheckBox checkBox_ArgfLatching;
        private Label label_PowerPercentage;
        private Label label26;
        private Label label_BootloaderVersion;
        private Label label_AppBanner;

        #endregion

        #region --Interop--

        /// <summary>
        /// Win32 SendMessage, declared with a bool wParam and an int lParam, so it fits window
        /// messages whose wParam is an on/off flag.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        #endregion

        #region --Class properties--

        /// <summary>
        /// Attaches or detaches OnAsyncUsbEndcapDataReceived on the helper's serial port. Each
        /// branch also checks the current state, so setting the same value twice does nothing, and
        /// the handler is never added a second time, which would make it run twice for each event.
        /// </summary>
        public bool SubscribedToUsbEndcapAsyncDataReceived
        {
            get { return mSubscribedToUsbEndcapAsyncDataReceived; }
            set
            {
                if (value == true && mSubscribedToUsbEndcapAsyncDataReceived == false)
                {
                    mSubscribedToUsbEndcapAsyncDataReceived = true;
                    // Turning USB on first clears the two BLE flags through their own setters,
                    // which detach their handlers. Those setters only touch other properties when
                    // they receive true, so the chain does not loop back here.
                    SubscribedToWindowsBleAsyncDataReceived = false;
                    SubscribedToBleDongleAsyncDataReceived = false;
                    SerialPortHelper.SerialPort.DataReceived += OnAsyncUsbEndcapDataReceived;
                }
                else if (value == false && mSubscribedToUsbEndcapAsyncDataReceived == true)
                {
                    mSubscribedToUsbEndcapAsyncDataReceived = false;
                    SerialPortHelper.SerialPort.DataReceived -= OnAsyncUsbEndcapDataReceived;
                }
            }
        }

        /// <summary>
        /// Handles the BLE dongle source with the same guard as the USB property. It shares
        /// OnAsyncBleDataReceived with the Windows BLE property but subscribes to
        /// BluetoothInterface.DataReceived.
        /// </summary>
        public bool SubscribedToBleDongleAsyncDataReceived
        {
            get { return mSubscribedToBleDongleAsyncDataReceived; }
            set
            {
                if (value == true && mSubscribedToBleDongleAsyncDataReceived == false)
                {
                    mSubscribedToBleDongleAsyncDataReceived = true;
                    SubscribedToUsbEndcapAsyncDataReceived = false;
                    SubscribedToWindowsBleAsyncDataReceived = false;
                    BluetoothInterface.DataReceived += OnAsyncBleDataReceived;
                }
                else if (value == false && mSubscribedToBleDongleAsyncDataReceived == true)
                {
                    mSubscribedToBleDongleAsyncDataReceived = false;
                    BluetoothInterface.DataReceived -= OnAsyncBleDataReceived;
                }
            }
        }

        /// <summary>
        /// Handles the Windows BLE source with the same guard, subscribing OnAsyncBleDataReceived
        /// to WindowsBleConnector.DataReceived. Because turning any one source on clears the other
        /// two, the shared BLE handler is attached to only one BLE source at a time through these
        /// setters.
        /// </summary>
        public bool SubscribedToWindowsBleAsyncDataReceived
        {
            get { return mSubscribedToWindowsBleAsyncDataReceived; }
            set
            {
                if (value == true && mSubscribedToWindowsBleAsyncDataReceived == false)
                {
                    mSubscribedToWindowsBleAsyncDataReceived = true;
                    SubscribedToUsbEndcapAsyncDataReceived = false;
                    SubscribedToBleDongleAsyncDataReceived = false;
                    WindowsBleConnector.DataReceived += OnAsyncBleDataReceived;
                }
                else if (value == false && mSubscribedToWindowsBleAsyncDataReceived == true)
                {
                    mSubscribedToWindowsBleAsyncDataReceived = false;
                    WindowsBleConnector.DataReceived -= OnAsyncBleDataReceived;
                }
            }
        }

        /// <summary>
        /// If the current connection interface isn't specified here
        /// then the app will break if the user specifies the comms interface
        /// only through drop-down menu.
        /// </summary>
        private readonly int _DefaultConnectionInterface = 2;

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because every later line uses the designer controls
        /// it creates.
        /// </summary>
        public DorneLinConfigForm()
        {
            InitializeComponent();
            SetAddRemoveProgramsIcon();
            Height = _FormHeight;
            Width = _StandardFormWidth;
            Text = AppTitle + " | norlero.com";
            Icon = DorneLinConfig.Properties.Resources.NorleRo_Logo;

            // mNotification is static, so the static DisplayNotification can show balloon tips
            // through it from anywhere once it is set up here.
            mNotification.Icon = DorneLinConfig.Properties.Resources.NorleRo_Logo;
            mNotification.Text = AppName;
            mNotification.Visible = true;

            // Controls.OfType only looks at each panel's direct children, so a combo box nested
            // inside a child panel of these panels is not collected.
            mComboBoxList.AddRange(tableLayoutPanel_PowerSetting.Controls.OfType<ComboBox>());
            mComboBoxList.AddRange(tableLayoutPanel_PulseSettings.Controls.OfType<ComboBox>());
            mComboBoxList.AddRange(tableLayoutPanel_AdvancedSettings.Controls.OfType<ComboBox>());

            mCheckBoxList.AddRange(tableLayoutPanel_CheckBoxes.Controls.OfType<CheckBox>());

            mLabelList.AddRange(tableLayoutPanel_Details.Controls.OfType<Label>());

            // Sorting by Name gives a fixed order that does not depend on designer order. For
            // example, comboBox_OffTime1 comes before comboBox_OffTime2, and
            // comboBox_BatteryCutoff comes before comboBox_CurrentLimit.
            mComboBoxList.Sort((ComboBox a, ComboBox b) => a.Name.CompareTo(b.Name));
            mCheckBoxList.Sort((CheckBox a, CheckBox b) => a.Name.CompareTo(b.Name));
            mLabelList.Sort((Label a, Label b) => a.Name.CompareTo(b.Name));
        }

        /// <summary>
        /// Shows a tray balloon with the app name as title and no icon. 2000 is the requested
        /// display time in milliseconds.
        /// </summary>
        public static void DisplayNotification(string message)
        {
            mNotification.ShowBalloonTip(2000, AppName, message, ToolTipIcon.None);
        }

        /// <summary>
        /// Works under ClickOnce deployment only. Outside it, CurrentDeployment throws, and the
        /// empty catch turns that, and any registry failure, into a silent no-op.
        /// </summary>
        private static void SetAddRemoveProgramsIcon()
        {
            try
            {
                // IsFirstRun is true only on the first launch after an install or update, so the
                // registry is written at most once per deployed version.
                if(ApplicationDeployment.CurrentDeployment.IsFirstRun == false)
                {
                    return;
                }

                if (File.Exists(AppIconFile) == false)
                {
                    return;
                }

                // Searches the current user's Uninstall entries for one whose DisplayName equals
                // the executing assembly's name, then points its DisplayIcon at AppIconFile. Only
                // the first match is changed.
                using var rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall"); 
                string[] skNames = rk.GetSubKeyNames();
                for (int i = 0; i < skNames.Length; i++)
                {
                    // Each subkey is opened writable because SetValue is called on it. If a subkey
                    // cannot be opened, the resulting exception ends the whole search through the
                    // outer catch.
                    using var sk = rk.OpenSubKey(skNames[i], true);
                    object DisplayNameobject = sk.GetValue("DisplayName");
                    if (DisplayNameobject != null)
                    {
                        string DisplayNameobjectstring = DisplayNameobject.ToString();

                        string name = Assembly.GetExecutingAssembly().GetName().Name;

                        if (DisplayNameobjectstring == name)
                        {
                            sk.SetValue("DisplayIcon", AppIconFile);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the heartbeat timer and then waits for mWaitHandle on a thread-pool thread, so the
        /// UI thread stays free while it waits. WaitOne has no timeout, so the task completes only
        /// after the handle is signalled.
        /// </summary>
        private async Task HeartbeatServiceCompletion()
        {
            mHeartbeatTimer.Stop();
            await Task.Run(() =>
            {
                mWaitHandle.WaitOne();
            });
            // Stopping again after the wait leaves the timer stopped even if it was started while
            // this method was waiting.
            mHeartbeatTimer.Stop();
        }

        /// <summary>
        /// Turns on the handler that matches GlobalConfig.ConnectionInterface. The property setter
        /// also turns off the other two. Any other ConnectionType value leaves the subscriptions as
        /// they were.
        /// </summary>
        private void SubscribeToDataEvent()
        {
            switch (GlobalConfig.ConnectionInterface)
            {
                case ConnectionType.WindowsBle:
                    SubscribedToWindowsBleAsyncDataReceived = true;
                    break;
                case ConnectionType.DongleBle:
                    SubscribedToBleDongleAsyncDataReceived = true;
                    break;
                case ConnectionType.UsbEndcap:
                    SubscribedToUsbEndcapAsyncDataReceived = true;
                    break;
            }
        }

        /// <summary>
        /// Each setter does nothing when its flag is already false, so calling this repeatedly is
        /// harmless.
        /// </summary>
        private void UnsubscribeFromDataEvent()
        {
            SubscribedToWindowsBleAsyncDataReceived = false;
            SubscribedToBleDongleAsyncDataReceived = false;
            SubscribedToUsbEndcapAsyncDataReceived = false;
        }

        /// <summary>
        /// Config mode hands subscription to SwitchConnectionInterface. Firmware Update mode
        /// detaches every data handler and does not reattach any. Other AppMode values change
        /// nothing.
        /// </summary>
        private void SwitchAppMode()
        {
            AppMode appMode = GlobalConfig.AppMode;
            switch (appMode)
            {
                case AppMode.Config:
                    {
                        SwitchConnectionInterface();

                        // Each chained assignment gives a mode's picture box and label the same
                        // colour. The active mode gets BrandSecondary and the inactive one gets
                        // BrandDarkBackground.
                        pictureBox_ConfigModeButton.BackColor = label_ConfigModeButton.BackColor = BrandSecondary;
                        pictureBox_FirmwareModeButton.BackColor = label_FirmwareModeButton.BackColor = BrandDarkBackground;

                        break;
                    }
                case AppMode.FirwareUpdate:
                    {
                        UnsubscribeFromDataEvent();

                        pictureBox_ConfigModeButton.BackColor = label_ConfigModeButton.BackColor = BrandDarkBackground;
                        pictureBox_FirmwareModeButton.BackColor = label_FirmwareModeButton.BackColor = BrandSecondary;

                        break;
                    }
            }
        }

        /// <summary>
        /// Always detaches all handlers first, then reattaches only the USB endcap handler, and
        /// only in Config mode. A Windows BLE or dongle selection is left with no handler after
        /// this call.
        /// </summary>
        private void SwitchConnectionInterface()
        {
            UnsubscribeFromDataEvent();

            if ((GlobalConfig.AppMode == AppMode.Config) && (GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap))
                SubscribeToDataEvent();
        }

        /// <summary>
        /// Index 0, 1 and 2 map to WindowsBle, DongleBle and UsbEndcap. The other interfaces
        /// are torn down only when the choice actually changes, but scanning or port listing runs
        /// every time.
        /// </summary>
        private async Task EnableConnectionInterfaceAsync(int connectionInterface)
        {
            switch (connectionInterface)
            {
                case 0:
                    // The global interface is updated before the other controls are torn down.
                    // Values other than 0, 1 and 2 leave both the interface and the controls
                    // unchanged.
                    if (GlobalConfig.ConnectionInterface != ConnectionType.WindowsBle)
                    {
                        GlobalConfig.ConnectionInterface = ConnectionType.WindowsBle;
                        bleDongleConnectionControl.TerminateInterfaceAsync();
                        usbConnectionControl.TerminateInterface();
                    }
                    await bleWindowsConnectionControl.StartScanningAsync();
                    break;

                case 1:
                    if (GlobalConfig.ConnectionInterface != ConnectionType.DongleBle)
                    {
                        GlobalConfig.ConnectionInterface = ConnectionType.DongleBle;
                        bleWindowsConnectionControl.TerminateInterfaceAsync();
                        usbConnectionControl.TerminateInterface();
                    }
                    await bleDongleConnectionControl.StartScanningAsync();
                    break;

                case 2:
                    if (GlobalConfig.ConnectionInterface != ConnectionType.UsbEndcap)
                    {
                        GlobalConfig.ConnectionInterface = ConnectionType.UsbEndcap;
                        bleDongleConnectionControl.TerminateInterfaceAsync();
                        bleWindowsConnectionControl.TerminateInterfaceAsync();
                    }
                    // For USB the equivalent of scanning is listing the COM ports.
                    await usbConnectionControl.GetComPorts();
                    break;
            }
        }

        /// <summary>
        /// label_Rate1.ForeColor appears in the first chain and is set again two lines later.
        /// Because the later line runs last, the label ends up with ColorRate1, so this order
        /// decides its final colour.
        /// </summary>
        private void InitialiseAppColours()
        {
            tableLayoutPanel_AppBanner.BackColor = pictureBox_AppBanner.BackColor = label_AppBanner.BackColor = tableLayoutPanel_MainButtons.BackColor = pictureBox_ConfigModeButton.BackColor = pictureBox_FirmwareModeButton.BackColor
                = pictureBox_ScreenCaptureButton.BackColor = pictureBox_ScreenCaptureFolderButton.BackColor = textBox_Password.BackColor
                = pictureBox_ConnectionBannerLeft.BackColor = pictureBox_ConnectionBannerRight.BackColor = label_ConnectionBanner.BackColor
                = pictureBox_ConfigBannerLeft.BackColor = pictureBox_ConfigBannerRight.BackColor = label_ConfigBanner.BackColor
                = pictureBox_FirmwareBannerLeft.BackColor = pictureBox_FirmwareBannerRight.BackColor = label_FirmwareBanner.BackColor
                = label_Rate1.ForeColor = BrandDarkBackground;

            label_ConnectionBanner.ForeColor = label_ConfigBanner.ForeColor = label_FirmwareBanner.ForeColor = NegativeForegroundColor;
            label_AppBanner.ForeColor = label_ConfigModeButton.ForeColor = label_FirmwareModeButton.ForeColor = Color.White;
            
            // Rate 1 and rate 2 each get one colour shared by their label, battery-life label and
            // first chart series, which ties the text to the matching curve. Series[0] requires
            // each chart to hold at least one series.
            label_Rate1.ForeColor = label_BatteryLifeRate1.ForeColor = chart_PulseScheme1.Series[0].Color = ColorRate1;
            label_Rate2.ForeColor = label_BatteryLifeRate2.ForeColor = chart_PulseScheme2.Series[0].Color = ColorRate2;
        }

        private void InitialiseToolTips()
        {
            // Delays are in milliseconds: a tip appears after 1000, stays for 5000, and takes 500
            // to reappear when moving between controls. ShowAlways shows tips even while the form
            // is inactive.
            mToolTip.AutoPopDelay = 5000;
            mToolTip.InitialDelay = 1000;
            mToolTip.ReshowDelay = 500;
            mToolTip.ShowAlways = true;

            // Each mode button and each banner is built from a picture box and a label, so all of
            // its parts get the same text and the tip appears wherever the pointer rests on it.
            mToolTip.SetToolTip(pictureBox_ConfigModeButton, "Enable Configuration mode");
            mToolTip.SetToolTip(label_ConfigModeButton, "Enable Configuration mode");
            mToolTip.SetToolTip(pictureBox_FirmwareModeButton, "Enable Firmware Update mode");
            mToolTip.SetToolTip(label_FirmwareModeButton, "Enable Firmware Update mode");

            mToolTip.SetToolTip(pictureBox_ScreenCaptureButton, "Take screenshot");
            mToolTip.SetToolTip(pictureBox_ScreenCaptureFolderButton, "Choose screenshot save location");
            mToolTip.SetToolTip(textBox_Password, "Password");

            mToolTip.SetToolTip(label_ConnectionBanner, "Transmitter connection status");
            mToolTip.SetToolTip(pictureBox_ConnectionBannerLeft, "Transmitter connection status");
            mToolTip.SetToolTip(pictureBox_ConnectionBannerRight, "Transmitter connection status");

            mToolTip.SetToolTip(label_ConfigBanner, "Configuration synchronisation status");
            mToolTip.SetToolTip(pictureBox_ConfigBannerLeft, "Configuration synchronisation status");
            mToolTip.SetToolTip(pictureBox_ConfigBannerRight, "Configuration synchronisation status");

            mToolTip.SetToolTip(label_FirmwareBanner, "Firmware Update mode active");
            mToolTip.SetToolTip(pictureBox_FirmwareBannerLeft, "Firmware Update mode active");
            mToolTip.SetToolTip(pictureBox_FirmwareBannerRight, "Firmware Update mode active");
        }

        /// <summary>
        /// Enable or disable Pulse lengths based off if the corresponding PRF is set to CW or not.
        /// </summary>
        private void HandlePulseLengthVisibility(int pulseScheme, bool applyNow = true)
        {
            // Only schemes 1 and 2 have rate and length boxes, so any other value returns without
            // changes.
            if (pulseScheme != 1 && pulseScheme != 2)
                return;

            var pulseRate = pulseScheme == 1 ? comboBox_PulseRate1 : comboBox_PulseRate2;
            var pulseLength = pulseScheme == 1 ? comboBox_PulseLength1 : comboBox_PulseLength2;

            var settingKey = pulseScheme == 1 ? "PulseLength1" : "PulseLength2";

            // Index 0 of the rate box is the CW entry named in the summary. Here the length box is
            // disabled and shows a single N/A item.
            if (pulseRate.SelectedIndex == 0)
            {
                pulseLength.Enabled = false;
                pulseLength.Items.Clear();
                pulseLength.Items.Add("N/A");
                pulseLength.SelectedIndex = 0;

                // Passing applyNow as false skips the ApplyAccessLevel(true) call and leaves it to
                // the caller.
                if (applyNow)
                {
                    ApplyAccessLevel(true);
                }
            }
            else if (!pulseLength.Enabled)
            {
                pulseLength.Items.Clear();
                PopulateComboBox(pulseLength);

                // Restores the selection from the stored setting, PulseLength1 or PulseLength2,
                // using SelectedIndexOfValue, so the refilled box shows the transmitter's current
                // length instead of the first item.
                pulseLength.SelectedIndex = TxSettingHelper.GetSetting(settingKey).SelectedIndexOfValue;

                if (applyNow)
                {
                    ApplyAccessLevel(true);
                }
            }
        }
    }
}
