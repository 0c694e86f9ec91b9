// Stand-in for Excel's automation interface (Microsoft.Office.Interop.Excel). Excel is a host
// program that is not on this machine. This keeps the workbook in memory, and Workbook.SaveAs
// writes a real .xlsx through MiniExcel: the sheets in tab order with their names and cell
// values (cell fills are not written). Only the members that ftopsis calls are here.
using System;
using System.Collections.Generic;
using System.Linq;
using MiniExcelLibs;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType
    {
        xlWorksheet = -4167
    }

    public enum XlFileFormat
    {
        xlOpenXMLWorkbook = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        private Workbook activeWorkbook;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public bool DisplayAlerts { get; set; }

        public bool Visible { get; set; }

        public object ActiveSheet
        {
            get { return activeWorkbook.Worksheets.Active; }
        }

        public Sheets Worksheets
        {
            get { return activeWorkbook.Worksheets; }
        }

        public void Quit()
        {
            activeWorkbook = null;
        }

        internal void Activate(Workbook workbook)
        {
            activeWorkbook = workbook;
        }
    }

    public class Workbooks
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// A new workbook with one sheet, which is the active one.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook();
            workbook.Worksheets.Add();
            application.Activate(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        internal Workbook()
        {
            Worksheets = new Sheets();
        }

        public Sheets Worksheets { get; private set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            Dictionary<string, object> sheets = new Dictionary<string, object>();
            foreach (Worksheet sheet in Worksheets.InOrder)
            {
                sheets.Add(sheet.Name, sheet.Cells.Rows());
            }
            MiniExcel.SaveAs(Filename.ToString(), sheets, false, overwriteFile: true);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> InOrder = new List<Worksheet>();

        internal Worksheet Active;

        /// <summary>
        /// Inserts a new sheet before the active one and makes it the active sheet.
        /// </summary>
        public object Add()
        {
            Worksheet sheet = new Worksheet(this, "Sheet" + (InOrder.Count + 1));
            InOrder.Insert(Active == null ? 0 : InOrder.IndexOf(Active), sheet);
            Active = sheet;
            return sheet;
        }
    }

    public class Worksheet
    {
        private readonly Sheets sheets;

        internal Worksheet(Sheets sheets, string name)
        {
            this.sheets = sheets;
            Name = name;
            Cells = new Range();
        }

        public string Name { get; set; }

        public Range Cells { get; private set; }

        public void Delete()
        {
            sheets.InOrder.Remove(this);
            if (sheets.Active == this)
            {
                sheets.Active = sheets.InOrder.FirstOrDefault();
            }
        }
    }

    /// <summary>
    /// A sheet's Cells, or one cell of it. Cells[row, column] is 1-based.
    /// </summary>
    public class Range
    {
        private readonly Dictionary<Tuple<int, int>, Range> cells = new Dictionary<Tuple<int, int>, Range>();

        public Range()
        {
            Interior = new Interior();
        }

        public object Value2 { get; set; }

        public Interior Interior { get; private set; }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)); }
            set { Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).Value2 = value; }
        }

        private Range Cell(int row, int column)
        {
            Tuple<int, int> key = Tuple.Create(row, column);
            Range cell;
            if (!cells.TryGetValue(key, out cell))
            {
                cell = new Range();
                cells.Add(key, cell);
            }
            return cell;
        }

        /// <summary>
        /// The values from A1 to the last filled row and column, one dictionary per row.
        /// </summary>
        internal List<Dictionary<string, object>> Rows()
        {
            List<Tuple<int, int>> filled = cells.Where(c => c.Value.Value2 != null).Select(c => c.Key).ToList();
            int rowCount = filled.Count == 0 ? 0 : filled.Max(k => k.Item1);
            int columnCount = filled.Count == 0 ? 0 : filled.Max(k => k.Item2);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            for (int r = 1; r <= rowCount; r++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                for (int c = 1; c <= columnCount; c++)
                {
                    Range cell;
                    row.Add(c.ToString(), cells.TryGetValue(Tuple.Create(r, c), out cell) ? cell.Value2 : null);
                }
                rows.Add(row);
            }
            return rows;
        }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
