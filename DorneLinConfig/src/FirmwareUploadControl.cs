/*
 * Uploads a firmware image to a connected Tx over one of three links: a USB serial port, a BLE
 * dongle or Windows BLE. The control watches the active link for an '@' byte. When one arrives it
 * sends the run-bootloader command, and a single zero-byte reply marks the Tx connected and
 * triggers a read of the bootloader version. A chosen text image is parsed into application blocks
 * plus a rebuilt interrupt-vector block whose layout depends on TxType, so the device type must be
 * known before parsing. Programming erases flash, sends every block in small framed, CRC-checked
 * commands that each need a zero reply, then sends the run-application command. The connection,
 * parse and upload state lives in static fields shared by every instance.
 */
using ZenriNix;
using HelperLibrary;
using HelperLibrary.EventArg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneLinConfig
{
    /// <summary>
    /// Gives the hosting form connect and disconnect events, log text and the upload state. Work
    /// done off the UI thread reaches controls through ThreadSafeHelper or the event invokers,
    /// which marshal onto a control's thread.
    /// </summary>
    public class FirmwareUploadControl : UserControl
    {
        /// <summary>
        /// Start addresses for the rebuilt interrupt block. The first two serve non-DorneLin40/50
        /// devices, and UploadFirmwareImageAsync picks between them from the bootloader version
        /// text. The third serves DorneLin40 and DorneLin50.
        /// </summary>
        private static readonly ushort INTERRUPT_TABLE_START_ADDR_DorneLin20_DorneLin30 = 0xFBC0;
        private static readonly ushort INTERRUPT_TABLE_START_ADDR_DorneLin20_DorneLin30_NEW = 0xF9C0;
        private static readonly ushort INTERRUPT_TABLE_START_ADDR_DorneLin50 = 0xF780;
        /// <summary>
        /// Two hex byte strings written, in this order, ahead of each vector entry when
        /// ParseTextFile rebuilds the interrupt block.
        /// </summary>
        private static readonly string BRANCH_INSTRUCTION_LOW = "30";
        private static readonly string BRANCH_INSTRUCTION_HIGH = "40";
        /// <summary>
        /// Command bytes placed first in a frame payload; BuildFrame adds the header, length and
        /// CRC around them.
        /// </summary>
        private static readonly byte RX_DATA_BLOCK_COMMAND = 0x10;
        private static readonly byte TX_VERSION_COMMAND = 0x19;
        private static readonly byte ERASE_APP_COMMAND = 0x15;
        private static readonly byte RUN_APP_COMMAND = 0x1C;
        private static readonly byte RUN_BOOTLOADER_COMMAND = 0x1D;
        private static readonly string AppName = DorneLinConfigForm.AppName;
        /// <summary>
        /// Device type. NewBleTxConnected sets it for BLE, a successful USB handshake forces
        /// DorneLin20, and timeouts and disconnects reset it to None. ParseTextFile and
        /// UploadFirmwareImageAsync both branch on it.
        /// </summary>
        private static DorneLinType TxType = DorneLinType.None;
        /// <summary>
        /// Start addresses of the first application block and, for DorneLin40/50 images with more
        /// than two segments, the second one.
        /// </summary>
        private static ushort mApplicationStartAddress1 = 0;
        private static ushort mApplicationStartAddress2 = 0;
        /// <summary>
        /// Parsed image as hex byte strings such as "3F", converted to bytes only when a frame is
        /// built. mInterruptData holds the rebuilt vector block rather than the file's bytes.
        /// </summary>
        private static readonly List<string> mApplicationData1 = new List<string> { };
        private static readonly List<string> mApplicationData2 = new List<string> { };
        private static readonly List<string> mInterruptData = new List<string> { };
        /// <summary>
        /// mTxConnected and mValidImageSelected together decide whether PROGRAM is enabled. The
        /// three subscription flags record which link's receive handler is attached, so none is
        /// attached twice.
        /// </summary>
        private static bool mTxConnected = false;
        private static bool mValidImageSelected = false;
        private static bool mSubscribedToUsbEndcapAsyncDataReceived = false;
        private static bool mSubscribedToBleDongleAsyncDataReceived = false;
        private static bool mSubscribedToWindowsBleAsyncDataReceived = false;
        private static bool mUploading = false;
        /// <summary>
        /// Segment count of the last parsed file. For DorneLin40/50 a count above two means segment
        /// 1 is a second application block.
        /// </summary>
        private static int mNumberOfDataSegments = 0;
        /// <summary>
        /// Last per-mille value reported to the progress bar, so a report is made only when the
        /// integer value changes. mBytesSent counts bytes packed into frames during the current
        /// upload and is reset when PROGRAM is clicked.
        /// </summary>
        private static int mPerMilleComplete = -1;
        private static int mBytesSent = 0;
        /// <summary>
        /// Last image path from settings; the value "default" makes the file dialog open on the
        /// desktop.
        /// </summary>
        private static string _filePath = Properties.Settings.Default.FirmwareFilePath;
        private static string _fileData = "";
        /// <summary>
        /// Replaced at the start of each upload, so Cancel only affects the upload in progress.
        /// </summary>
        private static CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// The shared port from SerialPortHelper, used directly for the USB handshake and every USB
        /// frame exchange.
        /// </summary>
        private static readonly SerialPort _serialPort = SerialPortHelper.SerialPort;

        /// <summary>
        /// to send interrupt vectors for DorneLin20 and DorneLin30
        /// </summary>
        private static readonly Dictionary<ushort, string[]> _interruptVectors_DorneLin20_DorneLin30 = new Dictionary<ushort, string[]>
        {
            # region interrupt vectors
            { 0xFFDE, new string[] { "FF", "FF" } },
            { 0xFFE0, new string[] { "FF", "FF" } },
            { 0xFFE4, new string[] { "FF", "FF" } },
            { 0xFFE6, new string[] { "FF", "FF" } },
            { 0xFFEA, new string[] { "FF", "FF" } },
            { 0xFFEC, new string[] { "FF", "FF" } },
            { 0xFFEE, new string[] { "FF", "FF" } },
            { 0xFFF0, new string[] { "FF", "FF" } },
            { 0xFFF2, new string[] { "FF", "FF" } },
            { 0xFFF4, new string[] { "FF", "FF" } },
            { 0xFFF6, new string[] { "FF", "FF" } },
            { 0xFFF8, new string[] { "FF", "FF" } },
            { 0xFFFA, new string[] { "FF", "FF" } },
            { 0xFFFC, new string[] { "FF", "FF" } },
            { 0xFFFE, new string[] { "FF", "FF" } }, //Reset
            #endregion
        };
        /// <summary>
        /// to send interrupt vectors for DorneLin50
        /// </summary>
        private static readonly Dictionary<ushort, string[]> _interruptVectors_DorneLin50 = new Dictionary<ushort, string[]>
        {
           # region interrupt vectors
            { 0xFFCA, new string[] { "FF", "FF" } },
            { 0xFFCC, new string[] { "FF", "FF" } },
            { 0xFFCE, new string[] { "FF", "FF" } },
            { 0xFFD0, new string[] { "FF", "FF" } },
            { 0xFFD2, new string[] { "FF", "FF" } }, //TIMER0_B1_VECTOR
            { 0xFFD4, new string[] { "FF", "FF" } }, //TIMER0_B0_VECTOR
            { 0xFFD6, new string[] { "FF", "FF" } }, //PORT2_VECTOR
            { 0xFFD8, new string[] { "FF", "FF" } }, //USCI_A1_VECTOR
            { 0xFFDA, new string[] { "FF", "FF" } }, //USCI_B1_VECTOR
            { 0xFFDC, new string[] { "FF", "FF" } }, //ADC10_VECTOR
            { 0xFFDE, new string[] { "FF", "FF" } }, //TIMER2_A1_VECTOR
            { 0xFFE0, new string[] { "FF", "FF" } }, //PORT1_VECTOR
            { 0xFFE2, new string[] { "FF", "FF" } }, //TIMER1_A1_VECTOR
            { 0xFFE4, new string[] { "FF", "FF" } }, //TIMER4_A1_VECTOR
            { 0xFFE6, new string[] { "FF", "FF" } }, //WDT_VECTOR
            { 0xFFE8, new string[] { "FF", "FF" } }, //USCI_B0_VECTOR
            { 0xFFEA, new string[] { "FF", "FF" } }, //USCI_A0_VECTOR
            { 0xFFEC, new string[] { "FF", "FF" } }, //ADC12_B_VECTOR
            { 0xFFEE, new string[] { "FF", "FF" } }, //TIMER4_A0_VECTOR
            { 0xFFF0, new string[] { "FF", "FF" } }, //TIMER2_A0_VECTOR
            { 0xFFF2, new string[] { "FF", "FF" } }, //UNMI_VECTOR
            { 0xFFF4, new string[] { "FF", "FF" } }, //SYSNMI_VECTOR
            { 0xFFF6, new string[] { "FF", "FF" } }, //RTC_VECTOR
            { 0xFFF8, new string[] { "FF", "FF" } }, //PMM_VECTOR
            { 0xFFFA, new string[] { "FF", "FF" } }, //PORT4_VECTOR
            { 0xFFFC, new string[] { "FF", "FF" } }, //PORT3_VECTOR
            { 0xFFFE, new string[] { "FF", "FF" } }, //RESET_VECTOR
            #endregion
        };
        /// <summary>
        /// Reply times in milliseconds, added by each send routine whenever it waits for a reply.
        /// The list is cleared before the erase and again after it, so the statistics printed after
        /// an upload cover only the data and vector frames.
        /// </summary>
        private static List<long> mResponseTimes = new List<long> { };
        private static List<int> mResponseAttempts = new List<int> { };

        /// <summary>
        /// Carries log text: sent frames in hex, replies with their times, timeouts and upload
        /// summaries.
        /// </summary>
        public static event EventHandler<StringEventArgs> DataTxdOrRxd;

        /// <summary>
        /// If the delegate's Target (the last subscriber when there are several) is a Control, the
        /// whole multicast delegate runs synchronously on that control's thread through Invoke.
        /// This lets handlers touch the UI even when the event is raised from a thread-pool task;
        /// otherwise the handlers run on the caller's thread.
        /// </summary>
        protected virtual void OnDataTxdOrRxd(StringEventArgs e)
        {
            EventHandler<StringEventArgs> handler = DataTxdOrRxd;
            if (handler != null)
            {
                if (DataTxdOrRxd.Target is Control targetForm)
                {
                    targetForm.Invoke(DataTxdOrRxd, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Raised after a successful bootloader handshake. This control subscribes to it itself in
        /// the constructor to read the bootloader version.
        /// </summary>
        public static event EventHandler<EventArgs> TxConnected;

        /// <summary>
        /// Same marshalling rule as OnDataTxdOrRxd.
        /// </summary>
        protected virtual void OnTxConnected(EventArgs e)
        {
            EventHandler<EventArgs> handler = TxConnected;
            if (handler != null)
            {
                if (TxConnected.Target is Control targetForm)
                {
                    targetForm.Invoke(TxConnected, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Raised by DisconnectFromBootloaderAsync after the run-application command and a
        /// one-second wait.
        /// </summary>
        public static event EventHandler<EventArgs> TxDisconnected;

        protected virtual void OnTxDisconnected(EventArgs e)
        {
            EventHandler<EventArgs> handler = TxDisconnected;
            if (handler != null)
            {
                if (TxDisconnected.Target is Control targetForm)
                {
                    targetForm.Invoke(TxDisconnected, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }
        /// <summary>
        /// Hooks this instance to static events. Mode and interface changes decide which link is
        /// watched, a new BLE connection supplies TxType, a dongle timeout clears it, and its own
        /// TxConnected fetches the bootloader version. Each instance constructed adds its own
        /// handlers to these static events.
        /// </summary>
        public FirmwareUploadControl()
        {
            InitializeComponent();
            ZenriNix.GlobalConfig.AppModeChanged += new EventHandler<EventArgs>(AppModeChanged);
            ZenriNix.GlobalConfig.ConnectionInterfaceChanged += new EventHandler<EventArgs>(ConnectionInterfaceChanged);
            DorneLinConfigForm.NewBleTxConnectedForFirmwareUpdate += new EventHandler<HelperLibrary.EventArg.DorneLinTypeEventArgs>(NewBleTxConnected);
            BleDongleConnectionControl.ConnectionTimedOut += BleDongleConnectionControl_ConnectionTimedOut;
            TxConnected += FirmwareUploadControl_TxConnected;
        }

        /// <summary>
        /// A timed-out dongle connection leaves no known device type and stops watching every link
        /// for '@'.
        /// </summary>
        private void BleDongleConnectionControl_ConnectionTimedOut(object sender, EventArgs e)
        {
            TxType = DorneLinType.None;
            UnsubscribeFromDataEvent();
        }

        /// <summary>
        /// Only the USB link is watched from here; BLE links are watched once NewBleTxConnected
        /// reports a device.
        /// </summary>
        private void ConnectionInterfaceChanged(object sender, EventArgs e)
        {
            UnsubscribeFromDataEvent();
            if (GlobalConfig.AppMode == AppMode.FirwareUpdate && GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap)
            {
                SubscribeToDataEvent();
            }
        }

        /// <summary>
        /// Config mode stops watching every link, and firmware-update mode on USB starts watching
        /// for '@'. Mode values other than these two leave the subscriptions unchanged.
        /// </summary>
        private void AppModeChanged(object sender, EventArgs e)
        {
            switch (GlobalConfig.AppMode)
            {
                case AppMode.Config:
                    UnsubscribeFromDataEvent();
                    break;

                case AppMode.FirwareUpdate:
                    if (GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap)
                    {
                        SubscribeToDataEvent();
                    }
                    break;
            }
        }

        /// <summary>
        /// BLE route into firmware mode. The device type comes from the connection event, and the
        /// matching BLE receive handler is attached to wait for '@'.
        /// </summary>
        private void NewBleTxConnected(object sender, DorneLinTypeEventArgs e)
        {
            TxType = e.Value;
            SubscribeToDataEvent();
        }

        /// <summary>
        /// True from the PROGRAM click until that handler finishes, including the disconnect after
        /// a successful upload.
        /// </summary>
        public bool UploadInProgress { get { return mUploading; } }

        /// <summary>
        /// The setter updates the buttons and hint text through ThreadSafeHelper, so it can be set
        /// from async continuations. On disconnect it clears the version label and disables Cancel
        /// and PROGRAM, but leaves Browse as it was.
        /// </summary>
        public bool TxIsConnected
        {
            get { return mTxConnected; }
            set
            {
                mTxConnected = value;
                if (mTxConnected)
                {
                    if (mValidImageSelected)
                    {
                        HelperLibrary.ThreadSafeHelper.EnableThreadSafe(button_Program, this, true);
                    }
                    else
                    {
                        HelperLibrary.ThreadSafeHelper.EnableThreadSafe(button_Program, this, false);
                    }
                    HelperLibrary.ThreadSafeHelper.EnableThreadSafe(button_Cancel, this, true);
                    HelperLibrary.ThreadSafeHelper.EnableThreadSafe(button_SelectImage, this, true);

                    if (ValidImageSelcted)
                    {
                        HelperLibrary.ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "Click PROGRAM to upload firmware image");
                    }
                    else
                    {
                        HelperLibrary.ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "Select a firmware image");
                        HelperLibrary.ThreadSafeHelper.UpdateTextThreadSafe(label_FileName, this, "");
                    }
                }
                else
                {
                    HelperLibrary.ThreadSafeHelper.UpdateTextThreadSafe(label_BootloaderVersion, this, "");
                    HelperLibrary.ThreadSafeHelper.EnableThreadSafe(button_Cancel, this, false);
                    HelperLibrary.ThreadSafeHelper.EnableThreadSafe(button_Program, this, false);
                }
            }
        }

        /// <summary>
        /// Enables PROGRAM only when a Tx is also connected. Unlike TxIsConnected it writes Enabled
        /// directly; it is set only from Button_SelectImage_Click.
        /// </summary>
        public bool ValidImageSelcted
        {
            get { return mValidImageSelected; }
            set
            {
                mValidImageSelected = value;
                if (mValidImageSelected)
                {
                    if (mTxConnected)
                    {
                        button_Program.Enabled = true;
                    }
                    else
                    {
                        button_Program.Enabled = false;
                    }
                }
                else
                {
                    button_Program.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Turning one link's flag on first turns the other two off, so at most one receive handler
        /// is attached at a time. The nested setter calls stop at once because they act only on a
        /// real change of state. Removing a freshly created delegate works because delegates
        /// compare equal by target and method.
        /// </summary>
        public bool SubscribedToUsbEndcapAsyncDataReceived
        {
            get { return mSubscribedToUsbEndcapAsyncDataReceived; }
            set
            {
                if (value == true)
                {
                    if (mSubscribedToUsbEndcapAsyncDataReceived == false)
                    {
                        mSubscribedToUsbEndcapAsyncDataReceived = true;

                        //ensure that the other two data received events are disabled
                        SubscribedToWindowsBleAsyncDataReceived = false;
                        SubscribedToBleDongleAsyncDataReceived = false;
                        SerialPortHelper.SerialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(UsbEndcap_DataReceived);
                    }
                }
                else
                {
                    if (mSubscribedToUsbEndcapAsyncDataReceived == true)
                    {
                        mSubscribedToUsbEndcapAsyncDataReceived = false;
                        SerialPortHelper.SerialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(UsbEndcap_DataReceived);
                    }
                }
            }
        }


        /// <summary>
        /// Dongle counterpart, which attaches OnAsyncBleDataReceived to
        /// BluetoothInterface.DataReceived.
        /// </summary>
        public bool SubscribedToBleDongleAsyncDataReceived
        {
            get { return mSubscribedToBleDongleAsyncDataReceived; }
            set
            {
                if (value == true)
                {
                    if (mSubscribedToBleDongleAsyncDataReceived == false)
                    {
                        mSubscribedToBleDongleAsyncDataReceived = true;

                        //ensure that the other two data received events are disabled
                        SubscribedToUsbEndcapAsyncDataReceived = false;
                        SubscribedToWindowsBleAsyncDataReceived = false;
                        HelperLibrary.BluetoothInterface.DataReceived += new EventHandler(OnAsyncBleDataReceived);
                    }
                }
                else
                {
                    if (mSubscribedToBleDongleAsyncDataReceived == true)
                    {
                        mSubscribedToBleDongleAsyncDataReceived = false;
                        HelperLibrary.BluetoothInterface.DataReceived -= new EventHandler(OnAsyncBleDataReceived);
                    }
                }
            }
        }

        /// <summary>
        /// Windows BLE counterpart. The same OnAsyncBleDataReceived handler receives
        /// ByteArrayEventArgs from WindowsBleConnector.
        /// </summary>
        public bool SubscribedToWindowsBleAsyncDataReceived
        {
            get { return mSubscribedToWindowsBleAsyncDataReceived; }
            set
            {

                if (value == true)
                {
                    if (mSubscribedToWindowsBleAsyncDataReceived == false)
                    {
                        mSubscribedToWindowsBleAsyncDataReceived = true;

                        //ensure that the other two data received events are disabled
                        SubscribedToUsbEndcapAsyncDataReceived = false;
                        SubscribedToBleDongleAsyncDataReceived = false;
                        HelperLibrary.WindowsBleConnector.DataReceived += new EventHandler<ByteArrayEventArgs>(OnAsyncBleDataReceived);
                    }
                }
                else
                {
                    if (mSubscribedToWindowsBleAsyncDataReceived == true)
                    {
                        mSubscribedToWindowsBleAsyncDataReceived = false;
                        HelperLibrary.WindowsBleConnector.DataReceived -= new EventHandler<ByteArrayEventArgs>(OnAsyncBleDataReceived);
                    }
                }
            }
        }

        /// <summary>
        /// Progress denominator: every parsed byte, including the rebuilt vector block. For
        /// example, a DorneLin50 image with one 4000-byte application block gives 4000 + 0 + 128 =
        /// 4128.
        /// </summary>
        public int TotalBytesToSend
        {
            get { return mApplicationData1.Count + mApplicationData2.Count + mInterruptData.Count; }
        }

        #region Events
        /// <summary>
        /// Receive handler for both BLE links. The dongle path fetches its text from
        /// BleDongleHelper, while the Windows BLE path decodes the event's bytes as ASCII. Each
        /// chunk is logged before it is checked.
        /// </summary>
        private async void OnAsyncBleDataReceived(object sender, EventArgs e)
        {
            string receiveData;

            if (GlobalConfig.ConnectionInterface == ConnectionType.DongleBle)
            {
                receiveData = await BleDongleHelper.GetBleDongleReceivedDataAsync(1);
            }
            else
            {
                ByteArrayEventArgs args = e as ByteArrayEventArgs;
                receiveData = Encoding.ASCII.GetString(args.Value);
            }

            OnDataTxdOrRxd(new StringEventArgs(receiveData + "\n"));

            // Only the last character decides: "xx@" counts as an announcement, but "@x" does not.
            if (receiveData.Length > 1)
            {
                //The Tx sends "@" a few times before upgrading
                receiveData = receiveData[receiveData.Length - 1].ToString();
            }
            if (receiveData == "@")
            {
                // The handler is unsubscribed before the handshake, so the bootloader's own
                // replies are not taken as a new '@' announcement; a failed handshake subscribes
                // it again.
                UnsubscribeFromDataEvent();
                // On success the connected state and TxConnected follow, and TxType stays as
                // NewBleTxConnected set it.
                if (await RunBootloaderAsync())
                {
                    TxIsConnected = true;
                    OnTxConnected(new EventArgs());
                }
                else
                {
                    SubscribeToDataEvent();
                }
            }
        }

        /// <summary>
        /// USB receive handler. It detaches itself first so the bytes exchanged during the
        /// handshake do not raise it again, and it attaches itself again before returning.
        /// </summary>
        private async void UsbEndcap_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SubscribedToUsbEndcapAsyncDataReceived = false;
            _serialPort.ReadTimeout = 50; //must be there or it freezes.
            string data = "";

            // Only one byte is examined. With nothing waiting, data stays empty and takes the same
            // path as any other non-'@' byte.
            if (_serialPort.BytesToRead > 0)
            {
                data = ((char)_serialPort.ReadByte()).ToString();
            }

            if (data == "@")
            {
                //we've been connected to the Tx or the Tx has timed out and sent this so we can try reconnecting
                if (await RunBootloaderAsync()) //shouldn't be runnning anything if we weren't connected before, could be multiple at end of timeout
                {
                    // After a successful handshake, a second byte within 500 ms means the Tx is
                    // still sending, so the connection is not accepted. Silence throws from
                    // ReadByte, and the catch treats that as a good connection. Every USB
                    // connection is recorded as DorneLin20.
                    try
                    {
                        _serialPort.ReadTimeout = 500; //to see connection has timed out by Tx
                        data += ((char)_serialPort.ReadByte()).ToString();
                    }
                    catch
                    {
                        //we've come out of the Tx timeout without a timeout from the Tx connection itself.
                        TxType = DorneLinType.DorneLin20;
                        TxIsConnected = true;
                        SubscribedToUsbEndcapAsyncDataReceived = true;
                        OnTxConnected(new EventArgs());
                        return;
                    }
                }
            }
            else //this is a genuine disconnect - user may be able to reconnect
            {
                _serialPort.DiscardInBuffer(); //empty buffer of any data from Tx
                SubscribedToUsbEndcapAsyncDataReceived = true;
            }

            // Reached after a failed handshake, an extra byte after the handshake, or a non-'@'
            // byte. An existing connection is dropped and the user is asked to reconnect; without
            // one, the handler is only reattached.
            if (TxIsConnected)
            {
                TxType = DorneLinType.None;
                TxIsConnected = false;
                ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "Connection failed.\n\nPlease try to connect to DorneLin again");
            }
            SubscribedToUsbEndcapAsyncDataReceived = true;
        }

        /// <summary>
        /// Runs after each successful handshake. It asks for up to 16 version bytes with a 500 ms
        /// timeout. A single 0xA1 byte shows as "A00", and text containing "dornelin" (in any case)
        /// is shown as it is. Anything else is listed as hex pairs inside "Unknown (...)". The
        /// label's text later chooses the interrupt table address for non-DorneLin40/50 devices.
        /// </summary>
        private async void FirmwareUploadControl_TxConnected(object sender, EventArgs e)
        {
            byte[] response = await GetBootloaderVersionAsync();
            if (response == null)
            {
                label_BootloaderVersion.Text = "Unknown (null)";
            }
            else if (response.Length == 1 && response[0] == 0xA1) //A0 and A1 Tx's return 0xA1
            {
                label_BootloaderVersion.Text = "A00";
            }
            else
            {
                string responseString = Encoding.ASCII.GetString(response);
                if (!responseString.ToLower().Contains("dornelin"))
                {
                    responseString = "Unknown (";
                    foreach (byte val in response)
                    {
                        responseString += string.Format("{0:X2} ", val);
                    }
                    responseString = responseString.ReplaceLast(" ", ")");
                }
                label_BootloaderVersion.Text = responseString;
            }
        }
        #endregion


        #region UI
        /// <summary>
        /// During an upload this only cancels the token. UploadFirmwareImageAsync checks the token
        /// before each frame, so the frame in flight finishes first and Button_Program_Click
        /// restores the buttons. Otherwise the button acts as Disconnect and returns the Tx to its
        /// application.
        /// </summary>
        private async void Button_Cancel_Click(object sender, EventArgs e)
        {
            if (mUploading)
            {
                cts.Cancel(); //no other action will take place here.
            }
            else
            {
                label_Information.Text = "Disconnecting...";
                button_Program.Enabled = button_Cancel.Enabled = button_SelectImage.Enabled = false;
                await DisconnectFromBootloaderAsync();
                TxType = DorneLinType.None;
            }
        }

        /// <summary>
        /// Reads the whole file into _fileData and stores its path in settings before parsing. A
        /// read failure clears the selection, so PROGRAM stays disabled.
        /// </summary>
        private void Button_SelectImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            //display the last path they used - if set, desktop by default
            if (_filePath == "default")
            {
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            else
            {
                fileDialog.InitialDirectory = Path.GetDirectoryName(_filePath);
            }

            fileDialog.Filter = "Text Files (*.txt)|*.txt";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamReader sr = new StreamReader(fileDialog.FileName))
                    {
                        _fileData = sr.ReadToEnd();
                    }

                    _filePath = fileDialog.FileName;

                    //store the file path for next time in the properties
                    Properties.Settings.Default.FirmwareFilePath = _filePath;
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    //If the file is specified but can't be read, display a message to the user.
                    MessageBox.Show("The file could not be read:\n\n" + ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The previous image is not used in its place.
                    ValidImageSelcted = false;
                    label_Information.Text = label_FileName.Text = "";
                    return;
                }
                label_Information.Text = "";
                label_FileName.Text = "";
                // The layout depends on TxType, so the image should be chosen after the device is
                // connected.
                ValidImageSelcted = ParseTextFile();
            }
        }

        /// <summary>
        /// Runs the whole upload. The Progress&lt;int&gt; is created here on the UI thread, so its
        /// ProgressChanged calls run on that thread even though the upload runs on the thread pool.
        /// UploadFirmwareImageAsync returns true when cancelled or when any step fails, and false
        /// only on full success. Only success sends the run-application command and disconnects.
        /// </summary>
        private async void Button_Program_Click(object sender, EventArgs e)
        {
            button_SelectImage.Enabled = false;
            button_Program.Enabled = false;
            progressBar.Value = 0;

            mBytesSent = 0;

            label_Information.Text = "Uploading...";
            button_Cancel.Text = "Cancel";
            mUploading = true;
            cts = new CancellationTokenSource();

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();


            Progress<int> progress = new Progress<int>();
            progress.ProgressChanged += ProgressChanged;
            bool cancellationResult = await UploadFirmwareImageAsync(progress, cts.Token);
            stopWatch.Stop();

            // After a cancel or failure the Tx stays in its bootloader, so Browse, PROGRAM and
            // Cancel are re-enabled for another attempt.
            if (cancellationResult)
            {
                label_Information.Text = "Firmware upload cancelled";
                button_SelectImage.Enabled = button_Program.Enabled = button_Cancel.Enabled = true;
                ReportMessageToUI($"\nUpload Cancelled: {stopWatch.Elapsed.Minutes}m {stopWatch.Elapsed.Seconds}s");
            }
            else
            {
                label_Information.Text = "Firmware upload complete";
                DisplayNotification("Firmware upload complete");
                label_Information.Text = "Disconnecting...";

                await DisconnectFromBootloaderAsync();

                ReportMessageToUI($"\nUpload Time: {stopWatch.Elapsed.Minutes}m {stopWatch.Elapsed.Seconds}s");
            }
            // Statistics come from the times collected since the erase; for example, replies of
            // 12, 18 and 15 ms print Max 18, Min 12 and Ave 15.
            if (mResponseTimes.Count > 0)
            {
                ReportMessageToUI($"\nMax: {mResponseTimes.Max()}ms Min: {mResponseTimes.Min()}ms Ave: {(long)mResponseTimes.Average()}ms\n");
            }

            mUploading = false;
            button_Cancel.Text = "Disconnect";
        }

        /// <summary>
        /// Hiding the control resets the progress bar.
        /// </summary>
        private void FirmwareUploadControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                progressBar.Value = 0;
            }
        }

        /// <summary>
        /// Lets the host stop a running upload; it does nothing when no upload is running.
        /// </summary>
        public void CancelUpload()
        {
            if (mUploading)
            {
                cts.Cancel();
            }
        }
        #endregion

        /// <summary>
        /// Terminates the bootloader bringing the application back to life
        /// </summary>
        public async Task DisconnectFromBootloaderAsync()
        {
            // Detaching first keeps the Tx's restart output from being taken as a new '@'. The
            // run-application command waits for no reply, and the one-second wait on the thread
            // pool gives the Tx time to restart before listeners hear of the disconnect. Only the
            // USB link is watched again here, after stale bytes are discarded.
            UnsubscribeFromDataEvent();
            await RunApplicationAsync();
            TxIsConnected = false;
            await Task.Run(() => { Thread.Sleep(1000); }); //wait for Tx to reset
            OnTxDisconnected(new EventArgs());
            if (GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap)
            {
                _serialPort.DiscardInBuffer(); //empty buffer of any data from Tx
                SubscribeToDataEvent();
            }
        }


        #region Helpers
        /// <summary>
        /// checks if two byte arrays are exact matches
        /// </summary>
        /// <param name="first">first byte array</param>
        /// <param name="second">second byte array</param>
        /// <returns>true if match</returns>
        private bool ByteMatch(byte[] first, byte[] second)
        {
            // Two nulls count as equal, so a missing reply matches a null expectation. For
            // example, {0} against {0} is true, while {0} against null or against {0, 0} is false.
            if (first == null && second == null)
            {
                return true;
            }
            if (first == null || second == null)
            {
                return false;
            }

            if (first.Length != second.Length)
            {
                return false;
            }

            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Forwards to the main form's notification display.
        /// </summary>
        private void DisplayNotification(string message)
        {
            DorneLinConfigForm.DisplayNotification(message);
        }

        /// <summary>
        /// Steps run in a fixed order: erase, first application block, optional second block, then
        /// the vector block. Any step reporting a bad reply ends the upload and returns true.
        /// Cancellation arrives as OperationCanceledException from SendFirmwareDataAsync and also
        /// returns true.
        /// </summary>
        private async Task<bool> UploadFirmwareImageAsync(IProgress<int> progress, CancellationToken cancellationToken)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    mResponseTimes.Clear();
                    mResponseAttempts.Clear();
                    // The erase reply may take up to 5 s; its time is cleared afterwards so that
                    // only data frames feed the statistics.
                    if (!await EraseCodeSpaceAsync())
                    {
                        return true;
                    }

                    mResponseTimes.Clear();
                    mResponseAttempts.Clear();
                    if (!await SendFirmwareDataAsync(mApplicationStartAddress1, mApplicationData1, progress, cancellationToken))
                    {
                        return true;
                    }

                    // Uses the same TxType test as ParseTextFile, which built mApplicationData2
                    // and mInterruptData for this layout.
                    if ((TxType == DorneLinType.DorneLin40) || (TxType == DorneLinType.DorneLin50))
                    {
                        if (mNumberOfDataSegments > 2)
                        {
                            if (!await SendFirmwareDataAsync(mApplicationStartAddress2, mApplicationData2, progress, cancellationToken))
                            {
                                return true;
                            }
                        }

                        ushort interruptStartAddress = INTERRUPT_TABLE_START_ADDR_DorneLin50;
                        if (!await SendFirmwareDataAsync(interruptStartAddress, mInterruptData, progress, cancellationToken))
                        {
                            return true;
                        }
                    }
                    else //A00-A03
                    {
                        // For A00-A03 the table address depends on the bootloader version text,
                        // which FirmwareUploadControl_TxConnected set: a version string containing
                        // "dornelin" selects 0xF9C0, anything else selects 0xFBC0. This reads a UI
                        // label from the worker thread.
                        ushort interruptStartAddress = label_BootloaderVersion.Text.ToLower().Contains("dornelin") ? INTERRUPT_TABLE_START_ADDR_DorneLin20_DorneLin30_NEW : INTERRUPT_TABLE_START_ADDR_DorneLin20_DorneLin30;
                        if (!await SendFirmwareDataAsync(interruptStartAddress, mInterruptData, progress, cancellationToken))
                        {
                            return true;
                        }
                    }


                    return false;
                }
                catch (OperationCanceledException)
                {
                    return true;
                }
            });
        }

        /// <summary>
        /// Attaches the receive handler for the current interface; with any other interface value,
        /// nothing is attached.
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
        /// Clears all three flags, which detaches whichever handler is attached.
        /// </summary>
        private void UnsubscribeFromDataEvent()
        {
            SubscribedToWindowsBleAsyncDataReceived = false;
            SubscribedToBleDongleAsyncDataReceived = false;
            SubscribedToUsbEndcapAsyncDataReceived = false;
        }

        /// <summary>
        /// Logs the frame in hex; for example, a run-application frame starts "Tx: 80 01 1C".
        /// </summary>
        private void ReportSentDataToUI(byte[] sentFrame)
        {
            StringBuilder builder = new StringBuilder("\nTx: ");
            foreach (byte val in sentFrame)
            {
                builder.Append($"{val:X2} ");
            }
            builder.Append("\n");
            OnDataTxdOrRxd(new StringEventArgs(builder.ToString()));
        }

        /// <summary>
        /// A null response still logs its time, for example "Rx: [100ms]".
        /// </summary>
        private void ReportReceivedDataToUI(byte[] response, long responseTime)
        {
            StringBuilder builder = new StringBuilder("Rx: ");
            if (response != null)
            {
                foreach (byte val in response)
                {
                    builder.Append($"{val:X2} ");
                }
            }
            builder.Append($"[{responseTime}ms]\n");

            OnDataTxdOrRxd(new StringEventArgs(builder.ToString()));
        }

        private void ReportMessageToUI(string message)
        {
            OnDataTxdOrRxd(new StringEventArgs(message));
        }

        /// <summary>
        /// The value is in per mille, matching the bar's Maximum of 1000.
        /// </summary>
        private void ProgressChanged(object sender, int permille)
        {
            progressBar.Value = permille;
        }
        #endregion


        #region Bootloader Commands
        /// <summary>
        /// Erases the flash in preparation for a new firmware image
        /// </summary>
        /// <returns>true on successful erase</returns>
        private async Task<bool> EraseCodeSpaceAsync()
        {
            // A single zero byte is the success reply. The 5000 ms timeout replaces the default
            // because the bootloader replies only after the erase has finished.
            byte[] payload = new byte[] { ERASE_APP_COMMAND };
            byte[] frame = BuildFrame(payload);

            byte[] expectedResponse = new byte[] { 0 };

            byte[] response = await SendFrameAsync(frame, expectedResponse.Length, expectedResponse, 5000);

            return ByteMatch(response, expectedResponse);
        }

        /// <summary>
        /// Stops the application and runs the bootloader so that firmware uploads can occur
        /// </summary>
        private async Task<bool> RunBootloaderAsync()
        {
            // Uses the default timeout. Callers treat a single zero reply as a running bootloader.
            byte[] payload = new byte[] { RUN_BOOTLOADER_COMMAND };
            byte[] frame = BuildFrame(payload);

            byte[] expectedResponse = new byte[] { 0 };

            byte[] response = await SendFrameAsync(frame, expectedResponse.Length, expectedResponse);

            return ByteMatch(response, expectedResponse);
        }

        /// <summary>
        /// Stops the bootloader and runs the application
        /// </summary>
        /// <returns>returns true to match the other bootloader commands which only return true or false</returns>
        private async Task<bool> RunApplicationAsync()
        {
            // A response length of 0 makes each send routine return right after writing, so no
            // reply is awaited and the result is always true.
            byte[] payload = new byte[] { RUN_APP_COMMAND };
            byte[] frame = BuildFrame(payload);

            await SendFrameAsync(frame, 0);

            return true;
        }

        /// <summary>
        /// No expected response is passed, so SendFrameAsync shows no error box, and the caller
        /// gets whatever bytes arrived, or null when none did.
        /// </summary>
        private async Task<byte[]> GetBootloaderVersionAsync()
        {
            byte[] payload = new byte[] { TX_VERSION_COMMAND };
            byte[] frame = BuildFrame(payload);

            return await SendFrameAsync(frame, 16, null, 500);
        }
        #endregion

        /// <summary>
        /// parses the firmware image file ti-txt format, storing relevant information in class fields
        /// </summary>
        /// <returns>true if upload is to be attempted</returns>
        private bool ParseTextFile()
        {
            // Normalises the text to upper case, single spaces, and only hex digits, '@' and
            // spaces. It then splits the text on '@' into segments, each a four-digit address, one
            // space and hex byte strings, and fills the static lists. For example, "@8000\n31
            // 40\n@FFFE\n00 80\nq" becomes the segments "8000 31 40 " and "FFFE 00 80 ". On a
            // wrong first character, an unknown vector address or any exception, it shows a
            // message box and returns false.
            int byteCount = 0;
            mApplicationData1.Clear();
            mApplicationData2.Clear();
            mInterruptData.Clear();
            // A vector the file leaves out stays erased, whatever an earlier file set.
            foreach (ushort address in _interruptVectors_DorneLin50.Keys.ToList())
            {
                _interruptVectors_DorneLin50[address] = new string[] { "FF", "FF" };
            }
            foreach (ushort address in _interruptVectors_DorneLin20_DorneLin30.Keys.ToList())
            {
                _interruptVectors_DorneLin20_DorneLin30[address] = new string[] { "FF", "FF" };
            }

            try
            {
                // An empty file throws here and is reported by the catch below.
                if (_fileData[0] == '@')
                {
                    // The normalised text replaces _fileData itself.
                    _fileData = _fileData.ToUpper();
                    _fileData = Regex.Replace(_fileData, @"\s+", " "); //replace all white spaces with single space
                    _fileData = Regex.Replace(_fileData, @"[^0123456789ABCDEF@ ]", ""); //remove unwanted characters

                    string[] fileData = _fileData.TrimStart('@').Split('@');

                    // Segment roles differ by device. For DorneLin40/50 the last segment is always
                    // the vector table, and segment 1 is a second application block only when
                    // there are more than two segments. For other types, every segment after the
                    // first holds vectors.
                    mNumberOfDataSegments = fileData.Length;
                    // The address is the first four characters. Remove(0, 5) drops them and the
                    // following space, and TrimEnd stops the trailing space from producing an
                    // empty byte string.
                    mApplicationStartAddress1 = Convert.ToUInt16(fileData[0].Substring(0, 4), 16);
                    mApplicationData1.AddRange(fileData[0].Remove(0, 5).TrimEnd(' ').Split(' '));
                    byteCount += mApplicationData1.Count;

                    if ((TxType == DorneLinType.DorneLin40) || (TxType == DorneLinType.DorneLin50))
                    {
                        if (mNumberOfDataSegments > 2)
                        {
                            mApplicationStartAddress2 = Convert.ToUInt16(fileData[1].Substring(0, 4), 16);
                            mApplicationData2.AddRange(fileData[1].Remove(0, 5).TrimEnd(' ').Split(' '));

                            byteCount += mApplicationData2.Count;
                        }

                        // Runs once, for the last segment only.
                        for (int i = mNumberOfDataSegments - 1; i < mNumberOfDataSegments; i++)
                        {
                            // Each byte pair moves the address on by two. For example, "FFFC 11 22
                            // 33 44" fills FFFC with 11 22 and FFFE with 33 44.
                            ushort address = Convert.ToUInt16(fileData[i].Remove(4), 16);
                            string[] data = fileData[i].Remove(0, 5).TrimEnd(' ').Split(' ');
                            for (int dataIndex = 0; dataIndex < data.Length; dataIndex++)
                            {
                                if (_interruptVectors_DorneLin50.ContainsKey(address))
                                {
                                    // The vectors arrive as byte pairs, and ++dataIndex takes the
                                    // high byte of each pair. An odd number of bytes throws an
                                    // index exception, which is caught below. Each vector
                                    // overwrites its entry in a static dictionary, which the parse
                                    // reset to erased at its start.
                                    _interruptVectors_DorneLin50[address] = new string[] { data[dataIndex], data[++dataIndex] };
                                    ++byteCount;
                                }
                                else
                                {
                                    MessageBox.Show("Unknown interrupt vector address.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                address += 2;
                            }
                        }

                        int count = 0;
                        // The bytes produced here go out as one continuous block starting at
                        // INTERRUPT_TABLE_START_ADDR_DorneLin50. The dictionary keeps insertion order
                        // in practice, which is ascending address, and that order decides where
                        // each vector lands. With 27 entries, the first 26 each get the two-byte
                        // BRANCH_INSTRUCTION prefix; the last (reset) entry is preceded by 22 0xFF
                        // bytes instead.
                        foreach (KeyValuePair<ushort, string[]> record in _interruptVectors_DorneLin50)
                        {
                            if (count < 26)
                            {
                                mInterruptData.Add(BRANCH_INSTRUCTION_LOW);
                                mInterruptData.Add(BRANCH_INSTRUCTION_HIGH);
                            }
                            else
                            {
                                for (int i = 0; i < 22; i++)
                                {
                                    mInterruptData.Add("FF");
                                }
                            }

                            mInterruptData.Add(record.Value[0]);
                            mInterruptData.Add(record.Value[1]);
                            ++count;
                        }
                    }
                    else //A00 to A03
                    {
                        // Every segment after the first may contain only addresses from the
                        // non-DorneLin40/50 table; a single unknown address rejects the whole
                        // file.
                        for (int i = 1; i < fileData.Length; i++)
                        {
                            ushort address = Convert.ToUInt16(fileData[i].Remove(4), 16);
                            string[] data = fileData[i].Remove(0, 5).TrimEnd(' ').Split(' ');
                            for (int dataIndex = 0; dataIndex < data.Length; dataIndex++)
                            {
                                if (_interruptVectors_DorneLin20_DorneLin30.ContainsKey(address))
                                {
                                    _interruptVectors_DorneLin20_DorneLin30[address] = new string[] { data[dataIndex], data[++dataIndex] };
                                    ++byteCount;
                                }
                                else
                                {
                                    MessageBox.Show("Unknown interrupt vector address.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                address += 2;
                            }
                        }

                        // Builds a 64-byte block in the dictionary's ascending address order.
                        // Entry 0 goes in as it is, entries 1 to 13 each sit behind the branch
                        // pair, eight "FF" bytes follow entry 13, then comes the reset entry: 2 +
                        // 13 × 4 + 8 + 2 = 64.
                        int count = 0;
                        foreach (KeyValuePair<ushort, string[]> record in _interruptVectors_DorneLin20_DorneLin30)
                        {
                            if (count > 0 && count < 14)
                            {
                                mInterruptData.Add(BRANCH_INSTRUCTION_LOW);
                                mInterruptData.Add(BRANCH_INSTRUCTION_HIGH);
                            }

                            mInterruptData.Add(record.Value[0]);
                            mInterruptData.Add(record.Value[1]);

                            if (count == 13)
                            {
                                for (int i = 0; i < 8; i++)
                                {
                                    mInterruptData.Add("FF");
                                }
                            }

                            ++count;
                        }
                    }

                    // The count shown is the application bytes plus one per vector pair written
                    // from the file.
                    label_Information.Text = $"{byteCount} bytes parsed. Click PROGRAM to upload firmware image";
                    // Shows only the file name, the text after the last backslash.
                    label_FileName.Text = _filePath.Remove(0, _filePath.LastIndexOf('\\') + 1);
                    return true;
                }

                MessageBox.Show("The file could not be parsed:\n\nIncorrect file format, must be ti- txt", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                //If the file is specified but can't be read, display a message to the user.
                MessageBox.Show("The file could not be parsed:\n\n" + ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// calculates the CRC for this frame
        /// </summary>
        /// <param name="frame">byte array containing the frame data</param>
        private void CRCCalc(ref byte[] frame)
        {
            // Computes an MSB-first CRC-16 with polynomial 0x1021 and start value 0xFFFF over
            // frame[2] to frame[Length-3], which is only the payload. The 0x80 header, the length
            // byte and the two CRC slots are left out. The result goes into the last two slots,
            // low byte first.
            ushort CRCPolynomial = 0x1021;
            ushort CRCStart = 0xFFFF;

            for (int c = 2; c < frame.Length - 2; c++)
            {
                // The << operator binds tighter than ^, so each byte is shifted into the high half
                // before the XOR. Eight shifts then apply the polynomial whenever the top bit was
                // set.
                CRCStart = (ushort)(CRCStart ^ frame[c] << 8);
                for (int i = 0; i < 8; i++)
                {
                    if ((CRCStart & 0x8000) != 0)
                    {
                        CRCStart = (ushort)(CRCStart << 1 ^ CRCPolynomial);
                    }
                    else
                    {
                        CRCStart = (ushort)(CRCStart << 1);
                    }
                }
            }
            frame[frame.Length - 2] = (byte)CRCStart;     // LSB
            frame[frame.Length - 1] = (byte)(CRCStart >> 8);  // MSB
        }


        /// <summary>
        /// calls SendFrameAsync() to send firmware image in segments of an appropriate size for the connection
        /// </summary>
        /// <param name="startAddress">start address of the firmware image to be uploaded</param>
        /// <param name="data">the data to be uploaded</param>
        /// <param name="progress">To update the GUI progress bar</param>
        /// <param name="cancellationToken">cancel the upload</param>
        /// <returns>true on success</returns>
        private async Task<bool> SendFirmwareDataAsync(ushort startAddress, List<string> data, IProgress<int> progress, CancellationToken cancellationToken)
        {
            // Frames hold at most 16 data bytes on USB and 8 on BLE. Each payload is the command,
            // the address low byte, the address high byte, a zero byte and then the data, and the
            // address advances by the bytes sent. For example, 20 bytes from 0x8000 over USB go
            // out as 16 bytes at 0x8000, then 4 bytes at 0x8010.
            ushort address = startAddress;
            int maxDataLength = GlobalConfig.ConnectionInterface == ConnectionType.UsbEndcap ? 16 : 8;

            Queue<string> dataQueue = new Queue<string>();
            foreach (string str in data)
            {
                dataQueue.Enqueue(str);
            }

            while (dataQueue.Count > 0)
            {
                // Checked once per frame, so a cancel never splits a frame. The thrown exception
                // is caught in UploadFirmwareImageAsync.
                cancellationToken.ThrowIfCancellationRequested();

                int sendDataLength;
                if (dataQueue.Count > maxDataLength)
                {
                    sendDataLength = maxDataLength;
                }
                else
                {
                    sendDataLength = dataQueue.Count;
                }

                byte[] payload = new byte[4 + sendDataLength];
                payload[0] = RX_DATA_BLOCK_COMMAND;
                payload[1] = (byte)(address);
                payload[2] = (byte)(address >> 8);
                payload[3] = 0;
                for (int i = 0; i < sendDataLength; i++)
                {
                    payload[i + 4] = Convert.ToByte(dataQueue.Dequeue(), 16);

                    // Progress is computed for every byte but reported only when the per-mille
                    // value changes. For example, 3 of 2000 bytes gives 1000 × 3 / 2000 = 1.
                    int perMilleComplete = 1000 * ++mBytesSent / TotalBytesToSend;
                    if (perMilleComplete != mPerMilleComplete)
                    {
                        mPerMilleComplete = perMilleComplete;
                        progress.Report(perMilleComplete);
                    }
                }
                byte[] frame = BuildFrame(payload);

                address += (ushort)(sendDataLength);
                byte[] expectedResponse = new byte[] { 0 };

                byte[] response = await SendFrameAsync(frame, expectedResponse.Length, expectedResponse);
                // Any reply other than a single zero stops this block and the upload;
                // SendFrameAsync has already shown its message box.
                if (!ByteMatch(response, expectedResponse))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// wraps the payload in necessary header and trailer bytes to form a frame
        /// </summary>
        /// <param name="payload">the command and (optional) data for the Tx</param>
        /// <returns>the frame to send to the Tx</returns>
        private byte[] BuildFrame(byte[] payload)
        {
            // The frame is 0x80, the payload length, the payload and two CRC bytes. For example,
            // the one-byte run-application payload 1C gives the 5-byte frame 80 01 1C followed by
            // the CRC. Payloads here are at most 4 + 16 bytes, so the length fits in one byte.
            byte[] frame = new byte[payload.Length + 4];
            frame[0] = 0x80;
            frame[1] = (byte)payload.Length;
            payload.CopyTo(frame, 2);

            CRCCalc(ref frame);

            return frame;
        }

        /// <summary>
        /// establishes the interface being used and routes the frame accordingly
        /// </summary>
        /// <param name="frame">byte array containing the frame data to send to the Tx</param>
        /// <param name="responseLength">the size of the response we are expecting from the Tx</param>
        /// <param name="expectedResponse">expected response if one is required</param>
        /// <param name="timeoutMs">if non-zero this param will override the timeout of the receive function with this value (in ms)</param>
        private async Task<byte[]> SendFrameAsync(byte[] frame, int responseLength, byte[] expectedResponse = null, int timeoutMs = 0)
        {
            // Routes by the current interface; with none of the three, response stays null. When
            // an expected reply is given and not matched, a message box appears before returning,
            // and callers then stop on their own ByteMatch check.
            byte[] response = null;
            switch (GlobalConfig.ConnectionInterface)
            {
                case ConnectionType.WindowsBle:
                    response = await SendFrameViaWindowsBleAsync(frame, responseLength, timeoutMs, expectedResponse);
                    break;

                case ConnectionType.DongleBle:
                    response = await SendFrameViaBleDongleAsync(frame, responseLength, timeoutMs, expectedResponse);
                    break;

                case ConnectionType.UsbEndcap:
                    response = SendFrameViaUsb(frame, responseLength, timeoutMs, expectedResponse);
                    break;
            }

            //catch-all for when bootloader fails to stay alive during file upload, sigh
            if (expectedResponse != null && !ByteMatch(response, expectedResponse))
            {
                MessageBox.Show("Connection Lost.\n\nPlease try again.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return response;
        }

        /// <summary>
        /// sends the bytes in the passed in frame and receives a response if one is expected
        /// </summary>
        /// <param name="frame">byte array containing the frame data to send to the Tx</param>
        /// <param name="responseLength">the size of the response we are expecting from the Tx</param>
        /// <param name="expectedResponse">expected response if one is required</param>
        /// <param name="timeoutMs">if non-zero this param will override the timeout of the receive function with this value (in ms)</param>
        /// <returns>the response from the Tx, or null if none was received</returns>
        private async Task<byte[]> SendFrameViaWindowsBleAsync(byte[] frame, int responseLength, int timeoutMs = 0, byte[] expectedResponse = null)
        {
            // numberOfAttempts is 1, so the loop body runs once, and 'continue' after a timeout
            // simply ends the loop. The result is the bytes received, or null.
            int numberOfAttempts = 1;
            int attemptNbr = 0;
            Stopwatch stopwatch = new Stopwatch();
            byte[] response = null;

            while (0 < numberOfAttempts--)
            {
                try
                {
                    ++attemptNbr;
                    await WindowsBleConnector.SendDataAsync(frame);
                    ReportSentDataToUI(frame);

                    // A length of zero means no reply is wanted, as for the run-application
                    // command.
                    if (responseLength == 0)
                    {
                        break;
                    }

                    stopwatch.Restart();
                    response = await WindowsBleConnector.GetBytesAsync(responseLength, timeoutMs);
                    stopwatch.Stop();

                    // A time is recorded even when the read produced nothing.
                    mResponseTimes.Add(stopwatch.ElapsedMilliseconds);

                    if (response == null)
                    {
                        ReportMessageToUI($"Timeout: {stopwatch.ElapsedMilliseconds}ms\n");
                        continue;
                    }
                    else
                    {
                        ReportReceivedDataToUI(response, stopwatch.ElapsedMilliseconds);

                        // Either break leaves with the received bytes. A mismatch also ends the
                        // loop, since no attempts remain, and the caller compares again.
                        if (response.Length == responseLength && expectedResponse == null)
                        {
                            break;
                        }
                        else if (ByteMatch(response, expectedResponse))
                        {
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // A send or read exception ends the attempt and returns whatever response was
                    // already set.
                    break;
                }
            }

            mResponseAttempts.Add(attemptNbr);
            return response;
        }

        /// <summary>
        /// sends the bytes in the passed in frame and receives a response if one is expected
        /// </summary>
        /// <param name="frame">byte array containing the frame data to send to the Tx</param>
        /// <param name="responseLength">the size of the response we are expecting from the Tx</param>
        /// <param name="expectedResponse">expected response if one is required</param>
        /// <param name="timeoutMs">if non-zero this param will override the timeout of the receive function with this value (in ms)</param>
        /// <returns>the response from the Tx, or null if none was received</returns>
        private async Task<byte[]> SendFrameViaBleDongleAsync(byte[] frame, int responseLength, int timeoutMs = 0, byte[] expectedResponse = null)
        {
            // Same single-attempt flow as the Windows BLE routine, using BleDongleHelper for
            // writing and reading.
            int numberOfAttempts = 1;
            int attemptNbr = 0;
            Stopwatch stopwatch = new Stopwatch();
            byte[] response = null;

            while (0 < numberOfAttempts--)
            {
                try
                {
                    ++attemptNbr;
                    await BleDongleHelper.WriteDataAsync(frame);
                    ReportSentDataToUI(frame);

                    if (responseLength == 0)
                    {
                        break;
                    }

                    stopwatch.Restart();
                    response = await BleDongleHelper.GetBytesAsync(responseLength, timeoutMs);
                    stopwatch.Stop();

                    mResponseTimes.Add(stopwatch.ElapsedMilliseconds);

                    if (response == null)
                    {
                        ReportMessageToUI($"Timeout: {stopwatch.ElapsedMilliseconds}ms\n");
                        continue;
                    }
                    else
                    {
                        ReportReceivedDataToUI(response, stopwatch.ElapsedMilliseconds);

                        if (response.Length == responseLength && expectedResponse == null)
                        {
                            break;
                        }
                        else if (ByteMatch(response, expectedResponse))
                        {
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }

            mResponseAttempts.Add(attemptNbr);
            return response;
        }

        /// <summary>
        /// sends the bytes in the passed in frame and receives a response if one is expected
        /// </summary>
        /// <param name="frame">byte array containing the frame data to send to the Tx</param>
        /// <param name="responseLength">the size of the response we are expecting from the Tx</param>
        /// <param name="expectedResponse">expected response if one is required</param>
        /// <param name="timeoutMs">if non-zero this param will override the timeout of the receive function with this value (in ms)</param>
        /// <returns>the response from the Tx, or null if none was received</returns>
        private byte[] SendFrameViaUsb(byte[] frame, int responseLength, int timeoutMs = 0, byte[] expectedResponse = null)
        {
            if (timeoutMs == 0)
            {
                //a reply should come back very quickly - the only exception is erasing the flash for an upgrade - no reply is sent until flash is erased.
                timeoutMs = 100;
            }
            // ReadTimeout applies to each ReadByte call, so a 16-byte read can take up to 16 times
            // this value in total.
            _serialPort.ReadTimeout = timeoutMs;
            List<byte> response = new List<byte>();
            int numberOfAttempts = 1;
            int attemptNbr = 0;
            Stopwatch stopwatch = new Stopwatch();

            while (0 < numberOfAttempts--)
            {
                try
                {
                    ++attemptNbr;
                    // Bytes already waiting are dropped so they are not read as the reply.
                    _serialPort.DiscardInBuffer();
                    _serialPort.Write(frame, 0, frame.Length);
                    ReportSentDataToUI(frame);

                    if (responseLength == 0)
                    {
                        break;
                    }

                    stopwatch.Restart();
                    for (int i = 0; i < responseLength; i++)
                    {
                        response.Add((byte)_serialPort.ReadByte());
                    }
                    stopwatch.Stop();

                    mResponseTimes.Add(stopwatch.ElapsedMilliseconds);
                    ReportReceivedDataToUI(response.ToArray(), stopwatch.ElapsedMilliseconds);

                    if (response.Count == responseLength && expectedResponse == null)
                    {
                        break;
                    }
                    else if (ByteMatch(response.ToArray(), expectedResponse))
                    {
                        break;
                    }
                }
                catch (TimeoutException)
                {
                    // A timeout partway through the read keeps the bytes already read. They are
                    // returned below unless none arrived; for example, one of 16 version bytes
                    // yields a one-byte array.
                    ReportMessageToUI($"Timeout: {stopwatch.ElapsedMilliseconds}ms\n");
                    continue;
                }
                catch (Exception)
                {
                    break;
                }
            }

            mResponseAttempts.Add(attemptNbr);

            if (response.Count > 0)
            {
                return response.ToArray();
            }
            return null;
        }

        #region Component Designer generated code
        private IContainer components = null;
        private Button button_Program;
        private Label label_FileName;
        private Button button_SelectImage;
        private Label label_Information;
        private Button button_Cancel;
        private CustomProgressBar progressBar;
        private Label label_BootloaderVersion;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The progress bar's Maximum of 1000 matches the per-mille values from
        /// SendFirmwareDataAsync, and PROGRAM, Browse and Disconnect start disabled until a Tx
        /// connects.
        /// </summary>
        private void InitializeComponent()
        {
            button_Program = new Button();
            label_FileName = new Label();
            button_SelectImage = new Button();
            label_Information = new Label();
            button_Cancel = new Button();
            progressBar = new CustomProgressBar();
            label_BootloaderVersion = new Label();
            label1 = new Label();
            SuspendLayout();
            // 
            // button_Program
            // 
            button_Program.Enabled = false;
            button_Program.Location = new Point(261, 143);
            button_Program.Name = "button_Program";
            button_Program.Size = new Size(207, 31);
            button_Program.TabIndex = 5;
            button_Program.Text = "PROGRAM";
            button_Program.UseVisualStyleBackColor = true;
            button_Program.Click += new EventHandler(Button_Program_Click);
            // 
            // label_FileName
            // 
            label_FileName.BorderStyle = BorderStyle.FixedSingle;
            label_FileName.Location = new Point(48, 69);
            label_FileName.Name = "label_FileName";
            label_FileName.Size = new Size(300, 28);
            label_FileName.TabIndex = 0;
            label_FileName.Text = "Filename";
            label_FileName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button_SelectImage
            // 
            button_SelectImage.Enabled = false;
            button_SelectImage.Location = new Point(354, 68);
            button_SelectImage.Name = "button_SelectImage";
            button_SelectImage.Size = new Size(114, 31);
            button_SelectImage.TabIndex = 3;
            button_SelectImage.Text = "Browse";
            button_SelectImage.UseVisualStyleBackColor = true;
            button_SelectImage.Click += new EventHandler(Button_SelectImage_Click);
            // 
            // label_Information
            // 
            label_Information.AutoSize = true;
            label_Information.Location = new Point(45, 47);
            label_Information.Name = "label_Information";
            label_Information.Size = new Size(59, 13);
            label_Information.TabIndex = 6;
            label_Information.Text = "Information";
            // 
            // button_Cancel
            // 
            button_Cancel.Enabled = false;
            button_Cancel.Location = new Point(48, 143);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Size = new Size(207, 31);
            button_Cancel.TabIndex = 7;
            button_Cancel.Text = "Disconnect";
            button_Cancel.UseVisualStyleBackColor = true;
            button_Cancel.Click += new EventHandler(Button_Cancel_Click);
            // 
            // progressBar
            // 
            progressBar.Location = new Point(48, 106);
            progressBar.Margin = new Padding(0);
            progressBar.Maximum = 1000;
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(420, 28);
            progressBar.TabIndex = 9;
            // 
            // label_BootloaderVersion
            // 
            label_BootloaderVersion.AutoSize = true;
            label_BootloaderVersion.Location = new Point(150, 25);
            label_BootloaderVersion.Name = "label_BootloaderVersion";
            label_BootloaderVersion.Size = new Size(42, 13);
            label_BootloaderVersion.TabIndex = 10;
            label_BootloaderVersion.Text = "Version";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(45, 25);
            label1.Name = "label1";
            label1.Size = new Size(99, 13);
            label1.TabIndex = 11;
            label1.Text = "Bootloader Version:";
            // 
            // FirmwareUploadControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(label_BootloaderVersion);
            Controls.Add(progressBar);
            Controls.Add(button_Cancel);
            Controls.Add(label_Information);
            Controls.Add(label_FileName);
            Controls.Add(button_SelectImage);
            Controls.Add(button_Program);
            Name = "FirmwareUploadControl";
            Size = new Size(517, 200);
            VisibleChanged += new EventHandler(FirmwareUploadControl_VisibleChanged);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
