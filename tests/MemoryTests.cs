/*
 * Covers the memory panel's grid of hex cells, grid[r / 16][r % 16] for register r: refreshing it
 * from the chip, writing an edited cell back, the two register test handlers, and clearing their
 * marks. Several tests change the chip partway through a handler by hooking a cell's first
 * TextChanged with WhenShown. This shows which read pass finally fills a cell and which changes
 * count as errors. The Chip class at the end reads bytes through the adapter, in chunks, for
 * comparison with what the grid shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALNETRA.Tests
{
    public class MemoryTests
    {
        /// <summary>Runs action once, the first time the cell is given new text.</summary>
        static void WhenShown(TextBox cell, Action action)
        {
            // The text is emptied before the hook is added, so the emptying does not fire it. A
            // refresh that writes the same text as before then still counts as a change.
            cell.Text = "";
            EventHandler once = null;
            // The handler unhooks itself before running the action, so text changes caused by the
            // action do not run it again.
            once = (s, e) => { cell.TextChanged -= once; action(); };
            cell.TextChanged += once;
        }

        /// <summary>The register test's dump file (Form1.PATH), emptied.</summary>
        static string DumpFile()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "registerTestDump.txt.");
            // File.Delete does nothing when the file is absent, and emptying it first keeps output
            // from earlier runs out of the line count at 597.
            File.Delete(file);
            return file;
        }

        [Fact]
        public void RefreshFillsTheGridFromTheChip()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // Registers 1-255 get r XOR 0x5A, and register 0 is left as it was.
                ui.Write(1, Enumerable.Range(1, 255).Select(r => (byte)(r ^ 0x5A)).ToArray());
                TextBox[][] grid = ui.Get<TextBox[][]>("MemoryGrid");
                foreach (TextBox cell in grid.SelectMany(row => row))
                {
                    // "zz" can never come from a hex refresh, so any cell the refresh skips keeps
                    // it.
                    cell.Text = "zz";
                }
                ui.Click("MemoryButton_Click");
                for (int r = 0; r < 256; r++)
                {
                    // For example, r = 0x37 expects 0x37 ^ 0x5A = 0x6D, shown as "6D" in
                    // grid[3][7]. 0xBE and 0xBF must be left untouched, and 0xFA on must show "00"
                    // although they were written.
                    string shown = r == 0xBE || r == 0xBF ? "zz" : r >= 0xFA ? "00" : r == 0 ? "80" : (r ^ 0x5A).ToString("X2");
                    Assert.Equal(shown, grid[r / 16][r % 16].Text);
                }
            }
        }

        [Fact]
        public void RowFifteenShowsTheReadOfItsOwnRowPass()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                ui.Write(0xF0, 0x11);
                TextBox f0 = ui.Box("TextBox_F0");
                WhenShown(f0, () => ui.Write(0xF0, 0x22)); // the chip changes after the page-info read
                ui.Click("MemoryButton_Click");
                // "22" means cell F0 was filled again after the chip changed, so its final text
                // comes from a later read than the first one shown.
                Assert.Equal("22", f0.Text);
            }
        }

        [Fact]
        public void EditingACellWritesItsByteAndABadOneNothing()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                ui.Write(0x30, 0x00);
                TextBox cell = ui.Box("TextBox_30");
                cell.Text = "A5";
                // Setting Text does not raise Leave, so the handler is called directly with the
                // cell as sender.
                ui.Call("MemoryGridTextBox_Leave", cell, EventArgs.Empty);
                Assert.Equal(0xA5, Chip.Read(ui, 0x30, 1)[0]);

                // "G1" is not hex: the status must end with "Invalid format", the cell must show
                // "00", and the chip must keep 0xA5.
                cell.Text = "G1";
                ui.Call("MemoryGridTextBox_Leave", cell, EventArgs.Empty);
                Assert.EndsWith("Invalid format\r\n\r\n", ui.Status);
                Assert.Equal("00", cell.Text);
                Assert.Equal(0xA5, Chip.Read(ui, 0x30, 1)[0]);
            }
        }

        [Fact]
        public void NewRegisterTestWritesZerosAndOnesAndMarksARegisterThatFailsInRed()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // Index 0 of the loop count is used here and at 593; index 1 at 614 gives 496
                // reads, twice the 248 expected at 603.
                ui.Get<ComboBox>("TestLoopCountComboBox").SelectedIndex = 0;
                // 0xF2-0xF9 start at zero, so 581 proves the test left 0xFF in each.
                ui.Write(0xF2, 0, 0, 0, 0, 0, 0, 0, 0);
                TextBox cell = ui.Box("TextBox_30");
                WhenShown(cell, () => ui.Write(0x30, 0x55)); // 0x30 does not keep the 00 written
                ui.Click("RegisterTestButton_Click");
                // Only register 0x30 may count as an error; its neighbour 0x31 must stay unmarked.
                Assert.Equal("Register test complete. 1 errors out of 336 total reads.", ui.Get<Label>("RegisterTestStatusLabel").Text);
                Assert.Equal(Color.Red, cell.BackColor);
                Assert.NotEqual(Color.Red, ui.Box("TextBox_31").BackColor);
                Assert.All(Chip.Read(ui, 0xF2, 8), b => Assert.Equal(0xFF, b));
                Assert.True(ui.Get<Button>("ClearErrorsButton").Enabled);
            }
        }

        [Fact]
        public void OriginalRegisterTestLogsTheReferenceLoop()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                string dump = DumpFile();
                ui.Get<ComboBox>("TestLoopCountComboBox").SelectedIndex = 0;
                // 0xF0-0xF9 get 1 to 10, which the last dump line at 600 must list in hex.
                ui.Write(0xF0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
                ui.Click("RunOriginalRegisterTestButton_Click");
                string[] lines = File.ReadAllLines(dump);
                // The 18 lines are "Loop 1:", sixteen rows from 0x00-0x0F through 0xF0-0xF9, and
                // an empty line; each value is followed by a comma.
                Assert.Equal(18, lines.Length);
                Assert.Equal("Loop 1:", lines[0]);
                Assert.StartsWith("Regs 0x00-0x0F: 80,", lines[1]);
                Assert.Equal("Regs 0xF0-0xF9: 01,02,03,04,05,06,07,08,09,0A,", lines[16]);
                Assert.Equal("", lines[17]);
                Assert.Equal("0A", ui.Box("TextBox_F9").Text);
                Assert.Equal("Register test complete. 0 errors out of 248 total reads.", ui.Get<Label>("RegisterTestStatusLabel").Text);
            }
        }

        [Fact]
        public void OriginalRegisterTestCountsAChangeFrom0xF2OnButNotIn0xF1()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                DumpFile();
                ui.Get<ComboBox>("TestLoopCountComboBox").SelectedIndex = 1;
                ui.Write(0xF1, 0x00, 0x00);
                TextBox f1 = ui.Box("TextBox_F1"), f2 = ui.Box("TextBox_F2");
                WhenShown(f2, () => ui.Write(0xF1, 0x01, 0x01)); // both change after the reference loop
                ui.Click("RunOriginalRegisterTestButton_Click");
                // Both 0xF1 and 0xF2 changed at 617, yet only 0xF2 may count and turn red.
                Assert.Equal("Register test complete. 1 errors out of 496 total reads.", ui.Get<Label>("RegisterTestStatusLabel").Text);
                Assert.Equal(Color.Red, f2.BackColor);
                Assert.NotEqual(Color.Red, f1.BackColor);
            }
        }

        [Fact]
        public void ClearErrorsWhitensTestedCellsAndMarksExceptedOnes()
        {
            using (var ui = new Ui())
            {
                // No connection is made, and every cell starts red, so any cell the handler leaves
                // red shows up.
                TextBox[][] grid = ui.Get<TextBox[][]>("MemoryGrid");
                foreach (TextBox cell in grid.SelectMany(row => row))
                {
                    cell.BackColor = Color.Red;
                }
                ui.Click("ClearErrorsButton_Click");
                // Cells 01 and F2 must turn white, 00 and F1 must turn ActiveCaption, and BE and
                // FA must stay red.
                Assert.Equal(Color.White, ui.Box("TextBox_01").BackColor);
                Assert.Equal(Color.White, ui.Box("TextBox_F2").BackColor);
                Assert.Equal(SystemColors.ActiveCaption, ui.Box("TextBox_00").BackColor);
                Assert.Equal(SystemColors.ActiveCaption, ui.Box("TextBox_F1").BackColor);
                Assert.Equal(Color.Red, ui.Box("TextBox_BE").BackColor);
                Assert.Equal(Color.Red, ui.Box("TextBox_FA").BackColor);
                Assert.False(ui.Get<ProgressBar>("RegisterTestProgressBar").Visible);
            }
        }

        [Fact]
        public void ResetGuiReadsTheLastRegisterAndChangesNothingShown()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                string status = ui.Status;
                ui.Click("ResetGuiButton_Click");
                // The adapter's report must hold exactly one line: a one-byte read at 0xFF.
                Assert.Equal("I2C read of 1 byte(s) at 0xFF: OK\r\n\r\n", ui.Adapter.Report);
                Assert.Equal(status, ui.Status);
            }
        }
    }

    /// <summary>Reads the chip directly, bypassing the form.</summary>
    static class Chip
    {
        /// <summary>
        /// A read's length is passed as a byte, so it is split into chunks of at most 128. For
        /// example, Read(ui, 0, 256) reads 128 bytes at 0 and then 128 at 128. The address is cast
        /// to a byte, so address + done above 255 wraps to 0. A failed read fails the test through
        /// Assert.True.
        /// </summary>
        public static byte[] Read(Ui ui, int address, int count)
        {
            byte[] data = new byte[count];
            for (int done = 0; done < count; done += 128)
            {
                byte[] part = new byte[Math.Min(128, count - done)];
                Assert.True(ui.Adapter.I2CRead((byte)(address + done), (byte)part.Length, part));
                part.CopyTo(data, done);
            }
            return data;
        }
    }
}
