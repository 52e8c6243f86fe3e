/*
 * Describes the register map of one Modbus transmitter model as data rather than logic: every
 * coil, input register and holding register the program can address becomes a TxSettingModel entry
 * in TxSettings, keyed by a Setting enum member name. The static string-to-int dictionaries are
 * built when the type is first initialized, before any instance exists. They pair display text
 * with the raw number held in a register, and settings that use one point at it through
 * RangeDictionary with CustomRangeRequired set. The constructor fills TxSettings once, in the
 * order coils, input registers, holding registers. Each entry records the register kind, its
 * address, the byte of the 16-bit word it uses where that applies, integer bounds or a string
 * length, and an access level. FrequencyOffset is worked out from the first key of the frequency
 * table, and many pairs of 8-bit settings share one address, split into low and high byte.
 */
using ZenriNix.DataModels;
using ZenriNix.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// Register descriptions and settings for DorneLin50 EM-Link transmitter firmware v1.x.z
    /// using protocol Modbus
    /// </summary>
    public class MB_DorneLin50 : ITransmitter
    {
        /// <summary>
        /// Serial protocol type for this transmitter
        /// </summary>
        new public ProtocolType SerialProtocolType { get; } = ProtocolType.Modbus;

        /// <summary>
        /// Define register address strings and related attributes
        /// </summary>
        new public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();

        #region Device Specific Dictionaries

        /// <summary>
        /// Labels for the DeviceTypes holding byte. The raw values are 0, 1, 2 and 6, which is not
        /// a contiguous run, so a raw byte such as 3 has no label here even though the DeviceTypes
        /// entry allows 0 to 255. Like every dictionary in this class it is a static collection
        /// initializer, so a repeated key would throw ArgumentException during type initialization,
        /// before any constructor runs.
        /// </summary>
        private static Dictionary<string, int> _deviceTypes = new Dictionary<string, int>()
        {
            { "N/A", 0 },
            { "100 Bar", 1 },
            { "200 Bar", 2 },
            { "600 Bar", 6 }
        };

        #endregion Device Specific Dictionaries

        #region Default Dictionaries

        /// <summary>
        /// Frequency labels run from "10.0" to "30.0" in steps of 0.1 and map to raw 0 to 200, so
        /// raw = label × 10 − 100; for "12.5", 125 − 100 = 25. That span matches the Frequency
        /// entry's bounds of 0 and 200 and fits the single low byte the setting uses.
        /// FrequencyOffset is read from this table's first key: "10.0" with the dot removed parses
        /// to 100. The table is static, so it exists before the instance initializer of
        /// FrequencyOffset reads it. A different first entry changes the offset, and a first key
        /// that is not all digits once the dot is removed makes construction throw FormatException.
        /// </summary>
        private static Dictionary<string, int> _frequencies = new Dictionary<string, int>()
        {
            { "10.0", 0 },
            { "10.1", 1 },
            { "10.2", 2 },
            { "10.3", 3 },
            { "10.4", 4 },
            { "10.5", 5 },
            { "10.6", 6 },
            { "10.7", 7 },
            { "10.8", 8 },
            { "10.9", 9 },
            { "11.0", 10 },
            { "11.1", 11 },
            { "11.2", 12 },
            { "11.3", 13 },
            { "11.4", 14 },
            { "11.5", 15 },
            { "11.6", 16 },
            { "11.7", 17 },
            { "11.8", 18 },
            { "11.9", 19 },
            { "12.0", 20 },
            { "12.1", 21 },
            { "12.2", 22 },
            { "12.3", 23 },
            { "12.4", 24 },
            { "12.5", 25 },
            { "12.6", 26 },
            { "12.7", 27 },
            { "12.8", 28 },
            { "12.9", 29 },
            { "13.0", 30 },
            { "13.1", 31 },
            { "13.2", 32 },
            { "13.3", 33 },
            { "13.4", 34 },
            { "13.5", 35 },
            { "13.6", 36 },
            { "13.7", 37 },
            { "13.8", 38 },
            { "13.9", 39 },
            { "14.0", 40 },
            { "14.1", 41 },
            { "14.2", 42 },
            { "14.3", 43 },
            { "14.4", 44 },
            { "14.5", 45 },
            { "14.6", 46 },
            { "14.7", 47 },
            { "14.8", 48 },
            { "14.9", 49 },
            { "15.0", 50 },
            { "15.1", 51 },
            { "15.2", 52 },
            { "15.3", 53 },
            { "15.4", 54 },
            { "15.5", 55 },
            { "15.6", 56 },
            { "15.7", 57 },
            { "15.8", 58 },
            { "15.9", 59 },
            { "16.0", 60 },
            { "16.1", 61 },
            { "16.2", 62 },
            { "16.3", 63 },
            { "16.4", 64 },
            { "16.5", 65 },
            { "16.6", 66 },
            { "16.7", 67 },
            { "16.8", 68 },
            { "16.9", 69 },
            { "17.0", 70 },
            { "17.1", 71 },
            { "17.2", 72 },
            { "17.3", 73 },
            { "17.4", 74 },
            { "17.5", 75 },
            { "17.6", 76 },
            { "17.7", 77 },
            { "17.8", 78 },
            { "17.9", 79 },
            { "18.0", 80 },
            { "18.1", 81 },
            { "18.2", 82 },
            { "18.3", 83 },
            { "18.4", 84 },
            { "18.5", 85 },
            { "18.6", 86 },
            { "18.7", 87 },
            { "18.8", 88 },
            { "18.9", 89 },
            { "19.0", 90 },
            { "19.1", 91 },
            { "19.2", 92 },
            { "19.3", 93 },
            { "19.4", 94 },
            { "19.5", 95 },
            { "19.6", 96 },
            { "19.7", 97 },
            { "19.8", 98 },
            { "19.9", 99 },
            { "20.0", 100 },
            { "20.1", 101 },
            { "20.2", 102 },
            { "20.3", 103 },
            { "20.4", 104 },
            { "20.5", 105 },
            { "20.6", 106 },
            { "20.7", 107 },
            { "20.8", 108 },
            { "20.9", 109 },
            { "21.0", 110 },
            { "21.1", 111 },
            { "21.2", 112 },
            { "21.3", 113 },
            { "21.4", 114 },
            { "21.5", 115 },
            { "21.6", 116 },
            { "21.7", 117 },
            { "21.8", 118 },
            { "21.9", 119 },
            { "22.0", 120 },
            { "22.1", 121 },
            { "22.2", 122 },
            { "22.3", 123 },
            { "22.4", 124 },
            { "22.5", 125 },
            { "22.6", 126 },
            { "22.7", 127 },
            { "22.8", 128 },
            { "22.9", 129 },
            { "23.0", 130 },
            { "23.1", 131 },
            { "23.2", 132 },
            { "23.3", 133 },
            { "23.4", 134 },
            { "23.5", 135 },
            { "23.6", 136 },
            { "23.7", 137 },
            { "23.8", 138 },
            { "23.9", 139 },
            { "24.0", 140 },
            { "24.1", 141 },
            { "24.2", 142 },
            { "24.3", 143 },
            { "24.4", 144 },
            { "24.5", 145 },
            { "24.6", 146 },
            { "24.7", 147 },
            { "24.8", 148 },
            { "24.9", 149 },
            { "25.0", 150 },
            { "25.1", 151 },
            { "25.2", 152 },
            { "25.3", 153 },
            { "25.4", 154 },
            { "25.5", 155 },
            { "25.6", 156 },
            { "25.7", 157 },
            { "25.8", 158 },
            { "25.9", 159 },
            { "26.0", 160 },
            { "26.1", 161 },
            { "26.2", 162 },
            { "26.3", 163 },
            { "26.4", 164 },
            { "26.5", 165 },
            { "26.6", 166 },
            { "26.7", 167 },
            { "26.8", 168 },
            { "26.9", 169 },
            { "27.0", 170 },
            { "27.1", 171 },
            { "27.2", 172 },
            { "27.3", 173 },
            { "27.4", 174 },
            { "27.5", 175 },
            { "27.6", 176 },
            { "27.7", 177 },
            { "27.8", 178 },
            { "27.9", 179 },
            { "28.0", 180 },
            { "28.1", 181 },
            { "28.2", 182 },
            { "28.3", 183 },
            { "28.4", 184 },
            { "28.5", 185 },
            { "28.6", 186 },
            { "28.7", 187 },
            { "28.8", 188 },
            { "28.9", 189 },
            { "29.0", 190 },
            { "29.1", 191 },
            { "29.2", 192 },
            { "29.3", 193 },
            { "29.4", 194 },
            { "29.5", 195 },
            { "29.6", 196 },
            { "29.7", 197 },
            { "29.8", 198 },
            { "29.9", 199 },
            { "30.0", 200 }
        };

        private static Dictionary<string, int> _currentLimits = new Dictionary<string, int>()
        {
            { "300mA", 512 }
        };

        /// <summary>
        /// Holds only two labels, "1" and "4", each mapped to its own number. The DCOFrequency
        /// entry's bounds of 1 and 4 are exactly these two values, while raw 2 and 3 lie inside the
        /// bounds but have no label here.
        /// </summary>
        private static Dictionary<string, int> _dcoFrequencies = new Dictionary<string, int>()
        {
            { "1", 1 },
            { "4", 4 }
        };

        /// <summary>
        /// Labels for the PowerMode byte: raw 0 "User", 1 "Cal Low", 2 "Cal High". These are the
        /// same 0 to 2 bounds the PowerMode entry declares.
        /// </summary>
        private static Dictionary<string, int> _powerModes = new Dictionary<string, int>()
        {
            { "User", 0 },
            { "Cal Low", 1 },
            { "Cal High", 2 }
        };

        /// <summary>
        /// Pulse rate labels shared by PulseRate1 and PulseRate2. Raw 0 is labelled "Cont" rather
        /// than a digit, and raw 1 to 10 are labelled with their own numbers, which gives the 0 to
        /// 10 bounds both entries use. One static instance backs both settings, so an edit here
        /// changes the labels of both.
        /// </summary>
        private static Dictionary<string, int> _pulseRates = new Dictionary<string, int>()
        {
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
            { "10", 10 }
        };

        /// <summary>
        /// Battery cutoff labels in tenths, raw = label × 10, from "1.6" (16) up to "20.0" (200),
        /// the same 16 and 200 bounds the BatteryCutoff entry sets. Keys are compared as exact
        /// strings by the default comparer, so "2" would not find "2.0", and the text must use "."
        /// as the decimal mark.
        /// </summary>
        private static Dictionary<string, int> _vBatCutoffs = new Dictionary<string, int>()
        {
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
            { "20.0", 200 }
        };

        /// <summary>
        /// Pulse length labels shared by PulseLength1 and PulseLength2: "0.1" to "1.0" map to raw 1
        /// to 10, again label × 10. The table has no raw 0, and both entries set IntMinValue to 1
        /// to match.
        /// </summary>
        private static Dictionary<string, int> _pulseLengths = new Dictionary<string, int>()
        {
            { "0.1", 1 },
            { "0.2", 2 },
            { "0.3", 3 },
            { "0.4", 4 },
            { "0.5", 5 },
            { "0.6", 6 },
            { "0.7", 7 },
            { "0.8", 8 },
            { "0.9", 9 },
            { "1.0", 10 }
        };
        /// <summary>
        /// Off time labels shared by OffTime1 and OffTime2: "0.0" to "25.5" map to raw 0 to 255
        /// (label × 10). That covers every value one byte can hold, so any raw byte in those
        /// positions has a label; raw 37, for example, is "3.7".
        /// </summary>
        private static Dictionary<string, int> _offTimes = new Dictionary<string, int>()
        {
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
            { "25.5", 255 }
        };

        #endregion Default Dictionaries

        #region Data Log Dictionaries

        /// <summary>
        /// Labels for the LogEnable coil: raw 0 "Disabled" and raw 1 "Enabled", the only two states
        /// a coil carries.
        /// </summary>
        private static Dictionary<string, int> _logDataEN = new Dictionary<string, int>()
        {
            { "Disabled", 0 },
            { "Enabled", 1 }
        };

        #endregion Data Log Dictionaries

        #region Setup Page Dictionaries

        /// <summary>
        /// Labels for the RegulationType coil at address 1: raw 0 is "Current" and raw 1 is
        /// "Power".
        /// </summary>
        private static Dictionary<string, int> _regulationTypes = new Dictionary<string, int>()
        {
            { "Current", 0 },
            { "Power", 1 }
        };

        /// <summary>
        /// Labels for the CellType coil at address 2: raw 0 "Alkaline" and raw 1 "Lithium".
        /// </summary>
        private static Dictionary<string, int> _cellTypes = new Dictionary<string, int>()
        {
            { "Alkaline", 0 },
            { "Lithium", 1 }
        };

        #endregion Setup Page Dictionaries

        /// <summary>
        /// Number to offset the frequency represented in the GUI as an int * 10
        /// </summary>
        new public int FrequencyOffset { get; } =
            int.Parse(_frequencies.Keys.First().Replace(".", ""));

        /// <summary>
        /// Default constructor
        /// </summary>
        public MB_DorneLin50()
        {
            #region Coils

            // TxSettings is created by its property initializer before this constructor body runs,
            // so the Add calls never meet a null dictionary. Coil entries fill addresses 0 to 15
            // with no gaps. Each is one bit, so every coil uses bounds 0 and 1 and sets no
            // RegisterByte. Keys come from the Setting member name through ToString, and
            // Dictionary.Add throws ArgumentException if two entries give the same name, so each
            // Setting member can appear only once. LogEnable at coil 0 takes its two labels from
            // _logDataEN through the CustomRangeRequired and RangeDictionary pair.
            TxSettings.Add(Setting.LogEnable.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 0,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    CustomRangeRequired = true,
                    RangeDictionary = _logDataEN,
                    AccessLevel = AccessLevel.Manufacture
                });

            // RegulationType uses coil 1 and takes its labels from _regulationTypes. Every entry
            // in this constructor that has a RangeDictionary also sets CustomRangeRequired to
            // true, and none sets one without the other.
            TxSettings.Add(Setting.RegulationType.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 1,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    CustomRangeRequired = true,
                    RangeDictionary = _regulationTypes,
                    AccessLevel = AccessLevel.Manufacture
                });

            // CellType takes coil 2, labelled Alkaline or Lithium by _cellTypes. It is the third
            // consecutive coil with Manufacture access.
            TxSettings.Add(Setting.CellType.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 2,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    CustomRangeRequired = true,
                    RangeDictionary = _cellTypes,
                    AccessLevel = AccessLevel.Manufacture
                });

            // EraseLog at coil 3 has AccessLevel.ReadOnly and no label table, unlike the three
            // coils before it, so its value is the plain 0 or 1 of the bit.
            TxSettings.Add(Setting.EraseLog.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 3,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // ConnectionStatus takes coil 4 with Customer access. Without a RangeDictionary, its
            // state is the unlabelled 0 or 1 of the coil.
            TxSettings.Add(Setting.ConnectionStatus.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 4,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Customer
                });

            // WriteToFlash at coil 5 is the last named coil before the spare block. It too has
            // Customer access and plain 0 to 1 bounds.
            TxSettings.Add(Setting.WriteToFlash.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 5,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Customer
                });

            // Coils 6 to 15 are ten spares numbered in reverse: SpareCoil_10 takes address 6, and
            // the name number falls by one as the address rises by one, so name number plus
            // address is 16 throughout. All ten have Debug access. RegisterAdd, not the enum name,
            // carries the coil number, so a renamed or reordered spare must keep its address
            // value.
            TxSettings.Add(Setting.SpareCoil_10.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 6,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_9 at coil 7 (9 + 7 = 16), the second of the Debug-only spare bits.
            TxSettings.Add(Setting.SpareCoil_9.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 7,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_8 at coil 8, where the name number and the address coincide in this
            // reversed run (8 + 8 = 16).
            TxSettings.Add(Setting.SpareCoil_8.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 8,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_7 at coil 9 (7 + 9 = 16), another single bit bounded 0 to 1.
            TxSettings.Add(Setting.SpareCoil_7.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 9,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_6 at coil 10 (6 + 10 = 16), keeping the downward numbering of the spare
            // block.
            TxSettings.Add(Setting.SpareCoil_6.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 10,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_5 at coil 11 (5 + 11 = 16), Debug access like the other spares.
            TxSettings.Add(Setting.SpareCoil_5.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 11,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_4 at coil 12 (4 + 12 = 16).
            TxSettings.Add(Setting.SpareCoil_4.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 12,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_3 at coil 13 (3 + 13 = 16).
            TxSettings.Add(Setting.SpareCoil_3.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 13,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_2 at coil 14 (2 + 14 = 16).
            TxSettings.Add(Setting.SpareCoil_2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 14,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_1 takes coil 15, the sixteenth coil counting from 0 and the highest coil
            // address in this map.
            TxSettings.Add(Setting.SpareCoil_1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 15,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            #endregion Coils

            #region Input Registers

            // Input register entries start here; Modbus input registers are readable only.
            // FirmwareVersion is a string of at most 8 characters at address 0. At two bytes per
            // 16-bit register, 8 characters fill registers 0 to 3, and the next input entry starts
            // at 4. As text it has no integer bounds and no RegisterByte.
            TxSettings.Add(Setting.FirmwareVersion.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.String,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 0,
                    MaxStringLength = 8,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // Input registers 4 to 7 each hold two 8-bit spares, low byte first. SpareInput8bit_8
            // is the low byte of register 4 and _7 its high byte, counting down to _1 in the high
            // byte of register 7. For a register holding 0x1234, the low byte is 0x34 and the high
            // byte 0x12. These spares set no IntMinValue or IntMaxValue, so those keep whatever
            // defaults TxSettingModel gives them.
            TxSettings.Add(Setting.SpareInput8bit_8.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 4,
                    RegisterByte = RegisterByte.LowByte,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of input register 4, paired with SpareInput8bit_8 in the low byte. Two
            // entries on one address differ only by RegisterByte, so both must keep the same
            // address and opposite halves.
            TxSettings.Add(Setting.SpareInput8bit_7.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 4,
                    RegisterByte = RegisterByte.HighByte,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput8bit_6 starts the second shared word as the low byte of input register 5,
            // two names per address with the name number falling as the address rises.
            TxSettings.Add(Setting.SpareInput8bit_6.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 5,
                    RegisterByte = RegisterByte.LowByte,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of input register 5, completing that word alongside SpareInput8bit_6.
            TxSettings.Add(Setting.SpareInput8bit_5.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 5,
                    RegisterByte = RegisterByte.HighByte,
                    AccessLevel = AccessLevel.Debug
                });

            // Low byte of input register 6; its high-byte partner is SpareInput8bit_3.
            TxSettings.Add(Setting.SpareInput8bit_4.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 6,
                    RegisterByte = RegisterByte.LowByte,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of input register 6, paired with SpareInput8bit_4.
            TxSettings.Add(Setting.SpareInput8bit_3.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 6,
                    RegisterByte = RegisterByte.HighByte,
                    AccessLevel = AccessLevel.Debug
                });

            // Low byte of input register 7, the last register of the 8-bit spare block.
            TxSettings.Add(Setting.SpareInput8bit_2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 7,
                    RegisterByte = RegisterByte.LowByte,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of input register 7. The next entry, at address 8, switches to whole-word
            // values.
            TxSettings.Add(Setting.SpareInput8bit_1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 7,
                    RegisterByte = RegisterByte.HighByte,
                    AccessLevel = AccessLevel.Debug
                });

            // ReadVBat reads the whole 16-bit word at input register 8, so its raw value can span
            // 0 to 65535. It has Manufacture access, and no label table is attached to convert it.
            TxSettings.Add(Setting.ReadVBat.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 8,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Manufacture
                });

            // LogSize is the whole word at input register 9, marked ReadOnly and without bounds or
            // labels.
            TxSettings.Add(Setting.LogSize.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 9,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // Input registers 10 to 17 are eight whole-word spares, numbered downward from
            // SpareInput16bit_8 at 10 to SpareInput16bit_1 at 17, so name number plus address is
            // 18 in each. All have Debug access.
            TxSettings.Add(Setting.SpareInput16bit_8.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 10,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_7 at input register 11 (7 + 11 = 18).
            TxSettings.Add(Setting.SpareInput16bit_7.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 11,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_6 at input register 12 (6 + 12 = 18).
            TxSettings.Add(Setting.SpareInput16bit_6.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 12,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_5 at input register 13 (5 + 13 = 18).
            TxSettings.Add(Setting.SpareInput16bit_5.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 13,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_4 at input register 14 (4 + 14 = 18).
            TxSettings.Add(Setting.SpareInput16bit_4.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 14,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_3 at input register 15 (3 + 15 = 18).
            TxSettings.Add(Setting.SpareInput16bit_3.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 15,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_2 at input register 16 (2 + 16 = 18).
            TxSettings.Add(Setting.SpareInput16bit_2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 16,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_1 at input register 17, the highest input register address in this
            // map.
            TxSettings.Add(Setting.SpareInput16bit_1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 17,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            #endregion Input Registers

            #region Holding Registers

            // Holding register entries start here; these are the Modbus registers the protocol
            // allows to be written. SerialNo is an 8-character string covering holding registers 0
            // to 3 (8 characters ÷ 2 per register = 4 registers). A MaxStringLength above 8 would
            // reach address 4, which Frequency and PowerMode already share.
            TxSettings.Add(Setting.SerialNo.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.String,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 0,
                    MaxStringLength = 8,
                    AccessLevel = AccessLevel.Manufacture
                });

            // Frequency is the low byte of holding register 4, labelled through _frequencies. Its
            // raw 0 to 200 fits in one byte, which leaves the high byte for PowerMode. A frequency
            // of 15.3 written as 153 (ten times the value) minus FrequencyOffset (100) gives raw
            // 53, the value _frequencies stores for "15.3".
            TxSettings.Add(Setting.Frequency.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 4,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 200,
                    CustomRangeRequired = true,
                    RangeDictionary = _frequencies,
                    AccessLevel = AccessLevel.Customer
                });

            // PowerMode takes the high byte of register 4, so one word at that address carries
            // both settings. With Frequency raw 53 and PowerMode raw 2 the register word is 2 ×
            // 256 + 53 = 565.
            TxSettings.Add(Setting.PowerMode.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 4,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 2,
                    CustomRangeRequired = true,
                    RangeDictionary = _powerModes,
                    AccessLevel = AccessLevel.Manufacture
                });

            // PulseRate1 and PulseRate2 take the low and high bytes of holding register 5. Both
            // use _pulseRates, so raw 0 shows as "Cont" for either one.
            TxSettings.Add(Setting.PulseRate1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 5,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 10,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseRates,
                    AccessLevel = AccessLevel.Customer
                });

            // The high-byte twin of PulseRate1, with the same 0 to 10 bounds, labels and Customer
            // access.
            TxSettings.Add(Setting.PulseRate2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 5,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 10,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseRates,
                    AccessLevel = AccessLevel.Customer
                });

            // PulseLength1 is the low byte of register 6, bounded 1 to 10 to match _pulseLengths,
            // which has no entry for 0. Registers 5 to 8 all follow the same pattern: setting 1 in
            // the low byte, setting 2 in the high byte.
            TxSettings.Add(Setting.PulseLength1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 6,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 1,
                    IntMaxValue = 10,
                    AccessLevel = AccessLevel.Customer,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseLengths
                });

            // High byte of register 6; it mirrors PulseLength1 apart from RegisterByte.
            TxSettings.Add(Setting.PulseLength2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 6,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 1,
                    IntMaxValue = 10,
                    AccessLevel = AccessLevel.Customer,
                    CustomRangeRequired = true,
                    RangeDictionary = _pulseLengths
                });

            // OnCycles1 is the low byte of register 7, bounded 4 to 255, which leaves out raw 0 to
            // 3. It has no label table. Its ReadOnly access level is set per setting here,
            // independent of the holding register kind.
            TxSettings.Add(Setting.OnCycles1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 7,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 4,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // OnCycles2, the high byte of register 7, repeats OnCycles1's 4 to 255 bounds and
            // ReadOnly access.
            TxSettings.Add(Setting.OnCycles2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 7,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 4,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // OffTime1 is the low byte of register 8 with the full byte range 0 to 255, and
            // _offTimes labels every one of those values, from "0.0" to "25.5".
            TxSettings.Add(Setting.OffTime1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 8,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.ReadOnly,
                    CustomRangeRequired = true,
                    RangeDictionary = _offTimes
                });

            // High-byte twin of OffTime1, sharing the same _offTimes instance, bounds and ReadOnly
            // access.
            TxSettings.Add(Setting.OffTime2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 8,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.ReadOnly,
                    CustomRangeRequired = true,
                    RangeDictionary = _offTimes
                });

            // SwitchOnDelay is the low byte of register 9, bounded 0 to 90 with no labels, so it
            // is handled as a plain number.
            TxSettings.Add(Setting.SwitchOnDelay.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 9,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 90,
                    AccessLevel = AccessLevel.Customer
                });

            // ModbusAddress, the high byte of register 9, is limited to 1 to 247, the individual
            // device address range of Modbus serial lines. Address 0 is broadcast and 248 to 255
            // are reserved, so both fall outside these bounds. The setting has Debug access.
            TxSettings.Add(Setting.ModbusAddress.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 9,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 1,
                    IntMaxValue = 247,
                    AccessLevel = AccessLevel.Debug
                });

            // OnTimex10Multiplier is the low byte of register 10, bounded 0 to 150 with no label
            // table.
            TxSettings.Add(Setting.OnTimex10Multiplier.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 10,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 150,
                    AccessLevel = AccessLevel.Manufacture
                });

            // BatteryCutoff takes the high byte of register 10 and uses _vBatCutoffs. Its bounds
            // of 16 and 200 are exactly that table's first and last raw values, so every in-bounds
            // raw value has a label; 125, for example, is "12.5".
            TxSettings.Add(Setting.BatteryCutoff.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 10,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 16, // 32 = 3.2, etc
                    IntMaxValue = 200,
                    AccessLevel = AccessLevel.Manufacture,
                    CustomRangeRequired = true,
                    RangeDictionary = _vBatCutoffs
                });

            // ModIndexLimit is the low byte of register 11, bounded 0 to 186 with no labels.
            TxSettings.Add(Setting.ModIndexLimit.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 11,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 186,
                    AccessLevel = AccessLevel.Manufacture
                });
            // DCOFrequency takes the high byte of register 11 with the two-entry _dcoFrequencies
            // table.
            TxSettings.Add(Setting.DCOFrequency.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 11,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 1, // 1,4
                    IntMaxValue = 4,
                    CustomRangeRequired = true,
                    RangeDictionary = _dcoFrequencies,
                    AccessLevel = AccessLevel.Manufacture
                });

            // DeviceFitted, DeviceEnabled, DeviceLatching and DeviceTypes fill registers 12 and
            // 13, one byte each, all with Manufacture access. DeviceFitted, the low byte of 12,
            // accepts any byte value from 0 to 255.
            TxSettings.Add(Setting.DeviceFitted.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 12,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Manufacture
                });

            // DeviceEnabled is the high byte of register 12 and shares the word with DeviceFitted,
            // with the same unlabelled 0 to 255 range.
            TxSettings.Add(Setting.DeviceEnabled.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 12,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Manufacture
                });

            // DeviceLatching is the low byte of register 13, again a full byte range with no label
            // table.
            TxSettings.Add(Setting.DeviceLatching.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 13,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Manufacture
                });

            // DeviceTypes, the high byte of register 13, is bounded 0 to 255 but labelled by
            // _deviceTypes, which holds only 0, 1, 2 and 6.
            TxSettings.Add(Setting.DeviceTypes.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 13,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    CustomRangeRequired = true,
                    RangeDictionary = _deviceTypes,
                    AccessLevel = AccessLevel.Manufacture
                });

            // Holding registers 14 to 16 hold six 8-bit spares with Debug access, counting down
            // from SpareHolding8bit_6 in the low byte of 14 to SpareHolding8bit_1 in the high byte
            // of 16. Unlike the input-register spares, these set explicit 0 to 255 bounds.
            TxSettings.Add(Setting.SpareHolding8bit_6.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 14,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of register 14, sharing that word with SpareHolding8bit_6.
            TxSettings.Add(Setting.SpareHolding8bit_5.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 14,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

            // Low byte of register 15; its partner in the high byte is SpareHolding8bit_3.
            TxSettings.Add(Setting.SpareHolding8bit_4.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 15,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of register 15, paired with SpareHolding8bit_4.
            TxSettings.Add(Setting.SpareHolding8bit_3.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 15,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

            // Low byte of register 16, the last shared word in the holding map.
            TxSettings.Add(Setting.SpareHolding8bit_2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 16,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

            // High byte of register 16. From address 17 on, every holding entry is a whole word.
            TxSettings.Add(Setting.SpareHolding8bit_1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 16,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

            // ConfigValue_L and ConfigValue_H are whole words at registers 17 and 18. Each is
            // bounded by ushort.MaxValue (65535), the largest value one 16-bit register holds, and
            // each is its own entry in TxSettings.
            TxSettings.Add(Setting.ConfigValue_L.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 17,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = ushort.MaxValue,
                    AccessLevel = AccessLevel.Manufacture
                });

            // ConfigValue_H is the whole word at register 18, right after ConfigValue_L, with the
            // same 0 to 65535 bounds and Manufacture access.
            TxSettings.Add(Setting.ConfigValue_H.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 18,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = ushort.MaxValue,
                    AccessLevel = AccessLevel.Manufacture
                });

            // Registers 19 to 24 hold three PHystUpper and PHystLower pairs numbered 0 to 2, each
            // a whole word bounded 0 to 2000. The pair numbered 0, at registers 19 and 20, is
            // ReadOnly, while pairs 1 and 2 have Manufacture access.
            TxSettings.Add(Setting.PHystUpper0.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 19,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0, 
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // PHystLower0 at register 20 closes the ReadOnly pair begun by PHystUpper0.
            TxSettings.Add(Setting.PHystLower0.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 20,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // PHystUpper1 at register 21, the first pair with Manufacture access.
            TxSettings.Add(Setting.PHystUpper1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 21,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.Manufacture
                });

            // PHystLower1 at register 22, paired with PHystUpper1 and bounded 0 to 2000.
            TxSettings.Add(Setting.PHystLower1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 22,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.Manufacture
                });

            // PHystUpper2 at register 23, the upper word of the third pair.
            TxSettings.Add(Setting.PHystUpper2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 23,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.Manufacture
                });

            // PHystLower2 at register 24, the last of the six hysteresis words.
            TxSettings.Add(Setting.PHystLower2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 24,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0, 
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.Manufacture
                });

            // DPTPressure is a whole-word setting at register 27, bounded by ushort.MaxValue. No
            // entry in this table claims registers 25 or 26.
            TxSettings.Add(Setting.DPTPressure.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 27,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = ushort.MaxValue,
                    AccessLevel = AccessLevel.Manufacture
                });

            // Holding registers 28 to 30 are three whole-word spares with Debug access,
            // SpareHolding16bit_3 first, so name number plus address is 31 for each.
            TxSettings.Add(Setting.SpareHolding16bit_3.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 28,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = ushort.MaxValue,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareHolding16bit_2 at register 29 (2 + 29 = 31), bounded by ushort.MaxValue like
            // its neighbours.
            TxSettings.Add(Setting.SpareHolding16bit_2.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 29,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = ushort.MaxValue,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareHolding16bit_1 at register 30 is the highest holding address in this map and
            // the last entry added to TxSettings.
            TxSettings.Add(Setting.SpareHolding16bit_1.ToString(),
                new TxSettingModel()
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 30,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = ushort.MaxValue,
                    AccessLevel = AccessLevel.Debug
                });

            #endregion Holding Registers
        }
    }
}
