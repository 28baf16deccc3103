/*
 * Handles the form's register-name search boxes, a device-connection watchdog and the
 * fault-checking mode buttons. The two search handlers recolor every name box in the read-only or
 * read-write list to mark substring matches. The read-write handler also scrolls its panel to one
 * match. Each timer tick polls the device through CheckConnection. On failure it clears the
 * motor's run mode, stops itself and reports the loss. The fault-checking buttons store a mode
 * string in FaultCheckingMode and pass it to FaultCheckingButtonHighlighter, which marks the
 * active button.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        private void ROSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string search = ROSearchTextBox.Text;

            // An empty search resets every box to the default color instead of matching, because
            // every string contains the empty string and all boxes would otherwise light up.
            if (string.IsNullOrEmpty(search))
            {
                foreach (var textBox in RONameTextBox)
                {
                    textBox.BackColor = SystemColors.Window;
                }
                return;
            }
            foreach (var textBox in RONameTextBox)
            {
                // Contains is ordinal and case-sensitive, so "temp" does not highlight a box
                // reading "TEMP1".
                if (textBox.Text.Contains(search))
                {
                    textBox.BackColor = SystemColors.ActiveCaption;
                }
                else
                {
                    textBox.BackColor = SystemColors.Window;
                }
            }
        }

        private void RWSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string search = RWSearchTextBox.Text;

            if (string.IsNullOrEmpty(search))
            {
                foreach (var textBox in RWNameTextBox)
                {
                    textBox.BackColor = SystemColors.Window;
                }
                return;
            }
            foreach (var textBox in RWNameTextBox)
            {
                if (textBox.Text.Contains(search))
                {
                    textBox.BackColor = SystemColors.ActiveCaption;
                }
                else
                {
                    textBox.BackColor = SystemColors.Window;
                }
            }

            // Only one box is scrolled to, and an exact name match is preferred over the first
            // substring match; the method returns as soon as one is found.
            foreach (var textBox in RWNameTextBox)
            {
                if (textBox.Text.Equals(search))
                {
                    RWRegistersPanel.ScrollControlIntoView(textBox);
                    // After ScrollControlIntoView, the box's Location.Y is measured from the
                    // panel's visible top, so adding it to the scroll value moves the box up to
                    // the top of the view.
                    RWRegistersPanel.VerticalScroll.Value += textBox.Location.Y;
                    return;
                }
            }

            // With no exact match, this falls back to the first box whose name contains the search
            // text; if none does, the panel keeps its current scroll position.
            foreach (var textBox in RWNameTextBox)
            {
                if (textBox.Text.Contains(search))
                {
                    RWRegistersPanel.ScrollControlIntoView(textBox);
                    RWRegistersPanel.VerticalScroll.Value += textBox.Location.Y;
                    return;
                }
            }
            return;
        }

        private bool CheckConnection()
        {
            byte[] registerRead = new byte[1];
            // A failed adapter read counts as a lost connection.
            if (!adapter.I2CRead(0, 1, registerRead))
            {
                return false;
            }

            // The device counts as connected only when bit 7 of the byte is set: 0x80 or 0xC3
            // pass, 0x7F fails.
            if (((registerRead[0] >> 7) & 0x01) == 0)
                return false;
            return true;
        }

        private void CheckConnectionTimer_Tick(object sender, EventArgs e)
        {
            if (!CheckConnection())
            {
                motor.RunMode = 0;
                // The timer is disabled before the modal MessageBox because a WinForms timer keeps
                // ticking while the box pumps messages, which would stack further dialogs. Polling
                // then stays off until something enables the timer again.
                CheckConnectionTimer.Enabled = false;
                MessageBox.Show(
                    "Connection to device lost.\r\n"
                    + "Check connection and power.",
                    "Connection Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                StatusBox.AppendText("Disconnected from serial port\r\n");
            }
        }
        private void FaultCheckingButtonHighlighter(string button)
        {
            switch (button)
            {
                case "play":
                    FaultCheckingPlayButton.BackColor = SystemColors.ActiveCaption;
                    FaultCheckingPauseButton.BackColor = Color.White;
                    FaultCheckingStopButton.BackColor = Color.White;
                    break;
                case "pause":
                    FaultCheckingPlayButton.BackColor = Color.White;
                    FaultCheckingPauseButton.BackColor = SystemColors.ActiveCaption;
                    FaultCheckingStopButton.BackColor = Color.White;
                    break;
                case "stop":
                    FaultCheckingPlayButton.BackColor = Color.White;
                    FaultCheckingPauseButton.BackColor = Color.White;
                    FaultCheckingStopButton.BackColor = SystemColors.ActiveCaption;
                    break;
                // Any other value, including null, leaves all three buttons white.
                default:
                    FaultCheckingPlayButton.BackColor = Color.White;
                    FaultCheckingPauseButton.BackColor = Color.White;
                    FaultCheckingStopButton.BackColor = Color.White;
                    break;

            }
        }

        private void FaultCheckingPlayButton_Click(object sender, EventArgs e)
        {
            // The stored string must match a case label in FaultCheckingButtonHighlighter exactly,
            // or no button is highlighted.
            FaultCheckingMode = "play";
            FaultCheckingButtonHighlighter(FaultCheckingMode);
        }
        private void FaultCheckingPauseButton_Click(object sender, EventArgs e)
        {
            FaultCheckingMode = "pause";
            FaultCheckingButtonHighlighter(FaultCheckingMode);
        }

        private void FaultCheckingStopButton_Click(object sender, EventArgs e)
        {
            FaultCheckingMode = "stop";
            FaultCheckingButtonHighlighter(FaultCheckingMode);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
