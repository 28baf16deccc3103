/*
 * Shows register bytes read from the board in the form's controls and turns control choices back
 * into register bytes that `adapter` writes over I2C. Each SetReadWriteReg_ method takes a byte
 * slice, passes each field through `converter` to fill an input box with a scaled value, and fills
 * the matching output box with the raw hex. Fields wider than one byte are read big-endian, with
 * the first byte as the most significant. The Set*Reg methods split one byte into bit fields that
 * choose combo box indexes, and the SelectionChangeCommitted handlers pack those indexes back into
 * a byte, write it to a fixed register and append `adapter.Report` to the status box. The manual
 * read and write buttons parse hex text, and UpdateMemoryPanel reads the register map row by row
 * into MemoryGrid.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

 
namespace TALNETRA
{
    public partial class Form1 : Form
    {
      

        /// <summary>
        /// Needs at least eleven bytes, one per single-byte field. With fewer, indexing throws
        /// IndexOutOfRangeException after the earlier boxes have already been filled. The "D"
        /// format only works when the converter returns an integral type and throws FormatException
        /// for a double, so fields shown with "D" and "F6" cannot be swapped without checking the
        /// converter's return type.
        /// </summary>
        private void SetReadWriteReg_0x24_0x2E(byte[] data)
        {
            InputTextBox23.Text = converter.VQ_TIME_GetVal(data[0]).ToString("D");
            InputTextBox24.Text = converter.FT_TIME_GetVal(data[1]).ToString("D");
            InputTextBox25.Text = converter.SP_TIME_GetVal(data[2]).ToString("D");
            InputTextBox26.Text = converter.IPD_TIME_GetVal(data[3]).ToString("D");
            InputTextBox27.Text = converter.OFF_TIME_GetVal(data[4]).ToString("D");
            InputTextBox28.Text = converter.DUTY_MIN_GetVal(data[5]).ToString("F6");
            InputTextBox29.Text = converter.OC_TIME_GetVal(data[6]).ToString("D");
            InputTextBox30.Text = converter.VQM_START_GetVal(data[7]).ToString("F6");
            InputTextBox31.Text = converter.VQM_RAMP_GetVal(data[8]).ToString("F6");
            InputTextBox32.Text = converter.VQM_TIME_GetVal(data[9]).ToString("D");
            InputTextBox33.Text = converter.HALL_RANGE_GetVal(data[10]).ToString("F6");

            // The output boxes always show the raw byte as two uppercase hex digits, so a byte of
            // 0x0A appears as "0x0A", not "0xA".
            OutputTextBox23.Text = ("0x" + data[0].ToString("X2"));
            OutputTextBox24.Text = ("0x" + data[1].ToString("X2"));
            OutputTextBox25.Text = ("0x" + data[2].ToString("X2"));
            OutputTextBox26.Text = ("0x" + data[3].ToString("X2"));
            OutputTextBox27.Text = ("0x" + data[4].ToString("X2"));
            OutputTextBox28.Text = ("0x" + data[5].ToString("X2"));
            OutputTextBox29.Text = ("0x" + data[6].ToString("X2"));
            OutputTextBox30.Text = ("0x" + data[7].ToString("X2"));
            OutputTextBox31.Text = ("0x" + data[8].ToString("X2"));
            OutputTextBox32.Text = ("0x" + data[9].ToString("X2"));
            OutputTextBox33.Text = ("0x" + data[10].ToString("X2"));
        }

        /// <summary>
        /// Needs sixteen bytes, read as eight IQ/ID pairs: bytes 2k and 2k+1 feed table entry k.
        /// Every value is shown with four decimals.
        /// </summary>
        private void SetReadWriteReg_0x30_0x3F(byte[] data)
        {
            InputTextBox34.Text = converter.MTPA0_IQ_GetVal(data[0]).ToString("F4");
            InputTextBox35.Text = converter.MTPA0_ID_GetVal(data[1]).ToString("F4");
            InputTextBox36.Text = converter.MTPA1_IQ_GetVal(data[2]).ToString("F4");
            InputTextBox37.Text = converter.MTPA1_ID_GetVal(data[3]).ToString("F4");
            InputTextBox38.Text = converter.MTPA2_IQ_GetVal(data[4]).ToString("F4");
            InputTextBox39.Text = converter.MTPA2_ID_GetVal(data[5]).ToString("F4");
            InputTextBox40.Text = converter.MTPA3_IQ_GetVal(data[6]).ToString("F4");
            InputTextBox41.Text = converter.MTPA3_ID_GetVal(data[7]).ToString("F4");
            InputTextBox42.Text = converter.MTPA4_IQ_GetVal(data[8]).ToString("F4");
            InputTextBox43.Text = converter.MTPA4_ID_GetVal(data[9]).ToString("F4");
            InputTextBox44.Text = converter.MTPA5_IQ_GetVal(data[10]).ToString("F4");
            InputTextBox45.Text = converter.MTPA5_ID_GetVal(data[11]).ToString("F4");
            InputTextBox46.Text = converter.MTPA6_IQ_GetVal(data[12]).ToString("F4");
            InputTextBox47.Text = converter.MTPA6_ID_GetVal(data[13]).ToString("F4");
            InputTextBox48.Text = converter.MTPA7_IQ_GetVal(data[14]).ToString("F4");
            InputTextBox49.Text = converter.MTPA7_ID_GetVal(data[15]).ToString("F4");

            OutputTextBox34.Text = ("0x" + data[0].ToString("X2"));
            OutputTextBox35.Text = ("0x" + data[1].ToString("X2"));
            OutputTextBox36.Text = ("0x" + data[2].ToString("X2"));
            OutputTextBox37.Text = ("0x" + data[3].ToString("X2"));
            OutputTextBox38.Text = ("0x" + data[4].ToString("X2"));
            OutputTextBox39.Text = ("0x" + data[5].ToString("X2"));
            OutputTextBox40.Text = ("0x" + data[6].ToString("X2"));
            OutputTextBox41.Text = ("0x" + data[7].ToString("X2"));
            OutputTextBox42.Text = ("0x" + data[8].ToString("X2"));
            OutputTextBox43.Text = ("0x" + data[9].ToString("X2"));
            OutputTextBox44.Text = ("0x" + data[10].ToString("X2"));
            OutputTextBox45.Text = ("0x" + data[11].ToString("X2"));
            OutputTextBox46.Text = ("0x" + data[12].ToString("X2"));
            OutputTextBox47.Text = ("0x" + data[13].ToString("X2"));
            OutputTextBox48.Text = ("0x" + data[14].ToString("X2"));
            OutputTextBox49.Text = ("0x" + data[15].ToString("X2"));
        }

        
        /// <summary>
        /// Needs sixteen bytes. Bytes 0 to 11 form six 16-bit fields, and bytes 12 to 15 form a
        /// single 32-bit field for KINV.
        /// </summary>
        private void SetReadWriteReg_0x40_0x4F(byte[] data)
        {
            InputTextBox50.Text = converter.THETA_GetVal(data[0], data[1]).ToString("F6");
            InputTextBox51.Text = converter.START_SPEED_GetVal(data[2], data[3]).ToString("D");
            InputTextBox52.Text = converter.END_SPEED_GetVal(data[4], data[5]).ToString("D");
            InputTextBox53.Text = converter.A1_GetVal(data[6], data[7]).ToString("F6");
            InputTextBox54.Text = converter.A2_GetVal(data[8], data[9]).ToString("F6");
            InputTextBox55.Text = converter.START_VQ_GetVal(data[10], data[11]).ToString("F6");
            InputTextBox56.Text = converter.KINV_GetVal(data[12], data[13], data[14], data[15]).ToString("F6");

            // Builds the 16-bit raw value high byte first. For example, data[0]=0x12 and
            // data[1]=0x34 give (0x12<<8)+0x34 = 0x1234, shown as "0x1234".
            OutputTextBox50.Text = ("0x" + (((data[0] << 8) + data[1]).ToString("X4")));
            OutputTextBox51.Text = ("0x" + (((data[2] << 8) + data[3]).ToString("X4")));
            OutputTextBox52.Text = ("0x" + (((data[4] << 8) + data[5]).ToString("X4")));
            OutputTextBox53.Text = ("0x" + (((data[6] << 8) + data[7]).ToString("X4")));
            OutputTextBox54.Text = ("0x" + (((data[8] << 8) + data[9]).ToString("X4")));
            OutputTextBox55.Text = ("0x" + (((data[10] << 8) + data[11]).ToString("X4")));
            // The four bytes are combined in an int. When data[12] is 0x80 or higher the sum is
            // negative, but "X8" formats the two's complement bits, so 0x80,0x00,0x00,0x01 still
            // shows "0x80000001".
            OutputTextBox56.Text = ("0x" + (((data[12] << 24) + (data[13] << 16) + (data[14] << 8) + data[15]).ToString("X8")));

        }
        /// <summary>
        /// Needs fourteen bytes, read as seven 16-bit big-endian fields. TARGET_SPEED is the only
        /// one shown as an integer.
        /// </summary>
        private void SetReadWriteReg_0x50_0x5D(byte[] data)
        {
            InputTextBox57.Text = converter.VQ_MAX_GetVal(data[0], data[1]).ToString("F6");
            InputTextBox58.Text = converter.VQ_MIN_GetVal(data[2], data[3]).ToString("F6");
            InputTextBox59.Text = converter.V_RATIO_GetVal(data[4], data[5]).ToString("F6");
            InputTextBox60.Text = converter.TARGET_POWER_GetVal(data[6], data[7]).ToString("F6");
            InputTextBox61.Text = converter.SPEED_CONSTANT_GetVal(data[8], data[9]).ToString("F6");
            InputTextBox62.Text = converter.TARGET_SPEED_GetVal(data[10], data[11]).ToString("D");
            InputTextBox63.Text = converter.R_FOC_GetVal(data[12], data[13]).ToString("F6");

            OutputTextBox57.Text = ("0x" + (((data[0] << 8) + data[1]).ToString("X4")));
            OutputTextBox58.Text = ("0x" + (((data[2] << 8) + data[3]).ToString("X4")));
            OutputTextBox59.Text = ("0x" + (((data[4] << 8) + data[5]).ToString("X4")));
            OutputTextBox60.Text = ("0x" + (((data[6] << 8) + data[7]).ToString("X4")));
            OutputTextBox61.Text = ("0x" + (((data[8] << 8) + data[9]).ToString("X4")));
            OutputTextBox62.Text = ("0x" + (((data[10] << 8) + data[11]).ToString("X4")));
            OutputTextBox63.Text = ("0x" + (((data[12] << 8) + data[13]).ToString("X4")));

        }
        /// <summary>
        /// Takes three bytes that form a single 24-bit field.
        /// </summary>
        private void SetReadWriteReg_0x5E_0x60(byte[] data)
        {
            InputTextBox64.Text = converter.L_FOC_GetVal(data[0], data[1], data[2]).ToString("F6");

            // Combines the bytes as 24 bits, high byte first. For example, 0x01,0x02,0x03 gives
            // 0x010203, and "X6" keeps leading zeros so the box shows "0x010203".
            OutputTextBox64.Text = ("0x" + (((data[0] << 16) + (data[1] << 8) + data[2]).ToString("X6")));
        }
        /// <summary>
        /// Needs fifteen bytes. The single-byte POLE_PAIR field at index 0 moves every following
        /// 16-bit pair to odd start indexes (1-2, 3-4, through 13-14).
        /// </summary>
        private void SetReadWriteReg_0x61_0x6F(byte[] data)
        {
            InputTextBox65.Text = converter.POLE_PAIR_GetVal(data[0]).ToString("D");
            InputTextBox66.Text = converter.FREQ_GetVal(data[1], data[2]).ToString("D");
            InputTextBox67.Text = converter.F_A_GetVal(data[3], data[4]).ToString("F6");
            InputTextBox68.Text = converter.F_B_GetVal(data[5], data[6]).ToString("F6");
            InputTextBox69.Text = converter.F_C_GetVal(data[7], data[8]).ToString("F6");
            InputTextBox70.Text = converter.DELTA_VQ_GetVal(data[9], data[10]).ToString("F6");
            InputTextBox71.Text = converter.TARGET_VQ_GetVal(data[11], data[12]).ToString("F6");
            InputTextBox72.Text = converter.FMAG_LOW_GetVal(data[13], data[14]).ToString("F6");

            OutputTextBox65.Text = ("0x" + (data[0].ToString("X2")));
            OutputTextBox66.Text = ("0x" + (((data[1] << 8) + data[2]).ToString("X4")));
            OutputTextBox67.Text = ("0x" + (((data[3] << 8) + data[4]).ToString("X4")));
            OutputTextBox68.Text = ("0x" + (((data[5] << 8) + data[6]).ToString("X4")));
            OutputTextBox69.Text = ("0x" + (((data[7] << 8) + data[8]).ToString("X4")));
            OutputTextBox70.Text = ("0x" + (((data[9] << 8) + data[10]).ToString("X4")));
            OutputTextBox71.Text = ("0x" + (((data[11] << 8) + data[12]).ToString("X4")));
            OutputTextBox72.Text = ("0x" + (((data[13] << 8) + data[14]).ToString("X4")));
        }

        /// <summary>
        /// Needs sixteen bytes, laid out as five 16-bit fields, a 24-bit field at 10-12, a single
        /// byte at 13 and a final 16-bit field at 14-15. A change to one field width shifts every
        /// index after it.
        /// </summary>
        private void SetReadWriteReg_0x70_0x7F(byte[] data)
        {
            InputTextBox73.Text = converter.F_V_GetVal(data[0], data[1]).ToString("F6");
            InputTextBox74.Text = converter.VDC_GetVal(data[2], data[3]).ToString("F6");
            InputTextBox75.Text = converter.RSENSE_GetVal(data[4], data[5]).ToString("F6");
            InputTextBox76.Text = converter.MAX_ERR_GetVal(data[6], data[7]).ToString("F6");
            InputTextBox77.Text = converter.R_STARTUP_GetVal(data[8], data[9]).ToString("F6");
            InputTextBox78.Text = converter.L_STARTUP_GetVal(data[10], data[11], data[12]).ToString("F6");
            InputTextBox79.Text = converter.MIN_DTHETA_GetVal(data[13]).ToString("F6");
            InputTextBox80.Text = converter.TIME_ADJ_GetVal(data[14], data[15]).ToString("F6");

            OutputTextBox73.Text = ("0x" + (((data[0] << 8) + data[1]).ToString("X4")));
            OutputTextBox74.Text = ("0x" + (((data[2] << 8) + data[3]).ToString("X4")));
            OutputTextBox75.Text = ("0x" + (((data[4] << 8) + data[5]).ToString("X4")));
            OutputTextBox76.Text = ("0x" + (((data[6] << 8) + data[7]).ToString("X4")));
            OutputTextBox77.Text = ("0x" + (((data[8] << 8) + data[9]).ToString("X4")));
            OutputTextBox78.Text = ("0x" + (((data[10] << 16) + (data[11] << 8) + (data[12])).ToString("X6")));
            OutputTextBox79.Text = ("0x" + (data[13].ToString("X2")));
            OutputTextBox80.Text = ("0x" + (((data[14] << 8) + data[15]).ToString("X4")));
        }
       
        /// <summary>
        /// Needs five bytes: three single-byte fields followed by a 16-bit field at indexes 3-4.
        /// </summary>
        private void SetReadWriteReg_0x93_0x97(byte[] data)
        {
            InputTextBox82.Text = converter.KU_GetVal(data[0]).ToString("D");
            InputTextBox83.Text = converter.KV_GetVal(data[1]).ToString("D");
            InputTextBox84.Text = converter.KW_GetVal(data[2]).ToString("D");
            InputTextBox85.Text = converter.R_VQ_GetVal(data[3], data[4]).ToString("F6");

            OutputTextBox82.Text = ("0x" + (data[0].ToString("X2")));
            OutputTextBox83.Text = ("0x" + (data[1].ToString("X2")));
            OutputTextBox84.Text = ("0x" + (data[2].ToString("X2")));
            OutputTextBox85.Text = ("0x" + (((data[3] << 8) + data[4]).ToString("X4")));
        }
        /// <summary>
        /// Needs three bytes, each a separate single-byte limit shown as an integer.
        /// </summary>
        private void SetReadWriteReg_0x9A_0x9C(byte[] data)
        {
            InputTextBox86.Text = converter.VBL_LMT_GetVal(data[0]).ToString("D");
            InputTextBox87.Text = converter.VBH_LMT_GetVal(data[1]).ToString("D");
            InputTextBox88.Text = converter.NTCH_LMT_GetVal(data[2]).ToString("D");

            OutputTextBox86.Text = ("0x" + (data[0].ToString("X2")));
            OutputTextBox87.Text = ("0x" + (data[1].ToString("X2")));
            OutputTextBox88.Text = ("0x" + (data[2].ToString("X2")));
        }

        /// <summary>
        /// Needs sixteen bytes, read as eight 16-bit big-endian fields that are all shown with six
        /// decimals.
        /// </summary>
        private void SetReadWriteReg_0xC0_0xCF(byte[] data)
        {
            InputTextBox89.Text = converter.TARGET_IQ_GetVal(data[0], data[1]).ToString("F6");
            InputTextBox90.Text = converter.KP_IQ_GetVal(data[2], data[3]).ToString("F6");
            InputTextBox91.Text = converter.KI_IQ_GetVal(data[4], data[5]).ToString("F6");
            InputTextBox92.Text = converter.KE_IQ_GetVal(data[6], data[7]).ToString("F6");
            InputTextBox93.Text = converter.VD_MAX_GetVal(data[8], data[9]).ToString("F6");
            InputTextBox94.Text = converter.VD_MIN_GetVal(data[10], data[11]).ToString("F6");
            InputTextBox95.Text = converter.KP_ID_GetVal(data[12], data[13]).ToString("F6");
            InputTextBox96.Text = converter.KI_ID_GetVal(data[14], data[15]).ToString("F6");

            OutputTextBox89.Text = ("0x" + (((data[0] << 8) + data[1]).ToString("X4")));
            OutputTextBox90.Text = ("0x" + (((data[2] << 8) + data[3]).ToString("X4")));
            OutputTextBox91.Text = ("0x" + (((data[4] << 8) + data[5]).ToString("X4")));
            OutputTextBox92.Text = ("0x" + (((data[6] << 8) + data[7]).ToString("X4")));
            OutputTextBox93.Text = ("0x" + (((data[8] << 8) + data[9]).ToString("X4")));
            OutputTextBox94.Text = ("0x" + (((data[10] << 8) + data[11]).ToString("X4")));
            OutputTextBox95.Text = ("0x" + (((data[12] << 8) + data[13]).ToString("X4")));
            OutputTextBox96.Text = ("0x" + (((data[14] << 8) + data[15]).ToString("X4")));
        }
        /// <summary>
        /// Same layout as the range above: sixteen bytes forming eight 16-bit fields, with input
        /// and output boxes numbered 97 to 104.
        /// </summary>
        private void SetReadWriteReg_0xD0_0xDF(byte[] data)
        {
            InputTextBox97.Text = converter.KE_ID_GetVal(data[0], data[1]).ToString("F6");
            InputTextBox98.Text = converter.IQ_MAX_GetVal(data[2], data[3]).ToString("F6");
            InputTextBox99.Text = converter.IQ_MIN_GetVal(data[4], data[5]).ToString("F6");
            InputTextBox100.Text = converter.KP_SP_GetVal(data[6], data[7]).ToString("F6");
            InputTextBox101.Text = converter.KI_SP_GetVal(data[8], data[9]).ToString("F6");
            InputTextBox102.Text = converter.KE_SP_GetVal(data[10], data[11]).ToString("F6");
            InputTextBox103.Text = converter.TARGET_ID_GetVal(data[12], data[13]).ToString("F6");
            InputTextBox104.Text = converter.IMAX_GetVal(data[14], data[15]).ToString("F6");

            OutputTextBox97.Text = ("0x" + (((data[0] << 8) + data[1]).ToString("X4")));
            OutputTextBox98.Text = ("0x" + (((data[2] << 8) + data[3]).ToString("X4")));
            OutputTextBox99.Text = ("0x" + (((data[4] << 8) + data[5]).ToString("X4")));
            OutputTextBox100.Text = ("0x" + (((data[6] << 8) + data[7]).ToString("X4")));
            OutputTextBox101.Text = ("0x" + (((data[8] << 8) + data[9]).ToString("X4")));
            OutputTextBox102.Text = ("0x" + (((data[10] << 8) + data[11]).ToString("X4")));
            OutputTextBox103.Text = ("0x" + (((data[12] << 8) + data[13]).ToString("X4")));
            OutputTextBox104.Text = ("0x" + (((data[14] << 8) + data[15]).ToString("X4")));

        }
        /// <summary>
        /// Needs eight bytes: three 16-bit fields at 0-5, then two single-byte offsets at 6 and 7.
        /// </summary>
        private void SetReadWriteReg_0xF2_0xF9(byte[] data)
        {
            InputTextBox105.Text = converter.F_DQ_GetVal(data[0], data[1]).ToString("F6");
            InputTextBox106.Text = converter.TARGET_IS2_GetVal(data[2], data[3]).ToString("F6");
            InputTextBox107.Text = converter.ISD_SPEED_GetVal(data[4], data[5]).ToString("D");
            InputTextBox108.Text = converter.HALL_OFFSET0_GetVal(data[6]).ToString("F6");
            InputTextBox109.Text = converter.HALL_OFFSET1_GetVal(data[7]).ToString("F6");

            OutputTextBox105.Text = ("0x" + (((data[0] << 8) + data[1]).ToString("X4")));
            OutputTextBox106.Text = ("0x" + (((data[2] << 8) + data[3]).ToString("X4")));
            OutputTextBox107.Text = ("0x" + (((data[4] << 8) + data[5]).ToString("X4")));
            OutputTextBox108.Text = ("0x" + (data[6].ToString("X2")));
            OutputTextBox109.Text = ("0x" + (data[7].ToString("X2")));

        }

        /// <summary>
        /// Bits 7, 6 and 5 are one-bit flags, bits 4-3 are a two-bit field, and bits 2, 1 and 0 are
        /// flags. For example, 0x9A gives indexes 1,0,0,3,0,1,0. Setting SelectedIndex from code
        /// does not raise SelectionChangeCommitted, so decoding a read value does not trigger a
        /// write. Each combo box must hold enough items for its field (two, or four for the motor
        /// setting), or the assignment throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetConfigReg(byte value)
        {
            BsStartComboBox.SelectedIndex = ((value >> 7) & 0x01);
            BsCfgComboBox.SelectedIndex = ((value >> 6) & 0x01);
            FbCfgComboBox.SelectedIndex = ((value >> 5) & 0x01);
            MotorConfigComboBox.SelectedIndex = ((value >> 3) & 0x03);
            BsShdnComboBox.SelectedIndex = ((value >> 2) & 0x01);
            Bs1EnComboBox.SelectedIndex = ((value >> 1) & 0x01);
            Bs0EnComboBox.SelectedIndex = ((value >> 0) & 0x01);

            ConfigTextBox.Text = "0x" + value.ToString("X2");
        }

        /******************************************************************
		* @brief SetModeReg
		* @param value - value to set
		******************************************************************/
        private void SetModeReg(byte value)
        {
            // Bit 2 has no control here. ModeRegComboBox_SelectionChangeCommitted writes it back
            // as zero.
            IpdModeComboBox.SelectedIndex = ((value >> 7) & 0x01);
            DirComboBox.SelectedIndex = ((value >> 6) & 0x01);
            RestartEnComboBox.SelectedIndex = ((value >> 5) & 0x01);
            OffsetCComboBox.SelectedIndex = ((value >> 4) & 0x01);
            InitRComboBox.SelectedIndex = ((value >> 3) & 0x01);
            ExtComboBox.SelectedIndex = ((value >> 1) & 0x01);
            FwEnComboBox.SelectedIndex = ((value >> 0) & 0x01);

            ModeTextBox.Text = "0x" + value.ToString("X2");
        }

        /******************************************************************
		* @brief SetRunModeReg
		* @param value - value to set
		******************************************************************/
        private void SetRunModeReg(byte value)
        {
            // Covers every bit: five one-bit flags in bits 7-3, a two-bit control mode in bits 2-1
            // and the PWM flag in bit 0. For example, 0x95 gives Ipd=1, Isd=0, Stop=0, Foc=1,
            // OpenLoop=0, ControlMode=2, PwmEn=1.
            Ipd_RunModeComboBox.SelectedIndex = ((value >> 7) & 0x01);
            Isd_RunModeComboBox.SelectedIndex = ((value >> 6) & 0x01);
            Stop_RunModeComboBox.SelectedIndex = ((value >> 5) & 0x01);
            Foc_RunModeComboBox.SelectedIndex = ((value >> 4) & 0x01);
            OpenLoop_RunModeComboBox.SelectedIndex = ((value >> 3) & 0x01);
            ControlMode_RunModeComboBox.SelectedIndex = ((value >> 1) & 0x03);
            PwmEn_RunModeComboBox.SelectedIndex = ((value >> 0) & 0x01);

            RunModeTextBox.Text = "0x" + value.ToString("X2");
        }

        /******************************************************************
		* @brief SetPortEnReg
		* @param value - value to set
		******************************************************************/
        private void SetPortEnReg(byte value)
        {
            // Only bits 7, 2, 1 and 0 are read. The hall setting is decoded from bit 2 alone,
            // while the matching handler writes bits 4, 3 and 2 together.
            DirEnComboBox.SelectedIndex = ((value >> 7) & 0x01);
            HallEnComboBox.SelectedIndex = ((value >> 2) & 0x01);
            OnEnComboBox.SelectedIndex = ((value >> 1) & 0x01);
            LedEnComboBox.SelectedIndex = ((value >> 0) & 0x01);

            PortEnTextBox.Text = "0x" + value.ToString("X2");
        }
        /******************************************************************
		* @brief SetAdConfigReg
		* @param value - value to set
		******************************************************************/
        private void SetAdConfigReg(byte value)
        {
            // Bits 4-3 are not shown. The select field uses bits 2-0, so AdSelComboBox needs eight
            // items for any value to decode.
            AdEn_ComboBox.SelectedIndex = ((value >> 7) & 0x01);
            AdRange_ComboBox.SelectedIndex = ((value >> 5) & 0x03);
            AdSelComboBox.SelectedIndex = ((value >> 0) & 0x07);
     
            AdConfigTextBox.Text = "0x" + value.ToString("X2");
        }

        private void SetModeBReg(byte value)
		{
			// Reads bits 7, 6 and 2 as flags and bits 1-0 as a two-bit mode. Bits 5-3 are ignored.
			PIpdComboBox.SelectedIndex = ((value >> 7) & 0x01);
			PIsdComboBox.SelectedIndex = ((value >> 6) & 0x01);
			ProtEnComboBox.SelectedIndex = ((value >> 2) & 0x01);
			PmodeComboBox.SelectedIndex = ((value >> 0) & 0x03);

			ModeBTextBox.Text = "0x" + value.ToString("X2");
		}

        /******************************************************************
		* @brief ConfigRegComboBox_SelectionChangeCommitted
		******************************************************************/
        private void ConfigRegComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Packs the combo indexes into the same bit positions that SetConfigReg reads. The
            // fields do not overlap while each index stays within its item count, so the additions
            // act as a bitwise OR. For example, indexes 1,0,0,3,0,1,0 give 0x80+0x18+0x02 = 0x9A.
            byte value = (byte)(BsStartComboBox.SelectedIndex << 7);
            value += (byte)(BsCfgComboBox.SelectedIndex << 6);
            value += (byte)(FbCfgComboBox.SelectedIndex << 5);
            value += (byte)(MotorConfigComboBox.SelectedIndex << 3);
            value += (byte)(BsShdnComboBox.SelectedIndex << 2);
            value += (byte)(Bs1EnComboBox.SelectedIndex << 1);
            value += (byte)(Bs0EnComboBox.SelectedIndex << 0);
            
            ConfigTextBox.Text = "0x" + value.ToString("X2");

            // Writes the single byte to register 1. The adapter's Report text is appended
            // afterwards whether or not the write succeeded.
            adapter.I2CWrite(1,new byte[] {value});
            StatusBox.AppendText(adapter.Report);
        }

        /******************************************************************
		* @brief ModeRegComboBox_SelectionChangeCommitted
		******************************************************************/
        private void ModeRegComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Bit 2 is left out, so it is always written as zero. The other bits mirror
            // SetModeReg.
            byte value = (byte)(IpdModeComboBox.SelectedIndex << 7);
            value += (byte)(DirComboBox.SelectedIndex << 6);
            value += (byte)(RestartEnComboBox.SelectedIndex << 5);
            value += (byte)(OffsetCComboBox.SelectedIndex << 4);
            value += (byte)(InitRComboBox.SelectedIndex << 3);
            value += (byte)(ExtComboBox.SelectedIndex << 1);
            value += (byte)(FwEnComboBox.SelectedIndex << 0);
           

            ModeTextBox.Text = "0x" + value.ToString("X2");

            // The mode byte goes to register 2.
            adapter.I2CWrite(2,new byte[] {value});
            StatusBox.AppendText(adapter.Report);
        }

        /******************************************************************
		* @brief RunModeRegComboBox_SelectionChangeCommitted
		******************************************************************/
        private void RunModeRegComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Uses the same layout as SetRunModeReg. For example, Ipd=1, Foc=1, ControlMode=2 and
            // PwmEn=1 give 0x80+0x10+0x04+0x01 = 0x95.
            byte value = (byte)(Ipd_RunModeComboBox.SelectedIndex << 7);
            value += (byte)(Isd_RunModeComboBox.SelectedIndex << 6);
            value += (byte)(Stop_RunModeComboBox.SelectedIndex << 5);
            value += (byte)(Foc_RunModeComboBox.SelectedIndex << 4);
            value += (byte)(OpenLoop_RunModeComboBox.SelectedIndex << 3);
            value += (byte)(ControlMode_RunModeComboBox.SelectedIndex << 1);
            value += (byte)(PwmEn_RunModeComboBox.SelectedIndex << 0);

            RunModeTextBox.Text = "0x" + value.ToString("X2");

            // The local `motor` copy differs from the byte that is sent: bit 5 is cleared and bit
            // 0 is set. For example, 0x30 becomes (0x30 & ~0x20) | 0x01 = 0x11, while register 3
            // still receives 0x30.
            motor.RunMode = (byte)((value & ~0x20) | 0x01);  /* Never allow full stop status */
            adapter.I2CWrite(3, new byte[] { value });
            StatusBox.AppendText(adapter.Report);
        }

        /******************************************************************
		* @brief PortEnRegComboBox_SelectionChangeCommitted
		******************************************************************/
        private void PortEnRegComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte hall;
            byte value;

            // Turning hall on sets bits 4, 3 and 2 together (0x1C), not a single bit. For example,
            // Dir=1, Hall=1, On=0 and Led=1 give 0x80+0x1C+0x01 = 0x9D.
            hall = (byte)(HallEnComboBox.SelectedIndex == 1 ? 0x1C:0);
            value = (byte)(DirEnComboBox.SelectedIndex << 7);
            value += hall;
            value += (byte)(OnEnComboBox.SelectedIndex << 1);
            value += (byte)(LedEnComboBox.SelectedIndex << 0);

            PortEnTextBox.Text = "0x" + value.ToString("X2");

            // The port enable byte is written to register 11.
            adapter.I2CWrite(11, new byte[] { value });
            StatusBox.AppendText(adapter.Report);
        }
        /******************************************************************
		* @brief AdConfigRegComboBox_SelectionChangeCommitted
		******************************************************************/
		private void AdConfigRegComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // For example, AdEn=1, Range=2 and Sel=5 give 0x80+0x40+0x05 = 0xC5. Bits 4-3 are
            // always written as zero.
            byte value = (byte)(AdEn_ComboBox.SelectedIndex << 7);
            value += (byte)(AdRange_ComboBox.SelectedIndex << 5);
            value += (byte)(AdSelComboBox.SelectedIndex << 0);
          

            AdConfigTextBox.Text = "0x" + value.ToString("X2");

        

            // The AD configuration byte is written to register 20.
            adapter.I2CWrite(20, new byte[] { value });
            StatusBox.AppendText(adapter.Report);


        }

        private void ModeBRegComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Packs bits 7, 6, 2 and 1-0 to match SetModeBReg. Bits 5-3 are written as zero.
			byte value = (byte)(PIpdComboBox.SelectedIndex << 7);
			value += (byte)(PIsdComboBox.SelectedIndex << 6);
			value += (byte)(ProtEnComboBox.SelectedIndex << 2);
			value += (byte)(PmodeComboBox.SelectedIndex << 0);
			
			ModeBTextBox.Text = "0x" + value.ToString("X2");

			// The ModeB byte is written to register 146.
			adapter.I2CWrite(146, new byte[] { value });
			StatusBox.AppendText(adapter.Report);
		}

		/******************************************************************
		* @brief ManualI2CReadButton_Click
		******************************************************************/
		private void ManualI2CReadButton_Click(object sender, EventArgs e)
        {
            byte regAddr;
            int numOfBytes = 0;

            try
            {
                // The address is parsed as hex. Empty or non-hex text and values above FF throw,
                // are caught, and end the click before anything is read.
                regAddr = Convert.ToByte(ManualI2CReadAddrTextBox.Text,16);
            }
            catch
            {
                StatusBox.AppendText("Invalid register address\r\n\r\n");
                return;
            }
            
            try
            {
                // The byte count is parsed as decimal, unlike the hex address, so "10" requests
                // ten bytes.
                numOfBytes = Convert.ToInt32(NumOfBytesToReadTextBox.Text, 10);
            }
            catch
            {
                StatusBox.AppendText("Invalid number of bytes to read\r\n\r\n");
                return;
            }
            // Reads are capped at sixteen bytes. A negative count is rejected, and zero reads
            // nothing.
            if (numOfBytes < 0)
            {
                StatusBox.AppendText("Invalid number of bytes to read\r\n\r\n");
                return;
            }
            if (numOfBytes > 16)
            {
                numOfBytes = 16;
                StatusBox.AppendText("Max read length is 16\r\n");
            }

            // A count of zero makes an empty buffer, and the read is still issued with length
            // zero.
            byte[] data = new byte[numOfBytes];

            // The cast to byte is exact because the count has already been capped at 16.
            if (adapter.I2CRead(regAddr, (byte)numOfBytes, data))
            {

                // The data box is cleared only after a successful read, so on failure it keeps the
                // earlier result. Bytes are shown as hex pairs separated by spaces, such as "0A 1F
                // ".
                ManualI2CReadDataTextBox.Clear();

                for(int i = 0; i < numOfBytes; i++)
                {
                    ManualI2CReadDataTextBox.AppendText(data[i].ToString("X2") + " ");
                }

                StatusBox.AppendText(adapter.Report);
            }
            else
            {
                // On failure only a fixed message is appended, not the adapter's Report.
                StatusBox.AppendText("Read failed.\r\n");
            }
        }

        /******************************************************************
		* @brief ManualI2CReadClearButton_Click
		******************************************************************/
        private void ManualI2CReadClearButton_Click(object sender, EventArgs e)
        {
            ManualI2CReadAddrTextBox.Clear();
            ManualI2CReadDataTextBox.Clear();
        }

        /******************************************************************
		* @brief ManualI2CWriteButton_Click
		******************************************************************/
        private void ManualI2CWriteButton_Click(object sender, EventArgs e)
        {
            // Holds the character count cast to byte, not a byte count. It is used only to test
            // for an even length, and because 256 is even the parity still matches the text
            // length.
            byte numOfBytes = (byte)ManualI2CWriteDataTextBox.TextLength;
            byte regAddr;

            try
            {
                // The address is parsed as hex. Any parse failure, including values above FF,
                // reports an error and skips the write.
                regAddr = Convert.ToByte(ManualI2CWriteAddrTextBox.Text, 16);
            }
            catch
            {
                StatusBox.AppendText("Invalid register address\r\n\r\n");
                return;
            }

            // The data must be hex digit pairs with no separators. For example, "1A2B" becomes
            // {0x1A, 0x2B}, while "1A 2B" has five characters and is not written. Empty text is
            // even, so an empty array is written.
            if ((numOfBytes%2) == 0)
            {
                byte[] data = new byte[ManualI2CWriteDataTextBox.TextLength / 2];

                // Steps two characters at a time. Entry i/2 of the array gets the pair starting at
                // character i.
                for (int i = 0; i < ManualI2CWriteDataTextBox.TextLength; i += 2)
                {
                    // A non-hex pair is reported and nothing is written. Converting through
                    // UInt16 and casting keeps only the low byte, which is exact for two hex
                    // digits.
                    try
                    {
                        data[i/2] = (byte)Convert.ToUInt16(ManualI2CWriteDataTextBox.Text.Substring(i, 2), 16);
                    }
                    catch
                    {
                        StatusBox.AppendText("Invalid data to write\r\n\r\n");
                        return;
                    }
                }
                adapter.I2CWrite(regAddr, data);                
            }
            // Runs even when an odd length skipped the write, so in that case the box shows
            // whatever Report already holds.
            StatusBox.AppendText(adapter.Report);
        }

        /******************************************************************
		* @brief ManualI2CWriteClearButton_Click
		******************************************************************/
        private void ManualI2CWriteClearButton_Click(object sender, EventArgs e)
        {
            ManualI2CWriteAddrTextBox.Clear();
            ManualI2CWriteDataTextBox.Clear();
        }

        /******************************************************************
		* @brief UpdateMemoryPanel
		******************************************************************/
        private void UpdateMemoryPanel()
        {
            // One sixteen-byte buffer is reused for every row. A read shorter than sixteen bytes
            // leaves the tail holding whatever the buffer had before.
            byte[] memValues = new byte[16];

            // Reads the ten registers from 240 upward first and copies all sixteen buffer bytes
            // into row 15. Cells 10 to 15 of that row stand for registers 250 to 255, which the
            // loop below never overwrites, so they keep the values written here.
            if(!adapter.I2CRead(240, 10, memValues ))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }

            //Update page info
            for(int i = 0; i < 16; i++)
            {
                MemoryGrid[15][i].Text = memValues[i].ToString("X2");
            }

            // The loop covers all sixteen rows; row 15 reads its ten registers in case 15 below.
            for (int i = 0; i < 16; i++)
            {
                // Each row i starts at register 16*i. Rows 11 and 15 read fewer bytes because
                // their last registers (190-191 and 250-255) are exactly the ones excluded below.
                switch (i)
                {
                    case 11:
                        // Row 11 reads fourteen bytes, registers 176 to 189. Any failed read
                        // returns at once, so rows already filled stay updated and later rows keep
                        // their old text.
                        if (!adapter.I2CRead((byte)(16 * i), 14, memValues))
                        {
                            StatusBox.AppendText("Failed to update regs\r\n");
                            return;
                        }
                        break;
                    case 15:
                        if (!adapter.I2CRead((byte)(16 * i), 10, memValues))
                        {
                            StatusBox.AppendText("Failed to update regs\r\n");
                            return;
                        }
                        break;
                    default:
                        // Every other row reads all sixteen registers. For i = 15 the start
                        // address is 240, which still fits in a byte.
                        if (!adapter.I2CRead((byte)(16 * i), 16, memValues))
                        {
                            StatusBox.AppendText("Failed to update regs\r\n");
                            return;
                        }
                        break;
                }

                for (int j = 0; j < 16; j++)
                {
                    // Rebuilds the absolute register number, from 0 to 255, so it always fits in a
                    // byte. For example, i=11 and j=14 give 190, the first excluded register.
                    byte reg = (byte)(16 * i + j);
                    switch (reg)
                    {
                        // These registers are never copied into the grid.
                        case 190:   //read LSB
                        case 191:   //read MSB
                        case 250:   //write LSB
                        case 251:   //write MSB
                        case 252:   //Fault register
                        case 253:   //Watchdog
                        case 254:   //memory page
                        case 255:   //current page (duplicated)
                            break;

                        default:    //normal registers
                            // Cell j of row i takes buffer byte j. MemoryGrid must therefore have
                            // sixteen rows of sixteen cells.
                            MemoryGrid[i][j].Text = memValues[j].ToString("X2");
                            break;
                    }
                }
            }
        }
    }
}
