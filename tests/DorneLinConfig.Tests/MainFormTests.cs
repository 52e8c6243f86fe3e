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
            Ui.Run(() =>
            {
                using (var form = new DorneLinConfigForm())
                {
                    form.Show();
                    var tabs = Ui.Get<TabControl>(form, "tabControl_CommsInterface");
                    var banner = Ui.Get<Label>(form, "label_ConnectionBanner");
                    Assert.True(Ui.WaitFor(() => banner.Text == "Not Connected"));
                    Assert.Equal(2, tabs.SelectedIndex);
                    Assert.Equal("Configure", Ui.Get<Label>(form, "label_ConfigModeButton").Text);
                    Assert.Equal("Firmware Update", Ui.Get<Label>(form, "label_FirmwareModeButton").Text);
                    form.Close();
                }
            });
        }
    }
}
