/*
 * Exercises the report printer by printing generated tables to an in-memory preview instead of a
 * printer. Report builds a two-column table of text numbers and decimal amounts, with title,
 * totals and logo switched on. Print hooks the document's PrintPage event to record the report's
 * ReportRowCount on each page, and optionally each page's margin rectangle. The tests then compare
 * page counts, per-page row counts, column totals and the state left after a run, including
 * repeated runs on one report object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using ReportLibrary;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Row i holds 传真i and i × 0.5, so 150 rows total 0.5 × 150 × 151 / 2 = 5662.5, and 5 rows
        /// total 7.5.
        /// </summary>
        static ReportClass Report(int rows, bool landscape)
        {
            DataTable table = new DataTable();
            table.Columns.Add("号码", typeof(string));
            table.Columns.Add("金额", typeof(decimal));
            for (int i = 1; i <= rows; i++)
                table.Rows.Add("传真" + i, i * 0.5m);
            return new ReportClass
            {
                ReportSource = table, HasTitle = true, ReportTitle = "账户明细", ReportShowTotals = true,
                ReportHasLogo = true, ReportLogo = new Bitmap(8, 8), IsLandscape = landscape,
            };
        }

        /// <summary>Prints to preview pages; returns the pages and the rows each page ended on.</summary>
        static PreviewPageInfo[] Print(ReportClass report, List<int> rowsAfterPage, List<Rectangle> margins = null)
        {
            PreviewPrintController preview = new PreviewPrintController();
            report.ReportPrintDocument.PrintController = preview;
            // A handler is added on every call, so printing the same report twice leaves two
            // handlers, each feeding its own list.
            report.ReportPrintDocument.PrintPage += (s, e) =>
            {
                rowsAfterPage.Add(Ui.Get<int>(report, "ReportRowCount"));
                margins?.Add(e.MarginBounds);
            };
            report.ReportPrintDocument.Print();
            // The preview controller renders pages as images and returns one entry per page
            // printed.
            return preview.GetPreviewPageInfo();
        }

        [Fact]
        public void LongTableRunsOverLandscapePagesWithTotalsOnTheLast()
        {
            List<int> portraitRows = new List<int>(), landscapeRows = new List<int>();
            List<Rectangle> margins = new List<Rectangle>();
            Print(Report(150, false), portraitRows);
            ReportClass report = Report(150, true);
            PreviewPageInfo[] pages = Print(report, landscapeRows, margins);

            Assert.True(pages.Length >= 3, pages.Length + " pages");
            // Every landscape page must have margins wider than they are tall.
            Assert.All(margins, m => Assert.True(m.Width > m.Height, m.ToString()));
            // Every full page holds the same number of rows, fewer across than upright; the
            // last page resets the row counter.
            Assert.Equal(pages.Length, landscapeRows.Count);
            Assert.Equal(0, landscapeRows.Last());
            int perPage = landscapeRows[0];
            // With, say, 40 rows a page and four pages, the recorded counts would be 40, 80, 120
            // and then 0.
            Assert.Equal(Enumerable.Range(1, pages.Length - 1).Select(i => i * perPage), landscapeRows.Take(pages.Length - 1));
            // The pages before the last hold fewer than 150 rows, and one more page is enough to
            // hold them all.
            Assert.True(perPage * (pages.Length - 1) < 150 && perPage * pages.Length >= 150);
            Assert.True(portraitRows[0] > perPage, portraitRows[0] + " vs " + perPage);

            decimal[] totals = Ui.Get<decimal[]>(report, "TotCol");
            // The text column reports -1 in place of a total.
            Assert.Equal(new[] { -1m, Enumerable.Range(1, 150).Sum(i => i * 0.5m) }, totals);
            // The page counter is back at zero once printing finishes.
            Assert.Equal(0, Ui.Get<int>(report, "PageCount"));
        }

        [Fact]
        public void ShortTableFitsOnePageWithTheTotalsOfEachRunAndAMissingLogoStopsPrinting()
        {
            List<int> rows = new List<int>();
            ReportClass report = Report(5, false);
            // A number after text in a column leaves that column without a total.
            report.ReportSource.Rows[4][0] = "12345";
            Assert.Single(Print(report, rows));
            Assert.Equal(new[] { 0 }, rows);
            // A second run on the same report must give the same totals, not doubled ones.
            Print(report, rows);
            Assert.Equal(new[] { -1m, 7.5m }, Ui.Get<decimal[]>(report, "TotCol"));

            report = Report(5, false);
            report.ReportLogo = null;
            // Record.Exception captures the exception thrown during printing instead of failing
            // the test.
            Exception e = Record.Exception(() => Print(report, rows));
            Assert.Contains("Report logo image not found.", e.ToString());
        }

        [Fact]
        public void EveryRunLaysOutAlikeWhenTheLastRowEndsBelowTheMarginOrTheTitleIsTall()
        {
            // A single row taller than the page leaves the totals for a page of their own.
            ReportClass report = Report(0, false);
            // Eighty lines joined by line breaks in one cell make a row taller than a page.
            report.ReportSource.Rows.Add(string.Join("\n", Enumerable.Repeat("传真", 80)), 2m);
            // The same report is printed twice to show that no row or page state carries over; the
            // first run's handler writes only to the earlier list.
            for (int run = 0; run < 2; run++)
            {
                List<int> rows = new List<int>();
                Assert.Equal(2, Print(report, rows).Length);
                Assert.Equal(new[] { 1, 0 }, rows);
            }

            report = Report(150, false);
            // A title height of 200 leaves less room for rows, and both runs must record the same
            // counts page by page.
            report.TitleHeight = 200;
            List<int> first = new List<int>(), second = new List<int>();
            Print(report, first);
            int[] firstRun = first.ToArray();
            Print(report, second);
            Assert.Equal(firstRun, second);
        }
    }
}
