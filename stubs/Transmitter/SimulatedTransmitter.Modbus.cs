// Stand-in for a DorneLin transmitter (a device this machine does not have): the Modbus RTU slave
// that ModbusApi talks to (functions 01, 03, 04, 05, 06 and 16 on the image's coils, input and
// holding registers; exception replies; silence for another slave address or a bad CRC).
using System.Collections.Generic;
using System.Linq;

namespace TransmitterSim
{
    public partial class SimulatedTransmitter
    {
        private const byte IllegalFunction = 1;
        private const byte IllegalDataAddress = 2;
        private const byte IllegalDataValue = 3;
        private const byte SlaveDeviceFailure = 4;

        /// <summary>For tests: the next register write (06 or 16) is answered 04 (slave device failure) and not written.</summary>
        public bool RejectNextWrite { get; set; }

        /// <summary>
        /// Takes one frame off the front of the receive buffer when it is complete. The length
        /// follows from the function code; for an unknown code the frame ends where the CRC first
        /// matches. A frame with a bad CRC loses its first byte, so the next frame is found again.
        /// </summary>
        private bool TryModbusFrame(List<byte[]> replies)
        {
            if (mRx.Count < 2)
            {
                return false;
            }

            int length;
            switch (mRx[1])
            {
                case 0x01:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                    length = 8;
                    break;
                case 0x10:
                    if (mRx.Count < 7)
                    {
                        return false;
                    }
                    length = 9 + mRx[6];
                    break;
                default:
                    length = 0;
                    for (int n = 4; n <= mRx.Count; n++)
                    {
                        if (Crc16Modbus(mRx, 0, n - 2) == (mRx[n - 2] | (mRx[n - 1] << 8)))
                        {
                            length = n;
                            break;
                        }
                    }
                    if (length == 0)
                    {
                        if (mRx.Count > 256)
                        {
                            mRx.Clear();
                        }
                        return false;
                    }
                    break;
            }

            if (mRx.Count < length)
            {
                return false;
            }

            if (Crc16Modbus(mRx, 0, length - 2) != (mRx[length - 2] | (mRx[length - 1] << 8)))
            {
                mRx.RemoveAt(0);
                return true;
            }

            byte[] frame = mRx.GetRange(0, length).ToArray();
            mRx.RemoveRange(0, length);

            // Modbus reserves slave address 0 for broadcast writes, which every slave carries out
            // without replying; this stub gives broadcast frames no special handling and drops
            // them like any other address that differs from ModbusAddress.
            if (frame[0] != ModbusAddress)
            {
                return true;
            }

            RequestServed();
            replies.Add(AddCrc(ServeModbus(frame)));
            return true;
        }

        /// <summary>Builds the reply (without CRC) to one request.</summary>
        private List<byte> ServeModbus(byte[] f)
        {
            byte function = f[1];
            if (function != 0x01 && function != 0x03 && function != 0x04 && function != 0x05 && function != 0x06 && function != 0x10)
            {
                return Exception(f, IllegalFunction);
            }
            int start = (f[2] << 8) | f[3];
            int value = (f[4] << 8) | f[5];
            var reply = new List<byte> { f[0], function };
            if ((function == 0x06 || function == 0x10) && RejectNextWrite)
            {
                RejectNextWrite = false;
                return Exception(f, SlaveDeviceFailure);
            }

            switch (function)
            {
                case 0x01:
                    if (value < 1 || value > 2000)
                    {
                        return Exception(f, IllegalDataValue);
                    }
                    if (start + value > Coils.Length)
                    {
                        return Exception(f, IllegalDataAddress);
                    }
                    int byteCount = (value + 7) / 8;
                    reply.Add((byte)byteCount);
                    for (int b = 0; b < byteCount; b++)
                    {
                        byte packed = 0;
                        for (int bit = 0; bit < 8 && b * 8 + bit < value; bit++)
                        {
                            if (Coils[start + b * 8 + bit])
                            {
                                packed |= (byte)(1 << bit);
                            }
                        }
                        reply.Add(packed);
                    }
                    return reply;

                case 0x03:
                case 0x04:
                    ushort[] registers = function == 0x03 ? HoldingRegisters : InputRegisters;
                    if (value < 1 || value > 125)
                    {
                        return Exception(f, IllegalDataValue);
                    }
                    if (start + value > registers.Length)
                    {
                        return Exception(f, IllegalDataAddress);
                    }
                    reply.Add((byte)(value * 2));
                    for (int i = 0; i < value; i++)
                    {
                        reply.Add((byte)(registers[start + i] >> 8));
                        reply.Add((byte)registers[start + i]);
                    }
                    return reply;

                case 0x05:
                    if (value != 0x0000 && value != 0xFF00)
                    {
                        return Exception(f, IllegalDataValue);
                    }
                    if (start >= Coils.Length)
                    {
                        return Exception(f, IllegalDataAddress);
                    }
                    Coils[start] = value == 0xFF00;
                    return new List<byte>(f.Take(6));

                case 0x06:
                    if (start >= HoldingRegisters.Length)
                    {
                        return Exception(f, IllegalDataAddress);
                    }
                    HoldingRegisters[start] = (ushort)value;
                    return new List<byte>(f.Take(6));

                case 0x10:
                    if (value < 1 || value > 123 || f[6] != value * 2)
                    {
                        return Exception(f, IllegalDataValue);
                    }
                    if (start + value > HoldingRegisters.Length)
                    {
                        return Exception(f, IllegalDataAddress);
                    }
                    for (int i = 0; i < value; i++)
                    {
                        HoldingRegisters[start + i] = (ushort)((f[7 + 2 * i] << 8) | f[8 + 2 * i]);
                    }
                    return new List<byte>(f.Take(6));
            }
            return reply;
        }

        private static List<byte> Exception(byte[] f, byte code)
        {
            return new List<byte> { f[0], (byte)(f[1] | 0x80), code };
        }

        private static byte[] AddCrc(List<byte> message)
        {
            ushort crc = Crc16Modbus(message, 0, message.Count);
            message.Add((byte)crc);
            message.Add((byte)(crc >> 8));
            return message.ToArray();
        }

        /// <summary>Modbus RTU CRC (reflected 0xA001, start 0xFFFF), sent low byte first.</summary>
        internal static ushort Crc16Modbus(IList<byte> data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
