/*
 * Sends register values typed into the GUI to a device over I2C, and writes the adapter's register
 * image into nano EEPROM. Each InputTextBoxNUpdate method parses its input box, checks a range,
 * and turns a fraction into a fixed-point byte or a multi-byte integer where needed. It then
 * writes to one register address through adapter.I2CWrite and reads the same number of bytes back
 * through adapter.I2CRead. The matching output box shows the value in hex only when the readback
 * equals what was written. Parse and range errors go to StatusBox and stop the method before any
 * I2C traffic. The save handler works only from adapter.chipMem, putting motor.RunMode into
 * register 0x03 for the duration of the block writes and restoring the previous byte on both the
 * failure and success paths.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CodeArtEng.Gauge;
using System.Windows.Forms.DataVisualization.Charting;


namespace TALNETRA
{
    public partial class Form1 : Form
    {
        // save operations
        private void NanoEepromSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Holds chipMem[0x03] while the block writes run, so the in-memory image can be
            // restored afterwards.
            byte current_mode;

            if (adapter.IsConnected == false) // verify connected
            {
                MessageBox.Show("GUI not connected to device. Connect to device and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only a Yes answer proceeds. Any other answer returns with chipMem, the device and
            // the progress bar untouched.
            if (MessageBox.Show("Saving to nano EEPROM will overwrite all data currently saved to nano EEPROM. Do you wish to continue?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                ProgressBar.Value = 0;
                // One progress unit per 16-byte block. The loop below writes 16 blocks, covering
                // chipMem offsets 0x00 through 0xFF.
                ProgressBar.Maximum = 16;
                ProgressBar.Show();
                ProgressBarStatusTextBox.Text = "Saving to nano EEPROM...";

                // The 0x55 stays in chipMem after this handler returns, and it is included in the
                // last block (i = 15, offsets 0xF0–0xFF). It is not restored on either exit path,
                // unlike register 0x03.
                adapter.chipMem[0xFF] = 0x55; // force eeprom NVM save, do not allow NVM save to be disabled by latch reset
                // The stored image holds the run mode chosen in the GUI, not whatever value
                // register 0x03 last held. The current byte is kept in current_mode so it can be
                // restored after the save.
                current_mode = adapter.chipMem[0x03]; // save the motor run mode
                // Register 0x03 lies in block 0, so the substituted run mode goes out with the
                // first NanoWrite call.
                adapter.chipMem[0x03] = motor.RunMode;
                // Each pass sends 16 consecutive bytes starting at i*16. For example, i = 3 sends
                // chipMem[0x30..0x3F] to start address 0x30. The largest start address is 15*16 =
                // 240, so the byte cast never wraps.
                for (int i = 0; i < 16; i++)
                {
                    // Skip/Take copies the 16-byte slice into a new array, so NanoWrite receives a
                    // separate buffer rather than chipMem itself.
                    if (adapter.NanoWrite((byte)(i * 16), adapter.chipMem.Skip(i * 16).Take(16).ToArray()) == false) // write 16 registers at a time
                    {
                        // Blocks whose NanoWrite already returned true are not undone here. A
                        // failure at block i leaves blocks 0..i-1 written, and only the in-memory
                        // run mode is put back.
                        adapter.chipMem[0x03] = current_mode; // restore the motor run mode
                        MessageBox.Show("Failed to write to nano eeprom.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ProgressBar.Value = 0;
                        ProgressBar.Hide();
                        ProgressBarStatusTextBox.Text = "";
                        return;
                    }
                    ProgressBar.PerformStep();
                    // The pause runs on the UI thread, so the form does not respond for at least
                    // 16 × 50 ms = 800 ms during a full save.
                    Thread.Sleep(50);
                }
                // Restoring before the success message makes chipMem[0x03] match its pre-save
                // value again. Only chipMem[0xFF] keeps the change made above.
                adapter.chipMem[0x03] = current_mode; // restore the motor run mode

                // One more step and pause after the run mode is restored, before the success
                // dialog.
                ProgressBar.PerformStep();
                Thread.Sleep(50);

                MessageBox.Show("Nano eeprom save successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Resetting and hiding the bar on success mirrors the failure path, so the next
                // save starts from an empty bar.
                ProgressBar.Value = 0;
                ProgressBar.Hide();
                ProgressBarStatusTextBox.Text = "";
            }
        }
        /// <summary>
        /// Writes a whole number 0–255 to register 4 and verifies it by reading it back. Every
        /// single-byte integer method below follows the same sequence: parse, range check, write,
        /// append the write report, read one byte, compare, then display.
        /// </summary>
        private void InputTextBox1Update() // ONOFF_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                // Base-10 parsing rejects text such as "12.5", "0x10" or an empty box. Every
                // exception, including overflow, is caught and reported as "Invalid format".
                w = Convert.ToInt32(InputTextBox1.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // Without this check, the byte cast below would wrap silently. For example, 300 would
            // be sent as 44 (300 − 256).
            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            // Any result from I2CWrite is not used here. Success is judged only by the readback
            // comparison below.
            adapter.I2CWrite(4, new byte[] { (byte)w });
            // Only the report from the write is appended. The report from the read that follows is
            // not shown.
            StatusBox.AppendText(adapter.Report);
            // Reads one byte from the same register address into r, to compare against the value
            // just sent.
            adapter.I2CRead(4, 1, r);

            // On a mismatch, the output box keeps whatever it showed before, so a stale value can
            // remain visible next to a failed write.
            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            // Shows the byte as two uppercase hex digits. For example, 200 is shown as "0xC8".
            OutputTextBox1.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same whole-number path as register 4, targeting register 5.
        /// </summary>
        private void InputTextBox2Update() // OFF_WIDTH
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToInt32(InputTextBox2.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            // The range check above guarantees the byte cast keeps the exact value, so the
            // readback can be compared to w directly.
            adapter.I2CWrite(5, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(5, 1, r);

            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox2.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same whole-number path, targeting register 6.
        /// </summary>
        private void InputTextBox3Update() // PWM_PERIOD
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToInt32(InputTextBox3.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            // Register 6 receives the value unscaled: the number typed is the raw byte.
            adapter.I2CWrite(6, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(6, 1, r);

            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox3.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Stores a fraction in steps of 1/1024 in register 7. The accepted input is 0–0.25, where
        /// 0.25 is pulled down to the largest value that still fits a byte.
        /// </summary>
        private void InputTextBox4Update() // DELTA_ID
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox4.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // 0.25 × 1024 = 256 would not fit a byte. Clamping to 0.24902 gives 0.24902 × 1024 ≈
            // 254.996, which rounds to 255 (0xFF).
            if ((w > 0.24902) && (w <= 0.25))
            {
                w = 0.24902;
            }

            // After the clamp, anything still above 0.24902 lies beyond 0.25 and is rejected, as
            // is any negative input.
            if ((w > 0.24902) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-0.25 are valid" + "\r\n" + "\r\n");
                return;
            }

            // Rounding is to the nearest count, with halves going up. For example, 0.1 × 1024 =
            // 102.4 gives 102 (0x66).
            t = (byte)Math.Round(w * 1024, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(7, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(7, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox4.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Stores a value 0–32 as a 24-bit integer across registers 8, 9 and 10, scaled by 522848
        /// and sent most significant byte first.
        /// </summary>
        private void InputTextBox5Update() // L_VQ
        {
            double w;
            int z;
            int y;
            byte[] r = new byte[3];
            byte[] s = new byte[3];

            try
            {
                w = Convert.ToDouble(InputTextBox5.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // The upper bound keeps the scaled value within 24 bits. 32 × 522848 = 16,731,136 =
            // 0xFF4C00, which is below 2^24.
            if ((w > 32) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-32 are valid" + "\r\n" + "\r\n");
                return;
            }

            // For example, 1.0 gives 522848 = 0x07FA60, which is split into r = {0x07, 0xFA,
            // 0x60}.
            z = (int)Math.Round(w * 522848, MidpointRounding.AwayFromZero);
            // r[2] receives the low byte and r[0] the high byte, so the device receives the bytes
            // in big-endian order starting at register 8.
            r[2] = (byte)(z & 0xFF);
            r[1] = (byte)((z >> 8) & 0xFF);
            r[0] = (byte)((z >> 16) & 0xFF);

            adapter.I2CWrite(8, r);
            StatusBox.AppendText(adapter.Report);
            // Reads all three bytes back from register 8 in one call, into a separate buffer so
            // the sent bytes are not overwritten.
            adapter.I2CRead(8, 3, s);

            // Rebuilds the integer in the same big-endian order used when sending, so it can be
            // compared with z.
            y = (s[0] << 16) + (s[1] << 8) + s[2];
            if (z != y)
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            // "X2" sets only a minimum width, so a 24-bit value prints without zero padding. For
            // example, 0x07FA60 is shown as "0x7FA60".
            OutputTextBox5.Text = "0x" + y.ToString("X2");
        }
        /// <summary>
        /// Stored as a two-byte value starting at register 12, scaled by 0xFFFF. For example, 1.0
        /// gives 65535 = 0xFFFF, which is written as FF FF.
        /// </summary>
        private void InputTextBox6Update() // DA3
        {
            double w;
            int z;
            int y;
            byte[] r = new byte[2];
            byte[] s = new byte[2];

            try
            {
                w = Convert.ToDouble(InputTextBox6.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 1) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            // 0.5 × 65535 = 32767.5, which rounds away from zero to 32768 = 0x8000 and is sent as
            // 80 00.
            z = (int)Math.Round(w * 0xFFFF, MidpointRounding.AwayFromZero);
            r[1] = (byte)(z & 0xFF);
            r[0] = (byte)((z >> 8) & 0xFF);

            adapter.I2CWrite(12, r);
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(12, 2, s);

            // Rebuilds the 16-bit readback big-endian, mirroring how r was filled.
            y = (s[0] << 8) + s[1];
            if (z != y)
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            // Four hex digits are used here because the register pair always holds 16 bits.
            OutputTextBox6.Text = "0x" + y.ToString("X4");
        }
        /// <summary>
        /// Stores a fraction 0–1 in steps of 1/256 in register 21. Registers 31, 41, 43, 44, 48 and
        /// 50 use the same conversion.
        /// </summary>
        private void InputTextBox8Update() // TARGETID_MAX
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox8.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // 1 × 256 = 256 would not fit a byte. Clamping to 0.9961 gives 0.9961 × 256 ≈
            // 255.0016, which rounds to 255 (0xFF).
            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            // For example, 0.5 gives 128 (0x80) and 0.1 gives 25.6, which rounds to 26 (0x1A).
            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(21, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(21, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox8.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Stores a fraction 0–1 in register 22, after subtracting 0.0038 before scaling by 256.
        /// Registers 23, 24 and 25 use the identical conversion.
        /// </summary>
        private void InputTextBox9Update() // VS2_MAX2
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox9.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 1) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            // Every input below 0.038 is sent as 0, without the subtraction below.
            if (w < 0.038)
            {
                t = 0;
            }
            else
            {
                // Subtracting 0.0038 keeps the top of the range within a byte. For example, 1.0
                // gives 0.9962 × 256 ≈ 255.03, which rounds to 255, and 0.5 gives ≈ 127.03, which
                // rounds to 127 (0x7F).
                t = (byte)Math.Round((w - 0.0038) * 256, MidpointRounding.AwayFromZero);
            }

            adapter.I2CWrite(22, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(22, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox9.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same offset-and-scale conversion as register 22, targeting register 23.
        /// </summary>
        private void InputTextBox10Update() // VS2_MAX1
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox10.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 1) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            if (w < 0.038)
            {
                t = 0;
            }
            else
            {
                t = (byte)Math.Round((w - 0.0038) * 256, MidpointRounding.AwayFromZero);
            }

            // The readback is compared to the converted byte t, not to the typed value.
            adapter.I2CWrite(23, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(23, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox10.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same offset-and-scale conversion, targeting register 24.
        /// </summary>
        private void InputTextBox11Update() // VS2_MAX0
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox11.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 1) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            if (w < 0.038)
            {
                t = 0;
            }
            else
            {
                t = (byte)Math.Round((w - 0.0038) * 256, MidpointRounding.AwayFromZero);
            }

            adapter.I2CWrite(24, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(24, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox11.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same offset-and-scale conversion, targeting register 25.
        /// </summary>
        private void InputTextBox12Update() // IS2_MAX
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox12.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 1) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            if (w < 0.038)
            {
                t = 0;
            }
            else
            {
                t = (byte)Math.Round((w - 0.0038) * 256, MidpointRounding.AwayFromZero);
            }

            adapter.I2CWrite(25, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(25, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox12.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Stores a value 0–2 in steps of 1/128 in register 26.
        /// </summary>
        private void InputTextBox13Update() // VB0
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox13.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // 2 × 128 = 256 would not fit a byte. Clamping to 1.9922 gives ≈ 255.0016, which
            // rounds to 255 (0xFF).
            if ((w > 1.9922) && (w <= 2))
            {
                w = 1.9922;
            }

            if ((w > 1.9922) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-2 are valid" + "\r\n" + "\r\n");
                return;
            }

            // For example, 1.0 gives 128 (0x80) and 0.25 gives 32 (0x20).
            t = (byte)Math.Round(w * 128, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(26, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(26, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox13.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Writes a whole-number selector 0–31 to register 27, passed through unscaled.
        /// </summary>
        private void InputTextBox14Update() // DA1_SEL
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToInt32(InputTextBox14.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // The range is narrower than a byte: only 0–31 (five bits' worth) is accepted, so 32
            // is rejected before any write.
            if ((w > 31) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-31 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(27, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(27, 1, r);

            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox14.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same 0–31 selector path, targeting register 28.
        /// </summary>
        private void InputTextBox15Update() // DA2_SEL
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToInt32(InputTextBox15.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 31) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-31 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(28, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(28, 1, r);

            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox15.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same 0–31 selector path, targeting register 29.
        /// </summary>
        private void InputTextBox16Update() // DA3_SEL
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToInt32(InputTextBox16.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 31) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-31 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(29, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(29, 1, r);

            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox16.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Writes a whole number 0–255 to register 30, parsed in base 10 like registers 4–6.
        /// </summary>
        private void InputTextBox17Update() // LOCK_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToInt32(InputTextBox17.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(30, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(30, 1, r);

            if (w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox17.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Fraction 0–1 in 1/256 steps, with the same clamp at 0.9961, sent to register 31.
        /// </summary>
        private void InputTextBox18Update() // PARK_PWM
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox18.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }


            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(31, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(31, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox18.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Writes a whole number 0–255 to register 32. Registers 33–40, 42 and 45 follow the same
        /// path, but this group parses with Convert.ToUInt16 instead of a base-10 Int32 parse.
        /// </summary>
        private void InputTextBox19Update() // ISD_TIME1
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                // ToUInt16 throws on negative numbers and on anything above 65535. Such entries
                // are reported as "Invalid format" rather than the range message.
                w = Convert.ToUInt16(InputTextBox19.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // Because parsing already rejects negatives, only the upper bound can trigger this
            // message, for inputs 256–65535.
            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(32, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(32, 1, r);

            // After the range check, w already lies in 0–255, so the byte cast leaves the compared
            // value unchanged.
            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox19.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 33.
        /// </summary>
        private void InputTextBox20Update() // ISD_TIME2
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox20.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(33, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(33, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox20.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 34.
        /// </summary>
        private void InputTextBox21Update() // STARTUP_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox21.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(34, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(34, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox21.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 35.
        /// </summary>
        private void InputTextBox22Update() // OL_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox22.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(35, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(35, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox22.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 36.
        /// </summary>
        private void InputTextBox23Update() // VQ_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox23.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(36, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(36, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox23.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 37.
        /// </summary>
        private void InputTextBox24Update() // FT_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox24.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(37, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(37, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox24.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 38.
        /// </summary>
        private void InputTextBox25Update() // SP_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox25.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(38, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(38, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox25.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 39.
        /// </summary>
        private void InputTextBox26Update() // IPD_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox26.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(39, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(39, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox26.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 40.
        /// </summary>
        private void InputTextBox27Update() // OFF_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox27.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(40, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(40, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox27.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Fraction 0–1 in 1/256 steps, with the 0.9961 clamp, sent to register 41.
        /// </summary>
        private void InputTextBox28Update() // DUTY_MIN
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox28.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }


            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            // For example, 0.25 × 256 = 64 gives 0x40.
            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(41, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(41, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox28.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 42.
        /// </summary>
        private void InputTextBox29Update() // OC_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox29.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(42, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(42, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox29.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Fraction 0–1 in 1/256 steps, with the 0.9961 clamp, sent to register 43.
        /// </summary>
        private void InputTextBox30Update() // VQM_START
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox30.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(43, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(43, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox30.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Fraction 0–1 in 1/256 steps, with the 0.9961 clamp, sent to register 44.
        /// </summary>
        private void InputTextBox31Update() // VQM_RAMP
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox31.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(44, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(44, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox31.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Same UInt16-parsed whole-number path, targeting register 45.
        /// </summary>
        private void InputTextBox32Update() // VQM_TIME
        {
            int w;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToUInt16(InputTextBox32.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 255) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid" + "\r\n" + "\r\n");
                return;
            }

            adapter.I2CWrite(45, new byte[] { (byte)w });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(45, 1, r);

            if ((byte)w != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox32.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Stores an angle 0–360 as 256 steps per full turn (about 1.406 per count) in register 46.
        /// </summary>
        private void InputTextBox33Update() // HALL_RANGE
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox33.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            // 360 maps to 256, which would not fit a byte. Clamping to 358.5938 gives 358.5938 ×
            // 256 / 360 ≈ 255.00004, which rounds to 255 (0xFF).
            if ((w > 358.5938) && (w <= 360))
            {
                w = 358.5938;
            }

            if ((w > 358.5938) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-360 are valid" + "\r\n" + "\r\n");
                return;
            }

            // For example, 90 gives 90 × 256 / 360 = 64 (0x40), and 180 gives 128 (0x80).
            t = (byte)Math.Round((w * 256) / 360, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(46, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(46, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox33.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Fraction 0–1 in 1/256 steps, with the 0.9961 clamp, sent to register 48.
        /// </summary>
        private void InputTextBox34Update() // MTPA0_IQ
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox34.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(48, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(48, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox34.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Stores a signed value −1 to 1 in register 49 as sign and magnitude: bit 7 marks a
        /// negative value and the low seven bits hold the magnitude in steps of 1/128.
        /// </summary>
        private void InputTextBox35Update() // MPTA0_ID
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox35.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            // Mirrors the positive clamp, so inputs from −1 up to just below −0.9961 become
            // −0.9961 instead of being rejected.
            if ((w < -0.9961) && (w >= -1))
            {
                w = -0.9961;
            }

            // After both clamps, only values outside −1 to 1 remain out of range.
            if ((w > 0.9961) || (w < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid" + "\r\n" + "\r\n");
                return;
            }

            // Negative zero fails this test and takes the positive branch, so "-0" is sent as
            // 0x00.
            if (w < 0)
            {
                // Converts the value to its magnitude, so the same rounding as the positive branch
                // applies before the sign bit is added.
                w = w * -1;
                // For example, −0.5 gives 64 here. A tiny negative such as −0.001 gives 0.128,
                // which rounds to 0, so it ends up as 0x80.
                t = (byte)Math.Round(w * 128, MidpointRounding.AwayFromZero);
                // −0.9961 × 128 ≈ 127.5, which rounds to 128. Capping at 127 keeps the magnitude
                // in the low seven bits, so adding 128 below cannot overflow the byte.
                if (t > 127)
                {
                    t = 127;
                }
                // Adding 128 sets bit 7 to mark the value as negative. For example, −0.5 becomes
                // 64 + 128 = 192 (0xC0), and −0.9961 becomes 0xFF.
                t = (byte)(t + 128);
            }
            else
            {
                // Positive values map straight to 0–127. For example, 0.5 gives 64 (0x40).
                t = (byte)Math.Round(w * 128, MidpointRounding.AwayFromZero);
                // The same cap keeps a positive 0.9961 off the sign bit.
                if (t > 127)
                {
                    t = 127;
                }
            }

            adapter.I2CWrite(49, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(49, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox35.Text = "0x" + r[0].ToString("X2");
        }
        /// <summary>
        /// Fraction 0–1 in 1/256 steps, with the 0.9961 clamp, sent to register 50.
        /// </summary>
        private void InputTextBox36Update() // MTPA1_IQ
        {
            double w;
            byte t;
            byte[] r = new byte[1];

            try
            {
                w = Convert.ToDouble(InputTextBox36.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format" + "\r\n" + "\r\n");
                return;
            }

            if ((w > 0.9961) && (w <= 1))
            {
                w = 0.9961;
            }

            if ((w > 0.9961) || (w < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid" + "\r\n" + "\r\n");
                return;
            }

            // Unlike register 49, this register is unsigned, so the full byte range 0–255 is used.
            // For example, 0.75 gives 192 (0xC0).
            t = (byte)Math.Round(w * 256, MidpointRounding.AwayFromZero);

            adapter.I2CWrite(50, new byte[] { t });
            StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(50, 1, r);

            if (t != r[0])
            {
                StatusBox.AppendText("Write failed" + "\r\n" + "\r\n");
                return;
            }

            OutputTextBox36.Text = "0x" + r[0].ToString("X2");
        }
    }
}
