/*
 * Defines how the transmitter's 32-bit configuration value splits into fields and builds a
 * model-number string from it. A static table gives each ConfigParam a bit width, an offset, a
 * name-to-code map and a code-to-fragment map. The extension methods on ConfigParam find the entry
 * by Name and return masks, offsets, fragments, codes or option names. GetModelNo joins
 * ConfigValue_H and ConfigValue_L, extracts each field as (value & mask) >> offset and
 * concatenates the fragments, with the ATEX letter replacing the '*' in the series string. Fields
 * from the top are series 28-31, ATEX 24-27, cell count 20-23, chemistry 16-19, housing 12-15 and
 * version 0-11.
 */
using ZenriNix.DataModels;
using ZenriNix.Helpers.TxSettingHelp;
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.Helpers.TxConfigHelp
{
    public static class TxConfigValueHelper
    {
        public static List<ConfigValueInfoModel> ConfigValueInfoList { get; private set; } = new List<ConfigValueInfoModel>();

        static TxConfigValueHelper()
        {
            // Top nibble, bits 28-31. The codes are not in series order: DorneLin40 is 3 and DorneLin50 is
            // 2. The "*" in each model string is later replaced by the ATEX letter.
            ConfigValueInfoList.Add(new ConfigValueInfoModel()
            {
                Name = ConfigParam.TxSeries,
                NbrOfBits = 4,
                BitOffset = 28,
                ConfigValues = new Dictionary<string, int>()
                {
                    { "DorneLin20", 0 },
                    { "DorneLin30", 1 },
                    { "DorneLin40", 3 },
                    { "DorneLin50", 2 }
                },
                ModelNoValues = new Dictionary<int, string>()
                {
                    { 0, "DorneLin20*-AA" },
                    { 1, "DorneLin30*-0C" },
                    { 3, "DorneLin40*-0D" },
                    { 2, "DorneLin50*-0D" }
                }
            });
            // ATEX code 1 gives the letter "U" and 0 gives "X"; other codes in this nibble have no
            // fragment.
            ConfigValueInfoList.Add(new ConfigValueInfoModel()
            {
                Name = ConfigParam.Atex,
                NbrOfBits = 4,
                BitOffset = 24,
                ConfigValues = new Dictionary<string, int>()
                {
                    { "ATEX", 0 },
                    { "NON ATEX", 1 }
                },
                ModelNoValues = new Dictionary<int, string>()
                {
                    { 0, "X" },
                    { 1, "U" }
                }
            });
            // Codes 6 to 14 have no entry, so a value holding one of them makes GetModelNo return
            // "Unknown".
            ConfigValueInfoList.Add(new ConfigValueInfoModel()
            {
                Name = ConfigParam.CellCount,
                NbrOfBits = 4,
                BitOffset = 20,
                ConfigValues = new Dictionary<string, int>()
                {
                    { "1 Cell", 0 },
                    { "2 Cell", 1 },
                    { "3 Cell", 2 },
                    { "4 Cell", 3 },
                    { "5 Cell", 4 },
                    { "6 Cell", 5 },
                    { "28 Cell Pack", 0xf },
                },
                ModelNoValues = new Dictionary<int, string>()
                {
                    { 0, "1" },
                    { 1, "2" },
                    { 2, "3" },
                    { 3, "4" },
                    { 4, "5" },
                    { 5, "6" },
                    { 0xf, "28" },
                }
            });
            ConfigValueInfoList.Add(new ConfigValueInfoModel()
            {
                Name = ConfigParam.CellChemistry,
                NbrOfBits = 4,
                BitOffset = 16,
                ConfigValues = new Dictionary<string, int>()
                {
                    { "Alkaline", 0 },
                    { "Lithium", 1 }
                },
                ModelNoValues = new Dictionary<int, string>()
                {
                    { 0, "S" },
                    { 1, "L" }
                }
            });
            ConfigValueInfoList.Add(new ConfigValueInfoModel()
            {
                Name = ConfigParam.HousingMaterial,
                NbrOfBits = 4,
                BitOffset = 12,
                ConfigValues = new Dictionary<string, int>()
                {
                    { "316L Stainless", 0 },
                    { "Titanium", 1 },
                    { "Composite", 2 }
                },
                ModelNoValues = new Dictionary<int, string>()
                {
                    { 0, "S" },
                    { 1, "T" },
                    { 2, "C" }
                }
            });
            // V00 is stored as 0xfff, not 0, so version bits of 0 have no fragment: GetModelNo
            // returns "Unknown" and GetParamKey returns "".
            ConfigValueInfoList.Add(new ConfigValueInfoModel()
            {
                Name = ConfigParam.Version,
                NbrOfBits = 12,
                BitOffset = 0,
                ConfigValues = new Dictionary<string, int>()
                {
                    { "V00", 0xfff },
                    { "V01", 0x001 },
                    { "V02", 0x002 },
                    { "V03", 0x003 },
                    { "V04", 0x004 },
                    { "V05", 0x005 },
                    { "V06", 0x006 },
                    { "V07", 0x007 },
                    { "V08", 0x008 },
                    { "V09", 0x009 },
                    { "V10", 0x00a },
                },
                ModelNoValues = new Dictionary<int, string>()
                {
                    { 0xfff, "V00" },
                    { 0x001, "V01" },
                    { 0x002, "V02" },
                    { 0x003, "V03" },
                    { 0x004, "V04" },
                    { 0x005, "V05" },
                    { 0x006, "V06" },
                    { 0x007, "V07" },
                    { 0x008, "V08" },
                    { 0x009, "V09" },
                    { 0x00a, "V10" },
                }
            });
        }

        /// <summary>
        /// Returns "" when there is no configuration value or it is zero, "Unknown" when any field
        /// has no fragment, and otherwise the built string. Devices without ConfigValue_H fall back
        /// to the stored ModelNo setting.
        /// </summary>
        public static string GetModelNo()
        {
            if (TxSettingHelper.Exists(Setting.ConfigValue_H))
            {
                int ConfigValue = (TxSettingHelper.GetIntValue(Setting.ConfigValue_H) << 16) + TxSettingHelper.GetIntValue(Setting.ConfigValue_L);

                if (ConfigValue == 0)
                {
                    return "";
                }

                //Create mask to get ConfigParam value
                int TxSeriesValue = (ConfigValue & ConfigParam.TxSeries.GetBitMask()) >> ConfigParam.TxSeries.GetBitOffset();
                // For example, with 0x11211003, (0x11211003 & 0x0F000000) >> 24 gives the ATEX
                // code 1.
                int ATEXValue = (ConfigValue & ConfigParam.Atex.GetBitMask()) >> ConfigParam.Atex.GetBitOffset();
                int CellCountValue = (ConfigValue & ConfigParam.CellCount.GetBitMask()) >> ConfigParam.CellCount.GetBitOffset();
                int CellChemValue = (ConfigValue & ConfigParam.CellChemistry.GetBitMask()) >> ConfigParam.CellChemistry.GetBitOffset();
                int HousingValue = (ConfigValue & ConfigParam.HousingMaterial.GetBitMask()) >> ConfigParam.HousingMaterial.GetBitOffset();
                int VersionValue = (ConfigValue & ConfigParam.Version.GetBitMask()) >> ConfigParam.Version.GetBitOffset();

                //Create string using Values
                string ModelNoStr = ConfigParam.TxSeries.GetModelNoValue(TxSeriesValue).Replace("*", ConfigParam.Atex.GetModelNoValue(ATEXValue));
                ModelNoStr += ConfigParam.CellCount.GetModelNoValue(CellCountValue);
                ModelNoStr += ConfigParam.CellChemistry.GetModelNoValue(CellChemValue);
                ModelNoStr += ConfigParam.HousingMaterial.GetModelNoValue(HousingValue);
                // Two spaces separate the housing letter from the version; 0x11211003 builds
                // "DorneLin30U-0C3LT  V03".
                ModelNoStr += "  ";
                ModelNoStr += ConfigParam.Version.GetModelNoValue(VersionValue);

                // GetModelNoValue returns "?" for any unmapped code, and no table fragment
                // contains "?", so this check catches any field without an entry.
                if (ModelNoStr.Contains("?"))
                {
                    return "Unknown";
                }

                return ModelNoStr;

            }
            else if (TxSettingHelper.Exists(Setting.ModelNo))
            {
                return TxSettingHelper.GetSetting(Setting.ModelNo).StringValue;
            }

            return "";
        }

        /// <summary>
        /// The mask is (2^NbrOfBits - 1) &lt;&lt; BitOffset; CellCount gives 15 &lt;&lt; 20 =
        /// 0x00F00000. A ConfigParam with no entry makes FindIndex return -1, and the list indexer
        /// then throws ArgumentOutOfRangeException.
        /// </summary>
        public static int GetBitMask(this ConfigParam paramName)
        {
            return ConfigValueInfoList[ConfigValueInfoList.FindIndex(x => x.Name == paramName)].BitMask;
        }

        public static int GetBitOffset(this ConfigParam paramName)
        {
            return ConfigValueInfoList[ConfigValueInfoList.FindIndex(x => x.Name == paramName)].BitOffset;
        }

        /// <summary>
        /// The catch covers both a ConfigParam without an entry and a code missing from
        /// ModelNoValues, and turns either into "?".
        /// </summary>
        public static string GetModelNoValue(this ConfigParam paramName, int key)
        {
            try
            {
                return ConfigValueInfoList[ConfigValueInfoList.FindIndex(x => x.Name == paramName)].ModelNoValues[key];
            }
            catch
            {
                return "?";
            }
        }

        /// <summary>
        /// No catch here: a name that is not in ConfigValues throws KeyNotFoundException.
        /// </summary>
        public static int GetParamValue(this ConfigParam paramName, string key)
        {
            return ConfigValueInfoList[ConfigValueInfoList.FindIndex(x => x.Name == paramName)].ConfigValues[key];
        }

        /// <summary>
        /// Reverse lookup that takes the first pair with a matching code; when no pair matches,
        /// First throws and the result is "".
        /// </summary>
        public static string GetParamKey(this ConfigParam paramName, int value)
        {
            try
            {
                var list = ConfigValueInfoList[ConfigValueInfoList.FindIndex(x => x.Name == paramName)].ConfigValues;
                var valuePair = list.First(x => x.Value == value);
                return valuePair.Key;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the ConfigValues names, for example the four series names for TxSeries.
        /// </summary>
        public static string[] GetConfigOptions(this ConfigParam paramName)
        {
            return ConfigValueInfoList[ConfigValueInfoList.FindIndex(x => x.Name == paramName)].ConfigValues.Keys.ToArray();
        }
    }
}
