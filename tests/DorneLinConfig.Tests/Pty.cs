using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Windows.Devices.SerialCommunication;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// Plugs a simulated USB device in at a free /dev/ttyUSB&lt;n&gt; (endcap) or /dev/ttyACM&lt;n&gt;
    /// (BLED112 dongle): socat runs the Endcap program on a pseudo-terminal linked there, so tests
    /// never take /dev/ttyUSB0 or /dev/ttyACM0 from someone trying the app. Its by-id link, named
    /// as udev names the device, goes in a folder of its own, where this process's serial
    /// enumeration (SerialDevice.ByIdFolder) then looks. Dispose unplugs it.
    /// </summary>
    public sealed class Pty : IDisposable
    {
        private readonly Process mSocat;
        private readonly string mClaim;
        private readonly string mFlashFile;
        private readonly string mById;
        private int mEndcapPid;

        /// <summary>The device path to open, e.g. /dev/ttyUSB17.</summary>
        public string PortName { get; }

        /// <summary>Runs `Endcap.exe endcap MODEL` (the transmitter resets as it starts).</summary>
        public Pty(string model = "MB2_DorneLin20") : this("ttyUSB", "usb-DorneLin_USB_Endcap-if00-port0", model)
        {
        }

        /// <summary>Runs `Endcap.exe dongle`: a BLED112 hearing the transmitters of TransmitterSim.Air.InRange.</summary>
        public static Pty Dongle()
        {
            return new Pty("ttyACM", "usb-Bluegiga_Low_Energy_Dongle_1-if00", null);
        }

        private Pty(string device, string byIdName, string model)
        {
            int start = 10 + Process.GetCurrentProcess().Id % 80;
            for (int i = 0; i < 90 && PortName == null; i++)
            {
                int n = 10 + (start - 10 + i) % 90;
                string claim = $"/tmp/dornelin-pty-{device}{n}.claim";
                if (File.Exists($"/dev/{device}{n}")) continue;
                // A claim left by a test run that was killed.
                if (File.Exists(claim) && File.GetLastWriteTime(claim) < DateTime.Now.AddMinutes(-10)) File.Delete(claim);
                try { File.Open(claim, FileMode.CreateNew).Dispose(); }
                catch (IOException) { continue; }
                mClaim = claim;
                PortName = $"/dev/{device}{n}";
            }
            if (PortName == null) throw new InvalidOperationException($"no free /dev/{device}<n>");
            mFlashFile = Path.ChangeExtension(mClaim, ".flash");
            mById = Path.ChangeExtension(mClaim, ".by-id");

            // socat's error output (it reports the device program ended by Dispose) is dropped.
            string program = model == null ? "dongle" : $"endcap {model} {mFlashFile}";
            mSocat = Process.Start(new ProcessStartInfo("socat",
                $"pty,link={PortName},raw,echo=0 \"EXEC:mono {Ui.RepositoryPath("stubs/Transmitter/Endcap/bin/Debug/net48/Endcap.exe")} {program}\"") { UseShellExecute = false, RedirectStandardError = true });
            mSocat.BeginErrorReadLine();

            // Ready when the link is there and the endcap program catches SIGUSR1 (RESET); before
            // that the signal would end it.
            var end = DateTime.Now.AddSeconds(10);
            while (!File.Exists(PortName) || (model != null && !CatchesReset()))
            {
                if (DateTime.Now > end || mSocat.HasExited)
                {
                    Dispose();
                    throw new InvalidOperationException($"{PortName} did not appear");
                }
                Thread.Sleep(20);
            }
            // The transmitter resets as the endcap program starts: '@' three times 200 ms apart, then
            // its announcement. Let that pass, so a port opened next hears only what follows.
            if (model != null) Thread.Sleep(800);
            Directory.CreateDirectory(mById);
            Run("ln", $"-s {PortName} {Path.Combine(mById, byIdName)}");
            SerialDevice.ByIdFolder = mById;
        }

        /// <summary>Presses the endcap's RESET: '@' three times 200 ms apart, then the announcement.</summary>
        public void Reset()
        {
            Run("kill", $"-USR1 {mEndcapPid}");
        }

        /// <summary>The 64 KB flash of the endcap's transmitter, as the Endcap program writes it on SIGUSR2.</summary>
        public byte[] Flash()
        {
            File.Delete(mFlashFile);
            Run("kill", $"-USR2 {mEndcapPid}");
            var end = DateTime.Now.AddSeconds(5);
            while (!File.Exists(mFlashFile) || new FileInfo(mFlashFile).Length < 0x10000)
            {
                if (DateTime.Now > end) throw new TimeoutException("the endcap wrote no flash image");
                Thread.Sleep(20);
            }
            return File.ReadAllBytes(mFlashFile);
        }

        private bool CatchesReset()
        {
            if (mEndcapPid == 0)
            {
                string children = $"/proc/{mSocat.Id}/task/{mSocat.Id}/children";
                string pid = File.Exists(children) ? File.ReadAllText(children).Trim() : "";
                if (pid == "") return false;
                mEndcapPid = int.Parse(pid.Split(' ')[0]);
            }
            try
            {
                foreach (string line in File.ReadAllLines($"/proc/{mEndcapPid}/status"))
                {
                    // SigCgt: the caught signals as a hex mask; SIGUSR1 (10) is bit 9.
                    if (line.StartsWith("SigCgt:")) return (Convert.ToUInt64(line.Substring(7).Trim(), 16) & (1UL << 9)) != 0;
                }
            }
            catch (IOException) { }
            return false;
        }

        public void Dispose()
        {
            if (SerialDevice.ByIdFolder == mById) SerialDevice.ByIdFolder = "/dev/serial/by-id";
            if (mById != null && Directory.Exists(mById))
            {
                foreach (string link in Directory.GetFiles(mById)) File.Delete(link);
                Directory.Delete(mById);
            }
            if (mSocat != null && !mSocat.HasExited)
            {
                // socat ends when the device program does; either may already have ended.
                Run("pkill", $"-TERM -P {mSocat.Id}");
                try { if (!mSocat.WaitForExit(3000)) mSocat.Kill(); }
                catch (Exception e) when (e is InvalidOperationException || e is Win32Exception) { }
            }
            mSocat?.Dispose();
            try { if (PortName != null) File.Delete(PortName); } catch (IOException) { }
            if (mFlashFile != null) File.Delete(mFlashFile);
            if (mClaim != null) File.Delete(mClaim);
        }

        private static void Run(string file, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }
    }
}
