/*
 * Handles editing of the form's numbered input text boxes and importing a settings spreadsheet.
 * Key-press handlers filter characters by field type: identifier text, hex, decimal digits,
 * unsigned numbers and signed numbers. On Return they pass the sender to
 * FindInputTextBoxUpdateFunction, which calls that box's own update method. The leave handler uses
 * the same dispatcher, but only when the parsed text differs from the value remembered in
 * RWInputTextBoxValues at the same index as the box in RWInputTextBox. The load handler reads 256
 * bytes from the first column of a chosen workbook through Excel interop, writes selected byte
 * ranges to the connected device, logs each adapter report, then sets the motor run mode and
 * refreshes every tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace TALNETRA
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Finds which input box raised an event and runs that box's update method. Each box is
        /// tested in turn by comparing its GetHashCode with the sender's, and the first match
        /// returns at once, so at most one update runs per call. A sender that matches none of the
        /// listed boxes falls through and nothing is updated. To add a new box, add a branch that
        /// pairs it with its own update method.
        /// </summary>
        private void FindInputTextBoxUpdateFunction(Object sender) //Update Only One Control
        {
             // Every branch has the same shape: a hash-code comparison, then the matching update
             // call, then an immediate return.
             if (sender.GetHashCode() == InputTextBox1.GetHashCode())
            {
                InputTextBox1Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox2.GetHashCode())
            {
                InputTextBox2Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox3.GetHashCode())
            {
                InputTextBox3Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox4.GetHashCode())
            {
                InputTextBox4Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox5.GetHashCode())
            {
                InputTextBox5Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox6.GetHashCode())
            {
                InputTextBox6Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox8.GetHashCode())
            {
                InputTextBox8Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox9.GetHashCode())
            {
                InputTextBox9Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox10.GetHashCode())
            {
                InputTextBox10Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox11.GetHashCode())
            {
                InputTextBox11Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox12.GetHashCode())
            {
                InputTextBox12Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox13.GetHashCode())
            {
                InputTextBox13Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox14.GetHashCode())
            {
                InputTextBox14Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox15.GetHashCode())
            {
                InputTextBox15Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox16.GetHashCode())
            {
                InputTextBox16Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox17.GetHashCode())
            {
                InputTextBox17Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox18.GetHashCode())
            {
                InputTextBox18Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox19.GetHashCode())
            {
                InputTextBox19Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox20.GetHashCode())
            {
                InputTextBox20Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox21.GetHashCode())
            {
                InputTextBox21Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox22.GetHashCode())
            {
                InputTextBox22Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox23.GetHashCode())
            {
                InputTextBox23Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox24.GetHashCode())
            {
                InputTextBox24Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox25.GetHashCode())
            {
                InputTextBox25Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox26.GetHashCode())
            {
                InputTextBox26Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox27.GetHashCode())
            {
                InputTextBox27Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox28.GetHashCode())
            {
                InputTextBox28Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox29.GetHashCode())
            {
                InputTextBox29Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox30.GetHashCode())
            {
                InputTextBox30Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox31.GetHashCode())
            {
                InputTextBox31Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox32.GetHashCode())
            {
                InputTextBox32Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox33.GetHashCode())
            {
                InputTextBox33Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox34.GetHashCode())
            {
                InputTextBox34Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox35.GetHashCode())
            {
                InputTextBox35Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox36.GetHashCode())
            {
                InputTextBox36Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox37.GetHashCode())
            {
                InputTextBox37Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox38.GetHashCode())
            {
                InputTextBox38Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox39.GetHashCode())
            {
                InputTextBox39Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox40.GetHashCode())
            {
                InputTextBox40Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox41.GetHashCode())
            {
                InputTextBox41Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox42.GetHashCode())
            {
                InputTextBox42Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox43.GetHashCode())
            {
                InputTextBox43Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox44.GetHashCode())
            {
                InputTextBox44Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox45.GetHashCode())
            {
                InputTextBox45Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox46.GetHashCode())
            {
                InputTextBox46Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox47.GetHashCode())
            {
                InputTextBox47Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox48.GetHashCode())
            {
                InputTextBox48Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox49.GetHashCode())
            {
                InputTextBox49Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox50.GetHashCode())
            {
                InputTextBox50Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox51.GetHashCode())
            {
                InputTextBox51Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox52.GetHashCode())
            {
                InputTextBox52Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox53.GetHashCode())
            {
                InputTextBox53Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox54.GetHashCode())
            {
                InputTextBox54Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox55.GetHashCode())
            {
                InputTextBox55Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox56.GetHashCode())
            {
                InputTextBox56Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox57.GetHashCode())
            {
                InputTextBox57Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox58.GetHashCode())
            {
                InputTextBox58Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox59.GetHashCode())
            {
                InputTextBox59Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox60.GetHashCode())
            {
                InputTextBox60Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox61.GetHashCode())
            {
                InputTextBox61Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox62.GetHashCode())
            {
                InputTextBox62Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox63.GetHashCode())
            {
                InputTextBox63Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox64.GetHashCode())
            {
                InputTextBox64Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox65.GetHashCode())
            {
                InputTextBox65Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox66.GetHashCode())
            {
                InputTextBox66Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox67.GetHashCode())
            {
                InputTextBox67Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox68.GetHashCode())
            {
                InputTextBox68Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox69.GetHashCode())
            {
                InputTextBox69Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox70.GetHashCode())
            {
                InputTextBox70Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox71.GetHashCode())
            {
                InputTextBox71Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox72.GetHashCode())
            {
                InputTextBox72Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox73.GetHashCode())
            {
                InputTextBox73Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox74.GetHashCode())
            {
                InputTextBox74Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox75.GetHashCode())
            {
                InputTextBox75Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox76.GetHashCode())
            {
                InputTextBox76Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox77.GetHashCode())
            {
                InputTextBox77Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox78.GetHashCode())
            {
                InputTextBox78Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox79.GetHashCode())
            {
                InputTextBox79Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox80.GetHashCode())
            {
                InputTextBox80Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox82.GetHashCode())
            {
                InputTextBox82Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox83.GetHashCode())
            {
                InputTextBox83Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox84.GetHashCode())
            {
                InputTextBox84Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox85.GetHashCode())
            {
                InputTextBox85Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox86.GetHashCode())
            {
                InputTextBox86Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox87.GetHashCode())
            {
                InputTextBox87Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox88.GetHashCode())
            {
                InputTextBox88Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox89.GetHashCode())
            {
                InputTextBox89Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox90.GetHashCode())
            {
                InputTextBox90Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox91.GetHashCode())
            {
                InputTextBox91Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox92.GetHashCode())
            {
                InputTextBox92Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox93.GetHashCode())
            {
                InputTextBox93Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox94.GetHashCode())
            {
                InputTextBox94Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox95.GetHashCode())
            {
                InputTextBox95Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox96.GetHashCode())
            {
                InputTextBox96Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox97.GetHashCode())
            {
                InputTextBox97Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox98.GetHashCode())
            {
                InputTextBox98Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox99.GetHashCode())
            {
                InputTextBox99Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox100.GetHashCode())
            {
                InputTextBox100Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox101.GetHashCode())
            {
                InputTextBox101Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox102.GetHashCode())
            {
                InputTextBox102Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox103.GetHashCode())
            {
                InputTextBox103Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox104.GetHashCode())
            {
                InputTextBox104Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox105.GetHashCode())
            {
                InputTextBox105Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox106.GetHashCode())
            {
                InputTextBox106Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox107.GetHashCode())
            {
                InputTextBox107Update();
                return;
            }
            if (sender.GetHashCode() == InputTextBox108.GetHashCode())
            {
                InputTextBox108Update();
                return;
            }

            // Last branch; after it the method ends with no default action.
            if (sender.GetHashCode() == InputTextBox109.GetHashCode())
            {
                InputTextBox109Update();
                return;
            }
        }

        /// <summary>
        /// Runs when focus leaves an input box. It looks up the sender's slot in the parallel
        /// arrays RWInputTextBox and RWInputTextBoxValues, and it pushes the value only when the
        /// text now differs from the last value remembered for that slot. This means a tab-away
        /// without an edit does not resend anything to the device.
        /// </summary>
        private void InputTextBox_Leave(object sender, EventArgs e) //Only updates If Value Changed
        {
            // The loop does not break after a match. Every index is checked, so a box listed twice
            // in RWInputTextBox would run its update once per listing.
            for(int a = 0; a < RWInputTextBox.Length; a++)
            if (sender.GetHashCode() == RWInputTextBox[a].GetHashCode())
            {
                double value;
                // TryParse uses the current culture, so the decimal separator it accepts depends
                // on the machine's settings. On failure, value is 0.
                bool number = double.TryParse(((Control)sender).Text, out value);
                // The comparison uses exact double equality. "1.0" and "1" parse to the same value
                // and count as unchanged. Text that is not a number counts as changed, so the
                // update routine reports it and the baseline keeps the last value sent.
                if (!number || value != RWInputTextBoxValues[a])
                {
                    // The update runs before the baseline is stored. If it throws,
                    // RWInputTextBoxValues[a] keeps the old value, and the next leave tries again.
                    FindInputTextBoxUpdateFunction(sender);
                    if (number)
                        RWInputTextBoxValues[a] = value;
                }
            }
        }

        /// <summary>
        /// Key filter for name-like fields. It folds lowercase letters to uppercase and allows only
        /// A–Z, 0–9, underscore and Backspace. Return is not in the allowed set, so it is swallowed
        /// here and, unlike in the other handlers, triggers no update.
        /// </summary>
        private void Text_KeyPress(object sender, KeyPressEventArgs e) //No Only Alphabets
        { 
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z') //Make sure character is uppercase
            {
                // ASCII lowercase and uppercase letters differ by 32. For example, 'q' (113)
                // becomes 'Q' (81). Because of the else-if, the converted letter is not checked
                // again.
                e.KeyChar = (char)(e.KeyChar - 32);
            }
            else if (e.KeyChar != (char)(Keys.Back))
            {
                // 65–90 is 'A'–'Z', 48–57 is '0'–'9' and 95 is '_'. Lowercase letters never reach
                // this test because the first branch takes them.
                if ((e.KeyChar > 64 && e.KeyChar < 91)//get only alphabets
                    || (e.KeyChar > 47 && e.KeyChar < 58) //get only numbers
                    || e.KeyChar == 95) //get only _
                {
                    //do nothing
                }
                else
                {
                    // Setting Handled stops the TextBox from inserting the character.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Key filter for hex fields. It uppercases 'a'–'f', keeps 'A'–'F', '0'–'9' and Backspace,
        /// and suppresses every other key, including 'g'–'z'. Return is suppressed like any other
        /// key but is still acted on below, because that check reads KeyChar, not Handled.
        /// </summary>
        private void Enter_KeyPress(object sender, KeyPressEventArgs e) //Only Hex Values
        {
            // Only 'a'–'f' are converted. Other lowercase letters drop to the else branch and are
            // rejected.
            if (e.KeyChar >= 'a' && e.KeyChar <= 'f') //Make sure character is uppercase
            {
                e.KeyChar = (char)(e.KeyChar-32);
            }
            else if (e.KeyChar != (char)(Keys.Back))
            {
                // 65–70 is 'A'–'F'. The empty statement keeps the key, and only the else branch
                // suppresses it.
                if ((e.KeyChar > 64 && e.KeyChar < 71)//get only uppercase hex chars
                    || (e.KeyChar > 47 && e.KeyChar < 58)) //get only numbers
                    ;//do nothing
                else
                {
                    e.Handled = true;
                }
            }
            // The Return test runs whatever the filter decided. Return (13) is marked Handled
            // above, so no character reaches the box, but this check still fires the update.
            if (e.KeyChar == Convert.ToChar(Keys.Return)) //Update Value
            { 
                // Sends the box's current text through its update method at once, without the
                // unchanged-value check used on leave.
                FindInputTextBoxUpdateFunction(sender);
                // Setting ActiveControl to null takes focus away from the box, ending the edit.
                ActiveControl = null; //Clears Box
            }
        }

        /// <summary>
        /// Key filter for unsigned integer fields. It keeps only '0'–'9' and Backspace, so a minus
        /// sign and a decimal point cannot be typed. Return still triggers the update.
        /// </summary>
        private void EnterDec_KeyPress(object sender, KeyPressEventArgs e) //Only Integers
        {
            if (e.KeyChar != (char)(Keys.Back))
            {
                // ASCII 48–57 is '0'–'9'. Anything outside that range except Backspace is
                // suppressed.
                if ((e.KeyChar < 48 || e.KeyChar > 57)) //get only decimal numbers
                    e.Handled = true;
            }
            // Same Return handling as the hex filter: the key is already suppressed, but the
            // update still runs and focus is cleared.
            if (e.KeyChar == Convert.ToChar(Keys.Return)) //Update Value
            {
                FindInputTextBoxUpdateFunction(sender);
                ActiveControl = null; //Clears Box
            }
        }
        /// <summary>
        /// Key filter for unsigned number fields. A key is suppressed only when it fails all four
        /// tests, so digits, '.', and the letters a–f and A–F, which fall in the 61–102 range, are
        /// all kept.
        /// </summary>
        private void EnterDouble_KeyPress(object sender, KeyPressEventArgs e) //Only Doubles
        {
            if (e.KeyChar != (char)(Keys.Back))
            {
                // The four conditions are joined with AND, so passing any single test keeps the
                // key. For example, '7' (55) passes the 0–9 test and is kept.
                if ((e.KeyChar > 102 || e.KeyChar < 61) //A-f
                    && (e.KeyChar > 70 || e.KeyChar < 65) //A - F
                    && (e.KeyChar < 48 || e.KeyChar > 57) //0 - 9
                    && e.KeyChar != 46)
                { e.Handled = true; }
            }
            // Return sends the text for update and clears focus, as in the other numeric filters.
            if (e.KeyChar == Convert.ToChar(Keys.Return)) //Update Value
            {
                FindInputTextBoxUpdateFunction(sender);
                ActiveControl = null; //Clears Box
            }
        }

        /// <summary>
        /// Like EnterDouble_KeyPress, but '-' (45) is also allowed so negative values can be typed.
        /// Placement of the sign is not checked here.
        /// </summary>
        private void EnterSignedDouble_KeyPress(object sender, KeyPressEventArgs e) //Only Doubles With Sign
        {
            if (e.KeyChar != (char)(Keys.Back))
            {
                // 45 is '-' and 46 is '.'. The other tests match those in EnterDouble_KeyPress.
                if ((e.KeyChar > 102 || e.KeyChar < 61) //A-f
                    && (e.KeyChar > 70 || e.KeyChar < 65) //A - F
                    && (e.KeyChar < 48 || e.KeyChar > 57) //0 - 9
                    && e.KeyChar != 45 && e.KeyChar != 46) //Minus . sign
                { e.Handled = true; }
            }
            if (e.KeyChar == Convert.ToChar(Keys.Return)) //Update Value
            {
                FindInputTextBoxUpdateFunction(sender);
                ActiveControl = null; //Clears Box
            }
        }

        /// <summary>
        /// Imports a 256-byte settings image from a spreadsheet and writes it to the device. The
        /// steps are: check the connection, pick a file, read column 1 of the first sheet into
        /// Settings, write the selected ranges in blocks, update the run mode and tabs, then
        /// release the Excel COM objects.
        /// </summary>
        private void LoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked before any dialog opens, so nothing is read unless a device connection
            // exists.
            if(adapter.IsConnected == false)
            {
                MessageBox.Show("GUI not connected to device. Connect to device and try again.",
                                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string FilePath = "";
            // One byte per spreadsheet row. Row r of column 1 fills Settings[r - 1], and rows with
            // no value leave their byte at 0.
            byte[] Settings = new byte[256];
            OpenFileDialog fdlg = new OpenFileDialog();
            // Only OK sets FilePath, and only Cancel returns early.
            DialogResult dr = fdlg.ShowDialog();

            if (dr == DialogResult.OK)
            {
                FilePath = fdlg.FileName;
            }
            else if(dr == DialogResult.Cancel)
            {
                MessageBox.Show("No file selected.",
                                                    "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The wait cursor stays on until the very end of the method, after the Excel cleanup.
            Cursor.Current = Cursors.WaitCursor;
            //Set Progress Bar
            ProgressBar.Visible = true;
            ProgressBarStatusTextBox.Text = "Importing data...";
            //Read from file
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            // Starts an Excel instance, which stays running until the Quit and release calls at
            // the end.
            Microsoft.Office.Interop.Excel.Workbook excelBook = excel.Workbooks.Open(FilePath);
            // Excel interop collections are 1-based, so index 1 is the first worksheet.
            Microsoft.Office.Interop.Excel._Worksheet excelSheet = excelBook.Sheets[1];
            // Reading through UsedRange limits the cells to the sheet's used area. Rows beyond it
            // have no value and fall under the null check below.
            Microsoft.Office.Interop.Excel.Range excelRange = excelSheet.UsedRange;
            // Reads rows 1 to 256. For example, row 5 goes into Settings[4].
            for (int idx = 0; idx < 256; idx++)
            {
                // Both the cell and its Value2 are checked, so blank rows are skipped and their
                // byte stays 0.
                if (excelRange.Cells[idx + 1, 1] != null && excelRange.Cells[idx + 1, 1].Value2 != null)
                {
                    // Value2 is converted straight to a byte, so each cell must hold a number that
                    // fits in one byte.
                    Settings[idx] = ((byte)excelRange.Cells[idx + 1, 1].Value2);
                    // The bar advances only for non-empty cells, so a sparse sheet leaves it short
                    // of full.
                    ProgressBar.PerformStep();
                }
            }
            //Write Results To Device
            adapter.I2CWrite(1, Settings.Skip(1).Take(2).ToArray()); //EncPosSlowFilterConst...EncPosFastFilterConst
            // After each block write, adapter.Report is appended to StatusBox, so the log lists
            // results in write order.
            StatusBox.AppendText(adapter.Report);
            // The first argument always equals the start index of the slice, so Settings[n] is
            // sent for position n. This call covers bytes 4 to 11.
            adapter.I2CWrite(4, Settings.Skip(4).Take(8).ToArray()); //PosPGain...HomingOutput
            StatusBox.AppendText(adapter.Report);
            // Bytes 12 to 19 are read from the sheet but not written, so this block starts at 20.
            adapter.I2CWrite(20, Settings.Skip(20).Take(12).ToArray());//PosSkewFilterConst
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(32, Settings.Skip(32).Take(15).ToArray()); //SetVelocity....PosVelFilterConst
            StatusBox.AppendText(adapter.Report);
            // The blocks starting at 48, 64, 80, 96 and 112 write 16 bytes each, covering bytes 48
            // to 127 in order.
            adapter.I2CWrite(48, Settings.Skip(48).Take(16).ToArray()); //PosLookaheadFilterConst
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(64, Settings.Skip(64).Take(16).ToArray()); //PosPFilterConst
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(80, Settings.Skip(80).Take(16).ToArray()); //PosErrorFilterConst
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(96, Settings.Skip(96).Take(16).ToArray()); //PosIFilterConst
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(112, Settings.Skip(112).Take(16).ToArray()); //PosDFilterConst
            StatusBox.AppendText(adapter.Report);
            // Bytes 128 to 146 are not written. This block covers 147 to 151, and the next covers
            // 154 to 156.
            adapter.I2CWrite(147, Settings.Skip(147).Take(5).ToArray()); //IntPosScaler...IntPosPGain
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(154, Settings.Skip(154).Take(3).ToArray()); //EncPosSlowFilterConst...EncPosFastFilterConst
            StatusBox.AppendText(adapter.Report);
            // The blocks starting at 192 and 208 cover bytes 192 to 223. Bytes 157 to 191 are
            // skipped.
            adapter.I2CWrite(192, Settings.Skip(192).Take(16).ToArray()); //IntForwardScaler....IntPosDone
            StatusBox.AppendText(adapter.Report);
            adapter.I2CWrite(208, Settings.Skip(208).Take(16).ToArray()); //DriveFaultSetting...DriveTestHBridgeState - DRIVE TEST FIELDS NOT SAVED
            StatusBox.AppendText(adapter.Report);
            // Covers bytes 242 to 249. Bytes 224 to 241 and 250 to 255 are never sent.
            adapter.I2CWrite(242, Settings.Skip(242).Take(8).ToArray()); //VLoCurrentFwdRev and VHiCurrentFwdRev
            StatusBox.AppendText(adapter.Report);
            // Byte 3 is written alone, after all the other blocks, so every other setting is
            // already on the device when this value changes.
            adapter.I2CWrite(3, Settings.Skip(3).Take(1).ToArray()); //RunMode
            StatusBox.AppendText(adapter.Report);
            //Close Progress Bar
            ProgressBar.Visible = false;
            // The bar is reset to 0 so the next import starts from empty.
            ProgressBar.Value = 0;
            ProgressBarStatusTextBox.Text = "";
            
            // This message shows whatever the adapter reports contain. The per-write results are
            // only in StatusBox.
            MessageBox.Show("File imported successfully.",
            "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //update runmode control type
            motor.RunMode = Settings[3];
            // motor.RunMode is set from Settings[3], the same byte written last, before
            // UpdateAllTabs refreshes the controls from the new state.
            UpdateAllTabs();

            //Clean XL Date
            GC.Collect();
            // Collecting and waiting for finalizers first lets .NET drop the temporary COM
            // wrappers made by the Cells calls, so Excel has no leftover references holding it
            // open.
            GC.WaitForPendingFinalizers();
            //release com objects to fully kill excel process from running in the background
            Marshal.ReleaseComObject(excelRange);
            // Objects are released from the innermost out: range, sheet, workbook, then
            // application. Each child is released before its parent is closed.
            Marshal.ReleaseComObject(excelSheet);
            //close and release
            excelBook.Close();
            Marshal.ReleaseComObject(excelBook);
            //quit and release
            excel.Quit();
            // Releasing the application object after Quit lets the background Excel process end.
            Marshal.ReleaseComObject(excel);

            // The default cursor is restored only on this path, after every write and all the
            // cleanup.
            Cursor.Current = Cursors.Default;
        }
    }
}
