/*
 * Takes text typed into a row of input boxes, turns each value into a plain or fixed-point
 * integer, sends it through the shared adapter with I2CWrite, then reads the same number of bytes
 * back with I2CRead to confirm it. Every handler keeps the same order of steps: parse, range
 * check, clamp the top (and bottom, for signed fields) of the range, scale and round away from
 * zero, split into bytes with the most significant byte first, write, append adapter.Report to
 * StatusBox, read back, and compare. Bad input or a mismatch adds a message to StatusBox and
 * returns before the matching output box is touched. On success the output box shows the read-back
 * value in hex. Each handler passes its own first argument, and the same one to both the write and
 * the read.
 */
using CodeArtEng.Gauge;
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;



namespace TALNETRA
{
    public partial class Form1 : Form
    {
        #region FREQ
        /// <summary>
        /// Writes the integer typed in InputTextBox66 as two bytes, with no scaling.
        /// Convert.ToInt32 throws on text with a fraction, on non-numeric or empty text, and on
        /// values outside int range, and the catch reports all of these as "Invalid format". Values
        /// that parse but lie outside 0-65535 get the range message instead. Example: 4660 is sent
        /// as bytes 0x12, 0x34.
        /// </summary>
        private void InputTextBox66Update()
        {
            int inputValue;
            int outputValue;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToInt32(InputTextBox66.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            // This bound keeps the value within 16 bits, so the two-byte split below loses nothing
            // and the read-back can match exactly.
            if (inputValue > 65535 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-65535 are valid\r\n\r\n");
                return;
            }

            // The low byte goes to index 1 and the high byte to index 0, so the most significant
            // byte is sent first. The read-back below rebuilds the value in the same order, and
            // the comparison depends on that.
            writeBuffer[1] = (byte)(inputValue & 0xFF);
            writeBuffer[0] = (byte)((inputValue >> 8) & 0xFF);

            // The write must come before the read so that the read returns what was just stored.
            // adapter.Report is appended once, between the write and the read.
            adapter.I2CWrite(98, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            // Asks for as many bytes as were written, using the same first argument as the write,
            // and fills readBuffer.
            adapter.I2CRead(98, (byte)(writeBuffer.Length), readBuffer);
            outputValue = (readBuffer[0] << 8) + readBuffer[1];
            // On a mismatch OutputTextBox66 keeps whatever it showed before, so an old value there
            // does not prove the last write worked.
            if (inputValue != outputValue)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            // X2 pads to at least two hex digits and grows as needed, so 10 shows as 0x0A and 4660
            // as 0x1234.
            OutputTextBox66.Text = "0x" + outputValue.ToString("X2");
        }
        #endregion

        #region F_A


        /// <summary>
        /// Turns a fraction from 0 to 1 into an unsigned 16-bit value scaled by 65536, so one step
        /// is 1/65536. Example: 0.5 times 65536 is 32768, sent as 0x80, 0x00 and shown as 0x8000.
        /// The first argument to both adapter calls is 100.
        /// </summary>
        private void InputTextBox67Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox67.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
            //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            // 1.0 times 65536 would be 65536, which needs 17 bits. The clamp above brings inputs
            // above 0.999985 down to it, giving 65535.017, which rounds to 65535 (0xFFFF).
            // Midpoints round away from zero, so an exact half step rounds up.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            // Masking with 0xFF and shifting by 8 split the 16-bit result into a low byte and a
            // high byte. Clamping keeps the result within 16 bits, so nothing above bit 15 is
            // dropped.
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(100, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(100, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // The check compares against the scaled integer rather than the typed number, so the
            // rounding done here is never reported as a failed write.
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox67.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region F_B
        /// <summary>
        /// Same unsigned 0-1 encoding scaled by 65536 as the handler above, using 102 as the first
        /// argument. Example: 0.25 gives 16384, sent as 0x40, 0x00.
        /// </summary>
        private void InputTextBox68Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox68.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            // Clamping first keeps the result within 0-65535. For instance, 0.9999999 is pulled to
            // 0.999985, and times 65536 that is 65535.017, which rounds to 65535.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(102, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(102, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // A mismatch means the bytes read back differ from those just written. The output box
            // is left unchanged.
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox68.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region F_C
        /// <summary>
        /// 0-1 fraction scaled by 65536, with 104 as the first argument. Example: 0.1 times 65536
        /// is 6553.6, which rounds to 6554 (0x199A), so the read-back shows the nearest step rather
        /// than the exact fraction.
        /// </summary>
        private void InputTextBox69Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox69.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            // Rounding happens after scaling, so the error is at most half a step, 1/131072, for
            // any input in range.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(104, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(104, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox69.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region DELTA_VQ
        /// <summary>
        /// 0-1 fraction scaled by 65536, with 106 as the first argument. An input of 0 sends 0x00,
        /// 0x00 and shows 0x00, because X2 pads only to two digits.
        /// </summary>
        private void InputTextBox70Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox70.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            // Example: 0.75 times 65536 is 49152, with high byte 0xC0 and low byte 0x00.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(106, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(106, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox70.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region TARGET_VQ
        /// <summary>
        /// 0-1 fraction scaled by 65536, with 108 as the first argument. Example: 0.2 times 65536
        /// is 13107.2, which rounds to 13107 (0x3333).
        /// </summary>
        private void InputTextBox71Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox71.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(108, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(108, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // The read-back is rebuilt high byte first, the same way the value was split, before
            // it is compared.
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox71.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region FMAG_LOW
        /// <summary>
        /// Accepts 0-128 and scales by 512, leaving 7 integer bits and 9 fraction bits in 16 bits;
        /// one step is 1/512, about 0.00195. Example: 1.25 times 512 is 640, sent as 0x02, 0x80.
        /// The first argument is 110.
        /// </summary>
        private void InputTextBox72Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox72.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 128 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-128 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 127.998 && inputValue <= 128) { inputValue = 127.998; }

            // 128 times 512 would be 65536. The clamp to 127.998 gives 65534.976, which rounds to
            // 65535, so the top of the range fills the field exactly.
            longinteger = (int)Math.Round(inputValue * 512, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(110, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(110, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox72.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region F_V
        /// <summary>
        /// 0-1 fraction scaled by 65536, with 112 as the first argument. Inputs below half a step
        /// round to zero; for example, 0.000007 times 65536 is about 0.46, which is sent as 0x0000.
        /// </summary>
        private void InputTextBox73Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox73.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            // Same scaling and clamp as the other 0-1 fields; 0.999985 becomes 65535, the largest
            // 16-bit value.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(112, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(112, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox73.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region VDC
        /// <summary>
        /// Accepts 0-1024, with 114 as the first argument. Example: 12.5 times 64 is 800, sent as
        /// 0x03, 0x20 and shown as 0x320.
        /// </summary>
        private void InputTextBox74Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox74.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1024 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1024 are valid\r\n\r\n");
                return;
            }
            
            //ints 0 to 65536
            if (inputValue > 1023.9844 && inputValue <= 1024) { inputValue = 1023.9844; }

            // 10.6 format, scaled by 64. Inputs above 1023.9844 are clamped to it, which gives
            // 65535, because 1024 or a value just under it would round to 65536.
            longinteger = (int)Math.Round(inputValue * 64, MidpointRounding.AwayFromZero);
            // The largest value after the clamp is 65535, so the high byte never needs more than 8
            // bits.
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(114, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(114, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox74.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region RSENSE
        /// <summary>
        /// 0-1 fraction scaled by 65536, with 116 as the first argument. Example: 0.05 times 65536
        /// is 3276.8, which rounds to 3277 (0x0CCD) and is shown as 0xCCD.
        /// </summary>
        private void InputTextBox75Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox75.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999985 && inputValue <= 1) { inputValue = 0.999985; }

            // The conversion has the same range, clamp and rounding as the other 0-1 fields above.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(116, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(116, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox75.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region MAX_ERR
        /// <summary>
        /// Accepts 0-256, with 118 as the first argument. The field has 8 integer bits and 8
        /// fraction bits, so one step is 1/256, about 0.0039.
        /// </summary>
        private void InputTextBox76Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox76.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 256 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-256 are valid\r\n\r\n");
                return;
            }
            //ints 0 to 65536
            if (inputValue > 255.9961 && inputValue <= 256) { inputValue = 255.9961; }

            // 8.8 format, scaled by 256. For example, 1.5 becomes 0x0180. Inputs above 255.9961
            // are clamped to it, which gives 65535, because anything from 255.9981 up to 256
            // would round to 65536.
            longinteger = (int)Math.Round(inputValue * 256, MidpointRounding.AwayFromZero);
            // At the clamp, 255.9961 times 256 is 65535.0016, which rounds to 65535, so both bytes
            // are 0xFF.
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(118, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(118, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox76.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region R_STARTUP
        /// <summary>
        /// Accepts 0-64 and scales by 1024, leaving 6 integer bits and 10 fraction bits. Example:
        /// 2.5 times 1024 is 2560, sent as 0x0A, 0x00. The first argument is 120.
        /// </summary>
        private void InputTextBox77Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox77.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 64 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-64 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 63.99902 && inputValue <= 64) { inputValue = 63.99902; }

            // 64 times 1024 would be 65536. The clamp to 63.99902 gives 65534.996, which rounds to
            // 65535.
            longinteger = (int)Math.Round(inputValue * 1024, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(120, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(120, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox77.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region L_STARTUP
        /// <summary>
        /// This field is three bytes wide. It accepts 0-32 and scales by 524288, leaving 5 integer
        /// bits and 19 fraction bits in 24 bits. Example: 1.0 gives 524288, sent as 0x08, 0x00,
        /// 0x00. The first argument is 122.
        /// </summary>
        private void InputTextBox78Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[3];
            byte[] readBuffer = new byte[3];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox78.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 32 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-32 are valid\r\n\r\n");
                return;
            }
            if (inputValue > 31.9999981 && inputValue <= 32) { inputValue = 31.9999981; }

            // 32 times 524288 would be 16777216, which needs 25 bits. The clamp to 31.9999981
            // gives 16777215.004, which rounds to 16777215 (0xFFFFFF).
            longinteger = (int)Math.Round(inputValue * 524288, MidpointRounding.AwayFromZero);
            // The bytes are ordered most significant first across all three: index 0 holds bits
            // 16-23, index 1 bits 8-15 and index 2 bits 0-7.
            writeBuffer[2] = (byte)(longinteger & 0xFF);
            writeBuffer[1] = (byte)((longinteger >> 8) & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 16) & 0xFF);

            adapter.I2CWrite(122, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(122, (byte)(writeBuffer.Length), readBuffer);
            // The 24-bit read-back is rebuilt in the same byte order. Its largest value, 0xFFFFFF,
            // fits easily in an int, so no sign problem arises.
            returnedinteger = (readBuffer[0] << 16) + (readBuffer[1] << 8) + readBuffer[2];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            // X2 does not pad to the field width, so 524288 shows as 0x80000, with five digits.
            OutputTextBox78.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region MIN_DTHETA
        /// <summary>
        /// This field is a single byte. It maps 0-180 onto 0-255 by multiplying by 256/180, about
        /// 1.422 steps per unit. Example: 90 gives 128, shown as 0x80. The first argument is 125.
        /// </summary>
        private void InputTextBox79Update()
        {
            double inputValue;
            int longinteger;
            byte returnedinteger;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox79.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 180 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-180 are valid\r\n\r\n");
                return;
            }
            if (inputValue > 179.2969 && inputValue <= 180) { inputValue = 179.2969; }

            // The multiplication by 256 happens before the division by 180, all in double
            // arithmetic. 180 itself would give 256, and the byte cast would wrap that to 0; the
            // clamp to 179.2969 gives 255.00004, which rounds to 255.
            longinteger = (int)Math.Round(inputValue * 256/180, MidpointRounding.AwayFromZero);
            writeBuffer[0] = (byte)longinteger;

            adapter.I2CWrite(125, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(125, (byte)(writeBuffer.Length), readBuffer);
            // returnedinteger is a byte here, but longinteger is at most 255 after the clamp, so
            // the comparison with the int is exact.
            returnedinteger = readBuffer[0];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox79.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region TIME_ADJ
        /// <summary>
        /// Accepts -4 to 4 and stores sign and magnitude in 16 bits: the magnitude scaled by 8192
        /// (13 fraction bits) sits in the low 15 bits, and bit 15 is set for negatives. This is not
        /// two's complement. For example, -1.5 gives 12288 plus 32768, which is 45056 (0xB000),
        /// whereas two's complement would be 0xD000. The first argument is 126.
        /// </summary>
        private void InputTextBox80Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox80.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 4 || inputValue < -4)
            {
                StatusBox.AppendText("Only values -4 to 4 are valid\r\n\r\n");
                return;
            }
            //ints 0 to 65536
            if (inputValue > 3.99988 && inputValue <= 4) { inputValue = 3.99988; }
            // Clamping both ends to 3.99988 keeps the magnitude at 32767.017, which rounds to
            // 32767. The magnitude therefore never reaches bit 15, where it would be taken for the
            // sign; -4 becomes 65535 (0xFFFF).
            if (inputValue < -3.99988 && inputValue >= -4) { inputValue = -3.99988; }
            // A negative input is made positive, scaled and rounded, and then 32768 is added to
            // set the top bit. An input of 0, including -0, takes the else branch and is sent as
            // 0x0000.
            if (inputValue < 0)
            {
                inputValue = inputValue * -1;
                longinteger = (int)Math.Round(inputValue * 8192, MidpointRounding.AwayFromZero);
                longinteger = longinteger + 32768;
            }
            else
            {
                longinteger = (int)Math.Round(inputValue * 8192, MidpointRounding.AwayFromZero);
            }
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(126, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(126, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // Masking both sides to 16 bits compares only the bits that were sent. Every value
            // built above already lies in 0-65535.
            if ((longinteger & ushort.MaxValue) != (returnedinteger & ushort.MaxValue))
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox80.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region KU
        /// <summary>
        /// Takes a whole number as plain digits and sends it as one byte with no scaling, using 147
        /// as the first argument. Convert.ToByte throws on text with a fraction, on non-numeric
        /// text and on values above 255, and all of these end as Invalid format. Example: "18" is
        /// sent as 0x12.
        /// </summary>
        private void InputTextBox82Update()
        {
            byte inputValue;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToByte(InputTextBox82.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 255 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-255 are valid\r\n\r\n");
                return;
            }
          
            // The typed value goes out unchanged, so the byte written is exactly the byte that
            // must come back.
            writeBuffer[0] = (byte)inputValue;

            adapter.I2CWrite(147, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(147, (byte)(writeBuffer.Length), readBuffer);
            // Both sides of the comparison are bytes, so no rounding or masking is involved.
            if (inputValue != readBuffer[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox82.Text = "0x" + readBuffer[0].ToString("X2");
        }
        #endregion

        #region KV
        /// <summary>
        /// Sends a single byte parsed from digits, with 148 as the first argument. Example: "200"
        /// is sent and shown as 0xC8. Text such as "256" or "2.5" fails to parse and is reported as
        /// Invalid format.
        /// </summary>
        private void InputTextBox83Update()
        {
            byte inputValue;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToByte(InputTextBox83.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 255 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-255 are valid\r\n\r\n");
                return;
            }

            writeBuffer[0] = (byte)inputValue;

            adapter.I2CWrite(148, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(148, (byte)(writeBuffer.Length), readBuffer);
            // A mismatch leaves OutputTextBox83 unchanged.
            if (inputValue != readBuffer[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox83.Text = "0x" + readBuffer[0].ToString("X2");
        }
        #endregion

        #region KW
        /// <summary>
        /// Sends a single byte parsed from digits, with 149 as the first argument. Example: "7" is
        /// sent as 0x07, which X2 pads to two digits.
        /// </summary>
        private void InputTextBox84Update()
        {
            byte inputValue;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToByte(InputTextBox84.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 255 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-255 are valid\r\n\r\n");
                return;
            }

            writeBuffer[0] = (byte)inputValue;

            adapter.I2CWrite(149, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(149, (byte)(writeBuffer.Length), readBuffer);
            // The byte read back must equal the parsed input exactly, or Write failed is reported.
            if (inputValue != readBuffer[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox84.Text = "0x" + readBuffer[0].ToString("X2");
        }
        #endregion

        #region R_VQ
        /// <summary>
        /// Accepts 0-64 and scales by 1024, the same format as the 0-64 field earlier, with 150 as
        /// the first argument. Example: 10 gives 10240, sent as 0x28, 0x00.
        /// </summary>
        private void InputTextBox85Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox85.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 64 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-64 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 63.99902 && inputValue <= 64) { inputValue = 63.99902; }

            // The clamp to 63.99902 makes the top of the range 65534.996, which rounds to 65535.
            longinteger = (int)Math.Round(inputValue * 1024, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(150, writeBuffer); //set pulse TO
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(150, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox85.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region VBL_LMT
        /// <summary>
        /// Accepts any number from 0 to 255 and rounds it to a whole number so it fits one byte,
        /// with 154 as the first argument. 12.5 becomes 13, because midpoints round away from zero,
        /// and 0.4 becomes 0.
        /// </summary>
        private void InputTextBox86Update()
        {
            double inputValue;
            int longinteger;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox86.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 0xff || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0 to 255 are valid\r\n\r\n");
                return;
            }
            // Because the upper bound is 0xff, the largest rounded result is 255; 254.6, for
            // example, rounds to 255, so the byte cast never wraps.
            longinteger = (int)Math.Round(inputValue, MidpointRounding.AwayFromZero);
            writeBuffer[0] = (byte)longinteger;

            adapter.I2CWrite(154, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(154, (byte)(writeBuffer.Length), readBuffer);
            // The check compares against the rounded value, not the typed one, so 12.5 is
            // confirmed by reading back 13.
            if (longinteger != readBuffer[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox86.Text = "0x" + readBuffer[0].ToString("X2");
        }
        #endregion

        #region VBH_LMT
        /// <summary>
        /// Same whole-number, single-byte conversion as the handler above, with 155 as the first
        /// argument. Example: 100.49 rounds to 100 and is shown as 0x64.
        /// </summary>
        private void InputTextBox87Update()
        {
            double inputValue;
            int longinteger;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox87.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 0xff || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-255 are valid\r\n\r\n");
                return;
            }
            longinteger = (int)Math.Round(inputValue, MidpointRounding.AwayFromZero);
            writeBuffer[0] = (byte)longinteger;

            adapter.I2CWrite(155, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(155, (byte)(writeBuffer.Length), readBuffer);
            // A mismatch is reported and the output box keeps its earlier contents.
            if (longinteger != readBuffer[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox87.Text = "0x" + readBuffer[0].ToString("X2");
        }
        #endregion

        #region NTCH_LMT
        /// <summary>
        /// Same whole-number, single-byte conversion, with 156 as the first argument. Example: 3.5
        /// rounds away from zero to 4, shown as 0x04.
        /// </summary>
        private void InputTextBox88Update()
        {
            double inputValue;
            int longinteger;
            byte[] writeBuffer = new byte[1];
            byte[] readBuffer = new byte[1];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox88.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 0xff || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-255 are valid\r\n\r\n");
                return;
            }
            longinteger = (int)Math.Round(inputValue, MidpointRounding.AwayFromZero);
            writeBuffer[0] = (byte)longinteger;

            adapter.I2CWrite(156, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(156, (byte)(writeBuffer.Length), readBuffer);
            if (longinteger != readBuffer[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox88.Text = "0x" + readBuffer[0].ToString("X2");
        }
        #endregion

        #region TARGET_IQ
        /// <summary>
        /// Accepts -1 to 1 in sign and magnitude with 15 fraction bits: the magnitude times 32768
        /// sits in the low 15 bits, and bit 15 is set for negatives. Example: 0.5 gives 0x4000 and
        /// -0.5 gives 16384 plus 32768, which is 49152 (0xC000). The first argument is 192.
        /// </summary>
        private void InputTextBox89Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox89.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < -1)
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }
            //ints 0 to 65536
            if (inputValue > 0.999969 && inputValue <= 1) { inputValue = 0.999969; }
            // 0.999969 times 32768 is 32766.98, which rounds to 32767, so the magnitude never
            // spills into the sign bit. -1 is clamped to -0.999969 and sent as 65535 (0xFFFF).
            if (inputValue < -0.999969 && inputValue >= -1) { inputValue = -0.999969; }
            if (inputValue < 0)
            {
                inputValue = inputValue * -1;
                longinteger = (int)Math.Round(inputValue * 32768, MidpointRounding.AwayFromZero);
                // Adding 32768 sets only bit 15, because the magnitude is at most 32767.
                longinteger = longinteger + 32768;
            }
            else
            {
                longinteger = (int)Math.Round(inputValue * 32768, MidpointRounding.AwayFromZero);
            }

            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(192, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(192, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // Masking to 16 bits compares just the bits that were sent, as in the other signed
            // fields.
            if ((longinteger & ushort.MaxValue) != (returnedinteger & ushort.MaxValue))
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox89.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region KP_IQ
        /// <summary>
        /// Accepts 0-4 and scales by 16384, leaving 2 integer bits and 14 fraction bits, unsigned.
        /// Example: 0.75 gives 12288, sent as 0x30, 0x00. The first argument is 194.
        /// </summary>
        private void InputTextBox90Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox90.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 4 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 3.999939 && inputValue <= 4) { inputValue = 3.999939; }

            // 4 times 16384 would be 65536. The clamp to 3.999939 gives 65535.0006, which rounds
            // to 65535.
            longinteger = (int)Math.Round(inputValue * 16384, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(194, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(194, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox90.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region KI_IQ
        /// <summary>
        /// Same unsigned 0-4 encoding scaled by 16384, with 196 as the first argument. Example: 1
        /// gives 16384 (0x4000).
        /// </summary>
        private void InputTextBox91Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox91.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 4 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
            

            //ints 0 to 65536
            if (inputValue > 3.999939 && inputValue <= 4) { inputValue = 3.999939; }

            // Rounding away from zero applies to exact half steps; 0.00003 times 16384 is about
            // 0.49, which rounds to 0.
            longinteger = (int)Math.Round(inputValue * 16384, MidpointRounding.AwayFromZero);

            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(196, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(196, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }
            
            OutputTextBox91.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region KE_IQ
        /// <summary>
        /// Same unsigned 0-4 encoding, with 198 as the first argument. Example: 2.5 gives 40960
        /// (0xA000). Here the top bit is an ordinary value bit, not a sign, unlike the -1 to 1
        /// fields.
        /// </summary>
        private void InputTextBox92Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox92.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 4 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 3.999939 && inputValue <= 4) { inputValue = 3.999939; }

            // Scaling comes after the clamp, so the result stays within 0-65535.
            longinteger = (int)Math.Round(inputValue * 16384, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(198, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(198, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox92.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region VD_MAX
        /// <summary>
        /// Unsigned 0-1 encoding scaled by 65536, like the earlier 0-1 fields but with its own
        /// clamp threshold, and with 200 as the first argument. Example: 0.3 times 65536 is
        /// 19660.8, which rounds to 19661 (0x4CCD).
        /// </summary>
        private void InputTextBox93Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox93.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }
            //ints 0 to 65536
            if (inputValue > 0.99999 && inputValue <= 1) { inputValue = 0.99999; }

            // Scale by 65536 after pulling inputs above 0.99999 down to it, which gives 65535
            // (0xFFFF). Without that, 1 or an input such as 0.999995 would round to 65536.
            longinteger = (int)Math.Round(inputValue * 65536, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(200, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(200, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // The read-back must equal the rounded, scaled value for the output box to update.
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox93.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region VD_MIN
        /// <summary>
        /// Accepts -1 to 1 in the same sign-and-magnitude form as the earlier -1 to 1 field, with
        /// 202 as the first argument. Example: -0.25 gives 8192 plus 32768, which is 40960
        /// (0xA000). The same bits mean 2.5 in the unsigned 0-4 fields, so the output hex must be
        /// read with its field's encoding.
        /// </summary>
        private void InputTextBox94Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox94.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 1 || inputValue < -1)
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 0.999969 && inputValue <= 1) { inputValue = 0.999969; }
            // The clamp pulls -1 to -0.999969, so its magnitude rounds to 32767 and the result is
            // 65535 rather than a value that needs 17 bits.
            if (inputValue < -0.999969 && inputValue >= -1) { inputValue = -0.999969; }
            if (inputValue < 0)
            {
                inputValue = inputValue * -1;
                longinteger = (int)Math.Round(inputValue * 32768, MidpointRounding.AwayFromZero);
                longinteger = longinteger + 32768;
            }
            else
            {
                longinteger = (int)Math.Round(inputValue * 32768, MidpointRounding.AwayFromZero);
            }
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(202, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(202, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            // Masking both sides to 16 bits compares only the bits that were sent.
            if ((longinteger & ushort.MaxValue) != (returnedinteger & ushort.MaxValue))
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox94.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region KP_ID
        /// <summary>
        /// Unsigned 0-4 encoding scaled by 16384, with 204 as the first argument. Example: 3 gives
        /// 49152, sent as 0xC0, 0x00.
        /// </summary>
        private void InputTextBox95Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox95.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 4 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 3.999939 && inputValue <= 4) { inputValue = 3.999939; }

            // 3.999939 at the top of the range rounds to 65535, the largest value the two bytes
            // can hold.
            longinteger = (int)Math.Round(inputValue * 16384, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(204, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(204, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox95.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion

        #region KI_ID
        /// <summary>
        /// Unsigned 0-4 encoding scaled by 16384, with 206 as the first argument. Example: 0.001
        /// times 16384 is 16.384, which rounds to 16 and is shown as 0x10.
        /// </summary>
        private void InputTextBox96Update()
        {
            double inputValue;
            int longinteger;
            int returnedinteger;
            byte[] writeBuffer = new byte[2];
            byte[] readBuffer = new byte[2];
            try
            {
                inputValue = Convert.ToDouble(InputTextBox96.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }
            if (inputValue > 4 || inputValue < 0)
            {
                StatusBox.AppendText("Only values 0-4 are valid\r\n\r\n");
                return;
            }
                //ints 0 to 65536
            if (inputValue > 3.999939 && inputValue <= 4) { inputValue = 3.999939; }

            // Small inputs lose precision to the 1/16384 step; the 0.001 above comes back as
            // 16/16384, about 0.00098.
            longinteger = (int)Math.Round(inputValue * 16384, MidpointRounding.AwayFromZero);
            writeBuffer[1] = (byte)(longinteger & 0xFF);
            writeBuffer[0] = (byte)((longinteger >> 8) & 0xFF);

            adapter.I2CWrite(206, writeBuffer);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(206, (byte)(writeBuffer.Length), readBuffer);
            returnedinteger = (readBuffer[0] << 8) + readBuffer[1];
            if (longinteger != returnedinteger)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox96.Text = "0x" + returnedinteger.ToString("X2");
        }
        #endregion



    }
}
