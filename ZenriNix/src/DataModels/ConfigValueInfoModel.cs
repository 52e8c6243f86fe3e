using System;
using System.Collections.Generic;

namespace ZenriNix.DataModels
{
    /// <summary>
    /// Describes one bit field of the config word, with its option labels and model-number
    /// fragments.
    /// </summary>
    public class ConfigValueInfoModel
    {
        public ConfigParam Name { get; set; }
        public Dictionary<string, int> ConfigValues { get; set; }//Key = param key (ex. "DorneLin30", "DorneLin20"), Value = integer form of config param (ex. DorneLin30 is 1, check ConfigValueInfoList for values)
        public Dictionary<int, string> ModelNoValues { get; set; }//Key = integer form of config param, Value = the string that makes up the model number (check ConfigValueInfoList for values)
        public int NbrOfBits { get; set; }
        public int BitOffset { get; set; }
        /// <summary>
        /// For example, 4 bits at offset 28 give 0xF &lt;&lt; 28, which sets the sign bit of the
        /// int.
        /// </summary>
        public int BitMask { get { return (int)(Math.Pow(2, NbrOfBits) - 1) << BitOffset; } }
    }
}
