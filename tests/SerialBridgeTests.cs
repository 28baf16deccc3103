/*
 * Exercises the serial side of Form1 against the device on Ui.Port. Covered are port listing,
 * connect and disconnect, and failure on a port that will not open or a pseudo-terminal that never
 * answers. Also covered are the watchdog tick, manual I2C reads and writes with their input
 * checks, and the EEPROM menu items that save the chip to the UNI/O or Nano memory and load it
 * back. Chip contents are set with Ui.Write and checked with the local Read helper or in the
 * adapter's chipMem, unioMem and nanoMem arrays. Modal boxes go through Ui.Answering, whose
 * returned list lets a test count and inspect the messages shown.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALNETRA.Tests
{
    public class SerialBridgeTests
    {
        /// <summary>
        /// These panels are enabled together on connect and disabled on disconnect; each name is
        /// passed as the assertion message.
        /// </summary>
        static readonly string[] Panels = { "ManualI2CReadPanel", "ManualI2CWritePanel", "ControlPanel", "ReadWriteRegsPanel", "ReadOnlyRegsPanel", "ModePanel", "MemoryPanel", "PlotPanel" };

        /// <summary>Reads count registers from address through the manual I2C read panel.</summary>
        static string Read(Ui ui, byte address, int count)
        {
            // The address goes in as two hex digits. The result is the data box text:
            // space-separated hex bytes with a trailing space, as in "A1 B2 C3 ".
            ui.Box("ManualI2CReadAddrTextBox").Text = address.ToString("X2");
            ui.Box("NumOfBytesToReadTextBox").Text = count.ToString();
            ui.Click("ManualI2CReadButton_Click");
            return ui.Box("ManualI2CReadDataTextBox").Text;
        }

        [Fact]
        public void ConnectListsPortsConnectsToTheDeviceAndDisconnects()
        {
            using (var ui = new Ui())
            {
                var combo = ui.Get<ComboBox>("ComPortSelectionComboBox");
                // Connect with no port selected only writes a status message.
                ui.Click("ConnectButton_Click");
                Assert.Contains("Please select a COM port", ui.Status);
                // Opening the drop-down fills it with the available ports, which must include
                // Ui.Port.
                ui.Call("ComPortSelectionComboBox_DropDown", combo, System.EventArgs.Empty);
                Assert.Contains(Ui.Port, combo.Items.Cast<string>());

                // A successful connect shows no modal box.
                Assert.Empty(ui.Connect());
                // Register 0 reads 0x80 once connected; the watchdog test depends on that bit.
                Assert.Equal(0x80, ui.Adapter.chipMem[0]);
                Assert.Contains("Connected to " + Ui.Port, ui.Status);
                Assert.All(Panels, p => Assert.True(ui.Get<Panel>(p).Enabled, p));
                Assert.True(ui.Get<Timer>("CheckConnectionTimer").Enabled);

                // The same handler pressed again disconnects.
                ui.Click("ConnectButton_Click");
                Assert.False(ui.Adapter.IsConnected);
                Assert.All(Panels, p => Assert.False(ui.Get<Panel>(p).Enabled, p));
                Assert.False(ui.Get<Timer>("CheckConnectionTimer").Enabled);
                Assert.Contains("Disconnected from serial port", ui.Status);
            }
        }

        [Fact]
        public void ConnectFailsOnAPortThatWillNotOpenOrDoesNotAnswer()
        {
            // absent is never created. mute is a pty link made by socat whose other end runs sleep
            // 30, so it opens but never answers.
            string absent = Ui.Port + "-absent", mute = Ui.Port + "-mute";
            // Removes a link left by an earlier run, so the wait below sees only the new one.
            File.Delete(mute);
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + mute + ",raw,echo=0 \"EXEC:sleep 30\"") { UseShellExecute = false });
            try
            {
                using (var ui = new Ui())
                {
                    var shown = ui.Connect(absent);
                    // A port that fails to open shows a single box; trimmed, its caption and text
                    // read as one line.
                    Assert.Equal(new[] { "Connection Error: Failed to connect to " + absent }, shown.Select(s => s.Trim()));
                    Assert.EndsWith(absent + "\r\n\r\n", ui.Status);

                    // socat creates the link on its own schedule, so this waits for it up to 50 ×
                    // 100 ms = 5 s.
                    for (int i = 0; i < 50 && !File.Exists(mute); i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    shown = ui.Connect(mute);
                    Assert.Single(shown);
                    // A port that opens but stays silent gives the cable-and-power message, and
                    // the form stays disconnected, with Connect still on the button.
                    Assert.Contains("Failed to connect to " + mute + ". Check cable connection and power.", shown[0]);
                    Assert.False(ui.Adapter.IsConnected);
                    Assert.False(ui.Get<Panel>("ControlPanel").Enabled);
                    Assert.Equal("Connect", ui.Get<Button>("ConnectDisconnectButton").Text);
                }
            }
            finally
            {
                // kill sends the default SIGTERM to socat; after it exits the link is deleted so
                // the next run starts fresh.
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                socat.WaitForExit();
                File.Delete(mute);
            }
        }

        [Fact]
        public void WatchdogDisconnectsOnceRegister0LosesItsRangeOkBit()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                var timer = ui.Get<Timer>("CheckConnectionTimer");
                try
                {
                    // While register 0 holds 0x80, a tick shows nothing and leaves the timer
                    // running.
                    Assert.Empty(ui.Answering(DialogResult.OK, () => ui.Click("CheckConnectionTimer_Tick", timer)));
                    Assert.True(timer.Enabled);

                    // With register 0 cleared, the next tick shows one "Connection to device lost"
                    // box, stops the timer and disconnects.
                    ui.Write(0, 0x00);
                    var shown = ui.Answering(DialogResult.OK, () => ui.Click("CheckConnectionTimer_Tick", timer));
                    Assert.Single(shown);
                    Assert.Contains("Connection to device lost", shown[0]);
                    Assert.False(timer.Enabled);
                    Assert.EndsWith("Disconnected from serial port\r\n", ui.Status);
                }
                finally
                {
                    // Puts back 0x80 even when an assertion fails, the value the connect test
                    // expects to find.
                    ui.Write(0, 0x80);
                }
            }
        }

        [Fact]
        public void ManualI2CWritesReadsBackCapsTheCountAndClears()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // Ui.Write sends A1B2C3 with no spaces; the status logs the byte count and
                // address.
                ui.Write(0x40, 0xA1, 0xB2, 0xC3);
                Assert.Contains("I2C write of 3 byte(s) at 0x40: OK", ui.Status);
                Assert.Equal("A1 B2 C3 ", Read(ui, 0x40, 3));

                // A request for 20 bytes is capped at 16, with a status message.
                Assert.Equal(16, Read(ui, 0x40, 20).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Length);
                Assert.Contains("Max read length is 16", ui.Status);

                ui.Click("ManualI2CReadClearButton_Click");
                ui.Click("ManualI2CWriteClearButton_Click");
                Assert.All(new[] { "ManualI2CReadAddrTextBox", "ManualI2CReadDataTextBox", "ManualI2CWriteAddrTextBox", "ManualI2CWriteDataTextBox" },
                    b => Assert.Equal("", ui.Box(b).Text));
                ui.Click("StatusBoxClearButton_Click");
                Assert.Equal("", ui.Status);
            }
        }

        [Fact]
        public void ManualI2CRejectsAnAddressThatIsNotOneHexByteAndDataThatIsNotHex()
        {
            using (var ui = new Ui())
            {
                // G1 is not hex and 100 needs more than one byte; each gives "Invalid register
                // address" followed by a blank line.
                ui.Box("ManualI2CReadAddrTextBox").Text = "G1";
                ui.Click("ManualI2CReadButton_Click");
                ui.Box("ManualI2CWriteAddrTextBox").Text = "100";
                ui.Click("ManualI2CWriteButton_Click");
                Assert.Equal("Invalid register address\r\n\r\nInvalid register address\r\n\r\n", ui.Status);

                ui.Box("ManualI2CWriteAddrTextBox").Text = "40";
                // A valid address is not enough: "A1 2" is rejected as data to write.
                ui.Box("ManualI2CWriteDataTextBox").Text = "A1 2";
                ui.Click("ManualI2CWriteButton_Click");
                Assert.EndsWith("address\r\n\r\nInvalid data to write\r\n\r\n", ui.Status);
            }
        }

        [Fact]
        public void UnioSaveThenLoadPutsTheListedRangesBackIntoTheChip()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                ui.Write(0x2F, 0x47, 0x5A);
                ui.Write(0xBC, 0x11, 0x22, 0x33, 0x44);
                ui.Write(0xF8, 0x55, 0x66, 0x77, 0x88);
                // Answering Yes gives two boxes: the confirmation, then the success message.
                var shown = ui.Answering(DialogResult.Yes, () => ui.Click("SaveUnioEepromToolStripMenuItem_Click"));
                Assert.Equal(2, shown.Count);
                Assert.Contains("UNI/O eeprom save successful.", shown[1]);

                // The chip bytes at 0x2F-0x30 are zeroed and unioMem is filled with 0xEE, so any
                // byte the load does not restore shows.
                ui.Write(0x2F, 0x00, 0x00);
                for (int i = 0; i < 256; i++)
                {
                    ui.Adapter.unioMem[i] = 0xEE;
                }
                shown = ui.Answering(DialogResult.Yes, () => ui.Click("LoadUnioEepromStripMenuItem_Click"));
                Assert.Equal(2, shown.Count);
                Assert.Contains("UNI/O eeprom load successful.", shown[1]);

                // 0x2F lies outside the written ranges, 0x30 inside.
                Assert.Equal("00 5A ", Read(ui, 0x2F, 2));
                // Grid row 3, column 0 is register 0x30 with 16 per row, refreshed by the load.
                Assert.Equal("5A", ui.Get<TextBox[][]>("MemoryGrid")[3][0].Text);
                // Blocks 11 and 15 are read short: 14 and 10 bytes.
                Assert.Equal(new byte[] { 0x11, 0x22, 0xEE, 0xEE }, ui.Adapter.unioMem.Skip(0xBC).Take(4));
                Assert.Equal(new byte[] { 0x55, 0x66, 0xEE, 0xEE }, ui.Adapter.unioMem.Skip(0xF8).Take(4));
            }
        }

        [Fact]
        public void NanoSaveThenLoadRestoresRegistersAndStores55AtFF()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                ui.Write(0x30, 0x5A);
                // 0xFF is zeroed before saving, so the 0x55 found there after loading does not
                // come from the chip.
                ui.Write(0xFF, 0x00);
                var shown = ui.Answering(DialogResult.Yes, () => ui.Click("NanoEepromSaveToolStripMenuItem_Click"));
                Assert.Equal(2, shown.Count);
                Assert.Contains("Nano eeprom save successful.", shown[1]);

                ui.Write(0x30, 0x00);
                // nanoMem is filled with 0xEE so that any byte the load leaves alone shows.
                for (int i = 0; i < 256; i++)
                {
                    ui.Adapter.nanoMem[i] = 0xEE;
                }
                shown = ui.Answering(DialogResult.Yes, () => ui.Click("LoadNanoEepromStripMenuItem_Click"));
                Assert.Equal(2, shown.Count);
                Assert.Contains("Nano eeprom load successful.", shown[1]);

                Assert.Equal("5A ", Read(ui, 0x30, 1));
                Assert.Equal("5A", ui.Get<TextBox[][]>("MemoryGrid")[3][0].Text);
                Assert.Equal(0x55, ui.Adapter.nanoMem[0xFF]);
            }
        }

        [Fact]
        public void EepromMenuDisconnectedOrAnsweredNoWritesNothing()
        {
            string[] handlers = { "SaveUnioEepromToolStripMenuItem_Click", "LoadUnioEepromStripMenuItem_Click", "NanoEepromSaveToolStripMenuItem_Click", "LoadNanoEepromStripMenuItem_Click" };
            using (var ui = new Ui())
            {
                foreach (string handler in handlers)
                {
                    // While disconnected, each item shows one "GUI not connected to device" box,
                    // even when answered Yes.
                    var shown = ui.Answering(DialogResult.Yes, () => ui.Click(handler));
                    Assert.Single(shown);
                    Assert.Contains("GUI not connected to device", shown[0]);
                }

                ui.Connect();
                ui.Write(0x30, 0x3C);
                for (int i = 0; i < 256; i++)
                {
                    ui.Adapter.unioMem[i] = ui.Adapter.nanoMem[i] = 0xEE;
                }
                foreach (string handler in handlers)
                {
                    // Once connected, answering No to the "Attention: " confirmation shows no
                    // further box; afterwards both memories still hold 0xEE and 0x30 still holds
                    // 3C.
                    var shown = ui.Answering(DialogResult.No, () => ui.Click(handler));
                    Assert.Single(shown);
                    Assert.StartsWith("Attention: ", shown[0]);
                }
                Assert.All(ui.Adapter.unioMem.Concat(ui.Adapter.nanoMem), b => Assert.Equal(0xEE, b));
                Assert.Equal("3C ", Read(ui, 0x30, 1));
            }
        }
    }
}
