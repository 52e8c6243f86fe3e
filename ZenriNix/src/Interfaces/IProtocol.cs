/*
 * Declares how the program talks to a transmitter: synchronous legacy-serial and Modbus sends, and
 * asynchronous handshake, settings read and save, disconnect and ReadVBatAsync calls.
 */
using System.Threading.Tasks;

namespace ZenriNix.Interfaces
{
    public interface IProtocol
    {
        string SendLegacySerialData(string data, int delayCapture = 0);
        void SendModbusSerialData(byte[] data);
        Task<bool> HandshakeWithTxAsync();
        Task<bool> GetTxSettingsAsync();
        Task<bool> SaveTxSettingsAsync();
        Task<bool> DisconnectTxAsync();
        Task<string> ReadVBatAsync();
    }
}
