using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HelperLibrary;
using TransmitterSim;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers.PulseChartHelp;
using ZenriNix.Helpers.TxSettingHelp;
using DorneLinConfig.Properties;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// The main window's own jobs: the screenshot, the pulse chart zoom and dual rate, and what
    /// closing the window stores for the next start.
    /// </summary>
    [Collection("Transmitter")]
    public class MainWindowJobTests
    {
        /// <summary>
        /// Opens the main form with the given transmitters in range and the saved interface and
        /// password (standard level by default), runs the body, closes the form through its own
        /// teardown, and restores what it changed.
        /// </summary>
        private static void WithForm(List<SimulatedTransmitter> inRange, Action<DorneLinConfigForm> body,
            string previousInterface = "default", string password = "123", bool showDualRate = false)
        {
            var savedAir = Air.InRange;
            var savedFilter = WindowsBleWatcher.NameFilter;
            string savedInterface = Settings.Default.PreviousConnectionInterface, savedPassword = Settings.Default.Password,
                savedFolder = Settings.Default.ScreenCaptureFolder;
            bool savedDualRate = Settings.Default.ShowDualRate;
            Air.InRange = inRange;
            Settings.Default.PreviousConnectionInterface = previousInterface;
            Settings.Default.Password = password;
            Settings.Default.ShowDualRate = showDualRate;
            // Statics that a form closed earlier in this process leaves set.
            Ui.SetStatic(typeof(DorneLinConfigForm), "mFormClosing", false);
            Ui.SetStatic(typeof(DorneLinConfigForm), "mFormReadyToClose", false);
            try
            {
                Ui.Run(() =>
                {
                    var form = new DorneLinConfigForm();
                    form.Show();
                    try
                    {
                        Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "label_ConnectionBanner").Text == "Not Connected"));
                        body(form);
                    }
                    finally
                    {
                        if (!form.IsDisposed) form.Close();
                        Ui.WaitFor(() => form.IsDisposed, 15000);
                        // On this thread, so a form that failed to close cannot block the reset.
                        GlobalConfig.TxIsConnected = false;
                        GlobalConfig.NewBleTxType = DorneLinType.None;
                    }
                });
            }
            finally
            {
                Air.InRange = savedAir;
                WindowsBleWatcher.NameFilter = savedFilter;
                Ui.SetStatic(typeof(DorneLinConfigForm), "mCurrentAccessLevel", AccessLevel.Customer);
                PulseChartHelper.ChartTime = 6;
                Settings.Default.PreviousConnectionInterface = savedInterface;
                Settings.Default.Password = savedPassword;
                Settings.Default.ScreenCaptureFolder = savedFolder;
                Settings.Default.ShowDualRate = savedDualRate;
                Settings.Default.Save();
            }
        }

        /// <summary>Connects the form to the transmitter over the "Windows 10 Bluetooth" tab.</summary>
        private static void WithConnectedForm(SimulatedTransmitter tx, Action<DorneLinConfigForm> body, bool showDualRate = false)
        {
            WithForm(new List<SimulatedTransmitter> { tx }, form =>
            {
                var ble = Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl");
                var list = Ui.Get<ListBox>(ble, "listBox_Devices");
                Ui.Get<TabControl>(form, "tabControl_CommsInterface").SelectedIndex = 0;
                Assert.True(Ui.WaitFor(() => list.Items.Count == 1));
                list.SelectedIndex = 0;
                Ui.Call(ble, "Button_Connect_Click", ble, EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "label_ConfigBanner").Text == "Configuration Synced", 15000));
                body(form);
            }, showDualRate: showDualRate);
        }

        private static SimulatedTransmitter DorneLin50()
        {
            return new SimulatedTransmitter("MB2_DorneLin50") { AdvertisedName = "DorneLin50-5A01", BluetoothAddress = 0x0004A35A5A01, Rssi = -58, OverBle = true };
        }

        private static string NewTempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "dornelin-shots-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Runs the action on the UI thread; a message box it shows (modal) is read and closed by a
        /// timer on the same thread. Returns the message, or null when none was shown.
        /// </summary>
        private static string MessageShownBy(Action action)
        {
            string message = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                };
                timer.Start();
                action();
            }
            return message;
        }

        private static int ScreenPixel(int x, int y)
        {
            using (var pixel = new Bitmap(1, 1))
            {
                using (var graphics = Graphics.FromImage(pixel))
                    graphics.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
                return pixel.GetPixel(0, 0).ToArgb();
            }
        }

        [Fact]
        public void ScreenshotIsSavedBesideTheChosenFolderWithTheWindowsPixels()
        {
            var parent = NewTempFolder();
            try
            {
                WithForm(new List<SimulatedTransmitter>(), form =>
                {
                    var chosen = Path.Combine(parent, "shots");
                    Directory.CreateDirectory(chosen);
                    Settings.Default.ScreenCaptureFolder = chosen;   // as the folder button stores it
                    var title = form.Text;
                    var dark = Ui.Get<Color>(form, "BrandDarkBackground").ToArgb();
                    // The user presses the button once the window shows on the screen.
                    Assert.True(Ui.WaitFor(() => ScreenPixel(form.Left + form.Width / 2, form.Top + 6) == dark));

                    Assert.Null(MessageShownBy(() => Ui.Call(form, "Button_ScreenCapture_Click", form, EventArgs.Empty)));

                    // GDI+ is not mapped by MONO_IOMAP: the file is "<folder>\<name>.png" beside the folder.
                    Assert.Empty(Directory.GetFileSystemEntries(chosen));
                    var saved = Directory.GetFiles(parent).Single();
                    Assert.Matches(@"^shots\\\d{6} \d{6} DorneLin Config Screenshot\.png$", saved.Substring(parent.Length + 1));
                    using (var shot = new Bitmap(saved))
                    {
                        Assert.Equal(new Size(form.Width - 20, form.Height - 11), shot.Size);
                        Assert.Equal(dark, shot.GetPixel(form.Width / 2 - 10, 5).ToArgb());
                    }
                    Assert.Equal(title, form.Text);
                });
            }
            finally
            {
                Directory.Delete(parent, true);
            }
        }

        [Fact]
        public void ScreenshotToAMissingFolderSavesNothingAndAsksForAValidFolder()
        {
            var parent = NewTempFolder();
            try
            {
                WithForm(new List<SimulatedTransmitter>(), form =>
                {
                    Settings.Default.ScreenCaptureFolder = Path.Combine(parent, "gone", "shots");
                    var message = MessageShownBy(() => Ui.Call(form, "Button_ScreenCapture_Click", form, EventArgs.Empty));

                    Assert.Equal("Please select a valid save folder and try again.", message);
                    Assert.Empty(Directory.GetFileSystemEntries(parent));
                });
            }
            finally
            {
                Directory.Delete(parent, true);
            }
        }

        [Fact]
        public void ZoomChangesTheChartTimeWithinItsLimitsAndRedrawsTheChart()
        {
            WithConnectedForm(DorneLin50(), form =>
            {
                var points = Ui.Get<Chart>(form, "chart_PulseScheme1").Series["Series1"].Points;
                var label = Ui.Get<Label>(form, "label_ChartTime");
                int perSecond = (Setting.Frequency.GetIntValue() + GlobalConfig.ConnectedTx.FrequencyOffset) / 2;

                PulseChartHelper.ChartTime = 2;
                Ui.Call(form, "Button_ZoomIn_Click", form, EventArgs.Empty);
                Ui.Call(form, "Button_ZoomIn_Click", form, EventArgs.Empty);
                Assert.Equal(PulseChartHelper.MinChartZoomTime, PulseChartHelper.ChartTime);
                Assert.Equal("1s", label.Text);
                Assert.True(Ui.WaitFor(() => points.Count == perSecond * 1));

                PulseChartHelper.ChartTime = 14;
                Ui.Call(form, "Button_ZoomOut_Click", form, EventArgs.Empty);
                Ui.Call(form, "Button_ZoomOut_Click", form, EventArgs.Empty);
                Assert.Equal(PulseChartHelper.MaxChartZoomTime, PulseChartHelper.ChartTime);
                Assert.Equal("15s", label.Text);
                Assert.True(Ui.WaitFor(() => points.Count == perSecond * 15));
            });
        }

        [Fact]
        public void DualRateShowsTheSecondRatesChartAndBatteryLifeAndIsRemembered()
        {
            var tx = DorneLin50();
            tx.HoldingRegisters[0x12] = 0x20F0;   // ConfigValue_H of a DorneLin50, so battery life is known
            WithConnectedForm(tx, form =>
            {
                var dualRate = Ui.Get<CheckBox>(form, "checkBox_EnableDualRate");
                var chart2 = Ui.Get<Chart>(form, "chart_PulseScheme2");
                var rate1 = Ui.Get<Label>(form, "label_BatteryLifeRate1");
                var rate2 = Ui.Get<Label>(form, "label_BatteryLifeRate2");

                // The saved choice is applied on connecting.
                Assert.True(dualRate.Checked);
                Assert.True(chart2.Visible);
                Assert.True(Ui.WaitFor(() => chart2.Series["Series1"].Points.Count > 0 && rate2.Text.EndsWith(" days (RATE 2)")), rate2.Text);
                Assert.EndsWith(" days (RATE 1)", rate1.Text);

                dualRate.Checked = false;
                Assert.False(chart2.Visible);
                Assert.False(rate2.Visible);
                Assert.False(Settings.Default.ShowDualRate);
                Assert.Matches(@"^[\d.]+ days$", rate1.Text);
            }, showDualRate: true);
        }

        [Fact]
        public void ClosingDisconnectsTheTransmitterAndStoresThePasswordOfTheClosingCode()
        {
            var tx = DorneLin50();
            WithConnectedForm(tx, form =>
            {
                var ble = Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl");
                int connectionStatus = TxSettingHelper.GetSetting(Setting.ConnectionStatus).RegisterAdd;
                Assert.True(tx.Coils[connectionStatus]);

                Ui.Get<TextBox>(form, "textBox_Password").Text = "@MN";
                form.Close();
                Assert.True(Ui.WaitFor(() => form.IsDisposed, 15000));

                Assert.False(tx.Coils[connectionStatus]);
                Assert.False(GlobalConfig.TxIsConnected);
                Assert.False(ble.ConnectedToBleDevice);
                Assert.False(ble.ScanningForBleDevices);
                // Read back from the user settings file, as the next start does.
                Settings.Default.Reload();
                Assert.Equal("MNF", Settings.Default.Password);
                Assert.Equal("BLE Windows", Settings.Default.PreviousConnectionInterface);
            });
        }

        [Fact]
        public void TheSavedInterfacePasswordAndHeartbeatChoiceAreAppliedAtStart()
        {
            var savedHeartbeat = Settings.Default.ShowHeartbeat;
            Settings.Default.ShowHeartbeat = true;
            try
            {
                WithForm(new List<SimulatedTransmitter>(), form =>
                {
                    Assert.Equal(0, Ui.Get<TabControl>(form, "tabControl_CommsInterface").SelectedIndex);
                    Assert.Equal("ADV", Ui.Get<TextBox>(form, "textBox_Password").Text);
                    Assert.Equal(AccessLevel.Advanced, Ui.Get<AccessLevel>(form, "mCurrentAccessLevel"));
                    Assert.Equal(Ui.Get<int>(form, "_AdvancedSettingFormWidth"), form.Width);
                    Assert.True(Ui.Get<CheckBox>(form, "checkBox_EnableHeartbeatData").Checked);
                }, "BLE Windows", "ADV");
            }
            finally
            {
                Settings.Default.ShowHeartbeat = savedHeartbeat;
                Settings.Default.Save();
            }
        }
    }
}
