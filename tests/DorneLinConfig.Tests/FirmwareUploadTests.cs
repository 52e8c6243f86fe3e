using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HelperLibrary;
using TransmitterSim;
using Xunit;
using ZenriNix;
using DorneLinConfig.Properties;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// "Firmware Update" mode over the "Windows 10 Bluetooth" tab: the form's FirmwareUploadControl
    /// against the bootloader of a simulated transmitter in TransmitterSim.Air.InRange.
    /// </summary>
    [Collection("Transmitter")]
    public class FirmwareUploadTests
    {
        [Theory]
        [InlineData("MB2_DorneLin20", "DorneLin20-2B02", "Firmware_DorneLin20_30.txt")]
        [InlineData("MB2_DorneLin50", "DorneLin50-5A01", "Firmware_DorneLin40_50.txt")]
        public void ProgramWritesTheImageAndItsVectorTableThenTheTransmitterRunsItsApplication(string model, string name, string file)
        {
            var tx = Transmitter(model, name);
            InBootloader(tx, (form, fw, ble, boxes) =>
            {
                Assert.Equal("DorneLin Connected", Ui.Get<Label>(form, "label_ConnectionBanner").Text);
                Ui.Call(form, "ConfigModeButton_Click", form, EventArgs.Empty);
                Assert.Equal(AppMode.FirwareUpdate, GlobalConfig.AppMode);

                string path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(FirmwareUploadTests).Assembly.CodeBase).LocalPath), "../../../../../stubs/Transmitter", file);
                SelectImage(fw, File.ReadAllText(path));
                Assert.Matches("^[0-9]+ bytes parsed", Ui.Get<Label>(fw, "label_Information").Text);

                Ui.Call(fw, "Button_Program_Click", fw, EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => !fw.UploadInProgress && !fw.TxIsConnected));
                Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "label_ConnectionBanner").Text == "Not Connected"));
                Assert.False(tx.InBootloader);

                // The application segments where the file puts them; the file's last segment is
                // the reset vector, which goes at the end of the table the control builds.
                var segments = File.ReadAllText(path).Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Split(new[] { ' ', '\r', '\n', 'q' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
                var expected = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
                foreach (var segment in segments.Take(segments.Count - 1))
                {
                    segment.Skip(1).Select(b => Convert.ToByte(b, 16)).ToArray().CopyTo(expected, Convert.ToInt32(segment[0], 16));
                }
                byte[] reset = segments.Last().Skip(1).Select(b => Convert.ToByte(b, 16)).ToArray();
                byte[] branch = { 0x30, 0x40, 0xFF, 0xFF };
                byte[] table = model == "MB2_DorneLin50"
                    ? Enumerable.Repeat(branch, 26).SelectMany(b => b).Concat(Enumerable.Repeat((byte)0xFF, 22)).Concat(reset).ToArray()
                    : new byte[] { 0xFF, 0xFF }.Concat(Enumerable.Repeat(branch, 13).SelectMany(b => b)).Concat(Enumerable.Repeat((byte)0xFF, 8)).Concat(reset).ToArray();
                // The DorneLin20/30 bootloader that names itself "DorneLin..." takes the table at 0xF9C0.
                table.CopyTo(expected, model == "MB2_DorneLin50" ? 0xF780 : 0xF9C0);
                Assert.Equal(expected, tx.Flash);
                Assert.Empty(boxes.Texts);
            });
        }

        [Fact]
        public void ABlockTheBootloaderRejectsStopsTheUpload()
        {
            var tx = Transmitter("MB2_DorneLin50", "DorneLin50-5A01");
            InBootloader(tx, (form, fw, ble, boxes) =>
            {
                SelectImage(fw, "@4400\n31 40 00 24 40 41 42 43 44 45 46 47 48 49 4A 4B\n@FFFE\n00 44\nq\n");
                tx.RejectNextDataBlock = true;
                Ui.Call(fw, "Button_Program_Click", fw, EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => !fw.UploadInProgress));
                Assert.Equal("Firmware upload cancelled", Ui.Get<Label>(fw, "label_Information").Text);
                Assert.Contains(boxes.Texts, t => t.StartsWith("Connection Lost"));
                // Erased, and no block after the rejected one was sent.
                Assert.All(tx.Flash, b => Assert.Equal(0xFF, b));
                Assert.True(tx.InBootloader);
                Assert.True(fw.TxIsConnected);
            });
        }

        [Fact]
        public void ClosingTheProgramDuringAnUploadCancelsItAndRunsTheApplication()
        {
            var tx = Transmitter("MB2_DorneLin20", "DorneLin20-2B02");
            InBootloader(tx, (form, fw, ble, boxes) =>
            {
                var data = Enumerable.Range(0, 12000).Select(i => (i & 0xFF).ToString("X2"));
                SelectImage(fw, "@C000\n" + string.Join(" ", data) + "\n@FFFE\n00 C0\nq\n");
                Ui.Call(fw, "Button_Program_Click", fw, EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => tx.Flash[0xC000] == 0x00));

                form.Close();
                Assert.True(Ui.WaitFor(() => form.IsDisposed, 15000));
                Assert.False(fw.UploadInProgress);
                Assert.False(fw.TxIsConnected);
                Assert.False(ble.ConnectedToBleDevice);
                Assert.True(Ui.WaitFor(() => !tx.InBootloader, 2000));
                Assert.Equal(0xFF, tx.Flash[0xC000 + 11999]);
            });
        }

        [Fact]
        public void AFileThatIsNotTiTxtIsRefused()
        {
            Assert.Equal("The file could not be parsed:\n\nIncorrect file format, must be ti- txt", ParseError(DorneLinType.DorneLin20, "# Register image\nholding 0 1 2\n"));
        }

        [Fact]
        public void AVectorAddressOutsideTheTableRefusesTheImage()
        {
            Assert.Equal("Unknown interrupt vector address.", ParseError(DorneLinType.DorneLin50, "@4400\n31 40\n@FF00\n00 44\nq\n"));
        }

        private static SimulatedTransmitter Transmitter(string model, string name)
        {
            return new SimulatedTransmitter(model) { AdvertisedName = name, BluetoothAddress = name.StartsWith("DorneLin50") ? 0x0004A35A5A01UL : 0x0004A32B2B02UL, Rssi = -60, OverBle = true };
        }

        /// <summary>As Button_SelectImage_Click does after its file dialog.</summary>
        private static void SelectImage(FirmwareUploadControl fw, string fileData)
        {
            Ui.SetStatic(typeof(FirmwareUploadControl), "_filePath", "image.txt");
            Ui.SetStatic(typeof(FirmwareUploadControl), "_fileData", fileData);
            fw.ValidImageSelcted = (bool)Ui.Call(fw, "ParseTextFile");
            Assert.True(fw.ValidImageSelcted);
        }

        /// <summary>Parses the text as the control does for a transmitter of the type; returns the one message shown.</summary>
        private static string ParseError(DorneLinType type, string fileData)
        {
            var boxes = new MessageBoxes();
            try
            {
                Ui.Run(() =>
                {
                    using (var fw = new FirmwareUploadControl())
                    {
                        Ui.SetStatic(typeof(FirmwareUploadControl), "TxType", type);
                        Ui.SetStatic(typeof(FirmwareUploadControl), "_fileData", fileData);
                        Assert.False((bool)Ui.Call(fw, "ParseTextFile"));
                    }
                });
            }
            finally
            {
                boxes.Dispose();
                Ui.SetStatic(typeof(FirmwareUploadControl), "TxType", DorneLinType.None);
                Ui.SetStatic(typeof(FirmwareUploadControl), "_fileData", "");
                Ui.DetachDisposed();
            }
            return Assert.Single(boxes.Texts);
        }

        /// <summary>
        /// Opens the main form with only the transmitter in range, chooses Firmware Update and the
        /// Windows 10 Bluetooth tab, connects and waits until the control has the transmitter's
        /// bootloader and its version; runs the body, then closes the form and restores the statics.
        /// </summary>
        private static void InBootloader(SimulatedTransmitter tx, Action<DorneLinConfigForm, FirmwareUploadControl, BleWindowsConnectionControl, MessageBoxes> body)
        {
            var savedAir = Air.InRange;
            var savedInterface = Settings.Default.PreviousConnectionInterface;
            Air.InRange = new List<SimulatedTransmitter> { tx };
            Settings.Default.PreviousConnectionInterface = "default";
            Ui.SetStatic(typeof(DorneLinConfigForm), "mFormClosing", false);
            Ui.SetStatic(typeof(DorneLinConfigForm), "mFormReadyToClose", false);
            Ui.DetachDisposed();
            var boxes = new MessageBoxes();
            try
            {
                Ui.Run(() =>
                {
                    Ui.OwnSyncContext();
                    var form = new DorneLinConfigForm();
                    form.Show();
                    try
                    {
                        var fw = Ui.Get<FirmwareUploadControl>(form, "firmwareUploadControl");
                        var ble = Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl");
                        var list = Ui.Get<ListBox>(ble, "listBox_Devices");
                        Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "label_ConnectionBanner").Text == "Not Connected"));
                        Ui.Call(form, "FirmwareModeButton_Click", form, EventArgs.Empty);
                        Ui.Get<TabControl>(form, "tabControl_CommsInterface").SelectedIndex = 0;
                        Assert.True(Ui.WaitFor(() => list.Items.Count == 1));
                        list.SelectedIndex = 0;
                        Ui.Call(ble, "Button_Connect_Click", ble, EventArgs.Empty);
                        // '?', the announcement, 2 s of silence, then '@' and RUN_BOOTLOADER.
                        Assert.True(Ui.WaitFor(() => fw.TxIsConnected && Ui.Get<Label>(fw, "label_BootloaderVersion").Text.StartsWith("DorneLin BL")));
                        Assert.True(tx.InBootloader);
                        Assert.True(fw.Visible);
                        body(form, fw, ble, boxes);
                    }
                    finally
                    {
                        form.Close();
                        Ui.WaitFor(() => form.IsDisposed, 15000);
                    }
                });
            }
            finally
            {
                boxes.Dispose();
                Air.InRange = savedAir;
                Settings.Default.PreviousConnectionInterface = savedInterface;
                Settings.Default.Save();
                Ui.DetachDisposed();
                Ui.SetStatic(typeof(FirmwareUploadControl), "TxType", DorneLinType.None);
                GlobalConfig.NewBleTxType = DorneLinType.None;
            }
        }

        /// <summary>Closes each message box as it opens, on whichever thread shows it, and keeps its text.</summary>
        private sealed class MessageBoxes : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly HashSet<Form> mSeen = new HashSet<Form>();
            private readonly System.Threading.Timer mTimer;

            public MessageBoxes()
            {
                mTimer = new System.Threading.Timer(_ => Poll(), null, 50, 50);
            }

            private void Poll()
            {
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return; }
                lock (mSeen)
                {
                    foreach (Form box in forms.Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && mSeen.Add(f)))
                    {
                        Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.BeginInvoke(new Action(box.Close));
                    }
                }
            }

            public void Dispose()
            {
                mTimer.Dispose();
            }
        }
    }
}
