/*
 * Describes one Modbus device as a table of named settings, each tied to a register table,
 * address, byte position, allowed range and access level. The constructor fills TxSettings once
 * per instance, keying each entry by the name of a Setting enum member. The static tables at the
 * bottom supply label-to-value mappings for entries that set CustomRangeRequired. Coils occupy
 * addresses 0 to 15. Input registers hold a string at 0, then byte and word values from 4 to 17,
 * and holding registers hold a string at 0, then values from 4 to 30. FrequencyOffset is derived
 * from the first key of the frequency table, which is static and already filled before any
 * instance is built.
 */
using System;
using ZenriNix.DataModels;
using ZenriNix.Interfaces;
using System.Linq;
using System.Collections.Generic;

namespace ZenriNix.Transmitters
{
    /// <summary>
    /// Apart from the constructor, the class exposes only the three interface properties. The
    /// register layout lives entirely in TxSettings and the static tables, so changing a device
    /// address or limit means editing the matching entry below.
    /// </summary>
    public class MB_DorneLin30 : ITransmitter
    {
        #region INTERFACE IMPLEMENTATIONS
        /// <summary>
        /// Coil, InputRegister and HoldingRegister are separate Modbus data tables, and RegisterAdd
        /// is an address within one table. That is why the same number, such as 0 or 4, appears in
        /// more than one table below without clashing.
        /// </summary>
        public ProtocolType SerialProtocolType { get; } = ProtocolType.Modbus;

        /// <summary>
        /// Keys come from Setting.X.ToString(), which yields the enum member name, so a lookup must
        /// use that exact text (for example "Frequency"). Dictionary.Add throws ArgumentException
        /// on a repeated key, so each Setting member may be added only once. Several entries may
        /// still share one RegisterAdd by taking different byte halves. The property has no setter,
        /// but the dictionary it returns can still be changed by whoever holds it.
        /// </summary>
        public Dictionary<string, TxSettingModel> TxSettings { get; } = new Dictionary<string, TxSettingModel>();

        /// <summary>
        /// Worked through: the first key "15.0" loses its dot to become "150", and int.Parse gives
        /// 150. A raw frequency value r pairs with the label whose digits equal r + 150; for
        /// example r = 13 gives "16.3", and 13 + 150 = 163. This initializer runs once per
        /// instance, after the static tables exist, because static field initializers finish before
        /// the first instance is created. An empty table would make First throw
        /// InvalidOperationException. A first key that is not digits after removing dots would make
        /// int.Parse throw FormatException.
        /// </summary>
        public int FrequencyOffset { get; } = int.Parse(_frequencies.Keys.First().Replace(".", ""));

        #endregion

        /// <summary>
        /// Each entry carries its own RegisterAdd and RegisterByte, so the order of the Add calls
        /// does not decide any address. If any Add throws, for example on a duplicate name,
        /// construction fails and no instance is returned.
        /// </summary>
        public MB_DorneLin30()
        {
            // Coils hold a single bit, hence the 0 to 1 range on every coil entry. This entry and
            // the next two attach two-item tables whose values 0 and 1 equal the minimum and
            // maximum, so both bit states have a label.
            TxSettings.Add(Setting.LogEnable.ToString(),            new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 0,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _logDataEN,
                AccessLevel = AccessLevel.Manufacture,
            });

