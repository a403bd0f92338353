// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): written from how ValteVio uses
// it (ValteVio/src/popup/SPEA2DForm.cs exports a spatial map, one worksheet per map point).
// Excel is a host program, so this is a plain stand-in: the workbook keeps its cells in memory
// and SaveAs writes every worksheet that has cells as a CSV file beside the chosen name
// (<name>_<sheet>.csv).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; }

        /// <summary>
        /// The smallest range that holds both cells.
        /// </summary>
        public Range get_Range(Range Cell1, Range Cell2)
        {
            if (Cell1.Worksheet != Cell2.Worksheet)
                throw new ArgumentException("The cells are on different worksheets.");
            int row = Math.Min(Cell1.Row, Cell2.Row);
            int column = Math.Min(Cell1.Column, Cell2.Column);
            int lastRow = Math.Max(Cell1.Row + Cell1.Rows - 1, Cell2.Row + Cell2.Rows - 1);
            int lastColumn = Math.Max(Cell1.Column + Cell1.Columns - 1, Cell2.Column + Cell2.Columns - 1);
            return new Range(Cell1.Worksheet, row, column, lastRow - row + 1, lastColumn - column + 1);
        }

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> workbooks = new List<Workbook>();

        /// <summary>
        /// A new workbook with one empty worksheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook(this);
            workbooks.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            workbooks.Remove(workbook);
        }

        internal void Clear()
        {
            workbooks.Clear();
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;

        internal Workbook(Workbooks owner)
        {
            this.owner = owner;
            Sheets = new Sheets();
            Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public Sheets Sheets { get; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string path = Path.GetFullPath((string)Filename);
            string stem = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
            foreach (Worksheet sheet in Sheets.InTabOrder)
            {
                if (sheet.IsEmpty)
                    continue;
                string sheetName = string.Concat(sheet.Name.Select(ch => Path.GetInvalidFileNameChars().Contains(ch) ? '_' : ch));
                File.WriteAllText(stem + "_" + sheetName + ".csv", sheet.ToCsv(), Encoding.UTF8);
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            owner.Remove(this);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private int created;
        private Worksheet active;

        internal IEnumerable<Worksheet> InTabOrder => sheets;

        /// <summary>
        /// A new worksheet, put in front of the active one; it becomes the active worksheet.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            created++;
            Worksheet sheet = new Worksheet(this, "Sheet" + created);
            sheets.Insert(active == null ? 0 : sheets.IndexOf(active), sheet);
            active = sheet;
            return sheet;
        }

        internal bool HasName(string name, Worksheet except)
        {
            return sheets.Any(s => s != except && string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class Worksheet
    {
        private readonly Sheets owner;
        private readonly Dictionary<(int Row, int Column), object> cells = new Dictionary<(int, int), object>();
        private string name;

        internal Worksheet(Sheets owner, string name)
        {
            this.owner = owner;
            this.name = name;
            Cells = new Range(this, 1, 1, int.MaxValue, int.MaxValue);
        }

        /// <summary>
        /// Worksheet names are unique in a workbook (not case-sensitive), as in Excel.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (string.IsNullOrEmpty(value) || owner.HasName(value, this))
                    throw new ArgumentException("Worksheet name is empty or already used: " + value);
                name = value;
            }
        }

        /// <summary>
        /// All cells; Cells[row, column] (1-based) is one cell.
        /// </summary>
        public Range Cells { get; }

        internal bool IsEmpty => cells.Count == 0;

        internal void SetCell(int row, int column, object value)
        {
            if (value == null)
                cells.Remove((row, column));
            else
                cells[(row, column)] = value;
        }

        internal string ToCsv()
        {
            int lastRow = cells.Keys.Max(k => k.Row);
            int lastColumn = cells.Keys.Max(k => k.Column);
            StringBuilder csv = new StringBuilder();
            for (int row = 1; row <= lastRow; row++)
            {
                for (int column = 1; column <= lastColumn; column++)
                {
                    if (column > 1)
                        csv.Append(',');
                    object value;
                    if (cells.TryGetValue((row, column), out value))
                        csv.Append(CsvField(value));
                }
                csv.Append("\r\n");
            }
            return csv.ToString();
        }

        private static string CsvField(object value)
        {
            string text = value is double number
                ? number.ToString("R", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                text = "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }
    }

    /// <summary>
    /// A block of cells: top-left cell (1-based) and size.
    /// </summary>
    public class Range
    {
        internal Range(Worksheet worksheet, int row, int column, int rows, int columns)
        {
            Worksheet = worksheet;
            Row = row;
            Column = column;
            Rows = rows;
            Columns = columns;
        }

        internal Worksheet Worksheet { get; }
        internal int Row { get; }
        internal int Column { get; }
        internal int Rows { get; }
        internal int Columns { get; }

        /// <summary>
        /// One cell, counted from this range's top-left cell (1-based).
        /// </summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(Worksheet, Row + RowIndex - 1, Column + ColumnIndex - 1, 1, 1); }
        }

        /// <summary>
        /// A range of the given size with the same top-left cell.
        /// </summary>
        public Range get_Resize(int RowSize, int ColumnSize)
        {
            if (RowSize < 1 || ColumnSize < 1)
                throw new ArgumentOutOfRangeException(RowSize < 1 ? nameof(RowSize) : nameof(ColumnSize));
            return new Range(Worksheet, Row, Column, RowSize, ColumnSize);
        }

        /// <summary>
        /// A two-dimensional array fills the range from its first element; cells beyond the
        /// array get "#N/A", as in Excel. Any other value goes into every cell.
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            Array array = value as Array;
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Columns; c++)
                {
                    object cell = value;
                    if (array != null && array.Rank == 2)
                    {
                        int i = array.GetLowerBound(0) + r;
                        int j = array.GetLowerBound(1) + c;
                        cell = i <= array.GetUpperBound(0) && j <= array.GetUpperBound(1) ? array.GetValue(i, j) : "#N/A";
                    }
                    Worksheet.SetCell(Row + r, Column + c, cell);
                }
            }
        }
    }
}
