/*
 * Describes one Modbus device model to the rest of the program as a table of settings. Each
 * setting is tied to a register space, an address, a part of the register, a declared range and an
 * access level. Constructing the class fills TxSettings, keyed by Setting enum name, with one
 * TxSettingModel per setting. Coils carry single bits, input registers carry read-only strings and
 * words, and holding registers carry a serial string, paired byte settings and full words. Static
 * label tables turn raw codes into display strings and are attached to the settings that use them.
 * A separate static path estimates battery life by passing its arguments to one shared
 * BatteryLifeCalculator built from fixed reference constants.
 */
using System.Collections.Generic;
using System.Linq;
using ZenriNix.DataModels;
using ZenriNix.Interfaces;
using ZenriNix.Helpers;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// Implements ITransmitter for this model. The label tables, constants and calculator are
    /// static, so every instance shares them. Only TxSettings and FrequencyOffset belong to an
    /// instance, and each constructor call builds its own TxSettings from scratch. Creating several
    /// instances therefore repeats the register map, but the label dictionaries handed to the
    /// settings are the same static objects each time.
    /// </summary>
    public class MB2_DorneLin40 : ITransmitter
    {
        /// <summary>
        /// Set once by its initializer and exposed without a setter, so every instance reports
        /// Modbus and no caller can change it. A caller that picks a serial driver from this
        /// property gets the same answer before and after the constructor body runs.
        /// </summary>
        public ProtocolType SerialProtocolType { get; } = ProtocolType.Modbus;
        /// <summary>
        /// With no setter, the dictionary object itself cannot be replaced, but any holder can
        /// still Add to it or Remove from it. It starts empty and gets its entries only in the
        /// constructor body below. Keys come from Setting.ToString(), so a lookup such as
        /// TxSettings["Frequency"] has to use the enum member's exact name. A misspelled key throws
        /// KeyNotFoundException from the indexer rather than returning null.
        /// </summary>
        public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();
        /// <summary>
        /// "10.0" has its dot removed and is parsed, so the offset is 100. That holds only while
        /// "10.0" is the first entry of _frequencies. A code plus this offset gives the label in
        /// tenths, for example 120 + 100 = 220 for "22.0".
        /// </summary>
        public int FrequencyOffset { get; } = int.Parse(_frequencies.Keys.First().Replace(".", ""));

        /// <summary>
        /// Codes skip from 2 to 6, so the stored byte is the value on the right and not a position
        /// in the list. The register holds any byte from 0 to 255, so a code that is not in this
        /// map has no label.
        /// </summary>
        private static Dictionary<string, int> _deviceTypes = new Dictionary<string, int>
        {
            {"N/A", 0},
            {"100 Bar", 1},
            {"200 Bar", 2},
            {"600 Bar", 6}
        };
        /// <summary>
        /// Codes 0 to 200 step the label by 0.1, from "10.0" to "30.0". The Frequency setting's
        /// IntMaxValue of 200 must stay equal to the last code here.
        /// </summary>
        private static Dictionary<string, int> _frequencies = new Dictionary<string, int>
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
        /// <summary>
        /// Codes 0, 1 and 2 run without gaps, so the PowerMode range of 0 to 2 gives exactly one
        /// label to each allowed code. Adding a fourth mode here would also mean raising
        /// PowerMode's IntMaxValue, or the new code would sit outside the declared range.
        /// </summary>
        private static Dictionary<string, int> _powerModes = new Dictionary<string, int>
        {
            {"User", 0},
            {"Cal Low", 1},
            {"Cal High", 2}
        };
        /// <summary>
        /// Code 0 is shown as "Cont". Codes 1 to 10 are shown as their own number. There are 11
        /// codes, the same count as BasePulseFactors.
        /// </summary>
        private static Dictionary<string, int> _pulseRates = new Dictionary<string, int>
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
        /// A code is the label times ten, for example 16 for "1.6" and 200 for "20.0".
        /// BatteryCutoff's range of 16 to 200 matches the first and last codes.
        /// </summary>
        private static Dictionary<string, int> _vBatCutoffs = new Dictionary<string, int>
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
        /// There is no zero entry, so the lowest code is 1 ("0.1"). This matches IntMinValue = 1 on
        /// both pulse-length settings.
        /// </summary>
        private static Dictionary<string, int> _pulseLengths = new Dictionary<string, int>
        {
            {"0.1", 1}, 
            {"0.2", 2}, 
            {"0.3", 3}, 
            {"0.4", 4}, 
            {"0.5", 5}, 
            {"0.6", 6}, 
            {"0.7", 7}, 
            {"0.8", 8}, 
            {"0.9", 9}, 
            {"1.0", 10}
        };
        /// <summary>
        /// A code is the label times ten, from 0 ("0.0") up to 255 ("25.5"). 255 is the largest
        /// value one byte of a register can hold.
        /// </summary>
        private static Dictionary<string, int> _offTimes = new Dictionary<string, int>
        {
            {"0.0", 0},
            {"0.1", 1},
            {"0.2", 2},
            {"0.3", 3},
            {"0.4", 4},
            {"0.5", 5},
            {"0.6", 6},
            {"0.7", 7},
            {"0.8", 8},
            {"0.9", 9},
            {"1.0", 10},
            {"1.1", 11},
            {"1.2", 12},
            {"1.3", 13},
            {"1.4", 14},
            {"1.5", 15},
            {"1.6", 16},
            {"1.7", 17},
            {"1.8", 18},
            {"1.9", 19},
            {"2.0", 20},
            {"2.1", 21},
            {"2.2", 22},
            {"2.3", 23},
            {"2.4", 24},
            {"2.5", 25},
            {"2.6", 26},
            {"2.7", 27},
            {"2.8", 28},
            {"2.9", 29},
            {"3.0", 30},
            {"3.1", 31},
            {"3.2", 32},
            {"3.3", 33},
            {"3.4", 34},
            {"3.5", 35},
            {"3.6", 36},
            {"3.7", 37},
            {"3.8", 38},
            {"3.9", 39},
            {"4.0", 40},
            {"4.1", 41},
            {"4.2", 42},
            {"4.3", 43},
            {"4.4", 44},
            {"4.5", 45},
            {"4.6", 46},
            {"4.7", 47},
            {"4.8", 48},
            {"4.9", 49},
            {"5.0", 50},
            {"5.1", 51},
            {"5.2", 52},
            {"5.3", 53},
            {"5.4", 54},
            {"5.5", 55},
            {"5.6", 56},
            {"5.7", 57},
            {"5.8", 58},
            {"5.9", 59},
            {"6.0", 60},
            {"6.1", 61},
            {"6.2", 62},
            {"6.3", 63},
            {"6.4", 64},
            {"6.5", 65},
            {"6.6", 66},
            {"6.7", 67},
            {"6.8", 68},
            {"6.9", 69},
            {"7.0", 70},
            {"7.1", 71},
            {"7.2", 72},
            {"7.3", 73},
            {"7.4", 74},
            {"7.5", 75},
            {"7.6", 76},
            {"7.7", 77},
            {"7.8", 78},
            {"7.9", 79},
            {"8.0", 80},
            {"8.1", 81},
            {"8.2", 82},
            {"8.3", 83},
            {"8.4", 84},
            {"8.5", 85},
            {"8.6", 86},
            {"8.7", 87},
            {"8.8", 88},
            {"8.9", 89},
            {"9.0", 90},
            {"9.1", 91},
            {"9.2", 92},
            {"9.3", 93},
            {"9.4", 94},
            {"9.5", 95},
            {"9.6", 96},
            {"9.7", 97},
            {"9.8", 98},
            {"9.9", 99},
            {"10.0", 100},
            {"10.1", 101},
            {"10.2", 102},
            {"10.3", 103},
            {"10.4", 104},
            {"10.5", 105},
            {"10.6", 106},
            {"10.7", 107},
            {"10.8", 108},
            {"10.9", 109},
            {"11.0", 110},
            {"11.1", 111},
            {"11.2", 112},
            {"11.3", 113},
            {"11.4", 114},
            {"11.5", 115},
            {"11.6", 116},
            {"11.7", 117},
            {"11.8", 118},
            {"11.9", 119},
            {"12.0", 120},
            {"12.1", 121},
            {"12.2", 122},
            {"12.3", 123},
            {"12.4", 124},
            {"12.5", 125},
            {"12.6", 126},
            {"12.7", 127},
            {"12.8", 128},
            {"12.9", 129},
            {"13.0", 130},
            {"13.1", 131},
            {"13.2", 132},
            {"13.3", 133},
            {"13.4", 134},
            {"13.5", 135},
            {"13.6", 136},
            {"13.7", 137},
            {"13.8", 138},
            {"13.9", 139},
            {"14.0", 140},
            {"14.1", 141},
            {"14.2", 142},
            {"14.3", 143},
            {"14.4", 144},
            {"14.5", 145},
            {"14.6", 146},
            {"14.7", 147},
            {"14.8", 148},
            {"14.9", 149},
            {"15.0", 150},
            {"15.1", 151},
            {"15.2", 152},
            {"15.3", 153},
            {"15.4", 154},
            {"15.5", 155},
            {"15.6", 156},
            {"15.7", 157},
            {"15.8", 158},
            {"15.9", 159},
            {"16.0", 160},
            {"16.1", 161},
            {"16.2", 162},
            {"16.3", 163},
            {"16.4", 164},
            {"16.5", 165},
            {"16.6", 166},
            {"16.7", 167},
            {"16.8", 168},
            {"16.9", 169},
            {"17.0", 170},
            {"17.1", 171},
            {"17.2", 172},
            {"17.3", 173},
            {"17.4", 174},
            {"17.5", 175},
            {"17.6", 176},
            {"17.7", 177},
            {"17.8", 178},
            {"17.9", 179},
            {"18.0", 180},
            {"18.1", 181},
            {"18.2", 182},
            {"18.3", 183},
            {"18.4", 184},
            {"18.5", 185},
            {"18.6", 186},
            {"18.7", 187},
            {"18.8", 188},
            {"18.9", 189},
            {"19.0", 190},
            {"19.1", 191},
            {"19.2", 192},
            {"19.3", 193},
            {"19.4", 194},
            {"19.5", 195},
            {"19.6", 196},
            {"19.7", 197},
            {"19.8", 198},
            {"19.9", 199},
            {"20.0", 200},
            {"20.1", 201},
            {"20.2", 202},
            {"20.3", 203},
            {"20.4", 204},
            {"20.5", 205},
            {"20.6", 206},
            {"20.7", 207},
            {"20.8", 208},
            {"20.9", 209},
            {"21.0", 210},
            {"21.1", 211},
            {"21.2", 212},
            {"21.3", 213},
            {"21.4", 214},
            {"21.5", 215},
            {"21.6", 216},
            {"21.7", 217},
            {"21.8", 218},
            {"21.9", 219},
            {"22.0", 220},
            {"22.1", 221},
            {"22.2", 222},
            {"22.3", 223},
            {"22.4", 224},
            {"22.5", 225},
            {"22.6", 226},
            {"22.7", 227},
            {"22.8", 228},
            {"22.9", 229},
            {"23.0", 230},
            {"23.1", 231},
            {"23.2", 232},
            {"23.3", 233},
            {"23.4", 234},
            {"23.5", 235},
            {"23.6", 236},
            {"23.7", 237},
            {"23.8", 238},
            {"23.9", 239},
            {"24.0", 240},
            {"24.1", 241},
            {"24.2", 242},
            {"24.3", 243},
            {"24.4", 244},
            {"24.5", 245},
            {"24.6", 246},
            {"24.7", 247},
            {"24.8", 248},
            {"24.9", 249},
            {"25.0", 250},
            {"25.1", 251},
            {"25.2", 252},
            {"25.3", 253},
            {"25.4", 254},
            {"25.5", 255}
        };
        /// <summary>
        /// Only codes 0 and 1 appear, which is all a single coil bit can hold, and LogEnable uses
        /// this table for coil 0. As in every table here, labels are the keys and codes are the
        /// values. Finding the label for a code means searching the values, which gives one answer
        /// because each code appears once in each table.
        /// </summary>
        private static Dictionary<string, int> _logDataEN = new Dictionary<string, int>
        {
            {"Disabled", 0},
            {"Enabled", 1}
        };
        /// <summary>
        /// Used by the RegulationType coil, where a stored 0 reads as "Current" and a stored 1
        /// reads as "Power". Swapping the two codes would change what an existing device bit means,
        /// not just how it is shown.
        /// </summary>
        private static Dictionary<string, int> _regulationTypes = new Dictionary<string, int>
        {
            {"Current", 0},
            {"Power", 1}
        };
        /// <summary>
        /// Used by the CellType coil, where 0 reads as "Alkaline" and 1 reads as "Lithium". A third
        /// entry would need a code of 2, which one bit cannot store, so this table must stay at two
        /// entries while CellType remains a coil.
        /// </summary>
        private static Dictionary<string, int> _cellTypes = new Dictionary<string, int>
        {
            {"Alkaline", 0},
            {"Lithium", 1}
        };

        /// <summary>
        /// This value and BaseFrequency are handed to the calculator as its reference point.
        /// </summary>
        private const double BasePulseLength = 0.4;
        /// <summary>
        /// 22.0 matches the label of _frequencies code 120, since 120 plus FrequencyOffset 100 is
        /// 220 tenths. BasePulseLength 0.4 likewise matches _pulseLengths code 4. Both constants
        /// are plain doubles, so changing them does not change any table.
        /// </summary>
        private const double BaseFrequency = 22.0;
        /// <summary>
        /// There are 11 factors, one for each code of _pulseRates (0 to 10).
        /// </summary>
        private static readonly double[] BasePulseFactors = new double[] {
            1,
            2.225,
            4.12,
            5.833,
            7.363,
            8.71,
            9.875,
            10.858,
            11.658,
            12.275,
            12.71
        };
        /// <summary>
        /// Static initializers run in the order they are written. This field must stay below
        /// BasePulseFactors, BasePulseLength and BaseFrequency. If it were moved above the array,
        /// the calculator would receive null for the factors.
        /// </summary>
        private static readonly BatteryLifeCalculator BatteryLifeCalculator = new BatteryLifeCalculator(
            BasePulseLength, 
            BaseFrequency, 
            PowerFactor, 
            PowerExponent, 
            BasePulseFactors);
        /// <summary>
        /// PowerFactor and PowerExponent are const, so the compiler substitutes their values
        /// wherever they are used. That is why the calculator initializer above can read them
        /// although they are declared after it, while the readonly BasePulseFactors array has to
        /// come first. Turning either into a static readonly field would make the calculator
        /// receive 0 instead.
        /// </summary>
        private const int PowerFactor = 6480;
        /// <summary>
        /// Handed to the calculator as an int together with PowerFactor. What the pair computes is
        /// decided inside BatteryLifeCalculator, so changing either value changes every estimate
        /// this class returns.
        /// </summary>
        private const int PowerExponent = -1;
        /// <summary>
        /// The estimate is passed straight to the shared calculator. This class adds no range
        /// checks of its own on power, pulseRate, frequency or onCycles.
        /// </summary>
        public static double GetBatteryLifeHours(int power, int pulseRate, double frequency, int onCycles)
        {
            // Being static, this can be called without constructing MB2_DorneLin40. The first
            // access to a static member runs the static initializers, so the calculator exists
            // before this line runs. Every call, from any instance or caller, reaches the same
            // calculator object, and the result comes back unchanged.
            return BatteryLifeCalculator.GetBatteryLifeHours(power, pulseRate, frequency, onCycles);
        }

        /// <summary>
        /// Each setting is keyed by its Setting name. Dictionary.Add throws ArgumentException if a
        /// key repeats, so each Setting may appear only once. Coil, input register and holding
        /// register addresses are separate spaces, so the same number can be reused across the
        /// three.
        /// </summary>
        public MB2_DorneLin40()
        {
            // Coils 0 to 15 are each a single bit, so every coil setting uses the range 0 to 1.
            TxSettings.Add(Setting.LogEnable.ToString(),
                new TxSettingModel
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

            // RegulationType takes coil 1, directly after LogEnable, with labels from
            // _regulationTypes. Its Manufacture access matches the other two labelled coils,
            // LogEnable and CellType. CustomRangeRequired is set together with RangeDictionary
            // here, as it is for every setting that carries a label table.
            TxSettings.Add(Setting.RegulationType.ToString(),
                new TxSettingModel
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

            // CellType is the last labelled coil, at address 2. The label table is not tied to an
            // address, so moving this setting to another free coil means changing RegisterAdd
            // alone, provided no other coil entry already uses that address.
            TxSettings.Add(Setting.CellType.ToString(),
                new TxSettingModel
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

            // This coil has no RangeDictionary, so it is shown as a plain 0 or 1.
            TxSettings.Add(Setting.EraseLog.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 3,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // ConnectionStatus on coil 4 is open at Customer level. Like EraseLog before it, it
            // sets neither CustomRangeRequired nor RangeDictionary, so a reader sees the bare bit
            // instead of a label.
            TxSettings.Add(Setting.ConnectionStatus.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 4,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Customer
                });

            // WriteToFlash on coil 5 is also open at Customer level and has no labels, so it is
            // set or read as a plain 0 or 1. It is the last named coil, and the spare coils take
            // addresses 6 to 15 after it.
            TxSettings.Add(Setting.WriteToFlash.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 5,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Customer
                });

            // The spare coils are numbered downward while their addresses rise: SpareCoil_10 is at
            // 6 and SpareCoil_1 is at 15.
            TxSettings.Add(Setting.SpareCoil_10.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 6,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_9 takes coil 7, one address past SpareCoil_10. Each spare coil keeps the
            // 0-to-1 range and Debug access, so it stays out of sight at the lower access levels.
            TxSettings.Add(Setting.SpareCoil_9.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 7,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_8 takes coil 8, the one spare whose number equals its address, so the
            // number cannot be used to locate the other spares.
            TxSettings.Add(Setting.SpareCoil_8.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 8,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_7 takes coil 9 at Debug level with no labels. Renaming a spare for a real
            // use would need a new Setting member, since the key comes from the enum name.
            TxSettings.Add(Setting.SpareCoil_7.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 9,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_6 takes coil 10. A new coil setting would need an address that no entry in
            // this block already uses, and the block from 0 to 15 has no free address.
            TxSettings.Add(Setting.SpareCoil_6.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 10,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_5 takes coil 11, with the same bit range and Debug access as its
            // neighbours.
            TxSettings.Add(Setting.SpareCoil_5.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 11,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_4 takes coil 12, continuing the rule that the spare's number plus its
            // address is 16.
            TxSettings.Add(Setting.SpareCoil_4.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 12,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_3 takes coil 13. By the same rule, 3 plus 13 is 16.
            TxSettings.Add(Setting.SpareCoil_3.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 13,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_2 takes coil 14, the second-to-last coil address used by this model.
            TxSettings.Add(Setting.SpareCoil_2.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 14,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareCoil_1 closes the block at coil 15, so each of the coil addresses 0 to 15 is
            // used exactly once.
            TxSettings.Add(Setting.SpareCoil_1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.Coil,
                    RegisterAdd = 15,
                    IntMinValue = 0,
                    IntMaxValue = 1,
                    AccessLevel = AccessLevel.Debug
                });

            // A Modbus register holds 16 bits, which is two characters. A 16-character string
            // therefore fills input registers 0 to 7, which is why the next string starts at 8.
            TxSettings.Add(Setting.FirmwareVersion.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.String,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 0,
                    MaxStringLength = 16,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // This string fills input registers 8 to 15. The word-sized spare inputs begin at 16.
            TxSettings.Add(Setting.BootloaderVersion.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.String,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 8,
                    MaxStringLength = 16,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // Each spare input is one whole 16-bit register, at addresses 16 to 23.
            TxSettings.Add(Setting.SpareInput16bit_8.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 16,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_7 sits at input register 17. Like the other spare inputs, it sets no
            // IntMinValue or IntMaxValue, unlike the word settings in the holding block, which all
            // declare 0 to 65535 or a tighter range.
            TxSettings.Add(Setting.SpareInput16bit_7.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 17,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_6 sits at input register 18, following the same rule as the spare
            // coils: the number counts down as the address rises.
            TxSettings.Add(Setting.SpareInput16bit_6.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 18,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_5 sits at input register 19. Its number plus its address is 24,
            // which also holds for each spare input in this block.
            TxSettings.Add(Setting.SpareInput16bit_5.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 19,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_4 sits at input register 20, a whole word with Debug access and no
            // labels.
            TxSettings.Add(Setting.SpareInput16bit_4.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 20,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_3 sits at input register 21. Input registers are read-only on the
            // Modbus side, so these spares can only report values.
            TxSettings.Add(Setting.SpareInput16bit_3.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 21,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_2 sits at input register 22, the second-to-last spare input word.
            TxSettings.Add(Setting.SpareInput16bit_2.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 22,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // SpareInput16bit_1 sits at input register 23, the last spare input; ReadVBat follows
            // directly at 24.
            TxSettings.Add(Setting.SpareInput16bit_1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 23,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Debug
                });

            // No range or labels are given, so this value is shown as the raw register word.
            TxSettings.Add(Setting.ReadVBat.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 24,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.Manufacture
                });

            // LogSize takes input register 25, the highest input address used by this model. It is
            // a read-only word with no range or labels, so the raw count is shown as it arrives.
            TxSettings.Add(Setting.LogSize.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.InputRegister,
                    RegisterAdd = 25,
                    RegisterByte = RegisterByte.Word,
                    AccessLevel = AccessLevel.ReadOnly
                });

            // Eight characters fill holding registers 0 to 3. The byte-packed settings start at
            // register 4.
            TxSettings.Add(Setting.SerialNo.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.String,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 0,
                    MaxStringLength = 8,
                    AccessLevel = AccessLevel.Manufacture
                });

             // Frequency shares holding register 4 with PowerMode, which is in the high byte.
             // Writing one byte must leave the other byte unchanged.
             TxSettings.Add(Setting.Frequency.ToString(),
                new TxSettingModel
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

            // The range 0 to 2 covers the three entries of _powerModes.
            TxSettings.Add(Setting.PowerMode.ToString(),
                new TxSettingModel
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

            // From register 5 to register 16, each holding register carries two settings. The
            // first one is in the low byte and the second one is in the high byte.
            TxSettings.Add(Setting.PulseRate1.ToString(),
                new TxSettingModel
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

             // PulseRate2 is the high-byte partner of PulseRate1 in register 5, with the same
             // table and range, so both read 0 as "Cont". Taking the high byte as the upper 8
             // bits, PulseRate1 = 3 and PulseRate2 = 7 give a register word of 7 × 256 + 3 = 1795.
             TxSettings.Add(Setting.PulseRate2.ToString(),
                new TxSettingModel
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

             // The minimum is 1 because _pulseLengths has no code 0.
             TxSettings.Add(Setting.PulseLength1.ToString(),
                new TxSettingModel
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

             // PulseLength2 takes the high byte of register 6, with the same 1-to-10 range and
             // table as PulseLength1. Code 4 there reads "0.4", which is the same value as
             // BasePulseLength, and code 10 reads "1.0".
             TxSettings.Add(Setting.PulseLength2.ToString(),
                new TxSettingModel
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

             // The lowest allowed value is 4, not 0. The top value is 255, which is the largest a
             // byte can hold.
             TxSettings.Add(Setting.OnCycles1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 7,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 4,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.ReadOnly
                });

             // OnCycles2 fills the high byte of register 7, with the same 4-to-255 range and
             // ReadOnly access as OnCycles1. With no RangeDictionary, the raw count is shown as it
             // is, so a byte of 12 appears as 12.
             TxSettings.Add(Setting.OnCycles2.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 7,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 4,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.ReadOnly
                });

             // The range 0 to 255 matches the full extent of _offTimes.
             TxSettings.Add(Setting.OffTime1.ToString(),
                new TxSettingModel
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

             // OffTime2 takes the high byte of register 8. A raw byte of 37 is looked up in
             // _offTimes and shown as "3.7". Every byte value has a label here, because the table
             // covers 0 to 255.
             TxSettings.Add(Setting.OffTime2.ToString(),
                new TxSettingModel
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

             // The switch-on delay may go up to 90, well below what one byte can hold.
             TxSettings.Add(Setting.SwitchOnDelay.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 9,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 90,
                    AccessLevel = AccessLevel.Customer
                });

             // The range 1 to 247 is the set of unicast station addresses on a Modbus serial line.
             // 0 is kept for broadcast.
             TxSettings.Add(Setting.ModbusAddress.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 9,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 1,
                    IntMaxValue = 247,
                    AccessLevel = AccessLevel.Debug
                });

             // The allowed codes are 16 to 200, which match the ends of _vBatCutoffs, so
             // out-of-table values are refused.
             TxSettings.Add(Setting.BatteryCutoff.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 10,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 16,
                    IntMaxValue = 200,
                    AccessLevel = AccessLevel.Manufacture,
                    CustomRangeRequired = true,
                    RangeDictionary = _vBatCutoffs
                });

             // This byte, together with DeviceEnabled and DeviceLatching, takes any value from 0
             // to 255 and has no labels.
             TxSettings.Add(Setting.DeviceFitted.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 10,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Manufacture
                });

             // DeviceEnabled sits in the low byte of register 11, because BatteryCutoff and
             // DeviceFitted already fill register 10. It has the same full byte range and
             // Manufacture access as DeviceFitted.
             TxSettings.Add(Setting.DeviceEnabled.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 11,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Manufacture
                });

             // DeviceLatching takes the high byte of register 11, which fills that register
             // together with DeviceEnabled. Like its two neighbours, it is shown as a raw byte.
             TxSettings.Add(Setting.DeviceLatching.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 11,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Manufacture
                });

             // The range is 0 to 255, but only the codes 0, 1, 2 and 6 have labels in
             // _deviceTypes.
             TxSettings.Add(Setting.DeviceTypes.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 12,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    CustomRangeRequired = true,
                    RangeDictionary = _deviceTypes,
                    AccessLevel = AccessLevel.Manufacture
                });

             // The spare byte settings fill the remaining halves of registers 12 to 16, counting
             // down from _9 to _1.
             TxSettings.Add(Setting.SpareHolding8bit_9.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 12,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_8 is the low byte of register 13. It has the full 0-to-255 byte
             // range and Debug access, like every spare byte.
             TxSettings.Add(Setting.SpareHolding8bit_8.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 13,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_7 is the high byte of register 13, so both halves of that register
             // are spares.
             TxSettings.Add(Setting.SpareHolding8bit_7.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 13,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_6 is the low byte of register 14. Putting a real setting here
             // means choosing LowByte or HighByte to match the half it should occupy.
             TxSettings.Add(Setting.SpareHolding8bit_6.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 14,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_5 is the high byte of register 14.
             TxSettings.Add(Setting.SpareHolding8bit_5.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 14,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_4 is the low byte of register 15.
             TxSettings.Add(Setting.SpareHolding8bit_4.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 15,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_3 is the high byte of register 15.
             TxSettings.Add(Setting.SpareHolding8bit_3.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 15,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_2 is the low byte of register 16, the last register that holds
             // byte pairs.
             TxSettings.Add(Setting.SpareHolding8bit_2.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 16,
                    RegisterByte = RegisterByte.LowByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding8bit_1 is the high byte of register 16, the last byte-packed slot. From
             // register 17 on, each holding setting takes a whole word.
             TxSettings.Add(Setting.SpareHolding8bit_1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 16,
                    RegisterByte = RegisterByte.HighByte,
                    IntMinValue = 0,
                    IntMaxValue = 255,
                    AccessLevel = AccessLevel.Debug
                });

             // ConfigValue_L and ConfigValue_H sit in the adjacent registers 17 and 18. Each holds
             // a full 16-bit word from 0 to 65535.
             TxSettings.Add(Setting.ConfigValue_L.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 17,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Manufacture
                });

             // ConfigValue_H sits at register 18, directly after ConfigValue_L. Each word is its
             // own setting, and this class does not join the two into one larger number; that is
             // left to whatever reads them. For example, if a caller takes _H as the upper half,
             // _H = 1 and _L = 5 stand for 65541.
             TxSettings.Add(Setting.ConfigValue_H.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 18,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Manufacture
                });

             // The three PHyst values are each limited to 0 to 2000, not the full word range.
             TxSettings.Add(Setting.PHystLower0.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 19,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.ReadOnly
                });

             // PHystUpper1 sits at register 20 with Manufacture access, while PHystLower0 just
             // before it is ReadOnly. Access level is only a field of the model, so changing it
             // here changes who may edit the value in this program and not the register itself.
             TxSettings.Add(Setting.PHystUpper1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 20,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.Manufacture
                });

             // PHystLower1 sits at register 21, with the same 0-to-2000 range and Manufacture
             // access as PHystUpper1.
             TxSettings.Add(Setting.PHystLower1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 21,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 2000,
                    AccessLevel = AccessLevel.Manufacture
                });

             // DPTAmbient and DPTPressure take the full word range of 0 to 65535.
             TxSettings.Add(Setting.DPTAmbient.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 22,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Manufacture
                });

             // DPTPressure sits at register 23, the word after DPTAmbient, with the same full
             // range and Manufacture access.
             TxSettings.Add(Setting.DPTPressure.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 23,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Manufacture
                });

             // The word-sized spare holdings fill registers 24 to 30. Their numbers count down as
             // the address rises.
             TxSettings.Add(Setting.SpareHolding16bit_7.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 24,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding16bit_6 sits at register 25 and keeps the full word range and Debug
             // access of the spare words.
             TxSettings.Add(Setting.SpareHolding16bit_6.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 25,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding16bit_5 sits at register 26. Its number plus its address is 31, which
             // also holds for each spare word.
             TxSettings.Add(Setting.SpareHolding16bit_5.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 26,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding16bit_4 sits at register 27.
             TxSettings.Add(Setting.SpareHolding16bit_4.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 27,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding16bit_3 sits at register 28.
             TxSettings.Add(Setting.SpareHolding16bit_3.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 28,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding16bit_2 sits at register 29, the second-to-last holding address used.
             TxSettings.Add(Setting.SpareHolding16bit_2.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 29,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });

             // SpareHolding16bit_1 sits at register 30, the highest holding address in this map. A
             // new word setting placed after it would start at 31.
             TxSettings.Add(Setting.SpareHolding16bit_1.ToString(),
                new TxSettingModel
                {
                    SettingType = SettingType.Int,
                    RegisterType = RegisterType.HoldingRegister,
                    RegisterAdd = 30,
                    RegisterByte = RegisterByte.Word,
                    IntMinValue = 0,
                    IntMaxValue = 65535,
                    AccessLevel = AccessLevel.Debug
                });
        }
    }
}
