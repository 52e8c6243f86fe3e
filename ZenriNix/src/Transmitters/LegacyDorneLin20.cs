/*
 * Describes one transmitter model to the rest of the program as a fixed catalogue of settings
 * behind ITransmitter. The constructor fills TxSettings with one TxSettingModel per Setting name.
 * Each entry gives the value type, numeric bounds and access level, and for most entries a token
 * array in LegacySerialCommands. Entries with CustomRangeRequired point at one of the static
 * label-to-code tables at the bottom, which turn display strings such as "16.3" or "Lithium" into
 * integer codes. Static fields are initialized before any instance is built, so the constructor
 * and the FrequencyOffset initializer can read those tables.
 */
using ZenriNix.DataModels;
using ZenriNix.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// Holds no connection or serial state of its own. Each instance exposes the same metadata
    /// through three get-only properties, all filled while the object is being constructed.
    /// </summary>
    public class LegacyDorneLin20 : ITransmitter
    {
        /// <summary>
        /// Fixed at ProtocolType.Legacy for every instance. Callers can use it to tell this model's
        /// settings apart from those of other protocol families.
        /// </summary>
        public ProtocolType SerialProtocolType { get; } = ProtocolType.Legacy;
        /// <summary>
        /// Keyed by the ToString name of a Setting member, so a lookup needs the exact enum name,
        /// such as "PowerMode". The property has no setter, but the dictionary itself can still be
        /// changed by whoever holds it.
        /// </summary>
        public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();
        /// <summary>
        /// Takes the first key that _frequencies enumerates, strips the dot and parses the rest as
        /// an integer. With the table as listed that key is "15.0", which becomes "150" and then
        /// 150. Every frequency code in the table equals its key read in tenths minus this offset.
        /// For example, "16.3" gives 163 − 150 = 13, which matches the code stored for it.
        /// </summary>
        public int FrequencyOffset { get; } = int.Parse(_frequencies.Keys.First().Replace(".", ""));

        /// <summary>
        /// Registers 30 settings in a fixed order. Dictionary.Add throws ArgumentException on a
        /// repeated key, so two entries built from the same Setting name would make construction
        /// fail.
        /// </summary>
        public LegacyDorneLin20()
        {
            // ModelNo and FirmwareVersion are text values marked ReadOnly. They carry no bounds,
            // no range table and no serial tokens.
            TxSettings.Add(Setting.ModelNo.ToString(), new TxSettingModel
            {
                SettingType = SettingType.String,
                AccessLevel = AccessLevel.ReadOnly
            });

            TxSettings.Add(Setting.FirmwareVersion.ToString(), new TxSettingModel
            {
                SettingType = SettingType.String,
                AccessLevel = AccessLevel.ReadOnly
            });

            // The frequency is chosen through _frequencies: 151 labels from "15.0" to "30.0" in
            // 0.1 steps, mapped to codes 0–150. Its command tokens have the same shape as most
            // entries below: "3", a setting-specific second token, "value", then "3". Within the
            // "3"/"3" group, the second tokens are all distinct across the entries in this
            // constructor.
            TxSettings.Add(Setting.Frequency.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 15,
                IntMaxValue = 30,
                CustomRangeRequired = true,
                RangeDictionary = _frequencies,
                LegacySerialCommands = new[] { "3", "4", "value", "3" },
                AccessLevel = AccessLevel.Customer
            });

            // The three power modes map "Custom", "Standard" and "High" to codes 0, 1 and 2, and
            // IntMinValue and IntMaxValue cover exactly that span. The setting is limited to the
            // Manufacture access level, while Frequency is open at Customer.
            TxSettings.Add(Setting.PowerMode.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 2,
                CustomRangeRequired = true,
                RangeDictionary = _powerModes,
                LegacySerialCommands = new[] { "3", "5", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            // A plain integer from 0 to 90 with no label table, since CustomRangeRequired is left
            // unset. The value itself is what the setting holds, with no lookup in between.
            TxSettings.Add(Setting.SwitchOnDelay.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 90,
                LegacySerialCommands = new[] { "3", "8", "value", "3" },
                AccessLevel = AccessLevel.Customer
            });

            // Pulse rate uses _pulseRates, where code 0 is labelled "Cont" and codes 1–10 are
            // labelled with their own digits. No LegacySerialCommands array is set on this entry.
            TxSettings.Add(Setting.PulseRate1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 10,
                CustomRangeRequired = true,
                RangeDictionary = _pulseRates,
                AccessLevel = AccessLevel.Customer
            });

            // Pulse length codes 1–10 stand for labels "0.1" to "1.0", so a code is the label
            // times ten. For example, "0.7" gives 7. Like PulseRate1, this entry sets no serial
            // token array.
            TxSettings.Add(Setting.PulseLength1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 1,
                IntMaxValue = 10,
                CustomRangeRequired = true,
                RangeDictionary = _pulseLengths,
                AccessLevel = AccessLevel.Customer
            });

            // A plain integer from 4 to 255 with no label table, marked ReadOnly even though it
            // has serial tokens ("3", "6").
            TxSettings.Add(Setting.OnCycles1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 4,
                IntMaxValue = 255,
                LegacySerialCommands = new[] { "3", "6", "value", "3" },
                AccessLevel = AccessLevel.ReadOnly
            });

            // Off time codes run 0–255 and _offTimes labels them "0.0" to "25.5", so a label times
            // ten gives the code. For example, "12.3" gives 123. IntMaxValue 255 matches the last
            // table entry.
            TxSettings.Add(Setting.OffTime1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 255,
                LegacySerialCommands = new[] { "3", "7", "value", "3" },
                AccessLevel = AccessLevel.ReadOnly,
                CustomRangeRequired = true,
                RangeDictionary = _offTimes,
            });

            // The six IHyst entries share the range 0–80 and use second tokens "11" to "16" in
            // order: Upper0, Lower0, Upper1, Lower1, Upper2, Lower2. All of them are
            // Manufacture-level and unlabeled.
            TxSettings.Add(Setting.IHystUpper0.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 80,
                LegacySerialCommands = new[] { "3", "11", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.IHystLower0.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 80,
                LegacySerialCommands = new[] { "3", "12", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.IHystUpper1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 80,
                LegacySerialCommands = new[] { "3", "13", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.IHystLower1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 80,
                LegacySerialCommands = new[] { "3", "14", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.IHystUpper2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 80,
                LegacySerialCommands = new[] { "3", "15", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.IHystLower2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 80,
                LegacySerialCommands = new[] { "3", "16", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            // The six PHyst entries repeat the IHyst pattern with a wider range of 0–150 and
            // second tokens "17" to "22", again in Upper0, Lower0, Upper1, Lower1, Upper2, Lower2
            // order.
            TxSettings.Add(Setting.PHystUpper0.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "17", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.PHystLower0.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "18", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.PHystUpper1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "19", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.PHystLower1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "20", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.PHystUpper2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "21", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.PHystLower2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "22", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            // The bounds 1–4 allow four integers, but _dcoFrequencies labels only codes 1 and 4.
            // Codes 2 and 3 therefore have no display string in this table.
            TxSettings.Add(Setting.DCOFrequency.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 1,
                IntMaxValue = 4,
                LegacySerialCommands = new[] { "3", "25", "value", "3" },
                CustomRangeRequired = true,
                RangeDictionary = _dcoFrequencies,
                AccessLevel = AccessLevel.Manufacture
            });

            // An unlabeled integer from 0 to 150 on second token "9". This is the lowest second
            // token in the hysteresis-and-tuning block that follows the pulse settings.
            TxSettings.Add(Setting.OnTimex10Multiplier.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 150,
                LegacySerialCommands = new[] { "3", "9", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            // An unlabeled integer from 0 to 39 on second token "24". Among the "3"/"3" entries,
            // only DCOFrequency's "25" is higher.
            TxSettings.Add(Setting.ModIndexLimit.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 39,
                LegacySerialCommands = new[] { "3", "24", "value", "3" },
                AccessLevel = AccessLevel.Manufacture
            });

            // Battery cutoff codes 16–25 come from _vBatCutoffs, whose labels "1.6" to "2.5" are
            // the codes divided by ten. For example, "2.1" gives 21. The bounds match the first
            // and last codes in the table.
            TxSettings.Add(Setting.BatteryCutoff.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 16,
                IntMaxValue = 25,
                LegacySerialCommands = new[] { "3", "23", "value", "3" },
                AccessLevel = AccessLevel.Manufacture,
                CustomRangeRequired = true,
                RangeDictionary = _vBatCutoffs
            });

            // The last three settings use a second token shape: "5", a second token, "value", then
            // "4". LogEnable, RegulationType and CellType are all two-state values, 0 or 1, each
            // labelled through its own table.
            TxSettings.Add(Setting.LogEnable.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _logDataEN,
                LegacySerialCommands = new[] { "5", "16", "value", "4" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.RegulationType.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _regulationTypes,
                LegacySerialCommands = new[] { "5", "17", "value", "4" },
                AccessLevel = AccessLevel.Manufacture
            });

            TxSettings.Add(Setting.CellType.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _cellTypes,
                LegacySerialCommands = new[] { "5", "18", "value", "4" },
                AccessLevel = AccessLevel.Manufacture
            });

            // Sets only serial tokens and an access level, with no SettingType, bounds or table.
            // It shares the "5"/"4" shape and uses second token "10", which is distinct from 16,
            // 17 and 18 in that group.
            TxSettings.Add(Setting.ReadVBat.ToString(), new TxSettingModel
            {
                LegacySerialCommands = new[] { "5", "10", "value", "4" },
                AccessLevel = AccessLevel.Manufacture
            });

            // The only entry whose token array has a single element, "7", with no "value" slot. It
            // is also one of the Customer-level entries.
            TxSettings.Add(Setting.Disconnect.ToString(), new TxSettingModel
            {
                LegacySerialCommands = new[] { "7"},
                AccessLevel = AccessLevel.Customer
            });
        }

        /// <summary>
        /// A one-entry table that maps the label "N/A" to code 0. No setting in this constructor
        /// references it.
        /// </summary>
        private static Dictionary<string, int> _na = new Dictionary<string, int>
        {
            {"N/A", 0 }
        };

        /// <summary>
        /// Holds only the two labelled DCO choices. Each key is the decimal text of its own code,
        /// so "1" maps to 1 and "4" maps to 4.
        /// </summary>
        private static Dictionary<string, int> _dcoFrequencies = new Dictionary<string, int>
        {
            {"1", 1 },
            {"4", 4 }
        };

        /// <summary>
        /// Must keep "15.0" as the first key it enumerates, because FrequencyOffset is parsed from
        /// that key when each instance is created. Codes rise by one for each 0.1 step: "20.0" is
        /// 50 and "30.0" is 150, which is the last of 151 entries. Labels are compared as exact
        /// strings, so "16.30" or "16,3" would not match any key.
        /// </summary>
        private static Dictionary<string, int> _frequencies = new Dictionary<string, int>
        {
            {"15.0", 0 },
            {"15.1", 1 },
            {"15.2", 2 },
            {"15.3", 3 },
            {"15.4", 4 },
            {"15.5", 5 },
            {"15.6", 6 },
            {"15.7", 7 },
            {"15.8", 8 },
            {"15.9", 9 },
            {"16.0", 10 },
            {"16.1", 11 },
            {"16.2", 12 },
            {"16.3", 13 },
            {"16.4", 14 },
            {"16.5", 15 },
            {"16.6", 16 },
            {"16.7", 17 },
            {"16.8", 18 },
            {"16.9", 19 },
            {"17.0", 20 },
            {"17.1", 21 },
            {"17.2", 22 },
            {"17.3", 23 },
            {"17.4", 24 },
            {"17.5", 25 },
            {"17.6", 26 },
            {"17.7", 27 },
            {"17.8", 28 },
            {"17.9", 29 },
            {"18.0", 30 },
            {"18.1", 31 },
            {"18.2", 32 },
            {"18.3", 33 },
            {"18.4", 34 },
            {"18.5", 35 },
            {"18.6", 36 },
            {"18.7", 37 },
            {"18.8", 38 },
            {"18.9", 39 },
            {"19.0", 40 },
            {"19.1", 41 },
            {"19.2", 42 },
            {"19.3", 43 },
            {"19.4", 44 },
            {"19.5", 45 },
            {"19.6", 46 },
            {"19.7", 47 },
            {"19.8", 48 },
            {"19.9", 49 },
            {"20.0", 50 },
            {"20.1", 51 },
            {"20.2", 52 },
            {"20.3", 53 },
            {"20.4", 54 },
            {"20.5", 55 },
            {"20.6", 56 },
            {"20.7", 57 },
            {"20.8", 58 },
            {"20.9", 59 },
            {"21.0", 60 },
            {"21.1", 61 },
            {"21.2", 62 },
            {"21.3", 63 },
            {"21.4", 64 },
            {"21.5", 65 },
            {"21.6", 66 },
            {"21.7", 67 },
            {"21.8", 68 },
            {"21.9", 69 },
            {"22.0", 70 },
            {"22.1", 71 },
            {"22.2", 72 },
            {"22.3", 73 },
            {"22.4", 74 },
            {"22.5", 75 },
            {"22.6", 76 },
            {"22.7", 77 },
            {"22.8", 78 },
            {"22.9", 79 },
            {"23.0", 80 },
            {"23.1", 81 },
            {"23.2", 82 },
            {"23.3", 83 },
            {"23.4", 84 },
            {"23.5", 85 },
            {"23.6", 86 },
            {"23.7", 87 },
            {"23.8", 88 },
            {"23.9", 89 },
            {"24.0", 90 },
            {"24.1", 91 },
            {"24.2", 92 },
            {"24.3", 93 },
            {"24.4", 94 },
            {"24.5", 95 },
            {"24.6", 96 },
            {"24.7", 97 },
            {"24.8", 98 },
            {"24.9", 99 },
            {"25.0", 100 },
            {"25.1", 101 },
            {"25.2", 102 },
            {"25.3", 103 },
            {"25.4", 104 },
            {"25.5", 105 },
            {"25.6", 106 },
            {"25.7", 107 },
            {"25.8", 108 },
            {"25.9", 109 },
            {"26.0", 110 },
            {"26.1", 111 },
            {"26.2", 112 },
            {"26.3", 113 },
            {"26.4", 114 },
            {"26.5", 115 },
            {"26.6", 116 },
            {"26.7", 117 },
            {"26.8", 118 },
            {"26.9", 119 },
            {"27.0", 120 },
            {"27.1", 121 },
            {"27.2", 122 },
            {"27.3", 123 },
            {"27.4", 124 },
            {"27.5", 125 },
            {"27.6", 126 },
            {"27.7", 127 },
            {"27.8", 128 },
            {"27.9", 129 },
            {"28.0", 130 },
            {"28.1", 131 },
            {"28.2", 132 },
            {"28.3", 133 },
            {"28.4", 134 },
            {"28.5", 135 },
            {"28.6", 136 },
            {"28.7", 137 },
            {"28.8", 138 },
            {"28.9", 139 },
            {"29.0", 140 },
            {"29.1", 141 },
            {"29.2", 142 },
            {"29.3", 143 },
            {"29.4", 144 },
            {"29.5", 145 },
            {"29.6", 146 },
            {"29.7", 147 },
            {"29.8", 148 },
            {"29.9", 149 },
            {"30.0", 150 }
        };

        /// <summary>
        /// Ten cutoff labels in 0.1 steps from "1.6" to "2.5". Each code is the label with the dot
        /// removed and read as an integer, so "1.9" becomes 19.
        /// </summary>
        private static Dictionary<string, int> _vBatCutoffs = new Dictionary<string, int>
        {
            {"1.6", 16 },
            {"1.7", 17 },
            {"1.8", 18 },
            {"1.9", 19 },
            {"2.0", 20 },
            {"2.1", 21 },
            {"2.2", 22 },
            {"2.3", 23 },
            {"2.4", 24 },
            {"2.5", 25 }
        };

        /// <summary>
        /// Ten length labels from "0.1" to "1.0" with codes 1 to 10. Code 0 has no label, which
        /// lines up with PulseLength1's IntMinValue of 1.
        /// </summary>
        private static Dictionary<string, int> _pulseLengths = new Dictionary<string, int>
        {
            {"0.1", 1 },
            {"0.2", 2 },
            {"0.3", 3 },
            {"0.4", 4 },
            {"0.5", 5 },
            {"0.6", 6 },
            {"0.7", 7 },
            {"0.8", 8 },
            {"0.9", 9 },
            {"1.0", 10 }
        };

        /// <summary>
        /// 256 labels from "0.0" to "25.5" in 0.1 steps, with codes 0–255. That covers every value
        /// OffTime1's bounds allow. The labels have either one or two digits before the dot, so
        /// "10.0" maps to 100 while "1.0" maps to 10.
        /// </summary>
        private static Dictionary<string, int> _offTimes = new Dictionary<string, int>
        {
            {"0.0", 0 },
            {"0.1", 1 },
            {"0.2", 2 },
            {"0.3", 3 },
            {"0.4", 4 },
            {"0.5", 5 },
            {"0.6", 6 },
            {"0.7", 7 },
            {"0.8", 8 },
            {"0.9", 9 },
            {"1.0", 10 },
            {"1.1", 11 },
            {"1.2", 12 },
            {"1.3", 13 },
            {"1.4", 14 },
            {"1.5", 15 },
            {"1.6", 16 },
            {"1.7", 17 },
            {"1.8", 18 },
            {"1.9", 19 },
            {"2.0", 20 },
            {"2.1", 21 },
            {"2.2", 22 },
            {"2.3", 23 },
            {"2.4", 24 },
            {"2.5", 25 },
            {"2.6", 26 },
            {"2.7", 27 },
            {"2.8", 28 },
            {"2.9", 29 },
            {"3.0", 30 },
            {"3.1", 31 },
            {"3.2", 32 },
            {"3.3", 33 },
            {"3.4", 34 },
            {"3.5", 35 },
            {"3.6", 36 },
            {"3.7", 37 },
            {"3.8", 38 },
            {"3.9", 39 },
            {"4.0", 40 },
            {"4.1", 41 },
            {"4.2", 42 },
            {"4.3", 43 },
            {"4.4", 44 },
            {"4.5", 45 },
            {"4.6", 46 },
            {"4.7", 47 },
            {"4.8", 48 },
            {"4.9", 49 },
            {"5.0", 50 },
            {"5.1", 51 },
            {"5.2", 52 },
            {"5.3", 53 },
            {"5.4", 54 },
            {"5.5", 55 },
            {"5.6", 56 },
            {"5.7", 57 },
            {"5.8", 58 },
            {"5.9", 59 },
            {"6.0", 60 },
            {"6.1", 61 },
            {"6.2", 62 },
            {"6.3", 63 },
            {"6.4", 64 },
            {"6.5", 65 },
            {"6.6", 66 },
            {"6.7", 67 },
            {"6.8", 68 },
            {"6.9", 69 },
            {"7.0", 70 },
            {"7.1", 71 },
            {"7.2", 72 },
            {"7.3", 73 },
            {"7.4", 74 },
            {"7.5", 75 },
            {"7.6", 76 },
            {"7.7", 77 },
            {"7.8", 78 },
            {"7.9", 79 },
            {"8.0", 80 },
            {"8.1", 81 },
            {"8.2", 82 },
            {"8.3", 83 },
            {"8.4", 84 },
            {"8.5", 85 },
            {"8.6", 86 },
            {"8.7", 87 },
            {"8.8", 88 },
            {"8.9", 89 },
            {"9.0", 90 },
            {"9.1", 91 },
            {"9.2", 92 },
            {"9.3", 93 },
            {"9.4", 94 },
            {"9.5", 95 },
            {"9.6", 96 },
            {"9.7", 97 },
            {"9.8", 98 },
            {"9.9", 99 },
            {"10.0", 100 },
            {"10.1", 101 },
            {"10.2", 102 },
            {"10.3", 103 },
            {"10.4", 104 },
            {"10.5", 105 },
            {"10.6", 106 },
            {"10.7", 107 },
            {"10.8", 108 },
            {"10.9", 109 },
            {"11.0", 110 },
            {"11.1", 111 },
            {"11.2", 112 },
            {"11.3", 113 },
            {"11.4", 114 },
            {"11.5", 115 },
            {"11.6", 116 },
            {"11.7", 117 },
            {"11.8", 118 },
            {"11.9", 119 },
            {"12.0", 120 },
            {"12.1", 121 },
            {"12.2", 122 },
            {"12.3", 123 },
            {"12.4", 124 },
            {"12.5", 125 },
            {"12.6", 126 },
            {"12.7", 127 },
            {"12.8", 128 },
            {"12.9", 129 },
            {"13.0", 130 },
            {"13.1", 131 },
            {"13.2", 132 },
            {"13.3", 133 },
            {"13.4", 134 },
            {"13.5", 135 },
            {"13.6", 136 },
            {"13.7", 137 },
            {"13.8", 138 },
            {"13.9", 139 },
            {"14.0", 140 },
            {"14.1", 141 },
            {"14.2", 142 },
            {"14.3", 143 },
            {"14.4", 144 },
            {"14.5", 145 },
            {"14.6", 146 },
            {"14.7", 147 },
            {"14.8", 148 },
            {"14.9", 149 },
            {"15.0", 150 },
            {"15.1", 151 },
            {"15.2", 152 },
            {"15.3", 153 },
            {"15.4", 154 },
            {"15.5", 155 },
            {"15.6", 156 },
            {"15.7", 157 },
            {"15.8", 158 },
            {"15.9", 159 },
            {"16.0", 160 },
            {"16.1", 161 },
            {"16.2", 162 },
            {"16.3", 163 },
            {"16.4", 164 },
            {"16.5", 165 },
            {"16.6", 166 },
            {"16.7", 167 },
            {"16.8", 168 },
            {"16.9", 169 },
            {"17.0", 170 },
            {"17.1", 171 },
            {"17.2", 172 },
            {"17.3", 173 },
            {"17.4", 174 },
            {"17.5", 175 },
            {"17.6", 176 },
            {"17.7", 177 },
            {"17.8", 178 },
            {"17.9", 179 },
            {"18.0", 180 },
            {"18.1", 181 },
            {"18.2", 182 },
            {"18.3", 183 },
            {"18.4", 184 },
            {"18.5", 185 },
            {"18.6", 186 },
            {"18.7", 187 },
            {"18.8", 188 },
            {"18.9", 189 },
            {"19.0", 190 },
            {"19.1", 191 },
            {"19.2", 192 },
            {"19.3", 193 },
            {"19.4", 194 },
            {"19.5", 195 },
            {"19.6", 196 },
            {"19.7", 197 },
            {"19.8", 198 },
            {"19.9", 199 },
            {"20.0", 200 },
            {"20.1", 201 },
            {"20.2", 202 },
            {"20.3", 203 },
            {"20.4", 204 },
            {"20.5", 205 },
            {"20.6", 206 },
            {"20.7", 207 },
            {"20.8", 208 },
            {"20.9", 209 },
            {"21.0", 210 },
            {"21.1", 211 },
            {"21.2", 212 },
            {"21.3", 213 },
            {"21.4", 214 },
            {"21.5", 215 },
            {"21.6", 216 },
            {"21.7", 217 },
            {"21.8", 218 },
            {"21.9", 219 },
            {"22.0", 220 },
            {"22.1", 221 },
            {"22.2", 222 },
            {"22.3", 223 },
            {"22.4", 224 },
            {"22.5", 225 },
            {"22.6", 226 },
            {"22.7", 227 },
            {"22.8", 228 },
            {"22.9", 229 },
            {"23.0", 230 },
            {"23.1", 231 },
            {"23.2", 232 },
            {"23.3", 233 },
            {"23.4", 234 },
            {"23.5", 235 },
            {"23.6", 236 },
            {"23.7", 237 },
            {"23.8", 238 },
            {"23.9", 239 },
            {"24.0", 240 },
            {"24.1", 241 },
            {"24.2", 242 },
            {"24.3", 243 },
            {"24.4", 244 },
            {"24.5", 245 },
            {"24.6", 246 },
            {"24.7", 247 },
            {"24.8", 248 },
            {"24.9", 249 },
            {"25.0", 250 },
            {"25.1", 251 },
            {"25.2", 252 },
            {"25.3", 253 },
            {"25.4", 254 },
            {"25.5", 255 }
        };

        /// <summary>
        /// Label order follows the codes, with "Custom" at 0. PowerMode's IntMaxValue of 2 matches
        /// "High", the last entry.
        /// </summary>
        private static Dictionary<string, int> _powerModes = new Dictionary<string, int>
        {
            {"Custom", 0 },
            {"Standard", 1 },
            {"High", 2 }
        };

        /// <summary>
        /// The first label is the word "Cont" rather than "0", so code 0 can't be reached by
        /// parsing its label as a number. Labels "1" to "10" are the decimal text of their codes.
        /// </summary>
        private static Dictionary<string, int> _pulseRates = new Dictionary<string, int>
        {
            {"Cont", 0 },
            {"1" , 1 },
            {"2" , 2 },
            {"3" , 3 },
            {"4" , 4 },
            {"5" , 5 },
            {"6" , 6 },
            {"7" , 7 },
            {"8" , 8 },
            {"9" , 9 },
            {"10" , 10 }
        };

        /// <summary>
        /// A two-state table used by LogEnable: "Disabled" maps to 0 and "Enabled" maps to 1.
        /// </summary>
        private static Dictionary<string, int> _logDataEN = new Dictionary<string, int>
        {
            {"Disabled", 0 },
            {"Enabled", 1 }
        };

        /// <summary>
        /// Used by RegulationType: "Current" maps to 0 and "Power" maps to 1. This matches the
        /// entry's bounds of 0–1.
        /// </summary>
        private static Dictionary<string, int> _regulationTypes = new Dictionary<string, int>
        {
            {"Current", 0 },
            {"Power", 1 }
        };

        /// <summary>
        /// Used by CellType: "Alkaline" maps to 0 and "Lithium" maps to 1. This matches the entry's
        /// bounds of 0–1.
        /// </summary>
        private static Dictionary<string, int> _cellTypes = new Dictionary<string, int>
        {
            {"Alkaline", 0 },
            {"Lithium", 1 }
        };
    }
}
