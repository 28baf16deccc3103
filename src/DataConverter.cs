/*
 * Converts between raw byte fields and scaled numeric values, in both directions. Each GetVal
 * method puts its bytes together with the first argument as the most significant byte. It then
 * divides by a fixed scale, adds an offset, or treats the top half of the range as negative. Each
 * GetHex method undoes one of those scales: it multiplies, rounds to the nearest integer with
 * midpoints moved away from zero, and returns an int. The class keeps no state, so methods can be
 * called in any order and a decode can be paired with its encode using the same constants.
 */
using System;

namespace TALNETRA
{
    /// <summary>
    /// Has no fields, so a single instance can be shared freely; every result depends only on the
    /// arguments passed in.
    /// </summary>
    class DataConverter
    {
        #region System Parameters
        /// <summary>
        /// Identity decoder: the byte comes back unchanged as an int in the range 0 to 255, so
        /// stored values and displayed values are the same number.
        /// </summary>
        public int ONOFF_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int OFF_WIDTH_GetVal(byte byte1)
        {
            return byte1;
        }

        public int PWM_PERIOD_GetVal(byte byte1)
        {
            return byte1;
        }
        #endregion

        #region Measurement
        /// <summary>
        /// Divides by 2^10, so each step is 1/1024. A stored 255 gives about 0.249 and 0 gives 0.0;
        /// the result never reaches 0.25.
        /// </summary>
        public double DELTA_ID_GetVal(byte byte1)
        {
            return (double)byte1/Math.Pow(2, 10);
        }

        /// <summary>
        /// Joins three bytes into a 24-bit value, byte1 highest. The d suffix makes the division
        /// floating point, so no fraction is lost. Example: 0x01,0x00,0x00 is 65536, which gives
        /// about 0.125.
        /// </summary>
        public double L_VQ_GetVal(byte byte1, byte byte2, byte byte3)
        {
            return ((byte1 << 16) + (byte2 << 8) + byte3) / 522848d;
        }

        /// <summary>
        /// Joins two bytes into 0..65535 and divides by 0xFFFF, so the full range maps exactly onto
        /// 0.0..1.0. 0xFFFF gives 1.0 and 0x8000 gives about 0.50001.
        /// </summary>
        public double DA3_GetVal (byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 0xFFFF;
        }

        public int AD_CONFIG_GetVal(byte byte1)
        {
            return byte1;
        }

        /// <summary>
        /// Reads the byte as a fraction of 256, giving 0.0 up to 255/256. A stored 128 gives 0.5.
        /// </summary>
        public double TARGETID_MAX_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same fraction of 256, plus a fixed 0.0038, so even a stored 0 decodes to 0.0038.
        /// Example: 128 gives 0.5038 and 255 gives about 0.99989. VS2_MAX2_GetHex takes the offset
        /// back off.
        /// </summary>
        public double VS2_MAX2_GetVal(byte byte1)
        {
            return (double)byte1 / 256 + 0.0038;
        }

        /// <summary>
        /// Same offset-and-fraction decoding as VS2_MAX2_GetVal.
        /// </summary>
        public double VS2_MAX1_GetVal(byte byte1)
        {
            return (double)byte1 / 256 + 0.0038;
        }

        /// <summary>
        /// Same offset-and-fraction decoding as VS2_MAX2_GetVal.
        /// </summary>
        public double VS2_MAX0_GetVal(byte byte1)
        {
            return (double)byte1 / 256 + 0.0038;
        }

        /// <summary>
        /// Same offset-and-fraction decoding as VS2_MAX2_GetVal.
        /// </summary>
        public double IS2_MAX_GetVal(byte byte1)
        {
            return (double)byte1 / 256 + 0.0038;
        }

        /// <summary>
        /// The caller supplies the ratio, and the byte counts in 1/128 steps of it. Example: 64
        /// with v_ratio 2.0 gives 1.0. The same ratio has to be passed to VB0_GetHex to get the
        /// byte back.
        /// </summary>
        public double VB0_GetVal(byte byte1, double v_ratio)
        {
            return byte1 * v_ratio / 128;
        }

        /// <summary>
        /// Selector values are passed through unchanged; only DA1_SEL_GetHex limits them on the way
        /// back.
        /// </summary>
        public int DA1_SEL_GetVal(byte byte1)
        {
            return byte1;
        }

