/*
 * Describes a connected transmitter: its protocol type, its string-keyed settings, and an offset
 * added to its frequency setting.
 */
using ZenriNix.DataModels;
using System.Collections.Generic;

namespace ZenriNix.Interfaces
{
    public interface ITransmitter
    {
        ProtocolType SerialProtocolType { get; }
        Dictionary<string, TxSettingModel> TxSettings { get; }
        int FrequencyOffset { get; }
    }
}
