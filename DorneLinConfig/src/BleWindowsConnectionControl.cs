/*
 * Lets the user pick a nearby Bluetooth LE transmitter and connect to it, reporting the outcome
 * through static events that other parts of the program subscribe to. A BLE watcher feeds
 * discovered and timed-out devices into three index-aligned collections: a device list, a data
 * table bound to the owner-drawn list box, and per-device RSSI filters. The Connect button stops
 * scanning, starts a 15-second one-shot timer and connects through the connector. That timer is
 * stopped when another part of the program reports a new transmitter. If it fires instead, or the
 * connection throws, the control returns to scanning through StartScanningAsync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Windows.Foundation;

using ZenriNix;
using HelperLibrary;
using HelperLibrary.EventArg;
using Windows.Devices.Bluetooth.Advertisement;
using System.Threading.Tasks;

namespace DorneLinConfig
{
    public partial class BleWindowsConnectionControl : UserControl
    {
        /// <summary>
        /// Static, so one subscription receives timeouts from every instance of this control.
        /// </summary>
        public static event EventHandler<EventArgs> ConnectionTimedOut;
        protected virtual void OnConnectionTimedOut(EventArgs e)
        {
            if (ConnectionTimedOut != null)
            {
                // For a multicast delegate, Target is the target of the last subscriber, so when
                // that subscriber is a Control every subscriber is run synchronously on that
                // control's UI thread.
                if (ConnectionTimedOut.Target is Control)
                {
                    (ConnectionTimedOut.Target as Control).Invoke(ConnectionTimedOut, new object[] { this, e });
                    return;
                }
                ConnectionTimedOut(this, e);
            }
        }

        /// <summary>
        /// Static like ConnectionTimedOut; the string argument carries the connected device's text,
        /// or an empty string when no device was recorded.
        /// </summary>
        public static event EventHandler<StringEventArgs> TxConnected;
        protected virtual void OnTxConnected(StringEventArgs e)
        {
            if (TxConnected != null)
            {
                if (TxConnected.Target is Control)
                {
                    (TxConnected.Target as Control).Invoke(TxConnected, new object[] { this, e });
                    return;
                }
                TxConnected(this, e);
            }
        }

        public static event EventHandler<EventArgs> TxDisconnected;
        protected virtual void OnTxDisconnected(EventArgs e)
        {
            if (TxDisconnected != null)
            {
                if (TxDisconnected.Target is Control)
                {
                    (TxDisconnected.Target as Control).Invoke(TxDisconnected, new object[] { this, e });
                    return;
                }
                TxDisconnected(this, e);
            }
        }

        /// <summary>
        /// Filled in the constructor with every bitmap resource whose key contains
        /// "SignalStrength", keyed by resource name, so DrawItem can look icons up by name.
        /// </summary>
        private readonly ImageList mSignalStrengthImageList = new ImageList();
     
        /// <summary>
        /// Row i of this list, of mFoundDeviceTable and of mRssiFilterList always describe the same
        /// device; every add, remove and clear touches all three together under mThreadLock or in
        /// one delegate.
        /// </summary>
        private readonly BindingList<WindowsBleDevice> mFoundDeviceList = new BindingList<WindowsBleDevice>();
        /// <summary>
        /// Bound as the list box DataSource; its SignalStrength and Device columns are what
        /// DrawItem paints.
        /// </summary>
        private readonly DataTable mFoundDeviceTable = new DataTable();
        private readonly List<RssiFilter> mRssiFilterList = new List<RssiFilter>();
        /// <summary>
        /// Active scanning makes the radio send scan requests, so devices also return scan-response
        /// data.
        /// </summary>
        private readonly WindowsBleWatcher mBleWatcher = new WindowsBleWatcher(BluetoothLEScanningMode.Active);

        private readonly WindowsBleConnector mBleConnector = new WindowsBleConnector();
        private WindowsBleDevice mConnectedDevice;
        /// <summary>
        /// Backing field for ConnectedToBleDevice; write it through the property so the connect and
        /// disconnect events fire.
        /// </summary>
        private bool mConnectedToBleDevice;

        /// <summary>
        /// 15000 ms connection timeout; AutoReset is set false in the constructor, so it fires at
        /// most once per Start.
        /// </summary>
        private readonly System.Timers.Timer mTimer = new System.Timers.Timer(15000);
        private readonly object mThreadLock = new object();

        private static readonly string AppName = DorneLinConfigForm.AppName;
     
        public BleWindowsConnectionControl()
        {
            InitializeComponent();

            label_Information.Text = "";

            mBleWatcher.Timeout = 2;
            // Either refreshes a known device or appends a new one, matching devices by Address.
            mBleWatcher.DeviceDiscovered += (s, e) =>
            {
                lock (mThreadLock)
                {
                    WindowsBleDevice existing = mFoundDeviceList.FirstOrDefault(x => x.Address == e.Value.Address);
                    if (existing != null)
                    {
                        DateTime threshold = DateTime.UtcNow - TimeSpan.FromSeconds(1);
                        int index = mFoundDeviceList.IndexOf(existing);
                        // The incoming reading is replaced by the device's filtered value before
                        // its signal strength is compared, so a single noisy packet is less likely
                        // to change the icon.
                        e.Value.RSSI = mRssiFilterList[index].GetFilteredRssi(e.Value.RSSI);

                        // A known row is reconsidered only once its stored broadcast is more than
                        // 1 second old, and it is replaced only when the signal-strength level
                        // differs; otherwise the stored device and its timestamp stay as they are.
                        if (existing.BroadcastTime < threshold)
                        {
                            if (e.Value.SignalStrength != existing.SignalStrength)
                            {
                                mFoundDeviceList[index] = e.Value;
                                mFoundDeviceTable.Rows[index]["SignalStrength"] = e.Value.SignalStrength;
                                mFoundDeviceTable.Rows[index]["Device"] = e.Value.ToString();
                                // Only the changed row's rectangle is repainted, and Update forces
                                // that repaint at once instead of waiting for the message loop.
                                listBox_Devices.Invalidate(listBox_Devices.GetItemRectangle(index));
                                listBox_Devices.Update();
                            }
                        }
                    }
                    else
                    {
                        // Detaching and reattaching the DataSource makes the list box rebind and
                        // show the row that was just added to the table.
                        listBox_Devices.DataSource = null;
                        mFoundDeviceList.Add(e.Value);
                        mFoundDeviceTable.Rows.Add(e.Value.SignalStrength, e.Value.ToString());
                        // A new filter is seeded with the device's first RSSI reading and shares
                        // its index with the new list and table rows.
                        mRssiFilterList.Add(new RssiFilter(e.Value.MacAddress, e.Value.RSSI));

                        listBox_Devices.DataSource = mFoundDeviceTable;
                    }
                }
            };
            // Removes a device the watcher reports as timed out, at the same index in all three
            // collections so they stay aligned.
            mBleWatcher.DeviceTimeout += (s, e) =>
            {
                lock (mThreadLock)
                {
                    WindowsBleDevice existing = mFoundDeviceList.FirstOrDefault(x => x.Address == e.Value.Address);
                    if (existing != null)
                    {
                        int index = mFoundDeviceList.IndexOf(existing);
                        mFoundDeviceList.RemoveAt(index);
                        mFoundDeviceTable.Rows.RemoveAt(index);
                        mRssiFilterList.RemoveAt(index);
                    }
                }
            };

            var resourceSet = DorneLinConfig.Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            if (resourceSet != null)
            {
                foreach (System.Collections.DictionaryEntry entry in resourceSet)
                {
                    string resourceKey = entry.Key.ToString();
                    if (resourceKey.Contains("SignalStrength"))
                    {
                        object resource = entry.Value;
                        if (resource is Bitmap)
                        {
                            mSignalStrengthImageList.Images.Add(resourceKey, (Bitmap)resource);
                        }
                    }
                }
            }

            mFoundDeviceTable.Columns.Add("SignalStrength", typeof(int));
            mFoundDeviceTable.Columns.Add("Device", typeof(string));

            // Connect is enabled only while at least one device is listed; this also re-enables it
            // after a click disabled it, once the list changes again.
            mFoundDeviceList.ListChanged += (s, e) =>
            {
                button_Connect.Enabled = mFoundDeviceList.Count > 0;
            };

            mTimer.AutoReset = false;
            mTimer.Elapsed += Timer_Elapsed;
            // Either source reporting a transmitter cancels the pending connection timeout.
            DorneLinConfigForm.NewTransmitterConnected += NewTransmitterConnected;
            FirmwareUploadControl.TxConnected += NewTransmitterConnected;
        }

        public WindowsBleConnector BleConnector
        {
            get
            {
                return mBleConnector;
            }
        }

        public bool ConnectedToBleDevice
        {
            get
            {
                return mConnectedToBleDevice;
            }
            set
            {
                // Events fire only on a real change, so repeated assignments of the same value are
                // silent.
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
                        // The remembered device is dropped before TxDisconnected fires, so
                        // handlers see no connected device.
                        mConnectedDevice = null;
                        OnTxDisconnected(new EventArgs());
                    }
                }
            }
        }

        bool mScanningForBleDevices;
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

                // Unlike the connection flag, the progress bar is refreshed even when the value
                // did not change. The BeginInvoke branch lets background callers update it without
                // blocking, and the delegate reads the field when it runs, not when it is queued.
                if (progressBar_SearchingForDevices.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate ()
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
        /// Runs only when the timer expires before a transmitter reports in. With no
        /// SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool thread, so
        /// the message box and event come from that thread. Returning to scanning disconnects first
        /// if the connection flag is still set.
        /// </summary>
        private async void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            MessageBox.Show("Connection timed out.\n\nPlease try again.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            OnConnectionTimedOut(new EventArgs());
            await StartScanningAsync();
        }

        private void NewTransmitterConnected(object sender, EventArgs e)
        {
            mTimer.Stop();
        }

        private async void Button_Connect_Click(object sender, EventArgs e)
        {
            // Looks the device up by the list box's selected index, which matches mFoundDeviceList
            // because both follow the same row order.
            WindowsBleDevice device = mFoundDeviceList[listBox_Devices.SelectedIndex];
            if (device == null)
            {
                return;
            }

            button_Connect.Enabled = false;

            // Forcing the flag false first means the later assignment of true is a change and
            // raises TxConnected.
            ConnectedToBleDevice = false;
            GlobalConfig.Connecting = true;

            // Started before the connect call, so a connect that hangs, or a device that never
            // sends its configuration or bootloader entry, still ends in a timeout.
            mTimer.Start();

            label_Information.Text = string.Format("\nConnecting to {0}...", device);

            ScanningForBleDevices = false;

            try
            {
                // Scanning stops before connecting, so no more discovery callbacks change the list
                // during the connection.
                mBleWatcher.StopListening();
                await mBleConnector.ConnectToDeviceAsync(device.Address);

                switch (GlobalConfig.AppMode)
                {
                    case AppMode.Config:
                        label_Information.Text = string.Format("Connected to {0}\n\nWaiting for DorneLin to send configuration...", device);
                        break;
                    case AppMode.FirwareUpdate:
                        label_Information.Text = string.Format("Connected to {0}\n\nWaiting for DorneLin bootloader entry...", device);
                        break;
                }

                // Set before ConnectedToBleDevice so the TxConnected argument carries this
                // device's text, for example "Connected to" is followed by the same text that was
                // shown in the list.
                mConnectedDevice = device;
                ConnectedToBleDevice = true;
            }
            catch (Exception ex)
            {
                // The timeout is cancelled so a failed attempt does not also show the timeout
                // message.
                mTimer.Stop();
                label_Information.Text = string.Format("\nFailed to connect to {0}", device);

                // The 2-second pause runs on a worker thread, so the failure text stays visible
                // while the UI thread keeps responding.
                await Task.Run(() =>
                System.Threading.Thread.Sleep(2000));

                await StartScanningAsync();
            }
        }

        private void ListBox_Devices_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Returns when the list box paints with no item, index -1, or when the table has been
            // emptied.
            if (e.Index < 0 || mFoundDeviceTable.Rows.Count == 0)
            {
                return;
            }

            DataRowView dataRowView = (DataRowView)listBox_Devices.Items[e.Index];

            e.DrawBackground();
            Graphics g = e.Graphics;

            // The icon is a square whose side is the row height: with the designer's ItemHeight of
            // 20 it is 20 by 20 pixels at the row's left edge.
            Rectangle imageRectangle = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);

            try
            {
                // Levels 0 to 4 pick the matching icon; any other value falls back to the level 0
                // icon.
                switch ((int)dataRowView["SignalStrength"])
                {
                    case 0:
                        g.DrawImage(mSignalStrengthImageList.Images["SignalStrength0_256x256"], imageRectangle);
                        break;
                    case 1:
                        g.DrawImage(mSignalStrengthImageList.Images["SignalStrength1_256x256"], imageRectangle);
                        break;
                    case 2:
                        g.DrawImage(mSignalStrengthImageList.Images["SignalStrength2_256x256"], imageRectangle);
                        break;
                    case 3:
                        g.DrawImage(mSignalStrengthImageList.Images["SignalStrength3_256x256"], imageRectangle);
                        break;
                    case 4:
                        g.DrawImage(mSignalStrengthImageList.Images["SignalStrength4_256x256"], imageRectangle);
                        break;
                    default:
                        g.DrawImage(mSignalStrengthImageList.Images["SignalStrength0_256x256"], imageRectangle);
                        break;
                }

                // The text starts 2 pixels right of the icon and 3 pixels below the row top; for a
                // 20-pixel row at X = 0 that is X = 22.
                Point pt = new Point(e.Bounds.X + e.Bounds.Height + 2, e.Bounds.Y + 3);
                using (Font font = new Font("Segoe UI Semibold", 8))
                    e.Graphics.DrawString(dataRowView["Device"].ToString(), font, Brushes.Black, pt);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Empties all three collections together, marshalled to the UI thread when needed because
        /// the bound table drives the list box.
        /// </summary>
        private void ClearFoundDeviceListBox()
        {
            if (listBox_Devices.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate ()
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
        /// Any existing connection is closed first. The rest runs only when not already scanning,
        /// so a second call while scanning changes nothing.
        /// </summary>
        public async Task StartScanningAsync()
        {
            if (ConnectedToBleDevice)
            {
                await DisconnectFromTxAsync();
            }

            if (!ScanningForBleDevices)
            {
                ConnectedToBleDevice = false;
                ScanningForBleDevices = false;
                ClearFoundDeviceListBox();
                // Clears the global connecting state set by the Connect button, so the rest of the
                // program no longer treats a connection as in progress.
                GlobalConfig.Connecting = false;

                ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "\nSearching for Bluetooth radio...");
                // The result is read three ways: null means no radio was found, false means the
                // radio is off, and true means scanning has started.
                bool? connected = await mBleWatcher.StartListeningAsync();
                if (connected.HasValue)
                {
                    if (connected.Value)
                    {
                        ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "\nScanning for DorneLin devices...");
                        ScanningForBleDevices = true;
                    }
                    else
                    {
                        if (MessageBox.Show("Bluetooth radio is disabled.\n\nWould you like to try to enable Bluetooth radio now?", AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            // After a successful enable, the method calls itself to start the scan
                            // again from the top.
                            if (await mBleWatcher.EnableBluetooth())
                            {
                                await StartScanningAsync();
                            }
                            else
                            {
                                MessageBox.Show("Could not enable Bluetooth radio.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "\nBluetooth radio is disabled.");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No Bluetooth radio found.\n\nPlease select an alternate connection interface.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ThreadSafeHelper.UpdateTextThreadSafe(label_Information, this, "\nNo Bluetooth radio found.");
                }
            }
        }

        /// <summary>
        /// Always asks the connector to disconnect, then clears the flag, which raises
        /// TxDisconnected only if it was set.
        /// </summary>
        public async Task DisconnectFromTxAsync()
        {
            await mBleConnector.DisconnectFromDeviceAsync();
            ConnectedToBleDevice = false;
        }

        /// <summary>
        /// Unlike StartScanningAsync, this leaves the control idle: it disconnects and stops the
        /// watcher only when those are active, then empties the device list.
        /// </summary>
        public async Task TerminateInterfaceAsync()
        {
            if (ConnectedToBleDevice)
            {
                await mBleConnector.DisconnectFromDeviceAsync();
                ConnectedToBleDevice = false;
            }

            if (ScanningForBleDevices)
            {
                mBleWatcher.StopListening();
                ScanningForBleDevices = false;
            }

            ClearFoundDeviceListBox();
            // Repaints the whole list box so no rows from the cleared list stay on screen.
            listBox_Devices.Invalidate();
        }
    }
}
