using System.Windows.Forms;
using Xunit;
using DorneLinConfig.Properties;

namespace DorneLinConfig.Tests
{
    [Collection("Transmitter")]
    public class MainFormTests
    {
        [Fact]
        public void MainFormOpensOnTheConnectionPanelWithTheSavedInterfaceTab()
        {
            Settings.Default.PreviousConnectionInterface = "default";
            Ui.WithMainForm(form => Ui.On(form, () =>
            {
                Assert.Equal(2, Ui.Get<TabControl>(form, "tabControl_CommsInterface").SelectedIndex);
                Assert.Equal("Configure", Ui.Get<Label>(form, "label_ConfigModeButton").Text);
                Assert.Equal("Firmware Update", Ui.Get<Label>(form, "label_FirmwareModeButton").Text);
            }));
        }
    }
}
