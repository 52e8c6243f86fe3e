using System.Collections.Generic;
using Xunit;
using ZenriNix;
using ZenriNix.Helpers;
using ZenriNix.Helpers.TxConfigHelp;
using ZenriNix.Helpers.TxSettingHelp;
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
            var id = new TxId("MB2_DorneLin20_17");
            Assert.Equal("MB2_DorneLin20", id.Id);
            Assert.Equal(17, id.Address);

            Assert.Null(new TxId("DorneLin20").Id);
            Assert.Null(new TxId("MB2_DorneLin20_300").Id);
        }

        [Fact]
        public void GetValueLinesReadsColonAndEqualsLines()
        {
            var lines = new LegacyProtocol().GetValueLines("ab24\n\n\nVariant: 20X\nPulse rate = 5\nno value here\n>");
            Assert.Equal(2, lines.Count);
            Assert.Equal("20X", lines["Variant"]);
            Assert.Equal("5", lines["Pulse rate"]);
        }

        [Fact]
        public void PulseSettingsKeepAtLeastFourOnCycles()
        {
            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
            Setting.Frequency.SetIntValue(100);     // 20.0 Hz
            Setting.PulseLength1.SetIntValue(3);    // 0.3 s
            Setting.PulseRate1.SetIntValue(2);      // 2 s

            Assert.True(Setting.PulseLength1.UpdatePulseLength("0.3"));
            Assert.Equal(6, Setting.OnCycles1.GetIntValue());
            Assert.Equal(17, Setting.OffTime1.GetIntValue());

            Assert.True(Setting.PulseRate1.UpdatePulseRate("Cont"));
            Assert.Equal(0, Setting.OffTime1.GetIntValue());

            // 10.0 Hz for 0.3 s gives 3 cycles: refused, and the old frequency stays.
            Assert.False(Setting.Frequency.UpdateFrequency("10.0"));
            Assert.Equal(100, Setting.Frequency.GetIntValue());
            Assert.Equal(6, Setting.OnCycles1.GetIntValue());
        }

        [Fact]
        public void ModelNumberIsBuiltFromTheConfigWord()
        {
            GlobalConfig.ConnectedTx = new MB2_DorneLin20();
            Setting.ConfigValue_H.SetIntValue(0x2111);
            Setting.ConfigValue_L.SetIntValue(0x1003);
            Assert.Equal("DorneLin50U-0D2LT  V03", TxConfigValueHelper.GetModelNo());

            Setting.ConfigValue_L.SetIntValue(0x1009 | 0x0F0);   // unknown version code
            Assert.Equal("Unknown", TxConfigValueHelper.GetModelNo());

            Setting.ConfigValue_H.SetIntValue(0);
            Setting.ConfigValue_L.SetIntValue(0);
            Assert.Equal("", TxConfigValueHelper.GetModelNo());
        }
    }
}
