// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): there is no Excel and no COM
// under Mono. It keeps workbooks in memory with only what the File menu's register export
// (SaveToolStripMenuItem_Click) and import (LoadToolStripMenuItem_Click) use, and saves them as
// plain text, one line per filled cell: sheet number, sheet name, row, column and value,
// separated by tabs. Workbooks.Open reads such a file back; a value that reads as a number comes
// back as a double, as Excel's Value2 gives numbers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }

        public bool UserControl { get; set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook Add()
        {
            Workbook book = new Workbook();
            book.Worksheets.Add();
            return book;
        }

        public Workbook Open(string filename)
        {
            Workbook book = new Workbook();
            foreach (string[] cell in File.ReadAllLines(filename).Select(line => line.Split('\t')))
            {
                int number = int.Parse(cell[0], CultureInfo.InvariantCulture);
                while (book.Sheets.Count < number)
                {
                    book.Worksheets.Add();
                }
                double value;
                book.Sheets[number].Name = cell[1];
                book.Sheets[number].Cells[int.Parse(cell[2]), int.Parse(cell[3])] =
                    double.TryParse(cell[4], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? (object)value : cell[4];
            }
            return book;
        }
    }

    public class Workbook
    {
        public Workbook()
        {
            Sheets = new Sheets();
        }

        public Sheets Sheets { get; private set; }

        public Sheets Worksheets
        {
            get { return Sheets; }
        }

        public void SaveAs(string filename)
        {
            List<string> lines = new List<string>();
            for (int number = 1; number <= Sheets.Count; number++)
            {
                foreach (KeyValuePair<Tuple<int, int>, object> cell in Sheets[number].Values)
                {
                    lines.Add(string.Join("\t", number, Sheets[number].Name, cell.Key.Item1, cell.Key.Item2,
                        Convert.ToString(cell.Value, CultureInfo.InvariantCulture)));
                }
            }
            File.WriteAllLines(filename, lines);
        }

        public void Close(bool saveChanges = false)
        {
        }
    }

    /// <summary>The sheets of a workbook, numbered from 1 as in Excel.</summary>
    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public int Count
        {
            get { return sheets.Count; }
        }

        public Worksheet this[int number]
        {
            get { return sheets[number - 1]; }
        }

        public Worksheet Add()
        {
            Worksheet sheet = new Worksheet { Name = "Sheet" + (sheets.Count + 1) };
            sheets.Add(sheet);
            return sheet;
        }
    }

    public interface _Worksheet
    {
        string Name { get; set; }

        Range UsedRange { get; }
    }

    public class Worksheet : _Worksheet
    {
        /// <summary>The filled cells by (row, column), in row order.</summary>
        internal readonly SortedDictionary<Tuple<int, int>, object> Values = new SortedDictionary<Tuple<int, int>, object>();

        public string Name { get; set; }

        public Range Cells
        {
            get { return new Range(this, 1, 1); }
        }

        /// <summary>The block from the first filled row and column on.</summary>
        public Range UsedRange
        {
            get
            {
                return Values.Count == 0 ? Cells : new Range(this, Values.Keys.Min(k => k.Item1), Values.Keys.Min(k => k.Item2));
            }
        }
    }

    /// <summary>Cells from a top-left cell on; Cells[row, column] counts from 1 there.</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int top;
        private readonly int left;

        internal Range(Worksheet sheet, int top, int left)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
        }

        public Range Cells
        {
            get { return this; }
        }

        public dynamic this[int row, int column]
        {
            get
            {
                return new Range(sheet, top + row - 1, left + column - 1);
            }
            set
            {
                object given = value;
                Tuple<int, int> key = Tuple.Create(top + row - 1, left + column - 1);
                if (given == null || given as string == "")
                {
                    sheet.Values.Remove(key);
                }
                else
                {
                    sheet.Values[key] = given is string ? given : Convert.ToDouble(given, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>The value of the top-left cell: a double, a string, or null when empty.</summary>
        public dynamic Value2
        {
            get
            {
                object value;
                sheet.Values.TryGetValue(Tuple.Create(top, left), out value);
                return value;
            }
        }
    }
}
