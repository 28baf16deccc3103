/*
 * Runs register tests against the device reached through adapter and shows each register in
 * MemoryGrid, where the row is address / 16 and the column is address % 16. OriginalRegisterTest
 * only reads: its first loop records a baseline, and every later loop compares fresh reads against
 * that baseline. NewRegisterTest writes 0x00 and then 0xFF to selected blocks and checks each
 * value after each write. Both take a loop count from TestLoopCountComboBox, advance
 * RegisterTestProgressBar, append "Loop n:" lines to the file at PATH, colour failing cells red
 * and end by enabling ClearErrorsButton, whose handler restores cell colours.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using CodeArtEng.Gauge;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        //********************************************************Form Controls*****************************************************************
        //--------------------------------Test Scripts----------------------------------------
        private void OriginalRegisterTest()
        {
            // A read-only stability check. Loop 1 stores 248 register values: fourteen 16-register
            // blocks plus the short reads of 14 and 10. Every later loop reads the same blocks and
            // counts differences that fall outside a fixed set of exempt addresses.
            int testLoopCount;
            int totalReads = 0;
            int loopIndex;
            int regBlockIndex;
            int regReadCount;
            int errors = 0;
            // This buffer is reused for every block, and on the two short reads only the first
            // regReadCount bytes are looked at.
            byte[] regBlockReadBack = new byte[16];
            // Indexed by register address 0x00-0xFF and written only during the first loop.
            byte[] piMemRegTestSaveBuffer = new byte[256];

            // Indexes 0-9 give 1-10 loops, and higher indexes step by tens: index 10 gives (10 -
            // 8) * 10 = 20, and index 12 gives 40.
            if (TestLoopCountComboBox.SelectedIndex <= 9)
            {
                testLoopCount = TestLoopCountComboBox.SelectedIndex + 1;
            }
            else
            {
                testLoopCount = (TestLoopCountComboBox.SelectedIndex - 8) * 10;
            }

            RegisterTestProgressBar.Value = 0;
            // One step per 16-register block, with 16 blocks in each loop.
            RegisterTestProgressBar.Maximum = (testLoopCount * 16);
            RegisterTestProgressBar.Step = 1;
            RegisterTestProgressBar.Visible = true;
            RegisterTestStatusLabel.Text = "";
            RegisterTestStatusLabel.Visible = true;

            for (loopIndex = 0; loopIndex < testLoopCount; loopIndex++)
            {
                // Each write opens PATH in append mode and closes it again, so the log keeps
                // growing across runs.
                using (StreamWriter file = new StreamWriter(PATH, true))
                {
                    file.WriteLine("Loop " + (loopIndex + 1).ToString() + ":");
                }

                //For legacy reasons, read a block of 16 bytes starting at 0x00
                //All subsequent passes, block should be identical to first
                for (int regIndex = 0; regIndex < 256; regIndex += 16)
                {
                    string regBlockReadBackString = string.Empty;
                    RegisterTestStatusLabel.Text = "Performing register test... Loop " + (loopIndex + 1).ToString() + ": Reading regs 0x" + (regIndex).ToString("X2") + " - 0x" + (regIndex + 15).ToString("X2");
                    RegisterTestStatusLabel.Update();

                    // The blocks at 0xB0 and 0xF0 are read short, covering 0xB0-0xBD and
                    // 0xF0-0xF9, so the remaining cells in those two rows are never read here.
                    switch (regIndex)
                    {
                        case 176: // Failsafe Case 11b0 to 11be
                            regReadCount = 14;
                            break;
                        case 240: // Failsafe Case 11f0 to 11f9
                            regReadCount = 10;
                            break;
                        default:
                            regReadCount = 16;
                            break;
                    }

                    // The first loop only records and displays the baseline, and nothing is
                    // counted as an error in it.
                    if (loopIndex == 0)
                    {
                        adapter.I2CRead((byte)regIndex, (byte)regReadCount, regBlockReadBack);
                        regBlockReadBackString = "Regs 0x" + (regIndex).ToString("X2") + "-0x" + (regIndex + regReadCount - 1).ToString("X2") + ": ";
                        // The column is the offset within the block and the row is regIndex / 16,
                        // so register 0x93 lands at row 9, column 3.
                        for (regBlockIndex = 0; regBlockIndex < regReadCount; regBlockIndex++)
                        {
                            piMemRegTestSaveBuffer[regIndex + regBlockIndex] = regBlockReadBack[regBlockIndex];
                            MemoryGrid[regIndex / 16][regBlockIndex].Text = regBlockReadBack[regBlockIndex].ToString("X2");
                            // Update repaints the cell at once, because the test runs on the UI
                            // thread and the form would otherwise not redraw until the method
                            // returns.
                            MemoryGrid[regIndex / 16][regBlockIndex].Update();
                            regBlockReadBackString += regBlockReadBack[regBlockIndex].ToString("X2") + ",";
                        }

                        using (StreamWriter file = new StreamWriter(PATH, true))
                        {
                            file.WriteLine(regBlockReadBackString);
                        }
                    }
                    else
                    {
                        adapter.I2CRead((byte)regIndex, (byte)regReadCount, regBlockReadBack);
                        regBlockReadBackString = "Regs 0x" + (regIndex).ToString("X2") + "-0x" + (regIndex + regReadCount - 1).ToString("X2") + ": ";
                        for (regBlockIndex = 0; regBlockIndex < regReadCount; regBlockIndex++)
                        {
                            // Compares the fresh read with the baseline byte stored for the same
                            // address.
                            if (regBlockReadBack[regBlockIndex] != piMemRegTestSaveBuffer[regIndex + regBlockIndex])
                            {
                                MemoryGrid[regIndex / 16][regBlockIndex].Update();
                                //Exceptions:Watchdog/Undervoltage, Failsafe low time and PWM activity
                                if ((regIndex + regBlockIndex == 0) ||
                                    ((regIndex + regBlockIndex >= 14) && (regIndex + regBlockIndex <= 19)) ||
                                    (regIndex + regBlockIndex == 47) ||
                                    ((regIndex + regBlockIndex >= 128) && (regIndex + regBlockIndex <= 145)) ||
                                    (regIndex + regBlockIndex == 152 || regIndex + regBlockIndex == 153) ||
                                    ((regIndex + regBlockIndex >= 157) && (regIndex + regBlockIndex <= 189)) ||
                                    ((regIndex + regBlockIndex >= 224) && (regIndex + regBlockIndex <= 241)))
                                { continue; }
                                // Exempt addresses skip to the next byte through continue, so
                                // their value is neither logged nor shown. For example, regIndex
                                // 0x80 with offset 5 gives 133, which lies inside 128-145 and is
                                // skipped. Any other mismatch turns the cell red, and it stays red
                                // until ClearErrorsButton_Click.
                                MemoryGrid[regIndex / 16][regBlockIndex].BackColor = Color.Red;
                                errors += 1;
                            }
                            // Matching bytes and counted mismatches are both appended to the log
                            // line and written into the grid.
                            regBlockReadBackString += regBlockReadBack[regBlockIndex].ToString("X2") + ",";
                            MemoryGrid[regIndex / 16][regBlockIndex].Text = regBlockReadBack[regBlockIndex].ToString("X2");
                            MemoryGrid[regIndex / 16][regBlockIndex].Update();
                        }

                        using (StreamWriter file = new StreamWriter(PATH, true))
                        {
                            file.WriteLine(regBlockReadBackString);
                        }
                    }

                    // totalReads counts registers rather than I2C transactions, so each loop adds
                    // 248.
                    totalReads += regReadCount;
                    RegisterTestProgressBar.PerformStep();
                }

                //Perform a blank line after each block execution
                using (StreamWriter file = new StreamWriter(PATH, true))
                {
                    file.WriteLine("");
                }
            }

            // errors is summed over every loop after the first, so a register that differs on each
            // pass adds one per pass.
            RegisterTestStatusLabel.Text = "Register test complete. " + errors.ToString() + " errors out of " + totalReads.ToString() + " total reads.";
            ClearErrorsButton.Enabled = true;
        }
        /// <summary>
        /// A write/read-back test over 13 register blocks. Each block is written with 0x00, read
        /// and checked, then written with 0xFF, read and checked, so the last pattern written to
        /// every block is 0xFF.
        /// </summary>
        private void NewRegisterTest()
        {
            int testLoopCount;
            int totalReads = 0;
            int errors = 0;
            int loopIndex;
            byte blockStart = 0x00;
            byte blockReadCount = 0;
            int regBlockOffset = 0x00;
            int gridRow = 0;
            byte bufferStart = 0;
            // Receives each read, but the checks below compare adapter.chipMem at the register
            // address, not this array.
            byte[] i2cReadBack = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // Source of the 0xFF pattern, while zeroes supplies the 0x00 pattern; Take trims each
            // one to the block length before writing.
            byte[] blank = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            byte[] zeroes = new byte[16];
            // The combo text is parsed as a base-10 integer, so text that is not a number makes
            // Convert throw. A count of 0 runs no loops and reports 0 errors out of 0 reads.
            testLoopCount = Convert.ToInt32(TestLoopCountComboBox.Text, 10);

            RegisterTestProgressBar.Value = 0;
            // 13 blocks times four steps (two writes and two reads) per loop.
            RegisterTestProgressBar.Maximum = (testLoopCount * 52);
            RegisterTestProgressBar.Step = 1;
            RegisterTestProgressBar.Visible = true;
            RegisterTestStatusLabel.Text = "";
            RegisterTestStatusLabel.Visible = true;

            for (loopIndex = 0; loopIndex < testLoopCount; loopIndex++)
            {
                using (StreamWriter file = new StreamWriter(PATH, true))
                {
                    file.WriteLine("Loop " + (loopIndex + 1).ToString() + ":");
                }

                // Every case keeps blockStart == regBlockOffset + bufferStart and gridRow ==
                // regBlockOffset / 16, so bufferStart is the grid column of the block's first
                // register. Case 1, for example, covers 0x14-0x1F in row 1, columns 4-15. Cases 8
                // and 9 share row 9, covering 0x93-0x97 and 0x9A-0x9C. Rows 8, 10, 11 and 14 are
                // never touched by this test.
                for (int i = 0; i < 13; i++)
                {
                    switch (i)
                    {
                        case 0:
                            blockStart = 0x01;
                            blockReadCount = 13;
                            bufferStart = 1;
                            gridRow = 0;
                            regBlockOffset = 0x00;
                            break;
                        case 1:
                            blockStart = 0x14;
                            blockReadCount = 12;
                            bufferStart = 4;
                            gridRow = 1;
                            regBlockOffset = 0x10;
                            break;
                        case 2:
                            blockStart = 0x20;
                            blockReadCount = 15;
                            bufferStart = 0;
                            gridRow = 2;
                            regBlockOffset = 0x20;
                            break;
                        case 3:
                            blockStart = 0x30;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 3;
                            regBlockOffset = 0x30;
                            break;
                        case 4:
                            blockStart = 0x40;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 4;
                            regBlockOffset = 0x40;
                            break;
                        case 5:
                            blockStart = 0x50;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 5;
                            regBlockOffset = 0x50;
                            break;
                        case 6:
                            blockStart = 0x60;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 6;
                            regBlockOffset = 0x60;
                            break;
                        case 7:
                            blockStart = 0x70;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 7;
                            regBlockOffset = 0x70;
                            break;
                        case 8:
                            blockStart = 0x93;
                            blockReadCount = 5;
                            bufferStart = 3;
                            gridRow = 9;
                            regBlockOffset = 0x90;
                            break;
                        case 9:
                            blockStart = 0x9A;
                            blockReadCount = 3;
                            bufferStart = 10;
                            gridRow = 9;
                            regBlockOffset = 0x90;
                            break;
                        case 10:
                            blockStart = 0xC0;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 12;
                            regBlockOffset = 0xC0;
                            break;
                        case 11:
                            blockStart = 0xD0;
                            blockReadCount = 16;
                            bufferStart = 0;
                            gridRow = 13;
                            regBlockOffset = 0xD0;
                            break;
                        case 12:
                            blockStart = 0xF2;
                            blockReadCount = 8;
                            bufferStart = 2;
                            gridRow = 15;
                            regBlockOffset = 0xF0;
                            break;
                    }

                    //Write zeroes
                    adapter.I2CWrite(blockStart, zeroes.Take(blockReadCount).ToArray());
                    RegisterTestProgressBar.PerformStep();

                    //Read Back zeroes
                    adapter.I2CRead(blockStart, blockReadCount, i2cReadBack);
                    RegisterTestProgressBar.PerformStep();
                    // The block counts add up to 168 registers per pattern, so one loop adds 336
                    // in total.
                    totalReads += blockReadCount;

                    //Verify each reg. in block populated with correct value
                    for (int j = bufferStart; j < (blockReadCount + bufferStart); j++)
                    {
                        MemoryGrid[gridRow][j].Text = adapter.chipMem[regBlockOffset + j].ToString("X2");
                        if (adapter.chipMem[regBlockOffset + j] != 0x00)
                        {
                            // A failing cell turns red and is not reset by later passes or loops,
                            // only by ClearErrorsButton_Click.
                            MemoryGrid[gridRow][j].BackColor = Color.Red;
                            errors++;
                        }
                        MemoryGrid[gridRow][j].Update();
                    }

                    //Write ones
                    adapter.I2CWrite(blockStart, blank.Take(blockReadCount).ToArray());
                    RegisterTestProgressBar.PerformStep();

                    //Read Back ones
                    adapter.I2CRead(blockStart, blockReadCount, i2cReadBack);
                    RegisterTestProgressBar.PerformStep();
                    totalReads += blockReadCount;

                    //Verify each reg. in block populated with correct value
                    for (int j = bufferStart; j < (blockReadCount + bufferStart); j++)
                    {
                        MemoryGrid[gridRow][j].Text = adapter.chipMem[regBlockOffset + j].ToString("X2");
                        // The same column walk as the zero check, now expecting 0xFF.
                        if (adapter.chipMem[regBlockOffset + j] != 0xFF)
                        {
                            MemoryGrid[gridRow][j].BackColor = Color.Red;
                            errors++;
                        }
                        MemoryGrid[gridRow][j].Update();
                    }
                }
            }
            // errors counts failing register checks across both patterns and all loops, against
            // the 336 reads made per loop.
            RegisterTestStatusLabel.Text = "Register test complete. " + errors.ToString() + " errors out of " + totalReads.ToString() + " total reads.";
            ClearErrorsButton.Enabled = true;
        }


        //--------------------------------------GUI Controls--------------------------------------
        private void RegisterTestButton_Click(object sender, EventArgs e)
        {
            // The main test button runs the write/read-back test, while the read-only baseline
            // comparison has its own button.
            NewRegisterTest();
        }

        /// <summary>
        /// Resets each grid cell's colour by its address. Exempt addresses get
        /// SystemColors.ActiveCaption and ordinary ones get white. 0xBE, 0xBF and 0xFA-0xFF keep
        /// their current colour, which matches the cells the short reads never fill.
        /// </summary>
        private void ClearErrorsButton_Click(object sender, EventArgs e)
        {
            // These exception ranges match the ones skipped in OriginalRegisterTest.
            for (int i = 0; i < 256; i++)
            {
                //Readonly/Failsafe, PWM and Other Exceptions
                if ((i == 0) ||
                       ((i >= 14) && (i <= 19)) ||
                       (i == 47) ||
                       ((i >= 128) && (i <= 145)) ||
                       (i == 152 || i == 153) ||
                       ((i >= 157) && (i <= 189)) ||
                       ((i >= 224) && (i <= 241)))
                {
                    // i / 16 and i % 16 map the address to its row and column, so 0xE5 = 229 goes
                    // to row 14, column 5.
                    MemoryGrid[i / 16][i % 16].BackColor = SystemColors.ActiveCaption;
                }
                //PWM Reserved Exceptions
                else if (i == 0xBE || i == 0xBF || i >= 0xFA) { }
                //All Others
                else { MemoryGrid[i / 16][i % 16].BackColor = Color.White; }
            }

            // Only the progress bar and the status text are reset; ClearErrorsButton is left
            // enabled.
            RegisterTestProgressBar.Visible = false;
            RegisterTestStatusLabel.Text = "";
        }

        /// <summary>
        /// The port list is read from adapter each time the drop-down opens, so ports attached
        /// after startup appear.
        /// </summary>
        private void ComPortSelectionComboBox_DropDown(object sender, EventArgs e)
        {
            string[] ports = adapter.getComPorts();
            // Clearing the list first keeps ports from being listed twice.
            ComPortSelectionComboBox.Items.Clear();
            for (int i = 0; i < ports.Length; i++)
                ComPortSelectionComboBox.Items.Add(ports[i]);
        }

        private void RunOriginalRegisterTestButton_Click(object sender, EventArgs e)
        {
            OriginalRegisterTest();
        }

        private void ResetGuiButton_Click(object sender, EventArgs e)
        {
            byte[] gdata=new byte[1];
            // Issues a one-byte read of register 255 into gdata; no grid cell, colour or label is
            // changed by this handler.
            adapter.I2CRead(255, 1, gdata);
            
        }
    }
}
