/*
 * Describes one Modbus transmitter model as a table of named settings, each tied to a coil, input
 * register or holding register address, with the value bounds, display labels and access level
 * attached to it. Static dictionaries translate between readable labels and the raw integer codes
 * the device stores, and the constructor attaches them to the settings that use them. A single
 * static calculator, built once from the pulse and power constants, answers battery-life queries
 * through GetBatteryLifeHours. All static fields are initialised before any instance exists, so
 * the constructor and FrequencyOffset can read the dictionaries without ordering concerns.
 */
using System.Collections.Generic;
using System.Linq;
using ZenriNix.DataModels;
using ZenriNix.Helpers;
using ZenriNix.Interfaces;
using HelperLibrary;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// An instance holds only its TxSettings table and FrequencyOffset. The label dictionaries,
    /// constants and battery calculator are static and shared by every instance of this transmitter
    /// type.
    /// </summary>
    public class MB2_DorneLin50 : ITransmitter
    {
        /// <summary>
        /// First argument to the battery calculator. It equals the "0.4" entry of _pulseLengths,
        /// code 4, so the base length sits inside the range the PulseLength settings allow.
        /// </summary>
        private const double BasePulseLength = 0.4; // base pulse length is 4 x 0.1s = 0.4s
        /// <summary>
        /// Second argument to the battery calculator. Nothing else in this class reads it.
        /// </summary>
        private const double BaseFrequency = 24; // base frequency is 24Hz
        /// <summary>
        /// Third argument to the battery calculator. It is handed over separately from
        /// PowerExponent, so the two values together carry the power relation noted beside this
        /// line.
        /// </summary>
        private const int PowerFactor = 34650; // P = 34650[f]^-1
        /// <summary>
        /// Fourth argument to the battery calculator. Its -1 matches the exponent in the formula
        /// note on PowerFactor, so change the two together.
        /// </summary>
        private const int PowerExponent = -1;

        /// <summary>
        /// Holds eleven factors rising from 1 to 12.406, the same count as the eleven pulse-rate
        /// codes 0 to 10. The gap between neighbours is widest between the second and third entries
        /// (1.933) and narrows after that, down to 0.323 between the last two. The array is passed
        /// to the calculator and is not read anywhere else in this class.
        /// </summary>
        private static readonly double[] BasePulseFactors = { 1, 2.256, 4.189, 5.921, 7.451, 8.78, 9.908, 10.834, 11.559, 12.083, 12.406 };
        /// <summary>
        /// Must stay below BasePulseFactors. C# runs static field initialisers in textual order, so
        /// moving this line above the array would pass null to the constructor; the const fields
        /// are compile-time values and are unaffected by order. Being static readonly, one
        /// calculator serves every call to GetBatteryLifeHours.
        /// </summary>
        private static readonly BatteryLifeCalculator BatteryLifeCalculator = new BatteryLifeCalculator(BasePulseLength, BaseFrequency, PowerFactor, PowerExponent, BasePulseFactors);
        
        /// <summary>
        /// Fixed at Modbus for every instance. The coil, input-register and holding-register types
        /// used in the constructor are the Modbus data tables.
        /// </summary>
        public ProtocolType SerialProtocolType { get; } = ProtocolType.Modbus;

        /// <summary>
        /// Maps device-type labels to codes 0, 1, 2 and 6, leaving gaps. The DeviceTypes setting
        /// allows 0 to 255, so a device code such as 3 or 7 has no label in this table.
        /// </summary>
        private static Dictionary<string, int> _deviceTypes = new Dictionary<string, int>
        {
            {"N/A", 0},
            {"100 Bar", 1},
            {"200 Bar", 2},
            {"600 Bar", 6},
        };

        /// <summary>
        /// Holds 201 labels, "10.0" to "30.0" in steps of 0.1, where code = (value − 10.0) × 10.
        /// For example, "12.5" gives (12.5 − 10) × 10 = 25, and "30.0" gives 200, the Frequency
        /// setting's IntMaxValue. Keys use the default ordinal string comparer, so a lookup must
        /// use this exact one-decimal text: "12.50" or "12,5" would not be found.
        /// </summary>
        private static Dictionary<string, int> _frequencies = new Dictionary<string, int>
        {
            {"10.0", 0},
            {"10.1", 1},
            {"10.2", 2},
            {"10.3", 3},
            {"10.4", 4},
            {"10.5", 5},
            {"10.6", 6},
            {"10.7", 7},
            {"10.8", 8},
            {"10.9", 9},
            {"11.0", 10},
            {"11.1", 11},
            {"11.2", 12},
            {"11.3", 13},
            {"11.4", 14},
            {"11.5", 15},
            {"11.6", 16},
            {"11.7", 17},
            {"11.8", 18},
            {"11.9", 19},
            {"12.0", 20},
            {"12.1", 21},
            {"12.2", 22},
            {"12.3", 23},
            {"12.4", 24},
            {"12.5", 25},
            {"12.6", 26},
            {"12.7", 27},
            {"12.8", 28},
            {"12.9", 29},
            {"13.0", 30},
            {"13.1", 31},
            {"13.2", 32},
            {"13.3", 33},
            {"13.4", 34},
            {"13.5", 35},
            {"13.6", 36},
            {"13.7", 37},
            {"13.8", 38},
            {"13.9", 39},
            {"14.0", 40},
            {"14.1", 41},
            {"14.2", 42},
            {"14.3", 43},
            {"14.4", 44},
            {"14.5", 45},
            {"14.6", 46},
            {"14.7", 47},
            {"14.8", 48},
            {"14.9", 49},
            {"15.0", 50},
            {"15.1", 51},
            {"15.2", 52},
            {"15.3", 53},
            {"15.4", 54},
            {"15.5", 55},
            {"15.6", 56},
            {"15.7", 57},
            {"15.8", 58},
            {"15.9", 59},
            {"16.0", 60},
            {"16.1", 61},
            {"16.2", 62},
            {"16.3", 63},
            {"16.4", 64},
            {"16.5", 65},
            {"16.6", 66},
            {"16.7", 67},
            {"16.8", 68},
            {"16.9", 69},
            {"17.0", 70},
            {"17.1", 71},
            {"17.2", 72},
            {"17.3", 73},
            {"17.4", 74},
            {"17.5", 75},
            {"17.6", 76},
            {"17.7", 77},
            {"17.8", 78},
            {"17.9", 79},
            {"18.0", 80},
            {"18.1", 81},
            {"18.2", 82},
            {"18.3", 83},
            {"18.4", 84},
            {"18.5", 85},
            {"18.6", 86},
            {"18.7", 87},
            {"18.8", 88},
            {"18.9", 89},
            {"19.0", 90},
            {"19.1", 91},
            {"19.2", 92},
            {"19.3", 93},
            {"19.4", 94},
            {"19.5", 95},
            {"19.6", 96},
            {"19.7", 97},
            {"19.8", 98},
            {"19.9", 99},
            {"20.0", 100},
            {"20.1", 101},
            {"20.2", 102},
            {"20.3", 103},
            {"20.4", 104},
            {"20.5", 105},
            {"20.6", 106},
            {"20.7", 107},
            {"20.8", 108},
            {"20.9", 109},
            {"21.0", 110},
            {"21.1", 111},
            {"21.2", 112},
            {"21.3", 113},
            {"21.4", 114},
            {"21.5", 115},
            {"21.6", 116},
            {"21.7", 117},
            {"21.8", 118},
            {"21.9", 119},
            {"22.0", 120},
            {"22.1", 121},
            {"22.2", 122},
            {"22.3", 123},
            {"22.4", 124},
            {"22.5", 125},
            {"22.6", 126},
            {"22.7", 127},
            {"22.8", 128},
            {"22.9", 129},
            {"23.0", 130},
            {"23.1", 131},
            {"23.2", 132},
            {"23.3", 133},
            {"23.4", 134},
            {"23.5", 135},
            {"23.6", 136},
            {"23.7", 137},
            {"23.8", 138},
            {"23.9", 139},
            {"24.0", 140},
            {"24.1", 141},
            {"24.2", 142},
            {"24.3", 143},
            {"24.4", 144},
            {"24.5", 145},
            {"24.6", 146},
            {"24.7", 147},
            {"24.8", 148},
            {"24.9", 149},
            {"25.0", 150},
            {"25.1", 151},
            {"25.2", 152},
            {"25.3", 153},
            {"25.4", 154},
            {"25.5", 155},
            {"25.6", 156},
            {"25.7", 157},
            {"25.8", 158},
            {"25.9", 159},
            {"26.0", 160},
            {"26.1", 161},
            {"26.2", 162},
            {"26.3", 163},
            {"26.4", 164},
            {"26.5", 165},
            {"26.6", 166},
            {"26.7", 167},
            {"26.8", 168},
            {"26.9", 169},
            {"27.0", 170},
            {"27.1", 171},
            {"27.2", 172},
            {"27.3", 173},
            {"27.4", 174},
            {"27.5", 175},
            {"27.6", 176},
            {"27.7", 177},
            {"27.8", 178},
            {"27.9", 179},
            {"28.0", 180},
            {"28.1", 181},
            {"28.2", 182},
            {"28.3", 183},
            {"28.4", 184},
            {"28.5", 185},
            {"28.6", 186},
            {"28.7", 187},
            {"28.8", 188},
            {"28.9", 189},
            {"29.0", 190},
            {"29.1", 191},
            {"29.2", 192},
            {"29.3", 193},
            {"29.4", 194},
            {"29.5", 195},
            {"29.6", 196},
            {"29.7", 197},
            {"29.8", 198},
            {"29.9", 199},
            {"30.0", 200}
        };
        /// <summary>
        /// Three codes, 0 to 2, matching PowerMode's IntMinValue and IntMaxValue. PowerMode shares
        /// holding register 0x0004 with Frequency, taking its high byte.
        /// </summary>
        private static Dictionary<string, int> _powerModes = new Dictionary<string, int>
        {
            {"User", 0},
            {"Cal Low", 1},
            {"Cal High", 2},
        };
        /// <summary>
        /// "Cont" is code 0, and every other label is the code's own number written as text, so "7"
        /// maps to 7. Both PulseRate1 and PulseRate2 use this table, and its eleven codes match the
        /// eleven BasePulseFactors entries in count.
        /// </summary>
        private static Dictionary<string, int> _pulseRates = new Dictionary<string, int>
        {
            {"Cont", 0},
            {"1", 1},
            {"2", 2},
            {"3", 3},
            {"4", 4},
            {"5", 5},
            {"6", 6},
            {"7", 7},
            {"8", 8},
            {"9", 9},
            {"10", 10},
        };
        /// <summary>
        /// Runs from "1.6" to "20.0", where code = value × 10; for example, "3.3" maps to 33.
        /// Because the table starts at 16 rather than 0, codes 0 to 15 have no label, and
        /// BatteryCutoff's IntMinValue of 16 keeps the setting's range in step with the table.
        /// </summary>
        private static Dictionary<string, int> _vBatCutoffs = new Dictionary<string, int>
        {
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
        };
        /// <summary>
        /// Here code = value × 10, from "0.1" (1) to "1.0" (10). There is no "0.0" entry, and both
        /// PulseLength settings set IntMinValue to 1 to match.
        /// </summary>
        private static Dictionary<string, int> _pulseLengths = new Dictionary<string, int>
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
            { "1.0", 10 },
        };
        /// <summary>
        /// Here code = value × 10, from "0.0" (0) to "25.5" (255). The 256 entries cover every
        /// value one byte can hold, so each code in OffTime's 0 to 255 range has a label.
        /// </summary>
        private static Dictionary<string, int> _offTimes = new Dictionary<string, int>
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
            { "25.5", 255 },
        };
        /// <summary>
        /// Two-state table for a coil: code 0 is the off bit and code 1 the on bit, matching the 0
        /// to 1 bounds on LogEnable.
        /// </summary>
        private static Dictionary<string, int> _logDataEN = new Dictionary<string, int>
        {
            {"Disabled", 0},
            {"Enabled", 1}
        };
        /// <summary>
        /// Two-state table for the RegulationType coil; "Current" is the cleared bit and "Power"
        /// the set bit.
        /// </summary>
        private static Dictionary<string, int> _regulationTypes = new Dictionary<string, int>
        {
            {"Current", 0},
            {"Power", 1}
        };
        /// <summary>
        /// Two-state table for the CellType coil; "Alkaline" is the cleared bit and "Lithium" the
        /// set bit.
        /// </summary>
        private static Dictionary<string, int> _cellTypes = new Dictionary<string, int>
        {
            {"Alkaline", 0},
            {"Lithium", 1}
        };

        /// <summary>
        /// Static, so it can be called without building a transmitter. It passes all four arguments
        /// unchanged to the shared calculator and does no validation or clamping itself, so
        /// whatever the calculator does with zero or out-of-range input applies here. The frequency
        /// argument is a double, while the Frequency setting stores a code from 0 to 200; this
        /// method does no conversion, and FrequencyOffset gives the base a caller would need to
        /// turn a code into a value.
        /// </summary>
        public static double GetBatteryLifeHours(int power, int pulseRate, double frequency, int onCycles)
        {
            return BatteryLifeCalculator.GetBatteryLifeHours(power, pulseRate, frequency, onCycles);
        }


        /// <summary>
        /// Keyed by the Setting enum member's name from ToString, and filled only in the
        /// constructor. Dictionary.Add throws ArgumentException on a duplicate key, so each Setting
        /// member can be added once. Addresses restart at 0x0000 in each register type, and two
        /// settings can share one holding address, so an entry is located by RegisterType,
        /// RegisterAdd and RegisterByte together, not by address alone.
        /// </summary>
        public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();
        /// <summary>
        /// Relies on "10.0" being the first key enumerated. Removing the dot gives "100", which
        /// int.Parse reads as 100 with no culture dependence because no separator remains. Since
        /// code 0 is "10.0", a code c stands for (100 + c) tenths: code 25 becomes 125, which is
        /// 12.5, matching the "12.5" entry. Changing the table's first entry changes this offset.
        /// </summary>
        public int FrequencyOffset { get; } = int.Parse(_frequencies.Keys.First().Replace(".", ""));

        /// <summary>
        /// Builds the table in three groups: coils, then input registers, then holding registers.
        /// Each entry gets its type, address, byte half where the register is shared, bounds,
        /// optional label table and access level. Every entry with a RangeDictionary also sets
        /// CustomRangeRequired to true, and no entry sets the flag without a table.
        /// </summary>
        public MB2_DorneLin50()
        {
            // Coils occupy 0x0000 to 0x000F, one bit each, so every coil entry is bounded to 0 to
            // 1. Only the first three coils carry label tables, and all three are at the
            // Manufacture access level.
            TxSettings.Add(Setting.LogEnable.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0000, IntMinValue = 0, IntMaxValue = 1, CustomRangeRequired = true, RangeDictionary = _logDataEN, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.RegulationType.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0001, IntMinValue = 0, IntMaxValue = 1, CustomRangeRequired = true, RangeDictionary = _regulationTypes, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.CellType.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0002, IntMinValue = 0, IntMaxValue = 1, CustomRangeRequired = true, RangeDictionary = _cellTypes, AccessLevel = AccessLevel.Manufacture });
            // EraseLog is ReadOnly and has no label table. ConnectionStatus and WriteToFlash that
            // follow are at the Customer level.
            TxSettings.Add(Setting.EraseLog.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0003, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.ReadOnly });
            TxSettings.Add(Setting.ConnectionStatus.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0004, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Customer });
            TxSettings.Add(Setting.WriteToFlash.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0005, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Customer });
            // Spare coils are numbered downward as addresses rise, from SpareCoil_10 at 0x0006 to
            // SpareCoil_1 at 0x000F, all at the Debug level. The spare input and holding registers
            // follow the same downward numbering.
            TxSettings.Add(Setting.SpareCoil_10.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0006, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_9.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0007, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_8.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0008, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_7.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x0009, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_6.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x000A, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_5.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x000B, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_4.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x000C, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_3.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x000D, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x000E, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareCoil_1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.Coil, RegisterAdd = 0x000F, IntMinValue = 0, IntMaxValue = 1, AccessLevel = AccessLevel.Debug });

            // String input registers have no RegisterByte and no Int bounds. The eight-address
            // step to BootloaderVersion at 0x0008 matches 16 one-byte characters packed two per
            // 16-bit register, so FirmwareVersion spans 0x0000 to 0x0007 and BootloaderVersion
            // spans 0x0008 to 0x000F.
            TxSettings.Add(Setting.FirmwareVersion.ToString(), new TxSettingModel() { SettingType = SettingType.String, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0000, MaxStringLength = 16, AccessLevel = AccessLevel.ReadOnly });
            TxSettings.Add(Setting.BootloaderVersion.ToString(), new TxSettingModel() { SettingType = SettingType.String, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0008, MaxStringLength = 16, AccessLevel = AccessLevel.ReadOnly });
            // Spare word-wide input registers start at 0x0010, just past the bootloader string,
            // and run to 0x0017, all at the Debug level. Like every input-register entry, they set
            // no IntMinValue or IntMaxValue.
            TxSettings.Add(Setting.SpareInput16bit_8.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0010, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_7.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0011, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_6.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0012, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_5.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0013, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_4.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0014, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_3.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0015, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0016, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareInput16bit_1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0017, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Debug });

            // ReadVBat and LogSize are whole 16-bit input words at 0x0018 and 0x0019, the last
            // input addresses assigned.
            TxSettings.Add(Setting.ReadVBat.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0018, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.LogSize.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.InputRegister, RegisterAdd = 0x0019, RegisterByte = RegisterByte.Word, AccessLevel = AccessLevel.ReadOnly });

            // SerialNo's limit of 8 fills four 16-bit registers, 0x0000 to 0x0003, at two bytes
            // per register. This is why the first byte-wide holding setting starts at 0x0004.
            TxSettings.Add(Setting.SerialNo.ToString(), new TxSettingModel() { SettingType = SettingType.String, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0000, MaxStringLength = 8, AccessLevel = AccessLevel.Manufacture });
            // From here on, most holding registers pack two byte-wide settings, one per
            // RegisterByte half. Frequency takes the low byte of 0x0004 and PowerMode the high
            // byte. A byte caps each of these settings at 255, and any new pair on a shared
            // address must use different halves.
            TxSettings.Add(Setting.Frequency.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0004, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 200, CustomRangeRequired = true, RangeDictionary = _frequencies, AccessLevel = AccessLevel.Customer });
            TxSettings.Add(Setting.PowerMode.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0004, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 2, CustomRangeRequired = true, RangeDictionary = _powerModes, AccessLevel = AccessLevel.Manufacture });
            // PulseRate1 and PulseRate2 share 0x0005 and use the same label table. The suffix-1
            // setting takes the low byte and the suffix-2 setting the high byte, and the same
            // pattern repeats at 0x0006, 0x0007 and 0x0008.
            TxSettings.Add(Setting.PulseRate1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0005, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 10, CustomRangeRequired = true, RangeDictionary = _pulseRates, AccessLevel = AccessLevel.Customer });
            TxSettings.Add(Setting.PulseRate2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0005, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 10, CustomRangeRequired = true, RangeDictionary = _pulseRates, AccessLevel = AccessLevel.Customer });
            TxSettings.Add(Setting.PulseLength1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0006, RegisterByte = RegisterByte.LowByte, IntMinValue = 1, IntMaxValue = 10, AccessLevel = AccessLevel.Customer, CustomRangeRequired = true, RangeDictionary = _pulseLengths });
            TxSettings.Add(Setting.PulseLength2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0006, RegisterByte = RegisterByte.HighByte, IntMinValue = 1, IntMaxValue = 10, AccessLevel = AccessLevel.Customer, CustomRangeRequired = true, RangeDictionary = _pulseLengths });
            // OnCycles has a lower bound of 4 and no label table, so values are raw counts. Both
            // halves are ReadOnly.
            TxSettings.Add(Setting.OnCycles1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0007, RegisterByte = RegisterByte.LowByte, IntMinValue = 4, IntMaxValue = 255, AccessLevel = AccessLevel.ReadOnly });
            TxSettings.Add(Setting.OnCycles2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0007, RegisterByte = RegisterByte.HighByte, IntMinValue = 4, IntMaxValue = 255, AccessLevel = AccessLevel.ReadOnly });
            // OffTime is ReadOnly yet still carries the _offTimes table, so its raw code can be
            // shown as a label such as "2.5" for 25.
            TxSettings.Add(Setting.OffTime1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0008, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.ReadOnly, CustomRangeRequired = true, RangeDictionary = _offTimes });
            TxSettings.Add(Setting.OffTime2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0008, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.ReadOnly, CustomRangeRequired = true, RangeDictionary = _offTimes });
            // SwitchOnDelay is bounded to 0 to 90 with no labels. ModbusAddress, in the high byte
            // of the same register, is bounded to 1 to 247, the individual device address range in
            // the Modbus standard, where 0 is broadcast.
            TxSettings.Add(Setting.SwitchOnDelay.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0009, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 90, AccessLevel = AccessLevel.Customer });
            TxSettings.Add(Setting.ModbusAddress.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0009, RegisterByte = RegisterByte.HighByte, IntMinValue = 1, IntMaxValue = 247, AccessLevel = AccessLevel.Debug });
            // BatteryCutoff's bounds of 16 to 200 mirror the first and last codes of _vBatCutoffs.
            // DeviceFitted, in the high byte of 0x000A, accepts any byte value and has no labels.
            TxSettings.Add(Setting.BatteryCutoff.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000A, RegisterByte = RegisterByte.LowByte, IntMinValue = 16, IntMaxValue = 200, AccessLevel = AccessLevel.Manufacture, CustomRangeRequired = true, RangeDictionary = _vBatCutoffs });
            TxSettings.Add(Setting.DeviceFitted.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000A, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Manufacture });
            // DeviceEnabled and DeviceLatching split 0x000B and accept the full byte range with no
            // label table.
            TxSettings.Add(Setting.DeviceEnabled.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000B, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.DeviceLatching.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000B, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Manufacture });
            // DeviceTypes is the one labelled setting whose bounds (0 to 255) are wider than its
            // table's codes (0 to 6).
            TxSettings.Add(Setting.DeviceTypes.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000C, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, CustomRangeRequired = true, RangeDictionary = _deviceTypes, AccessLevel = AccessLevel.Manufacture });
            // Spare byte-wide holdings run from the high byte of 0x000C to the high byte of
            // 0x0010, all at the Debug level.
            TxSettings.Add(Setting.SpareHolding8bit_9.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000C, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_8.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000D, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_7.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000D, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_6.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000E, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_5.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000E, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_4.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000F, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_3.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x000F, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0010, RegisterByte = RegisterByte.LowByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding8bit_1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0010, RegisterByte = RegisterByte.HighByte, IntMinValue = 0, IntMaxValue = 255, AccessLevel = AccessLevel.Debug });
            // From 0x0011 onward, each holding setting owns a whole register, so RegisterByte is
            // Word and bounds reach up to 65535, the largest unsigned 16-bit value. ConfigValue_L
            // and ConfigValue_H sit at consecutive addresses.
            TxSettings.Add(Setting.ConfigValue_L.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0011, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.ConfigValue_H.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0012, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Manufacture });
            // All three PHyst settings are bounded to 0 to 2000. PHystLower0 is ReadOnly, while
            // PHystUpper1 and PHystLower1 are at the Manufacture level.
            TxSettings.Add(Setting.PHystLower0.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0013, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 2000, AccessLevel = AccessLevel.ReadOnly });
            TxSettings.Add(Setting.PHystUpper1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0014, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 2000, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.PHystLower1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0015, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 2000, AccessLevel = AccessLevel.Manufacture });
            // DPTAmbient and DPTPressure accept the full 16-bit range at the Manufacture level.
            TxSettings.Add(Setting.DPTAmbient.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0016, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Manufacture });
            TxSettings.Add(Setting.DPTPressure.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0017, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Manufacture });
            // Spare word-wide holdings run from 0x0018 to 0x001E, all at the Debug level; 0x001E
            // is the highest holding address assigned in this table.
            TxSettings.Add(Setting.SpareHolding16bit_7.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0018, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding16bit_6.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x0019, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding16bit_5.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x001A, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding16bit_4.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x001B, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding16bit_3.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x001C, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding16bit_2.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x001D, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
            TxSettings.Add(Setting.SpareHolding16bit_1.ToString(), new TxSettingModel() { SettingType = SettingType.Int, RegisterType = RegisterType.HoldingRegister, RegisterAdd = 0x001E, RegisterByte = RegisterByte.Word, IntMinValue = 0, IntMaxValue = 65535, AccessLevel = AccessLevel.Debug });
        }
    }
}
