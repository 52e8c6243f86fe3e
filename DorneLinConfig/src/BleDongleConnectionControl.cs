/*
 * Finds a Bluegiga BLE dongle among the serial ports, scans for nearby devices, lists them with
 * signal-strength icons, and connects to the one the user picks. StartScanningAsync is the entry
 * point: it drops any connection, clears the list, opens the dongle through ConnectDongleAsync and
 * starts a scan, resetting the dongle and retrying whenever an exception is thrown. Discovered
 * devices are kept in three index-aligned collections (device list, bound table, RSSI filters),
 * changed together under mThreadLock. A connect click starts a one-shot 15 s timer; unless a
 * transmitter-connected or dongle-reset event stops it first, the user is told, ConnectionTimedOut
 * is raised and scanning restarts.
 */
using HelperLibrary;
using HelperLibrary.EventArg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace DorneLinConfig
{
    public partial class BleDongleConnectionControl : UserControl
    {
        /// <summary>
        /// Used as the caption of every message box this control shows.
        /// </summary>
        private static readonly string AppName = DorneLinConfigForm.AppName;

        /// <summary>
        /// Static, so other forms can subscribe without a reference to this control; raised only
        /// from Timer_Elapsed through OnConnectionTimedOut.
        /// </summary>
        public static event EventHandler<EventArgs> ConnectionTimedOut;

        /// <summary>
        /// Holds only resource bitmaps whose key contains "SignalStrength";
        /// ListBox_Devices_DrawItem looks them up by key.
        /// </summary>
        private readonly ImageList mImageList = new ImageList();

        /// <summary>
        /// Entry i here, row i of mFoundDeviceTable and filter i of mRssiFilterList all describe
        /// the same device, so every add, remove and clear must touch all three to keep the indices
        /// aligned.
        /// </summary>
        private readonly BindingList<DongleBleDevice> mFoundDeviceList = new BindingList<DongleBleDevice>();
        /// <summary>
        /// Bound as the list box DataSource, so each list box item is a DataRowView of this table.
        /// </summary>
        private readonly DataTable mFoundDeviceTable = new DataTable();
        private readonly List<RssiFilter> mRssiFilterList = new List<RssiFilter>();

        private readonly BleDongleHelper mBleDongleHelper = new BleDongleHelper();
        /// <summary>
        /// Set to fire once per Start (AutoReset is turned off in the constructor) and stopped
        /// early by NewTransmitterConnected or BleDongleHelper_DongleReset.
        /// </summary>
        private readonly System.Timers.Timer mTimer = new System.Timers.Timer(15000);

        /// <summary>
        /// Assigned only after every connect step succeeds, and set back to null whenever
        /// ConnectedToBleDevice becomes false.
        /// </summary>
        private DongleBleDevice mConnectedDevice;

        private bool mScanningForBleDevices;
        private bool mConnectedToBleDevice;

        /// <summary>
        /// Serialises the discovery and device-timeout handlers, which both look up and change the
        /// three device collections by index.
        /// </summary>
        private readonly object mThreadLock = new object();

        public BleDongleHelper BleDongleHelper => mBleDongleHelper;

        /// <summary>
        /// Events fire only on a real change: true raises TxConnected with the device text (or an
        /// empty string if no device is stored), false clears mConnectedDevice and raises
        /// TxDisconnected. Setting the same value twice raises nothing.
        /// </summary>
        public bool ConnectedToBleDevice
        {
            get
            {
                return mConnectedToBleDevice;
            }
            set
            {
                if (mConnectedToBleDevice != value)
                {
                    mConnectedToBleDevice = value;

                    if (mConnectedToBleDevice)
                    {
                        if (mConnectedDevice != null)
                        {
                            OnTxConnected(new StringEventArgs(mConnectedDevice.ToString()));
                        }
                        else
                        {
                            OnTxConnected(new StringEventArgs(""));
                        }
                    }
                    else
                    {
                        mConnectedDevice = null;
                        OnTxDisconnected(new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Unlike ConnectedToBleDevice, the progress bar is refreshed even when the value is
        /// unchanged: a marquee while scanning, hidden otherwise.
        /// </summary>
        public bool ScanningForBleDevices
        {
            get
            {
                return mScanningForBleDevices;
            }
            private set
            {
                if (mScanningForBleDevices != value)
                {
                    mScanningForBleDevices = value;
                }

                // From a non-UI thread the bar update is queued with BeginInvoke, so it runs later
                // on the UI thread and reads the field at that time.
                if (progressBar_SearchingForDevices.InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        if (mScanningForBleDevices)
                        {
                            progressBar_SearchingForDevices.Visible = true;
                            progressBar_SearchingForDevices.Style = ProgressBarStyle.Marquee;
                        }
                        else
                        {
                            progressBar_SearchingForDevices.Visible = false;
                            progressBar_SearchingForDevices.Style = ProgressBarStyle.Continuous;
                        }
                    });
                }
                else
                {
                    if (mScanningForBleDevices)
                    {
                        progressBar_SearchingForDevices.Visible = true;
                        progressBar_SearchingForDevices.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        progressBar_SearchingForDevices.Visible = false;
                        progressBar_SearchingForDevices.Style = ProgressBarStyle.Continuous;
                    }
                }
            }
        }

        /// <summary>
        /// If the handler's Target is a Control, Invoke runs the whole delegate synchronously on
        /// that control's UI thread; otherwise handlers run on the calling thread. For a multicast
        /// delegate Target is the target of the last handler added.
        /// </summary>
        protected virtual void OnConnectionTimedOut(EventArgs e)
        {
            EventHandler<EventArgs> handler = ConnectionTimedOut;
            if (handler != null)
            {
                if (ConnectionTimedOut.Target is Control)
                {
                    _ = (ConnectionTimedOut.Target as Control).Invoke(ConnectionTimedOut, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        public static event EventHandler<StringEventArgs> TxConnected;

        /// <summary>
        /// Same marshalling rule as OnConnectionTimedOut, applied to TxConnected.
        /// </summary>
        protected virtual void OnTxConnected(StringEventArgs e)
        {
            EventHandler<StringEventArgs> handler = TxConnected;
            if (handler != null)
            {
                if (TxConnected.Target is Control)
                {
                    _ = (TxConnected.Target as Control).Invoke(TxConnected, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        public static event EventHandler<EventArgs> TxDisconnected;

        /// <summary>
        /// Same marshalling rule as OnConnectionTimedOut, applied to TxDisconnected.
        /// </summary>
        protected virtual void OnTxDisconnected(EventArgs e)
        {
            EventHandler<EventArgs> handler = TxDisconnected;
            if (handler != null)
            {
                if (TxDisconnected.Target is Control)
                {
                    _ = (TxDisconnected.Target as Control).Invoke(TxDisconnected, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Sets up the dongle helper, the icon list, the table schema and the timer, and subscribes
        /// to external transmitter events; scanning does not start here.
        /// </summary>
        public BleDongleConnectionControl()
        {
            InitializeComponent();

            label_Information.Text = "";

            BleDongleHelper.Timeout = 2;
            // When the helper reports that a device has gone quiet, its entry is removed at the
            // same index from all three collections so they stay aligned; unknown MAC addresses
            // are ignored.
            BleDongleHelper.DeviceTimeout += (s, e) =>
            {
                lock (mThreadLock)
                {
                    DongleBleDevice device = mFoundDeviceList.FirstOrDefault(
                        x => x.MacAddress == e.Value.MacAddress);
                    if (device != null)
                    {
                        int index = mFoundDeviceList.IndexOf(device);
                        mFoundDeviceList.RemoveAt(index);
                        mFoundDeviceTable.Rows.RemoveAt(index);
                        mRssiFilterList.RemoveAt(index);
                    }
                }
            };

            // Reads the invariant-culture resources, creating the set if needed but without
            // falling back to parent cultures.
            System.Resources.ResourceSet resourceSet = Properties.Resources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false);
            if (resourceSet != null)
            {
                foreach (System.Collections.DictionaryEntry resourceItem in resourceSet)
                {
                    if (resourceItem.Key.ToString().Contains("SignalStrength"))
                    {
                        System.Drawing.Bitmap toAdd = resourceItem.Value as System.Drawing.Bitmap;
                        if (toAdd != null)
                        {
                            mImageList.Images.Add((string)resourceItem.Key, toAdd);
                        }
                    }
                }
            }

            // These column names must match the keys read in ListBox_Devices_DrawItem and written
            // in BLED112Dongle_DeviceDiscovered.
            _ = mFoundDeviceTable.Columns.Add("SignalStrength", typeof(int));
            _ = mFoundDeviceTable.Columns.Add("Device", typeof(string));

            // ListChanged fires on add, remove, replace and clear, so Connect is enabled only
            // while at least one device is listed.
            mFoundDeviceList.ListChanged += (s, e) =>
            {
                button_Connect.Enabled = mFoundDeviceList.Count > 0;
            };

            // One-shot: each connect attempt gets exactly one timeout callback.
            mTimer.AutoReset = false;
            mTimer.Elapsed += Timer_Elapsed;

            // Either external event means a transmitter answered, which cancels the pending
            // timeout.
            DorneLinConfigForm.NewTransmitterConnected += NewTransmitterConnected;
            FirmwareUploadControl.TxConnected += NewTransmitterConnected;

            BleDongleHelper.DongleReset += BleDongleHelper_DongleReset;
        }

        /// <summary>
        /// A known MAC address has its RSSI smoothed by its own filter, but its row changes only if
        /// the stored entry is over a second old and the signal-strength level differs. For
        /// example, an entry stored at level 3 and t=0.0 s ignores a broadcast at t=0.5 s and is
        /// replaced by a level-2 broadcast at t=1.2 s. Because the stored entry keeps its old
        /// BroadcastTime until replaced, rows update at most about once a second.
        /// </summary>
        private void BLED112Dongle_DeviceDiscovered(object sender, DongleBleDeviceEventArgs e)
        {
            lock (mThreadLock)
            {
                DongleBleDevice device = mFoundDeviceList.FirstOrDefault(
                    x => x.MacAddress == e.Value.MacAddress);
                if (device != null)
                {
                    DateTime minSampleTime = DateTime.UtcNow - TimeSpan.FromSeconds(1);

                    int index = mFoundDeviceList.IndexOf(device);
                    e.Value.RSSI = mRssiFilterList[index].GetFilteredRssi(e.Value.RSSI);
                    if ((device.BroadcastTime < minSampleTime) && (e.Value.SignalStrength != device.SignalStrength))
                    {
                        mFoundDeviceList[index] = e.Value;
                        mFoundDeviceTable.Rows[index]["SignalStrength"] = e.Value.SignalStrength;
                        mFoundDeviceTable.Rows[index]["Device"] = e.Value.ToString();
                        // Only the changed item's rectangle is repainted, and Update draws it
                        // immediately.
                        listBox_Devices.Invalidate(listBox_Devices.GetItemRectangle(index));
                        listBox_Devices.Update();
                    }
                }
                else
                {
                    // The list box is unbound while the row is added and rebound afterwards, so it
                    // rebuilds its items from the table including the new row.
                    listBox_Devices.DataSource = null;
                    mFoundDeviceList.Add(e.Value);
                    _ = mFoundDeviceTable.Rows.Add(e.Value.SignalStrength, e.Value.ToString());
                    // The new filter is seeded with the first raw RSSI reading from this device.
                    mRssiFilterList.Add(new RssiFilter(e.Value.MacAddress, e.Value.RSSI));
                    listBox_Devices.DataSource = mFoundDeviceTable;
                }
            }
        }

        private void BleDongleHelper_DongleReset(object sender, EventArgs e)
        {
            mTimer.Stop();
        }

        private void NewTransmitterConnected(object sender, EventArgs e)
        {
            mTimer.Stop();
        }

        /// <summary>
        /// Runs on a thread-pool thread because the timer has no SynchronizingObject. The message
        /// box blocks until dismissed, and only then are listeners told and a fresh scan started.
        /// </summary>
        private async void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _ = MessageBox.Show("Connection timed out.\n\nPlease try again.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            OnConnectionTimedOut(new EventArgs());
            await StartScanningAsync();
        }

        /// <summary>
        /// Runs the connect sequence: stop scanning, connect, start the read stream, then report
        /// the connection.
        /// </summary>
        private async void Button_Connect_Click(object sender, EventArgs e)
        {
            DongleBleDevice device = mFoundDeviceList[listBox_Devices.SelectedIndex];
            if (device == null)
            {
                return;
            }

            button_Connect.Enabled = false;

            // Clearing the flag first means setting it to true at the end always raises
            // TxConnected, even if a connection was already reported.
            ConnectedToBleDevice = false;
            ZenriNix.GlobalConfig.Connecting = true;

            // Started before the dongle steps, so the 15 s covers both connecting and waiting for
            // the transmitter to respond.
            mTimer.Start();

            label_Information.Text = $"\nConnecting to {device}...";

            // Hides the scan progress bar before the dongle is actually told to stop scanning.
            ScanningForBleDevices = false;

            // Each step that fails resets the dongle and restarts scanning, and the connect stops
            // there.
            try
            {
                await mBleDongleHelper.StopScanningAsync();
            }
            catch
            {
                label_Information.Text = $"Dongle comms failed. Resetting dongle.\n\nPlease wait...";
                await mBleDongleHelper.ResetDongleAsync();
                await StartScanningAsync();
                return;
            }

            try
            {
                await mBleDongleHelper.ConnectAsync(device);
            }
            catch
            {
                label_Information.Text = $"Failed to connect to device. Resetting dongle.\n\nPlease wait...";
                await mBleDongleHelper.ResetDongleAsync();
                await StartScanningAsync();
                return;
            }

            try
            {
                await mBleDongleHelper.StartReadStreamAsync();
            }
            catch
            {
                label_Information.Text = $"Failed to start read stream. Resetting dongle.\n\nPlease wait...";
                await mBleDongleHelper.ResetDongleAsync();
                await StartScanningAsync();
                return;
            }

            // Any other AppMode leaves the "Connecting to ..." text in place.
            switch (ZenriNix.GlobalConfig.AppMode)
            {
                case ZenriNix.AppMode.Config:
                    label_Information.Text = $"Connected to {device}\n\nWaiting for DorneLin to send configuration...";
                    break;
                case ZenriNix.AppMode.FirwareUpdate:
                    label_Information.Text = $"Connected to {device}\n\nWaiting for DorneLin bootloader entry...";
                    break;
            }

            // Stored before the flag is set so the TxConnected event carries this device's text.
            mConnectedDevice = device;

            ConnectedToBleDevice = true;
        }

        /// <summary>
        /// Owner-draws each row as a square signal icon followed by the device text.
        /// </summary>
        private void ListBox_Devices_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Skips the no-item index (-1) and an emptied table, for example just after
            // ClearFoundDeviceListBox.
            if ((e.Index < 0) || (mFoundDeviceTable.Rows.Count == 0))
            {
                return;
            }

            DataRowView dataRow = (DataRowView)listBox_Devices.Items[e.Index];

            e.DrawBackground();
            Graphics graphics = e.Graphics;

            // Square icon sized to the row height: with ItemHeight 20 it is 20x20 at the row's
            // left edge.
            Rectangle bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);

            try
            {
                // Levels 0 to 4 pick the matching icon; any other value, such as 7 or -1, falls
                // back to the level-0 icon.
                switch ((int)dataRow["SignalStrength"])
                {
                    case 0: graphics.DrawImage(mImageList.Images["SignalStrength0_256x256"], bounds); break;
                    case 1: graphics.DrawImage(mImageList.Images["SignalStrength1_256x256"], bounds); break;
                    case 2: graphics.DrawImage(mImageList.Images["SignalStrength2_256x256"], bounds); break;
                    case 3: graphics.DrawImage(mImageList.Images["SignalStrength3_256x256"], bounds); break;
                    case 4: graphics.DrawImage(mImageList.Images["SignalStrength4_256x256"], bounds); break;
                    default: graphics.DrawImage(mImageList.Images["SignalStrength0_256x256"], bounds); break;
                }

                // Text starts 2 px to the right of the icon and 3 px below the row top.
                Point position = new Point(e.Bounds.X + e.Bounds.Height + 2, e.Bounds.Y + 3);
                using (Font font = new Font("Segoe UI Semibold", 8, FontStyle.Regular))
                    e.Graphics.DrawString(dataRow["Device"].ToString(), font, Brushes.Black, position);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Tears down any existing session, then loops until a port name containing "Bluegiga" is
        /// found or the user cancels. Returns false on a port enumeration failure or a cancel, and
        /// true after opening the dongle on the short port name and subscribing to its discoveries.
        /// TerminateInterfaceAsync unsubscribes first, so repeated calls do not add a second
        /// handler to the same dongle object.
        /// </summary>
        private async Task<bool> ConnectDongleAsync()
        {
            await TerminateInterfaceAsync();

            List<string> longPortNames;
            string bleDonglePort;
            do
            {
                ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "\nSearching for Bluegiga BLE dongle...");
                try
                {
                    longPortNames = await SerialPortHelper.GetLongPortNames();
                }
                catch
                {
                    MessageBox.Show("Failed to enumerate COM ports.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Only the first matching port is used when several dongles are present.
                bleDonglePort = longPortNames.FirstOrDefault(x => x.Contains("Bluegiga"));
                if (bleDonglePort == null)
                {
                    DialogResult result = MessageBox.Show("No Bluegiga BLE dongle found.\n\nEnsure dongle is connected and drivers are installed.\n\nWould you like to try again?",
                        AppName, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    if (result != DialogResult.Retry)
                    {
                        return false;
                    }
                }

            } while (bleDonglePort == null);

            string shortPortName = SerialPortHelper.GetShortNameFromLongName(bleDonglePort);

            mBleDongleHelper.InitialiseDongleConnection(shortPortName);

            ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, $"Bluegiga BLE dongle connected on {shortPortName}.\n\nScanning for DorneLin devices...");

            // Subscribed after InitialiseDongleConnection, which is the point from which
            // discoveries are expected.
            BleDongleHelper.BLED112Dongle.DeviceDiscovered += BLED112Dongle_DeviceDiscovered;

            return true;
        }

        /// <summary>
        /// The null check allows this to be called before any dongle has been opened.
        /// </summary>
        private async Task DisconnectDongle()
        {
            if (BleDongleHelper.BLED112Dongle != null)
            {
                BleDongleHelper.BLED112Dongle.DeviceDiscovered -= BLED112Dongle_DeviceDiscovered;
            }

            await mBleDongleHelper.TerminateDongleConnectionAsync();
        }

        /// <summary>
        /// Clears all three collections together; off the UI thread the clear is queued with
        /// BeginInvoke and so happens after this method returns.
        /// </summary>
        private void ClearFoundDeviceListBox()
        {
            if (listBox_Devices.InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    mFoundDeviceList.Clear();
                    mFoundDeviceTable.Clear();
                    mRssiFilterList.Clear();
                });
            }
            else
            {
                mFoundDeviceList.Clear();
                mFoundDeviceTable.Clear();
                mRssiFilterList.Clear();
            }
        }

        /// <summary>
        /// Drops the BLE link but leaves the dongle open; TxDisconnected fires only if a connection
        /// was flagged.
        /// </summary>
        public async Task DisconnectFromTxAsync()
        {
            await mBleDongleHelper.DisconnectAsync();
            ConnectedToBleDevice = false;
        }

        /// <summary>
        /// Resets the state, then retries indefinitely: an exception in opening the dongle or in
        /// starting the scan triggers a reset and another attempt. It stops only when the scan
        /// starts or when the dongle is not found or the search is cancelled. In that case
        /// ScanningForBleDevices stays false.
        /// </summary>
        public async Task StartScanningAsync()
        {
            bool connectDongleSuccessful;

            await mBleDongleHelper.DisconnectAsync();
            ConnectedToBleDevice = false;

            ScanningForBleDevices = false;

            ClearFoundDeviceListBox();

            // Clears the connecting flag that Button_Connect_Click sets.
            ZenriNix.GlobalConfig.Connecting = false;

            while (true)
            {
                try
                {
                    connectDongleSuccessful = await ConnectDongleAsync();
                }
                catch (Exception)
                {
                    ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, $"Dongle comms failed. Resetting dongle.\n\nPlease wait...");
                    await mBleDongleHelper.ResetDongleAsync();
                    continue;
                }

                if (!connectDongleSuccessful)
                {
                    ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, $"\nBluegiga BLE dongle not found.");
                    return;
                }

                try
                {
                    await mBleDongleHelper.StartScanningAsync();
                    break;
                }
                catch (Exception)
                {
                    ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, $"Dongle comms failed. Resetting dongle.\n\nPlease wait...");
                    await mBleDongleHelper.ResetDongleAsync();
                    continue;
                }
            }

            ScanningForBleDevices = true;
        }

        /// <summary>
        /// Disconnects and stops scanning only if flagged, then always closes the dongle and
        /// empties the device list. An exception from StopScanningAsync is swallowed so the dongle
        /// is still closed.
        /// </summary>
        public async Task TerminateInterfaceAsync()
        {
            if (ConnectedToBleDevice)
            {
                await mBleDongleHelper.DisconnectAsync();
                ConnectedToBleDevice = false;
            }

            if (ScanningForBleDevices)
            {
                try
                {
                    await mBleDongleHelper.StopScanningAsync();
                    ScanningForBleDevices = false;
                }
                catch (Exception)
                {

                }
            }

            await DisconnectDongle();

            ClearFoundDeviceListBox();

            // Forces a repaint so stale rows do not stay on screen after the list is emptied.
            listBox_Devices.Invalidate();
        }
    }
}
