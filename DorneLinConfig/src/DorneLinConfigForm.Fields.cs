/*
 * Declares the main form's shared static configuration and state: title and icon path, a fixed
 * height with three widths for the standard, advanced setting and debug mode layouts, access
 * codes, the BLE device filter, and status colours drawn from the NorleRo palette. Flags record
 * whether the form is subscribed to async data from the USB endcap, BLE dongle and Windows BLE
 * paths, and whether it is closing. One instance each of the heartbeat timer, folder dialog,
 * serial helper and tooltip lives here. Because every member is static, all instances of the form
 * share this state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

using DorneLinConfig.Properties;
using ZenriNix;
using HelperLibrary.EventArg;
using HelperLibrary;
using DorneLinConfig.Branding;


namespace DorneLinConfig
{
    public partial class DorneLinConfigForm : Form
    {
        //=============================================================================================================
        // Forms and Controls variables - application settings

        private static readonly string AppTitle = "DorneLin CONFIG_3001_C08";

        /// <summary>
        /// Shared by Program and UsbConnectionControl as the caption and application name in their
        /// message boxes.
        /// </summary>
        public static readonly string AppName = "DorneLin Config";
        /// <summary>
        /// Resolved against Application.StartupPath, so the icon is read from the Resources folder
        /// beside the executable rather than from the current working directory.
        /// </summary>
        public static readonly string AppIconFile = Path.Combine(Application.StartupPath, @"Resources\NorleRo_Logo.ico");

        // Forms
        private static readonly int _FormHeight = 650;
        private static readonly int _StandardFormWidth = 545;
        private static readonly int _AdvancedSettingFormWidth = 790;
        private static readonly int _DebugModeFormWidth = 1157;

        // Password
        private static readonly string _AdvancedPassword = "ADV";
        private static readonly string _ManufacturePassword = "MNF";
        private static readonly string _DebugPassword = "DBG";

        // BLE Dongle Setting
        private static readonly List<string> _BleDeviceFilter = new System.Collections.Generic.List<string>(new string[] { "dornelin", "rn4871" });
        // HearBeat Timer
        private static readonly int _HeartbeatTimerInterval = 250; // 250 millisecond

        // Colors - using Brand class in Resources folder
        private static readonly System.Drawing.Color BrandDarkBackground  = NorleRo.Main.GreyDark;
        private static readonly System.Drawing.Color BrandSecondary = NorleRo.Secondary.GreyMedium;
        private static readonly System.Drawing.Color BrandLightBackground = NorleRo.Secondary.BackGround;

        /// <summary>
        /// UsbConnectionControl reads PositiveColor and NegativeBackgroundColor for its COM port
        /// status label, so changing them also changes that control.
        /// </summary>
        public static readonly Color PositiveColor = Color.Green;
        public static readonly Color NegativeBackgroundColor = Color.Red;
        public static readonly Color NegativeForegroundColor = NorleRo.Accent.Blue;
        public static readonly Color InfoColor = BrandLightBackground;

        public static readonly Color ColorRate1 = Color.Blue;
        public static readonly Color ColorRate2 = Color.Red;

        // USB Endcap Async Data Received
        private static bool mSubscribedToUsbEndcapAsyncDataReceived = false;

        // BLE Dongle Async Data Received
        private static bool mSubscribedToBleDongleAsyncDataReceived = false;

        // Windows BLE Async Data Received
        private static bool mSubscribedToWindowsBleAsyncDataReceived = false;


        // Debug Mode varialbes
        private static readonly EventWaitHandle mWaitHandle = new ManualResetEvent(true);
        private static String mLatestDebugMessage = "";

        // Exit
        private static bool mFormClosing = false;
        private static bool mFormReadyToClose = false;

        // Notification 


        private static readonly NotifyIcon mNotification = new NotifyIcon();

        // Access Level
        private static AccessLevel mCurrentAccessLevel = AccessLevel.Customer;

        // Heartbeat Timer
        private static readonly System.Timers.Timer mHeartbeatTimer = new System.Timers.Timer(_HeartbeatTimerInterval);

        private static readonly FolderBrowserDialog mFolderBrowserDialog = new FolderBrowserDialog();
        private static readonly SerialPortHelper mSerialPortHelper = new SerialPortHelper();
        private static readonly ToolTip mToolTip = new ToolTip();

        private static readonly List<ComboBox> mComboBoxList = new List<ComboBox>();
        private static readonly List<CheckBox> mCheckBoxList = new List<CheckBox>();
        private static readonly List<Label> mLabelList = new List<Label>();

        /// <summary>
        /// Win32 message number that turns a window's redrawing off or on, depending on whether it
        /// is sent with a false or a true flag.
        /// </summary>
        private static readonly int WM_SETREDRAW = 0x000B;
    }
}
