// Stand-in for the Microsoft Excel automation library (Microsoft.Office.Interop.Excel):
// workbooks hold in-memory sheets of cells; a template is read as tab-separated text and
// Worksheet.SaveAs writes the cells out as tab-separated UTF-8 text, one row a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps workbooks and their cells as plain objects in memory. Open and SaveAs use only
    /// Filename and Close uses none of its arguments, so format, password, read-only and
    /// save-on-close settings have no effect here, unlike Excel, which honours them.
    /// </summary>
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public interface Application
    {
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        Workbooks Workbooks { get; }
        /// <summary>Cells of the active sheet (first sheet of the most recently opened workbook).</summary>
        Range Cells { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get { return workbooks; } }

        public Range Cells
        {
            get
            {
                if (workbooks.Count == 0)
                    throw new COMException("No workbook is open.");
                return ((Worksheet)workbooks[workbooks.Count].Worksheets[1]).Cells;
            }
        }

        /// <summary>Nothing to release: there is no Excel process behind this object.</summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public int Count { get { return books.Count; } }

        /// <summary>1-based.</summary>
        public Workbook this[object Index] { get { return books[Convert.ToInt32(Index) - 1]; } }

        /// <summary>
        /// Opens Filename as a workbook with one sheet; the file is read as text whose
        /// tab-separated lines pre-fill the cells. Throws when the file does not exist.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
            object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
            object Delimiter, object Editable, object Notify, object Converter, object AddToMru,
            object Local, object CorruptLoad)
        {
            if (string.IsNullOrEmpty(Filename) || !File.Exists(Filename))
                throw new COMException("'" + Filename + "' could not be found.");

            Worksheet sheet = new Worksheet { Name = "Sheet1" };
            string[] lines = File.ReadAllText(Filename).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int r = 0; r < lines.Length; r++)
            {
                string[] fields = lines[r].Split('\t');
                for (int c = 0; c < fields.Length; c++)
                    if (fields[c].Length > 0)
                        sheet.Cells[r + 1, c + 1] = fields[c];
            }

            Workbook book = new Workbook(this, sheet);
            books.Add(book);
            return book;
        }

        internal void Remove(Workbook book)
        {
            books.Remove(book);
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly Sheets sheets;

        internal Workbook(Workbooks owner, Worksheet sheet)
        {
            this.owner = owner;
            sheets = new Sheets(sheet);
        }

        public Sheets Worksheets { get { return sheets; } }

        /// <summary>Closes the workbook without saving anything.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            owner.Remove(this);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet>();

        internal Sheets(Worksheet first)
        {
            list.Add(first);
        }

        /// <summary>1-based; returns a Worksheet.</summary>
        public object this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }
    }

    public class Worksheet
    {
        private readonly Range cells = new Range();

        public string Name { get; set; }

        public Range Cells { get { return cells; } }

        /// <summary>Writes the cells as UTF-8 text: rows 1..last used row, cells separated by tabs.</summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            File.WriteAllText(Filename, cells.ToText(), Encoding.UTF8);
        }
    }

    /// <summary>All cells of one worksheet, addressed 1-based as [row, column].</summary>
    public class Range
    {
        private readonly Dictionary<int, SortedDictionary<int, object>> rows =
            new Dictionary<int, SortedDictionary<int, object>>();

        public Range Cells { get { return this; } }

        /// <summary>
        /// Reading gives the stored value itself, or null for an unset cell or for any index below
        /// 1, whereas Excel's Cells[row, column] gives a Range object and throws for an index below
        /// 1; here only the setter checks the range.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                SortedDictionary<int, object> row;
                object value;
                return rows.TryGetValue(Convert.ToInt32(RowIndex), out row) &&
                       row.TryGetValue(Convert.ToInt32(ColumnIndex), out value) ? value : null;
            }
            set
            {
                int r = Convert.ToInt32(RowIndex), c = Convert.ToInt32(ColumnIndex);
                if (r < 1 || c < 1)
                    throw new COMException("Cell index out of range: [" + r + ", " + c + "]");
                SortedDictionary<int, object> row;
                if (!rows.TryGetValue(r, out row))
                    rows[r] = row = new SortedDictionary<int, object>();
                row[c] = value;
            }
        }

        internal string ToText()
        {
            StringBuilder sb = new StringBuilder();
            int maxRow = 0;
            foreach (int r in rows.Keys) maxRow = Math.Max(maxRow, r);
            for (int r = 1; r <= maxRow; r++)
            {
                SortedDictionary<int, object> row;
                if (rows.TryGetValue(r, out row))
                {
                    int last = 0;
                    foreach (KeyValuePair<int, object> kv in row)
                        if (kv.Value != null) last = kv.Key;
                    for (int c = 1; c <= last; c++)
                    {
                        if (c > 1) sb.Append('\t');
                        object v;
                        if (row.TryGetValue(c, out v) && v != null) sb.Append(v);
                    }
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }
    }
}
