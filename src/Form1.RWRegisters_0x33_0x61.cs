/*
 * Each method reads one input text box, checks the number against a fixed range, and encodes it as
 * unsigned fixed-point, sign-magnitude or a plain integer. It writes the result big-endian through
 * `adapter.I2CWrite` to one register between 0x33 and 0x61. It then reads the same number of bytes
 * back with `adapter.I2CRead` and compares them with what was sent, and only a matching readback
 * updates the paired output box with the hex value. Parse errors, range errors and readback
 * mismatches are written to `StatusBox` and end the method early, and the adapter's `Report` is
 * appended after every write. Register addresses advance by each field's byte width: one-byte
 * fields at 0x33–0x3F, then two-, three- and four-byte fields up to 0x5E, and one byte at 0x61.
 */
using System;
using System.Windows.Forms;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends InputTextBox37 to register 0x33 as an 8-bit sign-magnitude value. Bit 7 holds the
        /// sign and bits 0–6 hold the magnitude in steps of 1/128, so 0.5 becomes 0x40 and -0.5
        /// becomes 0xC0.
        /// </summary>
        private void InputTextBox37Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox37.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            // Inputs between the largest encodable magnitude and exactly ±1 are pulled in rather
            // than rejected, so typing 1 or -1 still succeeds. Anything beyond ±1 falls through to
            // the range check below.
            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            // For a negative input the magnitude is encoded and then 128 is added to set the sign
            // bit, so -0.25 gives 32 + 128 = 0xA0. A tiny negative such as -0.003 rounds to
            // magnitude 0 and yields 0x80, not 0x00.
            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                // 0.9961 * 128 = 127.5008, which rounds away from zero to 128 and would spill into
                // the sign bit. Capping the magnitude at 127 keeps it within bits 0–6.
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            // The write is followed by a one-byte readback of the same register. The register only
            // counts as set if the device returns exactly the byte that was sent.
            adapter.I2CWrite(0x33, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x33, 1, byteArr);

            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            // The output box changes only after a matching readback, so a failed write leaves the
            // previous value showing.
            OutputTextBox37.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox38 to register 0x34 as an unsigned 8-bit fraction in steps of 1/256,
        /// so 0.5 becomes 0x80 and 0.25 becomes 0x40.
        /// </summary>
        private void InputTextBox38Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox38.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            // 1 * 256 would not fit in a byte. 0.9961 * 256 = 255.0016 rounds to 255, so every
            // input from 0.9961 up to 1 lands on 0xFF.
            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            // Negative inputs are rejected here rather than clamped, because this encoding has no
            // sign bit.
            if ((newData > 0.9961) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            // After the clamp the rounded product stays within 0–255, so the byte cast does not
            // wrap. For example, 0.1 * 256 = 25.6 rounds to 26 = 0x1A.
            register = (byte)(Math.Round(newData * 256, MidpointRounding.AwayFromZero));

            adapter.I2CWrite(0x34, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x34, 1, byteArr);

            if (register != byteArr[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox38.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the same 1/128 sign-magnitude encoding as register 0x33, this time for
        /// InputTextBox39 and register 0x35.
        /// </summary>
        private void InputTextBox39Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox39.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            // With -1 as input, the value is clamped to -0.9961, the magnitude rounds to 128 and
            // is capped at 127, and the sign bit is added: 0xFF.
            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            adapter.I2CWrite(0x35, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x35, 1, byteArr);

            // A mismatch reports "Write failed" and leaves OutputTextBox39 unchanged.
            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox39.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the same unsigned 1/256 encoding as register 0x34, for InputTextBox40 and register
        /// 0x36, so 0.75 becomes 0xC0.
        /// </summary>
        private void InputTextBox40Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox40.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData > 0.9961) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            // Rounding is away from zero, so 0.5/256 (about 0.00195) already rounds up to 0x01 and
            // only smaller inputs give 0x00.
            register = (byte)(Math.Round(newData * 256, MidpointRounding.AwayFromZero));

            adapter.I2CWrite(0x36, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x36, 1, byteArr);

            if (register != byteArr[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox40.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the 1/128 sign-magnitude encoding for InputTextBox41 and register 0x37.
        /// </summary>
        private void InputTextBox41Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox41.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            // 0.3 * 128 = 38.4 rounds to 38, so 0.3 becomes 0x26 and -0.3 becomes 38 + 128 = 0xA6.
            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            adapter.I2CWrite(0x37, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x37, 1, byteArr);

            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox41.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the unsigned 1/256 encoding for InputTextBox42 and register 0x38.
        /// </summary>
        private void InputTextBox42Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox42.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData > 0.9961) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            // 0.6 * 256 = 153.6 rounds to 154, so 0.6 becomes 0x9A.
            register = (byte)(Math.Round(newData * 256, MidpointRounding.AwayFromZero));

            adapter.I2CWrite(0x38, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x38, 1, byteArr);

            if (register != byteArr[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox42.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the 1/128 sign-magnitude encoding for InputTextBox43 and register 0x39.
        /// </summary>
        private void InputTextBox43Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox43.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            // An exact midpoint rounds outward. 1/256 gives magnitude 0.5, which rounds to 1, so
            // -1/256 becomes 0x81.
            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            adapter.I2CWrite(0x39, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x39, 1, byteArr);

            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox43.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the unsigned 1/256 encoding for InputTextBox44 and register 0x3A.
        /// </summary>
        private void InputTextBox44Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox44.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData > 0.9961) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            register = (byte)(Math.Round(newData * 256, MidpointRounding.AwayFromZero));

            adapter.I2CWrite(0x3A, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x3A, 1, byteArr);

            // Both sides are plain bytes here, so the compare is a direct byte equality.
            if (register != byteArr[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox44.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the 1/128 sign-magnitude encoding for InputTextBox45 and register 0x3B.
        /// </summary>
        private void InputTextBox45Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox45.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            // Input "-0" parses as negative zero, which is not below 0, so it takes the positive
            // branch and gives 0x00.
            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            adapter.I2CWrite(0x3B, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x3B, 1, byteArr);

            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox45.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the unsigned 1/256 encoding for InputTextBox46 and register 0x3C.
        /// </summary>
        private void InputTextBox46Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox46.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData > 0.9961) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            register = (byte)(Math.Round(newData * 256, MidpointRounding.AwayFromZero));

            adapter.I2CWrite(0x3C, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x3C, 1, byteArr);

            if (register != byteArr[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox46.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the 1/128 sign-magnitude encoding for InputTextBox47 and register 0x3D.
        /// </summary>
        private void InputTextBox47Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox47.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            adapter.I2CWrite(0x3D, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x3D, 1, byteArr);

            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox47.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the unsigned 1/256 encoding for InputTextBox48 and register 0x3E.
        /// </summary>
        private void InputTextBox48Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox48.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData > 0.9961) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            register = (byte)(Math.Round(newData * 256, MidpointRounding.AwayFromZero));

            adapter.I2CWrite(0x3E, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x3E, 1, byteArr);

            if (register != byteArr[0])
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox48.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Uses the 1/128 sign-magnitude encoding for InputTextBox49 and register 0x3F, the last
        /// one-byte field before the two-byte registers begin at 0x40.
        /// </summary>
        private void InputTextBox49Update()
        {
            double newData;
            byte register;
            byte[] byteArr = new byte[1];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox49.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.9961) && (newData <= 1)){
                newData = 0.9961;
            }

            if ((newData < -0.9961) && (newData >= -1)){
                newData = -0.9961;
            }

            if ((newData > 0.9961) || (newData < -0.9961))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            if (newData < 0){
                newData *= -1;
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
                register += 128;
            }else{
                register = (byte)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                if (register > 127)
                    register = 127;
            }

            adapter.I2CWrite(0x3F, new byte[] { register });
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x3F, 1, byteArr);

            if ((register & 0xFF) != (byteArr[0] & 0xFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox49.Text = "0x" + byteArr[0].ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox50, an angle in degrees, to the two-byte register at 0x40, mapping a
        /// full turn of 360 onto 65536 counts. For example, 90 becomes 16384 = 0x4000.
        /// </summary>
        private void InputTextBox50Update()
        {
            double newData;
            int register, readIn;
            byte[] byteArr = new byte[2];
            byte[] byteArr2 = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox50.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            // Fractional angles are accepted, but anything above 359 is rejected. The highest
            // count therefore comes from 359 * 65536 / 360 ≈ 65353.96, which rounds to 0xFF4A,
            // well short of 0xFFFF.
            if ((newData > 359) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-359 are valid\r\n\r\n");
                return;
            }

            register = (int)Math.Round(newData * 65536 / 360, MidpointRounding.AwayFromZero);
            // The value goes out big-endian: byteArr[0] carries the high byte and byteArr[1] the
            // low byte. The readback below is reassembled in the same order.
            byteArr[1] = (byte)(register & 0xFF);
            byteArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x40, byteArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x40, 2, byteArr2);

            readIn = (byteArr2[0] << 8) + (byteArr2[1]);

            // Both values are at most 0xFFFF and non-negative, so a plain int compare matches the
            // 16 bits exactly.
            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            // "X2" pads only to two digits, so a count below 0x100 shows as two hex digits and
            // larger counts show three or four.
            OutputTextBox50.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox51 to register 0x42 as a raw unsigned 16-bit integer, without scaling.
        /// </summary>
        private void InputTextBox51Update()
        {
            int newData, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                // Parsing is integer-only in base 10, so text such as "1.5" throws and is reported
                // as "Invalid format", as does anything too large for an int.
                newData = Convert.ToInt32(InputTextBox51.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 65535) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-65535 are valid\r\n\r\n");
                return;
            }

            // 1000 = 0x03E8 goes out as 0x03 followed by 0xE8.
            wrArr[1] = (byte)(newData & 0xFF);
            wrArr[0] = (byte)((newData >> 8) & 0xFF);

            adapter.I2CWrite(0x42, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x42, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (newData != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox51.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox52 to register 0x44 as a raw unsigned 16-bit integer, parsed and
        /// range-checked the same way as register 0x42.
        /// </summary>
        private void InputTextBox52Update()
        {
            int newData, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToInt32(InputTextBox52.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 65535) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-65535 are valid\r\n\r\n");
                return;
            }

            wrArr[1] = (byte)(newData & 0xFF);
            wrArr[0] = (byte)((newData >> 8) & 0xFF);

            adapter.I2CWrite(0x44, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x44, 2, rdArr);

            // The two readback bytes are joined high-first, matching the order they were written
            // in.
            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (newData != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox52.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox53 to register 0x46 as 16-bit sign-magnitude with 7 fractional bits.
        /// Bit 15 is the sign and bits 0–14 hold the magnitude in steps of 1/128.
        /// </summary>
        private void InputTextBox53Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox53.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            // Here the range check runs before the clamps, so exactly ±256 passes and is then
            // pulled in below.
            if ((newData > 256) || (newData < -256))
            {
                StatusBox.AppendText("Only values -256 to 256 are valid\r\n\r\n");
                return;
            }

            // 256 * 128 = 32768 would reach the sign bit. 255.9922 * 128 ≈ 32767.0016 rounds to
            // 32767 = 0x7FFF, the largest magnitude.
            if ((newData > 255.9922) && (newData <= 256)){
                newData = 255.9922;
            }

            if ((newData < -255.9922) && (newData >= -256)){
                newData = -255.9922;
            }

            // Negative values set bit 15 after encoding the magnitude, so -1.5 gives 192 + 0x8000
            // = 0x80C0.
            if (newData < 0){
                newData *= -1;
                register = (int)(Math.Round(newData * 128, MidpointRounding.AwayFromZero));
                register += 0x8000;
            }else{
                register = (int)(Math.Round(newData * 128, MidpointRounding.AwayFromZero)); ;
            }

            // The low byte goes to wrArr[1] and the high byte, which carries the sign, to
            // wrArr[0].
            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x46, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x46, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if ((register & 0xFFFF) != (readIn & 0xFFFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox53.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox54 to register 0x48 as 16-bit sign-magnitude with 11 fractional bits,
        /// in steps of 1/2048, covering just under ±16.
        /// </summary>
        private void InputTextBox54Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];

            try
            {
                newData = Convert.ToDouble(InputTextBox54.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 16) || (newData < -16))
            {
                StatusBox.AppendText("Only values -16 to 16 are valid\r\n\r\n");
                return;
            }

            // 15.99951 * 2048 ≈ 32766.996 rounds to 32767 = 0x7FFF, so inputs up to exactly 16
            // stay out of bit 15.
            if ((newData > 15.99951) && (newData <= 16)){
                newData = 15.99951;
            }

            if ((newData < -15.99951) && (newData >= -16)){
                newData = -15.99951;
            }

            // -2.5 gives 2.5 * 2048 = 5120 = 0x1400, plus 0x8000 for the sign, which is 0x9400.
            if (newData < 0){
                newData *= -1;
                register = (int)(Math.Round(newData * 2048, MidpointRounding.AwayFromZero));
                register += 0x8000;
            }else{
                register = (int)(Math.Round(newData * 2048, MidpointRounding.AwayFromZero)); ;
            }

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x48, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x48, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if ((register & 0xFFFF) != (readIn & 0xFFFF))
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox54.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox55 to register 0x4A as an unsigned 16-bit fraction in steps of
        /// 1/65536, so 0.5 becomes 0x8000 and 0.25 becomes 0x4000.
        /// </summary>
        private void InputTextBox55Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox55.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            // The range check comes before the clamp, so exactly 1 is accepted and then pulled
            // down below.
            if ((newData > 1) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            // 1 * 65536 overflows 16 bits, and so do inputs just below 1, which round to 65536.
            // 0.999985 * 65536 ≈ 65535.02, which rounds to 0xFFFF.
            if ((newData > 0.999985) && (newData <= 1)){
                newData = 0.999985;
            }

            register = (int)(Math.Round(newData * 65536, MidpointRounding.AwayFromZero));

            // The high byte is placed first to match the big-endian readback assembled below.
            wrArr[0] = (byte)((register >> 8) & 0xFF);
            wrArr[1] = (byte)(register & 0xFF);

            adapter.I2CWrite(0x4A, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x4A, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox55.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox56 to the four-byte register at 0x4C as an unsigned value with 17
        /// fractional bits (steps of 1/131072), so 1 becomes 0x00020000.
        /// </summary>
        private void InputTextBox56Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[4];
            byte[] rdArr = new byte[4];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox56.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 16384) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-16384 are valid\r\n\r\n");
                return;
            }

            // 16384 * 131072 = 2^31, which exceeds int.MaxValue. Clamping to 16383.5 caps the
            // register at 0x7FFF0000, so it stays a positive int.
            if ((newData > 16383.5) && (newData <= 16384)){
                newData = 16383.5;
            }

            register = (int)(Math.Round(newData * 131072, MidpointRounding.AwayFromZero));

            // The four bytes go out most significant first, from wrArr[0] down to wrArr[3].
            wrArr[3] = (byte)(register & 0xFF);
            wrArr[2] = (byte)((register >> 8) & 0xFF);
            wrArr[1] = (byte)((register >> 16) & 0xFF);
            wrArr[0] = (byte)((register >> 24) & 0xFF);

            adapter.I2CWrite(0x4C, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x4C, 4, rdArr);

            // The four readback bytes are shifted back into place in the same order, so an echo of
            // the written bytes reproduces the register exactly.
            readIn = (rdArr[0] << 24) + (rdArr[1] << 16) + (rdArr[2] << 8) + (rdArr[3]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox56.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox57 to register 0x50 with the same unsigned 1/65536 encoding as
        /// register 0x4A.
        /// </summary>
        private void InputTextBox57Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox57.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 1) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1 are valid\r\n\r\n");
                return;
            }

            // 0.999985 * 65536 ≈ 65535.02 rounds to 0xFFFF, keeping inputs up to exactly 1 within
            // 16 bits.
            if ((newData > 0.999985) && (newData <= 1)){
                newData = 0.999985;
            }

            register = (int)(Math.Round(newData * 65536, MidpointRounding.AwayFromZero));

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x50, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x50, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox57.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox58 to register 0x52 as 16-bit sign-magnitude with 15 fractional bits,
        /// in steps of 1/32768.
        /// </summary>
        private void InputTextBox58Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox58.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 1) || (newData < -1))
            {
                StatusBox.AppendText("Only values -1 to 1 are valid\r\n\r\n");
                return;
            }

            // 0.999969 * 32768 ≈ 32766.98 rounds to 32767 = 0x7FFF. Exactly ±1 would need 32768
            // and collide with the sign bit.
            if ((newData > 0.999969) && (newData <= 1)){
                newData = 0.999969;
            }

            if ((newData < -0.999969) && (newData >= -1)){
                newData = -0.999969;
            }

            // -0.5 gives 16384 = 0x4000 plus 0x8000, which is 0xC000, while +0.5 gives 0x4000.
            if (newData < 0){
                newData *= -1;
                register = (int)(Math.Round(newData * 32768, MidpointRounding.AwayFromZero));
                register += 0x8000;
            }else{
                register = (int)(Math.Round(newData * 32768, MidpointRounding.AwayFromZero));
            }

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x52, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x52, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if ((register & 0xFFFF) != (readIn & 0xFFFF)){
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox58.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox59 to register 0x54 as unsigned with 6 fractional bits (steps of
        /// 1/64), so 1.5 becomes 96 = 0x0060.
        /// </summary>
        private void InputTextBox59Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox59.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 1024) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-1024 are valid\r\n\r\n");
                return;
            }

            // Inputs above 1023.9844 would round to 65536 and overflow 16 bits. 1023.9844 * 64 ≈
            // 65534.99, which rounds to 0xFFFF.
            if ((newData > 1023.9844) && (newData <= 1024))
            {
                newData = 1023.9844;
            }
            register = (int)(Math.Round(newData * 64, MidpointRounding.AwayFromZero));

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x54, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x54, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox59.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox60 to register 0x56 in steps of 1/65536, accepting only 0 to 0.5.
        /// </summary>
        private void InputTextBox60Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox60.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 0.5) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-0.5 are valid\r\n\r\n");
                return;
            }

            // Because the input never exceeds 0.5, the largest result is 0.5 * 65536 = 32768 =
            // 0x8000, which fits in 16 bits without any clamp.
            register = (int)(Math.Round(newData * 65536, MidpointRounding.AwayFromZero));

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x56, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x56, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox60.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox61 to register 0x58 as unsigned in quarter steps, so 2.6 * 4 = 10.4
        /// rounds to 10 = 0x000A.
        /// </summary>
        private void InputTextBox61Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox61.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 16384) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-16384 are valid\r\n\r\n");
                return;
            }

            // 16383.75 * 4 = 65535 = 0xFFFF exactly. Anything above it would round to 65536 and
            // lose bit 16.
            if ((newData > 16383.75) && (newData <= 16384)){
                newData = 16383.75;
            }

            register = (int)(Math.Round(newData * 4, MidpointRounding.AwayFromZero));

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x58, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x58, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox61.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox62 to register 0x5A as a raw unsigned 16-bit integer.
        /// </summary>
        private void InputTextBox62Update()
        {
            int newData, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                // This parse uses the current culture with no base argument. Fractional or
                // non-numeric text still throws and is reported as "Invalid format".
                newData = Convert.ToInt32(InputTextBox62.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 65535) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-65535 are valid\r\n\r\n");
                return;
            }

            wrArr[1] = (byte)(newData & 0xFF);
            wrArr[0] = (byte)((newData >> 8) & 0xFF);

            adapter.I2CWrite(0x5A, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x5A, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (newData != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox62.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox63 to register 0x5C as unsigned with 10 fractional bits (steps of
        /// 1/1024), so 1 becomes 0x0400.
        /// </summary>
        private void InputTextBox63Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[2];
            byte[] rdArr = new byte[2];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox63.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 64) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-64 are valid\r\n\r\n");
                return;
            }

            // 63.999023 * 1024 ≈ 65534.9996 rounds to 0xFFFF, keeping inputs up to exactly 64
            // within 16 bits.
            if ((newData > 63.999023) && (newData <= 64)){
                newData = 63.999023;
            }

            register = (int)(Math.Round(newData * 1024, MidpointRounding.AwayFromZero));

            wrArr[1] = (byte)(register & 0xFF);
            wrArr[0] = (byte)((register >> 8) & 0xFF);

            adapter.I2CWrite(0x5C, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x5C, 2, rdArr);

            readIn = (rdArr[0] << 8) + (rdArr[1]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox63.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox64 to the three-byte register at 0x5E as unsigned with 19 fractional
        /// bits (steps of 1/524288), so 1 becomes 0x080000.
        /// </summary>
        private void InputTextBox64Update()
        {
            double newData;
            int register, readIn;
            byte[] wrArr = new byte[3];
            byte[] rdArr = new byte[3];
               
            try
            {
                newData = Convert.ToDouble(InputTextBox64.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((newData > 32) || (newData < 0))
            {
                StatusBox.AppendText("Only values 0-32 are valid\r\n\r\n");
                return;
            }

            // 32 * 524288 = 2^24 would need a 25th bit. 31.9999981 * 524288 ≈ 16777215.004 rounds
            // to 0xFFFFFF, the 24-bit maximum.
            if ((newData > 31.9999981) && (newData <= 32)){
                newData = 31.9999981;
            }

            register = (int)(Math.Round(newData * 524288, MidpointRounding.AwayFromZero));

            // Only the low 24 bits are sent, highest byte first, and the readback below joins
            // three bytes in the same order.
            wrArr[2] = (byte)(register & 0xFF);
            wrArr[1] = (byte)((register >> 8) & 0xFF);
            wrArr[0] = (byte)((register >> 16) & 0xFF);

            adapter.I2CWrite(0x5E, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x5E, 3, rdArr);

            readIn = (rdArr[0] << 16) + (rdArr[1] << 8) + (rdArr[2]);

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            OutputTextBox64.Text = "0x" + readIn.ToString("X2");
        }

        /// <summary>
        /// Sends InputTextBox65 to the one-byte register at 0x61 with no scaling.
        /// </summary>
        private void InputTextBox65Update()
        {
            byte register, readIn;
            byte[] wrArr = new byte[1];
            byte[] rdArr = new byte[1];
               
            try
            {
                // Convert.ToByte throws for non-integer text and for numbers outside 0–255. Both
                // cases end up in the catch and are reported as "Invalid format".
                register = Convert.ToByte(InputTextBox65.Text);
            }
            catch
            {
                StatusBox.AppendText("Invalid format\r\n\r\n");
                return;
            }

            if ((register > 255) || (register < 0))
            {
                StatusBox.AppendText("Only values 0-255 are valid\r\n\r\n");
                return;
            }

            wrArr[0] = register;

            adapter.I2CWrite(0x61, wrArr);
            StatusBox.AppendText(adapter.Report);

            adapter.I2CRead(0x61, 1, rdArr);

            // The single readback byte is compared directly with the byte that was written.
            readIn = rdArr[0];

            if (register != readIn)
            {
                StatusBox.AppendText("Write failed\r\n\r\n");
                return;
            }

            // A matching value is shown as two hex digits, for example 200 as 0xC8.
            OutputTextBox65.Text = "0x" + readIn.ToString("X2");
        }
    }
}
