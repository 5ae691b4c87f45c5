// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that can't run here.
// Only the members that Valvito.Analyzer's ExpToXL calls. A workbook keeps what is written into
// its sheets and prints each value or formula on the console, with its sheet and address.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }
    }

    public class Workbooks
    {
        /// <summary>
        /// The template argument is ignored and each call gives a workbook of three empty sheets,
        /// whereas Excel uses the argument to choose what the new workbook is based on.
        /// </summary>
        public _Workbook Add(object template)
        {
            return new _Workbook();
        }
    }

    public class _Workbook
    {
        internal readonly List<_Worksheet> Sheets = new List<_Worksheet>();

        public _Workbook()
        {
            for (int i = 1; i <= 3; i++)
            {
                Sheets.Add(new _Worksheet(this, "Лист" + i));
            }
        }

        public object ActiveSheet { get { return Sheets[0]; } }
    }

    public class _Worksheet
    {
        private readonly _Workbook workbook;
        public readonly string Name;
        /// <summary>Written values, formulas and blocks by address, e.g. "A1" or "A2:A51".</summary>
        public readonly Dictionary<string, object> Written = new Dictionary<string, object>();

        internal _Worksheet(_Workbook workbook, string name)
        {
            this.workbook = workbook;
            Name = name;
        }

        public Range Cells { get { return new Range(this, 1, 1, 1048576, 16384); } }

        public object Next
        {
            get
            {
                int index = workbook.Sheets.IndexOf(this) + 1;
                return index < workbook.Sheets.Count ? workbook.Sheets[index] : null;
            }
        }

        public Range get_Range(object cell1, object cell2 = null)
        {
            Range first = Range.Parse(this, (string)cell1);
            Range last = cell2 == null ? first : Range.Parse(this, (string)cell2);
            return new Range(this, first.Row, first.Column, last.Row, last.Column);
        }

        internal void Write(string address, object value, string shown)
        {
            Written[address] = value;
            Console.WriteLine("{0}!{1} = {2}", Name, address, shown);
        }
    }

    public class Range
    {
        private readonly _Worksheet sheet;
        internal readonly int Row, Column, LastRow, LastColumn;
        private readonly Font font = new Font();

        internal Range(_Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        internal static Range Parse(_Worksheet sheet, string address)
        {
            int split = address.TakeWhile(char.IsLetter).Count();
            int column = address.Substring(0, split).ToUpperInvariant().Aggregate(0, (sum, letter) => sum * 26 + letter - 'A' + 1);
            int row = int.Parse(address.Substring(split));
            return new Range(sheet, row, column, row, column);
        }

        private static string Address(int row, int column)
        {
            string letters = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
            {
                letters = (char)('A' + (column - 1) % 26) + letters;
            }
            return letters + row;
        }

        private string Address()
        {
            string first = Address(Row, Column);
            return Row == LastRow && Column == LastColumn ? first : first + ":" + Address(LastRow, LastColumn);
        }

        public object this[object row, object column]
        {
            set
            {
                int cellRow = Row + Convert.ToInt32(row) - 1, cellColumn = Column + Convert.ToInt32(column) - 1;
                sheet.Write(Address(cellRow, cellColumn), value, Convert.ToString(value));
            }
        }

        public Font Font { get { return font; } }

        public Range EntireColumn { get { return new Range(sheet, 1, Column, 1048576, LastColumn); } }

        /// <summary>
        /// Column widths stay as they are here, unlike Excel, which resizes the columns to fit
        /// their contents.
        /// </summary>
        public object AutoFit()
        {
            return true;
        }

        public object Value2
        {
            set
            {
                // An array is kept whole under the block's address instead of being spread over
                // the block's cells as Excel does.
                Array block = value as Array;
                if (block == null || block.Rank != 2)
                {
                    sheet.Write(Address(), value, Convert.ToString(value));
                    return;
                }
                string first = string.Join("; ", block.Cast<object>().Take(5));
                sheet.Write(Address(), value, string.Format("{0}x{1}: {2}{3}", block.GetLength(0), block.GetLength(1), first, block.Length > 5 ? "; ..." : string.Empty));
            }
        }

        public object Formula
        {
            // The formula is only stored and printed, never calculated as Excel would.
            set { sheet.Write(Address(), value, Convert.ToString(value)); }
        }
    }

    public class Font
    {
        public object Bold { get; set; }
    }
}
