/*
 * Extension methods over the connected transmitter's TxSettings dictionary, keyed by name, taking
 * either a Setting (via ToString) or the key string. Each entry holds a value
 * (IntValue/StringValue) and a current value (IntCurrentValue/StringCurrentValue), and WasChanged
 * compares the two. The Update methods map a display string to a stored number through
 * RangeDictionary, then recompute on-cycles and off-time for the scheme, and restore the old value
 * when that check fails. SetPulseLengthAndRate works the other way, deriving pulse length and rate
 * from stored on-cycles and off-time into the current values.
 */
using ZenriNix.DataModels;
using ZenriNix.Helpers.PowerTrackbarHelp;
using HelperLibrary.EventArg;
using System;
using System.Linq;

namespace ZenriNix.Helpers.TxSettingHelp
{
    public static class TxSettingHelper
    {
        public static bool SetCurrentValue(this Setting settingName, string value)
        {
            return SetCurrentValue(settingName.ToString(), value);
        }
        /// <summary>
        /// A missing key returns false. Int settings parse the text with int.Parse, which throws on
        /// non-numeric text. Settings of any other type are left alone, yet true is still returned.
        /// </summary>
        public static bool SetCurrentValue(this string settingName, string value)
        {
            if (!Exists(settingName))
            {
                return false;
            }

            SettingType type = GlobalConfig.ConnectedTx.TxSettings[settingName].SettingType;
            if (type == SettingType.Int)
            {
                GlobalConfig.ConnectedTx.TxSettings[settingName].IntCurrentValue = int.Parse(value);
            }
            else if (type == SettingType.String)
            {
                GlobalConfig.ConnectedTx.TxSettings[settingName].StringCurrentValue = value;
            }
            return true;
        }

        public static bool SetCurrentValue(this Setting settingName, int value)
        {
            return SetCurrentValue(settingName.ToString(), value);
        }
        public static bool SetCurrentValue(this string settingName, int value)
        {
            if (!Exists(settingName))
            {
                return false;
            }

            GlobalConfig.ConnectedTx.TxSettings[settingName].IntCurrentValue = value;
            return true;
        }

        public static bool SetStringValue(this Setting settingName, string value)
        {
            return SetStringValue(settingName.ToString(), value);
        }
        public static bool SetStringValue(this string settingName, string value)
        {
            if (!Exists(settingName))
            {
                return false;
            }
            // The value is padded with '\0' up to MaxStringLength. PadRight never shortens, so a
            // longer string is stored as is.
            GlobalConfig.ConnectedTx.TxSettings[settingName].StringValue = value.PadRight(settingName.GetSetting().MaxStringLength, '\0');
            return true;
        }

        public static bool SetIntValue(this Setting settingName, int value)
        {
            return SetIntValue(settingName.ToString(), value);
        }
        public static bool SetIntValue(this string settingName, int value)
        {
            if (!Exists(settingName))
            {
                return false;
            }
            GlobalConfig.ConnectedTx.TxSettings[settingName].IntValue = value;
            return true;
        }

        public static int GetIntValue(this Setting settingName)
        {
            return GetIntValue(settingName.ToString());
        }
        /// <summary>
        /// A missing setting reads as -1, so callers cannot tell it from a stored -1.
        /// </summary>
        public static int GetIntValue(this string settingName)
        {
            if (!Exists(settingName))
            {
                return -1;
            }
            return GlobalConfig.ConnectedTx.TxSettings[settingName].IntValue;
        }

        public static bool WasChanged(this Setting settingName)
        {
            return WasChanged(settingName.ToString());
        }
        /// <summary>
        /// Unlike the setters, this does not check Exists before indexing TxSettings.
        /// </summary>
        public static bool WasChanged(this string settingName)
        {
            if(GlobalConfig.ConnectedTx.TxSettings[settingName].StringCurrentValue != GlobalConfig.ConnectedTx.TxSettings[settingName].StringValue)
            {
                return true;
            }
            if (GlobalConfig.ConnectedTx.TxSettings[settingName].IntCurrentValue != GlobalConfig.ConnectedTx.TxSettings[settingName].IntValue)
            {
                return true;
            }
            return false;
        }

        public static bool Exists(this Setting settingName)
        {
            return Exists(settingName.ToString());
        }
        public static bool Exists(this string settingName)
        {
            if (GlobalConfig.ConnectedTx.TxSettings.ContainsKey(settingName))
            {
                return true;
            }
            return false;
        }

        public static TxSettingModel GetSetting(this Setting settingName)
        {
            return GetSetting(settingName.ToString());
        }
        public static TxSettingModel GetSetting(this string settingName)
        {
            return GlobalConfig.ConnectedTx.TxSettings[settingName];
        }

