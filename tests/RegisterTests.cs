/*
 * Exercises the register views of Form1 through Ui. Values reach the chip through the manual I2C
 * write panel or straight into the adapter's chipMem array. A refresh, Enter, Leave, mouse or
 * search handler then runs by reflection. Checks look at row text boxes, their back colours, the
 * status box or the chip bytes read back with Chip.Read. Read/write rows are checked for
 * address-to-row mapping, scaling and range limits of entered values, change-only sending and help
 * popups. Read-only rows are checked for agreement between the full refresh and the per-block
 * setters.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALNETRA.Tests
{
    public class RegisterTests
    {
        /// <summary>
        /// Sets the box text and then raises EnterDouble_KeyPress with a carriage return, as
        /// pressing Enter in that box would.
        /// </summary>
        static void Enter(Ui ui, string box, string text)
        {
            ui.Box(box).Text = text;
            ui.Call("EnterDouble_KeyPress", ui.Box(box), new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void RefreshAllShowsEachReadWriteRowFromItsOwnRegister()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // Both arrays are parallel, one entry per row, and each address box holds the
                // row's register address in hex for Convert.ToByte to parse.
                TextBox[] addresses = ui.Get<TextBox[]>("RWAddrTextBox"), outputs = ui.Get<TextBox[]>("RWOutputTextBox");
                for (int i = 0; i < addresses.Length; i++)
                {
                    // Every row's register gets a distinct value, i + 1, so a row that showed a
                    // neighbour's register fails the prefix check below.
                    ui.Write(Convert.ToByte(addresses[i].Text, 16), (byte)(i + 1));
                }
                ui.Write(0x0B, 0xEE); // the register just below DA3 (0x0C-0x0D)
                ui.Click("UpdateAllReadWriteRegsButton_Click");
                for (int i = 0; i < outputs.Length; i++)
                {
                    // Only the prefix is compared, so row 0 must start with "0x01" whatever
                    // follows.
                    Assert.StartsWith("0x" + (i + 1).ToString("X2"), outputs[i].Text);
                }
                Assert.Equal("1", ui.Box("InputTextBox1").Text);
                Assert.Equal("149.062500", ui.Box("InputTextBox108").Text); // 106 * 360 / 256
            }
        }

        [Fact]
        public void EnterWritesTheScaledValueAndAnOutOfRangeValueNothing()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // Clears the two bytes at 0x0C first, so the 0xFFFF checked below can only come
                // from the Enter.
                ui.Write(0x0C, 0x00, 0x00);
                // Entering 1, the top of the 0-1 range, must write the full two-byte code 0xFFFF
                // to 0x0C and 0x0D and echo it in the output box.
                Enter(ui, "InputTextBox6", "1");
                Assert.Equal(new byte[] { 0xFF, 0xFF }, Chip.Read(ui, 0x0C, 2));
                Assert.Equal("0xFFFF", ui.Box("OutputTextBox6").Text);

                // Entering 2 is out of range: the status box reports it and the chip keeps the
                // 0xFFFF from the step before.
                Enter(ui, "InputTextBox6", "2");
                Assert.EndsWith("Only values 0-1 are valid\r\n\r\n", ui.Status);
                Assert.Equal(new byte[] { 0xFF, 0xFF }, Chip.Read(ui, 0x0C, 2));

                Enter(ui, "InputTextBox35", "1"); // sign and magnitude: the largest positive
                // 0x7F is the one-byte code with the sign bit clear and every magnitude bit set.
                Assert.Equal(0x7F, Chip.Read(ui, 0x31, 1)[0]);
            }
        }

        [Fact]
        public void LeavingABoxSendsItsValueOnlyWhenChanged()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // The refresh below loads 47 into InputTextBox1.
                ui.Write(0x04, 47);
                ui.Click("UpdateAllReadWriteRegsButton_Click");
                // A Leave that sent the unchanged box would put 47 back.
                ui.Write(0x04, 16); // the chip moves on; the box still shows 47
                TextBox box = ui.Box("InputTextBox1");
                // The box text is unchanged, so Leave must write nothing and the register keeps
                // 16.
                ui.Call("InputTextBox_Leave", box, EventArgs.Empty);
                Assert.Equal(16, Chip.Read(ui, 0x04, 1)[0]);

                // A changed value is written on Leave and shown in hex: 48 is 0x30.
                box.Text = "48";
                ui.Call("InputTextBox_Leave", box, EventArgs.Empty);
                Assert.Equal(48, Chip.Read(ui, 0x04, 1)[0]);
                Assert.Equal("0x30", ui.Box("OutputTextBox1").Text);

                // An empty box is reported as "Invalid format" and the register keeps 48.
                box.Text = "";
                ui.Call("InputTextBox_Leave", box, EventArgs.Empty);
                Assert.EndsWith("Invalid format\r\n\r\n", ui.Status);
                Assert.Equal(48, Chip.Read(ui, 0x04, 1)[0]);
            }
        }

        [Fact]
        public void GainAndNtcLimitEncodersUseTheScaleTheirDecodersRead()
        {
            // DataConverter is created by reflection from the Form1 assembly; its public instance
            // methods are then invoked by name.
            object converter = Activator.CreateInstance(typeof(Form1).Assembly.GetType("TALNETRA.DataConverter"));
            Func<string, object[], object> call = (method, args) => converter.GetType().GetMethod(method).Invoke(converter, args);
            foreach (string gain in new[] { "KI_IQ", "KP_ID", "KI_ID", "KE_ID", "KP_SP", "KI_SP", "KE_SP" })
            {
                // Bytes 0x40 0x00 must decode to 1.0 and 1.0 encode to 16384 (0x4000), so each
                // gain's encoder and decoder share a scale of 16384 per unit.
                Assert.Equal(1.0, call(gain + "_GetVal", new object[] { (byte)0x40, (byte)0x00 }));
                Assert.Equal(16384, call(gain + "_GetHex", new object[] { 1.0 }));
            }
            // 0.5 encoding to 128 gives NTCH_LMT a scale of 256 per unit.
            Assert.Equal(128, call("NTCH_LMT_GetHex", new object[] { 0.5 }));
        }

        [Fact]
        public void RightClickShowsTheHelpOfThatRow()
        {
            using (var ui = new Ui())
            {
                TextBox timeAdj = ui.Box("InputTextBox80");
                // A left click must show no modal box, so Answering returns an empty list.
                Assert.Empty(ui.Answering(DialogResult.OK, () => ui.Call("InputTextBoxToolTips_MouseDown", timeAdj, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
                // A right click shows exactly one box, returned by Answering as its caption and
                // text joined in one string.
                string help = Assert.Single(ui.Answering(DialogResult.OK, () => ui.Call("InputTextBoxToolTips_MouseDown", timeAdj, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0))));
                Assert.StartsWith("Help: ", help);
                Assert.Contains("[TIME_ADJ]: -4 - 4\r\ndata in chip = input*8192\r\n", help);
            }
        }

        [Fact]
        public void NameSearchHighlightsMatchesAndScrollsToTheExactOne()
        {
            using (var ui = new Ui())
            {
                ui.Click("RegistersButton_Click");
                TextBox[] names = ui.Get<TextBox[]>("RWNameTextBox");
                Panel rows = ui.Get<Panel>("RWRegistersPanel");
                TextBox offTime = ui.Box("RWNameTextBox27");

                ui.Box("RWSearchTextBox").Text = "OFF_TIME"; // also inside ONOFF_TIME, the first row
                // Matches are substrings: both names holding OFF_TIME get ActiveCaption, in row
                // order.
                Assert.Equal(new[] { "ONOFF_TIME", "OFF_TIME" }, names.Where(n => n.BackColor == SystemColors.ActiveCaption).Select(n => n.Text));
                // The panel has scrolled down, and the exact match's name box lies wholly inside
                // the visible client area.
                Assert.True(rows.VerticalScroll.Value > 0);
                Assert.InRange(offTime.Top, 0, rows.ClientSize.Height - offTime.Height);

                // Clearing the search returns every name box to the Window colour.
                ui.Box("RWSearchTextBox").Text = "";
                Assert.All(names, n => Assert.Equal(SystemColors.Window, n.BackColor));
            }
        }

        [Fact]
        public void ReadOnlyRefreshShowsEachRowFromItsOwnRegister()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                TextBox[] addresses = ui.Get<TextBox[]>("ROAddrTextBox"), data = ui.Get<TextBox[]>("RODataInChipTextBox");
                for (int i = 0; i < addresses.Length; i++)
                {
                    ui.Write(Convert.ToByte(addresses[i].Text, 16), (byte)(0x80 | i)); // row 0 is register 0: 0x80
                }
                ui.Write(0x0F, 0x00);
                Array.Clear(ui.Adapter.chipMem, 0, 256); // so the panel can show only what the refresh reads
                ui.Click("UpdateAllReadOnlyRegsButton_Click");
                for (int i = 0; i < data.Length; i++)
                {
                    // Each data box starts with its own row's byte, so row 3 must show "0x83".
                    Assert.StartsWith("0x" + (0x80 | i).ToString("X2"), data[i].Text);
                }
                // Register 0 holds 0x80, shown as 128.
                Assert.Equal("128", ui.Box("ReadOnlyActualValue_1TextBox").Text);
                Assert.Equal("-0.007813", ui.Box("ReadOnlyActualValue_2TextBox").Text); // 0x8100: sign and 256/32768
                Assert.Equal("170", ui.Box("ReadOnlyActualValue_43TextBox").Text);
            }
        }

        [Fact]
        public void ReadOnlyBlockReadsShowWhatTheFullRefreshShows()
        {
            // Each entry names a private block setter, the first register it covers and its byte
            // count; the setter receives exactly that slice of the chip array.
            var blocks = new (string Method, int Start, int Length)[]
            {
                ("SetReadOnlyReg_0x00", 0x00, 1), ("SetReadOnlyReg_0x0E_0x13", 0x0E, 6), ("SetReadOnlyReg_0x2F", 0x2F, 1),
                ("SetReadOnlyReg_0x80_0x89", 0x80, 10), ("SetReadOnlyReg_0x8A_0x91", 0x8A, 8), ("SetReadOnlyReg_0x98_0x99", 0x98, 2),
                ("SetReadOnlyReg_0x9D_0xA9", 0x9D, 13), ("SetReadOnlyReg_0xAA_0xB3", 0xAA, 10), ("SetReadOnlyReg_0xB4_0xBD", 0xB4, 10),
                ("SetReadOnlyReg_0xE0_0xE9", 0xE0, 10), ("SetReadOnlyReg_0xEA_0xF1", 0xEA, 8),
            };
            using (var ui = new Ui())
            {
                byte[] chip = ui.Adapter.chipMem;
                for (int i = 0; i < 256; i++)
                {
                    chip[i] = (byte)(0x80 | (i & 0x07)); // every high byte nonzero with its sign bit set
                }
                TextBox[] values = ui.Get<TextBox[]>("ROActualValTextBox"), data = ui.Get<TextBox[]>("RODataInChipTextBox");
                // The full refresh runs first, and its value and data texts become the reference.
                ui.Call("SetAllReadOnlyRegs");
                var full = values.Select(v => double.Parse(v.Text)).ToArray();
                var fullData = data.Select(d => d.Text).ToArray();

                // Every box is blanked, so a row no block setter fills leaves "", which
                // double.Parse rejects.
                foreach (var box in values.Concat(data))
                {
                    box.Text = "";
                }
                foreach (var block in blocks)
                {
                    ui.Call(block.Method, new object[] { chip.Skip(block.Start).Take(block.Length).ToArray() });
                }
                for (int i = 0; i < values.Length; i++)
                {
                    // Values are compared as numbers within 1e-6, data texts exactly; the message
                    // names the row counting from 1.
                    Assert.True(Math.Abs(full[i] - double.Parse(values[i].Text)) < 1e-6, "row " + (i + 1) + ": " + full[i] + " vs " + values[i].Text);
                    Assert.Equal(fullData[i], data[i].Text);
                }
            }
        }

        [Fact]
        public void ReadOnlyNameSearchHighlightsMatches()
        {
            using (var ui = new Ui())
            {
                TextBox[] names = ui.Get<TextBox[]>("RONameTextBox");
                ui.Box("ROSearchTextBox").Text = "REG_E";
                // Exactly the names starting with REG_E are highlighted, ten of them, in row
                // order.
                Assert.Equal(names.Where(n => n.Text.StartsWith("REG_E")), names.Where(n => n.BackColor == SystemColors.ActiveCaption));
                Assert.Equal(10, names.Count(n => n.BackColor == SystemColors.ActiveCaption));

                // Clearing the search returns every name box to the Window colour.
                ui.Box("ROSearchTextBox").Text = "";
                Assert.All(names, n => Assert.Equal(SystemColors.Window, n.BackColor));
            }
        }
    }
}
