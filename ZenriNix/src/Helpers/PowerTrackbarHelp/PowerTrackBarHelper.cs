/*
 * Converts between a stored hysteresis setting value and the output power shown on a trackbar. All
 * values are read through TxSettingHelper, which returns -1 for a missing setting.
 * GetTrackBarValue picks a setting by PowerMode and returns max outright when RegulationType is 0.
 * Otherwise it converts that setting with GetOutputPower and clamps the result into min..max.
 * GetPhystValue and GetOutputPower share one mapping: plain scaling by PHystUpper2 when
 * PHystUpper0 exists, otherwise a straight line through (PHystLower1, 100) and (PHystUpper1, 50).
 * Only GetOutputPower divides its result by ten.
 */
using ZenriNix;
using ZenriNix.Helpers.TxSettingHelp;
using HelperLibrary.EventArg;
using System;

namespace ZenriNix.Helpers.PowerTrackbarHelp
{
    public static class PowerTrackBarHelper
    {
        public static int GetTrackBarValue(int max, int min)
        {
            // If PowerMode matches none of the three modes, this stays 0 and the clamp below turns
            // it into min whenever min is above 0.
            int ctrlValue = 0;
            //no mode (schemes)
            if (TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PowerMode) == (int)PulserMode1.Constant_Output)
            {
                // A regulation type of 0 pins the trackbar at full scale, and the hysteresis
                // settings are ignored.
                if (TxSettingHelp.TxSettingHelper.GetIntValue(Setting.RegulationType) == 0)
                {
                    return max;
                }
                if (TxSettingHelp.TxSettingHelper.Exists(Setting.PHystUpper0))
                {
                    ctrlValue = GetOutputPower(Setting.PHystUpper0.GetIntValue());
                }
                else
                {
                    ctrlValue = GetOutputPower(Setting.PHystLower0.GetIntValue());
                }
            }
            //Mode 1
            else
            if (TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PowerMode) == (int)PulserMode1.Scheme_1_Normal)
            {
                if (TxSettingHelp.TxSettingHelper.GetIntValue(Setting.RegulationType) == 0)
                {
                    return max;
                }
                if (TxSettingHelp.TxSettingHelper.Exists(Setting.PHystUpper0))
                {
                    ctrlValue = GetOutputPower(Setting.PHystUpper1.GetIntValue());

                }
                else
                {
                    ctrlValue = GetOutputPower(Setting.PHystUpper1.GetIntValue());
                }
            }
            //Mode 2
            else
            if (TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PowerMode) == (int)PulserMode1.Scheme_2_Continuous_Output)
            {
                if (TxSettingHelp.TxSettingHelper.GetIntValue(Setting.RegulationType) == 0)
                {
                    return max;
                }
                if (TxSettingHelp.TxSettingHelper.Exists(Setting.PHystUpper0))
                {
                    ctrlValue = GetOutputPower(Setting.PHystUpper2.GetIntValue());
                }
                else
                {
                    ctrlValue = GetOutputPower(Setting.PHystLower1.GetIntValue());
                }
            }

            // The clamp keeps the control value in range, since the converted setting can fall
            // outside it (for example, -1 from a missing setting).
            if (ctrlValue > max)
                return max;
            if (ctrlValue < min)
                return min;
            return ctrlValue;
        }

        public static int GetPhystValue(int outputPower)
        {
            // These are the two y values of the line. 100 belongs to the lower hysteresis limit
            // and 50 to the upper one.
            int sendLimitOutputSPowerDBM = 100;
            int stopLimitOutputPowerDBM = 50;

            double ratio;
            if (TxSettingHelp.TxSettingHelper.Exists(Setting.PHystUpper0))
            {
                // Scaling path. For example, outputPower 50 with PHystUpper2 = 200 gives 50 × 200
                // / 100 = 100.
                ratio = (double)outputPower * TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PHystUpper2) / 100d;
            }
            else
            {
                double dBmLowerLimit = (double)TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PHystLower1);
                double dBmUpperLimit = (double)TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PHystUpper1);
                // Worked example: lower 20 and upper 70 give prop = (50 - 100) / (70 - 20) = -1
                // and yintercept = 100 - (-1 × 20) = 120. Then outputPower 90 maps to (90 - 120) /
                // -1 = 30.
                double prop = ((double)stopLimitOutputPowerDBM - (double)sendLimitOutputSPowerDBM) / (dBmUpperLimit - dBmLowerLimit);
                double yintercept = sendLimitOutputSPowerDBM - (prop * dBmLowerLimit);
                ratio = ((double)outputPower - yintercept) / prop;
            }

            // The cast truncates toward zero, so for example 29.9 becomes 29.
            return (int)ratio;
        }

        public static int GetOutputPower(int phystValue)
        {
            int sendLimitOutputSPowerDBM = 100;
            int stopLimitOutputPowerDBM = 50;

            //x equals Power Mode0 Value, y equals PHyst Mode 0 Value
            //y = mx + c;
            //m = y2 - y2 /x2 - x // (stopLimit - sendLimit)/(upper - lower)
            //c = y - mx //sendlimit - (m * indErrLower)
            double powerDBM;
            if (TxSettingHelp.TxSettingHelper.Exists(Setting.PHystUpper0))
            {
                // Inverse of the scaling in GetPhystValue. For example, 100 × 100 / 200 = 50
                // before the division by ten below.
                powerDBM = ((double)phystValue * 100d) / TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PHystUpper2);
            }
            else
            {
                double dBmLowerLimit = (double)TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PHystLower1);
                double dBmUpperLimit = (double)TxSettingHelp.TxSettingHelper.GetIntValue(Setting.PHystUpper1);
                double prop = ((double)stopLimitOutputPowerDBM - (double)sendLimitOutputSPowerDBM) / (dBmUpperLimit - dBmLowerLimit);
                double yintercept = sendLimitOutputSPowerDBM - (prop * dBmLowerLimit);
                // With the numbers from GetPhystValue, physt 30 gives -30 + 120 = 90. The division
                // below then yields 9, so going back through GetPhystValue needs that result
                // multiplied by ten.
                powerDBM = (prop * (double)phystValue) + yintercept;
            }

            // Rounding away from zero sends halves upward in magnitude, for example 45 / 10 = 4.5
            // to 5.
            powerDBM = Math.Round(powerDBM / 10d, MidpointRounding.AwayFromZero);

            return (int)powerDBM;
        }
    }
}
