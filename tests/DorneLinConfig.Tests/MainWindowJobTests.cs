/*
 * Tests that drive the program's main form on its own UI thread through Ui.WithMainForm and
 * Ui.WithConnectedForm. They reach private controls, fields and click handlers by name, and check
 * the screenshot button, the chart zoom buttons, the dual-rate check box, and what closing and
 * starting do with Settings.Default. The tests share statics: Settings.Default,
 * PulseChartHelper.ChartTime and GlobalConfig. They sit in the "Transmitter" collection, so xUnit
 * does not run them alongside the other classes of that collection. Ui puts the settings back once
 * each form has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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
        /// Gives each test an empty folder of its own, named with a GUID in "N" form (32 hex
        /// digits, no dashes), so runs never share files; callers delete it recursively in their
        /// finally blocks.
        /// </summary>
        private static string NewTempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "dornelin-shots-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Reads one pixel from the screen into a 1x1 bitmap and returns its ARGB value. The
        /// Graphics is disposed before GetPixel reads the bitmap.
        /// </summary>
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
            // The screenshot is expected beside "shots", inside this parent, so the parent is what
            // gets searched and later deleted.
            var parent = NewTempFolder();
            try
            {
                Ui.WithMainForm(form =>
                {
                    var chosen = Path.Combine(parent, "shots");
                    Directory.CreateDirectory(chosen);
                    Settings.Default.ScreenCaptureFolder = chosen;   // as the folder button stores it
                    var title = Ui.On(form, () => form.Text);
                    // The brand background colour is compared with a screen pixel at the window's
                    // horizontal middle, 6 px below its top edge; a match means the window is
                    // actually painted, not just created.
                    var dark = Ui.Get<Color>(form, "BrandDarkBackground").ToArgb();
                    var bounds = Ui.On(form, () => form.Bounds);
                    // The user presses the button once the window shows on the screen.
                    Assert.True(Ui.Until(form, () => ScreenPixel(bounds.Left + bounds.Width / 2, bounds.Top + 6) == dark));

                    // Dialogs polls every 50 ms for modal dialogs; an empty Texts afterwards means
                    // the capture showed no message box.
                    using (var dialogs = new Dialogs())
                    {
                        // The private click handler is invoked on the UI thread with the form as
                        // sender, as a real button press would.
                        Ui.On(form, () => Ui.Call(form, "Button_ScreenCapture_Click", form, EventArgs.Empty));
                        Assert.Empty(dialogs.Texts);
                    }

                    // GDI+ is not mapped by MONO_IOMAP: the file is "<folder>\<name>.png" beside the folder.
                    Assert.Empty(Directory.GetFileSystemEntries(chosen));
                    // Single fails unless exactly one file was written to the parent.
                    var saved = Directory.GetFiles(parent).Single();
                    // The file name must be "shots\" followed by two six-digit groups separated by
                    // a space, then the fixed screenshot text.
                    Assert.Matches(@"^shots\\\d{6} \d{6} DorneLin Config Screenshot\.png$", saved.Substring(parent.Length + 1));
                    using (var shot = new Bitmap(saved))
                    {
                        // The image is 20 px narrower and 11 px shorter than the window: an
                        // 800x600 window gives 780x589. Image point (Width/2 − 10, 5) is the
                        // screen point sampled above if the image starts 10 px in and 1 px down.
                        Assert.Equal(new Size(bounds.Width - 20, bounds.Height - 11), shot.Size);
                        Assert.Equal(dark, shot.GetPixel(bounds.Width / 2 - 10, 5).ToArgb());
                    }
                    // The window title read before the capture must be unchanged afterwards.
                    Assert.Equal(title, Ui.On(form, () => form.Text));
                }, new List<SimulatedTransmitter>());
            }
            finally
            {
                // Recursive, so the saved screenshot goes too.
                Directory.Delete(parent, true);
            }
        }

        [Fact]
        public void ScreenshotToAMissingFolderSavesNothingAndAsksForAValidFolder()
        {
            var parent = NewTempFolder();
            try
            {
                Ui.WithMainForm(form =>
                {
                    // The "gone" level is never created, so the chosen folder does not exist.
                    Settings.Default.ScreenCaptureFolder = Path.Combine(parent, "gone", "shots");
                    using (var dialogs = new Dialogs())
                    {
                        Ui.On(form, () => Ui.Call(form, "Button_ScreenCapture_Click", form, EventArgs.Empty));
                        // Exactly one message box is expected, with this text.
                        Assert.Equal("Please select a valid save folder and try again.", Assert.Single(dialogs.Texts));
                    }
                    // Neither the missing folders nor a file may be created.
                    Assert.Empty(Directory.GetFileSystemEntries(parent));
                }, new List<SimulatedTransmitter>());
            }
            finally
            {
                Directory.Delete(parent, true);
            }
        }

        [Fact]
        public void ZoomChangesTheChartTimeWithinItsLimitsAndRedrawsTheChart()
        {
            Ui.WithConnectedForm(Ui.DorneLin50(), form =>
            {
                // The live points collection of chart 1; counting it later sees each redraw.
                var points = Ui.Get<Chart>(form, "chart_PulseScheme1").Series["Series1"].Points;
                var label = Ui.Get<Label>(form, "label_ChartTime");
                var zoomIn = Ui.Get<Button>(form, "button_ZoomIn");
                var zoomOut = Ui.Get<Button>(form, "button_ZoomOut");
                // Points per second of chart time: the frequency setting plus the transmitter's
                // offset, halved. A sum of 200 gives 100, so a 1 s chart holds 100 points and a 15
                // s chart holds 1500.
                int perSecond = (Setting.Frequency.GetIntValue() + GlobalConfig.ConnectedTx.FrequencyOffset) / 2;

                // Starting from 2, two Zoom In clicks must stop at the minimum, which the label
                // shows as "1s"; the second click checks that the minimum holds.
                PulseChartHelper.ChartTime = 2;
                Ui.On(form, () => { zoomIn.PerformClick(); zoomIn.PerformClick(); });
                Assert.Equal(PulseChartHelper.MinChartZoomTime, PulseChartHelper.ChartTime);
                Assert.Equal("1s", Ui.On(form, () => label.Text));
                // The chart redraws asynchronously, so the count is polled.
                Assert.True(Ui.Until(form, () => points.Count == perSecond * 1));

                // Starting from 14, two Zoom Out clicks must stop at the maximum, shown as "15s".
                PulseChartHelper.ChartTime = 14;
                Ui.On(form, () => { zoomOut.PerformClick(); zoomOut.PerformClick(); });
                Assert.Equal(PulseChartHelper.MaxChartZoomTime, PulseChartHelper.ChartTime);
                Assert.Equal("15s", Ui.On(form, () => label.Text));
                Assert.True(Ui.Until(form, () => points.Count == perSecond * 15));
            });
        }

        [Fact]
        public void DualRateShowsTheSecondRatesChartAndBatteryLifeAndIsRemembered()
        {
            var tx = Ui.DorneLin50();
            tx.HoldingRegisters[0x12] = 0x20F0;   // ConfigValue_H of a DorneLin50, so battery life is known
            Ui.WithConnectedForm(tx, form =>
            {
                var dualRate = Ui.Get<CheckBox>(form, "checkBox_EnableDualRate");
                var chart2 = Ui.Get<Chart>(form, "chart_PulseScheme2");
                var rate1 = Ui.Get<Label>(form, "label_BatteryLifeRate1");
                var rate2 = Ui.Get<Label>(form, "label_BatteryLifeRate2");

                // The saved choice is applied on connecting.
                Assert.True(Ui.On(form, () => dualRate.Checked && chart2.Visible));
                // rate2.Text is the failure message, to show what the label held instead.
                Assert.True(Ui.Until(form, () => chart2.Series["Series1"].Points.Count > 0 && rate2.Text.EndsWith(" days (RATE 2)")), rate2.Text);
                Assert.EndsWith(" days (RATE 1)", Ui.On(form, () => rate1.Text));

                Ui.On(form, () =>
                {
                    // Setting Checked on the UI thread raises CheckedChanged synchronously, so the
                    // hiding and the stored setting can be asserted in the same Invoke.
                    dualRate.Checked = false;
                    Assert.False(chart2.Visible);
                    Assert.False(rate2.Visible);
                    Assert.False(Settings.Default.ShowDualRate);
                    // With one rate, rate 1's label loses its " (RATE 1)" suffix and is just a
                    // number and " days".
                    Assert.Matches(@"^[\d.]+ days$", rate1.Text);
                });
            }, showDualRate: true);
        }

        [Fact]
        public void ClosingDisconnectsTheTransmitterAndStoresThePasswordOfTheClosingCode()
        {
            var tx = Ui.DorneLin50();
            Ui.WithConnectedForm(tx, form =>
            {
                // Fetched before closing, because its state is read after the form is disposed.
                var ble = Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl");
                // The simulated transmitter's coil at the ConnectionStatus address is set while
                // the app is connected.
                int connectionStatus = TxSettingHelper.GetSetting(Setting.ConnectionStatus).RegisterAdd;
                Assert.True(tx.Coils[connectionStatus]);

                Ui.On(form, () =>
                {
                    // The closing code is expected to store "MNF" for this typed text, not the
                    // text itself.
                    Ui.Get<TextBox>(form, "textBox_Password").Text = "@MN";
                    form.Close();
                });
                // Polled on the test thread, not through Invoke, since the form's thread ends with
                // it; up to 15 s.
                Assert.True(SpinWait.SpinUntil(() => form.IsDisposed, 15000));

                Assert.False(tx.Coils[connectionStatus]);
                Assert.False(GlobalConfig.TxIsConnected);
                Assert.False(ble.ConnectedToBleDevice);
                Assert.False(ble.ScanningForBleDevices);
                // Read back from the user settings file, as the next start does.
                Settings.Default.Reload();
                // Reload drops the in-memory values, so these asserts prove closing saved them to
                // the settings file.
                Assert.Equal("MNF", Settings.Default.Password);
                Assert.Equal("BLE Windows", Settings.Default.PreviousConnectionInterface);
            });
        }

        [Fact]
        public void TheSavedInterfacePasswordAndHeartbeatChoiceAreAppliedAtStart()
        {
            // No transmitters in range; the saved interface is "BLE Windows", the password "ADV"
            // and heartbeat on.
            Ui.WithMainForm(form => Ui.On(form, () =>
            {
                // Index 0 is the "Windows 10 Bluetooth" tab, the one the saved "BLE Windows"
                // interface selects.
                Assert.Equal(0, Ui.Get<TabControl>(form, "tabControl_CommsInterface").SelectedIndex);
                Assert.Equal("ADV", Ui.Get<TextBox>(form, "textBox_Password").Text);
                // Password "ADV" gives the Advanced access level, and the form widens to the
                // advanced width.
                Assert.Equal(AccessLevel.Advanced, Ui.Get<AccessLevel>(form, "mCurrentAccessLevel"));
                Assert.Equal(Ui.Get<int>(form, "_AdvancedSettingFormWidth"), form.Width);
                Assert.True(Ui.Get<CheckBox>(form, "checkBox_EnableHeartbeatData").Checked);
            }), new List<SimulatedTransmitter>(), "BLE Windows", "ADV", showHeartbeat: true);
        }
    }
}
