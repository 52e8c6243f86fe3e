// Stand-in for a Bluegiga BLED112 USB dongle (a device this machine does not have): answers the
// BGAPI commands the BgApiDriver sends over the pty, reports the transmitters in Air.InRange as
// scan responses while discovering, and carries a connection to one of them (writes to handle 85
// go to the transmitter, its output comes back as attribute value events).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace TransmitterSim.Endcap
{
    public class Bled112
    {
        private const ushort WrongState = 0x0181;
        private const ushort NotConnected = 0x0186;
        private const ushort RxHandle = 85;         // the transmitter's UART input characteristic
        private const ushort TxHandle = 82;         // its output characteristic (notifications)
        private const ushort TxCccdHandle = 83;

        private readonly Stream mInput;
        private readonly Stream mOutput;
        private readonly object mLock = new object();
        private readonly Timer mScanTimer;
        private bool mDiscovering;
        private byte[] mConnecting;                 // address of a pending connect_direct
        private SimulatedTransmitter mConnected;
        private bool mNotify;
        private byte[] mPendingInput;
        private readonly HashSet<string> mSilent;   // advertised names that connect but never answer

        public Bled112(Stream input, Stream output, IEnumerable<string> silent = null)
        {
            mInput = input;
            mOutput = output;
            mSilent = new HashSet<string>(silent ?? Enumerable.Empty<string>());
            mScanTimer = new Timer(_ => ReportScan(), null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>Serves BGAPI commands until the input ends.</summary>
        public void Run()
        {
            var header = new byte[4];
            while (ReadExactly(header, 4))
            {
                if ((header[0] & 0x78) != 0)
                {
                    Console.Error.WriteLine($"BLED112: bad header {BitConverter.ToString(header)}");
                    continue;
                }

                var payload = new byte[((header[0] & 0x07) << 8) | header[1]];
                if (!ReadExactly(payload, payload.Length))
                {
                    break;
                }

                byte[] input;
                SimulatedTransmitter transmitter;
                lock (mLock)
                {
                    mPendingInput = null;
                    Command(header[2], header[3], payload);
                    input = mPendingInput;
                    transmitter = mConnected;
                }

                // Handed over outside the lock: the transmitter may answer on its own threads.
                if (input != null && transmitter != null)
                {
                    transmitter.Input(input);
                }
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            var done = 0;
            while (done < count)
            {
                var n = mInput.Read(buffer, done, count - done);
                if (n <= 0)
                {
                    return false;
                }

                done += n;
            }

            return true;
        }

        private void Command(byte cls, byte id, byte[] p)
        {
            switch ((cls << 8) | id)
            {
                case 0x0000: // system reset: no response, then the boot event
                    mScanTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    mDiscovering = false;
                    mConnecting = null;
                    Drop();
                    Send(true, 0, 0, U16(1), U16(3), U16(1), U16(143), U16(3), new byte[] { 1, 1 });
                    break;
                case 0x0300: // connection disconnect(connection)
                    if (mConnected == null)
                    {
                        Send(false, 3, 0, new[] { p[0] }, U16(NotConnected));
                        break;
                    }

                    Send(false, 3, 0, new[] { p[0] }, U16(0));
                    Drop();
                    Send(true, 3, 4, new[] { p[0] }, U16(0x0216)); // disconnected: local host ended it
                    break;
                case 0x0405: // attclient attribute_write(connection, atthandle, data)
                    AttributeWrite(p[0], (ushort)(p[1] | (p[2] << 8)), p.Skip(4).Take(p[3]).ToArray());
                    break;
                case 0x0602: // gap discover(mode)
                    var discover = mDiscovering || mConnecting != null || mConnected != null ? WrongState : (ushort)0;
                    Send(false, 6, 2, U16(discover));
                    if (discover == 0)
                    {
                        mDiscovering = true;
                        mScanTimer.Change(100, 1000);
                    }

                    break;
                case 0x0603: // gap connect_direct(address, addr_type, intervals, timeout, latency)
                    if (mDiscovering || mConnecting != null || mConnected != null)
                    {
                        Send(false, 6, 3, U16(WrongState), new byte[] { 0 });
                        break;
                    }

                    Send(false, 6, 3, U16(0), new byte[] { 0 });
                    mConnecting = p.Take(6).ToArray();
                    TryConnect();
                    break;
                case 0x0604: // gap end_procedure
                    var end = mDiscovering || mConnecting != null ? (ushort)0 : WrongState;
                    mScanTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    mDiscovering = false;
                    mConnecting = null;
                    Send(false, 6, 4, U16(end));
                    break;
                // This only answers. The interval, window and active values are ignored, and scan
                // reports keep their fixed timing, whereas a real BLED112 applies these values to
                // later scans.
                case 0x0607: // gap set_scan_parameters(interval, window, active)
                    Send(false, 6, 7, U16(mDiscovering ? WrongState : (ushort)0));
                    break;
                default:
                    Console.Error.WriteLine($"BLED112: command {cls}/{id} not served");
                    break;
            }
        }

        private void AttributeWrite(byte connection, ushort handle, byte[] data)
        {
            var transmitter = mConnected;
            Send(false, 4, 5, new[] { connection }, U16(transmitter == null ? NotConnected : (ushort)0));
            if (transmitter == null)
            {
                return;
            }

            Send(true, 4, 1, new[] { connection }, U16(0), U16(handle)); // procedure completed
            if (handle == TxCccdHandle)
            {
                mNotify = data.Length > 0 && (data[0] & 1) != 0;
                // The status event StartReadStreamAsync waits for after enabling notifications.
                SendStatus(transmitter, 0x07);
            }
            else if (handle == RxHandle && !mSilent.Contains(transmitter.AdvertisedName))
            {
                mPendingInput = data;
            }
        }

        /// <summary>Connects when the addressed transmitter is in range; else stays connecting.</summary>
        private void TryConnect()
        {
            var transmitter = InRange().FirstOrDefault(x => Address(x).SequenceEqual(mConnecting));
            if (transmitter == null)
            {
                return;
            }

            mConnecting = null;
            mConnected = transmitter;
            mNotify = false;
            transmitter.OverBle = true;
            transmitter.Output += OnTransmitterOutput;
            SendStatus(transmitter, 0x05); // connected, completed
        }

        private void Drop()
        {
            if (mConnected != null)
            {
                mConnected.Output -= OnTransmitterOutput;
                mConnected = null;
            }

            mNotify = false;
        }

        /// <summary>
        /// The reported connection interval, timeout and latency are fixed at 60, 100 and 0,
        /// whatever connect_direct asked for; a real BLED112 reports the parameters the link
        /// actually uses.
        /// </summary>
        private void SendStatus(SimulatedTransmitter transmitter, byte flags)
        {
            // connection, flags, address, address_type, conn_interval, timeout, latency, bonding
            Send(true, 3, 0, new byte[] { 0, flags }, Address(transmitter), new byte[] { 0 }, U16(60), U16(100), U16(0), new byte[] { 0xFF });
        }

        private void OnTransmitterOutput(byte[] data)
        {
            lock (mLock)
            {
                if (mConnected == null || !mNotify)
                {
                    return;
                }

                for (var offset = 0; offset < data.Length; offset += 20)
                {
                    var part = data.Skip(offset).Take(20).ToArray();
                    // attribute_value: connection, atthandle, type (1 = notify), value
                    Send(true, 4, 5, new byte[] { 0 }, U16(TxHandle), new byte[] { 1, (byte)part.Length }, part);
                }
            }
        }

        /// <summary>
        /// Each timer tick (the first after 100 ms, then one each second) reports every transmitter
        /// in range once, as a connectable advertisement with its set Rssi. A real dongle reports
        /// each packet as it is heard, with the measured RSSI.
        /// </summary>
        private void ReportScan()
        {
            lock (mLock)
            {
                if (!mDiscovering)
                {
                    return;
                }

                foreach (var transmitter in InRange())
                {
                    var name = System.Text.Encoding.ASCII.GetBytes(transmitter.AdvertisedName ?? "");
                    var type = (byte)(name.Length > 26 ? 0x08 : 0x09); // shortened or complete local name
                    name = name.Take(26).ToArray();
                    var adv = new List<byte> { 2, 0x01, 0x06, (byte)(name.Length + 1), type };
                    adv.AddRange(name);
                    // scan_response: rssi, packet_type (0 = connectable advertisement), sender,
                    // address_type (0 = public), bond (0xFF = none), data
                    Send(true, 6, 0, new[] { (byte)(sbyte)transmitter.Rssi, (byte)0 }, Address(transmitter), new byte[] { 0, 0xFF, (byte)adv.Count }, adv.ToArray());
                }
            }
        }

        private static List<SimulatedTransmitter> InRange()
        {
            lock (Air.InRange)
            {
                return Air.InRange.ToList();
            }
        }

        private static byte[] Address(SimulatedTransmitter transmitter)
        {
            return BitConverter.GetBytes(transmitter.BluetoothAddress).Take(6).ToArray();
        }

        private static byte[] U16(ushort value)
        {
            return new[] { (byte)value, (byte)(value >> 8) };
        }

        private void Send(bool isEvent, byte cls, byte id, params byte[][] parts)
        {
            var payload = parts.SelectMany(x => x).ToArray();
            var packet = new byte[4 + payload.Length];
            packet[0] = (byte)((isEvent ? 0x80 : 0) | ((payload.Length >> 8) & 0x07));
            packet[1] = (byte)payload.Length;
            packet[2] = cls;
            packet[3] = id;
            payload.CopyTo(packet, 4);
            lock (mOutput)
            {
                mOutput.Write(packet, 0, packet.Length);
                mOutput.Flush();
            }
        }
    }
}
