/*
 * Drives Run, Stop and Release and the monitor timer's tick handler, then checks register 3, the
 * motor state, the fault boxes, the speed gauge and the plot charts. Ticks are raised by calling
 * MonitorTimer_Tick directly, with the bytes the poll reads written to the chip beforehand. The
 * tests expect a poll on the first tick of a window and then on every fifth tick, so ticks are
 * counted to land on a poll. Chip reads single registers back to check writes, and Faults joins
 * the eight fault boxes in a fixed order so one compare checks them all.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CodeArtEng.Gauge;
using Xunit;

namespace TALNETRA.Tests
{
    public class MonitorTests
    {
        /// <summary>Reads one register from the chip itself, not from the adapter's cache.</summary>
        internal static byte Chip(Ui ui, byte register)
        {
            var value = new byte[1];
            // A failed read fails the test, so the returned byte is always one the chip gave.
            Assert.True(ui.Adapter.I2CRead(register, 1, value));
            return value[0];
        }

        static void Ticks(Ui ui, int count)
        {
            for (int i = 0; i < count; i++)
            {
                ui.Click("MonitorTimer_Tick");
            }
        }

        static string Faults(Ui ui)
        {
            // The tests expect this order to follow register 0's low bits: 0x81 flags OcFlt, 0x82
            // VbFlt and 0x84 NtcFlt.
            return string.Join(" ", new[] { "OcFlt", "VbFlt", "NtcFlt", "GdFlt1", "GdFlt2", "Ot", "BsFlt", "Rng" }
                .Select(f => ui.Box(f + "TextBox").Text));
        }

        [Fact]
        public void RunStopAndReleaseDriveRegister3TheStateAndTheMonitor()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                var timer = ui.Get<Timer>("MonitorTimer");
                ui.Write(3, 0xFC); // stopped; IPD, ISD, FOC, open loop, speed
                ui.Click("RunButton_Click");
                // RunButton_Click must turn register 3's 0xFC into 0xDD.
                Assert.Equal(0xDD, Chip(ui, 3));
                Assert.Equal(Motor.stateTypes.STATE_RUNNING, ui.Motor.State);
                Assert.True(timer.Enabled);
                Assert.Equal("Mode: IPD/ISD/FOC/Open Loop/Speed", ui.Get<Label>("ModeLabel").Text);
                ui.Click("RunButton_Click");
                Assert.EndsWith("Motor is already running\r\n\r\n", ui.Status);

                // Speed register 162 gets 0x012C, and register 0's 0x81 makes the tick at 727 flag
                // OcFlt.
                ui.Write(162, 0x01, 0x2C);
                ui.Write(0, 0x81);
                ui.Click("MonitorTimer_Tick"); // a new window polls on its first tick
                ui.Write(0, 0x80);
                ui.Click("StopButton_Click");
                // StopButton_Click writes 0x21 to register 3. Afterwards every fault box must read
                // OK and the gauge 0 RPM (CW), although the last poll flagged OcFlt.
                Assert.Equal(0x21, Chip(ui, 3));
                Assert.Equal(Motor.stateTypes.STATE_STOPPED, ui.Motor.State);
                Assert.False(timer.Enabled);
                Assert.EndsWith("I2C write of 1 byte(s) at 0x03: OK\r\n\r\n", ui.Status);
                Assert.Equal("Mode: Stopped", ui.Get<Label>("ModeLabel").Text);
                Assert.Equal("OK OK OK OK OK OK OK OK", Faults(ui));
                var gauge = ui.Get<AngularGauge>("SpeedGauge");
                Assert.Equal("0 RPM (CW)", gauge.Value + " " + gauge.Unit);
                foreach (string handler in new[] { "StopButton_Click", "ReleaseButton_Click" })
                {
                    ui.Click(handler);
                    Assert.EndsWith("Motor is already stopped\r\n\r\n", ui.Status);
                }

                ui.Click("RunButton_Click"); // the kept run mode, not register 3's 0x21
                Assert.Equal(0xDD, Chip(ui, 3));
                ui.Click("ReleaseButton_Click");
                // ReleaseButton_Click writes 0x20 to register 3, where Stop wrote 0x21.
                Assert.Equal(0x20, Chip(ui, 3));
                Assert.Equal(Motor.stateTypes.STATE_STOPPED, ui.Motor.State);
                Assert.False(timer.Enabled);
            }
        }

        [Fact]
        public void StopAndReleaseStillStopAChipStartedElsewhere()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // The chip is put in 0x15 without RunButton_Click. Stop and Release must still
                // write 0x21 and 0x20.
                ui.Write(3, 0x15);
                ui.Click("StopButton_Click");
                Assert.Equal(0x21, Chip(ui, 3));
                ui.Write(3, 0x15);
                ui.Click("ReleaseButton_Click");
                Assert.Equal(0x20, Chip(ui, 3));
            }
        }

        [Fact]
        public void RunThatTheChipRefusesLeavesTheMotorStopped()
        {
            using (var ui = new Ui())
            {
                // No connection is made, so the write to register 3 fails.
                ui.Click("RunButton_Click");
                Assert.Equal(Motor.stateTypes.STATE_STOPPED, ui.Motor.State);
                Assert.False(ui.Get<Timer>("MonitorTimer").Enabled);
                Assert.EndsWith("I2C write of 1 byte(s) at 0x03: failed\r\n\r\n", ui.Status);
            }
        }

        [Fact]
        public void EachTickPlotsTheCheckedSignalsAndTheWindowSlidesAfter100Points()
        {
            // Most values are raw / 32768; for example, 0x4000 gives 0.5 and 0x1000 gives 0.125.
            // vq reads 0xC000 unsigned as 1.5, while vd and id take bit 15 as the sign: 0xC000
            // gives -0.5 and 0x9000 gives -0.125. Speed's 0x812C is 33068, doubled to 66136.
            var plots = new (string Chart, string Series, byte Reg, byte Hi, byte Lo, double Value)[]
            {
                ("SpeedPlot", "speed", 162, 0x81, 0x2C, 66136), // raw x2, bit 15 kept
                ("VqPlot", "vq", 128, 0xC0, 0x00, 1.5),
                ("VdPlot", "vd", 130, 0xC0, 0x00, -0.5), // sign and magnitude
                ("TargetIq2Plot", "targetIq2", 142, 0x40, 0x00, 0.5),
                ("TargetId2Plot", "targetId2", 144, 0x20, 0x00, 0.25),
                ("IqLpfPlot", "iqLpf", 178, 0x10, 0x00, 0.125),
                ("IdPlot", "id", 176, 0x90, 0x00, -0.125),
            };
            using (var ui = new Ui())
            {
                ui.Connect();
                ui.Write(0, 0x80);
                foreach (var p in plots)
                {
                    ui.Write(p.Reg, p.Hi, p.Lo);
                }
                ui.Click("MonitorTimer_Tick");
                foreach (var p in plots)
                {
                    var points = ui.Get<Chart>(p.Chart).Series[p.Series].Points;
                    // One tick must leave two points, with the value read at index 1.
                    Assert.Equal(p.Series + " 2 " + p.Value, p.Series + " " + points.Count + " " + points[1].Y);
                }

                // Unchecking vq must freeze its series at 2 points while speed keeps growing.
                ui.Get<CheckBox>("VqCheckBox").Checked = false;
                Ticks(ui, 98);
                var speed = ui.Get<Chart>("SpeedPlot");
                var vq = ui.Get<Chart>("VqPlot");
                Assert.Equal(100, speed.Series["speed"].Points.Count);
                Assert.Equal(2, vq.Series["vq"].Points.Count);
                // After 1 + 98 ticks, speed holds 100 points and its axis has slid to 1-101, while
                // vq's axis stays at 0-100.
                Assert.Equal("1-101", speed.ChartAreas[0].AxisX.Minimum + "-" + speed.ChartAreas[0].AxisX.Maximum);
                Assert.Equal("0-100", vq.ChartAreas[0].AxisX.Minimum + "-" + vq.ChartAreas[0].AxisX.Maximum);

                ui.Get<CheckBox>("EnablePlottingCheckBox").Checked = false;
                ui.Click("MonitorTimer_Tick");
                // With plotting off, a tick adds no point.
                Assert.Equal(100, speed.Series["speed"].Points.Count);
            }
        }

        [Fact]
        public void EveryFifthTickFaultsAndGaugeFollowTheChipAsPlayPauseAndStopAllow()
        {
            using (var ui = new Ui())
            {
                ui.Connect();
                // Plotting is off so that only the faults and the gauge are under test.
                ui.Get<CheckBox>("EnablePlottingCheckBox").Checked = false;
                var gauge = ui.Get<AngularGauge>("SpeedGauge");
                var dir = ui.Get<ComboBox>("DirComboBox");
                dir.SelectedIndex = 0;
                ui.Write(162, 0x81, 0x2C); // the gauge drops bit 15: 0x012C x2
                ui.Write(0, 0x81);
                ui.Click("MonitorTimer_Tick"); // a new window polls on its first tick
                Assert.Equal("FAULT OK OK OK OK OK OK OK", Faults(ui));
                // 0x012C is 300, doubled to 600; direction index 0 gives CW.
                Assert.Equal("600 RPM (CW)", gauge.Value + " " + gauge.Unit);

                ui.Write(0, 0x80); // healthy, range OK: play carries on
                // Ticks 2-6 land a poll on tick 6 with register 0 healthy.
                Ticks(ui, 5);
                Assert.Equal("play", ui.Get<string>("FaultCheckingMode"));
                ui.Write(0, 0x82);
                dir.SelectedIndex = 1;
                // Ticks 7-10 do not poll, so the faults still show OcFlt and the new direction is
                // not yet read.
                Ticks(ui, 4);
                Assert.Equal("FAULT OK OK OK OK OK OK OK", Faults(ui));
                // Tick 11 polls: VbFlt shows and the unit switches to CCW.
                ui.Click("MonitorTimer_Tick");
                Assert.Equal("OK FAULT OK OK OK OK OK OK", Faults(ui));
                Assert.Equal("600 RPM (CCW)", gauge.Value + " " + gauge.Unit);

                ui.Click("FaultCheckingPauseButton_Click"); // shows the first fault, then stops
                ui.Write(0, 0x84);
                // Ticks 12-16 poll on 16, showing NtcFlt and switching the mode to "stop".
                Ticks(ui, 5);
                Assert.Equal("OK OK FAULT OK OK OK OK OK", Faults(ui));
                Assert.Equal("stop", ui.Get<string>("FaultCheckingMode"));
                ui.Write(0, 0x88);
                Ticks(ui, 5);
                // After the mode turned to "stop", 0x88 over ticks 17-21 leaves the boxes as they
                // were.
                Assert.Equal("OK OK FAULT OK OK OK OK OK", Faults(ui));

                ui.Click("FaultCheckingPlayButton_Click");
                // Ticks 22-26 poll on 26 after Play. The 0x80 written at 862 has no tick after it,
                // so it cannot affect the mode checked at 863.
                ui.Write(0, 0x00); // range bit clear: checking stops
                Ticks(ui, 5);
                ui.Write(0, 0x80);
                Assert.Equal("stop", ui.Get<string>("FaultCheckingMode"));
            }
        }

        [Fact]
        public void PollThatCannotReadStopsTheMonitorAndSaysSoOnce()
        {
            using (var ui = new Ui())
            {
                var timer = ui.Get<Timer>("MonitorTimer");
                // No connection is made and the timer is started by hand, so the tick's read
                // fails.
                timer.Start();
                var shown = ui.Answering(DialogResult.OK, () => ui.Click("MonitorTimer_Tick"));
                Assert.False(timer.Enabled);
                // Exactly one message is expected, and the timer must be stopped, so no later tick
                // repeats it.
                Assert.Single(shown);
                Assert.StartsWith("Connection Error: ", shown[0]);
                Assert.Contains("I2C read failed", shown[0]);
            }
        }
    }
}
