/*
 * Transport contract: send a request frame, then read a response of a given byte length within a
 * timeout.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HelperLibrary
{
    public interface IModbusHarwareIO
    {
        Task<bool> SendMessageAsync(List<byte> message);
        Task<List<byte>> GetResponseAsync(int length, int timeout_ms);
    }
}
