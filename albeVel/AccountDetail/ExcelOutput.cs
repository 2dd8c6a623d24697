/*
 * Writes a DataTable into an Excel workbook through Office automation. A template workbook is
 * opened in a hidden Excel instance, and its first sheet gets a title, a header row, the data rows
 * and a total row before being saved under the given path. SavaExcel takes a snapshot of the
 * running Excel processes before starting its own instance, and KillProcess later uses that
 * snapshot to close only processes that appeared since.
 */
using System;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace albeVel.AccountDetail
{
    class ExcelOutput
    {
        /// <summary>
        /// 传真详细记录输出Excel
        /// </summary>
        public void SavaExcel(string strPath, DataTable dt, string[] Cloumns,string Title,decimal total)
        {
            // The check ignores case, so "a.XLS" is kept as it is.
            if (!strPath.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                strPath += ".xls";
            // Excel processes already running belong to the user; only one started by this
            // export is closed or killed afterwards.
            System.Diagnostics.Process[] procsUser = System.Diagnostics.Process.GetProcessesByName("Excel");
            // Started after the snapshot, so its process is not in procsUser and gets closed at
            // the end.
            Excel.Application excel = new Excel.ApplicationClass();
            Excel.Workbooks books;
            Excel.Workbook book;
            Excel.Sheets sheets;
            Excel.Worksheet sheet;
            Excel.Range range;

            string path = strPath;
            string templatePath = galveLixSetting.strExcelTemplate;

            excel.Visible = false;
            excel.DisplayAlerts = false;
            books = excel.Workbooks;
            books.Open(templatePath,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing);
            // Only the first sheet of the first workbook is filled; the book is closed without
            // saving and the output goes through SaveAs, so the template file is not overwritten.
            book = books[1];
            sheets = book.Worksheets;
            sheet = (Excel.Worksheet)sheets[1];

            sheet.Name = "Sheet1";
            range = sheet.Cells;

            // The title goes to the middle header column, rounded up: 5 columns put it in column
            // 3, and 4 columns put it in column 2.
            int i = Cloumns.Length;
            int j;
            if ((i%2)==0)
            {
                j=i/2;
            }
            else
            {
                j=i/2+1;
            }
            excel.Cells[1, j] = Title;
            for (j = 0; j < i; j++)
                excel.Cells[2, j + 1] = Cloumns[j];
            int n = dt.Rows.Count;
            for (j = 0; j < n; j++)
            {
                for (int k = 0; k < i; k++)
                {
                    // Data starts at row 3 under the header row, and table column k goes to sheet
                    // column k+1 as text; dt needs at least as many columns as Cloumns has
                    // entries.
                    excel.Cells[j + 3, k + 1] = dt.Rows[j][k].ToString();
                }
            }

            // The total row follows the last data row, so an empty table puts it at row 3; the
            // amount's column depends on the title, and any other title gets only the label.
            excel.Cells[3 + n, 1] = "合计：";
            if (Title == "发送传真清单")
            {
                range.Cells[3 + n, 6] = total;
            }
            else if (Title == "短信清单")
            {
                range.Cells[3 + n, 2] = total;
            }
            else if (Title == "充值记录清单")
            {
                range.Cells[3 + n, 2] = total;
            }
            else if (Title == "扣费记录清单")
            {
                range.Cells[3 + n, 2] = total;
            }
            sheet.SaveAs(path, Excel.XlFileFormat.xlWorkbookNormal,
              System.Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
              Type.Missing, Type.Missing, Type.Missing);
            book.Close(false, Type.Missing, Type.Missing);
            excel.Quit();
            // A collection is forced before KillProcess closes the Excel processes started since
            // the snapshot.
            GC.Collect();
            KillProcess("Excel", procsUser);
        }

        //结束进程的方法，procsKeep 中的进程不动
        private void KillProcess(string processName, System.Diagnostics.Process[] procsKeep)
        {
            try
            {
                // Processes in procsKeep are matched by Id and skipped; each other process is
                // asked to close its main window and is killed when that request cannot be sent,
                // for example when it has no main window.
                System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName(processName);
                foreach (System.Diagnostics.Process proc in procs)
                {
                    if (Array.Exists(procsKeep, p => p.Id == proc.Id))
                        continue;
                    if (!proc.CloseMainWindow())
                    {
                        proc.Kill();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("", e);
            }
        }
    }
}
