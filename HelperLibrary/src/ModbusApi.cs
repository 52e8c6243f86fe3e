/*
 * Holds the record of a scanned BLE device and a static Modbus RTU master that runs over any
 * IModbusHarwareIO. Each public request builds a frame with a CRC, sends it and waits for a reply
 * of the expected length, resending up to NbrAttempts times when none comes. CheckResponse
 * validates replies for CRC and exception codes, the outcome is left in ModbusStatus, and register
 * or coil bytes are unpacked for the caller. Every Tx and Rx is logged in hex through the message
 * provider, with times measured from the last successful send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace HelperLibrary
{
    /// <summary>
    /// Snapshot of one advertising sighting; BleDongleHelper replaces it with a new instance on
    /// each sighting rather than updating it.
    /// </summary>
    public class DongleBleDevice
    {
        public DateTimeOffset BroadcastTime { get; }

        public byte[] Address { get; }

        /// <summary>
        /// Shows the address bytes in reverse order as colon-separated hex. Example: Address 01 02
        /// 03 04 05 06 gives "06:05:04:03:02:01". BleDongleHelper uses this string as the key to
        /// match sightings.
        /// </summary>
        public string MacAddress => string.Join(":", Address.Reverse().ToArray().Select(x => x.ToString("X2")));

        public string Name { get; }

        public int RSSI { get; set; }

        public SignalStrength SignalStrength => BleGenericHelper.GetSignalStrengthFromRssi(RSSI);

        public DongleBleDevice(DateTimeOffset dateTime, byte[] address, string name, int rssi)
        {
            BroadcastTime = dateTime;
            Address = address;
            Name = name;
            RSSI = rssi;
        }

        public override string ToString()
        {
            // Falls back to "Unknown Device" for a null or empty name.
            var name = string.IsNullOrEmpty(Name) ? "Unknown Device" : Name;
            return $"{name}";
        }
    }
    public static class ModbusApi
    {
        #region Private Fields

        private static readonly ModbusMessageProvider mMessageProvider = new ModbusMessageProvider();
        /// <summary>
        /// Restarted on each successful send, so Rx and timeout logs report milliseconds since that
        /// send.
        /// </summary>
        private static readonly Stopwatch mStopwatch = new Stopwatch();
        /// <summary>
        /// Holds the last Tx or Rx log line; it is read and cleared through ModbusMessage.
        /// </summary>
        private static string mModbusMessage;

        #endregion

        #region Public Enums

        /// <summary>
        /// CheckResponse maps exception codes 1, 2 and 3 to the three ILLEGAL values and any other
        /// code to UNKNOWN_ERROR. TIMEOUT comes from exhausted attempts.
        /// </summary>
        public enum ErrorNums
        {
            CRC_ERR,
            ILLEGAL_FUNCTION,
            ILLEGAL_DATA_ADDRESS,
            ILLEGAL_DATA_VALUE,

            SERIAL_PORT_NOT_OPEN,
            UNKNOWN_ERROR,
            TIMEOUT,

            NO_ERROR
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set by every public request: TIMEOUT when no reply arrived, otherwise the result of
        /// CheckResponse.
        /// </summary>
        public static ErrorNums ModbusStatus { get; private set; }

        /// <summary>
        /// Reading returns the last log line and clears it, so a second read gets an empty string
        /// until the next send or reply. Before any traffic it returns null.
        /// </summary>
        public static string ModbusMessage
        {
            get
            {
                var modbusMessage = mModbusMessage;
                mModbusMessage = string.Empty;
                return modbusMessage;
            }
        }

        public static int Default_NbrAttempts { get; } = 3;

        public static int Default_Timeout_ms { get; } = 1000;

        /// <summary>
        /// Total sends per request, not extra retries: 3 means up to three frames. A value of 0
        /// sends nothing and reports TIMEOUT at once.
        /// </summary>
        public static int NbrAttempts { get; set; } = Default_NbrAttempts;

        /// <summary>
        /// Passed to HardwareIO for each reply wait; with the BLE helper, 0 falls back to its 5000
        /// ms default.
        /// </summary>
        public static int Timeout_ms { get; set; } = Default_Timeout_ms;

        public static IModbusHarwareIO HardwareIO { get; set; } = null;

        #endregion

        #region Private Methods

        /// <summary>
        /// Modbus CRC-16: start at 0xFFFF and XOR in each byte. Then shift right eight times,
        /// XORing 0xA001 whenever a 1 bit falls off. The result is returned low byte first, as it
        /// goes on the wire. Example: 01 03 00 00 00 01 yields 84 0A.
        /// </summary>
        private static List<byte> GetCRC(List<byte> message)
        {
            var CRC = new List<byte>();
            ushort CRCFull = 0xFFFF;

            for (int i = 0; i < message.Count; i++)
            {
                CRCFull = (ushort) (CRCFull ^ message[i]);

                for (var j = 0; j < 8; j++)
                {
                    var lsb = (ushort) (CRCFull & 0x0001);
                    CRCFull = (ushort) ((CRCFull >> 1) & 0x7FFF);

                    if (lsb == 1)
                    {
                        CRCFull = (ushort) (CRCFull ^ 0xA001);
                    }
                }
            }

            CRC.Add((byte) (CRCFull & 0xFF));
            CRC.Add((byte) ((CRCFull >> 8) & 0xFF));
            return CRC;
        }

        /// <summary>
        /// Appends to the caller's list in place and returns that same list.
        /// </summary>
        private static List<byte> AddCRC(this List<byte> message)
        {
            var CRC = GetCRC(message);

            message.Add(CRC[0]);
            message.Add(CRC[1]);

            return message;
        }

        /// <summary>
        /// Treats the last two bytes as the received CRC and recomputes it over the rest. Replies
        /// reach here with at least five bytes from the BLE helper, so both slices are non-empty.
        /// </summary>
        private static bool CheckCRC(this List<byte> message)
        {
            if (message == null)
            {
                return false;
            }

            var messageNoCRC = new List<byte>();
            for (int i = 0; i < message.Count - 2; i++)
            {
                messageNoCRC.Add(message[i]);
            }

            var receivedCRC = new List<byte>();
            for (int i = (message.Count - 2); i < message.Count; i++)
            {
                receivedCRC.Add(message[i]);
            }

            var checkCRC = GetCRC(messageNoCRC);

            return checkCRC.SequenceEqual(receivedCRC);
        }

        /// <summary>
        /// Addresses, counts and values are big-endian. For functions 5 and 6, the NbrRegisters
        /// slot carries the value being written. With values, a byte count and the values follow,
        /// as function 0x10 needs. Example: slave 1, function 6, register 0x0010, value 0x1234
        /// gives 01 06 00 10 12 34 plus the CRC.
        /// </summary>
        private static List<byte> BuildMessage(byte SlaveAddress, byte FuncCode, ushort StartReg, ushort NbrRegisters, List<ushort> values = null)
        {
            var mb_msg = new List<byte>
            {
                SlaveAddress,
                FuncCode,
                (byte) (StartReg >> 8),
                (byte) StartReg,
                (byte) (NbrRegisters >> 8),
                (byte) NbrRegisters
            };

            if (values != null)
            {
                var nbr_bytes = values.Count * 2;
                mb_msg.Add((byte) (nbr_bytes));
                foreach (var val in values)
                {
                    mb_msg.Add((byte) (val >> 8));
                    mb_msg.Add((byte) val);
                }
            }

            mb_msg.AddCRC();

            return mb_msg;
        }

        /// <summary>
        /// CRC is checked before the exception bit, so a corrupted exception reply reports CRC_ERR.
        /// Slave address and function code are not compared with the request.
        /// </summary>
        private static ErrorNums CheckResponse(List<byte> response)
        {
            if (!response.CheckCRC())
            {
                return ErrorNums.CRC_ERR;
            }

            if ((response[1] & 0x80) == 0x80)
            {
                if (response[2] == 0x01)
                {
                    return ErrorNums.ILLEGAL_FUNCTION;
                }
                else if (response[2] == 0x02)
                {
                    return ErrorNums.ILLEGAL_DATA_ADDRESS;
                }
                else if (response[2] == 0x03)
                {
                    return ErrorNums.ILLEGAL_DATA_VALUE;
                }
                else
                {
                    return ErrorNums.UNKNOWN_ERROR;
                }
            }
            else
            {
                return ErrorNums.NO_ERROR;
            }
        }

        /// <summary>
        /// Returns null without logging when no HardwareIO is set, which the send loops treat like
        /// a missing reply.
        /// </summary>
        private static async Task<List<byte>> GetResponseAsync(int length)
        {
            if (HardwareIO == null)
            {
                return null;
            }

            var response = await HardwareIO.GetResponseAsync(length, Timeout_ms);

            if (response == null)
            {
                // A missing or malformed reply is logged as a timeout, with the time since the
                // last successful send, and does not overwrite ModbusMessage.
                mMessageProvider.NotifyNewMessage($"Rx Timeout: {mStopwatch.ElapsedMilliseconds}ms\n\n");
                return null;
            }

            var sb = new StringBuilder("Rx: ");
            foreach (var b in response)
            {
                sb.Append(string.Format("{0:X2}", b) + " ");
            }

            sb.Append($"[{mStopwatch.ElapsedMilliseconds}ms]\n\n");
            mModbusMessage = sb.ToString();
            mMessageProvider.NotifyNewMessage(mModbusMessage);

            return response;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Expects 5 header and CRC bytes plus one byte per eight coils, rounded up. Example: 10
        /// coils give 1 + 9/8 = 2 data bytes and a 7-byte reply. The returned list holds the packed
        /// bytes from offset 3, without the CRC.
        /// </summary>
        public static async Task<List<byte>> ReadCoilsAsync(byte SlaveAddress, ushort StartReg, ushort NbrRegisters)
        {
            var nbr_bytes = 1 + (NbrRegisters - 1) / 8;
            var rcv_msg_sz = 5 + nbr_bytes;

            var response = await SendReadFunctionAsync(BuildMessage(SlaveAddress, 0x01, StartReg, NbrRegisters), rcv_msg_sz);
            if (response == null)
            {
                return null;
            }

            ModbusStatus = CheckResponse(response);
            if (ModbusStatus == ErrorNums.NO_ERROR)
            {
                var coildata = new List<byte>();
                for (var i = 0; i < (response.Count - 5); i++)
                {
                    coildata.Add(response[i + 3]);
                }

                return coildata;
            }

            return null;
        }

        public static async Task<List<ushort>> ReadMultipleHoldingRegistersAsync(byte SlaveAddress, ushort StartReg, ushort NbrRegisters)
        {
            // The reply is address, function, byte count, two bytes per register, then the CRC.
            // Example: 2 registers expect 9 bytes.
            var rcv_msg_sz = 5 + (2 * NbrRegisters);
            var response = await SendReadFunctionAsync(BuildMessage(SlaveAddress, 0x03, StartReg, NbrRegisters), rcv_msg_sz);
            if (response == null)
            {
                return null;
            }

            ModbusStatus = CheckResponse(response);
            if (ModbusStatus != ErrorNums.NO_ERROR)
            {
                return null;
            }

            var regvals = new List<ushort>();

            // Each register is big-endian: bytes 01 2C at offsets 3 and 4 give 300.
            for (int i = 0; i < (response.Count - 5) / 2; i++)
            {
                ushort val = response[2 * i + 3];
                val <<= 8;
                val += response[2 * i + 4];
                regvals.Add(val);
            }

            return regvals;
        }

        public static async Task<List<ushort>> ReadMultipleInputRegistersAsync(byte SlaveAddress, ushort StartReg, ushort NbrRegisters)
        {
            // Same framing and decoding as the holding-register read, with function code 4.
            var rcv_msg_sz = 5 + (2 * NbrRegisters);
            var response = await SendReadFunctionAsync(BuildMessage(SlaveAddress, 0x04, StartReg, NbrRegisters), rcv_msg_sz);
            if (response == null)
            {
                return null;
            }

            ModbusStatus = CheckResponse(response);
            if (ModbusStatus != ErrorNums.NO_ERROR)
            {
                return null;
            }

            var regvals = new List<ushort>();

            for (var i = 0; i < (response.Count - 5) / 2; i++)
            {
                ushort val = response[2 * i + 3];
                val <<= 8;
                val += response[2 * i + 4];
                regvals.Add(val);
            }

            return regvals;
        }

        public static async Task<bool> WriteSingleCoilAsync(byte SlaveAddress, ushort RegAddress, ushort value)
        {
            var rcv_msg_sz = 8;

            // Any non-zero value is sent as 0xFF00, the Modbus code for switching a coil on; zero
            // stays 0x0000. The reply is an 8-byte echo.
            if (value != 0)
            {
                value = 0xFF00;
            }

            return await SendWriteFunctionAsync(BuildMessage(SlaveAddress, 0x05, RegAddress, value), rcv_msg_sz);
        }


        public static async Task<bool> WriteHoldingRegisterAsync(byte SlaveAddress, ushort Register, ushort value)
        {
            int rcv_msg_sz = 8;
            // The slave echoes the 8-byte request as its reply.
            return await SendWriteFunctionAsync(BuildMessage(SlaveAddress, 0x06, Register, value), rcv_msg_sz);
        }

        /// <summary>
        /// The caller keeps NbrRegisters equal to values.Length, because the count is sent as
        /// given. The reply is 8 bytes: address, function, start, count and CRC.
        /// </summary>
        public static async Task<bool> WriteMultipleHoldingRegistersAsync(byte SlaveAddress, ushort StartReg, ushort NbrRegisters, ushort[] values)
        {
            int rcv_msg_sz = 8;
            return await SendWriteFunctionAsync(BuildMessage(SlaveAddress, 0x10, StartReg, NbrRegisters, values.ToList()), rcv_msg_sz);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resends the whole frame after each missing reply. Only failures are counted, so the loop
        /// stops on the first reply or after NbrAttempts misses. Example: with 3 attempts and no
        /// replies, three frames go out and ModbusStatus becomes TIMEOUT. On success, the caller's
        /// CheckResponse sets ModbusStatus.
        /// </summary>
        private static async Task<List<byte>> SendReadFunctionAsync(List<byte> message, int responseLength)
        {
            List<byte> response = null;
            var attempt = 0;

            while ((response == null) && (attempt < NbrAttempts))
            {
                await SendMessageToHardware(message);

                response = await GetResponseAsync(responseLength);
                if (response == null)
                {
                    attempt++;
                }
            }

            if (attempt == NbrAttempts)
            {
                ModbusStatus = ErrorNums.TIMEOUT;
                return null;
            }

            return response;
        }

        private static async Task<bool> SendWriteFunctionAsync(List<byte> message, int responseLength)
        {
            List<byte> response = null;
            var attempt = 0;

            while ((response == null) && (attempt < NbrAttempts))
            {
                await SendMessageToHardware(message);

                response = await GetResponseAsync(responseLength);
                if (response == null)
                {
                    attempt++;
                }
            }

            if (attempt == NbrAttempts)
            {
                ModbusStatus = ErrorNums.TIMEOUT;
                return false;
            }

            // Only a reply that passes the CRC check and carries no exception flag counts as a
            // successful write.
            ModbusStatus = CheckResponse(response);
            if (ModbusStatus == ErrorNums.NO_ERROR)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pauses 10 ms before every send, blocking the calling thread. This spaces out
        /// back-to-back frames, including retries.
        /// </summary>
        private static async Task<bool> SendMessageToHardware(List<byte> message)
        {
            if (HardwareIO == null)
            {
                return false;
            }

            Thread.Sleep(10);

            if (await HardwareIO.SendMessageAsync(message))
            {
                // The stopwatch restarts only after a send succeeds, so reply times exclude the
                // send itself and a failed send keeps the previous start.
                mStopwatch.Restart();

                var sb = new StringBuilder("Tx: ");
                foreach (var m in message)
                {
                    sb.Append(string.Format("{0:X2}", m));
                    sb.Append(" ");
                }
                sb.Append("\n");
                mModbusMessage = sb.ToString();
                mMessageProvider.NotifyNewMessage(mModbusMessage);

                return true;
            }

            // A failed send is logged with the time since the previous successful send.
            mMessageProvider.NotifyNewMessage($"Tx Timeout: {mStopwatch.ElapsedMilliseconds}ms\n\n");
            return false;
        }
        #endregion
    }
}
