/*
 * Turns chip register bytes into text in the form's boxes, where each register gets a decoded
 * value box and a raw hex box. SetAllReadOnlyRegs reads every read-only register from the shared
 * adapter.chipMem image at fixed addresses. Each SetReadOnlyReg_ method instead takes a byte array
 * whose index 0 is the first address in its name, and refreshes only that group. The two
 * SetReadWriteReg_ methods pass the bytes of writable registers through converter getters for the
 * value boxes and print the bytes themselves in hex. Most 16-bit fields are big-endian
 * sign-magnitude: bit 7 of the high byte is the sign and the other 15 bits are the magnitude.
 */
using System;
using System.Windows.Forms;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads adapter.chipMem directly, so it shows whatever bytes were last stored there; fill
        /// the image before calling for the boxes to match the chip. Each field decodes the same
        /// way as in the matching SetReadOnlyReg_ method. Many value boxes here use F6 while the
        /// group methods use plain ToString, so one register can read 0.500000 here and 0.5 after a
        /// group refresh.
        /// </summary>
        private void SetAllReadOnlyRegs()
        {
            // Single-byte registers appear twice: as an unsigned decimal 0..255, and as two hex
            // digits after a literal 0x prefix.
            ReadOnlyActualValue_1TextBox.Text = adapter.chipMem[0x00].ToString("D");
            ReadOnlyDataInChip_1TextBox.Text = "0x" + adapter.chipMem[0x00].ToString("X2");
            // Sign-magnitude fraction: (high & 0x7f) << 8 plus low gives a magnitude 0..32767,
            // dividing by 32768.0 maps it into [0, 1), and Math.Pow(-1, bit 7 of high) is 1 or -1.
            // Example: 0xC0, 0x00 has magnitude 0x4000 = 16384 and sign bit 1, giving -0.500000.
            ReadOnlyActualValue_2TextBox.Text = ((((adapter.chipMem[0x0e] & 0x7f) << 8) + adapter.chipMem[0x0f]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x0e] >> 7) & 0x01)).ToString("F6");
            // The hex box shows all 16 bits including the sign bit. X2 only sets a minimum of two
            // digits, so 0x0012 shows as 0x12 while 0xC000 shows as 0xC000.
            ReadOnlyDataInChip_2TextBox.Text = "0x" + ((adapter.chipMem[0x0e] << 8) + adapter.chipMem[0x0f]).ToString("X2");
            ReadOnlyActualValue_3TextBox.Text = ((((adapter.chipMem[0x10] & 0x7f) << 8) + adapter.chipMem[0x11]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x10] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_3TextBox.Text = "0x" + ((adapter.chipMem[0x10] << 8) + adapter.chipMem[0x11]).ToString("X2");
            ReadOnlyActualValue_4TextBox.Text = ((((adapter.chipMem[0x12] & 0x7f) << 8) + adapter.chipMem[0x13]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x12] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_4TextBox.Text = "0x" + ((adapter.chipMem[0x12] << 8) + adapter.chipMem[0x13]).ToString("X2");
            // Register 0x2F is a lone byte between the 0x0E..0x13 pairs and the 0x80 block;
            // SetReadOnlyReg_0x2F refreshes it on its own.
            ReadOnlyActualValue_5TextBox.Text = adapter.chipMem[0x2f].ToString("D");
            ReadOnlyDataInChip_5TextBox.Text = "0x" + adapter.chipMem[0x2f].ToString("X2");
            ReadOnlyActualValue_6TextBox.Text = ((((adapter.chipMem[0x80] & 0x7f) << 8) + adapter.chipMem[0x81]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x80] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_6TextBox.Text = "0x" + ((adapter.chipMem[0x80] << 8) + adapter.chipMem[0x81]).ToString("X2");
            ReadOnlyActualValue_7TextBox.Text = ((((adapter.chipMem[0x82] & 0x7f) << 8) + adapter.chipMem[0x83]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x82] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_7TextBox.Text = "0x" + ((adapter.chipMem[0x82] << 8) + adapter.chipMem[0x83]).ToString("X2");
            ReadOnlyActualValue_8TextBox.Text = ((((adapter.chipMem[0x84] & 0x7f) << 8) + adapter.chipMem[0x85]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x84] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_8TextBox.Text = "0x" + ((adapter.chipMem[0x84] << 8) + adapter.chipMem[0x85]).ToString("X2");
            ReadOnlyActualValue_9TextBox.Text = ((((adapter.chipMem[0x86] & 0x7f) << 8) + adapter.chipMem[0x87]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x86] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_9TextBox.Text = "0x" + ((adapter.chipMem[0x86] << 8) + adapter.chipMem[0x87]).ToString("X2");
            ReadOnlyActualValue_10TextBox.Text = ((((adapter.chipMem[0x88] & 0x7f) << 8) + adapter.chipMem[0x89]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x88] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_10TextBox.Text = "0x" + ((adapter.chipMem[0x88] << 8) + adapter.chipMem[0x89]).ToString("X2");
            ReadOnlyActualValue_11TextBox.Text = ((((adapter.chipMem[0x8a] & 0x7f) << 8) + adapter.chipMem[0x8b]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x8a] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_11TextBox.Text = "0x" + ((adapter.chipMem[0x8a] << 8) + adapter.chipMem[0x8b]).ToString("X2");
            ReadOnlyActualValue_12TextBox.Text = ((((adapter.chipMem[0x8c] & 0x7f) << 8) + adapter.chipMem[0x8d]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x8c] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_12TextBox.Text = "0x" + ((adapter.chipMem[0x8c] << 8) + adapter.chipMem[0x8d]).ToString("X2");
            // This box and several below use plain ToString, so the value prints in the shortest
            // round-trip form rather than with six fixed decimals.
            ReadOnlyActualValue_13TextBox.Text = ((((adapter.chipMem[0x8e] & 0x7f) << 8) + adapter.chipMem[0x8f]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x8e] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_13TextBox.Text = "0x" + ((adapter.chipMem[0x8e] << 8) + adapter.chipMem[0x8f]).ToString("X2");
            ReadOnlyActualValue_14TextBox.Text = ((((adapter.chipMem[0x90] & 0x7f) << 8) + adapter.chipMem[0x91]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x90] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_14TextBox.Text = "0x" + ((adapter.chipMem[0x90] << 8) + adapter.chipMem[0x91]).ToString("X2");
            // Unsigned 16-bit count in quarters; no sign bit is stripped. Example: 0x01, 0x01 is
            // 257, shown as 64.25.
            ReadOnlyActualValue_15TextBox.Text = (((adapter.chipMem[0x98] << 8) + adapter.chipMem[0x99]) / 4.0).ToString();
            ReadOnlyDataInChip_15TextBox.Text = "0x" + ((adapter.chipMem[0x98] << 8) + adapter.chipMem[0x99]).ToString("X2");
            // Unsigned byte in steps of 1/32: 0x40 is 64 and shows as 2.
            ReadOnlyActualValue_16TextBox.Text = (adapter.chipMem[0x9d] / 32.0).ToString();
            ReadOnlyDataInChip_16TextBox.Text = "0x" + adapter.chipMem[0x9d].ToString("X2");
            ReadOnlyActualValue_17TextBox.Text = ((((adapter.chipMem[0x9e] & 0x7f) << 8) + adapter.chipMem[0x9f]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0x9e] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_17TextBox.Text = "0x" + ((adapter.chipMem[0x9e] << 8) + adapter.chipMem[0x9f]).ToString("X2");
            ReadOnlyActualValue_18TextBox.Text = ((((adapter.chipMem[0xa0] & 0x7f) << 8) + adapter.chipMem[0xa1]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0xa0] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_18TextBox.Text = "0x" + ((adapter.chipMem[0xa0] << 8) + adapter.chipMem[0xa1]).ToString("X2");
            // Sign-magnitude integer doubled rather than scaled down, so the range is
            // -65534..65534. Example: 0x80, 0x10 gives magnitude 16, times 2, negated to -32.
            ReadOnlyActualValue_19TextBox.Text = ((((adapter.chipMem[0xa2] & 0x7f) << 8) + adapter.chipMem[0xa3]) * 2 * Math.Pow(-1, (adapter.chipMem[0xa2] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_19TextBox.Text = "0x" + ((adapter.chipMem[0xa2] << 8) + adapter.chipMem[0xa3]).ToString("X2");
            // Unsigned 16-bit fraction of a 360 turn. The int product peaks at 65535 * 360 =
            // 23,592,600, well inside int range, before the division by 65536.0. Example: 0x40,
            // 0x00 is 16384, giving 90.000000.
            ReadOnlyActualValue_20TextBox.Text = (((adapter.chipMem[0xa4] << 8) + adapter.chipMem[0xa5]) * 360 / 65536.0).ToString("F6");
            ReadOnlyDataInChip_20TextBox.Text = "0x" + ((adapter.chipMem[0xa4] << 8) + adapter.chipMem[0xa5]).ToString("X2");
            ReadOnlyActualValue_21TextBox.Text = ((((adapter.chipMem[0xa6] & 0x7f) << 8) + adapter.chipMem[0xa7]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0xa6] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_21TextBox.Text = "0x" + ((adapter.chipMem[0xa6] << 8) + adapter.chipMem[0xa7]).ToString("X2");
            ReadOnlyActualValue_22TextBox.Text = ((((adapter.chipMem[0xa8] & 0x7f) << 8) + adapter.chipMem[0xa9]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0xa8] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_22TextBox.Text = "0x" + ((adapter.chipMem[0xa8] << 8) + adapter.chipMem[0xa9]).ToString("X2");
            // Unsigned, so the result spans 0 to just under 2: 0x80, 0x00 is 32768 and shows
            // 1.000000 rather than a negative value.
            ReadOnlyActualValue_23TextBox.Text = (((adapter.chipMem[0xaa] << 8) + adapter.chipMem[0xab]) / 32768.0).ToString("F6");
            ReadOnlyDataInChip_23TextBox.Text = "0x" + ((adapter.chipMem[0xaa] << 8) + adapter.chipMem[0xab]).ToString("X2");
            // Unsigned fraction in [0, 1): 0x80, 0x00 is 32768 and shows 0.500000.
            ReadOnlyActualValue_24TextBox.Text = (((adapter.chipMem[0xac] << 8) + adapter.chipMem[0xad]) / 65536.0).ToString("F6");
            ReadOnlyDataInChip_24TextBox.Text = "0x" + ((adapter.chipMem[0xac] << 8) + adapter.chipMem[0xad]).ToString("X2");
            // After the two unsigned pairs at 0xAA and 0xAC, registers 0xAE..0xB3 go back to
            // sign-magnitude fractions.
            ReadOnlyActualValue_25TextBox.Text = ((((adapter.chipMem[0xae] & 0x7f) << 8) + adapter.chipMem[0xaf]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0xae] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_25TextBox.Text = "0x" + ((adapter.chipMem[0xae] << 8) + adapter.chipMem[0xaf]).ToString("X2");
            ReadOnlyActualValue_26TextBox.Text = ((((adapter.chipMem[0xb0] & 0x7f) << 8) + adapter.chipMem[0xb1]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0xb0] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_26TextBox.Text = "0x" + ((adapter.chipMem[0xb0] << 8) + adapter.chipMem[0xb1]).ToString("X2");
            ReadOnlyActualValue_27TextBox.Text = ((((adapter.chipMem[0xb2] & 0x7f) << 8) + adapter.chipMem[0xb3]) / 32768.0 * Math.Pow(-1, (adapter.chipMem[0xb2] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_27TextBox.Text = "0x" + ((adapter.chipMem[0xb2] << 8) + adapter.chipMem[0xb3]).ToString("X2");
            // Sign-magnitude in sixteenths, range about ±2047.9375. Example: 0x00, 0x20 is 32,
            // shown as 2.
            ReadOnlyActualValue_28TextBox.Text = ((((adapter.chipMem[0xb4] & 0x7f) << 8) + adapter.chipMem[0xb5]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xb4] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_28TextBox.Text = "0x" + ((adapter.chipMem[0xb4] << 8) + adapter.chipMem[0xb5]).ToString("X2");
            ReadOnlyActualValue_29TextBox.Text = (((adapter.chipMem[0xb6] << 8) + adapter.chipMem[0xb7]) / 65536.0).ToString("F6");
            ReadOnlyDataInChip_29TextBox.Text = "0x" + ((adapter.chipMem[0xb6] << 8) + adapter.chipMem[0xb7]).ToString("X2");
            // Four bytes big-endian, scaled by 1/131072, which is 2^17. Example: 0x00, 0x02, 0x00,
            // 0x00 is 131072 and shows 1.000000.
            ReadOnlyActualValue_30TextBox.Text = (((adapter.chipMem[0xb8] << 24) + (adapter.chipMem[0xb9] << 16) + (adapter.chipMem[0xba] << 8) + adapter.chipMem[0xbb]) / 131072.0).ToString("F6");
            ReadOnlyDataInChip_30TextBox.Text = "0x" + ((adapter.chipMem[0xb8] << 24) + (adapter.chipMem[0xb9] << 16) + (adapter.chipMem[0xba] << 8) + adapter.chipMem[0xbb]).ToString("X2");
            // Sign-magnitude angle: magnitude * 360 / 65536 reaches just under ±180. Example:
            // 0xC0, 0x00 gives 16384 * 360 / 65536 = 90, negated to -90.000000.
            ReadOnlyActualValue_31TextBox.Text = ((((adapter.chipMem[0xbc] & 0x7f) << 8) + adapter.chipMem[0xbd]) * 360 / 65536.0 * Math.Pow(-1, (adapter.chipMem[0xbc] >> 7) & 0x01)).ToString("F6");
            ReadOnlyDataInChip_31TextBox.Text = "0x" + ((adapter.chipMem[0xbc] << 8) + adapter.chipMem[0xbd]).ToString("X2");
            // Registers 0xE0..0xEB share the sixteenths encoding. This method applies no clamp,
            // unlike SetReadOnlyReg_0xE0_0xE9, so any of these boxes can show up to ±2047.9375.
            ReadOnlyActualValue_32TextBox.Text = ((((adapter.chipMem[0xe0] & 0x7f) << 8) + adapter.chipMem[0xe1]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xe0] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_32TextBox.Text = "0x" + ((adapter.chipMem[0xe0] << 8) + adapter.chipMem[0xe1]).ToString("X2");
            ReadOnlyActualValue_33TextBox.Text = ((((adapter.chipMem[0xe2] & 0x7f) << 8) + adapter.chipMem[0xe3]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xe2] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_33TextBox.Text = "0x" + ((adapter.chipMem[0xe2] << 8) + adapter.chipMem[0xe3]).ToString("X2");
            ReadOnlyActualValue_34TextBox.Text = ((((adapter.chipMem[0xe4] & 0x7f) << 8) + adapter.chipMem[0xe5]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xe4] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_34TextBox.Text = "0x" + ((adapter.chipMem[0xe4] << 8) + adapter.chipMem[0xe5]).ToString("X2");
            ReadOnlyActualValue_35TextBox.Text = ((((adapter.chipMem[0xe6] & 0x7f) << 8) + adapter.chipMem[0xe7]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xe6] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_35TextBox.Text = "0x" + ((adapter.chipMem[0xe6] << 8) + adapter.chipMem[0xe7]).ToString("X2");
            ReadOnlyActualValue_36TextBox.Text = ((((adapter.chipMem[0xe8] & 0x7f) << 8) + adapter.chipMem[0xe9]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xe8] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_36TextBox.Text = "0x" + ((adapter.chipMem[0xe8] << 8) + adapter.chipMem[0xe9]).ToString("X2");
            ReadOnlyActualValue_37TextBox.Text = ((((adapter.chipMem[0xea] & 0x7f) << 8) + adapter.chipMem[0xeb]) / 16.0 * Math.Pow(-1, (adapter.chipMem[0xea] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_37TextBox.Text = "0x" + ((adapter.chipMem[0xea] << 8) + adapter.chipMem[0xeb]).ToString("X2");
            // Registers 0xEC..0xF1 are plain bytes shown as unsigned decimals.
            ReadOnlyActualValue_38TextBox.Text = adapter.chipMem[0xec].ToString();
            ReadOnlyDataInChip_38TextBox.Text = "0x" + adapter.chipMem[0xec].ToString("X2");
            ReadOnlyActualValue_39TextBox.Text = adapter.chipMem[0xed].ToString();
            ReadOnlyDataInChip_39TextBox.Text = "0x" + adapter.chipMem[0xed].ToString("X2");
            ReadOnlyActualValue_40TextBox.Text = adapter.chipMem[0xee].ToString();
            ReadOnlyDataInChip_40TextBox.Text = "0x" + adapter.chipMem[0xee].ToString("X2");
            ReadOnlyActualValue_41TextBox.Text = adapter.chipMem[0xef].ToString();
            ReadOnlyDataInChip_41TextBox.Text = "0x" + adapter.chipMem[0xef].ToString("X2");
            ReadOnlyActualValue_42TextBox.Text = adapter.chipMem[0xf0].ToString();
            ReadOnlyDataInChip_42TextBox.Text = "0x" + adapter.chipMem[0xf0].ToString("X2");
            ReadOnlyActualValue_43TextBox.Text = adapter.chipMem[0xf1].ToString();
            ReadOnlyDataInChip_43TextBox.Text = "0x" + adapter.chipMem[0xf1].ToString("X2");
        }

        /// <summary>
        /// data[0] holds register 0x00; an empty array throws IndexOutOfRangeException before
        /// either box changes.
        /// </summary>
        void SetReadOnlyReg_0x00(byte[] data)
        {
            ReadOnlyActualValue_1TextBox.Text = data[0].ToString("D");
            ReadOnlyDataInChip_1TextBox.Text = "0x" + data[0].ToString("X2");
        }

        /// <summary>
        /// data[0..5] hold registers 0x0E..0x13 as three big-endian pairs, so the array needs at
        /// least six bytes; any bytes beyond index 5 are ignored.
        /// </summary>
        void SetReadOnlyReg_0x0E_0x13(byte[] data)
        {
            // Same sign-magnitude fraction as SetAllReadOnlyRegs, with plain ToString. Value boxes
            // are written before hex boxes, so a short array throws partway through, after some
            // value boxes have already changed.
            ReadOnlyActualValue_2TextBox.Text = ((((data[0] & 0x7f) << 8) + data[1]) / 32768.0 * Math.Pow(-1, (data[0] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_3TextBox.Text = ((((data[2] & 0x7f) << 8) + data[3]) / 32768.0 * Math.Pow(-1, (data[2] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_4TextBox.Text = ((((data[4] & 0x7f) << 8) + data[5]) / 32768.0 * Math.Pow(-1, (data[4] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_2TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_3TextBox.Text = "0x" + ((data[2] << 8) + data[3]).ToString("X2");
            ReadOnlyDataInChip_4TextBox.Text = "0x" + ((data[4] << 8) + data[5]).ToString("X2");
        }

        void SetReadOnlyReg_0x2F(byte[] data)
        {
            ReadOnlyActualValue_5TextBox.Text = data[0].ToString("D");
            ReadOnlyDataInChip_5TextBox.Text = "0x" + data[0].ToString("X2");
        }

        /// <summary>
        /// data[0..9] hold registers 0x80..0x89 as five sign-magnitude pairs feeding boxes 6 to 10;
        /// the array needs at least ten bytes.
        /// </summary>
        void SetReadOnlyReg_0x80_0x89(byte[] data)
        {
            ReadOnlyActualValue_6TextBox.Text = ((((data[0] & 0x7f) << 8) + data[1]) / 32768.0 * Math.Pow(-1, (data[0] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_7TextBox.Text = ((((data[2] & 0x7f) << 8) + data[3]) / 32768.0 * Math.Pow(-1, (data[2] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_8TextBox.Text = ((((data[4] & 0x7f) << 8) + data[5]) / 32768.0 * Math.Pow(-1, (data[4] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_9TextBox.Text = ((((data[6] & 0x7f) << 8) + data[7]) / 32768.0 * Math.Pow(-1, (data[6] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_10TextBox.Text = ((((data[8] & 0x7f) << 8) + data[9]) / 32768.0 * Math.Pow(-1, (data[8] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_6TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_7TextBox.Text = "0x" + ((data[2] << 8) + data[3]).ToString("X2");
            ReadOnlyDataInChip_8TextBox.Text = "0x" + ((data[4] << 8) + data[5]).ToString("X2");
            ReadOnlyDataInChip_9TextBox.Text = "0x" + ((data[6] << 8) + data[7]).ToString("X2");
            ReadOnlyDataInChip_10TextBox.Text = "0x" + ((data[8] << 8) + data[9]).ToString("X2");
        }

        /// <summary>
        /// data[0..7] hold registers 0x8A..0x91 as four sign-magnitude pairs feeding boxes 11 to
        /// 14.
        /// </summary>
        void SetReadOnlyReg_0x8A_0x91(byte[] data)
        {
            ReadOnlyActualValue_11TextBox.Text = ((((data[0] & 0x7f) << 8) + data[1]) / 32768.0 * Math.Pow(-1, (data[0] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_12TextBox.Text = ((((data[2] & 0x7f) << 8) + data[3]) / 32768.0 * Math.Pow(-1, (data[2] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_13TextBox.Text = ((((data[4] & 0x7f) << 8) + data[5]) / 32768.0 * Math.Pow(-1, (data[4] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_14TextBox.Text = ((((data[6] & 0x7f) << 8) + data[7]) / 32768.0 * Math.Pow(-1, (data[6] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_11TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_12TextBox.Text = "0x" + ((data[2] << 8) + data[3]).ToString("X2");
            ReadOnlyDataInChip_13TextBox.Text = "0x" + ((data[4] << 8) + data[5]).ToString("X2");
            ReadOnlyDataInChip_14TextBox.Text = "0x" + ((data[6] << 8) + data[7]).ToString("X2");
        }

        void SetReadOnlyReg_0x98_0x99(byte[] data)
        {
            // data[0..1] hold registers 0x98..0x99 as an unsigned count of quarters: 0x00, 0x0A is
            // 10 and shows 2.5.
            ReadOnlyActualValue_15TextBox.Text = (((data[0] << 8) + data[1]) / 4.0).ToString();
            ReadOnlyDataInChip_15TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
        }

        /// <summary>
        /// data spans 0x9D..0xA9, which is thirteen bytes: one byte at 0x9D, then six big-endian
        /// pairs starting at odd addresses. Pair k, counting from 0, sits at data[1 + 2k] and
        /// data[2 + 2k], so shifting the array start by one byte would misalign every pair.
        /// </summary>
        void SetReadOnlyReg_0x9D_0xA9(byte[] data)
        {
            // Byte at 0x9D in steps of 1/32: 0x50 is 80 and shows 2.5.
            ReadOnlyActualValue_16TextBox.Text = (data[0] / 32.0).ToString();
            ReadOnlyActualValue_17TextBox.Text = ((((data[1] & 0x7f) << 8) + data[2]) / 32768.0 * Math.Pow(-1, (data[1] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_18TextBox.Text = ((((data[3] & 0x7f) << 8) + data[4]) / 32768.0 * Math.Pow(-1, (data[3] >> 7) & 0x01)).ToString();
            // The int magnitude times 2 times the double sign: 0x00, 0xFF is 255 and shows 510.
            ReadOnlyActualValue_19TextBox.Text = ((((data[5] & 0x7f) << 8) + data[6]) * 2 * Math.Pow(-1, (data[5] >> 7) & 0x01)).ToString();
            // Unsigned with no sign handling, as in the bulk method: 0x80, 0x00 is 32768 and gives
            // 180.
            ReadOnlyActualValue_20TextBox.Text = (((data[7] << 8) + data[8]) * 360 / 65536.0).ToString();
            ReadOnlyActualValue_21TextBox.Text = ((((data[9] & 0x7f) << 8) + data[10]) / 32768.0 * Math.Pow(-1, (data[9] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_22TextBox.Text = ((((data[11] & 0x7f) << 8) + data[12]) / 32768.0 * Math.Pow(-1, (data[11] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_16TextBox.Text = "0x" + data[0].ToString("X2");
            ReadOnlyDataInChip_17TextBox.Text = "0x" + ((data[1] << 8) + data[2]).ToString("X2");
            ReadOnlyDataInChip_18TextBox.Text = "0x" + ((data[3] << 8) + data[4]).ToString("X2");
            ReadOnlyDataInChip_19TextBox.Text = "0x" + ((data[5] << 8) + data[6]).ToString("X2");
            ReadOnlyDataInChip_20TextBox.Text = "0x" + ((data[7] << 8) + data[8]).ToString("X2");
            ReadOnlyDataInChip_21TextBox.Text = "0x" + ((data[9] << 8) + data[10]).ToString("X2");
            ReadOnlyDataInChip_22TextBox.Text = "0x" + ((data[11] << 8) + data[12]).ToString("X2");
        }

        /// <summary>
        /// data[0..9] hold 0xAA..0xB3. The first two pairs are unsigned (0xAA over 32768, 0xAC over
        /// 65536), so a set top bit adds to the value instead of negating it. The last three pairs
        /// are sign-magnitude.
        /// </summary>
        void SetReadOnlyReg_0xAA_0xB3(byte[] data)
        {
            // Example: 0xC0, 0x00 is 49152 and shows 1.5, whereas the sign-magnitude lines below
            // would show -0.5 for the same bytes.
            ReadOnlyActualValue_23TextBox.Text = (((data[0] << 8) + data[1]) / 32768.0).ToString();
            ReadOnlyActualValue_24TextBox.Text = (((data[2] << 8) + data[3]) / 65536.0).ToString();
            ReadOnlyActualValue_25TextBox.Text = ((((data[4] & 0x7f) << 8) + data[5]) / 32768.0 * Math.Pow(-1, (data[4] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_26TextBox.Text = ((((data[6] & 0x7f) << 8) + data[7]) / 32768.0 * Math.Pow(-1, (data[6] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_27TextBox.Text = ((((data[8] & 0x7f) << 8) + data[9]) / 32768.0 * Math.Pow(-1, (data[8] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_23TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_24TextBox.Text = "0x" + ((data[2] << 8) + data[3]).ToString("X2");
            ReadOnlyDataInChip_25TextBox.Text = "0x" + ((data[4] << 8) + data[5]).ToString("X2");
            ReadOnlyDataInChip_26TextBox.Text = "0x" + ((data[6] << 8) + data[7]).ToString("X2");
            ReadOnlyDataInChip_27TextBox.Text = "0x" + ((data[8] << 8) + data[9]).ToString("X2");
        }

        /// <summary>
        /// data[0..9] hold 0xB4..0xBD with four encodings: signed sixteenths in data[0..1], an
        /// unsigned fraction in data[2..3], a four-byte value in data[4..7] and a signed angle in
        /// data[8..9].
        /// </summary>
        void SetReadOnlyReg_0xB4_0xBD(byte[] data)
        {
            // Example: 0x80, 0x08 is magnitude 8 with the sign set, shown as -0.5.
            ReadOnlyActualValue_28TextBox.Text = ((((data[0] & 0x7f) << 8) + data[1]) / 16.0 * Math.Pow(-1, (data[0] >> 7) & 0x01)).ToString();
            // Unsigned fraction: 0xFF, 0xFF is 65535 / 65536, just under 1.
            ReadOnlyActualValue_29TextBox.Text = (((data[2] << 8) + data[3]) / 65536.0).ToString();
            // Each byte promotes to int, so the sum is an int. In the default unchecked context, a
            // top byte of 0x80 or more wraps the sum negative: for example 0xFF, 0xFF, 0xFF, 0xFF
            // becomes -1 and shows about -7.6E-06.
            ReadOnlyActualValue_30TextBox.Text = (((data[4] << 24) + (data[5] << 16) + (data[6] << 8) + data[7]) / 131072.0).ToString();
            ReadOnlyActualValue_31TextBox.Text = ((((data[8] & 0x7f) << 8) + data[9]) * 360 / 65536.0 * Math.Pow(-1, (data[8] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_28TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_29TextBox.Text = "0x" + ((data[2] << 8) + data[3]).ToString("X2");
            // For such a negative sum X2 prints all eight two's-complement digits, so the hex box
            // still matches the four bytes, for example 0xFFFFFFFF.
            ReadOnlyDataInChip_30TextBox.Text = "0x" + ((data[4] << 24) + (data[5] << 16) + (data[6] << 8) + data[7]).ToString("X2");
            ReadOnlyDataInChip_31TextBox.Text = "0x" + ((data[8] << 8) + data[9]).ToString("X2");
        }

        /// <summary>
        /// data[0..9] hold 0xE0..0xE9 as five sign-magnitude pairs in sixteenths for boxes 32 to
        /// 36. Only the first pair is range-checked; the other four can still show up to
        /// ±2047.9375.
        /// </summary>
        void SetReadOnlyReg_0xE0_0xE9(byte[] data)
        {
            // Sign-magnitude values beyond +-2047 are clamped to 0x07FF or 0x87FF, which display
            // as +-127.9375. The clamp writes into the caller's array, so later users of data see
            // the clamped bytes, and the hex field shows the clamped value rather than the bytes
            // read.
            double reading = (((data[0] & 0x7f) << 8) + data[1]) * Math.Pow(-1, (data[0] >> 7) & 0x01);
            // reading is the signed magnitude before the division by 16. Example: 0x10, 0x00 is
            // 4096, which exceeds 2047, so the bytes become 0x07, 0xFF. Bytes 0x80, 0x00 give
            // -0.0, which passes both tests unchanged.
            if(reading > 2047)
            {
                data[0] = 0x07;
                data[1] = 0xff;
            }
            else if(reading < -2047)
            {
                data[0] = 0x87;
                data[1] = 0xff;
            }
            ReadOnlyActualValue_32TextBox.Text = ((((data[0] & 0x7f) << 8) + data[1]) / 16.0 * Math.Pow(-1, (data[0] >> 7) & 0x01)).ToString();
            // No clamp for this pair or the next three: 0x7F, 0xFF is 32767 and shows 2047.9375.
            ReadOnlyActualValue_33TextBox.Text = ((((data[2] & 0x7f) << 8) + data[3]) / 16.0 * Math.Pow(-1, (data[2] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_34TextBox.Text = ((((data[4] & 0x7f) << 8) + data[5]) / 16.0 * Math.Pow(-1, (data[4] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_35TextBox.Text = ((((data[6] & 0x7f) << 8) + data[7]) / 16.0 * Math.Pow(-1, (data[6] >> 7) & 0x01)).ToString();
            ReadOnlyActualValue_36TextBox.Text = ((((data[8] & 0x7f) << 8) + data[9]) / 16.0 * Math.Pow(-1, (data[8] >> 7) & 0x01)).ToString();
            ReadOnlyDataInChip_32TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_33TextBox.Text = "0x" + ((data[2] << 8) + data[3]).ToString("X2");
            ReadOnlyDataInChip_34TextBox.Text = "0x" + ((data[4] << 8) + data[5]).ToString("X2");
            ReadOnlyDataInChip_35TextBox.Text = "0x" + ((data[6] << 8) + data[7]).ToString("X2");
            ReadOnlyDataInChip_36TextBox.Text = "0x" + ((data[8] << 8) + data[9]).ToString("X2");
        }

        /// <summary>
        /// data[0..7] hold 0xEA..0xF1: one sign-magnitude pair in sixteenths, then six single bytes
        /// shown as unsigned decimals.
        /// </summary>
        void SetReadOnlyReg_0xEA_0xF1(byte[] data)
        {
            ReadOnlyActualValue_37TextBox.Text = ((((data[0] & 0x7f) << 8) + data[1]) / 16.0 * Math.Pow(-1, (data[0] >> 7) & 0x01)).ToString();
            // Each remaining byte is one register, from data[2] for 0xEC through data[7] for 0xF1.
            ReadOnlyActualValue_38TextBox.Text = data[2].ToString();
            ReadOnlyActualValue_39TextBox.Text = data[3].ToString();
            ReadOnlyActualValue_40TextBox.Text = data[4].ToString();
            ReadOnlyActualValue_41TextBox.Text = data[5].ToString();
            ReadOnlyActualValue_42TextBox.Text = data[6].ToString();
            ReadOnlyActualValue_43TextBox.Text = data[7].ToString();
            ReadOnlyDataInChip_37TextBox.Text = "0x" + ((data[0] << 8) + data[1]).ToString("X2");
            ReadOnlyDataInChip_38TextBox.Text = "0x" + data[2].ToString("X2");
            ReadOnlyDataInChip_39TextBox.Text = "0x" + data[3].ToString("X2");
            ReadOnlyDataInChip_40TextBox.Text = "0x" + data[4].ToString("X2");
            ReadOnlyDataInChip_41TextBox.Text = "0x" + data[5].ToString("X2");
            ReadOnlyDataInChip_42TextBox.Text = "0x" + data[6].ToString("X2");
            ReadOnlyDataInChip_43TextBox.Text = "0x" + data[7].ToString("X2");
        }

        /// <summary>
        /// data holds the writable registers 0x04..0x0D and needs at least 10 bytes. Each Input box
        /// shows the converter's engineering value, and each Output box shows the raw register text
        /// for that field.
        /// </summary>
        void SetReadWriteReg_0x04_0x0D(byte[] data)
        {
            // Getters formatted with D must keep returning an integral type, because D on a
            // floating-point value throws FormatException. The F6 lines accept any numeric result.
            InputTextBox1.Text = converter.ONOFF_TIME_GetVal(data[0]).ToString("D");
            InputTextBox2.Text = converter.OFF_WIDTH_GetVal(data[1]).ToString("D");
            InputTextBox3.Text = converter.PWM_PERIOD_GetVal(data[2]).ToString("D");
            InputTextBox4.Text = converter.DELTA_ID_GetVal(data[3]).ToString("F6");
            // data[4..6] form one 24-bit field passed as three bytes; the hex box below treats
            // data[4] as the high byte.
            InputTextBox5.Text = converter.L_VQ_GetVal(data[4], data[5], data[6]).ToString("F6");
            // data[7], register 0x0B, feeds neither box. Box 6 reads data[8..9], registers
            // 0x0C..0x0D.
            InputTextBox6.Text = converter.DA3_GetVal(data[8], data[9]).ToString();
            OutputTextBox1.Text = "0x" + data[0].ToString("X2");
            OutputTextBox2.Text = "0x" + data[1].ToString("X2");
            OutputTextBox3.Text = "0x" + data[2].ToString("X2");
            OutputTextBox4.Text = "0x" + data[3].ToString("X2");
            // X6 pads to six digits: 0x01, 0x02, 0x03 gives 0x010203.
            OutputTextBox5.Text = "0x" + ((data[4] << 16) + (data[5] << 8) + data[6]).ToString("X6");
            // X4 pads the 16-bit value from data[8..9] to four digits.
            OutputTextBox6.Text = "0x" + ((data[8] << 8) + data[9]).ToString("X4");
        }

        /// <summary>
        /// data[0] holds register 0x14 and is not shown. data[1..15] are registers 0x15..0x23, one
        /// byte each, feeding boxes 8 to 22, so the array needs sixteen bytes. Box 7 is not set
        /// here.
        /// </summary>
        void SetReadWriteReg_0x14_0x23(byte[] data)
        {
            InputTextBox8.Text = converter.TARGETID_MAX_GetVal(data[1]).ToString("F6");
            InputTextBox9.Text = converter.VS2_MAX2_GetVal(data[2]).ToString("F6");
            InputTextBox10.Text = converter.VS2_MAX1_GetVal(data[3]).ToString("F6");
            InputTextBox11.Text = converter.VS2_MAX0_GetVal(data[4]).ToString("F6");
            InputTextBox12.Text = converter.IS2_MAX_GetVal(data[5]).ToString("F6");
            InputTextBox13.Text = converter.VB0_GetVal(data[6], 1).ToString("F6");
            InputTextBox14.Text = converter.DA1_SEL_GetVal(data[7]).ToString("D");
            InputTextBox15.Text = converter.DA2_SEL_GetVal(data[8]).ToString("D");
            InputTextBox16.Text = converter.DA3_SEL_GetVal(data[9]).ToString("D");
            InputTextBox17.Text = converter.LOCK_TIME_GetVal(data[10]).ToString("D");
            InputTextBox18.Text = converter.PARK_PWM_GetVal(data[11]).ToString("F6");
            InputTextBox19.Text = converter.ISD_TIME1_GetVal(data[12]).ToString("D");
            InputTextBox20.Text = converter.ISD_TIME2_GetVal(data[13]).ToString("D");
            InputTextBox21.Text = converter.STARTUP_TIME_GetVal(data[14]).ToString("D");
            InputTextBox22.Text = converter.OL_TIME_GetVal(data[15]).ToString("D");
            // Hex boxes mirror the same bytes as the value boxes above, each padded to two digits,
            // so 0x05 shows as 0x05.
            OutputTextBox8.Text = "0x" + data[1].ToString("X2");
            OutputTextBox9.Text = "0x" + data[2].ToString("X2");
            OutputTextBox10.Text = "0x" + data[3].ToString("X2");
            OutputTextBox11.Text = "0x" + data[4].ToString("X2");
            OutputTextBox12.Text = "0x" + data[5].ToString("X2");
            OutputTextBox13.Text = "0x" + data[6].ToString("X2");
            OutputTextBox14.Text = "0x" + data[7].ToString("X2");
            OutputTextBox15.Text = "0x" + data[8].ToString("X2");
            OutputTextBox16.Text = "0x" + data[9].ToString("X2");
            OutputTextBox17.Text = "0x" + data[10].ToString("X2");
            OutputTextBox18.Text = "0x" + data[11].ToString("X2");
            OutputTextBox19.Text = "0x" + data[12].ToString("X2");
            OutputTextBox20.Text = "0x" + data[13].ToString("X2");
            OutputTextBox21.Text = "0x" + data[14].ToString("X2");
            OutputTextBox22.Text = "0x" + data[15].ToString("X2");
        }
    }
}