            // Coil 1 uses _regulationTypes, so 0 shows as "Current" and 1 as "Power".
            TxSettings.Add(Setting.RegulationType.ToString(),       new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 1,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _regulationTypes,
                AccessLevel = AccessLevel.Manufacture,
            });
            // Coil 2 uses _cellTypes, so 0 shows as "Alkaline" and 1 as "Lithium". Like the two
            // coils before it, this entry has Manufacture access.
            TxSettings.Add(Setting.CellType.ToString(),             new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 2,
                IntMinValue = 0,
                IntMaxValue = 1,
                CustomRangeRequired = true,
                RangeDictionary = _cellTypes,
                AccessLevel = AccessLevel.Manufacture,
            });
            // Coil 3 has no label table, so its bit is shown as a plain 0 or 1. Unlike coils 0 to
            // 2, it carries the ReadOnly access level.
            TxSettings.Add(Setting.EraseLog.ToString(),             new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 3,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.ReadOnly,
            });
            // Coils 4 and 5 (this one and WriteToFlash below) carry the Customer access level and,
            // like EraseLog, have no label table.
            TxSettings.Add(Setting.ConnectionStatus.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 4,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Customer,
            });
            // Coil 5 follows the same 0 to 1 pattern as coil 4, with Customer access and no custom
            // range.
            TxSettings.Add(Setting.WriteToFlash.ToString(),         new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 5,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Customer,
            });
            // Spare coils are numbered downward while the address rises, so SpareCoil_n sits at
            // address 16 − n. For example, SpareCoil_10 is at 6 and SpareCoil_1 is at 15. Renaming
            // or adding a spare means recomputing that pairing by hand.
            TxSettings.Add(Setting.SpareCoil_10.ToString(),         new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 6,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 9 = 7, continuing the downward spare numbering.
            TxSettings.Add(Setting.SpareCoil_9.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 7,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 8 = 8; name number and address coincide only here.
            TxSettings.Add(Setting.SpareCoil_8.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 8,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 7 = 9.
            TxSettings.Add(Setting.SpareCoil_7.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 9,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 6 = 10.
            TxSettings.Add(Setting.SpareCoil_6.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 10,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 5 = 11.
            TxSettings.Add(Setting.SpareCoil_5.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 11,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 4 = 12.
            TxSettings.Add(Setting.SpareCoil_4.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 12,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 3 = 13.
            TxSettings.Add(Setting.SpareCoil_3.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 13,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // 16 − 2 = 14.
            TxSettings.Add(Setting.SpareCoil_2.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 14,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug,
            });
            // The last coil, at 15. Together with the named coils this fills addresses 0 to 15
            // with no gap, which is sixteen coils in all.
            TxSettings.Add(Setting.SpareCoil_1.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.Coil,
                RegisterAdd = 15,
                IntMinValue = 0,
                IntMaxValue = 1,
                AccessLevel = AccessLevel.Debug
            });

            // An input-register string of at most 8 characters starting at address 0. No byte
            // selector or integer limits are set because it is a String setting. The next input
            // entry begins at address 4, so addresses 1 to 3 are not named by any other entry.
            TxSettings.Add(Setting.FirmwareVersion.ToString(),      new TxSettingModel
            {
                SettingType = SettingType.String,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 0,
                MaxStringLength = 8,
                AccessLevel = AccessLevel.ReadOnly,
            });
            // Two 8-bit spares share each input register, one in the LowByte and one in the
            // HighByte. They are numbered downward, so SpareInput8bit_n sits at address 4 + (8 −
            // n) / 2 using integer division, taking the low byte when n is even. Here n = 8 gives
            // address 4, low byte. No IntMinValue or IntMaxValue is set, so these entries keep
            // whatever defaults TxSettingModel has.
            TxSettings.Add(Setting.SpareInput8bit_8.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 7: 4 + 1 / 2 = 4 with integer division, and n is odd, so this is the high byte
            // of the same register as _8.
            TxSettings.Add(Setting.SpareInput8bit_7.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 6: 4 + 2 / 2 = 5, and n is even, so this is the low byte.
            TxSettings.Add(Setting.SpareInput8bit_6.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 5: 4 + 3 / 2 = 5, and n is odd, so this is the high byte, pairing with _6.
            TxSettings.Add(Setting.SpareInput8bit_5.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 4: 4 + 4 / 2 = 6, low byte.
            TxSettings.Add(Setting.SpareInput8bit_4.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 3: 4 + 5 / 2 = 6, high byte.
            TxSettings.Add(Setting.SpareInput8bit_3.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 2: 4 + 6 / 2 = 7, low byte.
            TxSettings.Add(Setting.SpareInput8bit_2.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.LowByte,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 1: 4 + 7 / 2 = 7, high byte. This closes the 8-bit block at register 7.
            TxSettings.Add(Setting.SpareInput8bit_1.ToString(),     new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.HighByte,
                AccessLevel = AccessLevel.Debug,
            });

            // The first full-word input value, at address 8 straight after the byte-packed block.
            // It has no limits and no label table, so the raw 16-bit number is what the entry
            // describes.
            TxSettings.Add(Setting.ReadVBat.ToString(),             new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 8,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Manufacture
            });

            // A full word at address 9 with ReadOnly access and no limits.
            TxSettings.Add(Setting.LogSize.ToString(),              new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 9,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.ReadOnly,
            });

            // Word-sized spares are numbered downward, so SpareInput16bit_n sits at address 18 −
            // n. Here n = 8 gives 10, and n = 1 gives 17, the highest input address.
            TxSettings.Add(Setting.SpareInput16bit_8.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 10,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // 18 − 7 = 11.
            TxSettings.Add(Setting.SpareInput16bit_7.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 11,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug,
            });
            // 18 − 6 = 12.
            TxSettings.Add(Setting.SpareInput16bit_6.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 12,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug,
            });
            // 18 − 5 = 13.
            TxSettings.Add(Setting.SpareInput16bit_5.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 13,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug,
            });
            // 18 − 4 = 14.
            TxSettings.Add(Setting.SpareInput16bit_4.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 14,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug,
            });
            // 18 − 3 = 15.
            TxSettings.Add(Setting.SpareInput16bit_3.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 15,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // 18 − 2 = 16.
            TxSettings.Add(Setting.SpareInput16bit_2.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 16,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });
            // 18 − 1 = 17, the last input register assigned.
            TxSettings.Add(Setting.SpareInput16bit_1.ToString(),    new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.InputRegister,
                RegisterAdd = 17,
                RegisterByte = RegisterByte.Word,
                AccessLevel = AccessLevel.Debug
            });

            // A holding-register string of at most 8 characters at address 0. It shares the number
            // 0 with FirmwareVersion only because that entry is in the input table. The next
            // holding entry begins at 4, so addresses 1 to 3 are not named by any other entry.
            TxSettings.Add(Setting.SerialNo.ToString(),            new TxSettingModel
            {
                SettingType = SettingType.String,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 0,
                MaxStringLength = 8,
                AccessLevel = AccessLevel.Manufacture,
            });
            
            // The low byte of holding register 4. The 0 to 150 range fits in a byte and matches
            // the 151 entries of _frequencies. The label equals 15.0 plus value / 10; for example,
            // 42 gives "19.2". Because FrequencyOffset is also built from that table, changing
            // this range without changing the table breaks the pairing between the two.
            TxSettings.Add(Setting.Frequency.ToString(),            new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 4,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 150,
                CustomRangeRequired = true,
                RangeDictionary = _frequencies,
                AccessLevel = AccessLevel.Customer,
            });
            // The high byte of holding register 4, sharing that register with Frequency. Its 0 to
            // 2 range matches the three values in _powerModes, so every allowed value has a label.
            TxSettings.Add(Setting.PowerMode.ToString(),                new TxSettingModel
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
            // The low byte of register 5. The same _pulseRates table is also given to PulseRate2
            // in the high byte. Value 0 shows as "Cont", and 1 to 10 show as the matching
            // numerals, so the range 0 to 10 covers every key.
            TxSettings.Add(Setting.PulseRate1.ToString(),            new TxSettingModel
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
            // The high-byte twin of PulseRate1, with an identical range, table and access level.
            TxSettings.Add(Setting.PulseRate2.ToString(),            new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 5,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 10,
                CustomRangeRequired = true,
                RangeDictionary = _pulseRates,
                AccessLevel = AccessLevel.Customer,
            });

            // The low byte of register 6. The minimum is 1, and _pulseLengths has no entry for 0.
            // The label is value / 10, so 7 shows as "0.7" and 10 as "1.0". Property order inside
            // the initializer has no effect, so AccessLevel may come before the range fields.
            TxSettings.Add(Setting.PulseLength1.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 6,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 1,
                IntMaxValue = 10,
                AccessLevel = AccessLevel.Customer,
                CustomRangeRequired = true,
                RangeDictionary = _pulseLengths,
            });
            // The high-byte twin of PulseLength1, sharing _pulseLengths and the 1 to 10 range.
            TxSettings.Add(Setting.PulseLength2.ToString(),          new TxSettingModel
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
            // The low byte of register 7, limited to 4 to 255. It has no label table, so values
            // are plain integers. ReadOnly access.
            TxSettings.Add(Setting.OnCycles1.ToString(),            new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 4,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly,
            });
            // The high-byte twin of OnCycles1, with the same 4 to 255 limits.
            TxSettings.Add(Setting.OnCycles2.ToString(),            new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 7,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 4,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly,
            });
            // The low byte of register 8 using the full byte range. _offTimes has a label for
            // every value from 0 to 255, computed as value / 10; for example, 137 shows as "13.7"
            // and 255 as "25.5".
            TxSettings.Add(Setting.OffTime1.ToString(),             new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 8,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly,
                CustomRangeRequired = true,
                RangeDictionary = _offTimes,
            });
            // The high-byte twin of OffTime1, sharing the same 256-entry table.
            TxSettings.Add(Setting.OffTime2.ToString(),             new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 8,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.ReadOnly,
                CustomRangeRequired = true,
                RangeDictionary = _offTimes,
            });
            // The low byte of register 9, limited to 0 to 90. It has no label table. Customer
            // access.
            TxSettings.Add(Setting.SwitchOnDelay.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 9,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 90,
                AccessLevel = AccessLevel.Customer,
            });
            // The high byte of register 9. Its 1 to 247 range is the unicast device-address range
            // defined by Modbus; 0 is excluded because Modbus reserves it for broadcast.
            TxSettings.Add(Setting.ModbusAddress.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 9,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 1,
                IntMaxValue = 247,
                AccessLevel = AccessLevel.Debug,
            });
            // The low byte of register 10, limited to 0 to 150, shown as a plain integer.
            // Manufacture access.
            TxSettings.Add(Setting.OnTimex10Multiplier.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 10,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 150,
                AccessLevel = AccessLevel.Manufacture
            });
            // The high byte of register 10. The label is value / 10, so the minimum 16 matches the
            // first key "1.6" and the maximum 35 matches the last key "3.5". The limits and table
            // must change together.
            TxSettings.Add(Setting.BatteryCutoff.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 10,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 16,
                IntMaxValue = 35,
                AccessLevel = AccessLevel.Manufacture,
                CustomRangeRequired = true,
                RangeDictionary = _vBatCutoffs
            });
            // The low byte of register 11, limited to 0 to 39, with no label table.
            TxSettings.Add(Setting.ModIndexLimit.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 11,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 39,
                AccessLevel = AccessLevel.Manufacture,
            });
            // The high byte of register 11. The declared range is 1 to 4, while _dcoFrequencies
            // lists only the values 1 and 4, each labelled with its own number.
            TxSettings.Add(Setting.DCOFrequency.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 11,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 1,
                IntMaxValue = 4,
                CustomRangeRequired = true,
                RangeDictionary = _dcoFrequencies,
                AccessLevel = AccessLevel.Manufacture,
            });
            // Ten spare bytes fill holding registers 12 to 16, two per register, numbered
            // downward. SpareHolding8bit_n sits at 12 + (10 − n) / 2 using integer division,
            // taking the low byte when n is even. Here n = 10 gives address 12, low byte. Each
            // spare allows the full byte range 0 to 255.
            TxSettings.Add(Setting.SpareHolding8bit_10.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 12,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug
            });
            // n = 9: 12 + 1 / 2 = 12, high byte.
            TxSettings.Add(Setting.SpareHolding8bit_9.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 12,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 8: 12 + 2 / 2 = 13, low byte.
            TxSettings.Add(Setting.SpareHolding8bit_8.ToString(),   new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 13,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 7: 12 + 3 / 2 = 13, high byte.
            TxSettings.Add(Setting.SpareHolding8bit_7.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 13,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 6: 12 + 4 / 2 = 14, low byte.
            TxSettings.Add(Setting.SpareHolding8bit_6.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 14,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 5: 12 + 5 / 2 = 14, high byte.
            TxSettings.Add(Setting.SpareHolding8bit_5.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 14,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 4: 12 + 6 / 2 = 15, low byte.
            TxSettings.Add(Setting.SpareHolding8bit_4.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 15,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 3: 12 + 7 / 2 = 15, high byte.
            TxSettings.Add(Setting.SpareHolding8bit_3.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 15,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 2: 12 + 8 / 2 = 16, low byte.
            TxSettings.Add(Setting.SpareHolding8bit_2.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 16,
                RegisterByte = RegisterByte.LowByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });
            // n = 1: 12 + 9 / 2 = 16, high byte. This closes the byte-packed holding block.
            TxSettings.Add(Setting.SpareHolding8bit_1.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 16,
                RegisterByte = RegisterByte.HighByte,
                IntMinValue = 0,
                IntMaxValue = 255,
                AccessLevel = AccessLevel.Debug,
            });

            // The first of two adjacent full words, at 17 and 18. Each allows the whole unsigned
            // 16-bit range 0 to 65535. Manufacture access.
            TxSettings.Add(Setting.ConfigValue_L.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 17,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Manufacture,
            });
            // The word right after ConfigValue_L, with the same full 16-bit range and access.
            TxSettings.Add(Setting.ConfigValue_H.ToString(),        new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 18,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 65535,
                AccessLevel = AccessLevel.Manufacture,
            });

            // Six consecutive words from 19 to 24 alternate Upper and Lower for indices 0, 1 and
            // 2. Each is limited to 0 to 2000. The index-0 pair carries ReadOnly access, while
            // indices 1 and 2 carry Manufacture.
            TxSettings.Add(Setting.PHystUpper0.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 19,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 2000,
                AccessLevel = AccessLevel.ReadOnly,
            });
            // Address 20, the lower partner of PHystUpper0, also ReadOnly.
            TxSettings.Add(Setting.PHystLower0.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 20,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 2000,
                AccessLevel = AccessLevel.ReadOnly,
            });
            // Address 21. The first pair at Manufacture access rather than ReadOnly.
            TxSettings.Add(Setting.PHystUpper1.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 21,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 2000,
                AccessLevel = AccessLevel.Manufacture
            });
            // Address 22, the lower partner of PHystUpper1.
            TxSettings.Add(Setting.PHystLower1.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 22,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 2000,
                AccessLevel = AccessLevel.Manufacture,
            });
            // Address 23.
            TxSettings.Add(Setting.PHystUpper2.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 23,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 2000,
                AccessLevel = AccessLevel.Manufacture,
            });
            // Address 24, the last of the six words from 19 to 24.
            TxSettings.Add(Setting.PHystLower2.ToString(),          new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 24,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = 2000,
                AccessLevel = AccessLevel.Manufacture,
            });

            // No entry uses holding address 25, so these spares start at 26. They are numbered
            // downward, so SpareHolding16bit_n sits at 31 − n: n = 5 gives 26 and n = 1 gives 30.
            // UInt16.MaxValue is 65535, the same bound written as a literal for the ConfigValue
            // words.
            TxSettings.Add(Setting.SpareHolding16bit_5.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 26,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = UInt16.MaxValue,
                AccessLevel = AccessLevel.Debug
            });
            // 31 − 4 = 27.
            TxSettings.Add(Setting.SpareHolding16bit_4.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 27,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = UInt16.MaxValue,
                AccessLevel = AccessLevel.Debug,

            });
            // 31 − 3 = 28.
            TxSettings.Add(Setting.SpareHolding16bit_3.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 28,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = UInt16.MaxValue,
                AccessLevel = AccessLevel.Debug,
            });
            // 31 − 2 = 29.
            TxSettings.Add(Setting.SpareHolding16bit_2.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 29,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = UInt16.MaxValue,
                AccessLevel = AccessLevel.Debug,
            });
            // 31 − 1 = 30, the highest holding address assigned by any entry.
            TxSettings.Add(Setting.SpareHolding16bit_1.ToString(),  new TxSettingModel
            {
                SettingType = SettingType.Int,
                RegisterType = RegisterType.HoldingRegister,
                RegisterAdd = 30,
                RegisterByte = RegisterByte.Word,
                IntMinValue = 0,
                IntMaxValue = UInt16.MaxValue,
                AccessLevel = AccessLevel.Debug,
            });

        }

        #region DICTIONARIES

        /// <summary>
        /// This table has 151 entries, with each label equal to 15.0 + value / 10; for example,
        /// "16.3" maps to 13. Because the field is static, all instances share it. FrequencyOffset
        /// parses this table's first key, so putting a different key first changes that offset for
        /// every instance.
        /// </summary>
        private static Dictionary<string, int> _frequencies = new Dictionary<string, int>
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

        private static Dictionary<string, int> _currentLimits = new Dictionary<string, int>
        {
            { "300mA", 512 }
        };

        /// <summary>
        /// The table behind DCOFrequency, whose labels equal their values. Only 1 and 4 are listed,
        /// both inside that setting's 1 to 4 range.
        /// </summary>
        private static Dictionary<string, int> _dcoFrequencies = new Dictionary<string, int>
        {
            {"1", 1},
            {"4", 4}
        };

        /// <summary>
        /// The table behind PowerMode. Its three values, 0, 1 and 2, match that setting's
        /// IntMinValue and IntMaxValue exactly.
        /// </summary>
        private static Dictionary<string, int> _powerModes = new Dictionary<string, int>
        {
            { "User", 0 },
            { "Cal Low", 1 },
            { "Cal High", 2 }
        };

        /// <summary>
        /// The table shared by PulseRate1 and PulseRate2. Value 0 gets the word label "Cont", and 1
        /// to 10 are labelled with the same number, so a lookup by label returns the numeral's own
        /// value.
        /// </summary>
        private static Dictionary<string, int> _pulseRates = new Dictionary<string, int>
        {
            { "Cont", 0 },
            { "1",    1 },
            { "2",    2 },
            { "3",    3 },
            { "4",    4 },
            { "5",    5 },
            { "6",    6 },
            { "7",    7 },
            { "8",    8 },
            { "9",    9 },
            { "10",  10 }
        };

        /// <summary>
        /// The table behind BatteryCutoff: twenty entries where the label is value / 10, running
        /// from 16 ("1.6") to 35 ("3.5") in steps of 1.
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
        };

        /// <summary>
        /// The table behind both PulseLength settings: ten entries, 1 to 10, each labelled value /
        /// 10. There is no zero entry, matching their minimum of 1.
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
            {"1.0", 10 },
        };

        /// <summary>
        /// The table behind both OffTime settings: 256 entries covering every byte value from 0 to
        /// 255, each labelled value / 10. Because the table is complete, any byte read from the
        /// register has a label.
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
            {"25.5", 255 },
        };

        /// <summary>
        /// The table behind the LogEnable coil: 0 shows as "Disabled" and 1 as "Enabled".
        /// </summary>
        private static Dictionary<string, int> _logDataEN = new Dictionary<string, int>
        {
            {"Disabled", 0 },
            {"Enabled", 1 }
        };

        /// <summary>
        /// The table behind the RegulationType coil. Its two values match the coil's 0 to 1 range.
        /// </summary>
        private static Dictionary<string, int> _regulationTypes = new Dictionary<string, int>
        {
            {"Current", 0 },
            {"Power", 1 }
        };

        /// <summary>
        /// The table behind the CellType coil. Its two values match the coil's 0 to 1 range.
        /// </summary>
        private static Dictionary<string, int> _cellTypes = new Dictionary<string, int>
        {
            {"Alkaline", 0 },
            {"Lithium", 1 }
        };

        #endregion

    }
}