        public int DA2_SEL_GetVal(byte byte1)
        {
            return byte1;
        }

        public int DA3_SEL_GetVal(byte byte1)
        {
            return byte1;
        }
        #endregion

        #region Motor Open-Loop Start Up
        /// <summary>
        /// Open-loop timing fields from here through OFF_TIME are all stored as plain counts 0..255
        /// and decoded without scaling.
        /// </summary>
        public int LOCK_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        /// <summary>
        /// Fraction of 256, the same scale as DUTY_MIN and the VQM start and ramp fields. A stored
        /// 64 gives 0.25.
        /// </summary>
        public double PARK_PWM_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        public int ISD_TIME1_GetVal(byte byte1)
        {
            return byte1;
        }

        public int ISD_TIME2_GetVal(byte byte1)
        {
            return byte1;
        }

        public int STARTUP_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int OL_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int VQ_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int FT_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int SP_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int IPD_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        public int OFF_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        /// <summary>
        /// Fraction of 256; 192 gives 0.75.
        /// </summary>
        public double DUTY_MIN_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        public int OC_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        /// <summary>
        /// Fraction of 256; 32 gives 0.125.
        /// </summary>
        public double VQM_START_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Fraction of 256, like VQM_START.
        /// </summary>
        public double VQM_RAMP_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        public int VQM_TIME_GetVal(byte byte1)
        {
            return byte1;
        }

        /// <summary>
        /// Spreads 256 steps over a full 360 degrees, so each step is 1.40625 degrees. A stored 64
        /// gives 90.0 and 255 gives 358.59375.
        /// </summary>
        public double HALL_RANGE_GetVal(byte byte1)
        {
            return (double)byte1 * 360 / 256;
        }
        #endregion

        #region Hall Sensor / MTPA
        /// <summary>
        /// Plain fraction of 256, with no sign. Only the ID partner of each MTPA pair is signed.
        /// </summary>
        public double MTPA0_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Sign-magnitude decoding. Bytes above 128 count as negative, with a magnitude of the byte
        /// minus 128. Example: 133 gives -5/128 = -0.0390625. Exactly 128 is not above 128, so it
        /// stays positive and gives +1.0. 255 gives -127/128.
        /// </summary>
        public double MTPA0_ID_GetVal(byte byte1)
        {
            int temp;

            // The test is strictly greater than, which is why 128 decodes to +1.0 and not to a
            // negative zero.
            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            // Dividing by 128 means each step is 1/128 for both signs.
            return (double)temp / 128;
        }

        public double MTPA1_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA1_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }

