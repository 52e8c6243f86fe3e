using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// Plugs a simulated USB endcap in at a free /dev/ttyUSB&lt;n&gt; (socat running the Endcap program
    /// on a pseudo-terminal), so tests never take /dev/ttyUSB0 from someone trying the app. No
    /// /dev/serial/by-id link is made: open the port by its device path. Dispose unplugs it.
    /// </summary>
    public sealed class Pty : IDisposable
    {
        private readonly Process mSocat;
        private readonly string mClaim;
        private int mEndcapPid;

        /// <summary>The device path to open, e.g. /dev/ttyUSB17.</summary>
        public string PortName { get; }

        /// <summary>Runs `Endcap.exe endcap MODEL` on a new pty (the transmitter resets as it starts).</summary>
        public Pty(string model = "MB2_DorneLin20")
        {
            int start = 10 + Process.GetCurrentProcess().Id % 80;
            for (int i = 0; i < 90 && PortName == null; i++)
            {
                int n = 10 + (start - 10 + i) % 90;
                string claim = $"/tmp/dornelin-pty-ttyUSB{n}.claim";
                if (File.Exists($"/dev/ttyUSB{n}")) continue;
                // A claim left by a test run that was killed.
                if (File.Exists(claim) && File.GetLastWriteTime(claim) < DateTime.Now.AddMinutes(-10)) File.Delete(claim);
                try { File.Open(claim, FileMode.CreateNew).Dispose(); }
                catch (IOException) { continue; }
                mClaim = claim;
                PortName = $"/dev/ttyUSB{n}";
            }
            if (PortName == null) throw new InvalidOperationException("no free /dev/ttyUSB<n>");

            // socat's error output (it reports the endcap ended by Dispose) is dropped.
            mSocat = Process.Start(new ProcessStartInfo("socat",
                $"pty,link={PortName},raw,echo=0 \"EXEC:mono {EndcapExe} endcap {model}\"") { UseShellExecute = false, RedirectStandardError = true });
            mSocat.BeginErrorReadLine();

            // Ready when the link is there and the endcap program catches SIGUSR1 (RESET); before
            // that the signal would end it.
            var end = DateTime.Now.AddSeconds(10);
            while (!File.Exists(PortName) || !CatchesReset())
            {
                if (DateTime.Now > end || mSocat.HasExited)
                {
                    Dispose();
                    throw new InvalidOperationException($"{PortName} did not appear");
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>Presses the endcap's RESET: '@' three times 200 ms apart, then the announcement.</summary>
        public void Reset()
        {
            Run("kill", $"-USR1 {mEndcapPid}");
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
            if (mSocat != null && !mSocat.HasExited)
            {
                // socat ends when the endcap program does.
                if (mEndcapPid != 0) Run("kill", $"{mEndcapPid}");
                if (!mSocat.WaitForExit(3000)) mSocat.Kill();
            }
            mSocat?.Dispose();
            try { if (PortName != null) File.Delete(PortName); } catch (IOException) { }
            if (mClaim != null) File.Delete(mClaim);
        }

        private static string EndcapExe
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                {
                    dir = dir.Parent;
                }
                return Path.Combine(dir.FullName, "stubs/Transmitter/Endcap/bin/Debug/net48/Endcap.exe");
            }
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
