/*
 * Estimates transmitter battery life in days from the connected device's settings and announces
 * the result through a static event. CalculateBatteryLife joins the two halves of the
 * configuration value. For each pulse configuration (one, or two when PulseRate2 exists) it reads
 * frequency, on cycles and pulse settings through TxSettingHelper, then applies a per-series
 * power-law fit or a model class and writes the result into BatteryLife. BatteryLifeUpdated is
 * raised on each return path, marshalled onto a control's thread when the handler's target is a
 * WinForms Control. BatteryLife and the range properties use -1 to mean no value.
 */
using ZenriNix.DataModels;
using ZenriNix.Helpers.TxSettingHelp;
using ZenriNix.Transmitters;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenriNix.Helpers.LifetimeRangeHelp
{
    public static class LifetimeRangeHelper
    {
        public static event EventHandler<EventArgs> BatteryLifeUpdated;
        /// <summary>
        /// The handler is copied to a local first so that an unsubscribe between the null check and
        /// the call cannot null it out. Control.Invoke blocks until the control's thread has run
        /// the handler. The sender is passed as null.
        /// </summary>
        static void OnBatteryLifeUpdated(EventArgs e)
        {
            var handler = BatteryLifeUpdated;
            if (handler != null)
            {
                if(handler.Target is Control)
                {
                    var target = handler.Target as Control;
                    target.Invoke(handler, new object[] { null, e });
                }
                else
                {
                    handler.Invoke(null, e);
                }
            }
        }
        /// <summary>
        /// Index 0 holds the result for OnCycles1/PulseRate1 and index 1 for the second set; -1
        /// means no estimate.
        /// </summary>
        public static double[] BatteryLife { get; private set; } = new double[] { -1, -1 };
        public static double Range_m { get; private set; } = -1;
        public static int Range_ft
        {
            get
            {
                // The -1 marker is passed through unconverted; otherwise 100 m gives 328.084,
                // rounded to 328 ft.
                if(Range_m == -1) { return -1; }

                return (int)Math.Round(Range_m * 3.28084);
            }
        }
        public static List<LifetimeRangeValueInfoModel> LifetimeRangeValueInfoList { get; private set; } = new List<LifetimeRangeValueInfoModel>();
        /// <summary>
        /// Each entry sets only ConfigValue, so the capacity and current fields keep their default
        /// of 0.
        /// </summary>
        static LifetimeRangeHelper()
        {
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 2105343,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 2105343,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 2101247,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 2101247,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 270540799,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 287318015,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 270602239,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 287379455,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 552607743,
            });
            LifetimeRangeValueInfoList.Add(new LifetimeRangeValueInfoModel()
            {
                ConfigValue = 569384959,
            });
        }

        public static void CalculateBatteryLife(int powerLevel)
        {
            //Reset all values
            BatteryLife[0] = BatteryLife[1] = -1;

            // Only Modbus devices that expose both halves of the configuration value are
            // estimated; otherwise listeners still get the event, with both slots at -1.
            if (GlobalConfig.ConnectedTxProtocol != ProtocolType.Modbus
                || !TxSettingHelper.Exists(Setting.ConfigValue_H)
                || !TxSettingHelper.Exists(Setting.ConfigValue_L))
            {
                OnBatteryLifeUpdated(new EventArgs());
                return;
            }

            // The high register fills the upper 16 bits; for example H = 0x1021 and L = 0x1003
            // give 0x10211003.
            int ConfigValue = (TxSettingHelper.GetIntValue(Setting.ConfigValue_H) << 16) + TxSettingHelper.GetIntValue(Setting.ConfigValue_L);

            int NbrOfCalculations = TxSettingHelper.Exists(Setting.PulseRate2) ? 2 : 1;
            for (int i = 0; i < NbrOfCalculations; i++)
            {
                double ChargedCap = 0;
                double PulseMultiple = 0;
                double PowerLevel = powerLevel;
                // The setting plus the device offset is in tenths; a setting of 325 with offset 0
                // gives 32.5.
                double Frequency = ((double)TxSettingHelper.GetIntValue(Setting.Frequency) + GlobalConfig.ConnectedTx.FrequencyOffset) / 10;
                // This is OnCycles divided by Frequency, in seconds.
                double OnTime_s = TxSettingHelper.GetIntValue(string.Format("OnCycles{0}", i + 1));
                OnTime_s /= Frequency;

                //Pulsing config
                int ReadPulseRate = TxSettingHelper.GetIntValue(string.Format("PulseRate{0}", i + 1));
                int ReadPulseLength = TxSettingHelper.GetIntValue(string.Format("PulseLength{0}", i + 1));
                // A pulse rate of 1 with a pulse length of 10 is treated as rate 0, which means no
                // pulsing and a time multiple of 1.
                int PulseRate = ReadPulseRate == 1 && ReadPulseLength == 10 ? 0 : ReadPulseRate;
                // For example, 65 on cycles at 32.5 give OnTime_s = 2, so the multiple is 0.417 /
                // 2 = 0.2085.
                double PulsingTimeMultiple = PulseRate == 0 ? 1 : 0.417 / OnTime_s;

                int OnCycles = TxSettingHelper.GetIntValue(string.Format("OnCycles{0}", i + 1));

                //Calculate SoC depending on the device type
                switch (ConfigValue & 0xF0FF0000)
                {
                    case 0x00200000: //DorneLin20
                        double[] DorneLin20PulsingMultiple_1s_5s_10s_15s = { 1, 2.772, 5.706, 8.56 };
                        // Rates 0-3 index the table directly; higher rates extrapolate linearly
                        // from the last entry, so rate 6 gives 6 × 8.56 / 3 = 17.12 before the
                        // time multiple.
                        PulseMultiple = PulseRate < DorneLin20PulsingMultiple_1s_5s_10s_15s.Length ? DorneLin20PulsingMultiple_1s_5s_10s_15s[PulseRate] : PulseRate * DorneLin20PulsingMultiple_1s_5s_10s_15s[DorneLin20PulsingMultiple_1s_5s_10s_15s.Length - 1] / (DorneLin20PulsingMultiple_1s_5s_10s_15s.Length - 1);
                        if (PulseRate != 0) { PulseMultiple *= PulsingTimeMultiple; }

                        // For example, PowerLevel 1 with rate 0 gives 8428.5 hours, which is
                        // 351.1875 days after dividing by 24 and 351.2 after rounding.
                        ChargedCap = (8428.5 * Math.Pow(PowerLevel, -0.971) * PulseMultiple);
                        ChargedCap /= 24;
                        break;
                    case 0x10200000: //DorneLin30
                        double[] DorneLin30PulsingMultiple_1s_5s_10s_15s = { 1, 2.821, 6.185, 9.314 };
                        PulseMultiple = PulseRate < DorneLin30PulsingMultiple_1s_5s_10s_15s.Length ? DorneLin30PulsingMultiple_1s_5s_10s_15s[PulseRate] : PulseRate * DorneLin30PulsingMultiple_1s_5s_10s_15s[DorneLin30PulsingMultiple_1s_5s_10s_15s.Length - 1] / (DorneLin30PulsingMultiple_1s_5s_10s_15s.Length - 1);
                        if (PulseRate != 0) { PulseMultiple *= PulsingTimeMultiple; }

                        ChargedCap = (14567 * Math.Pow(PowerLevel, -1.2413) * PulseMultiple);
                        ChargedCap /= 24;
                        break;
                    case 0x10210000: //DorneLin50
                        double[] DorneLin50PulsingMultiple_1s_5s_10s_15s = { 1, 2.5, 5, 7.5 };
                        PulseMultiple = PulseRate  < DorneLin50PulsingMultiple_1s_5s_10s_15s.Length ? DorneLin50PulsingMultiple_1s_5s_10s_15s[PulseRate] : PulseRate * DorneLin50PulsingMultiple_1s_5s_10s_15s[DorneLin50PulsingMultiple_1s_5s_10s_15s.Length - 1] / (DorneLin50PulsingMultiple_1s_5s_10s_15s.Length - 1);
                        if (PulseRate != 0) { PulseMultiple *= PulsingTimeMultiple; }

                        ChargedCap = (12034 * Math.Pow(PowerLevel, -1.0009) * PulseMultiple);
                        ChargedCap /= 24;
                        break;
                    case 0x30400000: // DorneLin40
                        // These series pass the raw int power level and the unmodified pulse rate
                        // and frequency to their model classes, then divide the returned hours by
                        // 24 in the same way.
                        ChargedCap = MB2_DorneLin40.GetBatteryLifeHours(powerLevel, PulseRate, Frequency, OnCycles);
                        ChargedCap /= 24;
                        break;
                    case 0x20F00000: // DorneLin50
                        ChargedCap = MB2_DorneLin50.GetBatteryLifeHours(powerLevel, PulseRate, Frequency, OnCycles);
                        ChargedCap /= 24;
                        break;
                    default:
                        // The series bits do not change between passes, so an unmatched device
                        // returns on the first pass with both slots still at -1.
                        OnBatteryLifeUpdated(new EventArgs());
                        return;
                }

                // One decimal, with midpoints away from zero: 351.25 becomes 351.3.
                ChargedCap = Math.Round(ChargedCap, 1, MidpointRounding.AwayFromZero);
                //Set battery life
                BatteryLife[i] = ChargedCap;
            }

            OnBatteryLifeUpdated(new EventArgs());
        }
    }
}
