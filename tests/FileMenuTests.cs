using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALNETRA.Tests
{
    public class FileMenuTests
    {
        /// <summary>A workbook saved by the Excel stand-in: "sheet name, row, column" to value.</summary>
        static Dictionary<string, string> Cells(string file)
        {
            // Lines without five tab fields, or starting with "#", are skipped. For example,
            // "2\tRW Registers\t2\t4\t47" becomes key "RW Registers,2,4" with value "47".
            // ToDictionary throws on a repeated key, so two sheets with one name, or a cell listed
            // twice, fail the test.
            return File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 5 && !f[0].StartsWith("#"))
                .ToDictionary(f => f[1] + "," + f[2] + "," + f[3], f => f[4]);
        }

        static string TempFile()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call yields its own
            // path; the .xlsx name holds plain text here.
            return Path.Combine(Path.GetTempPath(), "talnetra-" + Guid.NewGuid().ToString("N") + ".xlsx");
        }

        [Fact]
        public void ExportSavesChipMemoryAndBothRegisterSheets()
        {
            string file = TempFile();
            using (var ui = new Ui())
            {
                ui.Connect();
                // Register 3 gets 0x12 and register 4 gets 47. RunMode is set to 0x09 so that 443
                // can tell the GUI's run mode from the chip's byte.
                ui.Write(0x03, 0x12, 47);
                ui.Motor.RunMode = 0x09;
                var shown = ui.Answering(DialogResult.OK, () => Assert.Throws<ArgumentException>(() => ui.Click("SaveToolStripMenuItem_Click")), file);
                Assert.Contains(shown, s => s.StartsWith("Success: Save successful."));

                Dictionary<string, string> cells = Cells(file);
                File.Delete(file);
                // Chip Memory rows are register plus one in column 1, so register 0 is row 1 and
                // register 255 is row 256.
                Assert.Equal(256, cells.Keys.Count(k => k.StartsWith("Chip Memory,")));
                Assert.Equal("128", cells["Chip Memory,1,1"]);
                Assert.Equal("9", cells["Chip Memory,4,1"]); // register 3 holds the GUI's run mode
                Assert.Equal("47", cells["Chip Memory,5,1"]);
                // Columns 1, 2, 4 and 5 hold name, address, decimal value and hex value, and 47 is
                // 0x2F; column 3 is not checked.
                Assert.Equal(new[] { "ONOFF_TIME", "0x04", "47", "0x2F" }, new[] { 1, 2, 4, 5 }.Select(c => cells["RW Registers,2," + c]));
                // Register 0's 128 appears on the read-only sheet as FAULTS, 0x80.
                Assert.Equal(new[] { "FAULTS", "0x00", "128", "0x80" }, new[] { 1, 2, 4, 5 }.Select(c => cells["RO Registers,2," + c]));
            }
        }

        static bool Imported(int register)
        {
            int r = register;
            // These are the registers the import is expected to write. All others (0, 12-19, 47,
            // 128-146, 152-153, 157-191, 224-241 and 250-255) must keep their byte.
            return (r >= 1 && r <= 11) || (r >= 20 && r <= 46) || (r >= 48 && r <= 127) || (r >= 147 && r <= 151)
                || (r >= 154 && r <= 156) || (r >= 192 && r <= 223) || (r >= 242 && r <= 249);
        }

        [Fact]
        public void ImportWritesTheListedRangesAndRunModeAndRefreshesTheTabs()
        {
            string file = TempFile();
            using (var ui = new Ui())
            {
                ui.Connect();
                byte[] before = Chip.Read(ui, 0, 256);
                // XOR with 0xA5 changes every byte, so a register that took the file's value
                // always differs from the one it had before.
                byte[] values = before.Select(b => (byte)(b ^ 0xA5)).ToArray();
                // The file uses the layout export writes: sheet 1 named "Chip Memory", row r+1,
                // column 1 and a decimal value.
                File.WriteAllLines(file, Enumerable.Range(0, 256).Select(r => "1\tChip Memory\t" + (r + 1) + "\t1\t" + values[r]));
                var shown = ui.Answering(DialogResult.OK, () => Assert.Throws<ArgumentException>(() => ui.Click("LoadToolStripMenuItem_Click")), file);
                File.Delete(file);
                Assert.StartsWith("Success: File imported successfully.", Assert.Single(shown));

                byte[] after = Chip.Read(ui, 0, 256);
                for (int r = 0; r < 256; r++)
                {
                    // The message names the failing register in hex.
                    Assert.True((Imported(r) ? values[r] : before[r]) == after[r], "register 0x" + r.ToString("X2"));
                }
                // Register 3's imported byte must become the motor's run mode. Register 4's byte
                // must appear in decimal and in hex on the register tabs, which shows that the
                // tabs were refreshed.
                Assert.Equal(values[3], ui.Motor.RunMode);
                Assert.Equal(values[4].ToString(), ui.Box("InputTextBox1").Text);
                Assert.Equal(values[4].ToString("X2"), ui.Box("TextBox_04").Text);
            }
        }
    }
}
