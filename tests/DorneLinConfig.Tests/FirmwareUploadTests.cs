using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HelperLibrary;
using TransmitterSim;
using Xunit;
using ZenriNix;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// "Firmware Update" mode: the form's FirmwareUploadControl against the bootloader of a
    /// simulated transmitter, in TransmitterSim.Air.InRange over the "Windows 10 Bluetooth" tab, or
    /// behind a simulated USB endcap.
    /// </summary>
    [Collection("Transmitter")]
    public class FirmwareUploadTests
    {
        [Theory]
        [InlineData("MB2_DorneLin20", "DorneLin20-2B02", "Firmware_DorneLin20_30.txt")]
        [InlineData("MB2_DorneLin50", "DorneLin50-5A01", "Firmware_DorneLin40_50.txt")]
        public void ProgramWritesTheImageAndItsVectorTableThenTheTransmitterRunsItsApplication(string model, string name, string file)
        {
            var tx = Ui.OverBle(model, name);
            InBootloader(tx, (form, fw, dialogs) =>
            {
                Assert.Equal("DorneLin Connected", Ui.On(form, () => Ui.Get<Label>(form, "label_ConnectionBanner").Text));
                Ui.On(form, () => Ui.Call(form, "ConfigModeButton_Click", form, EventArgs.Empty));
                Assert.Equal(AppMode.FirwareUpdate, GlobalConfig.AppMode);

                string path = Ui.RepositoryPath("stubs/Transmitter/" + file);
                // An image chosen first that sets one more vector than the one programmed.
                SelectImage(form, fw, "@4400\n31 40\n@FFFC\n11 22 00 44\nq\n");
                SelectImage(form, fw, File.ReadAllText(path));
                Assert.Matches("^[0-9]+ bytes parsed", Ui.On(form, () => Ui.Get<Label>(fw, "label_Information").Text));

                Ui.On(form, () => Ui.Get<Button>(fw, "button_Program").PerformClick());
                Assert.True(Ui.Until(form, () => !fw.UploadInProgress && !fw.TxIsConnected));
                Assert.True(Ui.Until(form, () => Ui.Get<Label>(form, "label_ConnectionBanner").Text == "Not Connected"));
                Assert.False(tx.InBootloader);
                Assert.Equal(ExpectedFlash(path, model == "MB2_DorneLin50"), tx.Flash);
                Assert.Empty(dialogs.Texts);
            });
        }

        [Fact]
        public void TheEndcapsResetEntersTheBootloaderOverUsbAndProgramWritesTheImage()
        {
            string path = Ui.RepositoryPath("stubs/Transmitter/Firmware_DorneLin20_30.txt");
            using (var endcap = new Pty("MB2_DorneLin20"))
            using (var dialogs = new Dialogs())
            {
                Ui.WithMainForm(form =>
                {
                    var fw = Ui.Get<FirmwareUploadControl>(form, "firmwareUploadControl");
                    Ui.On(form, () => Ui.Call(form, "FirmwareModeButton_Click", form, EventArgs.Empty));
                    Ui.OpenPortOnUsbTab(form, endcap);

                    // DataReceived raised only once the announcement came: the bootloader window has
                    // closed, so the handshake fails, and the next RESET is heard again.
                    UsbEndcapTests.ResetAndWaitForTheAnnouncement(endcap);
                    Ui.RaiseDataReceived();
                    Assert.Equal(new[] { "Connection Lost.\n\nPlease try again." }, dialogs.Texts);
                    Assert.False(fw.TxIsConnected);

                    // RESET sends '@' three times, 200 ms apart; at the first one Windows raises DataReceived.
                    endcap.Reset();
                    Assert.True(SpinWait.SpinUntil(() => SerialPortHelper.SerialPort.BytesToRead > 0, 5000), "no '@'");
                    Ui.RaiseDataReceived();
                    Assert.True(Ui.Until(form, () => fw.TxIsConnected && Ui.Get<Label>(fw, "label_BootloaderVersion").Text.StartsWith("DorneLin BL")), "no bootloader");

                    SelectImage(form, fw, File.ReadAllText(path));
                    Ui.On(form, () => Ui.Get<Button>(fw, "button_Program").PerformClick());
                    Assert.True(Ui.Until(form, () => !fw.UploadInProgress && !fw.TxIsConnected, 30000));
                    Assert.Equal(ExpectedFlash(path, false), endcap.Flash());
                    Assert.Single(dialogs.Texts);
                }, previousInterface: "USB Endcap");
            }
        }

        [Fact]
        public void ABlockTheBootloaderRejectsStopsTheUpload()
        {
            var tx = Ui.DorneLin50();
            InBootloader(tx, (form, fw, dialogs) =>
            {
                SelectImage(form, fw, "@4400\n31 40 00 24 40 41 42 43 44 45 46 47 48 49 4A 4B\n@FFFE\n00 44\nq\n");
                tx.RejectNextDataBlock = true;
                Ui.On(form, () => Ui.Get<Button>(fw, "button_Program").PerformClick());
                Assert.True(Ui.Until(form, () => !fw.UploadInProgress));
                Assert.Equal("Firmware upload cancelled", Ui.On(form, () => Ui.Get<Label>(fw, "label_Information").Text));
                Assert.Contains(dialogs.Texts, t => t.StartsWith("Connection Lost"));
                // Erased, and no block after the rejected one was sent.
                Assert.All(tx.Flash, b => Assert.Equal(0xFF, b));
                Assert.True(tx.InBootloader);
                Assert.True(fw.TxIsConnected);
            });
        }

        [Fact]
        public void ClosingTheProgramDuringAnUploadCancelsItAndRunsTheApplication()
        {
            var tx = Ui.OverBle("MB2_DorneLin20", "DorneLin20-2B02");
            InBootloader(tx, (form, fw, dialogs) =>
            {
                var ble = Ui.Get<BleWindowsConnectionControl>(form, "bleWindowsConnectionControl");
                var data = Enumerable.Range(0, 12000).Select(i => (i & 0xFF).ToString("X2"));
                SelectImage(form, fw, "@C000\n" + string.Join(" ", data) + "\n@FFFE\n00 C0\nq\n");
                Ui.On(form, () => Ui.Get<Button>(fw, "button_Program").PerformClick());
                Assert.True(SpinWait.SpinUntil(() => tx.Flash[0xC000] == 0x00, 10000));

                Ui.On(form, form.Close);
                Assert.True(SpinWait.SpinUntil(() => form.IsDisposed, 15000));
                Assert.False(fw.UploadInProgress);
                Assert.False(fw.TxIsConnected);
                Assert.False(ble.ConnectedToBleDevice);
                Assert.True(SpinWait.SpinUntil(() => !tx.InBootloader, 2000));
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

        /// <summary>
        /// The flash after programming the TI-TXT file: its application segments where the file puts
        /// them; its last segment, the reset vector, at the end of the vector table the control
        /// builds. A DorneLin50 takes the table at 0xF780; the DorneLin20/30 bootloader that names
        /// itself "DorneLin..." at 0xF9C0.
        /// </summary>
        private static byte[] ExpectedFlash(string path, bool dorneLin50)
        {
            var segments = File.ReadAllText(path).Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Split(new[] { ' ', '\r', '\n', 'q' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            var expected = Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
            foreach (var segment in segments.Take(segments.Count - 1))
            {
                segment.Skip(1).Select(b => Convert.ToByte(b, 16)).ToArray().CopyTo(expected, Convert.ToInt32(segment[0], 16));
            }
            byte[] reset = segments.Last().Skip(1).Select(b => Convert.ToByte(b, 16)).ToArray();
            byte[] branch = { 0x30, 0x40, 0xFF, 0xFF };
            byte[] table = dorneLin50
                ? Enumerable.Repeat(branch, 26).SelectMany(b => b).Concat(Enumerable.Repeat((byte)0xFF, 22)).Concat(reset).ToArray()
                : new byte[] { 0xFF, 0xFF }.Concat(Enumerable.Repeat(branch, 13).SelectMany(b => b)).Concat(Enumerable.Repeat((byte)0xFF, 8)).Concat(reset).ToArray();
            table.CopyTo(expected, dorneLin50 ? 0xF780 : 0xF9C0);
            return expected;
        }

        /// <summary>As Button_SelectImage_Click does after its file dialog.</summary>
        private static void SelectImage(DorneLinConfigForm form, FirmwareUploadControl fw, string fileData)
        {
            Ui.SetStatic(typeof(FirmwareUploadControl), "_filePath", "image.txt");
            Ui.SetStatic(typeof(FirmwareUploadControl), "_fileData", fileData);
            Assert.True(Ui.On(form, () => fw.ValidImageSelcted = (bool)Ui.Call(fw, "ParseTextFile")));
        }

        /// <summary>Parses the text as the control does for a transmitter of the type; returns the one message shown.</summary>
        private static string ParseError(DorneLinType type, string fileData)
        {
            using (var dialogs = new Dialogs())
            {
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
                    Ui.SetStatic(typeof(FirmwareUploadControl), "TxType", DorneLinType.None);
                    Ui.SetStatic(typeof(FirmwareUploadControl), "_fileData", "");
                    Ui.DetachDisposed();
                }
                return Assert.Single(dialogs.Texts);
            }
        }

        /// <summary>
        /// Opens the main form with only the transmitter in range, chooses Firmware Update, connects
        /// over the Windows 10 Bluetooth tab and waits until the control has the transmitter's
        /// bootloader and its version; runs the body, answering the message boxes it shows.
        /// </summary>
        private static void InBootloader(SimulatedTransmitter tx, Action<DorneLinConfigForm, FirmwareUploadControl, Dialogs> body)
        {
            using (var dialogs = new Dialogs())
            {
                Ui.WithMainForm(form =>
                {
                    var fw = Ui.Get<FirmwareUploadControl>(form, "firmwareUploadControl");
                    Ui.On(form, () => Ui.Call(form, "FirmwareModeButton_Click", form, EventArgs.Empty));
                    Ui.ConnectOverWindowsBle(form);
                    // '?', the announcement, 2 s of silence, then '@' and RUN_BOOTLOADER.
                    Assert.True(Ui.Until(form, () => fw.TxIsConnected && Ui.Get<Label>(fw, "label_BootloaderVersion").Text.StartsWith("DorneLin BL")));
                    Assert.True(tx.InBootloader);
                    Assert.True(Ui.On(form, () => fw.Visible));
                    body(form, fw, dialogs);
                }, new List<SimulatedTransmitter> { tx });
            }
        }
    }
}
