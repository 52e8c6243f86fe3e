/*
 * Describes one transmitter model for the legacy serial protocol as a table of settings. The
 * constructor fills TxSettings with one TxSettingModel per setting name, giving each a value type,
 * an access level, integer bounds and, where used, a command token sequence. Settings chosen from
 * a list point at one of the static lookup tables below, which map a display label to the integer
 * code that the bounds constrain. The static tables are initialized before any instance is built,
 * so the constructor and the FrequencyOffset initializer can both read them.
 */
using ZenriNix.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// Implements ITransmitter with three get-only members: the protocol type, the settings table
    /// and a frequency offset. All of the work happens at construction, and after that callers only
    /// read these members.
    /// </summary>
    public class Legacy2DorneLin20 : Interfaces.ITransmitter
    {
        #region Constructors
        /// <summary>
        /// Instance initializers run before this body, so TxSettings is already an empty dictionary
        /// when the first Add runs. Each key comes from nameof, which gives the bare member name
        /// such as "ModelNo". Dictionary.Add throws ArgumentException if a name is added twice, and
        /// that would abort construction. Every entry below that sets CustomRangeRequired also sets
        /// RangeDictionary, and no entry sets one without the other.
        /// </summary>
        public Legacy2DorneLin20()
        {
            // Model number and firmware version are read-only strings. They set no bounds and no
            // command sequence, so those members keep whatever defaults TxSettingModel gives them.
            TxSettings.Add(nameof(Setting.ModelNo),
                new TxSettingModel()
                {
                    SettingType = SettingType.String,
                    AccessLevel = AccessLevel.ReadOnly
                });
            TxSettings.Add(nameof(Setting.FirmwareVersion),
                new TxSettingModel()
                {
                    SettingType = SettingType.String,
                    AccessLevel = AccessLevel.ReadOnly
                });
            // The bounds 15 to 30 match the whole-number span of the labels in _frequencies, while
            // the codes stored there run from 0 to 150. Picking the label "16.3", for example,
            // selects code 13. The command sequence has second token "4", and this is one of the
            // few settings open to Customer access.
            TxSettings.Add(nameof(Setting.Frequency),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 15,
                    IntMaxValue = 30,
                    CustomRangeRequired = true,
                    RangeDictionary = _frequencies,
                    LegacySerialCommands = new[] { "3", "4", "value", "3" },
                    AccessLevel = AccessLevel.Customer
                });
            // The bounds 0 to 2 are exactly the codes in _powerModes. Only Manufacture access may
            // change this setting.
            TxSettings.Add(nameof(Setting.PowerMode),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 2,
                    CustomRangeRequired = true,
                    RangeDictionary = _powerModes,
                    LegacySerialCommands = new[] { "3", "5", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // No range table and no CustomRangeRequired, so any integer from 0 to 90 is taken
            // directly as the value, with no label mapping. The command's second token is "10" in
            // the "3" group.
            TxSettings.Add(nameof(Setting.SwitchOnDelay),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 90,
                    LegacySerialCommands = new[] { "3", "10", "value", "3" },
                    AccessLevel = AccessLevel.Customer
                });
            // Carries no command sequence. The bounds 0 to 10 equal the codes of _pulseRates,
            // where 0 is labelled "Cont". Both pulse-rate settings are given the same static
            // _pulseRates instance.
            TxSettings.Add(nameof(Setting.PulseRate1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 10,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseRates,
                    AccessLevel = AccessLevel.Customer
                });
            // Configured identically to PulseRate1, differing only in its key.
            TxSettings.Add(nameof(Setting.PulseRate2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 10,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseRates,
                    AccessLevel = AccessLevel.Customer
                });
            // The lower bound is 1 because _pulseLengths starts at "0.1" with code 1. Each code is
            // the label times ten, so code 7 is "0.7". No command sequence is set.
            TxSettings.Add(nameof(Setting.PulseLength1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 1,
                    IntMaxValue = 10,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseLengths,
                    AccessLevel = AccessLevel.Customer
                });
            // Configured identically to PulseLength1 and handed the same _pulseLengths instance.
            TxSettings.Add(nameof(Setting.PulseLength2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 1,
                    IntMaxValue = 10,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseLengths,
                    AccessLevel = AccessLevel.Customer
                });
            // ReadOnly access, with integer bounds 4 to 255 and no label table. The command's
            // second token is "6", and OnCycles2 uses "7".
            TxSettings.Add(nameof(Setting.OnCycles1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 4,
                    IntMaxValue = 255,
                    LegacySerialCommands = new[] { "3", "6", "value", "3" },
                    AccessLevel = AccessLevel.ReadOnly
                });
            // Same bounds and access as OnCycles1, with second token "7".
            TxSettings.Add(nameof(Setting.OnCycles2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 4,
                    IntMaxValue = 255,
                    LegacySerialCommands = new[] { "3", "7", "value", "3" },
                    AccessLevel = AccessLevel.ReadOnly
                });
            // The bounds 0 to 255 cover all 256 entries of _offTimes, where each code is the label
            // times ten, so "12.5" maps to 125. ReadOnly access; second token "8".
            TxSettings.Add(nameof(Setting.OffTime1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    LegacySerialCommands = new[] { "3", "8", "value", "3" },
                    AccessLevel = AccessLevel.ReadOnly,
                    CustomRangeRequired = true,
                    RangeDictionary = _offTimes
                });
            // Mirrors OffTime1 with second token "9" and the same _offTimes instance.
            TxSettings.Add(nameof(Setting.OffTime2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    LegacySerialCommands = new[] { "3", "9", "value", "3" },
                    AccessLevel = AccessLevel.ReadOnly,
                    CustomRangeRequired = true,
                    RangeDictionary = _offTimes
                });
            // Six current-hysteresis entries follow, all bounded 0 to 80 with Manufacture access.
            // Their second tokens run 13 to 18 in the order upper 0, lower 0, upper 1, lower 1,
            // upper 2, lower 2.
            TxSettings.Add(nameof(Setting.IHystUpper0),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 80,
                    LegacySerialCommands = new[] { "3", "13", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Lower partner of IHystUpper0, with second token "14".
            TxSettings.Add(nameof(Setting.IHystLower0),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 80,
                    LegacySerialCommands = new[] { "3", "14", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "15"; bounds are the same as the other current-hysteresis entries.
            TxSettings.Add(nameof(Setting.IHystUpper1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 80,
                    LegacySerialCommands = new[] { "3", "15", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "16".
            TxSettings.Add(nameof(Setting.IHystLower1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 80,
                    LegacySerialCommands = new[] { "3", "16", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "17".
            TxSettings.Add(nameof(Setting.IHystUpper2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 80,
                    LegacySerialCommands = new[] { "3", "17", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "18", the last of the current-hysteresis group.
            TxSettings.Add(nameof(Setting.IHystLower2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 80,
                    LegacySerialCommands = new[] { "3", "18", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Six power-hysteresis entries follow, bounded 0 to 150 with Manufacture access. Their
            // second tokens run 19 to 24 in the same upper/lower, 0/1/2 order as the current
            // group.
            TxSettings.Add(nameof(Setting.PHystUpper0),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    LegacySerialCommands = new[] { "3", "19", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "20".
            TxSettings.Add(nameof(Setting.PHystLower0),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    LegacySerialCommands = new[] { "3", "20", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "21".
            TxSettings.Add(nameof(Setting.PHystUpper1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    LegacySerialCommands = new[] { "3", "21", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "22".
            TxSettings.Add(nameof(Setting.PHystLower1),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    LegacySerialCommands = new[] { "3", "22", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "23".
            TxSettings.Add(nameof(Setting.PHystUpper2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    LegacySerialCommands = new[] { "3", "23", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Second token "24", the last of the power-hysteresis group.
            TxSettings.Add(nameof(Setting.PHystLower2),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    LegacySerialCommands = new[] { "3", "24", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // The bounds span 1 to 4, but _dcoFrequencies lists only the labels "1" and "4", each
            // with a code equal to its label. A choice made through the table therefore yields
            // code 1 or 4. Second token "27".
            TxSettings.Add(nameof(Setting.DCOFrequency),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 1,
                    IntMaxValue = 4,
                    LegacySerialCommands = new[] { "3", "27", "value", "3" },
                    CustomRangeRequired = true,
                    RangeDictionary = _dcoFrequencies,
                    AccessLevel = AccessLevel.Manufacture
                });
            // A plain integer from 0 to 150 with no label table; second token "11".
            TxSettings.Add(nameof(Setting.OnTimex10Multiplier),
                new TxSettingModel()
                {
                    LegacySerialCommands = new[] { "3", "11", "value", "3" },
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    AccessLevel = AccessLevel.Manufacture
                });
            // A plain integer from 0 to 39; second token "26".
            TxSettings.Add(nameof(Setting.ModIndexLimit),
                new TxSettingModel()
                {
                    LegacySerialCommands = new[] { "3", "26", "value", "3" },
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 39,
                    AccessLevel = AccessLevel.Manufacture
                });
            // The bounds 16 to 25 are exactly the codes of _vBatCutoffs, where each code is the
            // label times ten, so "2.1" maps to 21. Second token "25".
            TxSettings.Add(nameof(Setting.BatteryCutoff),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 16,
                    IntMaxValue = 25,
                    LegacySerialCommands = new[] { "3", "25", "value", "3" },
                    AccessLevel = AccessLevel.Manufacture,
                    CustomRangeRequired = true,
                    RangeDictionary = _vBatCutoffs
                });
            // The target-typed new() builds the same TxSettingModel type, because that is the
            // value type of TxSettings. This entry and the three below use command sequences that
            // start with "5" and end with "4" rather than the "3" and "3" used above. Second token
            // "16"; codes 0 and 1 come from _logDataEN.
            TxSettings.Add(nameof(Setting.LogEnable),
                new()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    CustomRangeRequired = true,
                    RangeDictionary = _logDataEN,
                    LegacySerialCommands = new[] { "5", "16", "value", "4" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Code 0 is "Current" and code 1 is "Power" in _regulationTypes. Second token "17" in
            // the "5" group.
            TxSettings.Add(nameof(Setting.RegulationType),
                new()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    CustomRangeRequired = true,
                    RangeDictionary = _regulationTypes,
                    LegacySerialCommands = new[] { "5", "17", "value", "4" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Code 0 is "Alkaline" and code 1 is "Lithium" in _cellTypes. Second token "18" in the
            // "5" group.
            TxSettings.Add(nameof(Setting.CellType),
                new()
                {
                    SettingType = SettingType.Int,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    CustomRangeRequired = true,
                    RangeDictionary = _cellTypes,
                    LegacySerialCommands = new[] { "5", "18", "value", "4" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // Sets only a command sequence and an access level, with no SettingType or bounds. Its
            // second token "10" matches SwitchOnDelay, but the two sequences still differ because
            // their first tokens are "5" and "3". Within each first-token group, no two entries in
            // this constructor share a second token.
            TxSettings.Add(nameof(Setting.ReadVBat),
                new()
                {
                    LegacySerialCommands = new[] { "5", "10", "value", "4" },
                    AccessLevel = AccessLevel.Manufacture
                });
            // A single-token sequence with no "value" slot, and the only entry whose sequence does
            // not have four elements. It is open to Customer access.
            TxSettings.Add(nameof(Setting.Disconnect),
                new()
                {
                    LegacySerialCommands = new[] { "7" },
                    AccessLevel = AccessLevel.Customer
                });
        }
        #endregion

        #region Public Fields
        /// <summary>
        /// A fixed, get-only value, the same for every instance.
        /// </summary>
        public ProtocolType SerialProtocolType { get; } = ProtocolType.Legaycy2;
        /// <summary>
        /// The property has no setter, so the reference is never replaced. The dictionary itself
        /// stays mutable, however, so code holding it can add or remove entries after construction.
        /// </summary>
        public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();
        /// <summary>
        /// Computed once per instance, before the constructor body runs. First takes the key that
        /// _frequencies enumerates first, expected here to be "15.0". Removing every "." turns it
        /// into "150", which parses to 150. For every frequency entry, the label without its dot
        /// minus this offset equals the code: "16.3" gives 163 − 150 = 13, and "30.0" gives 300 −
        /// 150 = 150. First throws InvalidOperationException on an empty table, and int.Parse
        /// throws FormatException if non-digits remain, so either case would fail construction.
        /// </summary>
        public int FrequencyOffset { get; } = int.Parse(_frequencies.Keys.First().Replace(".", ""));
        #endregion

        #region Spare Setting Dictionaries
        /// <summary>
        /// A one-entry table mapping the label "N/A" to code 0.
        /// </summary>
        private static Dictionary<string, int> _na = new() { { "N/A", 0 } };
        #endregion

        #region Legacy2 Setting Dictionaries
        /// <summary>
        /// Two choices, each with a code equal to its label.
        /// </summary>
        private static Dictionary<string, int> _dcoFrequencies = new()
        {
            #region Available DCO frequencies
            { "1", 1 },
            { "4", 4 },
            #endregion
        };
        /// <summary>
        /// Holds 151 entries from "15.0" to "30.0" in steps of 0.1, with consecutive codes 0 to
        /// 150, so a code is the label times ten minus 150. Collection initializers call Add, so a
        /// repeated label in this or any static table would throw while the type initializes. That
        /// surfaces as a TypeInitializationException and makes the class unusable. Codes are not
        /// required to be unique by Dictionary, though each table here keeps them distinct.
        /// </summary>
        private static Dictionary<string, int> _frequencies = new Dictionary<string, int>
        {
            #region Available SPA frequencies
            { "15.0", 0 },
            { "15.1", 1 },
            { "15.2", 2 },
            { "15.3", 3 },
            { "15.4", 4 },
            { "15.5", 5 },
            { "15.6", 6 },
            { "15.7", 7 },
            { "15.8", 8 },
            { "15.9", 9 },
            { "16.0", 10 },
            { "16.1", 11 },
            { "16.2", 12 },
            { "16.3", 13 },
            { "16.4", 14 },
            { "16.5", 15 },
            { "16.6", 16 },
            { "16.7", 17 },
            { "16.8", 18 },
            { "16.9", 19 },
            { "17.0", 20 },
            { "17.1", 21 },
            { "17.2", 22 },
            { "17.3", 23 },
            { "17.4", 24 },
            { "17.5", 25 },
            { "17.6", 26 },
            { "17.7", 27 },
            { "17.8", 28 },
            { "17.9", 29 },
            { "18.0", 30 },
            { "18.1", 31 },
            { "18.2", 32 },
            { "18.3", 33 },
            { "18.4", 34 },
            { "18.5", 35 },
            { "18.6", 36 },
            { "18.7", 37 },
            { "18.8", 38 },
            { "18.9", 39 },
            { "19.0", 40 },
            { "19.1", 41 },
            { "19.2", 42 },
            { "19.3", 43 },
            { "19.4", 44 },
            { "19.5", 45 },
            { "19.6", 46 },
            { "19.7", 47 },
            { "19.8", 48 },
            { "19.9", 49 },
            { "20.0", 50 },
            { "20.1", 51 },
            { "20.2", 52 },
            { "20.3", 53 },
            { "20.4", 54 },
            { "20.5", 55 },
            { "20.6", 56 },
            { "20.7", 57 },
            { "20.8", 58 },
            { "20.9", 59 },
            { "21.0", 60 },
            { "21.1", 61 },
            { "21.2", 62 },
            { "21.3", 63 },
            { "21.4", 64 },
            { "21.5", 65 },
            { "21.6", 66 },
            { "21.7", 67 },
            { "21.8", 68 },
            { "21.9", 69 },
            { "22.0", 70 },
            { "22.1", 71 },
            { "22.2", 72 },
            { "22.3", 73 },
            { "22.4", 74 },
            { "22.5", 75 },
            { "22.6", 76 },
            { "22.7", 77 },
            { "22.8", 78 },
            { "22.9", 79 },
            { "23.0", 80 },
            { "23.1", 81 },
            { "23.2", 82 },
            { "23.3", 83 },
            { "23.4", 84 },
            { "23.5", 85 },
            { "23.6", 86 },
            { "23.7", 87 },
            { "23.8", 88 },
            { "23.9", 89 },
            { "24.0", 90 },
            { "24.1", 91 },
            { "24.2", 92 },
            { "24.3", 93 },
            { "24.4", 94 },
            { "24.5", 95 },
            { "24.6", 96 },
            { "24.7", 97 },
            { "24.8", 98 },
            { "24.9", 99 },
            { "25.0", 100 },
            { "25.1", 101 },
            { "25.2", 102 },
            { "25.3", 103 },
            { "25.4", 104 },
            { "25.5", 105 },
            { "25.6", 106 },
            { "25.7", 107 },
            { "25.8", 108 },
            { "25.9", 109 },
            { "26.0", 110 },
            { "26.1", 111 },
            { "26.2", 112 },
            { "26.3", 113 },
            { "26.4", 114 },
            { "26.5", 115 },
            { "26.6", 116 },
            { "26.7", 117 },
            { "26.8", 118 },
            { "26.9", 119 },
            { "27.0", 120 },
            { "27.1", 121 },
            { "27.2", 122 },
            { "27.3", 123 },
            { "27.4", 124 },
            { "27.5", 125 },
            { "27.6", 126 },
            { "27.7", 127 },
            { "27.8", 128 },
            { "27.9", 129 },
            { "28.0", 130 },
            { "28.1", 131 },
            { "28.2", 132 },
            { "28.3", 133 },
            { "28.4", 134 },
            { "28.5", 135 },
            { "28.6", 136 },
            { "28.7", 137 },
            { "28.8", 138 },
            { "28.9", 139 },
            { "29.0", 140 },
            { "29.1", 141 },
            { "29.2", 142 },
            { "29.3", 143 },
            { "29.4", 144 },
            { "29.5", 145 },
            { "29.6", 146 },
            { "29.7", 147 },
            { "29.8", 148 },
            { "29.9", 149 },
            { "30.0", 150 },
            #endregion
        };
        /// <summary>
        /// Ten entries from "1.6" to "2.5"; each code is the label times ten, and the codes span
        /// exactly BatteryCutoff's bounds of 16 to 25.
        /// </summary>
        private static Dictionary<string, int> _vBatCutoffs = new Dictionary<string, int>
        {
            #region Available V-Bat settings for low voltage cutoff
            { "1.6", 16 },
            { "1.7", 17 },
            { "1.8", 18 },
            { "1.9", 19 },
            { "2.0", 20 },
            { "2.1", 21 },
            { "2.2", 22 },
            { "2.3", 23 },
            { "2.4", 24 },
            { "2.5", 25 },
            #endregion
        };
        /// <summary>
        /// Ten entries from "0.1" to "1.0" with codes 1 to 10. The table has no zero entry, which
        /// matches the pulse-length lower bound of 1.
        /// </summary>
        private static Dictionary<string, int> _pulseLengths = new()
        {
            #region Available pulse length settings
            { "0.1", 1 },
            { "0.2", 2 },
            { "0.3", 3 },
            { "0.4", 4 },
            { "0.5", 5 },
            { "0.6", 6 },
            { "0.7", 7 },
            { "0.8", 8 },
            { "0.9", 9 },
            { "1.0", 10 },
            #endregion
        };
        /// <summary>
        /// Holds 256 entries from "0.0" to "25.5" with codes 0 to 255, covering every value of a
        /// single byte. Each code is the label times ten, for example "3.7" maps to 37.
        /// </summary>
        private static Dictionary<string, int> _offTimes = new()
        {
            #region Available off time settings
            { "0.0", 0 },
            { "0.1", 1 },
            { "0.2", 2 },
            { "0.3", 3 },
            { "0.4", 4 },
            { "0.5", 5 },
            { "0.6", 6 },
            { "0.7", 7 },
            { "0.8", 8 },
            { "0.9", 9 },
            { "1.0", 10 },
            { "1.1", 11 },
            { "1.2", 12 },
            { "1.3", 13 },
            { "1.4", 14 },
            { "1.5", 15 },
            { "1.6", 16 },
            { "1.7", 17 },
            { "1.8", 18 },
            { "1.9", 19 },
            { "2.0", 20 },
            { "2.1", 21 },
            { "2.2", 22 },
            { "2.3", 23 },
            { "2.4", 24 },
            { "2.5", 25 },
            { "2.6", 26 },
            { "2.7", 27 },
            { "2.8", 28 },
            { "2.9", 29 },
            { "3.0", 30 },
            { "3.1", 31 },
            { "3.2", 32 },
            { "3.3", 33 },
            { "3.4", 34 },
            { "3.5", 35 },
            { "3.6", 36 },
            { "3.7", 37 },
            { "3.8", 38 },
            { "3.9", 39 },
            { "4.0", 40 },
            { "4.1", 41 },
            { "4.2", 42 },
            { "4.3", 43 },
            { "4.4", 44 },
            { "4.5", 45 },
            { "4.6", 46 },
            { "4.7", 47 },
            { "4.8", 48 },
            { "4.9", 49 },
            { "5.0", 50 },
            { "5.1", 51 },
            { "5.2", 52 },
            { "5.3", 53 },
            { "5.4", 54 },
            { "5.5", 55 },
            { "5.6", 56 },
            { "5.7", 57 },
            { "5.8", 58 },
            { "5.9", 59 },
            { "6.0", 60 },
            { "6.1", 61 },
            { "6.2", 62 },
            { "6.3", 63 },
            { "6.4", 64 },
            { "6.5", 65 },
            { "6.6", 66 },
            { "6.7", 67 },
            { "6.8", 68 },
            { "6.9", 69 },
            { "7.0", 70 },
            { "7.1", 71 },
            { "7.2", 72 },
            { "7.3", 73 },
            { "7.4", 74 },
            { "7.5", 75 },
            { "7.6", 76 },
            { "7.7", 77 },
            { "7.8", 78 },
            { "7.9", 79 },
            { "8.0", 80 },
            { "8.1", 81 },
            { "8.2", 82 },
            { "8.3", 83 },
            { "8.4", 84 },
            { "8.5", 85 },
            { "8.6", 86 },
            { "8.7", 87 },
            { "8.8", 88 },
            { "8.9", 89 },
            { "9.0", 90 },
            { "9.1", 91 },
            { "9.2", 92 },
            { "9.3", 93 },
            { "9.4", 94 },
            { "9.5", 95 },
            { "9.6", 96 },
            { "9.7", 97 },
            { "9.8", 98 },
            { "9.9", 99 },
            { "10.0", 100 },
            { "10.1", 101 },
            { "10.2", 102 },
            { "10.3", 103 },
            { "10.4", 104 },
            { "10.5", 105 },
            { "10.6", 106 },
            { "10.7", 107 },
            { "10.8", 108 },
            { "10.9", 109 },
            { "11.0", 110 },
            { "11.1", 111 },
            { "11.2", 112 },
            { "11.3", 113 },
            { "11.4", 114 },
            { "11.5", 115 },
            { "11.6", 116 },
            { "11.7", 117 },
            { "11.8", 118 },
            { "11.9", 119 },
            { "12.0", 120 },
            { "12.1", 121 },
            { "12.2", 122 },
            { "12.3", 123 },
            { "12.4", 124 },
            { "12.5", 125 },
            { "12.6", 126 },
            { "12.7", 127 },
            { "12.8", 128 },
            { "12.9", 129 },
            { "13.0", 130 },
            { "13.1", 131 },
            { "13.2", 132 },
            { "13.3", 133 },
            { "13.4", 134 },
            { "13.5", 135 },
            { "13.6", 136 },
            { "13.7", 137 },
            { "13.8", 138 },
            { "13.9", 139 },
            { "14.0", 140 },
            { "14.1", 141 },
            { "14.2", 142 },
            { "14.3", 143 },
            { "14.4", 144 },
            { "14.5", 145 },
            { "14.6", 146 },
            { "14.7", 147 },
            { "14.8", 148 },
            { "14.9", 149 },
            { "15.0", 150 },
            { "15.1", 151 },
            { "15.2", 152 },
            { "15.3", 153 },
            { "15.4", 154 },
            { "15.5", 155 },
            { "15.6", 156 },
            { "15.7", 157 },
            { "15.8", 158 },
            { "15.9", 159 },
            { "16.0", 160 },
            { "16.1", 161 },
            { "16.2", 162 },
            { "16.3", 163 },
            { "16.4", 164 },
            { "16.5", 165 },
            { "16.6", 166 },
            { "16.7", 167 },
            { "16.8", 168 },
            { "16.9", 169 },
            { "17.0", 170 },
            { "17.1", 171 },
            { "17.2", 172 },
            { "17.3", 173 },
            { "17.4", 174 },
            { "17.5", 175 },
            { "17.6", 176 },
            { "17.7", 177 },
            { "17.8", 178 },
            { "17.9", 179 },
            { "18.0", 180 },
            { "18.1", 181 },
            { "18.2", 182 },
            { "18.3", 183 },
            { "18.4", 184 },
            { "18.5", 185 },
            { "18.6", 186 },
            { "18.7", 187 },
            { "18.8", 188 },
            { "18.9", 189 },
            { "19.0", 190 },
            { "19.1", 191 },
            { "19.2", 192 },
            { "19.3", 193 },
            { "19.4", 194 },
            { "19.5", 195 },
            { "19.6", 196 },
            { "19.7", 197 },
            { "19.8", 198 },
            { "19.9", 199 },
            { "20.0", 200 },
            { "20.1", 201 },
            { "20.2", 202 },
            { "20.3", 203 },
            { "20.4", 204 },
            { "20.5", 205 },
            { "20.6", 206 },
            { "20.7", 207 },
            { "20.8", 208 },
            { "20.9", 209 },
            { "21.0", 210 },
            { "21.1", 211 },
            { "21.2", 212 },
            { "21.3", 213 },
            { "21.4", 214 },
            { "21.5", 215 },
            { "21.6", 216 },
            { "21.7", 217 },
            { "21.8", 218 },
            { "21.9", 219 },
            { "22.0", 220 },
            { "22.1", 221 },
            { "22.2", 222 },
            { "22.3", 223 },
            { "22.4", 224 },
            { "22.5", 225 },
            { "22.6", 226 },
            { "22.7", 227 },
            { "22.8", 228 },
            { "22.9", 229 },
            { "23.0", 230 },
            { "23.1", 231 },
            { "23.2", 232 },
            { "23.3", 233 },
            { "23.4", 234 },
            { "23.5", 235 },
            { "23.6", 236 },
            { "23.7", 237 },
            { "23.8", 238 },
            { "23.9", 239 },
            { "24.0", 240 },
            { "24.1", 241 },
            { "24.2", 242 },
            { "24.3", 243 },
            { "24.4", 244 },
            { "24.5", 245 },
            { "24.6", 246 },
            { "24.7", 247 },
            { "24.8", 248 },
            { "24.9", 249 },
            { "25.0", 250 },
            { "25.1", 251 },
            { "25.2", 252 },
            { "25.3", 253 },
            { "25.4", 254 },
            { "25.5", 255 },
            #endregion
        };
        /// <summary>
        /// Word labels mapped to 0, 1 and 2. "Custom" takes code 0, the lower bound of PowerMode.
        /// </summary>
        private static Dictionary<string, int> _powerModes = new Dictionary<string, int>
        {
            #region Available Power Output modes
            { "Custom", 0 },
            { "Standard", 1 },
            { "High", 2 },
            #endregion
        };
        /// <summary>
        /// Code 0 carries the word label "Cont"; the labels "1" through "10" map to codes equal to
        /// themselves.
        /// </summary>
        private static Dictionary<string, int> _pulseRates = new Dictionary<string, int>
        {
            #region Available pulse rates
            { "Cont", 0 },
            { "1", 1 },
            { "2", 2 },
            { "3", 3 },
            { "4", 4 },
            { "5", 5 },
            { "6", 6 },
            { "7", 7 },
            { "8", 8 },
            { "9", 9 },
            { "10", 10 },
            #endregion
        };
        /// <summary>
        /// A two-value switch: "Disabled" is 0 and "Enabled" is 1, matching LogEnable's bounds.
        /// </summary>
        private static Dictionary<string, int> _logDataEN = new Dictionary<string, int>
        {
            #region Available values to enable/disable log data storage
            { "Disabled", 0 },
            { "Enabled", 1 },
            #endregion
        };
        /// <summary>
        /// Two choices whose codes 0 and 1 match RegulationType's bounds.
        /// </summary>
        private static Dictionary<string, int> _regulationTypes = new Dictionary<string, int>
        {
            #region Available values for output regulation type (current/power);
            { "Current", 0 },
            { "Power", 1 },
            #endregion
        };
        /// <summary>
        /// Two choices whose codes 0 and 1 match CellType's bounds.
        /// </summary>
        private static Dictionary<string, int> _cellTypes = new Dictionary<string, int>
        {
            #region Available values for selected battery type
            { "Alkaline", 0 },
            { "Lithium", 1 },
            #endregion
        };
        #endregion
    }
}
