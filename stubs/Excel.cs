// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): there is no Excel and no COM
// under Mono. It keeps workbooks in memory and saves them as plain text, enough for the File
// menu's register export (SaveToolStripMenuItem_Click) and import (LoadToolStripMenuItem_Click).
//
// File format written by Workbook.SaveAs and read by Workbooks.Open (UTF-8, lines end in "\n"):
//   # any comment line (starts with '#'); blank lines are ignored
//   <sheet>\t<name>\t<row>\t<column>\t<value>    one line per non-empty cell
//   <sheet>\t<name>                              one line for a sheet that has no cells
// <sheet> is the 1-based sheet number and <name> the sheet's name; <row> and <column> are
// 1-based. Cells are written sheet by sheet, row by row. A number is written with
// double.ToString("R") in the invariant culture; in names and values a backslash, tab, CR or LF
// is written as \\, \t, \r or \n.
//
// Cell values follow Excel's Value2: a number of any numeric type is kept as a double, and so is
// a string that parses as a finite number in the invariant culture (as Excel turns typed-in
// "12" into the number 12); any other value is kept as its text. Null or "" empties the cell.
// So after Workbooks.Open numbers come back as double and everything else as string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The Excel application; it is never shown and holds no state beyond its workbooks.</summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }

        public bool UserControl { get; set; }

        /// <summary>Closes every open workbook without saving.</summary>
        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbooks()
        {
        }

        /// <summary>A new workbook with one empty sheet named "Sheet1".</summary>
        public Workbook Add()
        {
            Workbook book = new Workbook(this);
            book.Sheets.Add();
            open.Add(book);
            return book;
        }

        /// <summary>Reads a workbook saved by Workbook.SaveAs (format at the top of this file).</summary>
        public Workbook Open(string filename)
        {
            Workbook book = new Workbook(this);
            string[] lines = File.ReadAllLines(filename, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                string[] fields = line.Split('\t');
                int sheetNumber = 0, row = 0, column = 0;
                bool ok = (fields.Length == 2 || fields.Length == 5)
                    && int.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out sheetNumber)
                    && sheetNumber >= 1
                    && (fields.Length == 2
                        || (int.TryParse(fields[2], NumberStyles.None, CultureInfo.InvariantCulture, out row)
                            && int.TryParse(fields[3], NumberStyles.None, CultureInfo.InvariantCulture, out column)
                            && row >= 1 && column >= 1));
                if (!ok)
                {
                    throw new FormatException(filename + ", line " + (i + 1) + ": not a workbook saved by this Excel stand-in.");
                }
                while (book.Sheets.Count < sheetNumber)
                {
                    book.Sheets.Add();
                }
                Worksheet sheet = book.Sheets[sheetNumber];
                sheet.Name = Unescape(fields[1]);
                if (fields.Length == 5)
                {
                    sheet.SetCell(row, column, Unescape(fields[4]));
                }
            }
            if (book.Sheets.Count == 0)
            {
                book.Sheets.Add();
            }
            book.FullName = filename;
            open.Add(book);
            return book;
        }

        internal void Remove(Workbook book)
        {
            open.Remove(book);
        }

        internal void CloseAll()
        {
            foreach (Workbook book in open.ToList())
            {
                book.Close();
            }
        }

        internal static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        internal static string Unescape(string text)
        {
            StringBuilder result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    i++;
                    switch (text[i])
                    {
                        case 't': c = '\t'; break;
                        case 'r': c = '\r'; break;
                        case 'n': c = '\n'; break;
                        default: c = text[i]; break;
                    }
                }
                result.Append(c);
            }
            return result.ToString();
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;

        internal Workbook(Workbooks owner)
        {
            this.owner = owner;
            Sheets = new Sheets();
        }

        /// <summary>The workbook's sheets, numbered from 1.</summary>
        public Sheets Sheets { get; private set; }

        /// <summary>The same collection as Sheets (a workbook here has only worksheets).</summary>
        public Sheets Worksheets
        {
            get { return Sheets; }
        }

        /// <summary>The file the workbook was last opened from or saved to, or null.</summary>
        public string FullName { get; internal set; }

        /// <summary>Writes every sheet's cells to filename, replacing the file.</summary>
        public void SaveAs(string filename)
        {
            StringBuilder text = new StringBuilder();
            text.Append("# Workbook saved by the Excel stand-in: sheet, name, row, column, value (tab-separated)\n");
            for (int number = 1; number <= Sheets.Count; number++)
            {
                Worksheet sheet = Sheets[number];
                string prefix = number.ToString(CultureInfo.InvariantCulture) + "\t" + Workbooks.Escape(sheet.Name ?? "");
                bool any = false;
                foreach (KeyValuePair<long, object> cell in sheet.CellsInOrder())
                {
                    any = true;
                    text.Append(prefix).Append('\t')
                        .Append(Worksheet.RowOf(cell.Key).ToString(CultureInfo.InvariantCulture)).Append('\t')
                        .Append(Worksheet.ColumnOf(cell.Key).ToString(CultureInfo.InvariantCulture)).Append('\t')
                        .Append(Workbooks.Escape(ValueText(cell.Value))).Append('\n');
                }
                if (!any)
                {
                    text.Append(prefix).Append('\n');
                }
            }
            File.WriteAllText(filename, text.ToString(), new UTF8Encoding(false));
            FullName = filename;
        }

        /// <summary>
        /// Closes the workbook; with saveChanges true it is first written back to FullName, if it
        /// has one.
        /// </summary>
        public void Close(bool saveChanges = false)
        {
            if (saveChanges && FullName != null)
            {
                SaveAs(FullName);
            }
            owner.Remove(this);
        }

        private static string ValueText(object value)
        {
            if (value is double)
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return (string)value;
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets()
        {
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        /// <summary>The sheet with the given 1-based number.</summary>
        public Worksheet this[int index]
        {
            get
            {
                if (index < 1 || index > sheets.Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, "Sheet numbers run from 1 to " + sheets.Count + ".");
                }
                return sheets[index - 1];
            }
        }

        /// <summary>Appends an empty sheet named "Sheet" followed by its number.</summary>
        public Worksheet Add()
        {
            Worksheet sheet = new Worksheet("Sheet" + (sheets.Count + 1).ToString(CultureInfo.InvariantCulture));
            sheets.Add(sheet);
            return sheet;
        }
    }

    public interface _Worksheet
    {
        string Name { get; set; }

        /// <summary>All cells of the sheet, from A1.</summary>
        Range Cells { get; }

        /// <summary>The smallest block holding every non-empty cell (A1 alone if there is none).</summary>
        Range UsedRange { get; }
    }

    public class Worksheet : _Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        private readonly Dictionary<long, object> cells = new Dictionary<long, object>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public Range Cells
        {
            get { return new Range(this, 1, 1, MaxRows, MaxColumns); }
        }

        public Range UsedRange
        {
            get
            {
                if (cells.Count == 0)
                {
                    return new Range(this, 1, 1, 1, 1);
                }
                int top = cells.Keys.Min(k => RowOf(k));
                int bottom = cells.Keys.Max(k => RowOf(k));
                int left = cells.Keys.Min(k => ColumnOf(k));
                int right = cells.Keys.Max(k => ColumnOf(k));
                return new Range(this, top, left, bottom - top + 1, right - left + 1);
            }
        }

        internal object GetCell(int row, int column)
        {
            object value;
            cells.TryGetValue(Key(row, column), out value);
            return value;
        }

        internal void SetCell(int row, int column, object value)
        {
            value = Normalize(value);
            if (value == null)
            {
                cells.Remove(Key(row, column));
            }
            else
            {
                cells[Key(row, column)] = value;
            }
        }

        internal IEnumerable<KeyValuePair<long, object>> CellsInOrder()
        {
            return cells.OrderBy(c => c.Key);
        }

        internal static int RowOf(long key)
        {
            return (int)(key >> 32);
        }

        internal static int ColumnOf(long key)
        {
            return (int)(key & 0xFFFFFFFF);
        }

        private static long Key(int row, int column)
        {
            if (row < 1 || row > MaxRows || column < 1 || column > MaxColumns)
            {
                throw new ArgumentOutOfRangeException("row/column", "Cell (" + row + ", " + column + ") is outside the sheet.");
            }
            return ((long)row << 32) | (uint)column;
        }

        /// <summary>Turns a written value into what Value2 gives back: a double, a string or null.</summary>
        private static object Normalize(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is Range)
            {
                return Normalize((object)((Range)value).Value2);
            }
            if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (text.Length == 0)
            {
                return null;
            }
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                return number;
            }
            return text;
        }
    }

    /// <summary>
    /// A block of cells on one sheet. Cells[row, column] counts from 1 at the block's top-left
    /// cell and may reach past the block, as in Excel.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int top;
        private readonly int left;
        private readonly int rows;
        private readonly int columns;

        internal Range(Worksheet sheet, int top, int left, int rows, int columns)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.rows = rows;
            this.columns = columns;
        }

        /// <summary>This same block, for indexing cell by cell.</summary>
        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// Getting gives the one-cell Range at (row, column); setting stores a value in that cell.
        /// </summary>
        public dynamic this[int row, int column]
        {
            get { return new Range(sheet, top + row - 1, left + column - 1, 1, 1); }
            set { sheet.SetCell(top + row - 1, left + column - 1, (object)value); }
        }

        /// <summary>
        /// The top-left cell's value (double, string, or null if empty). Setting stores the value
        /// in every cell of the block.
        /// </summary>
        public dynamic Value2
        {
            get { return sheet.GetCell(top, left); }
            set
            {
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        sheet.SetCell(top + r, left + c, (object)value);
                    }
                }
            }
        }
    }
}
