/*
 * Drives the monitor side of the main form over an I2C adapter: connecting to a serial port,
 * switching tab panels, starting, stopping and releasing the motor, and polling the chip on a
 * timer. Connect proves the link with a one-byte read before enabling panels and sets
 * motor.RunMode to 0, which later code treats as unknown and reloads from address 3.
 * RunButton_Click writes address 3, marks the motor running and starts MonitorTimer. Each tick
 * samples the checked plot channels and, every fifth tick, reads faults and speed for the status
 * boxes and gauge. Stop and Release write address 3 and reset the displays.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;


namespace TALNETRA
{
    public partial class Form1 : Form
    {
        //Events

        private void EnableInterface(bool enable)
        {
            // Toggles all eight interactive panels together; it is called with true only after the
            // connection test read succeeds, and with false on disconnect.
            ManualI2CReadPanel.Enabled = enable;
            ManualI2CWritePanel.Enabled = enable;
            ControlPanel.Enabled = enable;
            ReadWriteRegsPanel.Enabled = enable;
            ReadOnlyRegsPanel.Enabled = enable;
            ModePanel.Enabled = enable;
            MemoryPanel.Enabled = enable;
            PlotPanel.Enabled = enable;
        }

        /// <summary>
        /// Lets through only hex digits in either case and backspace (0x08); any other typed
        /// character is swallowed by marking the event handled.
        /// </summary>
        private void HexFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f') || c == 0x08))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the button caption as the connection state: "Connect" opens the selected port and
        /// tests it, "Disconnect" closes it; any other caption matches no case and nothing happens.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no port is chosen; returning here leaves the cursor
            // unchanged.
            if (ComPortSelectionComboBox.SelectedIndex == -1)
            {
                StatusBox.AppendText("Please select a COM port\r\n");
                return;
            }
            // The wait cursor covers the blocking port open, the two-second sleep and the test
            // read, all of which run on the UI thread.
            Cursor = Cursors.WaitCursor;
            switch (ConnectDisconnectButton.Text)
            {
                case "Connect":
                    if (adapter.AttemptSerialConnection(ComPortSelectionComboBox.Text))
                    {
                        byte[] test = new byte[1];
                        ConnectDisconnectButton.Text = "Connecting...";
                        // Update forces an immediate repaint, since the UI thread is about to
                        // sleep and would not otherwise redraw the new caption.
                        ConnectDisconnectButton.Update();
                        // Gives the device two seconds after the port opens before the first
                        // transfer.
                        Thread.Sleep(2000);
                        // Reads one byte from address 0 (the same byte the monitor polls for
                        // faults) only as a presence check; the value itself is discarded.
                        if (adapter.I2CRead(0, 1, test))
                        {
                            EnableInterface(true);
                            ConnectDisconnectButton.Text = "Disconnect";
                            StatusBox.AppendText("Connected to " + ComPortSelectionComboBox.Text + "\r\n\r\n");
                            ComPortSelectionComboBox.Enabled = false;
                            ResetChipButton.Enabled = true;
                            // CheckConnectionTimer runs only while connected; every failure path
                            // and the disconnect path clear it.
                            CheckConnectionTimer.Enabled = true;
                            // If the motor was left running across a reconnect, polling resumes
                            // straight away.
                            if (motor.State == Motor.stateTypes.STATE_RUNNING)
                            {
                                MonitorTimer.Start();
                            }
                            // Zero marks the cached run mode as unknown, so SetConfigRegs and
                            // RunButton_Click reload it from address 3 on next use.
                            motor.RunMode = 0;
                        }
                        else
                        {
                            MessageBox.Show("Failed to connect to " + ComPortSelectionComboBox.Text + ". Check cable connection and power.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            StatusBox.AppendText("Failed to connect to " + ComPortSelectionComboBox.Text + "\r\n\r\n");
                            // The port opened but the chip did not answer, so it is closed again
                            // before the caption goes back to Connect.
                            adapter.DisconnectUSB();
                            ConnectDisconnectButton.Text = "Connect";
                            CheckConnectionTimer.Enabled = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to connect to " + ComPortSelectionComboBox.Text, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        StatusBox.AppendText("Failed to connect to " + ComPortSelectionComboBox.Text + "\r\n\r\n");
                        CheckConnectionTimer.Enabled = false;
                    }
                    break;
                case "Disconnect":
                    // The monitor stops with the port and starts again on the next connect while
                    // the motor is still running.
                    MonitorTimer.Stop();
                    // The panels are disabled after the port closes, and the port selector is
                    // unlocked so another port can be picked.
                    adapter.DisconnectUSB();
                    EnableInterface(false);
                    ConnectDisconnectButton.Text = "Connect";
                    StatusBox.AppendText("Disconnected from serial port\r\n\r\n");
                    ComPortSelectionComboBox.Enabled = true;
                    ResetChipButton.Enabled = false;
                    CheckConnectionTimer.Enabled = false;
                    break;
            }
            Cursor = Cursors.Default;
        }
        
        private void StatusBoxClearButton_Click(object sender, EventArgs e)
        {
            StatusBox.Clear();
        }

        /// <summary>
        /// Each tab handler paints its own button ActiveCaption and the other five Transparent,
        /// shows one panel and hides the other five; keep these lists in step when adding a tab.
        /// This one shows ControlPanel and reads nothing from the chip.
        /// </summary>
        private void MonitorButton_Click(object sender, EventArgs e)
        {
            ControlButton.BackColor = SystemColors.ActiveCaption;
            RWRegistersButton.BackColor = Color.Transparent;
            ReadOnlyRegsButton.BackColor = Color.Transparent;
            ConfigButton.BackColor = Color.Transparent;
            MemoryButton.BackColor = Color.Transparent;
            PlotButton.BackColor = Color.Transparent;
            ControlPanel.Visible = true;
            ReadWriteRegsPanel.Visible = false;
            ReadOnlyRegsPanel.Visible = false;
            ModePanel.Visible = false;
            MemoryPanel.Visible = false;
            PlotPanel.Visible = false;
        }

        private void RegistersButton_Click(object sender, EventArgs e)
        {
            ControlButton.BackColor = Color.Transparent;
            RWRegistersButton.BackColor = SystemColors.ActiveCaption;
            ReadOnlyRegsButton.BackColor = Color.Transparent;
            ConfigButton.BackColor = Color.Transparent;
            MemoryButton.BackColor = Color.Transparent;
            PlotButton.BackColor = Color.Transparent;
            ControlPanel.Visible = false;
            ReadWriteRegsPanel.Visible = true;
            ReadOnlyRegsPanel.Visible = false;
            ModePanel.Visible = false;
            MemoryPanel.Visible = false;
            PlotPanel.Visible = false;
            // The panel is refreshed from the chip only while connected; otherwise it keeps
            // whatever it last showed.
            if (adapter.IsConnected == true)
            {
                ReadAndSetAllReadWriteRegs();
            }
        }

        private void ReadOnlyRegsButton_Click(object sender, EventArgs e)
        {
            ControlButton.BackColor = Color.Transparent;
            RWRegistersButton.BackColor = Color.Transparent;
            ReadOnlyRegsButton.BackColor = SystemColors.ActiveCaption;
            ConfigButton.BackColor = Color.Transparent;
            MemoryButton.BackColor = Color.Transparent;
            PlotButton.BackColor = Color.Transparent;
            ControlPanel.Visible = false;
            ReadWriteRegsPanel.Visible = false;
            ReadOnlyRegsPanel.Visible = true;
            ModePanel.Visible = false;
            MemoryPanel.Visible = false;
            PlotPanel.Visible = false;
            if (adapter.IsConnected == true)
            {
                readAllReadOnlyRegs();
                SetAllReadOnlyRegs();
            }
        }

        /// <summary>
        /// Loads the configuration tab from three reads: an 11-byte block starting at address 1,
        /// one byte at 20 and one at 146. In the block, buffer[i] holds address i+1, so buffer[2]
        /// is address 3 (the run-mode register written by Run, Stop and Release) and buffer[10] is
        /// address 11. A failed block read aborts the refresh; a failed read at 20 only logs and
        /// carries on to 146.
        /// </summary>
        private void SetConfigRegs()
        {
            byte[] buffer = new byte[11];
            if (!adapter.I2CRead(0x01, 11, buffer))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            SetConfigReg(buffer[0]);
            SetModeReg(buffer[1]);
            // A cached RunMode of 0 means unknown, so the chip's value is adopted.
            if (motor.RunMode == 0)
            {
                motor.RunMode = buffer[2];
            }
            // When chip and cache disagree, the cached value is shown with bit 0 forced to match
            // motor.State. For example, cache 0x04 shows as 0x05 while running and as 0x04 while
            // stopped.
            if (buffer[2] != motor.RunMode)
            {
                if (motor.State == Motor.stateTypes.STATE_RUNNING)
                {
                    SetRunModeReg((byte)(motor.RunMode | 0x01));
                }
                else
                {
                    SetRunModeReg((byte)(motor.RunMode & 0xfe));
                }
            }
            else
            {
                SetRunModeReg(buffer[2]);
            }
            SetPortEnReg(buffer[10]);

            // The buffer is reused; the single-byte reads overwrite only buffer[0].
            if (!adapter.I2CRead(20, 1, buffer))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
            }
            else
            {
                SetAdConfigReg(buffer[0]);
            }

            if (!adapter.I2CRead(146, 1, buffer))
            {
                StatusBox.AppendText("Failed to update regs\r\n");
                return;
            }
            SetModeBReg(buffer[0]);
        }

        private void ConfigButton_Click(object sender, EventArgs e)
        {
            ControlButton.BackColor = Color.Transparent;
            RWRegistersButton.BackColor = Color.Transparent;
            ReadOnlyRegsButton.BackColor = Color.Transparent;
            ConfigButton.BackColor = SystemColors.ActiveCaption;
            MemoryButton.BackColor = Color.Transparent;
            PlotButton.BackColor = Color.Transparent;
            ControlPanel.Visible = false;
            ReadWriteRegsPanel.Visible = false;
            ReadOnlyRegsPanel.Visible = false;
            ModePanel.Visible = true;
            MemoryPanel.Visible = false;
            PlotPanel.Visible = false;
            if (adapter.IsConnected == true)
            {
                SetConfigRegs();
            }
        }

        private void MemoryButton_Click(object sender, EventArgs e)
        {
            ControlButton.BackColor = Color.Transparent;
            RWRegistersButton.BackColor = Color.Transparent;
            ReadOnlyRegsButton.BackColor = Color.Transparent;
            ConfigButton.BackColor = Color.Transparent;
            MemoryButton.BackColor = SystemColors.ActiveCaption;
            PlotButton.BackColor = Color.Transparent;
            ControlPanel.Visible = false;
            ReadWriteRegsPanel.Visible = false;
            ReadOnlyRegsPanel.Visible = false;
            ModePanel.Visible = false;
            MemoryPanel.Visible = true;
            PlotPanel.Visible = false;
            if (adapter.IsConnected == true)
            {
                UpdateMemoryPanel();
            }
        }

        /// <summary>
        /// Refreshes every register-backed tab in one pass, whichever panel is visible.
        /// </summary>
        private void UpdateAllTabs()
        {
            ReadAndSetAllReadWriteRegs();
            readAllReadOnlyRegs();
            SetAllReadOnlyRegs();
            SetConfigRegs();
            UpdateMemoryPanel();
        }

        /// <summary>
        /// The plot tab reads nothing when shown; its data comes from MonitorTimer_Tick.
        /// </summary>
        private void PlotButton_Click(object sender, EventArgs e)
        {
            ControlButton.BackColor = Color.Transparent;
            RWRegistersButton.BackColor = Color.Transparent;
            ReadOnlyRegsButton.BackColor = Color.Transparent;
            ConfigButton.BackColor = Color.Transparent;
            MemoryButton.BackColor = Color.Transparent;
            PlotButton.BackColor = SystemColors.ActiveCaption;
            ControlPanel.Visible = false;
            ReadWriteRegsPanel.Visible = false;
            ReadOnlyRegsPanel.Visible = false;
            ModePanel.Visible = false;
            MemoryPanel.Visible = false;
            PlotPanel.Visible = true;
        }

        /// <summary>
        /// Runs on the UI thread while MonitorTimer is started. Each checked channel costs one
        /// 2-byte read per tick. A failed channel read just skips that sample, while a failed fault
        /// read stops the timer.
        /// </summary>
        private void MonitorTimer_Tick(object sender, EventArgs e)
        {
            if (EnablePlottingCheckBox.Checked)
            {
                // Each read fills its own buffer, high byte first.
                byte[] speed_result = new byte[2];
                byte[] vq_result = new byte[2];
                byte[] vd_result = new byte[2];
                byte[] targetIq2_result = new byte[2];
                byte[] targetId2_result = new byte[2];
                byte[] iqLpf_result = new byte[2];
                byte[] id_result = new byte[2];

                if (SpeedCheckBox.Checked && adapter.I2CRead(162, 2, speed_result))
                {
                    // Speed is the big-endian 16-bit value doubled, with no sign handling here:
                    // bytes 0x01,0x2C give 300, which is plotted as 600.
                    float speed_f = 2 * (speed_result[0] << 8 | speed_result[1]);
                    // X is the series' current point count, so samples land at 0, 1, 2 and so on
                    // until ResetPlots clears them.
                    SpeedPlot.Series["speed"].Points.AddXY(SpeedPlot.Series["speed"].Points.Count, speed_f);
                    // From the 100th point on, the X window slides by one per sample so the latest
                    // 100 stay in view; ResetPlots restores 0–100.
                    if (SpeedPlot.Series["speed"].Points.Count >= 100)
                    {
                        SpeedPlot.ChartAreas[0].AxisX.Minimum++;
                        SpeedPlot.ChartAreas[0].AxisX.Maximum++;
                    }
                }

                if (VqCheckBox.Checked && adapter.I2CRead(128, 2, vq_result))
                {
                    // Treated as unsigned and scaled by 1/32768: 0x40,0x00 is 16384, giving 0.5.
                    float vq_f = (float)(vq_result[0] << 8 | vq_result[1]) / 32768;
                    VqPlot.Series["vq"].Points.AddXY(VqPlot.Series["vq"].Points.Count, vq_f);
                    if (VqPlot.Series["vq"].Points.Count >= 100)
                    {
                        VqPlot.ChartAreas[0].AxisX.Minimum++;
                        VqPlot.ChartAreas[0].AxisX.Maximum++;
                    }
                }

                if (VdCheckBox.Checked && adapter.I2CRead(130, 2, vd_result))
                {
                    // Sign-magnitude: the low 15 bits are the size and bit 15 is the sign, applied
                    // as (-1) to that bit. For example, 0xC0,0x00 gives magnitude 0x4000 = 16384,
                    // which is 0.5, and the set top bit makes it -0.5.
                    float vd_f = (float)(((vd_result[0] & 0x7f) << 8 | vd_result[1]) / 32768.0 * Math.Pow(-1, vd_result[0] >> 7 & 0x01));
                    VdPlot.Series["vd"].Points.AddXY(VdPlot.Series["vd"].Points.Count, vd_f);
                    if (VdPlot.Series["vd"].Points.Count >= 100)
                    {
                        VdPlot.ChartAreas[0].AxisX.Minimum++;
                        VdPlot.ChartAreas[0].AxisX.Maximum++;
                    }
                }

                if (TargetIq2CheckBox.Checked && adapter.I2CRead(142, 2, targetIq2_result))
                {
                    // Same unsigned 1/32768 scaling as vq.
                    float targetIq2_f = (float)(targetIq2_result[0] << 8 | targetIq2_result[1]) / 32768;
                    TargetIq2Plot.Series["targetIq2"].Points.AddXY(TargetIq2Plot.Series["targetIq2"].Points.Count, targetIq2_f);
                    if (TargetIq2Plot.Series["targetIq2"].Points.Count >= 100)
                    {
                        TargetIq2Plot.ChartAreas[0].AxisX.Minimum++;
                        TargetIq2Plot.ChartAreas[0].AxisX.Maximum++;
                    }
                }

                if (TargetId2CheckBox.Checked && adapter.I2CRead(144, 2, targetId2_result))
                {
                    float targetId2_f = (float)(targetId2_result[0] << 8 | targetId2_result[1]) / 32768;
                    TargetId2Plot.Series["targetId2"].Points.AddXY(TargetId2Plot.Series["targetId2"].Points.Count, targetId2_f);
                    if (TargetId2Plot.Series["targetId2"].Points.Count >= 100)
                    {
                        TargetId2Plot.ChartAreas[0].AxisX.Minimum++;
                        TargetId2Plot.ChartAreas[0].AxisX.Maximum++;
                    }
                }

                if (IqLpfCheckBox.Checked && adapter.I2CRead(178, 2, iqLpf_result))
                {
                    float iqLpf_f = (float)(iqLpf_result[0] << 8 | iqLpf_result[1]) / 32768;
                    IqLpfPlot.Series["iqLpf"].Points.AddXY(IqLpfPlot.Series["iqLpf"].Points.Count, iqLpf_f);
                    if (IqLpfPlot.Series["iqLpf"].Points.Count >= 100)
                    {
                        IqLpfPlot.ChartAreas[0].AxisX.Minimum++;
                        IqLpfPlot.ChartAreas[0].AxisX.Maximum++;
                    }
                }

                if (IdCheckBox.Checked && adapter.I2CRead(176, 2, id_result))
                {
                    // Same sign-magnitude decoding as vd.
                    float id_f = (float)(((id_result[0] & 0x7f) << 8 | id_result[1]) / 32768.0 * Math.Pow(-1, id_result[0] >> 7 & 0x01));
                    IdPlot.Series["id"].Points.AddXY(IdPlot.Series["id"].Points.Count, id_f);
                    if (IdPlot.Series["id"].Points.Count >= 100)
                    {
                        IdPlot.ChartAreas[0].AxisX.Minimum++;
                        IdPlot.ChartAreas[0].AxisX.Maximum++;
                    }
                }
            }

            // The counter is reset to 0 here and incremented at the end of every tick, so once in
            // cycle it passes 1, 2, 3, 4, 5 and this block runs on every fifth tick.
            if (monitorTimerTickDivider == 5)
            {
                monitorTimerTickDivider = 0;
                byte[] fault_result = new byte[1];

                // Address 0 is the fault byte. As SetFaults decodes it, bits 0–6 are separate
                // faults and bit 7 set means the Rng indicator is OK.
                if (adapter.I2CRead(0, 1, fault_result))
                {
                    // In any mode other than "stop", a fault in bits 0–6 refreshes the status
                    // boxes. "pause" then switches to "stop", so the first fault shown stays
                    // frozen until the mode changes again.
                    if (((fault_result[0] & 0x7f) != 0) && (FaultCheckingMode != "stop"))
                    {
                        SetFaults(fault_result[0]);
                        if (FaultCheckingMode == "pause")
                        {
                            FaultCheckingMode = "stop";
                            FaultCheckingButtonHighlighter(FaultCheckingMode);
                        }
                    }
                    else
                    {
                        // When there are no fault bits, or checking is already "stop", a clear bit
                        // 7 also switches checking to "stop" without touching the status boxes.
                        if ((fault_result[0] & 0x80) != 0x80)
                        {
                            FaultCheckingMode = "stop";
                            FaultCheckingButtonHighlighter(FaultCheckingMode);
                        }
                    }

                    byte[] speed_result = new byte[2];
                    // Speed is read only when the fault read succeeded.
                    if (adapter.I2CRead(162, 2, speed_result))
                    {
                        // Values above 32767 lose their top bit, keeping the low 15 bits, and are
                        // then doubled: 0x80,0x64 gives 32868, then 100, then 200. The gauge's
                        // direction comes from DirComboBox, not from that bit.
                        int speed = (speed_result[0] << 8) + speed_result[1];
                        if (speed > 32767)
                        {
                            speed -= 32768;
                        }
                        speed = speed * 2;
                        MeterDynamic(speed, DirComboBox.SelectedIndex == 0);
                    }
                }
                else //if faults read fails, stop timer and show an error
                {
                    // The timer is stopped before the dialog because a WinForms timer keeps
                    // ticking while a modal MessageBox pumps messages, which would stack repeated
                    // dialogs.
                    MonitorTimer.Stop();
                    MessageBox.Show("I2C read failed. Please check your connections.", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            monitorTimerTickDivider++;
        }

        /// <summary>
        /// Returns every plot to its starting window of 0–100 and empties its series, so sample
        /// indices restart at 0 and the sliding in MonitorTimer_Tick starts over.
        /// </summary>
        private void ResetPlots()
        {
            //reset axis
            SpeedPlot.ChartAreas[0].AxisX.Minimum = 0;
            SpeedPlot.ChartAreas[0].AxisX.Maximum = 100;
            VqPlot.ChartAreas[0].AxisX.Minimum = 0;
            VqPlot.ChartAreas[0].AxisX.Maximum = 100;
            VdPlot.ChartAreas[0].AxisX.Minimum = 0;
            VdPlot.ChartAreas[0].AxisX.Maximum = 100;
            TargetIq2Plot.ChartAreas[0].AxisX.Minimum = 0;
            TargetIq2Plot.ChartAreas[0].AxisX.Maximum = 100;
            TargetId2Plot.ChartAreas[0].AxisX.Minimum = 0;
            TargetId2Plot.ChartAreas[0].AxisX.Maximum = 100;
            IqLpfPlot.ChartAreas[0].AxisX.Minimum = 0;
            IqLpfPlot.ChartAreas[0].AxisX.Maximum = 100;
            IdPlot.ChartAreas[0].AxisX.Minimum = 0;
            IdPlot.ChartAreas[0].AxisX.Maximum = 100;

            //clear data
            SpeedPlot.Series["speed"].Points.Clear();
            VqPlot.Series["vq"].Points.Clear();
            VdPlot.Series["vd"].Points.Clear();
            TargetIq2Plot.Series["targetIq2"].Points.Clear();
            TargetId2Plot.Series["targetId2"].Points.Clear();
            IqLpfPlot.Series["iqLpf"].Points.Clear();
            IdPlot.Series["id"].Points.Clear();
        }

        /// <summary>
        /// The value goes to the gauge unchanged, and sign true selects the CW label; the callers
        /// here pass speeds of zero or more.
        /// </summary>
        private void MeterDynamic(int speed, bool sign)
        {
            SpeedGauge.Value = speed;
            if (sign == true)
            {
                SpeedGauge.Unit = "RPM (CW)";
            }
            else
            {
                SpeedGauge.Unit = "RPM (CCW)";
            }
        }

        /// <summary>
        /// Builds the label from the run-mode combo boxes, adding each enabled part followed by a
        /// slash and then trimming the last slash. For example, IPD and FOC with control mode 2
        /// give "Mode: IPD/FOC/Speed". Index 1 means Yes; control-mode index 0 adds nothing.
        /// </summary>
        private void UpdateRunmodeInMonitor()
        {
            //IPD
            if (Ipd_RunModeComboBox.SelectedIndex == 1) //Yes
            {
                ModeLabel.Text = "Mode: IPD/";
            }
            else //No
            {
                ModeLabel.Text = "Mode: ";
            }

            //ISD
            if (Isd_RunModeComboBox.SelectedIndex == 1) //Yes
            {
                ModeLabel.Text += "ISD/";
            }

            //FOC
            if (Foc_RunModeComboBox.SelectedIndex == 1) //Yes
            {
                ModeLabel.Text += "FOC/";
            }

            //Open Loop
            if (OpenLoop_RunModeComboBox.SelectedIndex == 1) //Yes
            {
                ModeLabel.Text += "Open Loop/";
            }

            //Closed Loop Modes
            switch (ControlMode_RunModeComboBox.SelectedIndex)
            {
                case 1:
                    ModeLabel.Text += "Startup/";
                    break;
                case 2:
                    ModeLabel.Text += "Speed/";
                    break;
                case 3:
                    ModeLabel.Text += "Power/";
                    break;
            }

            // If bit 5 of the adapter's cached byte at index 3 is set, the whole label is replaced
            // with "Mode: Stopped". Run clears that bit in the value it writes, and Stop and
            // Release set it.
            if (Convert.ToBoolean(adapter.chipMem[0x03] & 0b00100000))
            {
                ModeLabel.Text = "Mode: Stopped";
            }

            // With nothing enabled the text stays "Mode: " and has no slash to trim.
            if (ModeLabel.Text.EndsWith("/"))
            {
                ModeLabel.Text = ModeLabel.Text.Remove(ModeLabel.Text.Length - 1, 1);
            }

        }

        /// <summary>
        /// Maps each bit of the fault byte to one status box: a set bit 0–6 shows FAULT in red and
        /// a clear one shows OK in green, while bit 7 is inverted, so set means OK. For example,
        /// 0x81 shows only the first box as FAULT; 0x80 shows all OK, which is why Stop and Release
        /// pass it.
        /// </summary>
        private void SetFaults(byte fault)
        {
            if ((fault & 0x01) == 0x01) //if oc fault
            {
                OcFltTextBox.Text = "FAULT";
                OcFltTextBox.ForeColor = Color.Red;
            }
            else
            {
                OcFltTextBox.Text = "OK";
                OcFltTextBox.ForeColor = Color.Green;
            }

            if ((fault & 0x02) == 0x02)
            {
                VbFltTextBox.Text = "FAULT";
                VbFltTextBox.ForeColor = Color.Red;
            }
            else
            {
                VbFltTextBox.Text = "OK";
                VbFltTextBox.ForeColor = Color.Green;
            }

            if ((fault & 0x04) == 0x04) 
            {
                NtcFltTextBox.Text = "FAULT";
                NtcFltTextBox.ForeColor = Color.Red;
            }
            else
            {
                NtcFltTextBox.Text = "OK";
                NtcFltTextBox.ForeColor = Color.Green;
            }
            
            if ((fault & 0x08) == 0x08)
            {
                GdFlt1TextBox.Text = "FAULT";
                GdFlt1TextBox.ForeColor = Color.Red;
            }
            else
            {
                GdFlt1TextBox.Text = "OK";
                GdFlt1TextBox.ForeColor = Color.Green;
            }

            if ((fault & 0x10) == 0x10)
            {
                GdFlt2TextBox.Text = "FAULT";
                GdFlt2TextBox.ForeColor = Color.Red;
            }
            else
            {
                GdFlt2TextBox.Text = "OK";
                GdFlt2TextBox.ForeColor = Color.Green;
            }

            if ((fault & 0x20) == 0x20)
            {
                OtTextBox.Text = "FAULT";
                OtTextBox.ForeColor = Color.Red;
            }
            else
            {
                OtTextBox.Text = "OK";
                OtTextBox.ForeColor = Color.Green;
            }

            if ((fault & 0x40) == 0x40)
            {
                BsFltTextBox.Text = "FAULT";
                BsFltTextBox.ForeColor = Color.Red;
            }
            else
            {
                BsFltTextBox.Text = "OK";
                BsFltTextBox.ForeColor = Color.Green;
            }

            if ((fault & 0x80) == 0x80)
            {
                RngTextBox.Text = "OK";
                RngTextBox.ForeColor = Color.Green;
            }
            else
            {
                RngTextBox.Text = "FAULT";
                RngTextBox.ForeColor = Color.Red;
            }

        }

        /// <summary>
        /// Acts only from the stopped state. An unknown (0) cached run mode is first loaded from
        /// address 3; if that read fails the cache stays 0 and the write below sends only bit 0.
        /// </summary>
        private void RunButton_Click(object sender, EventArgs e)
        {
            //Start it
            if (motor.State == Motor.stateTypes.STATE_STOPPED)
            {
                if (motor.RunMode == 0)
                {
                    byte[] runReg = new byte[1];
                    if (adapter.I2CRead(3, 1, runReg))
                    {
                        motor.RunMode = runReg[0];
                    }
                }

                // Clears bit 5 and sets bit 0 before writing address 3: a cache of 0x24 becomes
                // 0x05.
                motor.RunMode = (byte)(((motor.RunMode) & 0b11011111) | 0x01);
                if (adapter.I2CWrite(3, new byte[] { motor.RunMode }))
                {
                    // State changes only after a successful write. Plots are cleared first so the
                    // run's samples start at index 0, and motor.State is set to running before
                    // SetConfigRegs so its bit-0 adjustment reflects the run.
                    ResetPlots();
                    motor.State = Motor.stateTypes.STATE_RUNNING;
                    SetConfigRegs();
                    UpdateRunmodeInMonitor();
                    MonitorTimer.Start();
                }
                // The adapter report is logged whether or not the write succeeded.
                StatusBox.AppendText(adapter.Report);
            } //If motor is running already
            else
            {
                StatusBox.AppendText("Motor is already running\r\n\r\n");
            }
        }

        // Sequences to stop the motor
        private void StopButton_Click(object sender, EventArgs e)
        {
            // Proceeds when the motor is believed running, or when the cached byte at index 3 has
            // bit 5 clear even though the app thinks it stopped.
            if ((motor.State != Motor.stateTypes.STATE_STOPPED) || ((adapter.chipMem[0x03] & 0b00100000) == 0))
            {
                //Stop it
                motor.RunMode = (byte)(motor.RunMode & 0xfe);
                // Writes 0x21 (bits 5 and 0) to address 3, where Release writes 0x20 (bit 5 only).
                // Both then stop polling, zero the gauge, rebuild the mode label and show all
                // faults as OK.
                if (adapter.I2CWrite(3, new byte[] { 0x21 }))
                {
                    StatusBox.AppendText(adapter.Report);
                    MonitorTimer.Stop();
                    motor.State = Motor.stateTypes.STATE_STOPPED;
                    MeterDynamic(0, true);
                    UpdateRunmodeInMonitor();
                    SetFaults(0x80);
                }
            }
            else
            {
                StatusBox.AppendText("Motor is already stopped\r\n\r\n");
            }
        }

        /// <summary>
        /// Same guard and teardown as StopButton_Click; only the value written differs.
        /// </summary>
        private void ReleaseButton_Click(object sender, EventArgs e)
        {
            //Release it
            if ((motor.State != Motor.stateTypes.STATE_STOPPED) || ((adapter.chipMem[0x03] & 0b00100000) == 0))
            {
                motor.RunMode = (byte)(motor.RunMode & 0xfe);
                if (adapter.I2CWrite(3, new byte[] { 0x20 }))
                {
                    StatusBox.AppendText(adapter.Report);
                    MonitorTimer.Stop();
                    motor.State = Motor.stateTypes.STATE_STOPPED;
                    MeterDynamic(0, true);
                    UpdateRunmodeInMonitor();
                    SetFaults(0x80);
                }
            }
            else
            {
                StatusBox.AppendText("Motor is already stopped\r\n\r\n");
            }
        }

        //for memory tab
        private void MemoryGridTextBox_Leave(object sender, EventArgs e)
        {
            // x becomes the cell's chip address and y the parsed byte; flag records that the
            // sender was found in the 16×16 grid.
            byte x = 0;
            byte y = 0;
            bool flag = false;

            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    // Cells are matched against the sender by hash code.
                    if (MemoryGrid[i][j].GetHashCode() == sender.GetHashCode())
                    {
                        // Row and column form the address: row 2, column 5 gives 0x25 (37).
                        x = (byte)((i << 4) + j);
                        try
                        {
                            // Parses the text as base 16. Empty text, non-hex text or a value
                            // above FF throws; the cell is then reset to "00" and nothing is
                            // written.
                            y = Convert.ToByte(MemoryGrid[i][j].Text, 16);
                            flag = true;
                        }
                        catch
                        {
                            MemoryGrid[i][j].Text = "00";
                            StatusBox.AppendText("Invalid format\r\n\r\n");
                            return;
                        }
                    }
                }
            }
            // Writes only when the sender was one of the grid cells; the report is logged whether
            // or not the write worked.
            if (flag)
            {
                adapter.I2CWrite(x, new byte[] { y });
                StatusBox.AppendText(adapter.Report);
            }
        }

        
    }
}
