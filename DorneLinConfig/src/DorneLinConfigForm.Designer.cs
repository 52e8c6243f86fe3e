using HelperLibrary;
using ZenriNix;
using System;
using System.Drawing;
using System.Windows.Forms;
using SysTimer = System.Timers.Timer;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using DorneLinConfig.Properties;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;
using System.Threading;

namespace DorneLinConfig
{
    public partial class DorneLinConfigForm : Form
    {
        /// <summary>
        /// Designer-generated layout. Edits here are overwritten when the form is reopened in the
        /// designer. All settings controls start disabled and are enabled elsewhere after
        /// connecting.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_PowerMode = new System.Windows.Forms.ComboBox();
            this.checkBox_EnableHeartbeatData = new System.Windows.Forms.CheckBox();
            this.groupBox_AdvancedSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_AdvancedSettings = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_DPTPressure = new System.Windows.Forms.ComboBox();
            this.comboBox_DeviceTypes = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_VBatResult = new System.Windows.Forms.TextBox();
            this.comboBox_CurrentLimit = new System.Windows.Forms.ComboBox();
            this.button_ReadBatteryVoltage = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBox_BatteryCutoff = new System.Windows.Forms.ComboBox();
            this.comboBox_PHystLower2 = new System.Windows.Forms.ComboBox();
            this.comboBox_PHystUpper2 = new System.Windows.Forms.ComboBox();
            this.comboBox_OnCycles2 = new System.Windows.Forms.ComboBox();
            this.comboBox_PHystLower1 = new System.Windows.Forms.ComboBox();
            this.comboBox_PHystUpper1 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox_PHystLower0 = new System.Windows.Forms.ComboBox();
            this.label_PHystLower2 = new System.Windows.Forms.Label();
            this.comboBox_PHystUpper0 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label_PHystUpper2 = new System.Windows.Forms.Label();
            this.comboBox_OffTime2 = new System.Windows.Forms.ComboBox();
            this.label_PHystLower1 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label_PHystUpper1 = new System.Windows.Forms.Label();
            this.comboBox_OffTime1 = new System.Windows.Forms.ComboBox();
            this.comboBox_OnCycles1 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label_PHystLower0 = new System.Windows.Forms.Label();
            this.label_PHystUpper0 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_CheckBoxes = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBox_MechanicalPsFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_MechanicalPsEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_MechanicalPsLatching = new System.Windows.Forms.CheckBox();
            this.checkBox_DigitalPsFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_DigitalPsEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_DigitalPsLatching = new System.Windows.Forms.CheckBox();
            this.checkBox_MagneticFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_MagneticEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_MagneticLatching = new System.Windows.Forms.CheckBox();
            this.checkBox_SaltWaterFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_SaltWaterEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_SaltWaterLatching = new System.Windows.Forms.CheckBox();
            this.checkBox_BwgpFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_BwgpEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_BwgpLatching = new System.Windows.Forms.CheckBox();
            this.checkBox_DualRateFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_DualRateEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_DualRateLatching = new System.Windows.Forms.CheckBox();
            this.checkBox_ArgfFitted = new System.Windows.Forms.CheckBox();
            this.checkBox_ArgfEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_ArgfLatching = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.button_LegacyTxSend = new System.Windows.Forms.Button();
            this.textBox_LegacyTxData = new System.Windows.Forms.TextBox();
            this.textBox_DebugRxData = new System.Windows.Forms.TextBox();
            this.groupBox_DebugOutput = new System.Windows.Forms.GroupBox();
            this.button_ClearRxData = new System.Windows.Forms.Button();
            this.groupBox_LegacyTxData = new System.Windows.Forms.GroupBox();
            this.groupBox_ModbusTxData = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox_ModbusTxFunctionCode = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox_ModbusTxSlaveAddresss = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox_ModbusTxAddress = new System.Windows.Forms.TextBox();
            this.button_ModbusTxSend = new System.Windows.Forms.Button();
            this.textBox_ModbusTxQtyValue = new System.Windows.Forms.TextBox();
            this.groupBox_AssignCustomValue = new System.Windows.Forms.GroupBox();
            this.comboBox_CustomNewValueProperty = new System.Windows.Forms.ComboBox();
            this.textBox_CustomNewValue = new System.Windows.Forms.TextBox();
            this.button_SetCustomNewValue = new System.Windows.Forms.Button();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel_ConfigPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_PowerSetting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_PowerSetting = new System.Windows.Forms.TableLayoutPanel();
            this.label_RangeLabel = new System.Windows.Forms.Label();
            this.label_PowerPercentage = new System.Windows.Forms.Label();
            this.label_BatteryLifeRate2 = new System.Windows.Forms.Label();
            this.label_Min = new System.Windows.Forms.Label();
            this.label_Max = new System.Windows.Forms.Label();
            this.label_BatteryLifeLabel = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.trackBar_OutputPowerSetting = new System.Windows.Forms.TrackBar();
            this.label_BatteryLifeRate1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_ConfigButtons = new System.Windows.Forms.TableLayoutPanel();
            this.button_Sync = new System.Windows.Forms.Button();
            this.button_Disconnect = new System.Windows.Forms.Button();
            this.groupBox_Details = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Details = new System.Windows.Forms.TableLayoutPanel();
            this.label_SerialNoLabel = new System.Windows.Forms.Label();
            this.label_SerialNo = new System.Windows.Forms.Label();
            this.label_ModelNo = new System.Windows.Forms.Label();
            this.label_1 = new System.Windows.Forms.Label();
            this.label_3 = new System.Windows.Forms.Label();
            this.label_FirmwareVersion = new System.Windows.Forms.Label();
            this.label_ConfigValueLabel = new System.Windows.Forms.Label();
            this.label_ConfigValue = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_BootloaderVersion = new System.Windows.Forms.Label();
            this.groupBox_PulseSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_PulseSettings = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.button_ZoomIn = new System.Windows.Forms.Button();
            this.label_ChartTime = new System.Windows.Forms.Label();
            this.button_ZoomOut = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label_PulseRate1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_Frequency = new System.Windows.Forms.ComboBox();
            this.checkBox_EnableDualRate = new System.Windows.Forms.CheckBox();
            this.comboBox_SwitchOnDelay = new System.Windows.Forms.ComboBox();
            this.panel_PulseSchemes = new System.Windows.Forms.Panel();
            this.chart_PulseScheme2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart_PulseScheme1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label18 = new System.Windows.Forms.Label();
            this.label_LengthUnits = new System.Windows.Forms.Label();
            this.label_Rate1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label_RateUnits = new System.Windows.Forms.Label();
            this.comboBox_PulseRate1 = new System.Windows.Forms.ComboBox();
            this.comboBox_PulseLength2 = new System.Windows.Forms.ComboBox();
            this.comboBox_PulseLength1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_Rate2 = new System.Windows.Forms.Label();
            this.comboBox_PulseRate2 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel_ConnectionBanner = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_ConnectionBannerRight = new System.Windows.Forms.PictureBox();
            this.pictureBox_ConnectionBannerLeft = new System.Windows.Forms.PictureBox();
            this.label_ConnectionBanner = new System.Windows.Forms.Label();
            this.tableLayoutPanel_ConfigBanner = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_ConfigBannerRight = new System.Windows.Forms.PictureBox();
            this.pictureBox_ConfigBannerLeft = new System.Windows.Forms.PictureBox();
            this.label_ConfigBanner = new System.Windows.Forms.Label();
            this.tabControl_CommsInterface = new System.Windows.Forms.TabControl();
            this.tabPage_WindowsBLE = new System.Windows.Forms.TabPage();
            this.bleWindowsConnectionControl = new BleWindowsConnectionControl();
            this.tabPage_DongleBLE = new System.Windows.Forms.TabPage();
            this.bleDongleConnectionControl = new BleDongleConnectionControl();
            this.tabPage_UsbEndcap = new System.Windows.Forms.TabPage();
            this.usbConnectionControl = new UsbConnectionControl();
            this.tableLayoutPanel_FirmwareBanner = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_FirmwareBannerRight = new System.Windows.Forms.PictureBox();
            this.label_FirmwareBanner = new System.Windows.Forms.Label();
            this.pictureBox_FirmwareBannerLeft = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_MainView = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_MainButtons = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_FirmwareModeButton = new System.Windows.Forms.PictureBox();
            this.pictureBox_ScreenCaptureFolderButton = new System.Windows.Forms.PictureBox();
            this.pictureBox_ConfigModeButton = new System.Windows.Forms.PictureBox();
            this.pictureBox_ScreenCaptureButton = new System.Windows.Forms.PictureBox();
            this.label_ConfigModeButton = new System.Windows.Forms.Label();
            this.label_FirmwareModeButton = new System.Windows.Forms.Label();
            this.tableLayoutPanel_AppBanner = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_AppBanner = new System.Windows.Forms.PictureBox();
            this.label_AppBanner = new System.Windows.Forms.Label();
            this.firmwareUploadControl = new FirmwareUploadControl();
            this.groupBox_AdvancedSettings.SuspendLayout();
            this.tableLayoutPanel_AdvancedSettings.SuspendLayout();
            this.tableLayoutPanel_CheckBoxes.SuspendLayout();
            this.groupBox_DebugOutput.SuspendLayout();
            this.groupBox_LegacyTxData.SuspendLayout();
            this.groupBox_ModbusTxData.SuspendLayout();
            this.groupBox_AssignCustomValue.SuspendLayout();
            this.tableLayoutPanel_ConfigPanel.SuspendLayout();
            this.groupBox_PowerSetting.SuspendLayout();
            this.tableLayoutPanel_PowerSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OutputPowerSetting)).BeginInit();
            this.tableLayoutPanel_ConfigButtons.SuspendLayout();
            this.groupBox_Details.SuspendLayout();
            this.tableLayoutPanel_Details.SuspendLayout();
            this.groupBox_PulseSettings.SuspendLayout();
            this.tableLayoutPanel_PulseSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_PulseSchemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_PulseScheme2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_PulseScheme1)).BeginInit();
            this.tableLayoutPanel_ConnectionBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConnectionBannerRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConnectionBannerLeft)).BeginInit();
            this.tableLayoutPanel_ConfigBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConfigBannerRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConfigBannerLeft)).BeginInit();
            this.tabControl_CommsInterface.SuspendLayout();
            this.tabPage_WindowsBLE.SuspendLayout();
            this.tabPage_DongleBLE.SuspendLayout();
            this.tabPage_UsbEndcap.SuspendLayout();
            this.tableLayoutPanel_FirmwareBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirmwareBannerRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirmwareBannerLeft)).BeginInit();
            this.tableLayoutPanel_MainView.SuspendLayout();
            this.tableLayoutPanel_MainButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirmwareModeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ScreenCaptureFolderButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConfigModeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ScreenCaptureButton)).BeginInit();
            this.tableLayoutPanel_AppBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AppBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Location = new System.Drawing.Point(1, 101);
            this.label17.Margin = new System.Windows.Forms.Padding(1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(109, 23);
            this.label17.TabIndex = 144;
            this.label17.Text = "Power Mode:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_PowerMode
            // 
            this.comboBox_PowerMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PowerMode.Enabled = false;
            this.comboBox_PowerMode.FormattingEnabled = true;
            this.comboBox_PowerMode.Location = new System.Drawing.Point(123, 102);
            this.comboBox_PowerMode.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PowerMode.Name = "comboBox_PowerMode";
            this.comboBox_PowerMode.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PowerMode.TabIndex = 152;
            this.comboBox_PowerMode.TabStop = false;
            this.comboBox_PowerMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // checkBox_EnableHeartbeatData
            // 
            this.checkBox_EnableHeartbeatData.AutoSize = true;
            this.checkBox_EnableHeartbeatData.Location = new System.Drawing.Point(9, 337);
            this.checkBox_EnableHeartbeatData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_EnableHeartbeatData.Name = "checkBox_EnableHeartbeatData";
            this.checkBox_EnableHeartbeatData.Size = new System.Drawing.Size(134, 17);
            this.checkBox_EnableHeartbeatData.TabIndex = 156;
            this.checkBox_EnableHeartbeatData.Text = "Show Heartbeat Data";
            this.checkBox_EnableHeartbeatData.UseVisualStyleBackColor = true;
            // 
            // groupBox_AdvancedSettings
            // 
            this.groupBox_AdvancedSettings.Controls.Add(this.tableLayoutPanel_AdvancedSettings);
            this.groupBox_AdvancedSettings.Location = new System.Drawing.Point(530, 0);
            this.groupBox_AdvancedSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_AdvancedSettings.Name = "groupBox_AdvancedSettings";
            this.groupBox_AdvancedSettings.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_AdvancedSettings.Size = new System.Drawing.Size(228, 600);
            this.groupBox_AdvancedSettings.TabIndex = 9;
            this.groupBox_AdvancedSettings.TabStop = false;
            this.groupBox_AdvancedSettings.Text = "Advanced Settings";
            // 
            // tableLayoutPanel_AdvancedSettings
            // 
            this.tableLayoutPanel_AdvancedSettings.ColumnCount = 2;
            this.tableLayoutPanel_AdvancedSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_AdvancedSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_DPTPressure, 1, 16);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_DeviceTypes, 1, 15);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label23, 0, 15);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label19, 0, 12);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.textBox_VBatResult, 1, 18);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_CurrentLimit, 1, 12);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.button_ReadBatteryVoltage, 0, 18);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label28, 0, 1);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_BatteryCutoff, 1, 11);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PowerMode, 1, 4);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PHystLower2, 1, 10);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PHystUpper2, 1, 9);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_OnCycles2, 1, 2);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PHystLower1, 1, 8);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PHystUpper1, 1, 7);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label24, 0, 11);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PHystLower0, 1, 6);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label_PHystLower2, 0, 10);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_PHystUpper0, 1, 5);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label_PHystUpper2, 0, 9);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_OffTime2, 1, 3);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label_PHystLower1, 0, 8);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label36, 0, 2);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label_PHystUpper1, 0, 7);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_OffTime1, 1, 1);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label17, 0, 4);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.comboBox_OnCycles1, 1, 0);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label27, 0, 3);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label_PHystLower0, 0, 6);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label_PHystUpper0, 0, 5);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.tableLayoutPanel_CheckBoxes, 0, 13);
            this.tableLayoutPanel_AdvancedSettings.Controls.Add(this.label25, 0, 16);
            this.tableLayoutPanel_AdvancedSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_AdvancedSettings.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel_AdvancedSettings.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel_AdvancedSettings.Name = "tableLayoutPanel_AdvancedSettings";
            this.tableLayoutPanel_AdvancedSettings.RowCount = 19;
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_AdvancedSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_AdvancedSettings.Size = new System.Drawing.Size(222, 577);
            this.tableLayoutPanel_AdvancedSettings.TabIndex = 236;
            // 
            // comboBox_DPTPressure
            // 
            this.comboBox_DPTPressure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_DPTPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DPTPressure.Enabled = false;
            this.comboBox_DPTPressure.FormattingEnabled = true;
            this.comboBox_DPTPressure.Location = new System.Drawing.Point(123, 519);
            this.comboBox_DPTPressure.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_DPTPressure.Name = "comboBox_DPTPressure";
            this.comboBox_DPTPressure.Size = new System.Drawing.Size(87, 21);
            this.comboBox_DPTPressure.TabIndex = 244;
            this.comboBox_DPTPressure.TabStop = false;
            this.comboBox_DPTPressure.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_DeviceTypes
            // 
            this.comboBox_DeviceTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_DeviceTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DeviceTypes.Enabled = false;
            this.comboBox_DeviceTypes.FormattingEnabled = true;
            this.comboBox_DeviceTypes.Location = new System.Drawing.Point(123, 494);
            this.comboBox_DeviceTypes.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_DeviceTypes.Name = "comboBox_DeviceTypes";
            this.comboBox_DeviceTypes.Size = new System.Drawing.Size(87, 21);
            this.comboBox_DeviceTypes.TabIndex = 243;
            this.comboBox_DeviceTypes.TabStop = false;
            this.comboBox_DeviceTypes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Location = new System.Drawing.Point(1, 493);
            this.label23.Margin = new System.Windows.Forms.Padding(1);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(109, 23);
            this.label23.TabIndex = 241;
            this.label23.Text = "Digital PS Type:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(1, 301);
            this.label19.Margin = new System.Windows.Forms.Padding(1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(109, 23);
            this.label19.TabIndex = 239;
            this.label19.Text = "Current Limit:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_VBatResult
            // 
            this.textBox_VBatResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_VBatResult.Enabled = false;
            this.textBox_VBatResult.Location = new System.Drawing.Point(112, 553);
            this.textBox_VBatResult.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.textBox_VBatResult.Name = "textBox_VBatResult";
            this.textBox_VBatResult.Size = new System.Drawing.Size(109, 22);
            this.textBox_VBatResult.TabIndex = 206;
            this.textBox_VBatResult.TabStop = false;
            this.textBox_VBatResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_VBatResult.Visible = false;
            // 
            // comboBox_CurrentLimit
            // 
            this.comboBox_CurrentLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_CurrentLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CurrentLimit.Enabled = false;
            this.comboBox_CurrentLimit.FormattingEnabled = true;
            this.comboBox_CurrentLimit.Location = new System.Drawing.Point(123, 302);
            this.comboBox_CurrentLimit.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_CurrentLimit.Name = "comboBox_CurrentLimit";
            this.comboBox_CurrentLimit.Size = new System.Drawing.Size(87, 21);
            this.comboBox_CurrentLimit.TabIndex = 238;
            this.comboBox_CurrentLimit.TabStop = false;
            this.comboBox_CurrentLimit.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // button_ReadBatteryVoltage
            // 
            this.button_ReadBatteryVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_ReadBatteryVoltage.Enabled = false;
            this.button_ReadBatteryVoltage.Location = new System.Drawing.Point(1, 550);
            this.button_ReadBatteryVoltage.Margin = new System.Windows.Forms.Padding(1);
            this.button_ReadBatteryVoltage.Name = "button_ReadBatteryVoltage";
            this.button_ReadBatteryVoltage.Size = new System.Drawing.Size(109, 26);
            this.button_ReadBatteryVoltage.TabIndex = 204;
            this.button_ReadBatteryVoltage.TabStop = false;
            this.button_ReadBatteryVoltage.Text = "Battery Voltage";
            this.button_ReadBatteryVoltage.UseVisualStyleBackColor = true;
            this.button_ReadBatteryVoltage.Visible = false;
            this.button_ReadBatteryVoltage.Click += new System.EventHandler(this.Button_ReadBatteryVoltage_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Location = new System.Drawing.Point(1, 26);
            this.label28.Margin = new System.Windows.Forms.Padding(1);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 23);
            this.label28.TabIndex = 187;
            this.label28.Text = "Off Time 1:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_BatteryCutoff
            // 
            this.comboBox_BatteryCutoff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_BatteryCutoff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BatteryCutoff.Enabled = false;
            this.comboBox_BatteryCutoff.FormattingEnabled = true;
            this.comboBox_BatteryCutoff.Location = new System.Drawing.Point(123, 277);
            this.comboBox_BatteryCutoff.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_BatteryCutoff.Name = "comboBox_BatteryCutoff";
            this.comboBox_BatteryCutoff.Size = new System.Drawing.Size(87, 21);
            this.comboBox_BatteryCutoff.TabIndex = 176;
            this.comboBox_BatteryCutoff.TabStop = false;
            this.comboBox_BatteryCutoff.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_PHystLower2
            // 
            this.comboBox_PHystLower2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PHystLower2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PHystLower2.Enabled = false;
            this.comboBox_PHystLower2.FormattingEnabled = true;
            this.comboBox_PHystLower2.Location = new System.Drawing.Point(123, 252);
            this.comboBox_PHystLower2.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PHystLower2.Name = "comboBox_PHystLower2";
            this.comboBox_PHystLower2.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PHystLower2.TabIndex = 171;
            this.comboBox_PHystLower2.TabStop = false;
            this.comboBox_PHystLower2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_PHystUpper2
            // 
            this.comboBox_PHystUpper2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PHystUpper2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PHystUpper2.Enabled = false;
            this.comboBox_PHystUpper2.FormattingEnabled = true;
            this.comboBox_PHystUpper2.Location = new System.Drawing.Point(123, 227);
            this.comboBox_PHystUpper2.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PHystUpper2.Name = "comboBox_PHystUpper2";
            this.comboBox_PHystUpper2.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PHystUpper2.TabIndex = 170;
            this.comboBox_PHystUpper2.TabStop = false;
            this.comboBox_PHystUpper2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_OnCycles2
            // 
            this.comboBox_OnCycles2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OnCycles2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OnCycles2.Enabled = false;
            this.comboBox_OnCycles2.FormattingEnabled = true;
            this.comboBox_OnCycles2.Location = new System.Drawing.Point(123, 52);
            this.comboBox_OnCycles2.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_OnCycles2.Name = "comboBox_OnCycles2";
            this.comboBox_OnCycles2.Size = new System.Drawing.Size(87, 21);
            this.comboBox_OnCycles2.TabIndex = 199;
            this.comboBox_OnCycles2.TabStop = false;
            this.comboBox_OnCycles2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_PHystLower1
            // 
            this.comboBox_PHystLower1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PHystLower1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PHystLower1.Enabled = false;
            this.comboBox_PHystLower1.FormattingEnabled = true;
            this.comboBox_PHystLower1.Location = new System.Drawing.Point(123, 202);
            this.comboBox_PHystLower1.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PHystLower1.Name = "comboBox_PHystLower1";
            this.comboBox_PHystLower1.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PHystLower1.TabIndex = 169;
            this.comboBox_PHystLower1.TabStop = false;
            this.comboBox_PHystLower1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_PHystUpper1
            // 
            this.comboBox_PHystUpper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PHystUpper1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PHystUpper1.Enabled = false;
            this.comboBox_PHystUpper1.FormattingEnabled = true;
            this.comboBox_PHystUpper1.Location = new System.Drawing.Point(123, 177);
            this.comboBox_PHystUpper1.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PHystUpper1.Name = "comboBox_PHystUpper1";
            this.comboBox_PHystUpper1.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PHystUpper1.TabIndex = 165;
            this.comboBox_PHystUpper1.TabStop = false;
            this.comboBox_PHystUpper1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Location = new System.Drawing.Point(1, 276);
            this.label24.Margin = new System.Windows.Forms.Padding(1);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(109, 23);
            this.label24.TabIndex = 191;
            this.label24.Text = "Cutoff Voltage:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_PHystLower0
            // 
            this.comboBox_PHystLower0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PHystLower0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PHystLower0.Enabled = false;
            this.comboBox_PHystLower0.FormattingEnabled = true;
            this.comboBox_PHystLower0.Location = new System.Drawing.Point(123, 152);
            this.comboBox_PHystLower0.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PHystLower0.Name = "comboBox_PHystLower0";
            this.comboBox_PHystLower0.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PHystLower0.TabIndex = 164;
            this.comboBox_PHystLower0.TabStop = false;
            this.comboBox_PHystLower0.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label_PHystLower2
            // 
            this.label_PHystLower2.AutoSize = true;
            this.label_PHystLower2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PHystLower2.Location = new System.Drawing.Point(1, 251);
            this.label_PHystLower2.Margin = new System.Windows.Forms.Padding(1);
            this.label_PHystLower2.Name = "label_PHystLower2";
            this.label_PHystLower2.Size = new System.Drawing.Size(109, 23);
            this.label_PHystLower2.TabIndex = 232;
            this.label_PHystLower2.Text = "Cal High Lower:";
            this.label_PHystLower2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_PHystUpper0
            // 
            this.comboBox_PHystUpper0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PHystUpper0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PHystUpper0.Enabled = false;
            this.comboBox_PHystUpper0.FormattingEnabled = true;
            this.comboBox_PHystUpper0.Location = new System.Drawing.Point(123, 127);
            this.comboBox_PHystUpper0.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_PHystUpper0.Name = "comboBox_PHystUpper0";
            this.comboBox_PHystUpper0.Size = new System.Drawing.Size(87, 21);
            this.comboBox_PHystUpper0.TabIndex = 163;
            this.comboBox_PHystUpper0.TabStop = false;
            this.comboBox_PHystUpper0.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(1, 1);
            this.label5.Margin = new System.Windows.Forms.Padding(1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 23);
            this.label5.TabIndex = 178;
            this.label5.Text = "On Cycles 1:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_PHystUpper2
            // 
            this.label_PHystUpper2.AutoSize = true;
            this.label_PHystUpper2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PHystUpper2.Location = new System.Drawing.Point(1, 226);
            this.label_PHystUpper2.Margin = new System.Windows.Forms.Padding(1);
            this.label_PHystUpper2.Name = "label_PHystUpper2";
            this.label_PHystUpper2.Size = new System.Drawing.Size(109, 23);
            this.label_PHystUpper2.TabIndex = 231;
            this.label_PHystUpper2.Text = "Cal High Upper:";
            this.label_PHystUpper2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OffTime2
            // 
            this.comboBox_OffTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OffTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OffTime2.Enabled = false;
            this.comboBox_OffTime2.FormattingEnabled = true;
            this.comboBox_OffTime2.Location = new System.Drawing.Point(123, 77);
            this.comboBox_OffTime2.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_OffTime2.Name = "comboBox_OffTime2";
            this.comboBox_OffTime2.Size = new System.Drawing.Size(87, 21);
            this.comboBox_OffTime2.TabIndex = 159;
            this.comboBox_OffTime2.TabStop = false;
            this.comboBox_OffTime2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label_PHystLower1
            // 
            this.label_PHystLower1.AutoSize = true;
            this.label_PHystLower1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PHystLower1.Location = new System.Drawing.Point(1, 201);
            this.label_PHystLower1.Margin = new System.Windows.Forms.Padding(1);
            this.label_PHystLower1.Name = "label_PHystLower1";
            this.label_PHystLower1.Size = new System.Drawing.Size(109, 23);
            this.label_PHystLower1.TabIndex = 230;
            this.label_PHystLower1.Text = "Cal Low Lower:";
            this.label_PHystLower1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.Location = new System.Drawing.Point(1, 51);
            this.label36.Margin = new System.Windows.Forms.Padding(1);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(109, 23);
            this.label36.TabIndex = 201;
            this.label36.Text = "On Cycles 2:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_PHystUpper1
            // 
            this.label_PHystUpper1.AutoSize = true;
            this.label_PHystUpper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PHystUpper1.Location = new System.Drawing.Point(1, 176);
            this.label_PHystUpper1.Margin = new System.Windows.Forms.Padding(1);
            this.label_PHystUpper1.Name = "label_PHystUpper1";
            this.label_PHystUpper1.Size = new System.Drawing.Size(109, 23);
            this.label_PHystUpper1.TabIndex = 229;
            this.label_PHystUpper1.Text = "Cal Low Upper:";
            this.label_PHystUpper1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_OffTime1
            // 
            this.comboBox_OffTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OffTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OffTime1.Enabled = false;
            this.comboBox_OffTime1.FormattingEnabled = true;
            this.comboBox_OffTime1.Location = new System.Drawing.Point(123, 27);
            this.comboBox_OffTime1.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_OffTime1.Name = "comboBox_OffTime1";
            this.comboBox_OffTime1.Size = new System.Drawing.Size(87, 21);
            this.comboBox_OffTime1.TabIndex = 158;
            this.comboBox_OffTime1.TabStop = false;
            this.comboBox_OffTime1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_OnCycles1
            // 
            this.comboBox_OnCycles1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_OnCycles1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OnCycles1.Enabled = false;
            this.comboBox_OnCycles1.FormattingEnabled = true;
            this.comboBox_OnCycles1.Location = new System.Drawing.Point(123, 2);
            this.comboBox_OnCycles1.Margin = new System.Windows.Forms.Padding(12, 2, 12, 1);
            this.comboBox_OnCycles1.Name = "comboBox_OnCycles1";
            this.comboBox_OnCycles1.Size = new System.Drawing.Size(87, 21);
            this.comboBox_OnCycles1.TabIndex = 156;
            this.comboBox_OnCycles1.TabStop = false;
            this.comboBox_OnCycles1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Location = new System.Drawing.Point(1, 76);
            this.label27.Margin = new System.Windows.Forms.Padding(1);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 23);
            this.label27.TabIndex = 188;
            this.label27.Text = "Off Time 2:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_PHystLower0
            // 
            this.label_PHystLower0.AutoSize = true;
            this.label_PHystLower0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PHystLower0.Location = new System.Drawing.Point(1, 151);
            this.label_PHystLower0.Margin = new System.Windows.Forms.Padding(1);
            this.label_PHystLower0.Name = "label_PHystLower0";
            this.label_PHystLower0.Size = new System.Drawing.Size(109, 23);
            this.label_PHystLower0.TabIndex = 228;
            this.label_PHystLower0.Text = "User Lower:";
            this.label_PHystLower0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_PHystUpper0
            // 
            this.label_PHystUpper0.AutoSize = true;
            this.label_PHystUpper0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PHystUpper0.Location = new System.Drawing.Point(1, 126);
            this.label_PHystUpper0.Margin = new System.Windows.Forms.Padding(1);
            this.label_PHystUpper0.Name = "label_PHystUpper0";
            this.label_PHystUpper0.Size = new System.Drawing.Size(109, 23);
            this.label_PHystUpper0.TabIndex = 227;
            this.label_PHystUpper0.Text = "User Upper:";
            this.label_PHystUpper0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel_CheckBoxes
            // 
            this.tableLayoutPanel_CheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_CheckBoxes.ColumnCount = 4;
            this.tableLayoutPanel_AdvancedSettings.SetColumnSpan(this.tableLayoutPanel_CheckBoxes, 2);
            this.tableLayoutPanel_CheckBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.001F));
            this.tableLayoutPanel_CheckBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66633F));
            this.tableLayoutPanel_CheckBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66633F));
            this.tableLayoutPanel_CheckBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66633F));
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label20, 0, 7);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label2, 0, 6);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label10, 1, 0);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label21, 2, 0);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.label22, 3, 0);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_MechanicalPsFitted, 1, 1);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_MechanicalPsEnabled, 2, 1);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_MechanicalPsLatching, 3, 1);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_DigitalPsFitted, 1, 2);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_DigitalPsEnabled, 2, 2);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_DigitalPsLatching, 3, 2);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_MagneticFitted, 1, 3);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_MagneticEnabled, 2, 3);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_MagneticLatching, 3, 3);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_SaltWaterFitted, 1, 4);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_SaltWaterEnabled, 2, 4);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_SaltWaterLatching, 3, 4);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_BwgpFitted, 1, 5);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_BwgpEnabled, 2, 5);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_BwgpLatching, 3, 5);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_DualRateFitted, 1, 6);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_DualRateEnabled, 2, 6);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_DualRateLatching, 3, 6);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_ArgfFitted, 1, 7);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_ArgfEnabled, 2, 7);
            this.tableLayoutPanel_CheckBoxes.Controls.Add(this.checkBox_ArgfLatching, 3, 7);
            this.tableLayoutPanel_CheckBoxes.Location = new System.Drawing.Point(0, 325);
            this.tableLayoutPanel_CheckBoxes.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_CheckBoxes.Name = "tableLayoutPanel_CheckBoxes";
            this.tableLayoutPanel_CheckBoxes.RowCount = 8;
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_CheckBoxes.Size = new System.Drawing.Size(222, 160);
            this.tableLayoutPanel_CheckBoxes.TabIndex = 240;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Location = new System.Drawing.Point(1, 141);
            this.label20.Margin = new System.Windows.Forms.Padding(1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(109, 18);
            this.label20.TabIndex = 247;
            this.label20.Text = "ARGF:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(1, 121);
            this.label2.Margin = new System.Windows.Forms.Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 18);
            this.label2.TabIndex = 241;
            this.label2.Text = "Dual Rate:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(1, 101);
            this.label3.Margin = new System.Windows.Forms.Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 18);
            this.label3.TabIndex = 242;
            this.label3.Text = "BWGP:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(1, 81);
            this.label6.Margin = new System.Windows.Forms.Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 18);
            this.label6.TabIndex = 243;
            this.label6.Text = "Salt Water:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(1, 61);
            this.label7.Margin = new System.Windows.Forms.Padding(1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 18);
            this.label7.TabIndex = 244;
            this.label7.Text = "Magnetic:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(1, 41);
            this.label8.Margin = new System.Windows.Forms.Padding(1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 18);
            this.label8.TabIndex = 245;
            this.label8.Text = "Digital PS:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(1, 21);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 18);
            this.label1.TabIndex = 240;
            this.label1.Text = "Mechanical PS:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(112, 1);
            this.label10.Margin = new System.Windows.Forms.Padding(1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 18);
            this.label10.TabIndex = 248;
            this.label10.Text = "Fit";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Location = new System.Drawing.Point(148, 1);
            this.label21.Margin = new System.Windows.Forms.Padding(1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(34, 18);
            this.label21.TabIndex = 249;
            this.label21.Text = "En";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Location = new System.Drawing.Point(184, 1);
            this.label22.Margin = new System.Windows.Forms.Padding(1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 18);
            this.label22.TabIndex = 250;
            this.label22.Text = "Lat";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // checkBox_MechanicalPsFitted
            // 
            this.checkBox_MechanicalPsFitted.AutoSize = true;
            this.checkBox_MechanicalPsFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_MechanicalPsFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_MechanicalPsFitted.Enabled = false;
            this.checkBox_MechanicalPsFitted.Location = new System.Drawing.Point(114, 23);
            this.checkBox_MechanicalPsFitted.Name = "checkBox_MechanicalPsFitted";
            this.checkBox_MechanicalPsFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_MechanicalPsFitted.TabIndex = 251;
            this.checkBox_MechanicalPsFitted.UseVisualStyleBackColor = true;
            this.checkBox_MechanicalPsFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_MechanicalPsEnabled
            // 
            this.checkBox_MechanicalPsEnabled.AutoSize = true;
            this.checkBox_MechanicalPsEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_MechanicalPsEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_MechanicalPsEnabled.Enabled = false;
            this.checkBox_MechanicalPsEnabled.Location = new System.Drawing.Point(150, 23);
            this.checkBox_MechanicalPsEnabled.Name = "checkBox_MechanicalPsEnabled";
            this.checkBox_MechanicalPsEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_MechanicalPsEnabled.TabIndex = 252;
            this.checkBox_MechanicalPsEnabled.UseVisualStyleBackColor = true;
            this.checkBox_MechanicalPsEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_MechanicalPsLatching
            // 
            this.checkBox_MechanicalPsLatching.AutoSize = true;
            this.checkBox_MechanicalPsLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_MechanicalPsLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_MechanicalPsLatching.Enabled = false;
            this.checkBox_MechanicalPsLatching.Location = new System.Drawing.Point(186, 23);
            this.checkBox_MechanicalPsLatching.Name = "checkBox_MechanicalPsLatching";
            this.checkBox_MechanicalPsLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_MechanicalPsLatching.TabIndex = 253;
            this.checkBox_MechanicalPsLatching.UseVisualStyleBackColor = true;
            this.checkBox_MechanicalPsLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_DigitalPsFitted
            // 
            this.checkBox_DigitalPsFitted.AutoSize = true;
            this.checkBox_DigitalPsFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DigitalPsFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_DigitalPsFitted.Enabled = false;
            this.checkBox_DigitalPsFitted.Location = new System.Drawing.Point(114, 43);
            this.checkBox_DigitalPsFitted.Name = "checkBox_DigitalPsFitted";
            this.checkBox_DigitalPsFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_DigitalPsFitted.TabIndex = 254;
            this.checkBox_DigitalPsFitted.UseVisualStyleBackColor = true;
            this.checkBox_DigitalPsFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_DigitalPsEnabled
            // 
            this.checkBox_DigitalPsEnabled.AutoSize = true;
            this.checkBox_DigitalPsEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DigitalPsEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_DigitalPsEnabled.Enabled = false;
            this.checkBox_DigitalPsEnabled.Location = new System.Drawing.Point(150, 43);
            this.checkBox_DigitalPsEnabled.Name = "checkBox_DigitalPsEnabled";
            this.checkBox_DigitalPsEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_DigitalPsEnabled.TabIndex = 255;
            this.checkBox_DigitalPsEnabled.UseVisualStyleBackColor = true;
            this.checkBox_DigitalPsEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_DigitalPsLatching
            // 
            this.checkBox_DigitalPsLatching.AutoSize = true;
            this.checkBox_DigitalPsLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DigitalPsLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_DigitalPsLatching.Enabled = false;
            this.checkBox_DigitalPsLatching.Location = new System.Drawing.Point(186, 43);
            this.checkBox_DigitalPsLatching.Name = "checkBox_DigitalPsLatching";
            this.checkBox_DigitalPsLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_DigitalPsLatching.TabIndex = 256;
            this.checkBox_DigitalPsLatching.UseVisualStyleBackColor = true;
            this.checkBox_DigitalPsLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_MagneticFitted
            // 
            this.checkBox_MagneticFitted.AutoSize = true;
            this.checkBox_MagneticFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_MagneticFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_MagneticFitted.Enabled = false;
            this.checkBox_MagneticFitted.Location = new System.Drawing.Point(114, 63);
            this.checkBox_MagneticFitted.Name = "checkBox_MagneticFitted";
            this.checkBox_MagneticFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_MagneticFitted.TabIndex = 257;
            this.checkBox_MagneticFitted.UseVisualStyleBackColor = true;
            this.checkBox_MagneticFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_MagneticEnabled
            // 
            this.checkBox_MagneticEnabled.AutoSize = true;
            this.checkBox_MagneticEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_MagneticEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_MagneticEnabled.Enabled = false;
            this.checkBox_MagneticEnabled.Location = new System.Drawing.Point(150, 63);
            this.checkBox_MagneticEnabled.Name = "checkBox_MagneticEnabled";
            this.checkBox_MagneticEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_MagneticEnabled.TabIndex = 258;
            this.checkBox_MagneticEnabled.UseVisualStyleBackColor = true;
            this.checkBox_MagneticEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_MagneticLatching
            // 
            this.checkBox_MagneticLatching.AutoSize = true;
            this.checkBox_MagneticLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_MagneticLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_MagneticLatching.Enabled = false;
            this.checkBox_MagneticLatching.Location = new System.Drawing.Point(186, 63);
            this.checkBox_MagneticLatching.Name = "checkBox_MagneticLatching";
            this.checkBox_MagneticLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_MagneticLatching.TabIndex = 259;
            this.checkBox_MagneticLatching.UseVisualStyleBackColor = true;
            this.checkBox_MagneticLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_SaltWaterFitted
            // 
            this.checkBox_SaltWaterFitted.AutoSize = true;
            this.checkBox_SaltWaterFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_SaltWaterFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaltWaterFitted.Enabled = false;
            this.checkBox_SaltWaterFitted.Location = new System.Drawing.Point(114, 83);
            this.checkBox_SaltWaterFitted.Name = "checkBox_SaltWaterFitted";
            this.checkBox_SaltWaterFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_SaltWaterFitted.TabIndex = 260;
            this.checkBox_SaltWaterFitted.UseVisualStyleBackColor = true;
            this.checkBox_SaltWaterFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_SaltWaterEnabled
            // 
            this.checkBox_SaltWaterEnabled.AutoSize = true;
            this.checkBox_SaltWaterEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_SaltWaterEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaltWaterEnabled.Enabled = false;
            this.checkBox_SaltWaterEnabled.Location = new System.Drawing.Point(150, 83);
            this.checkBox_SaltWaterEnabled.Name = "checkBox_SaltWaterEnabled";
            this.checkBox_SaltWaterEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_SaltWaterEnabled.TabIndex = 261;
            this.checkBox_SaltWaterEnabled.UseVisualStyleBackColor = true;
            this.checkBox_SaltWaterEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_SaltWaterLatching
            // 
            this.checkBox_SaltWaterLatching.AutoSize = true;
            this.checkBox_SaltWaterLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_SaltWaterLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_SaltWaterLatching.Enabled = false;
            this.checkBox_SaltWaterLatching.Location = new System.Drawing.Point(186, 83);
            this.checkBox_SaltWaterLatching.Name = "checkBox_SaltWaterLatching";
            this.checkBox_SaltWaterLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_SaltWaterLatching.TabIndex = 262;
            this.checkBox_SaltWaterLatching.UseVisualStyleBackColor = true;
            this.checkBox_SaltWaterLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_BwgpFitted
            // 
            this.checkBox_BwgpFitted.AutoSize = true;
            this.checkBox_BwgpFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_BwgpFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_BwgpFitted.Enabled = false;
            this.checkBox_BwgpFitted.Location = new System.Drawing.Point(114, 103);
            this.checkBox_BwgpFitted.Name = "checkBox_BwgpFitted";
            this.checkBox_BwgpFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_BwgpFitted.TabIndex = 263;
            this.checkBox_BwgpFitted.UseVisualStyleBackColor = true;
            this.checkBox_BwgpFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_BwgpEnabled
            // 
            this.checkBox_BwgpEnabled.AutoSize = true;
            this.checkBox_BwgpEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_BwgpEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_BwgpEnabled.Enabled = false;
            this.checkBox_BwgpEnabled.Location = new System.Drawing.Point(150, 103);
            this.checkBox_BwgpEnabled.Name = "checkBox_BwgpEnabled";
            this.checkBox_BwgpEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_BwgpEnabled.TabIndex = 264;
            this.checkBox_BwgpEnabled.UseVisualStyleBackColor = true;
            this.checkBox_BwgpEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_BwgpLatching
            // 
            this.checkBox_BwgpLatching.AutoSize = true;
            this.checkBox_BwgpLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_BwgpLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_BwgpLatching.Enabled = false;
            this.checkBox_BwgpLatching.Location = new System.Drawing.Point(186, 103);
            this.checkBox_BwgpLatching.Name = "checkBox_BwgpLatching";
            this.checkBox_BwgpLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_BwgpLatching.TabIndex = 265;
            this.checkBox_BwgpLatching.UseVisualStyleBackColor = true;
            this.checkBox_BwgpLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_DualRateFitted
            // 
            this.checkBox_DualRateFitted.AutoSize = true;
            this.checkBox_DualRateFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DualRateFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_DualRateFitted.Enabled = false;
            this.checkBox_DualRateFitted.Location = new System.Drawing.Point(114, 123);
            this.checkBox_DualRateFitted.Name = "checkBox_DualRateFitted";
            this.checkBox_DualRateFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_DualRateFitted.TabIndex = 266;
            this.checkBox_DualRateFitted.UseVisualStyleBackColor = true;
            this.checkBox_DualRateFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_DualRateEnabled
            // 
            this.checkBox_DualRateEnabled.AutoSize = true;
            this.checkBox_DualRateEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DualRateEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_DualRateEnabled.Enabled = false;
            this.checkBox_DualRateEnabled.Location = new System.Drawing.Point(150, 123);
            this.checkBox_DualRateEnabled.Name = "checkBox_DualRateEnabled";
            this.checkBox_DualRateEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_DualRateEnabled.TabIndex = 267;
            this.checkBox_DualRateEnabled.UseVisualStyleBackColor = true;
            this.checkBox_DualRateEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_DualRateLatching
            // 
            this.checkBox_DualRateLatching.AutoSize = true;
            this.checkBox_DualRateLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_DualRateLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_DualRateLatching.Enabled = false;
            this.checkBox_DualRateLatching.Location = new System.Drawing.Point(186, 123);
            this.checkBox_DualRateLatching.Name = "checkBox_DualRateLatching";
            this.checkBox_DualRateLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_DualRateLatching.TabIndex = 268;
            this.checkBox_DualRateLatching.UseVisualStyleBackColor = true;
            this.checkBox_DualRateLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_ArgfFitted
            // 
            this.checkBox_ArgfFitted.AutoSize = true;
            this.checkBox_ArgfFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_ArgfFitted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_ArgfFitted.Enabled = false;
            this.checkBox_ArgfFitted.Location = new System.Drawing.Point(114, 143);
            this.checkBox_ArgfFitted.Name = "checkBox_ArgfFitted";
            this.checkBox_ArgfFitted.Size = new System.Drawing.Size(30, 14);
            this.checkBox_ArgfFitted.TabIndex = 269;
            this.checkBox_ArgfFitted.UseVisualStyleBackColor = true;
            this.checkBox_ArgfFitted.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_ArgfEnabled
            // 
            this.checkBox_ArgfEnabled.AutoSize = true;
            this.checkBox_ArgfEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_ArgfEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_ArgfEnabled.Enabled = false;
            this.checkBox_ArgfEnabled.Location = new System.Drawing.Point(150, 143);
            this.checkBox_ArgfEnabled.Name = "checkBox_ArgfEnabled";
            this.checkBox_ArgfEnabled.Size = new System.Drawing.Size(30, 14);
            this.checkBox_ArgfEnabled.TabIndex = 270;
            this.checkBox_ArgfEnabled.UseVisualStyleBackColor = true;
            this.checkBox_ArgfEnabled.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // checkBox_ArgfLatching
            // 
            this.checkBox_ArgfLatching.AutoSize = true;
            this.checkBox_ArgfLatching.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_ArgfLatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_ArgfLatching.Enabled = false;
            this.checkBox_ArgfLatching.Location = new System.Drawing.Point(186, 143);
            this.checkBox_ArgfLatching.Name = "checkBox_ArgfLatching";
            this.checkBox_ArgfLatching.Size = new System.Drawing.Size(33, 14);
            this.checkBox_ArgfLatching.TabIndex = 271;
            this.checkBox_ArgfLatching.UseVisualStyleBackColor = true;
            this.checkBox_ArgfLatching.CheckedChanged += new System.EventHandler(this.CheckBox_DorneLin50ActivationConfig_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Location = new System.Drawing.Point(1, 518);
            this.label25.Margin = new System.Windows.Forms.Padding(1);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 23);
            this.label25.TabIndex = 242;
            this.label25.Text = "DPS Activate (Bar):";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_LegacyTxSend
            // 
            this.button_LegacyTxSend.Location = new System.Drawing.Point(270, 22);
            this.button_LegacyTxSend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_LegacyTxSend.Name = "button_LegacyTxSend";
            this.button_LegacyTxSend.Size = new System.Drawing.Size(75, 30);
            this.button_LegacyTxSend.TabIndex = 2;
            this.button_LegacyTxSend.Text = "Send";
            this.button_LegacyTxSend.UseVisualStyleBackColor = true;
            this.button_LegacyTxSend.Click += new System.EventHandler(this.Button_LegacyTxSend_Click);
            // 
            // textBox_LegacyTxData
            // 
            this.textBox_LegacyTxData.Location = new System.Drawing.Point(5, 27);
            this.textBox_LegacyTxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_LegacyTxData.Name = "textBox_LegacyTxData";
            this.textBox_LegacyTxData.Size = new System.Drawing.Size(259, 22);
            this.textBox_LegacyTxData.TabIndex = 1;
            // 
            // textBox_DebugRxData
            // 
            this.textBox_DebugRxData.AcceptsReturn = true;
            this.textBox_DebugRxData.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_DebugRxData.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_DebugRxData.Location = new System.Drawing.Point(6, 19);
            this.textBox_DebugRxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_DebugRxData.MaxLength = 0;
            this.textBox_DebugRxData.Multiline = true;
            this.textBox_DebugRxData.Name = "textBox_DebugRxData";
            this.textBox_DebugRxData.ReadOnly = true;
            this.textBox_DebugRxData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_DebugRxData.Size = new System.Drawing.Size(335, 302);
            this.textBox_DebugRxData.TabIndex = 0;
            this.textBox_DebugRxData.TabStop = false;
            // 
            // groupBox_DebugOutput
            // 
            this.groupBox_DebugOutput.Controls.Add(this.checkBox_EnableHeartbeatData);
            this.groupBox_DebugOutput.Controls.Add(this.button_ClearRxData);
            this.groupBox_DebugOutput.Controls.Add(this.textBox_DebugRxData);
            this.groupBox_DebugOutput.Location = new System.Drawing.Point(775, 0);
            this.groupBox_DebugOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_DebugOutput.Name = "groupBox_DebugOutput";
            this.groupBox_DebugOutput.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_DebugOutput.Size = new System.Drawing.Size(352, 367);
            this.groupBox_DebugOutput.TabIndex = 207;
            this.groupBox_DebugOutput.TabStop = false;
            this.groupBox_DebugOutput.Text = "Debug Output";
            // 
            // button_ClearRxData
            // 
            this.button_ClearRxData.Location = new System.Drawing.Point(245, 329);
            this.button_ClearRxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ClearRxData.Name = "button_ClearRxData";
            this.button_ClearRxData.Size = new System.Drawing.Size(96, 30);
            this.button_ClearRxData.TabIndex = 3;
            this.button_ClearRxData.TabStop = false;
            this.button_ClearRxData.Text = "Clear Data";
            this.button_ClearRxData.UseVisualStyleBackColor = true;
            this.button_ClearRxData.Click += new System.EventHandler(this.Button_ClearRxData_Click);
            // 
            // groupBox_LegacyTxData
            // 
            this.groupBox_LegacyTxData.Controls.Add(this.button_LegacyTxSend);
            this.groupBox_LegacyTxData.Controls.Add(this.textBox_LegacyTxData);
            this.groupBox_LegacyTxData.Enabled = false;
            this.groupBox_LegacyTxData.Location = new System.Drawing.Point(775, 472);
            this.groupBox_LegacyTxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_LegacyTxData.Name = "groupBox_LegacyTxData";
            this.groupBox_LegacyTxData.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_LegacyTxData.Size = new System.Drawing.Size(352, 60);
            this.groupBox_LegacyTxData.TabIndex = 208;
            this.groupBox_LegacyTxData.TabStop = false;
            this.groupBox_LegacyTxData.Text = "Tx Legacy Data";
            // 
            // groupBox_ModbusTxData
            // 
            this.groupBox_ModbusTxData.Controls.Add(this.label63);
            this.groupBox_ModbusTxData.Controls.Add(this.label62);
            this.groupBox_ModbusTxData.Controls.Add(this.label64);
            this.groupBox_ModbusTxData.Controls.Add(this.label56);
            this.groupBox_ModbusTxData.Controls.Add(this.textBox_ModbusTxFunctionCode);
            this.groupBox_ModbusTxData.Controls.Add(this.label59);
            this.groupBox_ModbusTxData.Controls.Add(this.textBox_ModbusTxSlaveAddresss);
            this.groupBox_ModbusTxData.Controls.Add(this.label58);
            this.groupBox_ModbusTxData.Controls.Add(this.label55);
            this.groupBox_ModbusTxData.Controls.Add(this.textBox_ModbusTxAddress);
            this.groupBox_ModbusTxData.Controls.Add(this.button_ModbusTxSend);
            this.groupBox_ModbusTxData.Controls.Add(this.textBox_ModbusTxQtyValue);
            this.groupBox_ModbusTxData.Enabled = false;
            this.groupBox_ModbusTxData.Location = new System.Drawing.Point(775, 375);
            this.groupBox_ModbusTxData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_ModbusTxData.Name = "groupBox_ModbusTxData";
            this.groupBox_ModbusTxData.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_ModbusTxData.Size = new System.Drawing.Size(352, 89);
            this.groupBox_ModbusTxData.TabIndex = 209;
            this.groupBox_ModbusTxData.TabStop = false;
            this.groupBox_ModbusTxData.Text = "Tx MODBUS Data";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(9, 60);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(19, 13);
            this.label63.TabIndex = 250;
            this.label63.Text = "0x";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(86, 60);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(19, 13);
            this.label62.TabIndex = 249;
            this.label62.Text = "0x";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(204, 39);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(45, 13);
            this.label64.TabIndex = 248;
            this.label64.Text = "Qty/Val";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(38, 39);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(20, 13);
            this.label56.TabIndex = 242;
            this.label56.Text = "FC";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_ModbusTxFunctionCode
            // 
            this.textBox_ModbusTxFunctionCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_ModbusTxFunctionCode.Location = new System.Drawing.Point(30, 56);
            this.textBox_ModbusTxFunctionCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ModbusTxFunctionCode.MaxLength = 2;
            this.textBox_ModbusTxFunctionCode.Name = "textBox_ModbusTxFunctionCode";
            this.textBox_ModbusTxFunctionCode.Size = new System.Drawing.Size(40, 22);
            this.textBox_ModbusTxFunctionCode.TabIndex = 243;
            this.textBox_ModbusTxFunctionCode.Text = "00";
            this.textBox_ModbusTxFunctionCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ModbusTxFunctionCode.Click += new System.EventHandler(this.TextBox_SelectAll);
            this.textBox_ModbusTxFunctionCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_ModbusTx_KeyPress);
            this.textBox_ModbusTxFunctionCode.Leave += new System.EventHandler(this.TextBox_ModbusTx_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(202, 18);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(81, 13);
            this.label59.TabIndex = 240;
            this.label59.Text = "Slave Address:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_ModbusTxSlaveAddresss
            // 
            this.textBox_ModbusTxSlaveAddresss.Location = new System.Drawing.Point(289, 15);
            this.textBox_ModbusTxSlaveAddresss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ModbusTxSlaveAddresss.MaxLength = 3;
            this.textBox_ModbusTxSlaveAddresss.Name = "textBox_ModbusTxSlaveAddresss";
            this.textBox_ModbusTxSlaveAddresss.Size = new System.Drawing.Size(56, 22);
            this.textBox_ModbusTxSlaveAddresss.TabIndex = 242;
            this.textBox_ModbusTxSlaveAddresss.Text = "1";
            this.textBox_ModbusTxSlaveAddresss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ModbusTxSlaveAddresss.Click += new System.EventHandler(this.TextBox_SelectAll);
            this.textBox_ModbusTxSlaveAddresss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_ModbusTxSlaveAddresss_KeyPress);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(178, 60);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(19, 13);
            this.label58.TabIndex = 238;
            this.label58.Text = "0x";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(121, 39);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(28, 13);
            this.label55.TabIndex = 235;
            this.label55.Text = "Add";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_ModbusTxAddress
            // 
            this.textBox_ModbusTxAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_ModbusTxAddress.Location = new System.Drawing.Point(107, 55);
            this.textBox_ModbusTxAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ModbusTxAddress.MaxLength = 4;
            this.textBox_ModbusTxAddress.Name = "textBox_ModbusTxAddress";
            this.textBox_ModbusTxAddress.Size = new System.Drawing.Size(60, 22);
            this.textBox_ModbusTxAddress.TabIndex = 244;
            this.textBox_ModbusTxAddress.Text = "0000";
            this.textBox_ModbusTxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ModbusTxAddress.Click += new System.EventHandler(this.TextBox_SelectAll);
            this.textBox_ModbusTxAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_ModbusTx_KeyPress);
            this.textBox_ModbusTxAddress.Leave += new System.EventHandler(this.TextBox_ModbusTx_Leave);
            // 
            // button_ModbusTxSend
            // 
            this.button_ModbusTxSend.Location = new System.Drawing.Point(270, 48);
            this.button_ModbusTxSend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ModbusTxSend.Name = "button_ModbusTxSend";
            this.button_ModbusTxSend.Size = new System.Drawing.Size(75, 30);
            this.button_ModbusTxSend.TabIndex = 246;
            this.button_ModbusTxSend.Text = "Send";
            this.button_ModbusTxSend.UseVisualStyleBackColor = true;
            this.button_ModbusTxSend.Click += new System.EventHandler(this.Button_ModbusTxSend_Click);
            // 
            // textBox_ModbusTxQtyValue
            // 
            this.textBox_ModbusTxQtyValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_ModbusTxQtyValue.Location = new System.Drawing.Point(199, 55);
            this.textBox_ModbusTxQtyValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ModbusTxQtyValue.MaxLength = 4;
            this.textBox_ModbusTxQtyValue.Name = "textBox_ModbusTxQtyValue";
            this.textBox_ModbusTxQtyValue.Size = new System.Drawing.Size(60, 22);
            this.textBox_ModbusTxQtyValue.TabIndex = 245;
            this.textBox_ModbusTxQtyValue.Text = "0000";
            this.textBox_ModbusTxQtyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ModbusTxQtyValue.Click += new System.EventHandler(this.TextBox_SelectAll);
            this.textBox_ModbusTxQtyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_ModbusTx_KeyPress);
            this.textBox_ModbusTxQtyValue.Leave += new System.EventHandler(this.TextBox_ModbusTx_Leave);
            // 
            // groupBox_AssignCustomValue
            // 
            this.groupBox_AssignCustomValue.Controls.Add(this.comboBox_CustomNewValueProperty);
            this.groupBox_AssignCustomValue.Controls.Add(this.textBox_CustomNewValue);
            this.groupBox_AssignCustomValue.Controls.Add(this.button_SetCustomNewValue);
            this.groupBox_AssignCustomValue.Enabled = false;
            this.groupBox_AssignCustomValue.Location = new System.Drawing.Point(775, 540);
            this.groupBox_AssignCustomValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_AssignCustomValue.Name = "groupBox_AssignCustomValue";
            this.groupBox_AssignCustomValue.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_AssignCustomValue.Size = new System.Drawing.Size(352, 60);
            this.groupBox_AssignCustomValue.TabIndex = 209;
            this.groupBox_AssignCustomValue.TabStop = false;
            this.groupBox_AssignCustomValue.Text = "Assign Custom Setting Value";
            // 
            // comboBox_CustomNewValueProperty
            // 
            this.comboBox_CustomNewValueProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CustomNewValueProperty.FormattingEnabled = true;
            this.comboBox_CustomNewValueProperty.Location = new System.Drawing.Point(5, 28);
            this.comboBox_CustomNewValueProperty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_CustomNewValueProperty.Name = "comboBox_CustomNewValueProperty";
            this.comboBox_CustomNewValueProperty.Size = new System.Drawing.Size(180, 21);
            this.comboBox_CustomNewValueProperty.TabIndex = 233;
            this.comboBox_CustomNewValueProperty.TabStop = false;
            // 
            // textBox_CustomNewValue
            // 
            this.textBox_CustomNewValue.Location = new System.Drawing.Point(191, 27);
            this.textBox_CustomNewValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_CustomNewValue.Name = "textBox_CustomNewValue";
            this.textBox_CustomNewValue.Size = new System.Drawing.Size(73, 22);
            this.textBox_CustomNewValue.TabIndex = 3;
            this.textBox_CustomNewValue.TabStop = false;
            this.textBox_CustomNewValue.Text = "0";
            this.textBox_CustomNewValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_CustomNewValue.Click += new System.EventHandler(this.TextBox_SelectAll);
            this.textBox_CustomNewValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_CustomNewValue_KeyPress);
            this.textBox_CustomNewValue.Leave += new System.EventHandler(this.TextBox_CustomNewValue_Leave);
            // 
            // button_SetCustomNewValue
            // 
            this.button_SetCustomNewValue.Location = new System.Drawing.Point(270, 22);
            this.button_SetCustomNewValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_SetCustomNewValue.Name = "button_SetCustomNewValue";
            this.button_SetCustomNewValue.Size = new System.Drawing.Size(75, 30);
            this.button_SetCustomNewValue.TabIndex = 2;
            this.button_SetCustomNewValue.TabStop = false;
            this.button_SetCustomNewValue.Text = "Set";
            this.button_SetCustomNewValue.UseVisualStyleBackColor = true;
            this.button_SetCustomNewValue.Click += new System.EventHandler(this.Button_SetCustomNewValue_Click);
            // 
            // textBox_Password
            // 
            this.textBox_Password.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBox_Password.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Password.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_Password.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Password.ForeColor = System.Drawing.Color.White;
            this.textBox_Password.Location = new System.Drawing.Point(473, 6);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(3, 1, 10, 1);
            this.textBox_Password.MaxLength = 3;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(40, 25);
            this.textBox_Password.TabIndex = 3;
            this.textBox_Password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Password.UseSystemPasswordChar = true;
            this.textBox_Password.Click += new System.EventHandler(this.TextBox_SelectAll);
            this.textBox_Password.TextChanged += new System.EventHandler(this.TextBox_Password_TextChanged);
            // 
            // tableLayoutPanel_ConfigPanel
            // 
            this.tableLayoutPanel_ConfigPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_ConfigPanel.ColumnCount = 1;
            this.tableLayoutPanel_ConfigPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ConfigPanel.Controls.Add(this.groupBox_PowerSetting, 0, 1);
            this.tableLayoutPanel_ConfigPanel.Controls.Add(this.tableLayoutPanel_ConfigButtons, 0, 3);
            this.tableLayoutPanel_ConfigPanel.Controls.Add(this.groupBox_Details, 0, 0);
            this.tableLayoutPanel_ConfigPanel.Controls.Add(this.groupBox_PulseSettings, 0, 2);
            this.tableLayoutPanel_ConfigPanel.Location = new System.Drawing.Point(6, 251);
            this.tableLayoutPanel_ConfigPanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.tableLayoutPanel_ConfigPanel.Name = "tableLayoutPanel_ConfigPanel";
            this.tableLayoutPanel_ConfigPanel.RowCount = 4;
            this.tableLayoutPanel_ConfigPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ConfigPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ConfigPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ConfigPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ConfigPanel.Size = new System.Drawing.Size(511, 438);
            this.tableLayoutPanel_ConfigPanel.TabIndex = 216;
            // 
            // groupBox_PowerSetting
            // 
            this.groupBox_PowerSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_PowerSetting.Controls.Add(this.tableLayoutPanel_PowerSetting);
            this.groupBox_PowerSetting.Location = new System.Drawing.Point(0, 68);
            this.groupBox_PowerSetting.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_PowerSetting.Name = "groupBox_PowerSetting";
            this.groupBox_PowerSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_PowerSetting.Size = new System.Drawing.Size(511, 100);
            this.groupBox_PowerSetting.TabIndex = 8;
            this.groupBox_PowerSetting.TabStop = false;
            this.groupBox_PowerSetting.Text = "Power Setting";
            // 
            // tableLayoutPanel_PowerSetting
            // 
            this.tableLayoutPanel_PowerSetting.ColumnCount = 8;
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.0297F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.77228F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.366337F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.43564F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_PowerSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_RangeLabel, 0, 0);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_PowerPercentage, 7, 2);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_BatteryLifeRate2, 4, 1);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_Min, 0, 2);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_Max, 6, 2);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_BatteryLifeLabel, 0, 1);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_Range, 2, 0);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.trackBar_OutputPowerSetting, 1, 2);
            this.tableLayoutPanel_PowerSetting.Controls.Add(this.label_BatteryLifeRate1, 2, 1);
            this.tableLayoutPanel_PowerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_PowerSetting.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel_PowerSetting.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel_PowerSetting.Name = "tableLayoutPanel_PowerSetting";
            this.tableLayoutPanel_PowerSetting.RowCount = 3;
            this.tableLayoutPanel_PowerSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel_PowerSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_PowerSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel_PowerSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_PowerSetting.Size = new System.Drawing.Size(505, 77);
            this.tableLayoutPanel_PowerSetting.TabIndex = 210;
            // 
            // label_RangeLabel
            // 
            this.label_RangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RangeLabel.AutoSize = true;
            this.label_RangeLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel_PowerSetting.SetColumnSpan(this.label_RangeLabel, 2);
            this.label_RangeLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_RangeLabel.Location = new System.Drawing.Point(1, 1);
            this.label_RangeLabel.Margin = new System.Windows.Forms.Padding(1);
            this.label_RangeLabel.Name = "label_RangeLabel";
            this.label_RangeLabel.Size = new System.Drawing.Size(125, 8);
            this.label_RangeLabel.TabIndex = 212;
            this.label_RangeLabel.Text = "Estimated Range In Air:";
            this.label_RangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_PowerPercentage
            // 
            this.label_PowerPercentage.AutoSize = true;
            this.label_PowerPercentage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PowerPercentage.Location = new System.Drawing.Point(452, 37);
            this.label_PowerPercentage.Margin = new System.Windows.Forms.Padding(1, 1, 20, 1);
            this.label_PowerPercentage.Name = "label_PowerPercentage";
            this.label_PowerPercentage.Size = new System.Drawing.Size(33, 52);
            this.label_PowerPercentage.TabIndex = 241;
            this.label_PowerPercentage.Text = "100%";
            this.label_PowerPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BatteryLifeRate2
            // 
            this.label_BatteryLifeRate2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel_PowerSetting.SetColumnSpan(this.label_BatteryLifeRate2, 2);
            this.label_BatteryLifeRate2.ForeColor = System.Drawing.Color.Green;
            this.label_BatteryLifeRate2.Location = new System.Drawing.Point(269, 11);
            this.label_BatteryLifeRate2.Margin = new System.Windows.Forms.Padding(1);
            this.label_BatteryLifeRate2.Name = "label_BatteryLifeRate2";
            this.label_BatteryLifeRate2.Size = new System.Drawing.Size(131, 24);
            this.label_BatteryLifeRate2.TabIndex = 210;
            this.label_BatteryLifeRate2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Min
            // 
            this.label_Min.AutoSize = true;
            this.label_Min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Min.Location = new System.Drawing.Point(1, 37);
            this.label_Min.Margin = new System.Windows.Forms.Padding(1);
            this.label_Min.Name = "label_Min";
            this.label_Min.Size = new System.Drawing.Size(48, 52);
            this.label_Min.TabIndex = 210;
            this.label_Min.Text = "MIN";
            this.label_Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Min.Visible = false;
            // 
            // label_Max
            // 
            this.label_Max.AutoSize = true;
            this.label_Max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Max.Location = new System.Drawing.Point(402, 37);
            this.label_Max.Margin = new System.Windows.Forms.Padding(1);
            this.label_Max.Name = "label_Max";
            this.label_Max.Size = new System.Drawing.Size(48, 52);
            this.label_Max.TabIndex = 211;
            this.label_Max.Text = "MAX";
            this.label_Max.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Max.Visible = false;
            // 
            // label_BatteryLifeLabel
            // 
            this.label_BatteryLifeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_BatteryLifeLabel.AutoSize = true;
            this.label_BatteryLifeLabel.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel_PowerSetting.SetColumnSpan(this.label_BatteryLifeLabel, 2);
            this.label_BatteryLifeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_BatteryLifeLabel.Location = new System.Drawing.Point(1, 16);
            this.label_BatteryLifeLabel.Margin = new System.Windows.Forms.Padding(1);
            this.label_BatteryLifeLabel.Name = "label_BatteryLifeLabel";
            this.label_BatteryLifeLabel.Size = new System.Drawing.Size(109, 13);
            this.label_BatteryLifeLabel.TabIndex = 213;
            this.label_BatteryLifeLabel.Text = "Battery Life at +5°C:";
            this.label_BatteryLifeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Range
            // 
            this.label_Range.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel_PowerSetting.SetColumnSpan(this.label_Range, 3);
            this.label_Range.Location = new System.Drawing.Point(202, 1);
            this.label_Range.Margin = new System.Windows.Forms.Padding(1);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(148, 8);
            this.label_Range.TabIndex = 216;
            this.label_Range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trackBar_OutputPowerSetting
            // 
            this.trackBar_OutputPowerSetting.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.trackBar_OutputPowerSetting.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel_PowerSetting.SetColumnSpan(this.trackBar_OutputPowerSetting, 5);
            this.trackBar_OutputPowerSetting.Enabled = false;
            this.trackBar_OutputPowerSetting.LargeChange = 10;
            this.trackBar_OutputPowerSetting.Location = new System.Drawing.Point(50, 45);
            this.trackBar_OutputPowerSetting.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar_OutputPowerSetting.Minimum = 1;
            this.trackBar_OutputPowerSetting.Name = "trackBar_OutputPowerSetting";
            this.trackBar_OutputPowerSetting.Size = new System.Drawing.Size(351, 45);
            this.trackBar_OutputPowerSetting.TabIndex = 209;
            this.trackBar_OutputPowerSetting.TabStop = false;
            this.trackBar_OutputPowerSetting.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBar_OutputPowerSetting.Value = 10;
            this.trackBar_OutputPowerSetting.Visible = false;
            this.trackBar_OutputPowerSetting.ValueChanged += new System.EventHandler(this.TrackBar_CustomPowerSetting_ValueChanged);
            // 
            // label_BatteryLifeRate1
            // 
            this.label_BatteryLifeRate1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel_PowerSetting.SetColumnSpan(this.label_BatteryLifeRate1, 2);
            this.label_BatteryLifeRate1.Location = new System.Drawing.Point(137, 11);
            this.label_BatteryLifeRate1.Margin = new System.Windows.Forms.Padding(1);
            this.label_BatteryLifeRate1.Name = "label_BatteryLifeRate1";
            this.label_BatteryLifeRate1.Size = new System.Drawing.Size(130, 24);
            this.label_BatteryLifeRate1.TabIndex = 209;
            this.label_BatteryLifeRate1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel_ConfigButtons
            // 
            this.tableLayoutPanel_ConfigButtons.ColumnCount = 2;
            this.tableLayoutPanel_ConfigButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel_ConfigButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel_ConfigButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_ConfigButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_ConfigButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_ConfigButtons.Controls.Add(this.button_Sync, 0, 0);
            this.tableLayoutPanel_ConfigButtons.Controls.Add(this.button_Disconnect, 1, 0);
            this.tableLayoutPanel_ConfigButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ConfigButtons.Location = new System.Drawing.Point(0, 380);
            this.tableLayoutPanel_ConfigButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_ConfigButtons.Name = "tableLayoutPanel_ConfigButtons";
            this.tableLayoutPanel_ConfigButtons.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanel_ConfigButtons.RowCount = 1;
            this.tableLayoutPanel_ConfigButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel_ConfigButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel_ConfigButtons.Size = new System.Drawing.Size(511, 63);
            this.tableLayoutPanel_ConfigButtons.TabIndex = 213;
            // 
            // button_Sync
            // 
            this.button_Sync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Sync.Enabled = false;
            this.button_Sync.Location = new System.Drawing.Point(2, 10);
            this.button_Sync.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.button_Sync.Name = "button_Sync";
            this.button_Sync.Size = new System.Drawing.Size(243, 43);
            this.button_Sync.TabIndex = 0;
            this.button_Sync.TabStop = false;
            this.button_Sync.Text = "Sync && Disconnect";
            this.button_Sync.UseVisualStyleBackColor = true;
            this.button_Sync.Click += new System.EventHandler(this.Button_Sync_Click);
            // 
            // button_Disconnect
            // 
            this.button_Disconnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Disconnect.Enabled = false;
            this.button_Disconnect.Location = new System.Drawing.Point(265, 10);
            this.button_Disconnect.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.button_Disconnect.Name = "button_Disconnect";
            this.button_Disconnect.Size = new System.Drawing.Size(244, 43);
            this.button_Disconnect.TabIndex = 6;
            this.button_Disconnect.TabStop = false;
            this.button_Disconnect.Text = "Disconnect";
            this.button_Disconnect.UseVisualStyleBackColor = true;
            this.button_Disconnect.Click += new System.EventHandler(this.Button_Disconnect_Click);
            // 
            // groupBox_Details
            // 
            this.groupBox_Details.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Details.Controls.Add(this.tableLayoutPanel_Details);
            this.groupBox_Details.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Details.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_Details.Name = "groupBox_Details";
            this.groupBox_Details.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Details.Size = new System.Drawing.Size(511, 68);
            this.groupBox_Details.TabIndex = 7;
            this.groupBox_Details.TabStop = false;
            this.groupBox_Details.Text = "Details";
            // 
            // tableLayoutPanel_Details
            // 
            this.tableLayoutPanel_Details.ColumnCount = 5;
            this.tableLayoutPanel_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_Details.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Details.Controls.Add(this.label_SerialNoLabel, 2, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.label_SerialNo, 3, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.label_ModelNo, 1, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.label_1, 0, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.label_3, 0, 1);
            this.tableLayoutPanel_Details.Controls.Add(this.label_FirmwareVersion, 1, 1);
            this.tableLayoutPanel_Details.Controls.Add(this.label_ConfigValueLabel, 4, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.label_ConfigValue, 4, 1);
            this.tableLayoutPanel_Details.Controls.Add(this.label26, 2, 1);
            this.tableLayoutPanel_Details.Controls.Add(this.label_BootloaderVersion, 3, 1);
            this.tableLayoutPanel_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Details.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel_Details.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel_Details.Name = "tableLayoutPanel_Details";
            this.tableLayoutPanel_Details.RowCount = 2;
            this.tableLayoutPanel_Details.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Details.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Details.Size = new System.Drawing.Size(505, 45);
            this.tableLayoutPanel_Details.TabIndex = 0;
            // 
            // label_SerialNoLabel
            // 
            this.label_SerialNoLabel.AutoSize = true;
            this.label_SerialNoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SerialNoLabel.Location = new System.Drawing.Point(221, 1);
            this.label_SerialNoLabel.Margin = new System.Windows.Forms.Padding(1);
            this.label_SerialNoLabel.Name = "label_SerialNoLabel";
            this.label_SerialNoLabel.Size = new System.Drawing.Size(78, 20);
            this.label_SerialNoLabel.TabIndex = 9;
            this.label_SerialNoLabel.Text = "Serial No:";
            this.label_SerialNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_SerialNoLabel.Visible = false;
            this.label_SerialNoLabel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Label_SerialNo_MouseDoubleClick);
            // 
            // label_SerialNo
            // 
            this.label_SerialNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SerialNo.Enabled = false;
            this.label_SerialNo.Location = new System.Drawing.Point(301, 1);
            this.label_SerialNo.Margin = new System.Windows.Forms.Padding(1);
            this.label_SerialNo.Name = "label_SerialNo";
            this.label_SerialNo.Size = new System.Drawing.Size(138, 20);
            this.label_SerialNo.TabIndex = 13;
            this.label_SerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_SerialNo.TextChanged += new System.EventHandler(this.Label_SerialNo_TextChanged);
            this.label_SerialNo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Label_SerialNo_MouseDoubleClick);
            // 
            // label_ModelNo
            // 
            this.label_ModelNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ModelNo.Enabled = false;
            this.label_ModelNo.Location = new System.Drawing.Point(81, 1);
            this.label_ModelNo.Margin = new System.Windows.Forms.Padding(1);
            this.label_ModelNo.Name = "label_ModelNo";
            this.label_ModelNo.Size = new System.Drawing.Size(138, 20);
            this.label_ModelNo.TabIndex = 11;
            this.label_ModelNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_1
            // 
            this.label_1.AutoSize = true;
            this.label_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_1.Location = new System.Drawing.Point(1, 1);
            this.label_1.Margin = new System.Windows.Forms.Padding(1);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(78, 20);
            this.label_1.TabIndex = 8;
            this.label_1.Text = "Model No:";
            this.label_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_3
            // 
            this.label_3.AutoSize = true;
            this.label_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_3.Location = new System.Drawing.Point(1, 23);
            this.label_3.Margin = new System.Windows.Forms.Padding(1);
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size(78, 21);
            this.label_3.TabIndex = 10;
            this.label_3.Text = "Firmware:";
            this.label_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_FirmwareVersion
            // 
            this.label_FirmwareVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FirmwareVersion.Enabled = false;
            this.label_FirmwareVersion.Location = new System.Drawing.Point(81, 23);
            this.label_FirmwareVersion.Margin = new System.Windows.Forms.Padding(1);
            this.label_FirmwareVersion.Name = "label_FirmwareVersion";
            this.label_FirmwareVersion.Size = new System.Drawing.Size(138, 21);
            this.label_FirmwareVersion.TabIndex = 12;
            this.label_FirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConfigValueLabel
            // 
            this.label_ConfigValueLabel.AutoSize = true;
            this.label_ConfigValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ConfigValueLabel.Location = new System.Drawing.Point(441, 1);
            this.label_ConfigValueLabel.Margin = new System.Windows.Forms.Padding(1);
            this.label_ConfigValueLabel.Name = "label_ConfigValueLabel";
            this.label_ConfigValueLabel.Size = new System.Drawing.Size(63, 20);
            this.label_ConfigValueLabel.TabIndex = 14;
            this.label_ConfigValueLabel.Text = "Cfg Val:";
            this.label_ConfigValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_ConfigValueLabel.Visible = false;
            this.label_ConfigValueLabel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Label_ConfigValue_MouseDoubleClick);
            // 
            // label_ConfigValue
            // 
            this.label_ConfigValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ConfigValue.Enabled = false;
            this.label_ConfigValue.Location = new System.Drawing.Point(441, 23);
            this.label_ConfigValue.Margin = new System.Windows.Forms.Padding(1);
            this.label_ConfigValue.Name = "label_ConfigValue";
            this.label_ConfigValue.Size = new System.Drawing.Size(63, 21);
            this.label_ConfigValue.TabIndex = 15;
            this.label_ConfigValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_ConfigValue.Visible = false;
            this.label_ConfigValue.TextChanged += new System.EventHandler(this.Label_ConfigValue_TextChanged);
            this.label_ConfigValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Label_ConfigValue_MouseDoubleClick);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Location = new System.Drawing.Point(221, 23);
            this.label26.Margin = new System.Windows.Forms.Padding(1);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(78, 21);
            this.label26.TabIndex = 16;
            this.label26.Text = "Bootloader:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BootloaderVersion
            // 
            this.label_BootloaderVersion.AutoSize = true;
            this.label_BootloaderVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BootloaderVersion.Location = new System.Drawing.Point(301, 23);
            this.label_BootloaderVersion.Margin = new System.Windows.Forms.Padding(1);
            this.label_BootloaderVersion.Name = "label_BootloaderVersion";
            this.label_BootloaderVersion.Size = new System.Drawing.Size(138, 21);
            this.label_BootloaderVersion.TabIndex = 17;
            this.label_BootloaderVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PulseSettings
            // 
            this.groupBox_PulseSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_PulseSettings.Controls.Add(this.tableLayoutPanel_PulseSettings);
            this.groupBox_PulseSettings.Location = new System.Drawing.Point(0, 168);
            this.groupBox_PulseSettings.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_PulseSettings.Name = "groupBox_PulseSettings";
            this.groupBox_PulseSettings.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_PulseSettings.Size = new System.Drawing.Size(511, 212);
            this.groupBox_PulseSettings.TabIndex = 212;
            this.groupBox_PulseSettings.TabStop = false;
            this.groupBox_PulseSettings.Text = "Pulse Settings";
            // 
            // tableLayoutPanel_PulseSettings
            // 
            this.tableLayoutPanel_PulseSettings.ColumnCount = 8;
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_PulseSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.panel1, 6, 4);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label15, 7, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label_PulseRate1, 0, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label14, 7, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.comboBox_Frequency, 6, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.checkBox_EnableDualRate, 0, 4);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.comboBox_SwitchOnDelay, 6, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.panel_PulseSchemes, 0, 3);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label18, 5, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label_LengthUnits, 4, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label_Rate1, 1, 0);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label16, 5, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label_RateUnits, 4, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.comboBox_PulseRate1, 1, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.comboBox_PulseLength2, 3, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.comboBox_PulseLength1, 1, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label13, 2, 2);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label12, 2, 1);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.label_Rate2, 3, 0);
            this.tableLayoutPanel_PulseSettings.Controls.Add(this.comboBox_PulseRate2, 3, 1);
            this.tableLayoutPanel_PulseSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_PulseSettings.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel_PulseSettings.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel_PulseSettings.Name = "tableLayoutPanel_PulseSettings";
            this.tableLayoutPanel_PulseSettings.RowCount = 5;
            this.tableLayoutPanel_PulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_PulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_PulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel_PulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_PulseSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel_PulseSettings.Size = new System.Drawing.Size(505, 189);
            this.tableLayoutPanel_PulseSettings.TabIndex = 216;
            // 
            // panel1
            // 
            this.tableLayoutPanel_PulseSettings.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.button_ZoomIn);
            this.panel1.Controls.Add(this.label_ChartTime);
            this.panel1.Controls.Add(this.button_ZoomOut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(378, 169);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 19);
            this.panel1.TabIndex = 217;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Right;
            this.label11.Location = new System.Drawing.Point(4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 19);
            this.label11.TabIndex = 215;
            this.label11.Text = "Zoom";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ZoomIn
            // 
            this.button_ZoomIn.BackgroundImage = global::DorneLinConfig.Properties.Resources.Plus_20x20;
            this.button_ZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ZoomIn.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_ZoomIn.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.button_ZoomIn.Location = new System.Drawing.Point(56, 0);
            this.button_ZoomIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ZoomIn.Name = "button_ZoomIn";
            this.button_ZoomIn.Size = new System.Drawing.Size(20, 19);
            this.button_ZoomIn.TabIndex = 213;
            this.button_ZoomIn.TabStop = false;
            this.button_ZoomIn.UseVisualStyleBackColor = true;
            this.button_ZoomIn.Click += new System.EventHandler(this.Button_ZoomIn_Click);
            // 
            // label_ChartTime
            // 
            this.label_ChartTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ChartTime.Location = new System.Drawing.Point(76, 0);
            this.label_ChartTime.Name = "label_ChartTime";
            this.label_ChartTime.Size = new System.Drawing.Size(30, 19);
            this.label_ChartTime.TabIndex = 212;
            this.label_ChartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ZoomOut
            // 
            this.button_ZoomOut.BackgroundImage = global::DorneLinConfig.Properties.Resources.Minus_20x20;
            this.button_ZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ZoomOut.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_ZoomOut.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.button_ZoomOut.Location = new System.Drawing.Point(106, 0);
            this.button_ZoomOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ZoomOut.Name = "button_ZoomOut";
            this.button_ZoomOut.Size = new System.Drawing.Size(20, 19);
            this.button_ZoomOut.TabIndex = 214;
            this.button_ZoomOut.TabStop = false;
            this.button_ZoomOut.UseVisualStyleBackColor = true;
            this.button_ZoomOut.Click += new System.EventHandler(this.Button_ZoomOut_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(441, 47);
            this.label15.Margin = new System.Windows.Forms.Padding(1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 26);
            this.label15.TabIndex = 223;
            this.label15.Text = "Hz";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PulseRate1
            // 
            this.label_PulseRate1.AutoSize = true;
            this.label_PulseRate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_PulseRate1.Location = new System.Drawing.Point(1, 19);
            this.label_PulseRate1.Margin = new System.Windows.Forms.Padding(1);
            this.label_PulseRate1.Name = "label_PulseRate1";
            this.label_PulseRate1.Size = new System.Drawing.Size(61, 26);
            this.label_PulseRate1.TabIndex = 146;
            this.label_PulseRate1.Text = "Rate:";
            this.label_PulseRate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(441, 19);
            this.label14.Margin = new System.Windows.Forms.Padding(1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 26);
            this.label14.TabIndex = 222;
            this.label14.Text = "days";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(1, 47);
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 26);
            this.label4.TabIndex = 177;
            this.label4.Text = "Length:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Frequency
            // 
            this.comboBox_Frequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Frequency.Enabled = false;
            this.comboBox_Frequency.FormattingEnabled = true;
            this.comboBox_Frequency.Location = new System.Drawing.Point(378, 50);
            this.comboBox_Frequency.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.comboBox_Frequency.Name = "comboBox_Frequency";
            this.comboBox_Frequency.Size = new System.Drawing.Size(61, 21);
            this.comboBox_Frequency.TabIndex = 151;
            this.comboBox_Frequency.TabStop = false;
            this.comboBox_Frequency.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // checkBox_EnableDualRate
            // 
            this.checkBox_EnableDualRate.AutoSize = true;
            this.tableLayoutPanel_PulseSettings.SetColumnSpan(this.checkBox_EnableDualRate, 3);
            this.checkBox_EnableDualRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_EnableDualRate.Location = new System.Drawing.Point(1, 169);
            this.checkBox_EnableDualRate.Margin = new System.Windows.Forms.Padding(1);
            this.checkBox_EnableDualRate.Name = "checkBox_EnableDualRate";
            this.checkBox_EnableDualRate.Size = new System.Drawing.Size(161, 19);
            this.checkBox_EnableDualRate.TabIndex = 211;
            this.checkBox_EnableDualRate.Text = "Configure Dual Rate";
            this.checkBox_EnableDualRate.UseVisualStyleBackColor = true;
            this.checkBox_EnableDualRate.Visible = false;
            this.checkBox_EnableDualRate.CheckedChanged += new System.EventHandler(this.CheckBox_EnableDualRate_CheckedChanged);
            // 
            // comboBox_SwitchOnDelay
            // 
            this.comboBox_SwitchOnDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_SwitchOnDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SwitchOnDelay.Enabled = false;
            this.comboBox_SwitchOnDelay.FormattingEnabled = true;
            this.comboBox_SwitchOnDelay.Location = new System.Drawing.Point(378, 22);
            this.comboBox_SwitchOnDelay.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.comboBox_SwitchOnDelay.Name = "comboBox_SwitchOnDelay";
            this.comboBox_SwitchOnDelay.Size = new System.Drawing.Size(61, 21);
            this.comboBox_SwitchOnDelay.TabIndex = 153;
            this.comboBox_SwitchOnDelay.TabStop = false;
            this.comboBox_SwitchOnDelay.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // panel_PulseSchemes
            // 
            this.panel_PulseSchemes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel_PulseSettings.SetColumnSpan(this.panel_PulseSchemes, 8);
            this.panel_PulseSchemes.Controls.Add(this.chart_PulseScheme2);
            this.panel_PulseSchemes.Controls.Add(this.chart_PulseScheme1);
            this.panel_PulseSchemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_PulseSchemes.Location = new System.Drawing.Point(0, 78);
            this.panel_PulseSchemes.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.panel_PulseSchemes.Name = "panel_PulseSchemes";
            this.panel_PulseSchemes.Size = new System.Drawing.Size(505, 86);
            this.panel_PulseSchemes.TabIndex = 206;
            // 
            // chart_PulseScheme2
            // 
            this.chart_PulseScheme2.BackColor = System.Drawing.SystemColors.Window;
            this.chart_PulseScheme2.BorderlineColor = System.Drawing.SystemColors.Window;
            chartArea5.AxisX.LabelStyle.Enabled = false;
            chartArea5.AxisX.LineWidth = 0;
            chartArea5.AxisX.MajorGrid.Enabled = false;
            chartArea5.AxisX.MajorTickMark.Enabled = false;
            chartArea5.AxisX.Maximum = 2000D;
            chartArea5.AxisX.Minimum = 0D;
            chartArea5.AxisY.Crossing = 0D;
            chartArea5.AxisY.LabelStyle.Enabled = false;
            chartArea5.AxisY.LineWidth = 0;
            chartArea5.AxisY.MajorGrid.Enabled = false;
            chartArea5.AxisY.MajorTickMark.Enabled = false;
            chartArea5.AxisY.Maximum = 1.1D;
            chartArea5.AxisY.Minimum = -1.1D;
            chartArea5.BackColor = System.Drawing.SystemColors.Window;
            chartArea5.Name = "ChartArea1";
            this.chart_PulseScheme2.ChartAreas.Add(chartArea5);
            this.chart_PulseScheme2.Dock = System.Windows.Forms.DockStyle.Bottom;
            legend5.Enabled = false;
            legend5.Name = "Legend1";
            this.chart_PulseScheme2.Legends.Add(legend5);
            this.chart_PulseScheme2.Location = new System.Drawing.Point(0, 40);
            this.chart_PulseScheme2.Margin = new System.Windows.Forms.Padding(0);
            this.chart_PulseScheme2.Name = "chart_PulseScheme2";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(8)))), ((int)(((byte)(0)))));
            series5.IsVisibleInLegend = false;
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            series5.SmartLabelStyle.Enabled = false;
            this.chart_PulseScheme2.Series.Add(series5);
            this.chart_PulseScheme2.Size = new System.Drawing.Size(503, 44);
            this.chart_PulseScheme2.TabIndex = 2;
            this.chart_PulseScheme2.Visible = false;
            // 
            // chart_PulseScheme1
            // 
            this.chart_PulseScheme1.BackColor = System.Drawing.SystemColors.Window;
            this.chart_PulseScheme1.BorderlineColor = System.Drawing.SystemColors.Window;
            chartArea6.AxisX.LabelStyle.Enabled = false;
            chartArea6.AxisX.LineWidth = 0;
            chartArea6.AxisX.MajorGrid.Enabled = false;
            chartArea6.AxisX.MajorTickMark.Enabled = false;
            chartArea6.AxisX.Maximum = 2000D;
            chartArea6.AxisX.Minimum = 0D;
            chartArea6.AxisY.Crossing = 0D;
            chartArea6.AxisY.LabelStyle.Enabled = false;
            chartArea6.AxisY.LineWidth = 0;
            chartArea6.AxisY.MajorGrid.Enabled = false;
            chartArea6.AxisY.MajorTickMark.Enabled = false;
            chartArea6.AxisY.Maximum = 1.1D;
            chartArea6.AxisY.Minimum = -1.1D;
            chartArea6.BackColor = System.Drawing.SystemColors.Window;
            chartArea6.Name = "ChartArea1";
            this.chart_PulseScheme1.ChartAreas.Add(chartArea6);
            this.chart_PulseScheme1.Dock = System.Windows.Forms.DockStyle.Top;
            legend6.Enabled = false;
            legend6.Name = "Legend1";
            this.chart_PulseScheme1.Legends.Add(legend6);
            this.chart_PulseScheme1.Location = new System.Drawing.Point(0, 0);
            this.chart_PulseScheme1.Margin = new System.Windows.Forms.Padding(0);
            this.chart_PulseScheme1.Name = "chart_PulseScheme1";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(14)))), ((int)(((byte)(143)))));
            series6.IsVisibleInLegend = false;
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            series6.SmartLabelStyle.Enabled = false;
            this.chart_PulseScheme1.Series.Add(series6);
            this.chart_PulseScheme1.Size = new System.Drawing.Size(503, 44);
            this.chart_PulseScheme1.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(290, 47);
            this.label18.Margin = new System.Windows.Forms.Padding(1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 26);
            this.label18.TabIndex = 143;
            this.label18.Text = "Frequency:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_LengthUnits
            // 
            this.label_LengthUnits.AutoSize = true;
            this.label_LengthUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_LengthUnits.Location = new System.Drawing.Point(227, 47);
            this.label_LengthUnits.Margin = new System.Windows.Forms.Padding(1);
            this.label_LengthUnits.Name = "label_LengthUnits";
            this.label_LengthUnits.Size = new System.Drawing.Size(61, 26);
            this.label_LengthUnits.TabIndex = 221;
            this.label_LengthUnits.Text = "s";
            this.label_LengthUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LengthUnits.Visible = false;
            // 
            // label_Rate1
            // 
            this.label_Rate1.AutoSize = true;
            this.tableLayoutPanel_PulseSettings.SetColumnSpan(this.label_Rate1, 2);
            this.label_Rate1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Rate1.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Rate1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_Rate1.Location = new System.Drawing.Point(64, 1);
            this.label_Rate1.Margin = new System.Windows.Forms.Padding(1);
            this.label_Rate1.Name = "label_Rate1";
            this.label_Rate1.Size = new System.Drawing.Size(76, 16);
            this.label_Rate1.TabIndex = 217;
            this.label_Rate1.Text = "Rate 1 (OPEN)";
            this.label_Rate1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Rate1.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(290, 19);
            this.label16.Margin = new System.Windows.Forms.Padding(1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 26);
            this.label16.TabIndex = 145;
            this.label16.Text = "Start Delay:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_RateUnits
            // 
            this.label_RateUnits.AutoSize = true;
            this.label_RateUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RateUnits.Location = new System.Drawing.Point(227, 19);
            this.label_RateUnits.Margin = new System.Windows.Forms.Padding(1);
            this.label_RateUnits.Name = "label_RateUnits";
            this.label_RateUnits.Size = new System.Drawing.Size(61, 26);
            this.label_RateUnits.TabIndex = 220;
            this.label_RateUnits.Text = "s";
            this.label_RateUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RateUnits.Visible = false;
            // 
            // comboBox_PulseRate1
            // 
            this.comboBox_PulseRate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PulseRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PulseRate1.Enabled = false;
            this.comboBox_PulseRate1.FormattingEnabled = true;
            this.comboBox_PulseRate1.Location = new System.Drawing.Point(64, 22);
            this.comboBox_PulseRate1.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.comboBox_PulseRate1.Name = "comboBox_PulseRate1";
            this.comboBox_PulseRate1.Size = new System.Drawing.Size(61, 21);
            this.comboBox_PulseRate1.TabIndex = 154;
            this.comboBox_PulseRate1.TabStop = false;
            this.comboBox_PulseRate1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_PulseLength2
            // 
            this.comboBox_PulseLength2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PulseLength2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PulseLength2.Enabled = false;
            this.comboBox_PulseLength2.FormattingEnabled = true;
            this.comboBox_PulseLength2.Location = new System.Drawing.Point(164, 50);
            this.comboBox_PulseLength2.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.comboBox_PulseLength2.Name = "comboBox_PulseLength2";
            this.comboBox_PulseLength2.Size = new System.Drawing.Size(61, 21);
            this.comboBox_PulseLength2.TabIndex = 200;
            this.comboBox_PulseLength2.TabStop = false;
            this.comboBox_PulseLength2.Visible = false;
            this.comboBox_PulseLength2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // comboBox_PulseLength1
            // 
            this.comboBox_PulseLength1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PulseLength1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PulseLength1.Enabled = false;
            this.comboBox_PulseLength1.FormattingEnabled = true;
            this.comboBox_PulseLength1.Location = new System.Drawing.Point(64, 50);
            this.comboBox_PulseLength1.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.comboBox_PulseLength1.Name = "comboBox_PulseLength1";
            this.comboBox_PulseLength1.Size = new System.Drawing.Size(61, 21);
            this.comboBox_PulseLength1.TabIndex = 155;
            this.comboBox_PulseLength1.TabStop = false;
            this.comboBox_PulseLength1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(127, 47);
            this.label13.Margin = new System.Windows.Forms.Padding(1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 26);
            this.label13.TabIndex = 219;
            this.label13.Text = "s";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(127, 19);
            this.label12.Margin = new System.Windows.Forms.Padding(1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 26);
            this.label12.TabIndex = 218;
            this.label12.Text = "s";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Rate2
            // 
            this.label_Rate2.AutoSize = true;
            this.tableLayoutPanel_PulseSettings.SetColumnSpan(this.label_Rate2, 2);
            this.label_Rate2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Rate2.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Rate2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_Rate2.Location = new System.Drawing.Point(164, 1);
            this.label_Rate2.Margin = new System.Windows.Forms.Padding(1);
            this.label_Rate2.Name = "label_Rate2";
            this.label_Rate2.Size = new System.Drawing.Size(90, 16);
            this.label_Rate2.TabIndex = 216;
            this.label_Rate2.Text = "Rate 2 (CLOSED)";
            this.label_Rate2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Rate2.Visible = false;
            // 
            // comboBox_PulseRate2
            // 
            this.comboBox_PulseRate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_PulseRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PulseRate2.Enabled = false;
            this.comboBox_PulseRate2.FormattingEnabled = true;
            this.comboBox_PulseRate2.Location = new System.Drawing.Point(164, 22);
            this.comboBox_PulseRate2.Margin = new System.Windows.Forms.Padding(1, 4, 1, 1);
            this.comboBox_PulseRate2.Name = "comboBox_PulseRate2";
            this.comboBox_PulseRate2.Size = new System.Drawing.Size(61, 21);
            this.comboBox_PulseRate2.TabIndex = 136;
            this.comboBox_PulseRate2.TabStop = false;
            this.comboBox_PulseRate2.Visible = false;
            this.comboBox_PulseRate2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel_ConnectionBanner
            // 
            this.tableLayoutPanel_ConnectionBanner.ColumnCount = 3;
            this.tableLayoutPanel_ConnectionBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ConnectionBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ConnectionBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ConnectionBanner.Controls.Add(this.pictureBox_ConnectionBannerRight, 2, 0);
            this.tableLayoutPanel_ConnectionBanner.Controls.Add(this.pictureBox_ConnectionBannerLeft, 0, 0);
            this.tableLayoutPanel_ConnectionBanner.Controls.Add(this.label_ConnectionBanner, 1, 0);
            this.tableLayoutPanel_ConnectionBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ConnectionBanner.Location = new System.Drawing.Point(0, 84);
            this.tableLayoutPanel_ConnectionBanner.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_ConnectionBanner.Name = "tableLayoutPanel_ConnectionBanner";
            this.tableLayoutPanel_ConnectionBanner.RowCount = 1;
            this.tableLayoutPanel_ConnectionBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ConnectionBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_ConnectionBanner.Size = new System.Drawing.Size(523, 38);
            this.tableLayoutPanel_ConnectionBanner.TabIndex = 214;
            // 
            // pictureBox_ConnectionBannerRight
            // 
            this.pictureBox_ConnectionBannerRight.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ConnectionBannerRight.Location = new System.Drawing.Point(483, 0);
            this.pictureBox_ConnectionBannerRight.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ConnectionBannerRight.Name = "pictureBox_ConnectionBannerRight";
            this.pictureBox_ConnectionBannerRight.Padding = new System.Windows.Forms.Padding(2);
            this.pictureBox_ConnectionBannerRight.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ConnectionBannerRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ConnectionBannerRight.TabIndex = 219;
            this.pictureBox_ConnectionBannerRight.TabStop = false;
            this.pictureBox_ConnectionBannerRight.Click += new System.EventHandler(this.ConnectionBanner_Click);
            // 
            // pictureBox_ConnectionBannerLeft
            // 
            this.pictureBox_ConnectionBannerLeft.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ConnectionBannerLeft.Image = global::DorneLinConfig.Properties.Resources.ConnectIconWhite_512x512;
            this.pictureBox_ConnectionBannerLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_ConnectionBannerLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ConnectionBannerLeft.Name = "pictureBox_ConnectionBannerLeft";
            this.pictureBox_ConnectionBannerLeft.Padding = new System.Windows.Forms.Padding(2);
            this.pictureBox_ConnectionBannerLeft.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ConnectionBannerLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ConnectionBannerLeft.TabIndex = 217;
            this.pictureBox_ConnectionBannerLeft.TabStop = false;
            this.pictureBox_ConnectionBannerLeft.Click += new System.EventHandler(this.ConnectionBanner_Click);
            // 
            // label_ConnectionBanner
            // 
            this.label_ConnectionBanner.AutoSize = true;
            this.label_ConnectionBanner.BackColor = System.Drawing.SystemColors.Control;
            this.label_ConnectionBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ConnectionBanner.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ConnectionBanner.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_ConnectionBanner.Location = new System.Drawing.Point(40, 0);
            this.label_ConnectionBanner.Margin = new System.Windows.Forms.Padding(0);
            this.label_ConnectionBanner.Name = "label_ConnectionBanner";
            this.label_ConnectionBanner.Size = new System.Drawing.Size(443, 38);
            this.label_ConnectionBanner.TabIndex = 0;
            this.label_ConnectionBanner.Text = "Not Connected";
            this.label_ConnectionBanner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_ConnectionBanner.Click += new System.EventHandler(this.ConnectionBanner_Click);
            // 
            // tableLayoutPanel_ConfigBanner
            // 
            this.tableLayoutPanel_ConfigBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_ConfigBanner.ColumnCount = 3;
            this.tableLayoutPanel_ConfigBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ConfigBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ConfigBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ConfigBanner.Controls.Add(this.pictureBox_ConfigBannerRight, 2, 0);
            this.tableLayoutPanel_ConfigBanner.Controls.Add(this.pictureBox_ConfigBannerLeft, 0, 0);
            this.tableLayoutPanel_ConfigBanner.Controls.Add(this.label_ConfigBanner, 1, 0);
            this.tableLayoutPanel_ConfigBanner.Location = new System.Drawing.Point(0, 210);
            this.tableLayoutPanel_ConfigBanner.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_ConfigBanner.Name = "tableLayoutPanel_ConfigBanner";
            this.tableLayoutPanel_ConfigBanner.RowCount = 1;
            this.tableLayoutPanel_ConfigBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ConfigBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_ConfigBanner.Size = new System.Drawing.Size(523, 38);
            this.tableLayoutPanel_ConfigBanner.TabIndex = 215;
            // 
            // pictureBox_ConfigBannerRight
            // 
            this.pictureBox_ConfigBannerRight.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ConfigBannerRight.Location = new System.Drawing.Point(483, 0);
            this.pictureBox_ConfigBannerRight.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ConfigBannerRight.Name = "pictureBox_ConfigBannerRight";
            this.pictureBox_ConfigBannerRight.Padding = new System.Windows.Forms.Padding(2);
            this.pictureBox_ConfigBannerRight.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ConfigBannerRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ConfigBannerRight.TabIndex = 221;
            this.pictureBox_ConfigBannerRight.TabStop = false;
            this.pictureBox_ConfigBannerRight.Click += new System.EventHandler(this.ConfigBanner_Click);
            // 
            // pictureBox_ConfigBannerLeft
            // 
            this.pictureBox_ConfigBannerLeft.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ConfigBannerLeft.Image = global::DorneLinConfig.Properties.Resources.ConfigIconWhite_512x512;
            this.pictureBox_ConfigBannerLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_ConfigBannerLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ConfigBannerLeft.Name = "pictureBox_ConfigBannerLeft";
            this.pictureBox_ConfigBannerLeft.Padding = new System.Windows.Forms.Padding(4);
            this.pictureBox_ConfigBannerLeft.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ConfigBannerLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ConfigBannerLeft.TabIndex = 218;
            this.pictureBox_ConfigBannerLeft.TabStop = false;
            this.pictureBox_ConfigBannerLeft.Click += new System.EventHandler(this.ConfigBanner_Click);
            // 
            // label_ConfigBanner
            // 
            this.label_ConfigBanner.AutoSize = true;
            this.label_ConfigBanner.BackColor = System.Drawing.SystemColors.Control;
            this.label_ConfigBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ConfigBanner.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ConfigBanner.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_ConfigBanner.Location = new System.Drawing.Point(40, 0);
            this.label_ConfigBanner.Margin = new System.Windows.Forms.Padding(0);
            this.label_ConfigBanner.Name = "label_ConfigBanner";
            this.label_ConfigBanner.Size = new System.Drawing.Size(443, 38);
            this.label_ConfigBanner.TabIndex = 216;
            this.label_ConfigBanner.Text = "Configuration";
            this.label_ConfigBanner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_ConfigBanner.Click += new System.EventHandler(this.ConfigBanner_Click);
            // 
            // tabControl_CommsInterface
            // 
            this.tabControl_CommsInterface.Controls.Add(this.tabPage_WindowsBLE);
            this.tabControl_CommsInterface.Controls.Add(this.tabPage_DongleBLE);
            this.tabControl_CommsInterface.Controls.Add(this.tabPage_UsbEndcap);
            this.tabControl_CommsInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_CommsInterface.Location = new System.Drawing.Point(6, 125);
            this.tabControl_CommsInterface.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.tabControl_CommsInterface.Name = "tabControl_CommsInterface";
            this.tabControl_CommsInterface.SelectedIndex = 0;
            this.tabControl_CommsInterface.Size = new System.Drawing.Size(511, 80);
            this.tabControl_CommsInterface.TabIndex = 0;
            this.tabControl_CommsInterface.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_CommsInterface_Deselecting);
            // 
            // tabPage_WindowsBLE
            // 
            this.tabPage_WindowsBLE.Controls.Add(this.bleWindowsConnectionControl);
            this.tabPage_WindowsBLE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_WindowsBLE.Name = "tabPage_WindowsBLE";
            this.tabPage_WindowsBLE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_WindowsBLE.Size = new System.Drawing.Size(503, 54);
            this.tabPage_WindowsBLE.TabIndex = 0;
            this.tabPage_WindowsBLE.Text = "       Windows 10 Bluetooth        ";
            this.tabPage_WindowsBLE.UseVisualStyleBackColor = true;
            // 
            // bleWindowsConnectionControl
            // 
            this.bleWindowsConnectionControl.ConnectedToBleDevice = false;
            this.bleWindowsConnectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bleWindowsConnectionControl.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bleWindowsConnectionControl.Location = new System.Drawing.Point(3, 3);
            this.bleWindowsConnectionControl.Name = "bleWindowsConnectionControl";
            this.bleWindowsConnectionControl.Size = new System.Drawing.Size(497, 48);
            this.bleWindowsConnectionControl.TabIndex = 217;
            // 
            // tabPage_DongleBLE
            // 
            this.tabPage_DongleBLE.Controls.Add(this.bleDongleConnectionControl);
            this.tabPage_DongleBLE.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DongleBLE.Name = "tabPage_DongleBLE";
            this.tabPage_DongleBLE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DongleBLE.Size = new System.Drawing.Size(503, 54);
            this.tabPage_DongleBLE.TabIndex = 1;
            this.tabPage_DongleBLE.Text = "         Bluetooth Dongle           ";
            this.tabPage_DongleBLE.UseVisualStyleBackColor = true;
            // 
            // bleDongleConnectionControl
            // 
            this.bleDongleConnectionControl.ConnectedToBleDevice = false;
            this.bleDongleConnectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bleDongleConnectionControl.Location = new System.Drawing.Point(3, 3);
            this.bleDongleConnectionControl.Name = "bleDongleConnectionControl";
            this.bleDongleConnectionControl.Size = new System.Drawing.Size(497, 48);
            this.bleDongleConnectionControl.TabIndex = 0;
            // 
            // tabPage_UsbEndcap
            // 
            this.tabPage_UsbEndcap.Controls.Add(this.usbConnectionControl);
            this.tabPage_UsbEndcap.Location = new System.Drawing.Point(4, 22);
            this.tabPage_UsbEndcap.Name = "tabPage_UsbEndcap";
            this.tabPage_UsbEndcap.Size = new System.Drawing.Size(503, 54);
            this.tabPage_UsbEndcap.TabIndex = 2;
            this.tabPage_UsbEndcap.Text = "               USB Endcap                ";
            this.tabPage_UsbEndcap.UseVisualStyleBackColor = true;
            // 
            // usbConnectionControl
            // 
            this.usbConnectionControl.BackColor = System.Drawing.SystemColors.Window;
            this.usbConnectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usbConnectionControl.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usbConnectionControl.Location = new System.Drawing.Point(0, 0);
            this.usbConnectionControl.Margin = new System.Windows.Forms.Padding(0);
            this.usbConnectionControl.Name = "usbConnectionControl";
            this.usbConnectionControl.Size = new System.Drawing.Size(503, 54);
            this.usbConnectionControl.TabIndex = 217;
            // 
            // tableLayoutPanel_FirmwareBanner
            // 
            this.tableLayoutPanel_FirmwareBanner.ColumnCount = 3;
            this.tableLayoutPanel_FirmwareBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_FirmwareBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FirmwareBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_FirmwareBanner.Controls.Add(this.pictureBox_FirmwareBannerRight, 2, 0);
            this.tableLayoutPanel_FirmwareBanner.Controls.Add(this.label_FirmwareBanner, 1, 0);
            this.tableLayoutPanel_FirmwareBanner.Controls.Add(this.pictureBox_FirmwareBannerLeft, 0, 0);
            this.tableLayoutPanel_FirmwareBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_FirmwareBanner.Location = new System.Drawing.Point(0, 694);
            this.tableLayoutPanel_FirmwareBanner.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_FirmwareBanner.Name = "tableLayoutPanel_FirmwareBanner";
            this.tableLayoutPanel_FirmwareBanner.RowCount = 1;
            this.tableLayoutPanel_FirmwareBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FirmwareBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel_FirmwareBanner.Size = new System.Drawing.Size(523, 38);
            this.tableLayoutPanel_FirmwareBanner.TabIndex = 216;
            // 
            // pictureBox_FirmwareBannerRight
            // 
            this.pictureBox_FirmwareBannerRight.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_FirmwareBannerRight.Location = new System.Drawing.Point(483, 0);
            this.pictureBox_FirmwareBannerRight.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_FirmwareBannerRight.Name = "pictureBox_FirmwareBannerRight";
            this.pictureBox_FirmwareBannerRight.Padding = new System.Windows.Forms.Padding(2);
            this.pictureBox_FirmwareBannerRight.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_FirmwareBannerRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_FirmwareBannerRight.TabIndex = 222;
            this.pictureBox_FirmwareBannerRight.TabStop = false;
            this.pictureBox_FirmwareBannerRight.Click += new System.EventHandler(this.FirmwareBanner_Click);
            // 
            // label_FirmwareBanner
            // 
            this.label_FirmwareBanner.AutoSize = true;
            this.label_FirmwareBanner.BackColor = System.Drawing.SystemColors.Control;
            this.label_FirmwareBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FirmwareBanner.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FirmwareBanner.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_FirmwareBanner.Location = new System.Drawing.Point(40, 0);
            this.label_FirmwareBanner.Margin = new System.Windows.Forms.Padding(0);
            this.label_FirmwareBanner.Name = "label_FirmwareBanner";
            this.label_FirmwareBanner.Size = new System.Drawing.Size(443, 38);
            this.label_FirmwareBanner.TabIndex = 222;
            this.label_FirmwareBanner.Text = "Firmware Update";
            this.label_FirmwareBanner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_FirmwareBanner.Click += new System.EventHandler(this.FirmwareBanner_Click);
            // 
            // pictureBox_FirmwareBannerLeft
            // 
            this.pictureBox_FirmwareBannerLeft.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_FirmwareBannerLeft.Image = global::DorneLinConfig.Properties.Resources.FirmwareIconWhite_512x512;
            this.pictureBox_FirmwareBannerLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_FirmwareBannerLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_FirmwareBannerLeft.Name = "pictureBox_FirmwareBannerLeft";
            this.pictureBox_FirmwareBannerLeft.Padding = new System.Windows.Forms.Padding(3);
            this.pictureBox_FirmwareBannerLeft.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_FirmwareBannerLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_FirmwareBannerLeft.TabIndex = 220;
            this.pictureBox_FirmwareBannerLeft.TabStop = false;
            this.pictureBox_FirmwareBannerLeft.Click += new System.EventHandler(this.FirmwareBanner_Click);
            // 
            // tableLayoutPanel_MainView
            // 
            this.tableLayoutPanel_MainView.ColumnCount = 1;
            this.tableLayoutPanel_MainView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 523F));
            this.tableLayoutPanel_MainView.Controls.Add(this.tableLayoutPanel_FirmwareBanner, 0, 6);
            this.tableLayoutPanel_MainView.Controls.Add(this.tabControl_CommsInterface, 0, 3);
            this.tableLayoutPanel_MainView.Controls.Add(this.tableLayoutPanel_ConfigBanner, 0, 4);
            this.tableLayoutPanel_MainView.Controls.Add(this.tableLayoutPanel_ConnectionBanner, 0, 2);
            this.tableLayoutPanel_MainView.Controls.Add(this.tableLayoutPanel_ConfigPanel, 0, 5);
            this.tableLayoutPanel_MainView.Controls.Add(this.tableLayoutPanel_MainButtons, 0, 1);
            this.tableLayoutPanel_MainView.Controls.Add(this.tableLayoutPanel_AppBanner, 0, 0);
            this.tableLayoutPanel_MainView.Controls.Add(this.firmwareUploadControl, 0, 7);
            this.tableLayoutPanel_MainView.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanel_MainView.Name = "tableLayoutPanel_MainView";
            this.tableLayoutPanel_MainView.RowCount = 8;
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainView.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_MainView.Size = new System.Drawing.Size(523, 800);
            this.tableLayoutPanel_MainView.TabIndex = 216;
            // 
            // tableLayoutPanel_MainButtons
            // 
            this.tableLayoutPanel_MainButtons.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel_MainButtons.ColumnCount = 7;
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel_MainButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_MainButtons.Controls.Add(this.pictureBox_FirmwareModeButton, 2, 0);
            this.tableLayoutPanel_MainButtons.Controls.Add(this.pictureBox_ScreenCaptureFolderButton, 5, 0);
            this.tableLayoutPanel_MainButtons.Controls.Add(this.pictureBox_ConfigModeButton, 0, 0);
            this.tableLayoutPanel_MainButtons.Controls.Add(this.pictureBox_ScreenCaptureButton, 4, 0);
            this.tableLayoutPanel_MainButtons.Controls.Add(this.textBox_Password, 6, 0);
            this.tableLayoutPanel_MainButtons.Controls.Add(this.label_ConfigModeButton, 1, 0);
            this.tableLayoutPanel_MainButtons.Controls.Add(this.label_FirmwareModeButton, 3, 0);
            this.tableLayoutPanel_MainButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_MainButtons.Location = new System.Drawing.Point(0, 44);
            this.tableLayoutPanel_MainButtons.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel_MainButtons.Name = "tableLayoutPanel_MainButtons";
            this.tableLayoutPanel_MainButtons.RowCount = 1;
            this.tableLayoutPanel_MainButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MainButtons.Size = new System.Drawing.Size(523, 38);
            this.tableLayoutPanel_MainButtons.TabIndex = 218;
            // 
            // pictureBox_FirmwareModeButton
            // 
            this.pictureBox_FirmwareModeButton.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_FirmwareModeButton.Image = global::DorneLinConfig.Properties.Resources.FirmwareIconWhite_512x512;
            this.pictureBox_FirmwareModeButton.Location = new System.Drawing.Point(191, 0);
            this.pictureBox_FirmwareModeButton.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_FirmwareModeButton.Name = "pictureBox_FirmwareModeButton";
            this.pictureBox_FirmwareModeButton.Padding = new System.Windows.Forms.Padding(3);
            this.pictureBox_FirmwareModeButton.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_FirmwareModeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_FirmwareModeButton.TabIndex = 223;
            this.pictureBox_FirmwareModeButton.TabStop = false;
            this.pictureBox_FirmwareModeButton.Click += new System.EventHandler(this.FirmwareModeButton_Click);
            this.pictureBox_FirmwareModeButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.pictureBox_FirmwareModeButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // pictureBox_ScreenCaptureFolderButton
            // 
            this.pictureBox_ScreenCaptureFolderButton.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ScreenCaptureFolderButton.Image = global::DorneLinConfig.Properties.Resources.FolderIconWhite_512x512;
            this.pictureBox_ScreenCaptureFolderButton.Location = new System.Drawing.Point(422, 0);
            this.pictureBox_ScreenCaptureFolderButton.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ScreenCaptureFolderButton.Name = "pictureBox_ScreenCaptureFolderButton";
            this.pictureBox_ScreenCaptureFolderButton.Padding = new System.Windows.Forms.Padding(4);
            this.pictureBox_ScreenCaptureFolderButton.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ScreenCaptureFolderButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ScreenCaptureFolderButton.TabIndex = 222;
            this.pictureBox_ScreenCaptureFolderButton.TabStop = false;
            this.pictureBox_ScreenCaptureFolderButton.Click += new System.EventHandler(this.Button_ScreenCaptureFolderDialog_Click);
            this.pictureBox_ScreenCaptureFolderButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.pictureBox_ScreenCaptureFolderButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // pictureBox_ConfigModeButton
            // 
            this.pictureBox_ConfigModeButton.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ConfigModeButton.Image = global::DorneLinConfig.Properties.Resources.ConfigIconWhite_512x512;
            this.pictureBox_ConfigModeButton.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_ConfigModeButton.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ConfigModeButton.Name = "pictureBox_ConfigModeButton";
            this.pictureBox_ConfigModeButton.Padding = new System.Windows.Forms.Padding(4);
            this.pictureBox_ConfigModeButton.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ConfigModeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ConfigModeButton.TabIndex = 222;
            this.pictureBox_ConfigModeButton.TabStop = false;
            this.pictureBox_ConfigModeButton.Click += new System.EventHandler(this.ConfigModeButton_Click);
            this.pictureBox_ConfigModeButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.pictureBox_ConfigModeButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // pictureBox_ScreenCaptureButton
            // 
            this.pictureBox_ScreenCaptureButton.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_ScreenCaptureButton.Image = global::DorneLinConfig.Properties.Resources.ScreenCaptureIconWhite_512x512;
            this.pictureBox_ScreenCaptureButton.Location = new System.Drawing.Point(382, 0);
            this.pictureBox_ScreenCaptureButton.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_ScreenCaptureButton.Name = "pictureBox_ScreenCaptureButton";
            this.pictureBox_ScreenCaptureButton.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBox_ScreenCaptureButton.Size = new System.Drawing.Size(40, 38);
            this.pictureBox_ScreenCaptureButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ScreenCaptureButton.TabIndex = 221;
            this.pictureBox_ScreenCaptureButton.TabStop = false;
            this.pictureBox_ScreenCaptureButton.Click += new System.EventHandler(this.Button_ScreenCapture_Click);
            this.pictureBox_ScreenCaptureButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.pictureBox_ScreenCaptureButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // label_ConfigModeButton
            // 
            this.label_ConfigModeButton.AutoSize = true;
            this.label_ConfigModeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ConfigModeButton.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ConfigModeButton.Location = new System.Drawing.Point(40, 0);
            this.label_ConfigModeButton.Margin = new System.Windows.Forms.Padding(0);
            this.label_ConfigModeButton.Name = "label_ConfigModeButton";
            this.label_ConfigModeButton.Size = new System.Drawing.Size(151, 38);
            this.label_ConfigModeButton.TabIndex = 224;
            this.label_ConfigModeButton.Text = "Configure";
            this.label_ConfigModeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ConfigModeButton.Click += new System.EventHandler(this.ConfigModeButton_Click);
            this.label_ConfigModeButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.label_ConfigModeButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // label_FirmwareModeButton
            // 
            this.label_FirmwareModeButton.AutoSize = true;
            this.label_FirmwareModeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FirmwareModeButton.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FirmwareModeButton.Location = new System.Drawing.Point(231, 0);
            this.label_FirmwareModeButton.Margin = new System.Windows.Forms.Padding(0);
            this.label_FirmwareModeButton.Name = "label_FirmwareModeButton";
            this.label_FirmwareModeButton.Size = new System.Drawing.Size(151, 38);
            this.label_FirmwareModeButton.TabIndex = 225;
            this.label_FirmwareModeButton.Text = "Firmware Update";
            this.label_FirmwareModeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FirmwareModeButton.Click += new System.EventHandler(this.FirmwareModeButton_Click);
            this.label_FirmwareModeButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.label_FirmwareModeButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // tableLayoutPanel_AppBanner
            // 
            this.tableLayoutPanel_AppBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_AppBanner.ColumnCount = 2;
            this.tableLayoutPanel_AppBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel_AppBanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AppBanner.Controls.Add(this.pictureBox_AppBanner, 0, 0);
            this.tableLayoutPanel_AppBanner.Controls.Add(this.label_AppBanner, 1, 0);
            this.tableLayoutPanel_AppBanner.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_AppBanner.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_AppBanner.Name = "tableLayoutPanel_AppBanner";
            this.tableLayoutPanel_AppBanner.RowCount = 1;
            this.tableLayoutPanel_AppBanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AppBanner.Size = new System.Drawing.Size(523, 42);
            this.tableLayoutPanel_AppBanner.TabIndex = 219;
            // 
            // pictureBox_AppBanner
            // 
            this.pictureBox_AppBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_AppBanner.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_AppBanner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_AppBanner.Image = global::DorneLinConfig.Properties.Resources.NorleRo_logo_liggende_rgb_white;
            this.pictureBox_AppBanner.Location = new System.Drawing.Point(3, 4);
            this.pictureBox_AppBanner.Margin = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.pictureBox_AppBanner.Name = "pictureBox_AppBanner";
            this.pictureBox_AppBanner.Padding = new System.Windows.Forms.Padding(25, 5, 5, 5);
            this.pictureBox_AppBanner.Size = new System.Drawing.Size(93, 35);
            this.pictureBox_AppBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_AppBanner.TabIndex = 0;
            this.pictureBox_AppBanner.TabStop = false;
            // 
            // label_AppBanner
            // 
            this.label_AppBanner.AutoSize = true;
            this.label_AppBanner.BackColor = System.Drawing.SystemColors.Control;
            this.label_AppBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AppBanner.Font = new System.Drawing.Font("Arial Rounded MT Bold", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AppBanner.Location = new System.Drawing.Point(96, 0);
            this.label_AppBanner.Margin = new System.Windows.Forms.Padding(0);
            this.label_AppBanner.Name = "label_AppBanner";
            this.label_AppBanner.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.label_AppBanner.Size = new System.Drawing.Size(427, 42);
            this.label_AppBanner.TabIndex = 1;
            this.label_AppBanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // firmwareUploadControl
            // 
            this.firmwareUploadControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareUploadControl.Location = new System.Drawing.Point(3, 735);
            this.firmwareUploadControl.Name = "firmwareUploadControl";
            this.firmwareUploadControl.Size = new System.Drawing.Size(517, 176);
            this.firmwareUploadControl.SubscribedToBleDongleAsyncDataReceived = false;
            this.firmwareUploadControl.SubscribedToUsbEndcapAsyncDataReceived = false;
            this.firmwareUploadControl.SubscribedToWindowsBleAsyncDataReceived = false;
            this.firmwareUploadControl.TabIndex = 217;
            this.firmwareUploadControl.TxIsConnected = false;
            this.firmwareUploadControl.ValidImageSelcted = false;
            // 
            // DorneLinConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1140, 924);
            this.Controls.Add(this.tableLayoutPanel_MainView);
            this.Controls.Add(this.groupBox_AssignCustomValue);
            this.Controls.Add(this.groupBox_ModbusTxData);
            this.Controls.Add(this.groupBox_LegacyTxData);
            this.Controls.Add(this.groupBox_DebugOutput);
            this.Controls.Add(this.groupBox_AdvancedSettings);
            this.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "DorneLinConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Header Set In Form Constructor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DorneLinConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.DorneLinConfigForm_Load);
            this.groupBox_AdvancedSettings.ResumeLayout(false);
            this.tableLayoutPanel_AdvancedSettings.ResumeLayout(false);
            this.tableLayoutPanel_AdvancedSettings.PerformLayout();
            this.tableLayoutPanel_CheckBoxes.ResumeLayout(false);
            this.tableLayoutPanel_CheckBoxes.PerformLayout();
            this.groupBox_DebugOutput.ResumeLayout(false);
            this.groupBox_DebugOutput.PerformLayout();
            this.groupBox_LegacyTxData.ResumeLayout(false);
            this.groupBox_LegacyTxData.PerformLayout();
            this.groupBox_ModbusTxData.ResumeLayout(false);
            this.groupBox_ModbusTxData.PerformLayout();
            this.groupBox_AssignCustomValue.ResumeLayout(false);
            this.groupBox_AssignCustomValue.PerformLayout();
            this.tableLayoutPanel_ConfigPanel.ResumeLayout(false);
            this.groupBox_PowerSetting.ResumeLayout(false);
            this.tableLayoutPanel_PowerSetting.ResumeLayout(false);
            this.tableLayoutPanel_PowerSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_OutputPowerSetting)).EndInit();
            this.tableLayoutPanel_ConfigButtons.ResumeLayout(false);
            this.groupBox_Details.ResumeLayout(false);
            this.tableLayoutPanel_Details.ResumeLayout(false);
            this.tableLayoutPanel_Details.PerformLayout();
            this.groupBox_PulseSettings.ResumeLayout(false);
            this.tableLayoutPanel_PulseSettings.ResumeLayout(false);
            this.tableLayoutPanel_PulseSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel_PulseSchemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_PulseScheme2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_PulseScheme1)).EndInit();
            this.tableLayoutPanel_ConnectionBanner.ResumeLayout(false);
            this.tableLayoutPanel_ConnectionBanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConnectionBannerRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConnectionBannerLeft)).EndInit();
            this.tableLayoutPanel_ConfigBanner.ResumeLayout(false);
            this.tableLayoutPanel_ConfigBanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConfigBannerRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConfigBannerLeft)).EndInit();
            this.tabControl_CommsInterface.ResumeLayout(false);
            this.tabPage_WindowsBLE.ResumeLayout(false);
            this.tabPage_DongleBLE.ResumeLayout(false);
            this.tabPage_UsbEndcap.ResumeLayout(false);
            this.tableLayoutPanel_FirmwareBanner.ResumeLayout(false);
            this.tableLayoutPanel_FirmwareBanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirmwareBannerRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirmwareBannerLeft)).EndInit();
            this.tableLayoutPanel_MainView.ResumeLayout(false);
            this.tableLayoutPanel_MainButtons.ResumeLayout(false);
            this.tableLayoutPanel_MainButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirmwareModeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ScreenCaptureFolderButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ConfigModeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ScreenCaptureButton)).EndInit();
            this.tableLayoutPanel_AppBanner.ResumeLayout(false);
            this.tableLayoutPanel_AppBanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AppBanner)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
