/*
 * Exports the connected device's chip memory and register text boxes to a three-sheet Excel
 * workbook through COM interop. It also copies chip memory into a UNI/O EEPROM in 16-byte pages,
 * and loads register contents from the UNI/O or nano EEPROM back onto the chip over I2C. Each
 * handler first checks adapter.IsConnected and does nothing but show an error when there is no
 * connection. Both load handlers follow the same path. They read the EEPROM page by page into a
 * buffer on the adapter (unioMem or nanoMem). Then they write fixed address ranges of that buffer
 * to the chip in a set order, ending with bytes 1 to 3. Last, they set motor.RunMode from byte 3
 * and refresh the tabs. Any failed read or write shows an error and returns at once, so ranges
 * written before the failure stay on the chip.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Method that is triggered when Export Registers menu item is triggered
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export reads live registers before filling the sheets, so it is refused when
            // there is no device connection.
            if (!adapter.IsConnected)
            {
                MessageBox.Show("GUI not connected to device. Connect to device and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The wait cursor covers Excel start-up and the register reads below. It is set
                // back to the default at the end of this branch.
                Cursor.Current = Cursors.WaitCursor;
                // Starts a hidden Excel instance via COM. The sheet, workbook and application
                // objects made here are each released at the end of the method, so the Excel
                // process can exit.
                var excel = new Microsoft.Office.Interop.Excel.Application();
                var wb = excel.Workbooks.Add();
                // Adding two sheets to the new workbook means indices 1 to 3 exist even when Excel
                // creates a workbook with a single sheet. Excel sheet indices are 1-based.
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                // The sheets are typed as dynamic, so Name and Cells can be set without casting
                // the COM objects.
                dynamic chipMemSheet = wb.Sheets[1];
                dynamic rwRegSheet = wb.Sheets[2];
                dynamic roRegSheet = wb.Sheets[3];
                chipMemSheet.Name = "Chip Memory";
                rwRegSheet.Name = "RW Registers";
                roRegSheet.Name = "RO Registers";
                excel.Visible = false;
                excel.UserControl = false;
                // These three calls run before any sheet is filled, since the loops below copy
                // adapter.chipMem and the register text boxes as they stand at that point.
                ReadAndSetAllReadWriteRegs();
                readAllReadOnlyRegs();
                SetAllReadOnlyRegs();

                // Write Excel file
                for (int i = 0; i < 256; i++)
                {
                    // Excel cells are 1-based, so chip address i goes to row i+1 of column A. For
                    // example, address 0 lands in A1 and address 255 in A256.
                    chipMemSheet.Cells[i + 1, 1] = adapter.chipMem[i];
                }
                // Row 4 holds chip address 3, and here it is overwritten with motor.RunMode. The
                // UNI/O save below substitutes the same byte into address 3.
                chipMemSheet.Cells[4, 1] = motor.RunMode;
                // Column 3 is left empty in the header and in every data row, on this sheet and on
                // the read-only sheet.
                rwRegSheet.Cells[1, 1] = "Name";
                rwRegSheet.Cells[1, 2] = "Address";
                rwRegSheet.Cells[1, 4] = "Input";
                rwRegSheet.Cells[1, 5] = "Data In Chip";
                // Register i goes to row i+2, under the header in row 1. The name, address and
                // output text box arrays must be at least as long as RWInputTextBox.
                for (int i = 0; i < RWInputTextBox.Length; i++)
                {
                    rwRegSheet.Cells[i + 2, 1] = RWNameTextBox[i].Text;
                    rwRegSheet.Cells[i + 2, 2] = RWAddrTextBox[i].Text;
                    rwRegSheet.Cells[i + 2, 4] = RWInputTextBox[i].Text;
                    rwRegSheet.Cells[i + 2, 5] = RWOutputTextBox[i].Text;
                }
                roRegSheet.Cells[1, 1] = "Name";
                roRegSheet.Cells[1, 2] = "Address";
                roRegSheet.Cells[1, 4] = "Actual Value";
                roRegSheet.Cells[1, 5] = "Data In Chip";
                // One row per read-only register, starting at row 2 below the header. The four RO
                // text box arrays are expected to be at least as long as RONameTextBox.
                for (int i = 0; i < RONameTextBox.Length; i++)
                {
                    roRegSheet.Cells[i + 2, 1] = RONameTextBox[i].Text;
                    roRegSheet.Cells[i + 2, 2] = ROAddrTextBox[i].Text;
                    roRegSheet.Cells[i + 2, 4] = ROActualValTextBox[i].Text;
                    roRegSheet.Cells[i + 2, 5] = RODataInChipTextBox[i].Text;
                }

                // Save Excel file
                SaveFileDialog save;
                // Because DefaultExt is "xlsx", a name typed without an extension gets .xlsx
                // added, and the suggested file is reg_values.xlsx.
                save = new SaveFileDialog();
                save.FileName = "reg_values";
                save.InitialDirectory = @"C:\";
                save.DefaultExt = "xlsx";
                DialogResult save_results;
                save_results = save.ShowDialog();
                if (save_results == DialogResult.OK)
                {
                    try
                    {
                        // SaveAs writes to the path chosen in the dialog. Close(false) then closes
                        // the workbook without asking to save again.
                        wb.SaveAs(save.FileName);
                        wb.Close(false);
                        excel.Quit();
                        MessageBox.Show("Save successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch
                    {
                        // Any exception from SaveAs or Quit is caught here. The workbook is closed
                        // unsaved and the error is not rethrown, so the release steps below still
                        // run.
                        wb.Close(false);
                        MessageBox.Show("Failed to save.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (save_results == DialogResult.Cancel)
                {
                    // On cancel the workbook is discarded unsaved, and the Excel objects are still
                    // released below.
                    MessageBox.Show("Save location not selected.", "Save cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    wb.Close(false);
                }

                // Release Excel process
                excel.Quit();
                // Collecting and waiting for finalizers first frees COM wrappers that were never
                // stored in variables, such as the Workbooks and Worksheets collections and the
                // Cells ranges. Without this, those hidden references could keep Excel running
                // after ReleaseComObject.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The wrappers are released from child to parent: the sheets, then the workbook,
                // then the application.
                Marshal.ReleaseComObject(chipMemSheet);
                Marshal.ReleaseComObject(rwRegSheet);
                Marshal.ReleaseComObject(roRegSheet);
                Marshal.ReleaseComObject(wb);
                Marshal.ReleaseComObject(excel);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the UNI/O EEPROM into adapter.unioMem, writes selected ranges of it to the chip
        /// registers over I2C, then takes the run mode from byte 3.
        /// </summary>
        private void LoadUnioEepromStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!adapter.IsConnected)
            {
                MessageBox.Show("GUI not connected to device. Connect to device and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Answering No leaves the chip and the form untouched.
                if (MessageBox.Show("Loading from UNI/O EEPROM will overwrite all registers. Do you wish to continue?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    ProgressBar.Value = 0;
                    // The bar advances by one PerformStep after each EEPROM page read and after
                    // each register write.
                    ProgressBar.Maximum = 29;
                    ProgressBar.Show();
                    ProgressBarStatusTextBox.Text = "Loading from UNI/O EEPROM...";
                    // Reads 16 pages at EEPROM address i*16; the largest, 240, still fits the byte
                    // cast. Page 11 (address 176) reads only 14 bytes, and page 15 (address 240)
                    // only 10. So bytes 190–191 and 250–255 are not read, and none of the writes
                    // below use them.
                    for (int i = 0; i < 16; i++)
                    {
                        if (i == 11)
                        {
                            if (!adapter.UNIORead((byte)(i * 16), 14))
                            {
                                MessageBox.Show("Failed to read UNI/O eeprom.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else if (i == 15)
                        {
                            if (!adapter.UNIORead((byte)(i * 16), 10))
                            {
                                MessageBox.Show("Failed to read UNI/O eeprom.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            if (!adapter.UNIORead((byte)(i * 16), 16))
                            {
                                MessageBox.Show("Failed to read UNI/O eeprom.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // Pausing 100 ms after each page means the 16 reads take at least 1.6 s on
                        // the UI thread.
                        System.Threading.Thread.Sleep(100);
                        ProgressBar.PerformStep();
                    }

                    // Each write sends a slice of the buffer to the register of the same address.
                    // This one sends bytes 4–11 to register 4. Across all the writes, addresses 0,
                    // 12–19, 47, 128–146, 152–153, 157–191, 224–241 and 250–255 are never written.
                    if (!adapter.I2CWrite(4, adapter.unioMem.Skip(4).Take(8).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // adapter.Report is appended to the status box after each successful write.
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(20, adapter.unioMem.Skip(20).Take(12).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(32, adapter.unioMem.Skip(32).Take(15).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(48, adapter.unioMem.Skip(48).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(64, adapter.unioMem.Skip(64).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(80, adapter.unioMem.Skip(80).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(96, adapter.unioMem.Skip(96).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(112, adapter.unioMem.Skip(112).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    // Sends the five bytes 147–151; 152 and 153 are skipped before the next range
                    // starts at 154.
                    if (!adapter.I2CWrite(147, adapter.unioMem.Skip(147).Take(5).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(154, adapter.unioMem.Skip(154).Take(3).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    // Two 16-byte writes cover 192–223, which lie in pages 12 and 13, both read in
                    // full above.
                    if (!adapter.I2CWrite(192, adapter.unioMem.Skip(192).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(208, adapter.unioMem.Skip(208).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    // Sends bytes 242–249, all within the 10 bytes read from page 15.
                    if (!adapter.I2CWrite(242, adapter.unioMem.Skip(242).Take(8).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    // Bytes 1 to 3 are written last, after every other range has reached the chip.
                    if (!adapter.I2CWrite(1, adapter.unioMem.Skip(1).Take(3).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();
                    // The success message appears before motor.RunMode and the tabs are updated,
                    // so the form still shows the old values while it is open.
                    MessageBox.Show("UNI/O eeprom load successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The run mode comes from buffer byte 3. This matches the export and the UNI/O
                    // save, which both put motor.RunMode at address 3.
                    motor.RunMode = adapter.unioMem[3];
                    // Refreshes every tab from the newly written state.
                    UpdateAllTabs();
                    ProgressBar.Value = 0;
                    ProgressBar.Hide();
                    ProgressBarStatusTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Copies all 256 bytes of adapter.chipMem into the UNI/O EEPROM as 16 pages of 16 bytes,
        /// with motor.RunMode in place of byte 3.
        /// </summary>
        private void SaveUnioEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!adapter.IsConnected)
            {
                MessageBox.Show("GUI not connected to device. Connect to device and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (MessageBox.Show("Saving to UNI/O EEPROM will overwrite all data currently saved to UNI/O EEPROM. Do you wish to continue?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    ProgressBar.Value = 0;
                    // One step per page written, so 16 steps fill the bar.
                    ProgressBar.Maximum = 16;
                    ProgressBar.Show();
                    ProgressBarStatusTextBox.Text = "Saving to UNI/O EEPROM...";

                    // Preserve mode bit when writing to UNIO EEPROM
                    byte current_mode = adapter.chipMem[3];
                    // Address 3 is swapped for motor.RunMode only while the pages are written, so
                    // the EEPROM image carries the run mode. The old value is put back on both the
                    // failure and the success path.
                    adapter.chipMem[3] = motor.RunMode;

                    for (int i = 0; i < 16; i++)
                    {
                        // Page i sends chipMem bytes i*16 to i*16+15 to EEPROM address i*16. For
                        // example, i = 15 writes bytes 240–255 at address 240. Unlike the UNI/O
                        // load, every page here is a full 16 bytes.
                        if (!adapter.UNIOWrite((byte)(i * 16), adapter.chipMem.Skip(i * 16).Take(16).ToArray()))
                        {
                            // Restores address 3 before returning, so a failed save does not leave
                            // the run mode in chipMem.
                            adapter.chipMem[3] = current_mode;
                            MessageBox.Show("Failed to write to UNI/O eeprom.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Pausing 100 ms after each page means the 16 writes take at least 1.6 s
                        // on the UI thread.
                        System.Threading.Thread.Sleep(100);
                        ProgressBar.PerformStep();
                    }

                    // Restores address 3 after all 16 pages have been written.
                    adapter.chipMem[3] = current_mode;
                    MessageBox.Show("UNI/O eeprom save successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ProgressBar.Value = 0;
                    ProgressBar.Hide();
                    ProgressBarStatusTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Reads the nano EEPROM into adapter.nanoMem, writes the same register ranges as the UNI/O
        /// load over I2C, then takes the run mode from byte 3.
        /// </summary>
        private void LoadNanoEepromStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!adapter.IsConnected)
            {
                MessageBox.Show("GUI not connected to device. Connect to device and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Answering No leaves the chip and the form untouched.
                if (MessageBox.Show("Loading from nano EEPROM will overwrite all registers. Do you wish to continue?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    ProgressBar.Value = 0;
                    ProgressBar.Maximum = 29;
                    ProgressBar.Show();
                    ProgressBarStatusTextBox.Text = "Loading from nano EEPROM...";

                    // Unlike the UNI/O load, all 16 pages are read as full 16-byte blocks, with no
                    // pause between reads.
                    for (int i = 0; i < 16; i++)
                    {
                        if (!adapter.NanoRead((byte)(i * 16), 16))
                        {
                            MessageBox.Show("Failed to read nano eeprom.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        ProgressBar.PerformStep();
                    }

                    // Uses the same ranges and order as the UNI/O load, taken from nanoMem. This
                    // first write sends bytes 4–11 to register 4.
                    if (!adapter.I2CWrite(4, adapter.nanoMem.Skip(4).Take(8).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(20, adapter.nanoMem.Skip(20).Take(12).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(32, adapter.nanoMem.Skip(32).Take(15).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(48, adapter.nanoMem.Skip(48).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(64, adapter.nanoMem.Skip(64).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(80, adapter.nanoMem.Skip(80).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(96, adapter.nanoMem.Skip(96).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(112, adapter.nanoMem.Skip(112).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    // Sends the five bytes 147–151; 152 and 153 are not written.
                    if (!adapter.I2CWrite(147, adapter.nanoMem.Skip(147).Take(5).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(154, adapter.nanoMem.Skip(154).Take(3).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(192, adapter.nanoMem.Skip(192).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(208, adapter.nanoMem.Skip(208).Take(16).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    if (!adapter.I2CWrite(242, adapter.nanoMem.Skip(242).Take(8).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();

                    // Bytes 1 to 3 again go last, after every other range.
                    if (!adapter.I2CWrite(1, adapter.nanoMem.Skip(1).Take(3).ToArray()))
                    {
                        MessageBox.Show("Failed to write registers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StatusBox.AppendText(adapter.Report);
                    ProgressBar.PerformStep();
                    MessageBox.Show("Nano eeprom load successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The run mode comes from byte 3 of the nano buffer, as in the UNI/O load.
                    motor.RunMode = adapter.nanoMem[3];
                    // Refreshes every tab once all the writes have succeeded.
                    UpdateAllTabs();
                    ProgressBar.Value = 0;
                    ProgressBar.Hide();
                    ProgressBarStatusTextBox.Text = "";
                }
            }
        }
    }
}