        public static bool UpdatePulseRate(this Setting settingName, string value)
        {
            return UpdatePulseRate(settingName.ToString(), value);
        }
        public static bool UpdatePulseRate(this string settingName, string value)
        {
            // The scheme number is whatever follows "PulseRate" in the name, for example 2 from
            // "PulseRate2". Any other suffix makes int.Parse throw below.
            if (!settingName.Contains("PulseRate"))
            {
                return false;
            }
            if (settingName == Setting.PulseRate2.ToString())
            {
                if (!Exists(Setting.PulseRate2))
                {
                    return false;
                }
            }

            int initialPulseRate = GetIntValue(settingName);
            // RangeDictionary maps the chosen display text to the number that is stored.
            SetIntValue(settingName, GetSetting(settingName).RangeDictionary[value]);
            // If the new rate gives too few on-cycles, the previous rate is put back and nothing
            // else has been written.
            if (!UpdateOffTimeAndOnCycles(int.Parse(settingName.Replace("PulseRate", ""))))
            {
                SetIntValue(settingName, initialPulseRate);
                return false;
            }
            return true;
        }
        public static bool UpdatePulseLength(this Setting settingName, string value)
        {
            return UpdatePulseLength(settingName.ToString(), value);
        }
        public static bool UpdatePulseLength(this string settingName, string value)
        {
            if (!settingName.Contains("PulseLength"))
            {
                return false;
            }

            if (settingName == Setting.PulseLength2.ToString())
            {
                if (!Exists(Setting.PulseLength2))
                {
                    return false;
                }
            }

            int initialPulseLength = GetIntValue(settingName);
            SetIntValue(settingName, GetSetting(settingName).RangeDictionary[value]);
            if (!UpdateOffTimeAndOnCycles(int.Parse(settingName.Replace("PulseLength", ""))))
            {
                SetIntValue(settingName, initialPulseLength);
                return false;
            }
            return true;
        }
        public static bool UpdateFrequency(this Setting settingName, string value)
        {
            return UpdateFrequency(settingName.ToString(), value);
        }
        public static bool UpdateFrequency(this string settingName, string value)
        {
            if (!settingName.Contains("Frequency"))
            {
                return false;
            }

            // Scheme 1's values are saved so that a failure on scheme 2 can undo scheme 1 as well.
            // Scheme 2 needs no copy, because a failed recompute writes nothing.
            int initialFrequency = GetIntValue(Setting.Frequency);
            int initialOnCycles = GetIntValue(Setting.OnCycles1);
            int initialOffTime = GetIntValue(Setting.OffTime1);

            SetIntValue(Setting.Frequency, GetSetting(Setting.Frequency).RangeDictionary[value]);
            if (!UpdateOffTimeAndOnCycles(1))
            {
                SetIntValue(Setting.Frequency, initialFrequency);
                return false;
            }

            if (Exists(Setting.PulseRate2) && !UpdateOffTimeAndOnCycles(2))
            {
                SetIntValue(Setting.Frequency, initialFrequency);
                SetIntValue(Setting.OnCycles1, initialOnCycles);
                SetIntValue(Setting.OffTime1, initialOffTime);
                return false;
            }

            return true;
        }

        public static int GetNumberOfSettingsUserHasChanged()
        {
            int counter = 0;

            foreach(var setting in GlobalConfig.ConnectedTx.TxSettings)
            {
                if(setting.Key.WasChanged())
                {
                    counter ++;
                }
            }

            return counter;
        }

        /// <summary>
        /// Worked example: frequency 205, offset 0 and PulseLength 10 give 2050. 2050 / 100 = 20,
        /// and the remainder 50 rounds it up to 21 on-cycles.
        /// </summary>
        public static bool UpdateOffTimeAndOnCycles(int schemeNo)
        {
            int pulseLength = (GetIntValue(Setting.Frequency) + GlobalConfig.ConnectedTx.FrequencyOffset) * GetIntValue($"PulseLength{schemeNo}");

            int onCycles = pulseLength / 100;
            if(pulseLength % 100 >= 50)
            {
                onCycles++;
            }

            // Fewer than four on-cycles rejects the settings before anything is written.
            if (onCycles < 4)
            {
                return false;
            }

            //calc offTime
            int offTime = 0;
            if (GetIntValue($"PulseRate{schemeNo}") != 0)
            {
                // For example, rate 5 and length 12 give 50 - 12 = 38. A rate of 0 leaves the
                // off-time at 0.
                offTime = GetIntValue($"PulseRate{schemeNo}") * 10 - GetIntValue($"PulseLength{schemeNo}");
            }

            SetIntValue($"OnCycles{schemeNo}", onCycles);
            SetIntValue($"OffTime{schemeNo}", offTime);

            return true;
        }
        public static void SetPulseLengthAndRate(int schemeNo)
        {
            if (!Exists($"PulseRate{schemeNo}"))
            {
                return;
            }

            // The sum is in tenths of a hertz; a sum of 0 gives an infinite period.
            var freq = (GetIntValue(Setting.Frequency) + GlobalConfig.ConnectedTx.FrequencyOffset)/10f;

            var period = 1f / freq;

            var pl = (period * GetIntValue($"OnCycles{schemeNo}")) * 10;
            SetCurrentValue($"PulseLength{schemeNo}", (int)Math.Round(pl));

            // An off-time of 0 maps back to rate 0, mirroring UpdateOffTimeAndOnCycles.
            if (GetIntValue($"OffTime{schemeNo}") == 0)
            {
                SetCurrentValue($"PulseRate{schemeNo}", 0);
            }
            else
            {
                // Integer division truncates; for example, (38 + 12) / 10 = 5.
                SetCurrentValue($"PulseRate{schemeNo}", (GetIntValue($"OffTime{schemeNo}") + GetIntValue($"PulseLength{schemeNo}"))/10);
            }
        }
    }
}
