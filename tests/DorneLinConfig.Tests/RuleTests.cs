/*
 * Tests of the helper rules called directly, without a form. Each test sets
 * GlobalConfig.ConnectedTx and Setting values, which are shared statics, so the class is in the
 * "Transmitter" collection with the form tests. Tests that need a serial protocol swap in a
 * ModbusProtocol and restore the previous one in finally. Chart results arrive through a static
 * event, which the test awaits and then unsubscribes from.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using HelperLibrary.EventArg;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers;
using ZenriNix.Helpers.LifetimeRangeHelp;
using ZenriNix.Helpers.PulseChartHelp;
using ZenriNix.Helpers.TxConfigHelp;
using ZenriNix.Helpers.TxSettingHelp;
using ZenriNix.Interfaces;
using ZenriNix.Protocols;
using ZenriNix.Transmitters;

namespace DorneLinConfig.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: the transmitter id, the legacy reply parser, the on-cycle
    /// rule of the pulse settings and the model number built from the config word.
    /// </summary>
    [Collection("Transmitter")]
    public class RuleTests
    {
        [Fact]
        public void TxIdSplitsAtTheLastUnderscoreAndRefusesOtherText()
        {
            // The suffix after the last underscore becomes Address (17); the part before it
            // becomes Id.
            var id = new TxId("MB2_DorneLin20_17");
            Assert.Equal("MB2_DorneLin20", id.Id);
            Assert.Equal(17, id.Address);

            // No underscore gives a null Id, and so does the suffix 300.
            Assert.Null(new TxId("DorneLin20").Id);
            Assert.Null(new TxId("MB2_DorneLin20_300").Id);
        }

        [Fact]
        public void GetValueLinesReadsColonAndEqualsLines()
        {
            // Input mixes a leading "ab24", blank lines, a line without a separator, "Gain=5" and
            // a trailing ">". Only the "Variant" and "Pulse rate" lines give entries, and their
            // values are trimmed.
            var lines = new LegacyProtocol().GetValueLines("ab24\n\n\nVariant: 20X\nPulse rate = 5\nno value here\nGain=5\n>");
            Assert.Equal(2, lines.Count);
            Assert.Equal("20X", lines["Variant"]);
            Assert.Equal("5", lines["Pulse rate"]);
        }

        [Fact]
        public void PulseSettingsKeepAtLeastFourOnCycles()
        {
            // A fresh transmitter, so no earlier test's state on ConnectedTx counts.
            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
            Setting.Frequency.SetIntValue(100);     // 20.0 Hz
            Setting.PulseLength1.SetIntValue(3);    // 0.3 s
            Setting.PulseRate1.SetIntValue(2);      // 2 s

            Assert.True(Setting.PulseLength1.UpdatePulseLength("0.3"));
            // 20.0 Hz × 0.3 s = 6 on-cycles; 17 is 2 s − 0.3 s = 1.7 s in tenths.
            Assert.Equal(6, Setting.OnCycles1.GetIntValue());
            Assert.Equal(17, Setting.OffTime1.GetIntValue());

            // A continuous rate leaves no off time.
            Assert.True(Setting.PulseRate1.UpdatePulseRate("Cont"));
            Assert.Equal(0, Setting.OffTime1.GetIntValue());

            // 10.0 Hz for 0.3 s gives 3 cycles: refused, and the old frequency stays.
            Assert.False(Setting.Frequency.UpdateFrequency("10.0"));
            // The frequency and the on-cycles keep their old values after the refusal.
            Assert.Equal(100, Setting.Frequency.GetIntValue());
            Assert.Equal(6, Setting.OnCycles1.GetIntValue());

            // 20.5 Hz for 3.0 s gives 61.5 cycles, so 62; read back, 62 cycles are 3.0 s again.
            Setting.Frequency.SetIntValue(105);
            Setting.PulseLength1.SetIntValue(30);
            // True because 62 cycles are at least the four required.
            Assert.True(TxSettingHelper.UpdateOffTimeAndOnCycles(1));
            Assert.Equal(62, Setting.OnCycles1.GetIntValue());
            // The pulse length is derived back from the on-cycles for rate 1.
            TxSettingHelper.SetPulseLengthAndRate(1);
            Assert.Equal(30, Setting.PulseLength1.GetIntValue());
        }

        [Fact]
        public void BatteryLifeIsEstimatedForEachSeriesOfTheConfigWord()
        {
            var saved = GlobalConfig.SerialProtocol;
            // Swapped in for the calculation; finally puts back whatever protocol was there, even
            // when an assert fails.
            GlobalConfig.SerialProtocol = new ModbusProtocol(1, 16, 26, 31);
            try
            {
                // A DorneLin20 (series 0, 3 cells, alkaline) and the older DorneLin50 word.
                foreach (var (tx, high) in new (ITransmitter, int)[] { (new MB2_DorneLin20(), 0x0020), (new MB_DorneLin50(), 0x1021) })
                {
                    GlobalConfig.ConnectedTx = tx;
                    Setting.ConfigValue_H.SetIntValue(high);
                    Setting.ConfigValue_L.SetIntValue(0x0FFF);
                    LifetimeRangeHelper.CalculateBatteryLife(100);
                    Assert.True(LifetimeRangeHelper.BatteryLife[0] > 0, tx.GetType().Name);
                }
            }
            finally
            {
                GlobalConfig.SerialProtocol = saved;
            }
        }

        [Fact]
        public void ChartDataIsRaisedForASchemeWithoutPulsesAndForZeroAmplitude()
        {
            var saved = GlobalConfig.SerialProtocol;
            var raised = new List<int>();
            // The list is locked because the event may be raised on another thread while the test
            // polls it.
            EventHandler<IntEventArgs> handler = (s, e) => { lock (raised) raised.Add(e.Value); };
            GlobalConfig.SerialProtocol = new ModbusProtocol(1, 16, 26, 31);
            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
            PulseChartHelper.ChartDataReady += handler;
            try
            {
                Setting.Frequency.SetIntValue(100);
                Setting.OnCycles1.SetIntValue(6);
                Setting.OffTime1.SetIntValue(17);
                // Rate 2 unused: no on-cycles and no off-time, a flat chart.
                Setting.OnCycles2.SetIntValue(0);
                Setting.OffTime2.SetIntValue(0);
                PulseChartHelper.CalculateChartValues(100);
                // ChartDataReady reports which chart is ready (1 or 2); the results are polled for
                // up to 5 s.
                Assert.True(SpinWait.SpinUntil(() => { lock (raised) return raised.Contains(2); }, 5000), "no chart for rate 2");
                Assert.All(PulseChartHelper.Chart2DataPoints, p => Assert.Equal(0, p));

                lock (raised) raised.Clear();
                // Zero amplitude must still raise chart 1, with all points at 0.
                PulseChartHelper.CalculateChartValues(0);
                Assert.True(SpinWait.SpinUntil(() => { lock (raised) return raised.Contains(1); }, 5000), "no chart at zero amplitude");
                Assert.All(PulseChartHelper.Chart1DataPoints, p => Assert.Equal(0, p));
            }
            finally
            {
                // The handler is removed from the static event so later tests do not feed this
                // list.
                PulseChartHelper.ChartDataReady -= handler;
                GlobalConfig.SerialProtocol = saved;
            }
        }

        [Fact]
        public void ModelNumberIsBuiltFromTheConfigWord()
        {
            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
            Setting.ConfigValue_H.SetIntValue(0x2111);
            Setting.ConfigValue_L.SetIntValue(0x1003);
            Assert.Equal("DorneLin50U-0D2LT  V03", TxConfigValueHelper.GetModelNo());

            // Setting the 0x0F0 bits of the low word gives "Unknown".
            Setting.ConfigValue_L.SetIntValue(0x1009 | 0x0F0);   // unknown version code
            Assert.Equal("Unknown", TxConfigValueHelper.GetModelNo());

            Setting.ConfigValue_H.SetIntValue(0);
            Setting.ConfigValue_L.SetIntValue(0);
            // With both config words at zero, the model number is empty.
            Assert.Equal("", TxConfigValueHelper.GetModelNo());
        }
    }
}
