/*
 * Turns numbers typed into text boxes into 16-bit or 8-bit register codes, writes each code to one
 * address over I2C through `adapter`, then reads the same address back to check the write. Each
 * `InputTextBoxNNNUpdate` method follows one fixed order: parse, range-check, clamp, encode,
 * write, log `adapter.Report`, read back, compare. The output box is updated only when the
 * read-back value matches the written one. The bulk methods read whole address blocks: read-write
 * blocks are handed to per-range display methods, and read-only addresses are read one by one. All
 * failures are reported as text appended to `StatusBox`.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parses `InputTextBox97` as a value from 0 to 4 and encodes it as an unsigned 16-bit code
        /// with 14 fractional bits (value × 16384). It writes the code to address 0xD0 and shows it
        /// in `OutputTextBox97` only if reading the address back returns the same word.
        /// </summary>
        private void InputTextBox97Update()
        {
            double reg;
            int regi, regi2;
            // `buffer` carries the outgoing word with the high byte first; `buffer2` receives the
            // two bytes read back from the same address.
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox97.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            // Out-of-range input is rejected with a message, and nothing is written.
            if (reg > 4 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 3.999939) && (reg <= 4))
            {
                // 4.0 × 16384 = 65536, which needs 17 bits. Clamping to 3.999939 gives about
                // 65535.0006, which rounds to 65535 = 0xFFFF, the largest 16-bit code. So any
                // input above 3.999939 up to 4 lands on full scale.
                reg = 3.999939;
            }
            //KE_ID = (uint16) round(reg * 2 ^ 14);

            regi = (int) Math.Round(reg * Math.Pow(2, 14), MidpointRounding.AwayFromZero);

            // Example: 1.5 encodes to round(1.5 × 16384) = 24576 = 0x6000. The next two lines
            // split it so `buffer` holds {0x60, 0x00}, high byte at index 0.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at address 0xD0.
            adapter.I2CWrite(0xD0, buffer);
            // The adapter's report text for the write is logged before the read-back.
            this.StatusBox.AppendText(adapter.Report);
            // Reads two bytes from the address just written, to confirm what the device now holds.
            adapter.I2CRead(0xD0, 2, buffer2);

            // Rebuilds the word from the two bytes, high byte first, matching the order used for
            // writing.
            regi2 = (buffer2[0] << 8) + buffer2[1];
            // Any difference between the written code and the read-back code counts as a failed
            // write, and the output box keeps its previous text.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                // The "X2" format pads to at least two hex digits, so 24576 shows as "0x6000" and
                // 5 shows as "0x05".
                this.OutputTextBox97.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same flow as `InputTextBox97Update`, but for 0xD2 with a range of 0 to 1 and 16
        /// fractional bits (value × 65536). Example: 0.25 gives 16384 = 0x4000.
        /// </summary>
        private void InputTextBox98Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox98.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            // Only 0 through 1 inclusive gets past this check.
            if (reg > 1 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
            else if ((reg > .99999) && (reg <= 1))
            {
                // 1.0 × 65536 = 65536 does not fit in 16 bits. 0.99999 × 65536 ≈ 65535.34, which
                // rounds to 65535 = 0xFFFF.
                reg = .99999;
            }
            //IQ_MAX = (uint16) round(reg * 2 ^ 16);

            regi = (int)Math.Round(reg * Math.Pow(2, 16), MidpointRounding.AwayFromZero);

            // High byte goes into `buffer[0]` and low byte into `buffer[1]`, the same layout the
            // read-back below expects.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xD2.
            adapter.I2CWrite(0xD2, buffer);
            this.StatusBox.AppendText(adapter.Report);
            // Reads back two bytes from 0xD2 for comparison.
            adapter.I2CRead(0xD2, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // On mismatch the output box is left unchanged.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox98.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Converts a value from -1 to 1 into a sign-magnitude 16-bit code: bit 15 set for
        /// negatives, with the magnitude × 32768 in the low 15 bits. It writes the code to 0xD4 and
        /// verifies it by reading back.
        /// </summary>
        private void InputTextBox99Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox99.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            // Inputs with a magnitude above 1 are rejected without writing.
            if (reg > 1 || reg < -1)
            {
                this.StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }
            else if ((reg > .999969) && (reg <= 1))
            {
                // 1.0 × 32768 = 32768 would set bit 15, the sign bit. 0.999969 × 32768 ≈ 32766.98
                // rounds to 32767 = 0x7FFF, the largest positive magnitude.
                reg = .999969;
            }
            else if ((reg < -.999969) && (reg >= -1))
            {
                // The same limit applies to the magnitude of negative inputs, so -1 ends up as
                // 32767 + 32768 = 65535 = 0xFFFF.
                reg = -.999969;
            }

            // Negatives are encoded from their absolute value, not as two's complement. A tiny
            // negative such as -0.00001 rounds to magnitude 0 and becomes 0x8000, while +0 gives
            // 0x0000.
            if(reg < 0)
            {
                reg *= -1;
                regi = (int)Math.Round(reg * Math.Pow(2, 15), MidpointRounding.AwayFromZero);
                // Adding 32768 sets bit 15. Example: -0.5 gives magnitude 16384, plus 32768 =
                // 49152 = 0xC000.
                regi += 32768;
            }
            else
            {
                regi = (int)Math.Round(reg * Math.Pow(2, 15), MidpointRounding.AwayFromZero);
            }

            // Splits the sign-magnitude word high byte first, so 0xC000 is sent as 0xC0, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xD4.
            adapter.I2CWrite(0xD4, buffer);
            this.StatusBox.AppendText(adapter.Report);
            // Reads the same two bytes back.
            adapter.I2CRead(0xD4, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // Compares only the low 16 bits of each side, which is the full width of the register
            // word.
            if ((regi & 0xFFFF) != (regi2 & 0xFFFF))
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                // Shows the raw sign-magnitude code, for example "0xC000" for -0.5, not the
                // decimal value.
                this.OutputTextBox99.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same 0-to-4, ×16384 encoding and verify-by-read-back as `InputTextBox97Update`,
        /// targeting address 0xD6.
        /// </summary>
        private void InputTextBox100Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox100.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 4 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 3.999939) && (reg <= 4))
            {
                // Keeps 4.0 from overflowing to 65536; the clamped value rounds to 0xFFFF.
                reg = 3.999939;
            }
            //KP_SP = (uint16) round(reg * 2 ^ 14);

            regi = (int)Math.Round(reg * Math.Pow(2, 14), MidpointRounding.AwayFromZero);

            // Example: 2.0 gives 32768 = 0x8000, sent as 0x80, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xD6, then reads them back below.
            adapter.I2CWrite(0xD6, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xD6, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // Mismatch leaves `OutputTextBox100` untouched and logs a failure.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox100.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same 0-to-4, ×16384 encoding and read-back check, for address 0xD8.
        /// </summary>
        private void InputTextBox101Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox101.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 4 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 3.999939) && (reg <= 4))
            {
                // The clamp maps inputs just under 4 to full scale 0xFFFF instead of overflowing.
                reg = 3.999939;
            }
            //KI_SP = (uint16) round(reg * 2 ^ 14);

            regi = (int)Math.Round(reg * Math.Pow(2, 14), MidpointRounding.AwayFromZero);

            // Example: 0.75 gives 12288 = 0x3000, sent as 0x30, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xD8 and reads them back below.
            adapter.I2CWrite(0xD8, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xD8, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // The output box changes only when the read-back word equals the written code.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox101.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same 0-to-4, ×16384 encoding and read-back check, for address 0xDA.
        /// </summary>
        private void InputTextBox102Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox102.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 4 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 3.999939) && (reg <= 4))
            {
                // Caps the code at 0xFFFF so an input of 4 stays within 16 bits.
                reg = 3.999939;
            }
            //KE_SP = (uint16) round(reg * 2 ^ 14);

            regi = (int)Math.Round(reg * Math.Pow(2, 14), MidpointRounding.AwayFromZero);

            // Example: 0.5 gives 8192 = 0x2000, sent as 0x20, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xDA; the two-byte read that follows checks them.
            adapter.I2CWrite(0xDA, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xDA, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // On mismatch only the status message is added.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox102.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same sign-magnitude encoding as `InputTextBox99Update`, from -1 to 1, for address 0xDC.
        /// </summary>
        private void InputTextBox103Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox103.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 1 || reg < -1)
            {
                this.StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }
            else if ((reg > .999969) && (reg <= 1))
            {
                // Caps positive inputs at code 0x7FFF so bit 15 stays clear.
                reg = .999969;
            }
            else if ((reg < -.999969) && (reg >= -1))
            {
                // Caps negative inputs so their final code is at most 0xFFFF.
                reg = -.999969;
            }

            // Example: -0.25 has magnitude 8192; adding 32768 gives 40960 = 0xA000.
            if (reg < 0)
            {
                reg *= -1;
                regi = (int)Math.Round(reg * Math.Pow(2, 15), MidpointRounding.AwayFromZero);
                regi += 32768;
            }
            else
            {
                regi = (int)Math.Round(reg * Math.Pow(2, 15), MidpointRounding.AwayFromZero);
            }

            // 0xA000 would be sent as 0xA0, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xDC and reads them back below.
            adapter.I2CWrite(0xDC, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xDC, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // Compares the low 16 bits of the written and read-back words.
            if ((regi & 0xFFFF) != (regi2 & 0xFFFF))
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox103.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same 0-to-4, ×16384 encoding and read-back check, for address 0xDE.
        /// </summary>
        private void InputTextBox104Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox104.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 4 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 3.999939) && (reg <= 4))
            {
                // Full-scale clamp: inputs above 3.999939 become 0xFFFF.
                reg = 3.999939;
            }
            //IMAX = (uint16) round(reg * 2 ^ 14);

            regi = (int)Math.Round(reg * Math.Pow(2, 14), MidpointRounding.AwayFromZero);

            // Example: 3.0 gives 49152 = 0xC000, sent as 0xC0, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xDE, then reads them back.
            adapter.I2CWrite(0xDE, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xDE, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // A differing read-back leaves `OutputTextBox104` as it was.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox104.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same 0-to-1, ×65536 encoding as `InputTextBox98Update`, written to 0xF2 and verified by
        /// read-back.
        /// </summary>
        private void InputTextBox105Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox105.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 1 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
            else if ((reg > .99999) && (reg <= 1))
            {
                // Clamping keeps 1.0 from rounding to 65536; the result is 0xFFFF.
                reg = .99999;
            }
            //F_DQ = (uint16) round(reg * 2 ^ 16);

            regi = (int)Math.Round(reg * Math.Pow(2, 16), MidpointRounding.AwayFromZero);

            // Example: 0.5 gives 32768 = 0x8000, sent as 0x80, 0x00.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xF2 and reads them back below.
            adapter.I2CWrite(0xF2, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xF2, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // Only a matching read-back updates `OutputTextBox105`.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox105.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Same 0-to-1, ×65536 encoding and verify-by-read-back, for address 0xF4.
        /// </summary>
        private void InputTextBox106Update()
        {
            double reg;
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox106.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 1 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
            else if ((reg > .99999) && (reg <= 1))
            {
                // Inputs above 0.99999 up to 1 encode as 0xFFFF instead of overflowing.
                reg = .99999;
            }
            //TARGET_IS2 = (uint16) round(reg * 2 ^ 16);

            regi = (int)Math.Round(reg * Math.Pow(2, 16), MidpointRounding.AwayFromZero);

            // Example: 0.1 gives round(6553.6) = 6554 = 0x199A, sent as 0x19, 0x9A.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xF4, then reads them back.
            adapter.I2CWrite(0xF4, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xF4, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // On mismatch the output box keeps its old contents.
            if (regi != regi2)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox106.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Writes a plain integer from 0 to 65535 to 0xF6 with no scaling, then verifies it by
        /// read-back like the other methods.
        /// </summary>
        private void InputTextBox107Update()
        {
            int regi, regi2;
            byte[] buffer = new byte[2];
            byte[] buffer2 = new byte[2];

            try
            {
                // `Convert.ToInt32` rejects text with a fractional part such as "1.5" and text
                // outside the int range; both exceptions land in the catch below.
                regi = Convert.ToInt32(this.InputTextBox107.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            // Keeps the value inside 16 bits, since no clamping follows.
            if (regi > 65535 || regi < 0)
            {
                this.StatusBox.AppendText("Only values 0-65535 are valid\r\n\r\n");
                return;
            }

            // Example: 1000 = 0x03E8 is sent as 0x03, 0xE8.
            buffer[1] = (byte)(regi & 0xFF);
            buffer[0] = (byte)((regi >> 8) & 0xFF);
            // Writes both bytes starting at 0xF6 and reads them back below.
            adapter.I2CWrite(0xF6, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xF6, 2, buffer2);

            regi2 = (buffer2[0] << 8) + buffer2[1];
            // The output box shows the read-back word only when it matches the input.
            if (regi2 != regi)
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox107.Text = "0x" + regi2.ToString("X2");
            }
        }
        /// <summary>
        /// Converts an angle of 0 to 360 degrees into one byte (degrees × 256 / 360), writes it to
        /// 0xF8 and checks it by reading that byte back. Example: 90 gives 64 = 0x40.
        /// </summary>
        private void InputTextBox108Update()
        {
            double reg;
            int regi;
            // Single-byte buffers, since this address takes one byte, not a 16-bit word.
            byte[] buffer = new byte[1];
            byte[] buffer2 = new byte[1];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox108.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            // Angles outside 0 to 360 inclusive are rejected without writing.
            if (reg > 360 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-360 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 358.5938) && (reg <= 360))
            {
                // 360 × 256 / 360 = 256 would wrap to 0 in one byte. 358.5938 gives about
                // 255.0000036, which rounds to 255 = 0xFF.
                reg = 358.5938;
            }
            //HALL_OFFSET0 = (uint16) round(reg * (256 / 360));

            regi = (int)Math.Round(reg * 256 / 360, MidpointRounding.AwayFromZero);

            // The code always fits one byte after the clamp, so the mask leaves it unchanged.
            buffer[0] = (byte)(regi & 0xFF);
            // Writes one byte to 0xF8.
            adapter.I2CWrite(0xF8, buffer);
            this.StatusBox.AppendText(adapter.Report);
            // Reads one byte back from 0xF8.
            adapter.I2CRead(0xF8, 1, buffer2);

            // Compares the integer code directly with the byte read back.
            if (regi != buffer2[0])
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox108.Text = "0x" + buffer2[0].ToString("X2");
            }
        }
        /// <summary>
        /// Same angle-to-byte encoding as `InputTextBox108Update`, for address 0xF9. Example: 180
        /// gives 128 = 0x80.
        /// </summary>
        private void InputTextBox109Update()
        {
            double reg;
            int regi;
            byte[] buffer = new byte[1];
            byte[] buffer2 = new byte[1];

            try
            {
                reg = Convert.ToDouble(this.InputTextBox109.Text);
            }
            catch
            {
                this.StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (reg > 360 || reg < 0)
            {
                this.StatusBox.AppendText("Only values 0-360 are valid\r\n\r\n");
                return;
            }
            else if ((reg > 358.5938) && (reg <= 360))
            {
                // Prevents 360 from producing 256; the clamped value rounds to 0xFF.
                reg = 358.5938;
            }
            //HALL_OFFSET1 = (uint16) round(reg * (256 / 360));

            regi = (int)Math.Round(reg * 256 / 360, MidpointRounding.AwayFromZero);

            // One byte holds the whole code after clamping.
            buffer[0] = (byte)(regi & 0xFF);
            // Writes the single byte to 0xF9, then reads it back.
            adapter.I2CWrite(0xF9, buffer);
            this.StatusBox.AppendText(adapter.Report);
            adapter.I2CRead(0xF9, 1, buffer2);

            // A mismatch logs a failure and leaves `OutputTextBox109` unchanged.
            if (regi != buffer2[0])
            {
                this.StatusBox.AppendText("Write failed\r\n\r\n");
            }
            else
            {
                this.OutputTextBox109.Text = "0x" + buffer2[0].ToString("X2");
            }
        }          
        /// <summary>
        /// Reads the read-only addresses, then calls `SetAllReadOnlyRegs`. That call runs whether
        /// or not `readAllReadOnlyRegs` finished all its reads, because the read method returns
        /// nothing.
        /// </summary>
        private void UpdateAllReadOnlyRegsButton_Click(object sender, EventArgs e)
        {
            readAllReadOnlyRegs();
            SetAllReadOnlyRegs();
        }
        /// <summary>
        /// Refreshes every read-write display from the device in one pass.
        /// </summary>
        private void UpdateAllReadWriteRegsButton_Click(object sender, EventArgs e)
        {
            ReadAndSetAllReadWriteRegs();
        }
        
        /// <summary>
        /// Reads 14 contiguous address blocks into separate buffers, each sized to its block. Only
        /// when every read succeeds does it pass each buffer to the display method named for that
        /// range, and then it records the text-box values.
        /// </summary>
        private void ReadAndSetAllReadWriteRegs()
        {
            byte[] buffer4 = new byte[10];
            byte[] buffer20 = new byte[16];
            byte[] buffer36 = new byte[11];
            byte[] buffer48 = new byte[16];
            byte[] buffer64 = new byte[16];
            byte[] buffer80 = new byte[14];
            byte[] buffer94 = new byte[3];
            byte[] buffer97 = new byte[15];
            byte[] buffer112 = new byte[16];
            byte[] buffer147 = new byte[5];
            byte[] buffer154 = new byte[3];
            byte[] buffer192 = new byte[16];
            byte[] buffer208 = new byte[16];
            byte[] buffer242 = new byte[8];

            // Each start address in decimal matches the hex range in the names below: 4 = 0x04
            // with 10 bytes covers 0x04–0x0D. The first failing read stops the method before any
            // display method runs.
            if (!adapter.I2CRead(4, 10, buffer4))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(20, 16, buffer20))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(36, 11, buffer36))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(48, 16, buffer48))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(64, 16, buffer64))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(80, 14, buffer80))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            // 94 = 0x5E with 3 bytes covers 0x5E–0x60, and the next block starts at 97 = 0x61, so
            // these two ranges are adjacent.
            if (!adapter.I2CRead(94, 3, buffer94))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(97, 15, buffer97))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(112, 16, buffer112))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(147, 5, buffer147))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(154, 3, buffer154))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(192, 16, buffer192))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            // 208 = 0xD0 with 16 bytes covers 0xD0–0xDF, which includes every address written by
            // `InputTextBox97Update` through `InputTextBox104Update`.
            if (!adapter.I2CRead(208, 16, buffer208))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            // 242 = 0xF2 with 8 bytes covers 0xF2–0xF9, the addresses written by
            // `InputTextBox105Update` through `InputTextBox109Update`.
            if (!adapter.I2CRead(242, 8, buffer242))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }

            // Reached only after all 14 reads succeeded, so the displays are updated from one
            // complete set of reads, never partly.
            SetReadWriteReg_0x04_0x0D(buffer4);
            SetReadWriteReg_0x14_0x23(buffer20);
            SetReadWriteReg_0x24_0x2E(buffer36);
            SetReadWriteReg_0x30_0x3F(buffer48);
            SetReadWriteReg_0x40_0x4F(buffer64);
            SetReadWriteReg_0x50_0x5D(buffer80);
            SetReadWriteReg_0x5E_0x60(buffer94);
            SetReadWriteReg_0x61_0x6F(buffer97);
            SetReadWriteReg_0x70_0x7F(buffer112);
            SetReadWriteReg_0x93_0x97(buffer147);
            SetReadWriteReg_0x9A_0x9C(buffer154);
            SetReadWriteReg_0xC0_0xCF(buffer192);
            SetReadWriteReg_0xD0_0xDF(buffer208);
            SetReadWriteReg_0xF2_0xF9(buffer242);

            for (int i = 0; i < RWInputTextBox.Length; i++)
            {
                RWInputTextBoxValues[i] = Convert.ToDouble(RWInputTextBox[i].Text);
            }
        }
        /// <summary>
        /// Reads the read-only addresses one at a time, stopping with a status message at the first
        /// failed read. Every read lands at index 0 of the same buffer, overwriting the previous
        /// one.
        /// </summary>
        private void readAllReadOnlyRegs()
        {
            // Four bytes is the largest count any single read below asks for.
            byte[] buffer1 = new byte[4];

            // Address 0 is read as one byte; most addresses below are read as two-byte words.
            if (!adapter.I2CRead(0, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(14, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(16, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(18, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(47, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(128, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(130, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(132, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(134, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(136, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(138, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(140, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(142, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(144, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(152, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(157, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(158, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(160, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(162, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(164, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(166, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(168, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(170, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(172, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(174, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(176, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(178, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(180, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(182, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            // The only four-byte read, at 184, which fills `buffer1` completely; 188 follows
            // directly after it.
            if (!adapter.I2CRead(184, 4, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(188, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            // From 224 the reads move to the 0xE0 range, which lies between the 0xD0–0xDF and
            // 0xF2–0xF9 read-write blocks.
            if (!adapter.I2CRead(224, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(226, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(228, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(230, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(232, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(234, 2, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            // Addresses 236 through 241 are read one byte each, ending just before 242, where the
            // 0xF2 read-write block starts.
            if (!adapter.I2CRead(236, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(237, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(238, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(239, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(240, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            if (!adapter.I2CRead(241, 1, buffer1))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
        }
     }
}
