// Stand-in for a DorneLin transmitter (a device this machine does not have): the bootloader that
// FirmwareUploadControl drives. Frames are 0x80, payload length, payload, CRC-16 (polynomial
// 0x1021, start 0xFFFF, over the payload, low byte first).
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace TransmitterSim
{
    public partial class SimulatedTransmitter
    {
        private const byte BootFrameStart = 0x80;
        private const byte RxDataBlock = 0x10;
        private const byte EraseApp = 0x15;
        private const byte TxVersion = 0x19;
        private const byte RunApp = 0x1C;
        private const byte RunBootloader = 0x1D;
        private const byte Ack = 0x00;
        private const byte NakBadCrc = 0x52;
        private const byte NakUnknownCommand = 0x53;
        private const int RunAppDelayMs = 100;

        /// <summary>For tests: the next RX_DATA_BLOCK is answered 0x52 (as for a bad CRC) and not written.</summary>
        public bool RejectNextDataBlock { get; set; }

        private bool TryBootloaderFrame(List<byte[]> replies)
        {
            if (mRx[0] != BootFrameStart)
            {
                mRx.RemoveAt(0);
                return true;
            }
            if (mRx.Count < 2 || mRx.Count < mRx[1] + 4)
            {
                return false;
            }

            int length = mRx[1];
            byte[] payload = mRx.GetRange(2, length).ToArray();
            int crc = mRx[2 + length] | (mRx[3 + length] << 8);
            mRx.RemoveRange(0, length + 4);

            if (length == 0 || Crc16Ccitt(payload) != crc)
            {
                replies.Add(new[] { NakBadCrc });
                return true;
            }

            // In the reset window only RUN_BOOTLOADER is heard.
            if (!InBootloader && payload[0] != RunBootloader)
            {
                return true;
            }

            switch (payload[0])
            {
                case RunBootloader:
                    InBootloader = true;
                    mBootWindow = false;
                    replies.Add(new[] { Ack });
                    break;

                case EraseApp:
                    for (int i = 0; i < Flash.Length; i++)
                    {
                        Flash[i] = 0xFF;
                    }
                    replies.Add(new[] { Ack });
                    break;

                case RxDataBlock:
                    // Command, address low, address high, a zero byte, then the data bytes.
                    if (length < 4)
                    {
                        replies.Add(new[] { NakUnknownCommand });
                        break;
                    }
                    if (RejectNextDataBlock)
                    {
                        RejectNextDataBlock = false;
                        replies.Add(new[] { NakBadCrc });
                        break;
                    }
                    int address = payload[1] | (payload[2] << 8);
                    for (int i = 4; i < length; i++)
                    {
                        Flash[(address + i - 4) & 0xFFFF] = payload[i];
                    }
                    replies.Add(new[] { Ack });
                    break;

                case TxVersion:
                    byte[] version = new byte[16];
                    byte[] text = Encoding.ASCII.GetBytes(mImage.BootloaderVersion);
                    Array.Copy(text, version, Math.Min(text.Length, version.Length));
                    replies.Add(version);
                    break;

                case RunApp:
                    InBootloader = false;
                    int generation = ++mResetGeneration;
                    Task.Delay(RunAppDelayMs).ContinueWith(_ =>
                    {
                        if (StillResetting(generation))
                        {
                            Send(Encoding.ASCII.GetBytes(Announcement));
                        }
                    });
                    break;

                default:
                    replies.Add(new[] { NakUnknownCommand });
                    break;
            }
            return true;
        }

        /// <summary>CRC-16 with polynomial 0x1021 and start 0xFFFF, most significant bit first.</summary>
        internal static int Crc16Ccitt(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
