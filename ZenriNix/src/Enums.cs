/*
 * Declares the enums shared across the program: the link and protocol in use, application mode,
 * per-setting metadata (value kind, register kind and byte part, access level), the names of every
 * device setting, power modes and config parameters. TxSettingModel types its fields with
 * SettingType, RegisterType, RegisterByte and AccessLevel, while LifetimeRangeHelper compares the
 * connected protocol with Modbus and reads settings by Setting member. None of the members has an
 * explicit value, so each takes its position from zero and default(T) is always the first member.
 */
namespace ZenriNix
{
    /// <summary>
    /// Legaycy2 is used as spelled elsewhere, so renaming it would break references.
    /// </summary>
    public enum ProtocolType
    {
        None,
        /// <summary>
        /// LifetimeRangeHelper makes battery life estimates only when the connected protocol is
        /// Modbus, and otherwise reports the reset values.
        /// </summary>
        Modbus,
        Legaycy2,
        Legacy
    }

    public enum ConnectionType
    {
        None,
        WindowsBle,
        DongleBle,
        UsbEndcap
    }

    public enum DorneLinType
    {
        None,
        DorneLin20,
        DorneLin30,
        DorneLin40,
        DorneLin50
    }

    public enum AppMode
    {
        None,
        Config,
        FirwareUpdate
    }

    public enum CheckType
    {
        None,
        Fitted,
        Enabled,
        Latching
    }

    public enum AccessLevel
    {
        /// <summary>
        /// Being first, Customer is what a TxSettingModel holds when its AccessLevel is never set.
        /// </summary>
        Customer,
        Advanced,
        Manufacture,
        Debug,
        ReadOnly
    }

    public enum SettingType
    {
        /// <summary>
        /// Likewise String is the SettingType of a new TxSettingModel until one is assigned.
        /// </summary>
        String,
        Int
    }

    public enum RegisterType
    {
        Coil,//we use this
        DiscreteInput,
        InputRegister,//we use this
        HoldingRegister//we use this
    }

    public enum RegisterByte
    {
        HighByte,
        LowByte,
        Word
    }

    /// <summary>
    /// The names PulseRate{n}, PulseLength{n} and OnCycles{n} are also built as strings in
    /// LifetimeRangeHelper, so renaming these members would break those lookups.
    /// </summary>
    public enum Setting
    {
        LogEnable,
        RegulationType,
        CellType,
        EraseLog,
        ConnectionStatus,
        WriteToFlash,
        SpareCoil_10,
        SpareCoil_9,
        SpareCoil_8,
        SpareCoil_7,
        SpareCoil_6,
        SpareCoil_5,
        SpareCoil_4,
        SpareCoil_3,
        SpareCoil_2,
        SpareCoil_1,
        FirmwareVersion,
        BootloaderVersion,
        SpareInput8bit_8,
        SpareInput8bit_7,
        SpareInput8bit_6,
        SpareInput8bit_5,
        SpareInput8bit_4,
        SpareInput8bit_3,
        SpareInput8bit_2,
        SpareInput8bit_1,
        ReadVBat,
        LogSize,
        SpareInput16bit_8,
        SpareInput16bit_7,
        SpareInput16bit_6,
        SpareInput16bit_5,
        SpareInput16bit_4,
        SpareInput16bit_3,
        SpareInput16bit_2,
        SpareInput16bit_1,
        SerialNo,
        /// <summary>
        /// LifetimeRangeHelper treats this value as tenths: it adds the transmitter's frequency
        /// offset and divides by 10.
        /// </summary>
        Frequency,
        PowerMode,
        PulseRate1,
        /// <summary>
        /// Whether a PulseRate2 setting exists decides if LifetimeRangeHelper estimates a second
        /// channel.
        /// </summary>
        PulseRate2,
        PulseLength1,
        PulseLength2,
        OnCycles1,
        OnCycles2,
        OffTime1,
        OffTime2,
        SwitchOnDelay,
        ModbusAddress,
        OnTimex10Multiplier,
        BatteryCutoff,
        ModIndexLimit,
        DCOFrequency,
        SpareHolding8bit_13,
        SpareHolding8bit_12,
        SpareHolding8bit_11,
        SpareHolding8bit_10,
        SpareHolding8bit_9,
        SpareHolding8bit_8,
        SpareHolding8bit_7,
        SpareHolding8bit_6,
        SpareHolding8bit_5,
        SpareHolding8bit_4,
        SpareHolding8bit_3,
        SpareHolding8bit_2,
        SpareHolding8bit_1,
        /// <summary>
        /// This is the low half of the config word. LifetimeRangeHelper combines it as
        /// (ConfigValue_H &lt;&lt; 16) + ConfigValue_L and masks the result to pick a battery
        /// model. It skips the estimate if either half is absent.
        /// </summary>
        ConfigValue_L,
        ConfigValue_H,
        PHystUpper0,
        PHystLower0,
        PHystUpper1,
        PHystLower1,
        PHystUpper2,
        PHystLower2,
        CurrentLimit,
        SpareHolding16bit_9,
        SpareHolding16bit_8,
        SpareHolding16bit_7,
        SpareHolding16bit_6,
        SpareHolding16bit_5,
        SpareHolding16bit_4,
        SpareHolding16bit_3,
        SpareHolding16bit_2,
        SpareHolding16bit_1,
        DeviceFitted,
        DeviceEnabled,
        DeviceLatching,
        DeviceTypes,
        DPTAmbient,
        DPTPressure,
        ModelNo,
        IHystUpper0,
        IHystLower0,
        IHystUpper1,
        IHystLower1,
        IHystUpper2,
        IHystLower2,
        Disconnect,
        PHystUpperLimit,
        PHystUpperOffSet,
    }

    /// <summary>
    /// Power modes held in Setting.PowerMode.
    /// </summary>
    public enum PulserMode1
    {
        /// <summary>
        /// Values follow declaration order, so inserting or reordering members changes which number
        /// maps to each mode.
        /// </summary>
        Constant_Output,
        Scheme_1_Normal,
        Scheme_2_Continuous_Output
    }

    /// <summary>
    /// Each member must have exactly one entry in TxConfigValueHelper.ConfigValueInfoList.
    /// </summary>
    public enum ConfigParam
    {
        TxSeries,
        Atex,
        CellCount,
        CellChemistry,
        HousingMaterial,
        Version
    }
}
