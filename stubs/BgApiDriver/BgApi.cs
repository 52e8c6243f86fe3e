// Stand-in for the Bluegiga BLED112 driver library "BgApiDriver" (not served by any registry):
// BGAPI binary packets over a serial port, with only the commands the project calls.
// Packet: header byte 0 = message type (0x80 = event) | technology (0 = BLE) | length bits 10..8,
// byte 1 = length bits 7..0, byte 2 = class, byte 3 = id, then the payload (little endian).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace BgApiDriver
{
    /// <summary>A Bluetooth device address, least significant byte first (as BGAPI sends it).</summary>
    public class bd_addr
    {
        public byte[] Address { get; set; } = new byte[6];
    }

    /// <summary>A received packet; Data is the whole packet, header included.</summary>
    public class BgApiPacket
    {
        public byte Class { get; set; }
        public byte Id { get; set; }
        public byte[] Data { get; set; }
    }

    public class BgApiResponse : BgApiPacket
    {
    }

    public class BgApiEvent : BgApiPacket
    {
    }

    public class ble_msg_connection_disconnect_rsp_t : BgApiResponse
    {
        public byte connection;
        public ushort result;
    }

    public class ble_msg_attclient_attribute_write_rsp_t : BgApiResponse
    {
        public byte connection;
        public ushort result;
    }

    public class ble_msg_gap_discover_rsp_t : BgApiResponse
    {
        public ushort result;
    }

    public class ble_msg_gap_connect_direct_rsp_t : BgApiResponse
    {
        public ushort result;
        public byte connection_handle;
    }

    public class ble_msg_gap_end_procedure_rsp_t : BgApiResponse
    {
        public ushort result;
    }

    public class ble_msg_gap_set_scan_parameters_rsp_t : BgApiResponse
    {
        public ushort result;
    }

    public class ble_msg_gap_scan_response_evt_t : BgApiEvent
    {
        public sbyte rssi;
        public byte packet_type;
        public bd_addr sender;
        public byte address_type;
        public byte bond;
        public byte[] data;
    }

    public class BgApi
    {
        private const int ResponseTimeoutMs = 1000;

        private readonly SerialPort mPort;
        private readonly object mCommandLock = new object();
        private readonly object mResponseLock = new object();
        private Thread mReader;
        private volatile bool mRunning;
        private byte mWaitClass;
        private byte mWaitId;
        private byte[] mResponse;

        public BgApi(string comPort)
        {
            mPort = new SerialPort(comPort, 115200, Parity.None, 8, StopBits.One)
            {
                Handshake = Handshake.None,
                ReadTimeout = 100,
                WriteTimeout = 1000
            };
        }

        public void Open()
        {
            mPort.Open();
            mPort.DiscardInBuffer();
            mRunning = true;
            mReader = new Thread(ReadLoop) { IsBackground = true, Name = "BgApi reader" };
            mReader.Start();
            log("Opened " + mPort.PortName);
        }

        public void Close()
        {
            mRunning = false;
            if (mReader != null && mReader != Thread.CurrentThread)
            {
                mReader.Join(1000);
            }

            mReader = null;
            if (mPort.IsOpen)
            {
                mPort.Close();
            }

            log("Closed " + mPort.PortName);
        }

        public Task CloseAsync()
        {
            return Task.Run(() => Close());
        }

        protected virtual void log(string text)
        {
            Debug.WriteLine("BgApi: " + text);
        }

        protected virtual void HandleEvent(BgApiEvent evt)
        {
        }

        #region Commands

        /// <summary>System reset (class 0, id 0): no response; the dongle drops off USB and comes
        /// back as a new port, so this port is closed.</summary>
        public void ble_cmd_system_reset(int boot_in_dfu)
        {
            lock (mCommandLock)
            {
                Send(0, 0, new byte[] { (byte)boot_in_dfu });
            }

            Close();
        }

        public ble_msg_connection_disconnect_rsp_t ble_cmd_connection_disconnect(int connection)
        {
            var rsp = Command(3, 0, new byte[] { (byte)connection });
            return rsp == null ? null : new ble_msg_connection_disconnect_rsp_t
            {
                connection = rsp[4],
                result = U16(rsp, 5)
            }.With(rsp);
        }

        public ble_msg_attclient_attribute_write_rsp_t ble_cmd_attclient_attribute_write(int connection, int atthandle, byte[] data)
        {
            var payload = new List<byte> { (byte)connection, (byte)atthandle, (byte)(atthandle >> 8), (byte)data.Length };
            payload.AddRange(data);
            var rsp = Command(4, 5, payload.ToArray());
            return rsp == null ? null : new ble_msg_attclient_attribute_write_rsp_t
            {
                connection = rsp[4],
                result = U16(rsp, 5)
            }.With(rsp);
        }

        public ble_msg_gap_discover_rsp_t ble_cmd_gap_discover(int mode)
        {
            var rsp = Command(6, 2, new byte[] { (byte)mode });
            return rsp == null ? null : new ble_msg_gap_discover_rsp_t { result = U16(rsp, 4) }.With(rsp);
        }

        public ble_msg_gap_connect_direct_rsp_t ble_cmd_gap_connect_direct(bd_addr address, int addr_type, int conn_interval_min, int conn_interval_max, int timeout, int latency)
        {
            var payload = new List<byte>(address.Address);
            payload.Add((byte)addr_type);
            foreach (var value in new[] { conn_interval_min, conn_interval_max, timeout, latency })
            {
                payload.Add((byte)value);
                payload.Add((byte)(value >> 8));
            }

            var rsp = Command(6, 3, payload.ToArray());
            return rsp == null ? null : new ble_msg_gap_connect_direct_rsp_t
            {
                result = U16(rsp, 4),
                connection_handle = rsp[6]
            }.With(rsp);
        }

        public ble_msg_gap_end_procedure_rsp_t ble_cmd_gap_end_procedure()
        {
            var rsp = Command(6, 4, new byte[0]);
            return rsp == null ? null : new ble_msg_gap_end_procedure_rsp_t { result = U16(rsp, 4) }.With(rsp);
        }

        public ble_msg_gap_set_scan_parameters_rsp_t ble_cmd_gap_set_scan_parameters(int scan_interval, int scan_window, int active)
        {
            var payload = new byte[] { (byte)scan_interval, (byte)(scan_interval >> 8), (byte)scan_window, (byte)(scan_window >> 8), (byte)active };
            var rsp = Command(6, 7, payload);
            return rsp == null ? null : new ble_msg_gap_set_scan_parameters_rsp_t { result = U16(rsp, 4) }.With(rsp);
        }

        #endregion

        #region Packets

        private static ushort U16(byte[] data, int index)
        {
            return (ushort)(data[index] | (data[index + 1] << 8));
        }

        private void Send(byte cls, byte id, byte[] payload)
        {
            var packet = new byte[4 + payload.Length];
            packet[0] = (byte)((payload.Length >> 8) & 0x07);
            packet[1] = (byte)payload.Length;
            packet[2] = cls;
            packet[3] = id;
            Array.Copy(payload, 0, packet, 4, payload.Length);
            log("Command: " + BitConverter.ToString(packet));
            mPort.Write(packet, 0, packet.Length);
        }

        /// <summary>Sends a command and waits for its response packet; null when none comes.</summary>
        private byte[] Command(byte cls, byte id, byte[] payload)
        {
            lock (mCommandLock)
            {
                lock (mResponseLock)
                {
                    mWaitClass = cls;
                    mWaitId = id;
                    mResponse = null;
                }

                Send(cls, id, payload);

                lock (mResponseLock)
                {
                    var deadline = DateTime.UtcNow.AddMilliseconds(ResponseTimeoutMs);
                    while (mResponse == null)
                    {
                        var left = deadline - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero)
                        {
                            log($"No response to command {cls}/{id}");
                            return null;
                        }

                        Monitor.Wait(mResponseLock, left);
                    }

                    return mResponse;
                }
            }
        }

        private void ReadLoop()
        {
            var buffer = new List<byte>();
            var chunk = new byte[256];
            while (mRunning)
            {
                int count;
                try
                {
                    count = mPort.Read(chunk, 0, chunk.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception ex)
                {
                    if (mRunning)
                    {
                        log("Read failed: " + ex.Message);
                    }

                    break;
                }

                for (var i = 0; i < count; i++)
                {
                    buffer.Add(chunk[i]);
                }

                while (buffer.Count >= 4)
                {
                    // Only BLE packets (technology 0) are valid; anything else is a lost sync.
                    if ((buffer[0] & 0x78) != 0)
                    {
                        buffer.RemoveAt(0);
                        continue;
                    }

                    var length = 4 + (((buffer[0] & 0x07) << 8) | buffer[1]);
                    if (buffer.Count < length)
                    {
                        break;
                    }

                    var packet = buffer.GetRange(0, length).ToArray();
                    buffer.RemoveRange(0, length);
                    Dispatch(packet);
                }
            }
        }

        private void Dispatch(byte[] packet)
        {
            if ((packet[0] & 0x80) == 0)
            {
                lock (mResponseLock)
                {
                    if (mResponse == null && packet[2] == mWaitClass && packet[3] == mWaitId)
                    {
                        mResponse = packet;
                        Monitor.PulseAll(mResponseLock);
                    }
                }

                log("Response: " + BitConverter.ToString(packet));
                return;
            }

            BgApiEvent evt;
            if (packet[2] == 6 && packet[3] == 0 && packet.Length >= 15)
            {
                // gap scan_response: rssi, packet_type, sender[6], address_type, bond, data
                evt = new ble_msg_gap_scan_response_evt_t
                {
                    rssi = (sbyte)packet[4],
                    packet_type = packet[5],
                    sender = new bd_addr { Address = new[] { packet[6], packet[7], packet[8], packet[9], packet[10], packet[11] } },
                    address_type = packet[12],
                    bond = packet[13],
                    data = packet.Length > 15 ? new List<byte>(packet).GetRange(15, packet.Length - 15).ToArray() : new byte[0]
                };
            }
            else
            {
                evt = new BgApiEvent();
            }

            evt.Class = packet[2];
            evt.Id = packet[3];
            evt.Data = packet;
            try
            {
                HandleEvent(evt);
            }
            catch (Exception ex)
            {
                log("Event handler failed: " + ex.Message);
            }
        }

        #endregion
    }

    internal static class BgApiPacketExtensions
    {
        public static T With<T>(this T response, byte[] packet) where T : BgApiResponse
        {
            response.Class = packet[2];
            response.Id = packet[3];
            response.Data = packet;
            return response;
        }
    }
}
