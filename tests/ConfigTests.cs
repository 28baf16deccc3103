/*
 * Checks the form's panel buttons and configuration combo boxes by calling their handlers by name
 * and comparing panels, text boxes and combo indexes with register bytes put on the chip
 * beforehand. The first test clicks every panel button while disconnected and then again after
 * connecting. The other two tests write registers, click ConfigButton_Click, and then either
 * commit combo choices or change the chip behind the form. Most assertions build both compared
 * strings with the name under test in front, so a failure message names the handler, panel or
 * combo that went wrong.
 */
using System.Windows.Forms;
using Xunit;

namespace TALNETRA.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void PanelButtonsShowTheirPanelAndRefreshItFromTheChipOnlyWhenConnected()
        {
            // Pairs each click handler with the one panel it should leave visible.
            var buttons = new[]
            {
                ("MonitorButton_Click", "ControlPanel"), ("RegistersButton_Click", "ReadWriteRegsPanel"),
                ("ReadOnlyRegsButton_Click", "ReadOnlyRegsPanel"), ("ConfigButton_Click", "ModePanel"),
                ("MemoryButton_Click", "MemoryPanel"), ("PlotButton_Click", "PlotPanel"),
            };
            using (var ui = new Ui())
            {
                foreach (var (handler, panel) in buttons)
                {
                    ui.Click(handler);
                    foreach (var (_, other) in buttons)
                    {
                        // After each click, all six panels are checked: a panel must be visible
                        // only when it belongs to the clicked button. For example, after
                        // ConfigButton_Click, ModePanel must be True and the other five False.
                        Assert.Equal(handler + " " + other + " " + (other == panel), handler + " " + other + " " + ui.Get<Panel>(other).Visible);
                    }
                }
                Assert.Equal("", ui.Status); // nothing is read while disconnected

                ui.Connect();
                // Register 4's 0x2A is expected in decimal, as "42" in InputTextBox1. Register 1's
                // 0xA5 is expected as "0xA5" in ConfigTextBox, and register 0x37's 0x5A as bare
                // "5A" in TextBox_37.
                ui.Write(0, 0x80);
                ui.Write(4, 0x2A);
                ui.Write(1, 0xA5);
                ui.Write(0x37, 0x5A);
                ui.Adapter.chipMem[0] = 0x00; // a stale cache: the panel must read the chip
                ui.Click("RegistersButton_Click");
                Assert.Equal("42", ui.Box("InputTextBox1").Text);
                ui.Click("ReadOnlyRegsButton_Click");
                // 0x80 is register 0 as written at 332, not the 0x00 put in chipMem[0].
                Assert.Equal("0x80", ui.Box("ReadOnlyDataInChip_1TextBox").Text);
                ui.Click("ConfigButton_Click");
                Assert.Equal("0xA5", ui.Box("ConfigTextBox").Text);
                ui.Click("MemoryButton_Click");
                Assert.Equal("5A", ui.Box("TextBox_37").Text);
            }
        }

        [Fact]
        public void ConfigCombosShowTheirRegisterAndAChoiceWritesItBack()
        {
            // Hex is the box that shows the register, Shown is the combo index expected for
            // Before, Pick is the index committed, and After is the byte expected afterwards. Only
            // the combo's field changes. For example, 0xB1 holds 10 in bits 4-3, which is index 2;
            // picking 1 makes them 01, giving 0xA9 with every other bit kept. Likewise 0x34
            // becomes 0x36 (bits 2-1 go from 2 to 3), and 0x81 becomes 0x9D (the whole 0x1C mask
            // is set).
            var registers = new (string Hex, byte Reg, byte Before, string Combo, int Shown, int Pick, string Handler, byte After)[]
            {
                ("ConfigTextBox", 1, 0xB1, "MotorConfigComboBox", 2, 1, "ConfigRegComboBox_SelectionChangeCommitted", 0xA9),
                ("ModeTextBox", 2, 0x0B, "DirComboBox", 0, 1, "ModeRegComboBox_SelectionChangeCommitted", 0x4B),
                ("RunModeTextBox", 3, 0x34, "ControlMode_RunModeComboBox", 2, 3, "RunModeRegComboBox_SelectionChangeCommitted", 0x36),
                ("PortEnTextBox", 11, 0x81, "HallEnComboBox", 0, 1, "PortEnRegComboBox_SelectionChangeCommitted", 0x9D), // Hall is 0x1C
                ("AdConfigTextBox", 20, 0xC5, "AdSelComboBox", 5, 3, "AdConfigRegComboBox_SelectionChangeCommitted", 0xC3),
                ("ModeBTextBox", 146, 0x86, "PmodeComboBox", 2, 1, "ModeBRegComboBox_SelectionChangeCommitted", 0x85),
            };
            using (var ui = new Ui())
            {
                ui.Connect();
                // All six registers are written before a single ConfigButton_Click, so one panel
                // refresh has to show them all.
                foreach (var r in registers)
                {
                    ui.Write(r.Reg, r.Before);
                }
                ui.Click("ConfigButton_Click");
                foreach (var r in registers)
                {
                    var combo = ui.Get<ComboBox>(r.Combo);
                    // The hex box must show Before as 0x and two uppercase digits, and the combo
                    // must sit at Shown.
                    Assert.Equal(string.Format("{0} 0x{1:X2} {2}", r.Combo, r.Before, r.Shown), r.Combo + " " + ui.Box(r.Hex).Text + " " + combo.SelectedIndex);
                    combo.SelectedIndex = r.Pick;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                    // WinForms, so the handler is called directly with the combo as sender.
                    ui.Click(r.Handler, combo);
                    // The status must end with a one-byte write at this register, and after it
                    // both the hex box and the chip must hold After.
                    Assert.EndsWith(string.Format("I2C write of 1 byte(s) at 0x{0:X2}: OK\r\n\r\n", r.Reg), ui.Status);
                    Assert.Equal(string.Format("{0} 0x{1:X2} 0x{1:X2}", r.Combo, r.After), r.Combo + " " + ui.Box(r.Hex).Text + " 0x" + MonitorTests.Chip(ui, r.Reg).ToString("X2"));
                }
            }
        }

        [Fact]
        public void ConfigShowsTheKeptRunModeWithBit0FollowingTheMotorWhenTheChipDiffers()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                var runMode = ui.Box("RunModeTextBox");
                ui.Write(3, 0x34);
                ui.Click("ConfigButton_Click"); // the first sync after connecting adopts the chip's
                // The chip's register 3 changes behind the form; 391 still expects the 0x34
                // adopted at 388.
                ui.Write(3, 0x10);
                ui.Click("ConfigButton_Click");
                Assert.Equal("0x34", runMode.Text);
                ui.Click("RunButton_Click");
                ui.Write(3, 0x10);
                ui.Click("ConfigButton_Click");
                // 0x15 and 0x14 differ only in bit 0, which follows RunButton_Click and
                // StopButton_Click. The chip's 0x10 written at 393 does not show through.
                Assert.Equal("0x15", runMode.Text);
                ui.Click("StopButton_Click");
                ui.Click("ConfigButton_Click");
                Assert.Equal("0x14", runMode.Text);
            }
        }
    }
}
