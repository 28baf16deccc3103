/*
 * Shows a modal help box for one parameter field when the user right-clicks it. The handler finds
 * which slot of the form's RWInputTextBox array raised the event by comparing hash codes, then
 * uses that slot's 1-based position to pick one of 107 fixed messages. Each message gives the
 * accepted input range and the formula for the value stored in the chip. Some messages add a tip
 * that turns the raw value into a time, angle, voltage or scale. The method only reads the array
 * and converts no value, so a field's position in that array is the only thing that ties it to its
 * text.
 */
using System.Linq;
using System.Windows.Forms;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Expects sender to be one of the elements of RWInputTextBox. Nothing is shown if sender
        /// is not found in the array or sits at a position past 107. The method returns no result;
        /// its only effect is the message box.
        /// </summary>
        private void InputTextBoxToolTips_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens help. A left or middle click returns without doing
            // anything.
            if (e.Button == MouseButtons.Right)
            {
                // w counts from 1 so it equals the case labels directly, while element w - 1 is
                // the one checked. An empty array skips the loop, and a null array throws
                // NullReferenceException on Length. There is no break out of the loop, so after a
                // match and the closed box it still scans the remaining slots.
                for (int w = 1; w <= RWInputTextBox.Length; w++)
                {
                    // Matching compares hash codes, not references. The clicked element matches
                    // its own slot because one object returns the same hash code on each call.
                    // Example: a sender stored at index 2 matches when w is 3, which selects
                    // PWM_PERIOD.
                    if (RWInputTextBox[w - 1].GetHashCode() == sender.GetHashCode())
                    {
                        // Position alone decides the text. Inserting, removing or reordering
                        // entries in RWInputTextBox shifts every later field onto another field's
                        // help. A position with no case label, such as 108, falls through the
                        // switch and shows nothing.
                        switch (w)
                        {
                            //ONOFF_TIME
                            case 1:
                                // MessageBox.Show blocks until OK is pressed. The caption "Help",
                                // the single OK button and the Asterisk icon are the same in every
                                // case below. By the stated deadtime formula, input 47 gives 1 us,
                                // and the top value 255 gives about 5.43 us.
                                MessageBox.Show("[ONOFF_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Deadtime: T = (input/47) us", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Each case ends in break because C# does not allow falling into
                                // the next label. After the break, control returns to the for
                                // loop.
                                break;
                            //OFF_WIDTH
                            case 2:
                                // Same scale as ONOFF_TIME: the value is stored unchanged and
                                // divided by 47 for microseconds. Input 94 gives a minimum
                                // low-side on time of 2 us.
                                MessageBox.Show("[OFF_WIDTH]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] minimum low-side ON time (High-side bootstrap capacitor charging time):\r\n"
                                                + "T = (input/47) us", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //PWM_PERIOD
                            case 3:
                                // The period formula multiplies by 64 before dividing by 47. Input
                                // 47 gives 64 us, and 255 gives about 347.2 us.
                                MessageBox.Show("[PWM_PERIOD]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] pwmout period: T = (input*64/47) us", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DELTA_ID
                            case 4:
                                // The chip value is the input times 1024. The range top of 0.25
                                // gives 256, and 0.1 gives 102.4.
                                MessageBox.Show("[DELTA_ID]: 0 - 0.25\r\n" +
                                                "data in chip = input*1024\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //L_VQ
                            case 5:
                                // The inductance in henries is scaled by 522848. Input 0.001 H
                                // gives 522.848.
                                MessageBox.Show("[L_VQ]: 0 - 32\r\n" +
                                                "data in chip = input*522848\r\n" +
                                                "[TIP] phase inductance (H)", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DA3
                            case 6:
                                // Stored unchanged. The range top of 65535 is the largest unsigned
                                // 16-bit value.
                                MessageBox.Show("[DA3]: 0 - 65535\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGETID_MAX
                            case 7:
                                // The fraction is scaled by 256. Input 0.5 gives 128, and 1.0
                                // gives 256.
                                MessageBox.Show("[TARGETID_MAX]: 0 - 1.0\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VS2_MAX2
                            case 8:
                                // The offset 0.0038 is subtracted before scaling by 256. Input 0.5
                                // gives 0.4962 * 256 = 127.0272.
                                MessageBox.Show("[VS2_MAX2]: 0 - 1.0\r\n" +
                                                "data in chip = (input-0.0038)*256\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VS2_MAX1
                            case 9:
                                // Same offset-and-scale formula as VS2_MAX2. Input 1.0 gives
                                // 0.9962 * 256 = 255.0272.
                                MessageBox.Show("[VS2_MAX1]: 0 - 1.0\r\n" +
                                                "data in chip = (input-0.0038)*256\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VS2_MAX0
                            case 10:
                                // Same formula as the other VS2_MAX slots. Input 0.25 gives 0.2462
                                // * 256 = 63.0272.
                                MessageBox.Show("[VS2_MAX0]: 0 - 1.0\r\n" +
                                                "data in chip = (input-0.0038)*256\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //IS2_MAX
                            case 11:
                                // Current limit with the same 0.0038 offset as the VS2_MAX fields.
                                // Input 0.75 gives 0.7462 * 256 = 191.0272.
                                MessageBox.Show("[IS2_MAX]: 0 - 1.0\r\n" +
                                                "data in chip = (input-0.0038)*256\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VB0
                            case 12:
                                // The fraction is scaled by 128, half the scale of TARGETID_MAX.
                                // Input 0.5 gives 64, and 1.0 gives 128.
                                MessageBox.Show("[VB0]: 0 - 1.0\r\n" +
                                                "data in chip = input*128\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DA1_SEL
                            case 13:
                                // Stored unchanged as a channel number. Thirty-two channels fit
                                // the range 0 to 31.
                                MessageBox.Show("[DA1_SEL]: 0 - 31 (channel)\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DA2_SEL
                            case 14:
                                // Same channel range and direct storage as DA1_SEL.
                                MessageBox.Show("[DA2_SEL]: 0 - 31 (channel)\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DA3_SEL
                            case 15:
                                // Same channel range and direct storage as DA1_SEL and DA2_SEL.
                                MessageBox.Show("[DA3_SEL]: 0 - 31 (channel)\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //LOCK_TIME
                            case 16:
                                // Each count is 0.0105 s. Input 100 gives 1.05 s, and 255 gives
                                // 2.6775 s.
                                MessageBox.Show("[LOCK_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] duration time of properly running in startup mode before transiting to Vq control."
                                                + "\r\nT = (input*0.0105) s", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //PARK_PWM
                            case 17:
                                // The fraction is scaled by 256. Input 0.25 gives 64.
                                MessageBox.Show("[PARK_PWM]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]", "Help"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //ISD_TIME1
                            case 18:
                                // Same 0.0105 s step as LOCK_TIME. Input 200 gives 2.1 s.
                                MessageBox.Show("[ISD_TIME1]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] first-low speed detection time."
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //ISD_TIME2
                            case 19:
                                // Same 0.0105 s step. Input 50 gives 0.525 s.
                                MessageBox.Show("[ISD_TIME2]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] second-high speed detection time."
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //STARTUP_TIME
                            case 20:
                                // This is the only time field here whose tip uses one second per
                                // count, so input 3 reads as 3 s.
                                MessageBox.Show("[STARTUP_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] time per step for detecting the motor angle and giving the new angle."
                                                + "\r\nT = (input) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //OL_TIME
                            case 21:
                                // The 0.0105 s step applies again. Input 10 gives 0.105 s of V/F
                                // running.
                                MessageBox.Show("[OL_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] running time of V/F driving with start speed before startup operation."
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VQ_TIME
                            case 22:
                                // Time per ramp step at 0.0105 s per count. Input 20 gives 0.21 s
                                // per step.
                                MessageBox.Show("[VQ_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] time per step of Vq control for ramping up/down the Vq to the target."
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //FT_TIME
                            case 23:
                                // The 0.0105 s step applies. The maximum of 255 gives 2.6775 s in
                                // torque mode.
                                MessageBox.Show("[FT_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] duration time of running torque mode in FOC before moving to speed/power mode"
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //SP_TIME
                            case 24:
                                // The step here is 0.65635 s, far coarser than the other time
                                // fields. Input 10 gives 6.5635 s.
                                MessageBox.Show("[SP_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] intervals of the 2nd order closed loop(speed/power) control"
                                                + "\r\nT = (input*0.65635) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //IPD_TIME
                            case 25:
                                // The 0.0105 s step applies. Input 4 gives 0.042 s per injection.
                                MessageBox.Show("[IPD_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] duration time with pulse injection to the motor in different angle"
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //OFF_TIME
                            case 26:
                                // The 0.0105 s step applies. Input 2 gives 0.021 s of rest.
                                MessageBox.Show("[OFF_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] resting time for releasing inductance current before next detection pulse."
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DUTY_MIN
                            case 27:
                                // The duty fraction is scaled by 256. Input 0.1 gives 25.6, and
                                // this handler does not round it.
                                MessageBox.Show("[DUTY_MIN]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]", "Help",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //OC_TIME
                            case 28:
                                // The range runs to 360, not 255, with 0.00512 s per count. Input
                                // 100 gives 0.512 s, and 360 gives 1.8432 s.
                                MessageBox.Show("[OC_TIME]: 0 - 360\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] allowed over_current duration"
                                                + "\r\nT = (input*0.00512) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VQM_START
                            case 29:
                                // The fraction is scaled by 256 in the chip and multiplied by VDC
                                // for volts. Input 0.2 gives 51.2 in the chip, and with VDC at 24
                                // it gives 4.8 V.
                                MessageBox.Show("[VQM_START]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP] VQM_start = (input*VDC) V",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VQM_RAMP
                            case 30:
                                // Same scale as VQM_START. Input 0.05 gives 12.8 in the chip, and
                                // with VDC at 24 it gives a 1.2 V step.
                                MessageBox.Show("[VQM_RAMP]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP] VQM_ramp = (input*VDC) V",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VQM_TIME
                            case 31:
                                // The 0.0105 s step applies. Input 30 gives 0.315 s per ramp step.
                                MessageBox.Show("[VQM_TIME]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] time per step for ramping up from vqm_start to vqm_max when enter into FOC"
                                                + "\r\nT = (input*0.0105) s",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //HALL_RANGE
                            case 32:
                                // Stored unchanged; the tip formula multiplies by 256 and divides
                                // by 360. Input 90 gives 64, and 180 gives 128.
                                MessageBox.Show("[HALL_RANGE]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Angle = (input*256)/360",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA0_IQ
                            case 33:
                                // The text has two readings depending on FW_EN. Input 0.5 gives
                                // 128 in the chip. With FW_EN set it reads as 0.5 * 65535 =
                                // 32767.5 rpm; otherwise it is an iq of 0.5.
                                MessageBox.Show("[MTPA0_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA0_ID
                            case 34:
                                // Sign is carried by an offset of 128. Positive inputs give
                                // input*128, so 0.5 gives 64. Negative inputs give 128 plus the
                                // magnitude times 128, so -0.5 gives 192. For magnitudes below 1,
                                // values under 128 mean positive and values of 128 or more mean
                                // negative.
                                MessageBox.Show("[MPTA0_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA1_IQ
                            case 35:
                                // Same two-reading text as MTPA0_IQ. Input 0.25 gives 64 in the
                                // chip, or 16383.75 rpm when FW_EN is set.
                                MessageBox.Show("[MTPA1_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA1_ID
                            case 36:
                                // Same signed encoding as MPTA0_ID. Input -0.25 gives 128 + 32 =
                                // 160, and 0.25 gives 32.
                                MessageBox.Show("[MPTA1_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA2_IQ
                            case 37:
                                // Same scale as the other MTPA IQ slots. Input 0.75 gives 192.
                                MessageBox.Show("[MTPA2_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA2_ID
                            case 38:
                                // Same offset-128 sign encoding. Input -1 gives 256, and 1 gives
                                // 128.
                                MessageBox.Show("[MPTA2_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA3_IQ
                            case 39:
                                // Same scale. Input 1.0 gives 256, or 65535 rpm with FW_EN set.
                                MessageBox.Show("[MTPA3_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA3_ID
                            case 40:
                                // Same signed encoding. Input 0.125 gives 16, and -0.125 gives
                                // 144.
                                MessageBox.Show("[MPTA3_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA4_IQ
                            case 41:
                                // Same scale. Input 0.1 gives 25.6.
                                MessageBox.Show("[MTPA4_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA4_ID
                            case 42:
                                // Same signed encoding. Input -0.75 gives 128 + 96 = 224.
                                MessageBox.Show("[MPTA4_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA5_IQ
                            case 43:
                                // Same scale. Input 0.6 gives 153.6.
                                MessageBox.Show("[MTPA5_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA5_ID
                            case 44:
                                // Same signed encoding. Input 0.6 gives 76.8.
                                MessageBox.Show("[MPTA5_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA6_IQ
                            case 45:
                                // Same scale. Input 0.9 gives 230.4.
                                MessageBox.Show("[MTPA6_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA6_ID
                            case 46:
                                // Same signed encoding. Input -0.9 gives 128 + 115.2 = 243.2.
                                MessageBox.Show("[MPTA6_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MTPA7_IQ
                            case 47:
                                // Same scale as the other seven IQ slots; input 0.4 gives 102.4.
                                // MTPA0 through MTPA7 each occupy two adjacent positions, IQ first
                                // and then ID.
                                MessageBox.Show("[MTPA7_IQ]: 0 - 1\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]if the FW_EN bit is set, means the speed to fast weakening is the input*65535 (rpm)." +
                                                "\r\nIf the FW_EN bit is not set, this means the iq to MTPA is the input."
                                                , "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MPTA7_ID
                            case 48:
                                // Same signed encoding. Input -0.4 gives 128 + 51.2 = 179.2.
                                MessageBox.Show("[MPTA7_ID]: -1 - 1\r\n" +
                                                "data in chip = input(>0)*128 or 128+|input(<0)|*128\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //THETA
                            case 49:
                                // Degrees map onto a full 16-bit turn. Input 90 gives 16384, and
                                // 180 gives 32768.
                                MessageBox.Show("[THETA]: 0 - 359\r\n" +
                                                "data in chip = input*65536/360\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //START_SPEED
                            case 50:
                                // Stored unchanged across the 16-bit range.
                                MessageBox.Show("[START_SPEED]: 0 - 65535\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //END_SPEED
                            case 51:
                                // Stored unchanged across the 16-bit range, like START_SPEED.
                                MessageBox.Show("[END_SPEED]: 0 - 65535\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //A1
                            case 52:
                                // Signed, with a scale of 128. Input -2 gives -256, and the range
                                // end 256 gives 32768.
                                MessageBox.Show("[A1]: -256 - 256\r\n" +
                                                "data in chip = input*128\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //A2
                            case 53:
                                // Signed, with a scale of 2048. Input 16 gives 32768, and -0.5
                                // gives -1024.
                                MessageBox.Show("[A2]: -16 - 16\r\n" +
                                                "data in chip = input*2048\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //START_VQ
                            case 54:
                                // The chip value is stated as the input itself, unlike VQ_MAX
                                // which scales by 65536. In volts, input 0.5 with VDC at 12 gives
                                // 6 V.
                                MessageBox.Show("[START_VQ]: 0 - 1\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] start_vq = (input*VDC) V",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KINV
                            case 55:
                                // Scale factor 131072. Input 0.01 gives 1310.72.
                                MessageBox.Show("[KINV]: 0 - 16384\r\n" +
                                                "data in chip = input*131072\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VQ_MAX
                            case 56:
                                // The fraction is scaled by 65536. Input 0.9 gives 58982.4, which
                                // is 21.6 V with VDC at 24.
                                MessageBox.Show("[VQ_MAX]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP] vq_max = (input*VDC) V",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VQ_MIN
                            case 57:
                                // Signed, so the scale is 32768 rather than 65536. Input -0.5
                                // gives -16384.
                                MessageBox.Show("[VQ_MIN]: -1.0 - 1.0\r\n" +
                                                "data in chip = input*32768\r\n" +
                                                "[TIP] vq_min = (input*VDC) V", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //V_RATIO
                            case 58:
                                // Scale factor 64. Input 12 gives 768, and the range top of 1024
                                // gives 65536.
                                MessageBox.Show("[V_RATIO]: 0 - 1024\r\n" +
                                                "data in chip = input*64\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGET_POWER
                            case 59:
                                // Scale factor 65536 with the range capped at 0.5. Input 0.25
                                // gives 16384.
                                MessageBox.Show("[TARGET_POWER]: 0 - 0.5\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //SPEED_CONSTANT
                            case 60:
                                // Scale factor 4. Input 1000 gives 4000, and 16384 gives 65536.
                                MessageBox.Show("[SPEED_CONSTANT]: 0 - 16384\r\n" +
                                                "data in chip = input*4\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGET_SPEED
                            case 61:
                                // Stored unchanged across the 16-bit range.
                                MessageBox.Show("[TARGET_SPEED]: 0 - 65535\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //R_FOC
                            case 62:
                                // Resistance in ohms is scaled by 1024. Input 0.5 gives 512.
                                MessageBox.Show("[R_FOC]: 0 - 64\r\n" +
                                                "data in chip = input*1024\r\n" +
                                                "[TIP] ref to phase register (ohm)", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //L_FOC
                            case 63:
                                // Inductance in henries is scaled by 524288. Input 0.001 H gives
                                // 524.288.
                                MessageBox.Show("[L_FOC]: 0 - 32\r\n" +
                                                "data in chip = input*524288\r\n" +
                                                "[TIP] ref to phase inductance (H)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //POLL_PAIR
                            case 64:
                                // Stored unchanged.
                                MessageBox.Show("[POLL_PAIR]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //FREQ
                            case 65:
                                // Stored unchanged across the 16-bit range.
                                MessageBox.Show("[FREQ]: 0 - 65535\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] frequency of PWM output",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //F_A
                            case 66:
                                // The fraction is scaled by 65536. Input 0.5 gives 32768.
                                MessageBox.Show("[F_A]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //F_B
                            case 67:
                                // Same scale as F_A. Input 0.25 gives 16384.
                                MessageBox.Show("[F_B]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //F_C
                            case 68:
                                // Same scale as F_A and F_B. Input 0.125 gives 8192.
                                MessageBox.Show("[F_C]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //DELTA_VQ
                            case 69:
                                // The fraction is scaled by 65536. Input 0.01 gives 655.36.
                                MessageBox.Show("[DELTA_VQ]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGET_VQ
                            case 70:
                                // Same scale. Input 0.75 gives 49152.
                                MessageBox.Show("[TARGET_VQ]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //FMAG_LOW
                            case 71:
                                // Scale factor 512. Input 2 gives 1024, and 128 gives 65536.
                                MessageBox.Show("[FMAG_LOW]: 0 - 128\r\n" +
                                                "data in chip = input*512\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //F_V
                            case 72:
                                // The fraction is scaled by 65536. Input 0.125 gives 8192.
                                MessageBox.Show("[F_V]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VDC
                            case 73:
                                // The supply voltage is scaled by 64, and it is the VDC that the
                                // VQM, START_VQ and VQ tips multiply by. Input 24 V gives 1536.
                                MessageBox.Show("[VDC]: 0 - 1024\r\n" +
                                                "data in chip = input*64\r\n" +
                                                "[TIP] VDC = (input) V", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //RSENSE
                            case 74:
                                // Resistance in ohms is scaled by 65536. Input 0.01 ohm gives
                                // 655.36.
                                MessageBox.Show("[RSENSE]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP] resistor for current sampling (ohm)", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MAX_ERR
                            case 75:
                                // Scale factor 256. Input 10 gives 2560.
                                MessageBox.Show("[MAX_ERR]: 0 - 256\r\n" +
                                                "data in chip = input*256\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //R_STARTUP
                            case 76:
                                // Same 1024 scale as R_FOC. Input 1.5 ohm gives 1536.
                                MessageBox.Show("[R_STARTUP]: 0 - 64\r\n" +
                                                "data in chip = input*1024\r\n" +
                                                "[TIP] ref to phase resistor (ohm)", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //L_STARTUP
                            case 77:
                                // Same 524288 scale as L_FOC. Input 0.0005 H gives 262.144.
                                MessageBox.Show("[L_STARTUP]: 0 - 32\r\n" +
                                                "data in chip = input*524288\r\n" +
                                                "[TIP] ref to phase inductance (H)", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //MIN_DTHETA
                            case 78:
                                // Degrees are scaled so that 180 maps to 256. Input 45 gives 64.
                                MessageBox.Show("[MIN_DTHETA]: 0 - 180\r\n" +
                                                "data in chip = input*256/180\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TIME_ADJ
                            case 79:
                                // Signed and scaled by 8192. Example: -1 gives -8192.
                                MessageBox.Show("[TIME_ADJ]: -4 - 4\r\n" +
                                                "data in chip = input*8192\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // A TIME_ADJ box, like every other case, leaves the switch here.
                                // Beyond the existing example, input 0.5 gives 4096, and 4 gives
                                // 32768.
                                break;
                            //KU
                            case 80:
                                // Stored unchanged and read as a fraction of 255. Input 51 gives a
                                // U-scale of 0.2, and 255 gives 1.0.
                                MessageBox.Show("[KU]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] U-scale = (input/255)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KV
                            case 81:
                                // Same scale as KU. Input 204 gives a V-scale of 0.8.
                                MessageBox.Show("[KV]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] V-scale = (input/255)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KW
                            case 82:
                                // Same scale as KU. Input 102 gives a W-scale of 0.4.
                                MessageBox.Show("[KW]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] W-scale = (input/255)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //R_VQ
                            case 83:
                                // Same 1024 scale as the other resistance fields. Input 0.25 gives
                                // 256.
                                MessageBox.Show("[R_VQ]: 0 - 64\r\n" +
                                                "data in chip = input*1024\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VBL_LMT
                            case 84:
                                // Stored unchanged and read as a fraction of 255. Input 128 gives
                                // about 0.502.
                                MessageBox.Show("[VBL_LMT]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Vb Under Voltage Limit = (input/255)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VBH_LMT
                            case 85:
                                // Same reading as VBL_LMT. Input 204 gives 0.8.
                                MessageBox.Show("[VBH_LMT]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Vb Over Voltage Limit (input/255)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //NTCH_LMT
                            case 86:
                                // Stored unchanged; the tip multiplies by 8 for the ADC value.
                                // Input 100 gives 800, and 255 gives 2040.
                                MessageBox.Show("[NTCH_LMT]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Ntc_AD_Value = (input*8)",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGET_IQ
                            case 87:
                                // Signed, with a scale of 32768. Input -0.25 gives -8192.
                                MessageBox.Show("[TARGET_IQ]: -1 - 1\r\n" +
                                                "data in chip = input*32768\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KP_IQ
                            case 88:
                                // Gain scaled by 16384. Input 1 gives 16384, and 4 gives 65536.
                                MessageBox.Show("[KP_IQ]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KI_IQ
                            case 89:
                                // Same gain scale. Input 0.5 gives 8192.
                                MessageBox.Show("[KI_IQ]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KE_IQ
                            case 90:
                                // Same gain scale. Input 2 gives 32768.
                                MessageBox.Show("[KE_IQ]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VD_MAX
                            case 91:
                                // Unsigned fraction scaled by 65536. Input 0.5 gives 32768.
                                MessageBox.Show("[VD_MAX]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //VD_MIN
                            case 92:
                                // Signed counterpart of VD_MAX, scaled by 32768. Input -1 gives
                                // -32768.
                                MessageBox.Show("[VD_MIN]: -1 - 1\r\n" +
                                                "data in chip = input*32768\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KP_ID
                            case 93:
                                // Same gain scale as the IQ loop. Input 0.25 gives 4096.
                                MessageBox.Show("[KP_ID]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KI_ID
                            case 94:
                                // Same gain scale. Input 0.125 gives 2048.
                                MessageBox.Show("[KI_ID]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KE_ID
                            case 95:
                                // Same gain scale. Input 3 gives 49152.
                                MessageBox.Show("[KE_ID]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //IQ_MAX
                            case 96:
                                // Unsigned fraction scaled by 65536. Input 0.8 gives 52428.8.
                                MessageBox.Show("[IQ_MAX]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //IQ_MIN
                            case 97:
                                // Signed, with a scale of 32768. Input -0.1 gives -3276.8.
                                MessageBox.Show("[IQ_MIN]: -1 - 1\r\n" +
                                                "data in chip = input*32768\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KP_SP
                            case 98:
                                // Same gain scale as the current loops. Input 1.5 gives 24576.
                                MessageBox.Show("[KP_SP]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KI_SP
                            case 99:
                                // Same gain scale. Input 0.01 gives 163.84.
                                MessageBox.Show("[KI_SP]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //KE_SP
                            case 100:
                                // Same gain scale. Input 0.75 gives 12288.
                                MessageBox.Show("[KE_SP]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGET_ID
                            case 101:
                                // Signed, with a scale of 32768, like TARGET_IQ. Input 0.5 gives
                                // 16384.
                                MessageBox.Show("[TARGET_ID]: -1 - 1\r\n" +
                                                "data in chip = input*32768\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //IMAX
                            case 102:
                                // Scale factor 16384. Input 2 gives 32768.
                                MessageBox.Show("[IMAX]: 0 - 4\r\n" +
                                                "data in chip = input*16384\r\n" +
                                                "[TIP]",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //F_DQ
                            case 103:
                                // The fraction is scaled by 65536. Input 0.3 gives 19660.8.
                                MessageBox.Show("[F_DQ]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //TARGET_IS2
                            case 104:
                                // The fraction is scaled by 65536. Input 0.6 gives 39321.6.
                                MessageBox.Show("[TARGET_IS2]: 0 - 1\r\n" +
                                                "data in chip = input*65536\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //ISD_SPEED
                            case 105:
                                // Stored unchanged across the 16-bit range.
                                MessageBox.Show("[ISD_SPEED]: 0 - 65535\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP]", "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //HALL_OFFSET0
                            case 106:
                                // Same tip formula as HALL_RANGE. Input 45 gives 32.
                                MessageBox.Show("[HALL_OFFSET0]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Angle = (input*256)/360",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            //HALL_OFFSET1
                            case 107:
                                // Position 107 is the last case, so no later slot has help text.
                                // Using the same formula as HALL_OFFSET0, input 135 gives 96.
                                MessageBox.Show("[HALL_OFFSET1]: 0 - 255\r\n" +
                                                "data in chip = input\r\n" +
                                                "[TIP] Angle = (input*256)/360",
                                                "Help", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                        }
                    }
                }
            }
        }
    }
}
