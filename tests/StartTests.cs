/*
 * Checks Form1 just after it is shown, before any connection: only the control panel is visible,
 * every panel is disabled, and the loop count drop-down starts at index 18, showing 100.
 */
using System.Windows.Forms;
using Xunit;

namespace TALNETRA.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheMonitorPanelWithEveryPanelDisabled()
        {
            using (var ui = new Ui())
            {
                // Visibility and Enabled are checked apart, because the control panel is shown yet
                // stays disabled until a connection is made.
                Assert.True(ui.Get<Panel>("ControlPanel").Visible);
                foreach (string panel in new[] { "ReadWriteRegsPanel", "ReadOnlyRegsPanel", "ModePanel", "MemoryPanel", "PlotPanel" })
                {
                    Assert.False(ui.Get<Panel>(panel).Visible);
                }
                foreach (string panel in new[] { "ControlPanel", "ReadWriteRegsPanel", "ReadOnlyRegsPanel", "ModePanel", "MemoryPanel", "PlotPanel" })
                {
                    Assert.False(ui.Get<Panel>(panel).Enabled);
                }
                var loops = ui.Get<ComboBox>("TestLoopCountComboBox");
                Assert.Equal(18, loops.SelectedIndex);
                Assert.Equal("100", loops.Text);
            }
        }
    }
}
