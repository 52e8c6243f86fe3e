// Stand-in for the USB endcap (a device this machine does not have): serves one simulated
// transmitter on stdin/stdout as raw bytes; plug.sh links them to a pseudo-terminal with socat.
//   Endcap.exe endcap [MODEL [FLASHFILE]]
//                               the transmitter behind a USB endcap (default MB2_DorneLin20);
//                               it resets at start and on SIGUSR1 (the endcap's RESET button), and
//                               on SIGUSR2 writes its 64 KB flash to FLASHFILE
//   Endcap.exe dongle [NAME...] a BLED112 dongle hearing the transmitters in Air.InRange (Bled112.cs);
//                               those advertised as NAME connect but never answer
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace TransmitterSim.Endcap
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string mode = args.Length > 0 ? args[0] : "endcap";
            switch (mode)
            {
                case "endcap":
                    return RunEndcap(args.Length > 1 ? args[1] : "MB2_DorneLin20", args.Length > 2 ? args[2] : null);
                case "dongle":
                    new Bled112(Console.OpenStandardInput(), Console.OpenStandardOutput(), args.Skip(1)).Run();
                    return 0;
                default:
                    Console.Error.WriteLine("usage: Endcap.exe endcap [MODEL [FLASHFILE]] | dongle [NAME...]");
                    return 2;
            }
        }

        private static int RunEndcap(string model, string flashFile)
        {
            var transmitter = new SimulatedTransmitter(model);
            Stream output = Console.OpenStandardOutput();
            var outputLock = new object();
            transmitter.Output += bytes =>
            {
                lock (outputLock)
                {
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
            };

            if (flashFile != null)
            {
                OnSignal(Signum.SIGUSR2, () => File.WriteAllBytes(flashFile, transmitter.Flash));
            }
            OnSignal(Signum.SIGUSR1, transmitter.Reset);
            transmitter.Reset();
            Pump(Console.OpenStandardInput(), transmitter.Input);
            return 0;
        }

        /// <summary>Runs the action each time the signal arrives (on a background thread).</summary>
        public static void OnSignal(Signum signum, Action action)
        {
            var signal = new UnixSignal(signum);
            var thread = new Thread(() =>
            {
                while (true)
                {
                    signal.WaitOne();
                    signal.Reset();
                    action();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Hands each chunk read from the stream to the sink until end of input.</summary>
        public static void Pump(Stream input, Action<byte[]> sink)
        {
            var buffer = new byte[4096];
            int count;
            while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                var chunk = new byte[count];
                Array.Copy(buffer, chunk, count);
                sink(chunk);
            }
        }
    }
}
