/*
 * Describes one Modbus transmitter model as a table of named settings, each tied to a coil, input
 * register or holding register address and, for packed values, to the low byte, high byte or whole
 * word of that register. The constructor fills TxSettings once, keyed by the name of a Setting
 * enum member. Each entry carries its value type and access level, and most also carry bounds.
 * Where CustomRangeRequired is set, an entry also holds one of the static label-to-raw-value
 * tables declared below the constructor. Those tables exist before any instance is built, and
 * FrequencyOffset relies on that when it reads the first frequency label. No device I/O happens
 * here; the class only describes where and how each value lives.
 */
using ZenriNix.DataModels;
using ZenriNix.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// Implements ITransmitter purely through data: the three members the interface is read through
    /// are fixed once construction finishes, and every per-setting detail lives in the
    /// TxSettingModel entries rather than in methods.
    /// </summary>
    public class MB_DorneLin20 : ITransmitter
    {
        /// <summary>
        /// Fixed to Modbus. This matches the address spaces used by every entry the constructor
        /// adds, since each one names a Coil, an InputRegister or a HoldingRegister.
        /// </summary>
        public ProtocolType SerialProtocolType { get; } = ProtocolType.Modbus;

        /// <summary>
        /// Keys are the ToString names of Setting enum members, so a lookup must use exactly that
        /// text; string keys compare ordinally and case-sensitively by default. The property has no
        /// setter, so the dictionary reference never changes, but its contents can still be changed
        /// by callers. Add throws ArgumentException if the same name is added twice, so a
        /// duplicated entry in the constructor fails construction.
        /// </summary>
        public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();

        /// <summary>
        /// Takes the key that enumerates first from _frequencies, strips the dot and parses the
        /// digits. With "15.0" first, the Replace call gives "150" and the offset is 150. For every
        /// row of that table, the raw value equals the label's digits minus 150; for example "22.7"
        /// gives 227 − 150 = 77, matching its entry. The static table is fully built before this
        /// instance initializer runs, so it is never read while still empty.
        /// </summary>
        public int FrequencyOffset { get; } = int.Parse(_frequencies.Keys.First().Replace(".", ""));

        /// <summary>
        /// Adds entries grouped by register space: coils 0–15, then input registers 0 and 4–17,
        /// then holding registers 0 and 4–30. Two entries in one space share an address only when
        /// one takes the LowByte and the other the HighByte of that register. Nothing here checks
        /// for overlap, so a new or moved entry must use a free address or a free byte. Settings
        /// without IntMinValue, IntMaxValue or RegisterByte keep whatever initial values
        /// TxSettingModel gives those properties.
        /// </summary>
        public MB_DorneLin20()
        {
            // Coil 0. Its 0..1 bounds match the two rows of _logDataEN, so raw 1 pairs with the
            // "Enabled" label and raw 0 with "Disabled". Access is Manufacture.
            TxSettings.Add(Setting.LogEnable.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 0,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _logDataEN,
                AccessLevel = AccessLevel.Manufacture
            });
            // Coil 1 selects between the two rows of _regulationTypes: raw 0 pairs with "Current"
            // and raw 1 with "Power". The bounds and the table agree on 0..1.
            TxSettings.Add(Setting.RegulationType.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 1,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _regulationTypes,
                AccessLevel = AccessLevel.Manufacture
            });
            // Coil 2 uses _cellTypes, where raw 0 is labelled "Alkaline" and raw 1 "Lithium". Like
            // the two coils before it, it is limited to Manufacture access.
            TxSettings.Add(Setting.CellType.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 2,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _cellTypes,
                AccessLevel = AccessLevel.Manufacture
            });
            // Coil 3 has no label table, so its value is the bare 0 or 1. It is the only coil
            // given ReadOnly access.
            TxSettings.Add(Setting.EraseLog.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 3,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.ReadOnly
            });
            // Coil 4 is a plain 0..1 value at Customer access, with no label table behind it.
            TxSettings.Add(Setting.ConnectionStatus.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 4,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Customer
            });
            // Coil 5 is the second Customer-level coil. Like coil 4, it is a plain 0..1 value.
            TxSettings.Add(Setting.WriteToFlash.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 5,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Customer
            });
            // Spare coils pair a descending suffix with an ascending address, so suffix n sits at
            // coil 16 − n: _10 is at coil 6 and _1 at coil 15. All ten spare coils use Debug
            // access and 0..1 bounds.
            TxSettings.Add(Setting.SpareCoil_10.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 6,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 7, from 16 − 9. If one spare coil is renumbered, the other nine must be checked
            // so that no two share a coil.
            TxSettings.Add(Setting.SpareCoil_9.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 7,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 8, from 16 − 8. Plain Debug-level 0..1 value.
            TxSettings.Add(Setting.SpareCoil_8.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 8,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 9, from 16 − 7.
            TxSettings.Add(Setting.SpareCoil_7.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 9,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 10, from 16 − 6.
            TxSettings.Add(Setting.SpareCoil_6.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 10,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 11, from 16 − 5.
            TxSettings.Add(Setting.SpareCoil_5.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 11,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 12, from 16 − 4.
            TxSettings.Add(Setting.SpareCoil_4.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 12,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 13, from 16 − 3.
            TxSettings.Add(Setting.SpareCoil_3.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 13,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 14, from 16 − 2.
            TxSettings.Add(Setting.SpareCoil_2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 14,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Coil 15, from 16 − 1. This is the highest coil address any entry uses, so coils 0–15
            // are all taken.
            TxSettings.Add(Setting.SpareCoil_1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.Coil,
                RegisterAdd = 15,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 0 holds a string of up to eight characters, ReadOnly. No other input
            // entry uses addresses 1–3, so the string can span four 16-bit registers at two
            // characters each before the spares start at 4.
            TxSettings.Add(Setting.FirmwareVersion.ToString(), new TxSettingModel
            {
                SettingType = SettingType.String,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 0,
                MaxStringLength = 8,
                AccessLevel = AccessLevel.ReadOnly
            });
            // Eight 8-bit spares fill input registers 4–7, two to a register. An even suffix takes
            // the low byte, and the odd suffix one below it takes the high byte of the same
            // register. The register is 4 + (8 − n) / 2 in integer division: n = 8 gives 4, and n
            // = 7 also gives 4 because 1 / 2 is 0.
            TxSettings.Add(Setting.SpareInput8bit_8.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug
            });
            // High byte of input register 4, sharing that register with SpareInput8bit_8 in the
            // low byte.
            TxSettings.Add(Setting.SpareInput8bit_7.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 5 low byte: 4 + (8 − 6) / 2 = 5.
            TxSettings.Add(Setting.SpareInput8bit_6.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 5 high byte: 4 + (8 − 5) / 2 = 4 + 1 = 5.
            TxSettings.Add(Setting.SpareInput8bit_5.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 6 low byte: 4 + (8 − 4) / 2 = 6.
            TxSettings.Add(Setting.SpareInput8bit_4.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 6 high byte, paired with SpareInput8bit_4 in the same register.
            TxSettings.Add(Setting.SpareInput8bit_3.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 7 low byte: 4 + (8 − 2) / 2 = 7.
            TxSettings.Add(Setting.SpareInput8bit_2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 7 high byte, which closes the 8-bit spare block. The next input entry
            // starts at register 8.
            TxSettings.Add(Setting.SpareInput8bit_1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 8 as a whole 16-bit word at Manufacture access. No bounds or label
            // table are attached, so the raw word stands as the value.
            TxSettings.Add(Setting.ReadVBat.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 8,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Manufacture,
            });
            // Input register 9 as a whole word at ReadOnly access.
            TxSettings.Add(Setting.LogSize.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 9,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.ReadOnly
            });
            // Eight 16-bit input spares occupy registers 10–17, with suffix n at 18 − n: _8 is at
            // register 10 and _1 at register 17. Each takes the full word and has Debug access.
            TxSettings.Add(Setting.SpareInput16bit_8.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 10,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 11, from 18 − 7.
            TxSettings.Add(Setting.SpareInput16bit_7.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 11,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 12, from 18 − 6.
            TxSettings.Add(Setting.SpareInput16bit_6.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 12,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 13, from 18 − 5.
            TxSettings.Add(Setting.SpareInput16bit_5.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 13,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 14, from 18 − 4.
            TxSettings.Add(Setting.SpareInput16bit_4.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 14,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 15, from 18 − 3.
            TxSettings.Add(Setting.SpareInput16bit_3.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 15,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 16, from 18 − 2.
            TxSettings.Add(Setting.SpareInput16bit_2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 16,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Input register 17, from 18 − 1. This is the highest input register address used by
            // any entry.
            TxSettings.Add(Setting.SpareInput16bit_1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 17,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // Holding register 0 holds a string of up to eight characters at Manufacture access.
            // As with the input string, holding registers 1–3 are left to it, because the next
            // holding entry begins at register 4.
            TxSettings.Add(Setting.SerialNo.ToString(), new TxSettingModel
            {
                SettingType = SettingType.String,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 0,
                MaxStringLength = 8,
                AccessLevel = AccessLevel.Manufacture
            });
            // Low byte of holding register 4. The bounds 0..150 match the 151 rows of
            // _frequencies, and the raw value is the label's digits minus 150, for example "16.5"
            // gives 165 − 150 = 15. Register 4 also carries PowerMode in its high byte, so a
            // whole-word write of register 4 sets both settings at once.
            TxSettings.Add(Setting.Frequency.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 150,
                CustomRangeRequired = true,
                RangeDictionary = _frequencies,
                AccessLevel = AccessLevel.Customer
            });
            // High byte of holding register 4. The bounds 0..2 match the three labels of
            // _powerModes ("User", "Cal Low", "Cal High"). This setting is at Manufacture access,
            // while Frequency in the low byte of the same register is at Customer access.
            TxSettings.Add(Setting.PowerMode.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 2,
                CustomRangeRequired = true,
                RangeDictionary = _powerModes,
                AccessLevel = AccessLevel.Manufacture
            });
            // Low byte of holding register 5. The bounds 0..10 match the eleven rows of
            // _pulseRates, where raw 0 carries the "Cont" label and raw 1–10 carry their own
            // numbers.
            TxSettings.Add(Setting.PulseRate1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 10,
                CustomRangeRequired = true,
                RangeDictionary = _pulseRates,
                AccessLevel = AccessLevel.Customer
            });
            // High byte of holding register 5, with the same bounds and the same _pulseRates table
            // as PulseRate1. A change to that table therefore applies to both channels.
            TxSettings.Add(Setting.PulseRate2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 10,
                CustomRangeRequired = true,
                RangeDictionary = _pulseRates,
                AccessLevel = AccessLevel.Customer
            });
            // Low byte of holding register 6. The bounds start at 1 because _pulseLengths has no
            // zero row. Raw values are the label times ten, so "0.7" pairs with 7 and "1.0" with
            // 10.
            TxSettings.Add(Setting.PulseLength1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 1,
                IntMaxValue = 10,
                AccessLevel = AccessLevel.Customer,
                CustomRangeRequired = true,
                RangeDictionary = _pulseLengths
            });
            // High byte of holding register 6, with the same 1..10 bounds and the same
            // _pulseLengths table as PulseLength1.
            TxSettings.Add(Setting.PulseLength2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 1,
                IntMaxValue = 10,
                AccessLevel = AccessLevel.Customer,
                CustomRangeRequired = true,
                RangeDictionary = _pulseLengths
            });
            // Low byte of holding register 7 at ReadOnly access, with no label table. The bounds
            // 4..255 reach the top of a byte but start at 4 rather than 0.
            TxSettings.Add(Setting.OnCycles1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 4,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly
            });
            // High byte of holding register 7. It mirrors OnCycles1 with the same 4..255 bounds
            // and ReadOnly access.
            TxSettings.Add(Setting.OnCycles2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 4,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly
            });
            // Low byte of holding register 8 at ReadOnly access. The bounds 0..255 cover the whole
            // byte, and _offTimes has a row for every one of those 256 values at the label times
            // ten, so "12.3" pairs with 123 and "25.5" with 255.
            TxSettings.Add(Setting.OffTime1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 8,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly,
                CustomRangeRequired = true,
                RangeDictionary = _offTimes
            });
            // High byte of holding register 8. It shares the _offTimes table and the 0..255 bounds
            // with OffTime1.
            TxSettings.Add(Setting.OffTime2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 8,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly,
                CustomRangeRequired = true,
                RangeDictionary = _offTimes
            });
            // Low byte of holding register 9 at Customer access. It is a plain number from 0 to 90
            // with no label table.
            TxSettings.Add(Setting.SwitchOnDelay.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 9,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 90,
                AccessLevel = AccessLevel.Customer
            });
            // High byte of holding register 9. The bounds 1..247 are the Modbus unicast device
            // address range, which leaves out 0, the broadcast address, and 248–255. The setting
            // is at Debug access.
            TxSettings.Add(Setting.ModbusAddress.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 9,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 1,
                IntMaxValue = 247,
                AccessLevel = AccessLevel.Debug
            });
            // Low byte of holding register 10 at Manufacture access. It is a plain number with
            // 0..150 bounds and no label table.
            TxSettings.Add(Setting.OnTimex10Multiplier.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 10,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 150,
                AccessLevel = AccessLevel.Manufacture
            });
            // High byte of holding register 10. The bounds 16..25 match the ten rows of
            // _vBatCutoffs, whose raw values are the label times ten, so "2.1" pairs with 21.
            TxSettings.Add(Setting.BatteryCutoff.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 10,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 16,
                IntMaxValue = 25,
                AccessLevel = AccessLevel.Manufacture,
                CustomRangeRequired = true,
                RangeDictionary = _vBatCutoffs
            });
            // Low byte of holding register 11, a plain number from 0 to 39 at Manufacture access.
            TxSettings.Add(Setting.ModIndexLimit.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 11,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 39,
                AccessLevel = AccessLevel.Manufacture
            });
            // High byte of holding register 11. The bounds 1..4 enclose the only two rows in
            // _dcoFrequencies, 1 and 4, and each raw value equals its own label.
            TxSettings.Add(Setting.DCOFrequency.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 11,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 1,
                IntMaxValue = 4,
                CustomRangeRequired = true,
                RangeDictionary = _dcoFrequencies,
                AccessLevel = AccessLevel.Manufacture
            });
            // Ten 8-bit holding spares fill registers 12–16, two to a register, with the even
            // suffix in the low byte. The register is 12 + (10 − n) / 2 in integer division: n =
            // 10 gives 12, and n = 1 gives 12 + 4 = 16. Each spare uses the full 0..255 byte range
            // at Debug access.
            TxSettings.Add(Setting.SpareHolding8bit_10.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 12,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // High byte of holding register 12: 12 + (10 − 9) / 2 = 12.
            TxSettings.Add(Setting.SpareHolding8bit_9.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 12,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // Low byte of holding register 13: 12 + (10 − 8) / 2 = 13.
            TxSettings.Add(Setting.SpareHolding8bit_8.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 13,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // High byte of holding register 13, sharing that register with SpareHolding8bit_8.
            TxSettings.Add(Setting.SpareHolding8bit_7.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 13,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // Low byte of holding register 14: 12 + (10 − 6) / 2 = 14.
            TxSettings.Add(Setting.SpareHolding8bit_6.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 14,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // High byte of holding register 14: 12 + (10 − 5) / 2 = 12 + 2 = 14.
            TxSettings.Add(Setting.SpareHolding8bit_5.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 14,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // Low byte of holding register 15: 12 + (10 − 4) / 2 = 15.
            TxSettings.Add(Setting.SpareHolding8bit_4.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 15,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // High byte of holding register 15, paired with SpareHolding8bit_4.
            TxSettings.Add(Setting.SpareHolding8bit_3.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 15,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // Low byte of holding register 16: 12 + (10 − 2) / 2 = 16.
            TxSettings.Add(Setting.SpareHolding8bit_2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 16,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // High byte of holding register 16, which closes the 8-bit block. Word-sized holding
            // entries start at register 17.
            TxSettings.Add(Setting.SpareHolding8bit_1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 16,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // Holding register 17 as a whole word. The bounds 0..65535 are the full unsigned
            // 16-bit range, so these bounds never reject a value that fits the register.
            TxSettings.Add(Setting.ConfigValue_L.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 17,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Manufacture
            });
            // Holding register 18, the word right after ConfigValue_L. It is a separate setting
            // with its own full 0..65535 range and the same Manufacture access.
            TxSettings.Add(Setting.ConfigValue_H.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 18,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Manufacture
            });
            // Holding registers 19–24 hold three Upper/Lower pairs. Upper k sits at 19 + 2k and
            // Lower k at 20 + 2k, so pair 1 uses 21 and 22. Every value is bounded 0..1000. Pair 0
            // is ReadOnly, while pairs 1 and 2 are at Manufacture access.
            TxSettings.Add(Setting.PHystUpper0.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 19,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 1000,
                AccessLevel = AccessLevel.ReadOnly
            });
            // Holding register 20, from 20 + 2·0. It is ReadOnly like its Upper partner at 19.
            TxSettings.Add(Setting.PHystLower0.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 20,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 1000,
                AccessLevel = AccessLevel.ReadOnly
            });
            // Holding register 21, from 19 + 2·1. From here the pairs switch to Manufacture
            // access.
            TxSettings.Add(Setting.PHystUpper1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 21,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 1000,
                AccessLevel = AccessLevel.Manufacture
            });
            // Holding register 22, from 20 + 2·1.
            TxSettings.Add(Setting.PHystLower1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 22,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 1000,
                AccessLevel = AccessLevel.Manufacture
            });
            // Holding register 23, from 19 + 2·2.
            TxSettings.Add(Setting.PHystUpper2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 23,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 1000,
                AccessLevel = AccessLevel.Manufacture
            });
            // Holding register 24, from 20 + 2·2. This is the last register of the Upper/Lower
            // block.
            TxSettings.Add(Setting.PHystLower2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 24,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 1000,
                AccessLevel = AccessLevel.Manufacture
            });
            // Holding register 25 as a whole word. The bounds span the full 0..65535 range, but
            // _currentLimits holds a single labelled row, "300mA" paired with 512.
            TxSettings.Add(Setting.CurrentLimit.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 25,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                CustomRangeRequired = true,
                RangeDictionary = _currentLimits,
                AccessLevel = AccessLevel.Manufacture
            });
            // Five 16-bit holding spares fill registers 26–30, with suffix n at 31 − n: _5 is at
            // register 26 and _1 at register 30. Each has full word bounds and Debug access.
            TxSettings.Add(Setting.SpareHolding16bit_5.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 26,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Debug
            });
            // Holding register 27, from 31 − 4.
            TxSettings.Add(Setting.SpareHolding16bit_4.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 27,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Debug
            });
            // Holding register 28, from 31 − 3.
            TxSettings.Add(Setting.SpareHolding16bit_3.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 28,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Debug
            });
            // Holding register 29, from 31 − 2.
            TxSettings.Add(Setting.SpareHolding16bit_2.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 29,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Debug
            });
            // Holding register 30, from 31 − 1. This is the highest holding address used by any
            // entry.
            TxSettings.Add(Setting.SpareHolding16bit_1.ToString(), new TxSettingModel
            {
                SettingType = SettingType.Int, //Enumerations are Int Type
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 30,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Debug
            });
        }
        /// <summary>
        /// Maps 151 labels from "15.0" to "30.0", in steps of 0.1, to raw values 0..150; each raw
        /// value is the label's digits minus 150. The collection initializer calls Add, so a
        /// repeated label throws while the static fields initialize and surfaces as a
        /// TypeInitializationException on first use of the class. The table is static, so one copy
        /// is shared by every instance, and readonly only fixes the reference, not the rows.
        /// </summary>
        private static readonly Dictionary<string, int> _frequencies = 
            new Dictionary<string, int>
            {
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
                { "30.0", 150 }
            };
        /// <summary>
        /// Holds one labelled row. The CurrentLimit entry that uses it allows any 16-bit word, so
        /// raw values other than 512 have no label here.
        /// </summary>
        private static readonly Dictionary<string, int> _currentLimits = 
            new Dictionary<string, int>
            {
                {"300mA", 512}
            };

        /// <summary>
        /// Two rows whose raw values equal their labels. Raw 2 and 3 lie inside DCOFrequency's 1..4
        /// bounds but have no label here.
        /// </summary>
        private static readonly Dictionary<string, int> _dcoFrequencies = 
            new Dictionary<string, int>
            {
                { "1", 1 },
                { "4", 4 }
            };
        /// <summary>
        /// Three labelled modes with raw values 0 to 2, matching PowerMode's bounds exactly. Labels
        /// are matched as exact, case-sensitive text.
        /// </summary>
        private static readonly Dictionary<string, int> _powerModes =
            new Dictionary<string, int>
            {
                { "User", 0 },
                { "Cal Low", 1 },
                { "Cal High", 2 }
            };
        /// <summary>
        /// Eleven rows: raw 0 carries the "Cont" label, and raw 1 to 10 carry their own number as
        /// text. Both PulseRate settings use this one table.
        /// </summary>
        private static readonly Dictionary<string, int> _pulseRates =
            new Dictionary<string, int>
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
        /// Ten rows from "1.6" to "2.5", each paired with its label times ten, 16 to 25. The label
        /// text and the stored integer must stay in step if a row is added.
        /// </summary>
        private static readonly Dictionary<string, int> _vBatCutoffs=
            new Dictionary<string, int>
            {
                { "1.6", 16},
                { "1.7", 17},
                { "1.8", 18},
                { "1.9", 19},
                { "2.0", 20},
                { "2.1", 21},
                { "2.2", 22},
                { "2.3", 23},
                { "2.4", 24},
                { "2.5", 25}
            };
        /// <summary>
        /// Ten rows from "0.1" to "1.0", each paired with its label times ten, 1 to 10. There is no
        /// zero row, which matches the lower bound of 1 on both PulseLength settings.
        /// </summary>
        private static readonly Dictionary<string, int> _pulseLengths =
            new Dictionary<string, int>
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
        /// 256 rows from "0.0" to "25.5", each paired with its label times ten, so every raw byte
        /// value from 0 to 255 has exactly one label. If the table is extended past 255, it no
        /// longer fits the byte that OffTime1 and OffTime2 each occupy.
        /// </summary>
        private static readonly Dictionary<string, int> _offTimes = 
            new Dictionary<string, int>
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
        /// <summary>
        /// Two labels for LogEnable's coil: raw 0 is "Disabled" and raw 1 is "Enabled".
        /// </summary>
        private static readonly Dictionary<string, int> _logDataEN = 
            new Dictionary<string, int>
            {
                { "Disabled", 0 },
                { "Enabled", 1 }
            };
        /// <summary>
        /// Two labels for RegulationType's coil: raw 0 is "Current" and raw 1 is "Power".
        /// </summary>
        private static readonly Dictionary<string, int> _regulationTypes = 
            new Dictionary<string, int>
            {
                { "Current", 0 },
                { "Power", 1 }
            };
        /// <summary>
        /// Two labels for CellType's coil: raw 0 is "Alkaline" and raw 1 is "Lithium". Like every
        /// table here, it is static and shared by all instances.
        /// </summary>
        private static readonly Dictionary<string, int> _cellTypes = 
            new Dictionary<string, int>
            {
                { "Alkaline", 0 },
                { "Lithium", 1 }
            };
        }
}