        public double MTPA2_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA2_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }

        public double MTPA3_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA3_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }

        public double MTPA4_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA4_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }

        public double MTPA5_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA5_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }

        public double MTPA6_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA6_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }

        public double MTPA7_IQ_GetVal(byte byte1)
        {
            return (double)byte1 / 256;
        }

        /// <summary>
        /// Same sign-magnitude decoding as MTPA0_ID_GetVal.
        /// </summary>
        public double MTPA7_ID_GetVal(byte byte1)
        {
            int temp;

            if (byte1 > 128)
            {
                temp = (byte1 - 128);
                temp = temp * -1;
            }
            else
            {
                temp = byte1;
            }

            return (double)temp / 128;
        }
        #endregion

        #region Motor Closed-Loop Start Up
        /// <summary>
        /// Spreads 65536 steps over 360 degrees. Example: 0x40,0x00 is 16384, which gives 90.0. The
        /// largest value, 0xFFFF, gives just under 360.
        /// </summary>
        public double THETA_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) * 360 / Math.Pow(2, 16);
        }

        /// <summary>
        /// Raw 16-bit count, byte1 high. Example: 0x12,0x34 gives 4660.
        /// </summary>
        public int START_SPEED_GetVal(byte byte1, byte byte2)
        {
            return (byte1 << 8) + byte2;
        }

        public int END_SPEED_GetVal(byte byte1, byte byte2)
        {
            return (byte1 << 8) + byte2;
        }

        /// <summary>
        /// 16-bit sign-magnitude. Totals above 32768 become negative, with a magnitude of the total
        /// minus 32768. Example: 0x80,0x10 is 32784, which gives -16/128 = -0.125. Exactly 32768
        /// stays positive and gives 256.0.
        /// </summary>
        public double A1_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 128;
        }

        /// <summary>
        /// Same sign-magnitude rule as A1, with finer 1/2048 steps. 0x08,0x00 gives 1.0 and
        /// 0x88,0x00 gives -1.0.
        /// </summary>
        public double A2_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 2048;
        }

        /// <summary>
        /// Divides by 65536, not 65535, so the top value 0xFFFF gives 65535/65536, just under 1.0.
        /// 0x40,0x00 gives 0.25.
        /// </summary>
        public double START_VQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }
        #endregion

        #region Motor Parameters
        /// <summary>
        /// Joins four bytes, byte1 highest, and divides by 2^17. Example: 0x00,0x02,0x00,0x00 is
        /// 131072, which gives 1.0.
        /// </summary>
        public double KINV_GetVal(byte byte1, byte byte2, byte byte3, byte byte4)
        {
            return (double)((byte1 << 24) + (byte2 << 16) + (byte3 << 8) + byte4) / 131072;
        }
        #endregion

        #region Closed Loop Control
        /// <summary>
        /// Unsigned fraction of 65536, like START_VQ.
        /// </summary>
        public double VQ_MAX_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Signed with the same 32768 threshold as A1, scaled so the magnitude reaches 1.0.
        /// Example: 0x40,0x00 gives 0.5, and 0xC0,0x00 (49152) gives -16384/32768 = -0.5.
        /// </summary>
        public double VQ_MIN_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 32768;
        }

        /// <summary>
        /// Steps of 1/64. 0x01,0x00 (256) gives 4.0.
        /// </summary>
        public double V_RATIO_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 64;
        }

        /// <summary>
        /// Unsigned fraction of 65536.
        /// </summary>
        public double TARGET_POWER_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Quarter steps. A raw 10 gives 2.5.
        /// </summary>
        public double SPEED_CONSTANT_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 4;
        }

        public int TARGET_SPEED_GetVal(byte byte1, byte byte2)
        {
            return  (byte1 << 8) + byte2;
        }

        /// <summary>
        /// Steps of 1/1024. 0x04,0x00 gives 1.0, the same scale as R_STARTUP and R_VQ.
        /// </summary>
        public double R_FOC_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 1024;
        }

        /// <summary>
        /// 24-bit value divided by 2^19. 0x08,0x00,0x00 (524288) gives 1.0. L_STARTUP uses the same
        /// scale.
        /// </summary>
        public double L_FOC_GetVal(byte byte1, byte byte2, byte byte3)
        {
            return ((byte1 << 16) + (byte2 << 8) + byte3) / 524288d;
        }

        /// <summary>
        /// Stored as a plain count.
        /// </summary>
        public int POLE_PAIR_GetVal(byte byte1)
        {
            return byte1;
        }

        public int FREQ_GetVal(byte byte1, byte byte2)
        {
            return (byte1 << 8) + byte2;
        }

        /// <summary>
        /// F_A, F_B, F_C, DELTA_VQ, TARGET_VQ, F_V and RSENSE all use the same unsigned fraction of
        /// 65536.
        /// </summary>
        public double F_A_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        public double F_B_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        public double F_C_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        public double DELTA_VQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        public double TARGET_VQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Steps of 1/512. 0x02,0x00 gives 1.0.
        /// </summary>
        public double FMAG_LOW_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 512;
        }

        public double F_V_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Steps of 1/64, like V_RATIO. 0x18,0x00 (6144) gives 96.0.
        /// </summary>
        public double VDC_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 64;
        }

        public double RSENSE_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Steps of 1/256, so byte1 is the whole part and byte2 the fraction. 0x01,0x80 gives 1.5.
        /// </summary>
        public double MAX_ERR_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 256;
        }

        /// <summary>
        /// Same 1/1024 scale as R_FOC.
        /// </summary>
        public double R_STARTUP_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 1024;
        }

        /// <summary>
        /// Same 24-bit, 2^19 scale as L_FOC.
        /// </summary>
        public double L_STARTUP_GetVal(byte byte1, byte byte2, byte byte3)
        {
            return ((byte1 << 16) + (byte2 << 8) + byte3) / 524288d;
        }

        /// <summary>
        /// Spreads 256 steps over half a turn, 0.703125 degrees each. 128 gives 90.0.
        /// </summary>
        public double MIN_DTHETA_GetVal(byte byte1)
        {
            return (double)byte1 * 180 / 256;
        }

        /// <summary>
        /// Signed with the same 32768 threshold as A1, in 1/8192 steps. 0x20,0x00 gives 1.0 and
        /// 0xA0,0x00 (40960) gives -1.0.
        /// </summary>
        public double TIME_ADJ_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 8192;
        }

        #endregion

        #region Operating Mode
        /// <summary>
        /// KU, KV and KW are plain counts.
        /// </summary>
        public int KU_GetVal(byte byte1)
        {
            return byte1;
        }

        public int KV_GetVal(byte byte1)
        {
            return byte1;
        }

        public int KW_GetVal(byte byte1)
        {
            return byte1;
        }
        #endregion

        #region Constant Voltage Mode
        /// <summary>
        /// Steps of 1/1024, like R_FOC.
        /// </summary>
        public double R_VQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 1024;
        }
        #endregion

        #region Dutycycle Mode
        /// <summary>
        /// The limits VBL, VBH and NTCH decode unchanged. Their GetHex methods also accept
        /// fractions below 1.
        /// </summary>
        public int VBL_LMT_GetVal(byte byte1)
        {
            return byte1;
        }

        public int VBH_LMT_GetVal(byte byte1)
        {
            return byte1;
        }

        public int NTCH_LMT_GetVal(byte byte1)
        {
            return byte1;
        }
        #endregion

        #region Current Mode
        /// <summary>
        /// Signed with the same 32768 threshold, as a fraction of 32768. 0x80,0x00 stays +1.0, and
        /// 0xC0,0x00 gives -0.5.
        /// </summary>
        public double TARGET_IQ_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 32768;
        }

        /// <summary>
        /// The gain fields KP, KI and KE use steps of 1/16384. 0x40,0x00 gives 1.0 and 0xFFFF gives
        /// about 3.99994.
        /// </summary>
        public double KP_IQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        /// <summary>
        /// Same 1/16384 gain scale as KP_IQ.
        /// </summary>
        public double KI_IQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        /// <summary>
        /// Same 1/16384 gain scale as KP_IQ.
        /// </summary>
        public double KE_IQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        /// <summary>
        /// Unsigned fraction of 65536, while the VD_MIN partner below is signed.
        /// </summary>
        public double VD_MAX_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Signed, as a fraction of 32768, with the same decoding as TARGET_IQ.
        /// </summary>
        public double VD_MIN_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 32768;
        }
        #endregion

        #region Conversion Speed Control Mode
        /// <summary>
        /// Same 1/16384 gain scale as KP_IQ.
        /// </summary>
        public double KP_ID_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        public double KI_ID_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        public double KE_ID_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        /// <summary>
        /// Unsigned fraction of 65536.
        /// </summary>
        public double IQ_MAX_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Signed, as a fraction of 32768, with the same decoding as TARGET_IQ.
        /// </summary>
        public double IQ_MIN_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 32768;
        }

        /// <summary>
        /// Same 1/16384 gain scale as KP_IQ.
        /// </summary>
        public double KP_SP_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        public double KI_SP_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        public double KE_SP_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        /// <summary>
        /// Signed, as a fraction of 32768, with the same decoding as TARGET_IQ.
        /// </summary>
        public double TARGET_ID_GetVal(byte byte1, byte byte2)
        {
            int temp;

            if (((byte1 << 8) + byte2) > 32768)
            {
                temp = ((byte1 << 8) + byte2) - 32768;
                temp = temp * -1;
            }
            else
            {
                temp = (byte1 << 8) + byte2;
            }

            return (double)temp / 32768;
        }

        /// <summary>
        /// Steps of 1/16384, so 0x40,0x00 gives 1.0.
        /// </summary>
        public double IMAX_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 16384;
        }

        /// <summary>
        /// Unsigned fraction of 65536.
        /// </summary>
        public double F_DQ_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        public double TARGET_IS2_GetVal(byte byte1, byte byte2)
        {
            return (double)((byte1 << 8) + byte2) / 65536;
        }

        /// <summary>
        /// Raw 16-bit count, like START_SPEED.
        /// </summary>
        public int ISD_SPEED_GetVal(byte byte1, byte byte2)
        {
            return (byte1 << 8) + byte2;
        }
        #endregion

        #region Hall Sensor Parameter
        /// <summary>
        /// Same 360/256 degree scale as HALL_RANGE. 128 gives 180.0.
        /// </summary>
        public double HALL_OFFSET0_GetVal(byte byte1)
        {
            return (double)byte1 * 360 / 256;
        }

        /// <summary>
        /// Same degree scale as HALL_OFFSET0.
        /// </summary>
        public double HALL_OFFSET1_GetVal(byte byte1)
        {
            return (double)byte1 * 360 / 256;
        }
        #endregion

        #region Conversion Back to HEX
        /// <summary>
        /// Takes a byte, not a double, so the value is already in range and comes back unchanged.
        /// </summary>
        public int ONOFF_TIME_GetHex(byte value)
        {
            return value;
        }

        public int OFF_WIDTH_GetHex(byte value)
        {
            return value;
        }

        public int PWM_PERIOD_GetHex(byte value)
        {
            return value;
        }

        /// <summary>
        /// Undoes DELTA_ID_GetVal by multiplying by 1024. AwayFromZero sends midpoints up in size:
        /// an input giving 2.5 becomes 3, and -2.5 becomes -3, where the default rounding would
        /// give 2. Example: 0.1 gives 102.4, which becomes 102.
        /// </summary>
        public int DELTA_ID_GetHex(double value)
        {
            return (int)Math.Round(value * Math.Pow(2,10), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Uses the same constant as L_VQ_GetVal, so decoding the result gives back the input to
        /// within one step.
        /// </summary>
        public int L_VQ_GetHex(double value)
        {
            return (int)Math.Round(value * 522848, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 1.0 gives 65535 and 0.5 gives 32767.5, which rounds to 32768.
        /// </summary>
        public int DA3_GetHex(double value)
        {
            return (int)Math.Round(value * 0xFFFF, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Only rounds; the numeric value and the stored value are the same.
        /// </summary>
        public int AD_CONFIG_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int TARGETID_MAX_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Takes the 0.0038 offset off before scaling, in the reverse order of decoding. 0.5038
        /// gives 128 and 0.0038 gives 0.
        /// </summary>
        public int VS2_MAX2_GetHex(double value)
        {
            return (int)Math.Round((value - 0.0038) * 256, MidpointRounding.AwayFromZero);
        }

        public int VS2_MAX1_GetHex(double value)
        {
            return (int)Math.Round((value - 0.0038) * 256, MidpointRounding.AwayFromZero);
        }

        public int VS2_MAX0_GetHex(double value)
        {
            return (int)Math.Round((value - 0.0038) * 256, MidpointRounding.AwayFromZero);
        }

        public int IS2_MAX_GetHex(double value)
        {
            return (int)Math.Round((value - 0.0038) * 256, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Reverses VB0_GetVal with the ratio the caller passes. Example: 1.0 with v_ratio 2.0
        /// gives 64.
        /// </summary>
        public int VB0_GetHex(double value, double v_ratio)
        {
            return (int)Math.Round(value * 128 / v_ratio, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Limits the input to 0..31 before rounding; 0x1F is 31. Example: 40 gives 31, -3 gives 0,
        /// and 30.6 gives 31.
        /// </summary>
        public int DA1_SEL_GetHex(double value)
        {
            if (value > 31)
            {
                value = 0x1F;
            }
            else if (value < 0)
            {
                value = 0;
            }
            
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int DA2_SEL_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int DA3_SEL_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Motor Open-Loop Start Up
        /// <summary>
        /// Open-loop time fields only round to the nearest count. 7.5 becomes 8.
        /// </summary>
        public int LOCK_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 0.5 gives 128. Same fraction-of-256 scale as DUTY_MIN and VQM_START.
        /// </summary>
        public int PARK_PWM_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int ISD_TIME1_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int ISD_TIME2_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int STARTUP_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int OL_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int VQ_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int FT_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int SP_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int IPD_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int OFF_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 0.75 gives 192.
        /// </summary>
        public int DUTY_MIN_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int OC_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int VQM_START_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int VQM_RAMP_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int VQM_TIME_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Reverses HALL_RANGE_GetVal. 90 gives 64, and 100 gives 71.11, which rounds to 71.
        /// </summary>
        public int HALL_RANGE_GetHex(double value)
        {
            return (int)Math.Round(value * 256 / 360, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Motor Close-Loop Start Up
        /// <summary>
        /// Multiplies by 256. 0.5 gives 128.
        /// </summary>
        public int MTPA0_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Multiplies by 128 and rounds. For inputs from 0 to 1.0 this is the byte that
        /// MTPA0_ID_GetVal maps back. Example: 0.25 gives 32.
        /// </summary>
        public int MTPA0_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA1_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA1_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA2_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA2_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA3_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA3_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA4_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA4_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA5_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA5_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA6_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA6_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        public int MTPA7_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        public int MTPA7_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Angles at or below 0, and at or above 360, become 0 before scaling. Example: 90 gives
        /// 16384, and 359 gives about 65353.96, which rounds to 65354.
        /// </summary>
        public int THETA_GetHex(double value)
        {
            if (value >= 360 || value <= 0)
            {
                value = 0;
            }

            return (int)Math.Round(value * Math.Pow(2, 16) / 360, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Speeds only round to whole counts.
        /// </summary>
        public int START_SPEED_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int END_SPEED_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Multiplies by 128. 1.5 gives 192.
        /// </summary>
        public int A1_GetHex(double value)
        {
            return (int)Math.Round(value * 128, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Multiplies by 2048. 1.0 gives 2048.
        /// </summary>
        public int A2_GetHex(double value)
        {
            return (int)Math.Round(value * 2048, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Multiplies by 65536, the same denominator as START_VQ_GetVal. 0.25 gives 16384.
        /// </summary>
        public int START_VQ_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Motor Parameters
        /// <summary>
        /// 1.0 gives 131072, the inverse of the 2^17 scale.
        /// </summary>
        public int KINV_GetHex(double value)
        {
            return (int)Math.Round(value * 131072, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Closed Loop Control
        public int VQ_MAX_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Scaled by 32768 to match VQ_MIN_GetVal. 0.5 gives 16384.
        /// </summary>
        public int VQ_MIN_GetHex(double value)
        {
            return (int)Math.Round(value * 32768, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 4.0 gives 256.
        /// </summary>
        public int V_RATIO_GetHex(double value)
        {
            return (int)Math.Round(value * 64, MidpointRounding.AwayFromZero);
        }

        public int TARGET_POWER_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Quarter steps. 2.5 gives 10, and 2.6 gives 10.4, which rounds to 10.
        /// </summary>
        public int SPEED_CONSTANT_GetHex(double value)
        {
            return (int)Math.Round(value * 4, MidpointRounding.AwayFromZero);
        }

        public int TARGET_SPEED_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 1.0 gives 1024.
        /// </summary>
        public int R_FOC_GetHex(double value)
        {
            return (int)Math.Round(value * 1024, MidpointRounding.AwayFromZero);
        }
        
        /// <summary>
        /// 1.0 gives 524288, the inverse of the 2^19 scale.
        /// </summary>
        public int L_FOC_GetHex(double value)
        {
            return (int)Math.Round(value * 524288, MidpointRounding.AwayFromZero);
        }

        public int POLE_PAIR_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int FREQ_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The fraction-of-65536 fields all multiply by 65536. 0.5 gives 32768.
        /// </summary>
        public int F_A_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        public int F_B_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        public int F_C_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        public int DELTA_VQ_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        public int TARGET_VQ_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 1.0 gives 512.
        /// </summary>
        public int FMAG_LOW_GetHex(double value)
        {
            return (int)Math.Round(value * 512, MidpointRounding.AwayFromZero);
        }

        public int F_V_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 96.0 gives 6144.
        /// </summary>
        public int VDC_GetHex(double value)
        {
            return (int)Math.Round(value * 64, MidpointRounding.AwayFromZero);
        }

        public int RSENSE_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 1.5 gives 384.
        /// </summary>
        public int MAX_ERR_GetHex(double value)
        {
            return (int)Math.Round(value * 256, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same 1024 scale as R_FOC_GetHex.
        /// </summary>
        public int R_STARTUP_GetHex(double value)
        {
            return (int)Math.Round(value * 1024, MidpointRounding.AwayFromZero);
        }

        public int L_STARTUP_GetHex(double value)
        {
            return (int)Math.Round(value * 524288, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Reverses the half-turn scale. 90 gives 128.
        /// </summary>
        public int MIN_DTHETA_GetHex(double value)
        {
            return (int)Math.Round(value * 256 / 180, MidpointRounding.AwayFromZero);
        }
        
        /// <summary>
        /// 1.0 gives 8192.
        /// </summary>
        public int TIME_ADJ_GetHex(double value)
        {
            return (int)Math.Round(value * 8192, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Operating Mode
        /// <summary>
        /// Plain counts only round.
        /// </summary>
        public int KU_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int KV_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public int KW_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Constant Voltage Mode
        /// <summary>
        /// 1.0 gives 1024.
        /// </summary>
        public int R_VQ_GetHex(double value)
        {
            return (int)Math.Round(value * 1024, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Dutycycle Mode
        /// <summary>
        /// Inputs above 255 become 255. Inputs below 1 are read as a fraction of 255 and rounded:
        /// 0.5 gives 127.5, which becomes 128. Inputs from 1 to 255 are kept as they are, and the
        /// final int cast cuts off any fraction, so 100.7 gives 100.
        /// </summary>
        public int VBL_LMT_GetHex(double value)
        {
            if (value > 255)
            {
                value = 255;
            }
            else if (value < 1)
            {
                value = Math.Round(value * 255, MidpointRounding.AwayFromZero);
            }
            else if (value <= 0)
            {
                value = 0;
            }

            return (int)value;
        }

        /// <summary>
        /// Same limits and fraction handling as VBL_LMT_GetHex.
        /// </summary>
        public int VBH_LMT_GetHex(double value)
        {
            if (value > 255)
            {
                value = 255;
            }
            else if (value < 1)
            {
                value = Math.Round(value * 255, MidpointRounding.AwayFromZero);
            }
            else if (value <= 0)
            {
                value = 0;
            }

            return (int)value;
        }

        /// <summary>
        /// Same ranges as VBL_LMT_GetHex, but rounding is applied at the end to every path. So
        /// 100.7 gives 101 here instead of being cut to 100, and 0.5 gives 127.5, which becomes
        /// 128.
        /// </summary>
        public int NTCH_LMT_GetHex(double value)
        {
            if (value > 255)
            {
                value = 255;
            }
            else if (value < 1)
            {
                value = value * 255;
            }
            else if (value <= 0)
            {
                value = 0;
            }

            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Current Mode
        /// <summary>
        /// Multiplies by 32768. 0.5 gives 16384.
        /// </summary>
        public int TARGET_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 32768, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Gain fields multiply by 16384. 1.0 gives 16384 and 0.25 gives 4096.
        /// </summary>
        public int KP_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int KI_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int KE_IQ_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 0.5 gives 32768.
        /// </summary>
        public int VD_MAX_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Uses the 32768 scale of VD_MIN_GetVal.
        /// </summary>
        public int VD_MIN_GetHex(double value)
        {
            return (int)Math.Round(value * 32768, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Conversion Speed Control Mode
        /// <summary>
        /// Same 16384 gain scale as KP_IQ_GetHex.
        /// </summary>
        public int KP_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int KI_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int KE_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 0.25 gives 16384.
        /// </summary>
        public int IQ_MAX_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Uses the 32768 scale of IQ_MIN_GetVal.
        /// </summary>
        public int IQ_MIN_GetHex(double value)
        {
            return (int)Math.Round(value * 32768, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same 16384 gain scale as KP_IQ_GetHex.
        /// </summary>
        public int KP_SP_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int KI_SP_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int KE_SP_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Uses the 32768 scale of TARGET_ID_GetVal.
        /// </summary>
        public int TARGET_ID_GetHex(double value)
        {
            return (int)Math.Round(value * 32768, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 1.0 gives 16384.
        /// </summary>
        public int IMAX_GetHex(double value)
        {
            return (int)Math.Round(value * 16384, MidpointRounding.AwayFromZero);
        }

        public int F_DQ_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        public int TARGET_IS2_GetHex(double value)
        {
            return (int)Math.Round(value * 65536, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Speeds only round to whole counts.
        /// </summary>
        public int ISD_SPEED_GetHex(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Hall Sensor Parameters
        /// <summary>
        /// Angles outside 0..360 become 0 before scaling. 180 gives 128 and 45 gives 32.
        /// </summary>
        public int HALL_OFFSET0_GetHex(double value)
        {
            if (value > 360 || value < 0)
            {
                value = 0;
            }
            return (int)Math.Round(value * 256 / 360, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same range check and degree scale as HALL_OFFSET0_GetHex.
        /// </summary>
        public int HALL_OFFSET1_GetHex(double value)
        {
            if (value > 360 || value < 0)
            {
                value = 0;
            }
            return (int)Math.Round(value * 256 / 360, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
