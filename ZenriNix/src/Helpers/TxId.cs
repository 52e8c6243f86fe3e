/*
 * Splits an identifier at its last underscore into Id and a byte Address; for example, "TX_A_12"
 * gives Id "TX_A" and Address 12. With no underscore, or a suffix that is not 0–255, both keep
 * their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.Helpers
{
    public class TxId
    {
        public byte Address { get; private set; }
        public string Id { get; private set; }

        public TxId(string idString)
        {
            if (!idString.Contains('_'))
                return;

            byte deviceId;
            if (Byte.TryParse(idString.Remove(0, idString.LastIndexOf('_') + 1), out deviceId))
            {
                Address = deviceId;
                Id = idString.Remove(idString.LastIndexOf('_'));
            }
        }
    }
}
