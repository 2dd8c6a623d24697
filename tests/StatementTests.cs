/*
 * Checks the account statement window against a service holding fixed seed data for the first seed
 * account from 1 to 10 December 2026. Open points the shared user at that account and keeps one
 * main window in a static field, rebuilding it only when it is missing or disposed. It then opens
 * a statement owned by that window with the period set. The tests run the query, print and export
 * handlers and check the grid, the total label, the balance refresh on the main window, the
 * printed page count and the exported files, including exports that fail.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using albeVel;
using albeVel.AccountDetail;
using Xunit;

namespace Tests
{
    public class StatementTests
    {
        /// <summary>
        /// Shared by every test here; the theory test shows each query refreshing this window's
        /// status strip.
        /// </summary>
        static FaxMainForm main;

        /// <summary>The statement for 2026-12-01 .. 2026-12-10 of the first seed account, owned by a main window.</summary>
        static FormAccountDetail Open(string type)
        {
            WSSetting.strUser = "02088880001";
            WSSetting.strPassword = "123456";
            // Offline mode is on only while the window is built and is cleared before the
            // statement opens, so the statement's queries reach the service.
            if (main == null || main.IsDisposed)
            {
                galveLixSetting.isOffline = true;
                main = new FaxMainForm();
                main.Show();
                galveLixSetting.isOffline = false;
            }
            FormAccountDetail form = new FormAccountDetail(WSSetting.strUser, type);
            form.Owner = main;
            form.Show();
            Ui.Get<DateTimePicker>(form, "dtpStartTime").Value = new DateTime(2026, 12, 1);
            // The end is the last second of 10 December, so rows from the whole of that day are
            // included.
            Ui.Get<DateTimePicker>(form, "dtpEndTime").Value = new DateTime(2026, 12, 10, 23, 59, 59);
            return form;
        }

        static DataTable Grid(FormAccountDetail form)
        {
            // The grid is bound directly to the DataTable the query produced.
            return (DataTable)Ui.Get<DataGridView>(form, "dataGridView1").DataSource;
        }

        /// <summary>
        /// Each case gives the statement kind, the expected row count, a pattern for the total
        /// label, and one column with its value in the first row. The balance pattern only requires
        /// two decimals, and the summary kind shows no total text.
        /// </summary>
        [Theory]
        [InlineData("传真发送清单", 5, "^传真费用合计:5.70元$", "费用(元)", "0.90")]
        [InlineData("短信清单", 2, "^短信费用0.20元$", "手机号码", "13912340001")]
        [InlineData("充值记录清单", 1, "^充值记录合计：30.00元$", "传真号码", "02088880001")]
        [InlineData("月租扣费清单", 5, "^月租扣费合计：100.00元$", "费用(元)", "20.00")]
        [InlineData("账户余额清单", 1, @"^账户余额：\d+\.\d\d元$", "开通时间", "20260101")]
        [InlineData("消费合计清单", 1, "^$", "消费金额", "5.90")]
        public void QueryFillsTheGridWithTheRowsAndTotalOfThePeriodAndRefreshesTheBalance(string type, int rows, string total, string column, string firstValue)
        {
            Ui.Run(() =>
            {
                FormAccountDetail form = Open(type);
                // The status is cleared first so the wait below proves that the query itself
                // refreshed the balance.
                Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusTotal").Text = "";
                Ui.Call(form, "btnIquery_Click", null, null);
                DataTable table = Grid(form);
                Assert.Equal(rows, table.Rows.Count);
                Assert.Matches(total, Ui.Get<Label>(form, "txtTotal").Text);
                Assert.Equal(firstValue, table.Rows[0][column].ToString());
                Ui.WaitFor(() => Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusTotal").Text.EndsWith("元"));
                form.Close();
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void FaxListFiltersByStatusAndByTargetNumber()
        {
            Ui.Run(() =>
            {
                FormAccountDetail form = Open("传真发送清单");
                // Display option 1 keeps only successful sends, three of the five fax rows.
                Ui.Get<ComboBox>(form, "comboBoxDisplay").SelectedIndex = 1;
                Ui.Call(form, "btnIquery_Click", null, null);
                Assert.Equal(3, Grid(form).Rows.Count);
                Assert.All(Grid(form).Select(), row => Assert.Equal("发送成功", row["状态"]));
                Ui.Get<ComboBox>(form, "comboBoxDisplay").SelectedIndex = 0;
                // Query type 1 filters by the number typed below, and the one matching row costs
                // 0.90.
                Ui.Get<ComboBox>(form, "cbQueryType").SelectedIndex = 1;
                Ui.Get<TextBox>(form, "txtFaxMessage").Text = "01065551234";
                Ui.Call(form, "btnIquery_Click", null, null);
                // Cast resolves to TableRows.Cast below.
                Assert.Single(Grid(form).Rows.Cast());
                Assert.Equal("传真费用合计:0.90元", Ui.Get<Label>(form, "txtTotal").Text);
                form.Close();
            });
        }

        [Fact]
        public void PrintPreviewShowsTheStatement()
        {
            int pages = 0;
            Ui.Run(() =>
            {
                FormAccountDetail form = Open("充值记录清单");
                // Handles only a print preview dialog, and closes it once its page list exists;
                // while that list is still null the dialog is left open.
                Ui.OnForm = dialog =>
                {
                    if (!(dialog is PrintPreviewDialog)) return;
                    // page_infos is the preview control's private page list.
                    PreviewPageInfo[] infos = Ui.Get<PreviewPageInfo[]>(Ui.Get<PrintPreviewControl>(dialog, "print_preview"), "page_infos");
                    if (infos == null) return;
                    pages = infos.Length;
                    dialog.Close();
                };
                Ui.Call(form, "btnQuery_Click", null, null);
                form.Close();
            });
            // The single recharge row fits on one page.
            Assert.Equal(1, pages);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void ExportWritesTheRowsToAnXlsOrTxtFile()
        {
            string xls = Path.Combine(Path.GetTempPath(), "statement.xls");
            string txt = Path.Combine(Path.GetTempPath(), "statement.txt");
            File.Delete(xls);
            File.Delete(txt);
            // Started before the export so the test can check that an already running Excel is
            // left alone.
            Process excel = Ui.StartUserProcess("Excel");
            Ui.Run(() =>
            {
                FormAccountDetail form = Open("传真发送清单");
                // The fax list goes to an xls file and the message list to a txt file.
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, xls, 1);
                Ui.Call(form, "btnSaveas_Click", null, null);
                form.Close();
                form = Open("短信清单");
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, txt, 2);
                Ui.Call(form, "btnSaveas_Click", null, null);
                form.Close();
            });
            // An Excel the user has open is left running.
            Assert.False(excel.HasExited);
            excel.Kill();
            string[] sheet = File.ReadAllLines(xls);
            // The eight lines are the title, the header, five fax rows and the total line.
            Assert.Equal(8, sheet.Length);
            Assert.Contains("发送传真清单", sheet[0]);
            Assert.StartsWith("目标号码\t时长(秒)", sheet[1]);
            // The number cell is prefixed with an apostrophe so that Excel keeps it as text.
            Assert.StartsWith("'01065551234\t65\t3\t2026-12-01 08:30:00", sheet[2]);
            Assert.Equal("合计：\t\t\t\t\t5.70", sheet[7]);
            // The text export is read back as GB2312.
            string text = File.ReadAllText(txt, Encoding.GetEncoding("gb2312"));
            Assert.Contains("短信清单", text);
            Assert.Contains("13912340001\t0.10\t2026-12-02 14:20:00\t报价单已传真，请查收", text);
            Assert.Contains("13600001111", text);
            Assert.False(Ui.Said("失败"));
        }

        [Fact]
        public void FailedExportsWriteNothingAndAreNotReportedAsDone()
        {
            string txt = Path.Combine(Path.GetTempPath(), "down.txt");
            string xls = Path.Combine(Path.GetTempPath(), "notemplate.xls");
            File.Delete(txt);
            File.Delete(xls);
            var settings = albeVel.Properties.Settings.Default;
            // The service address and template path are saved so the finally block can restore
            // them, whatever fails.
            string url = settings.albeVel_FaxService_FaxService, template = galveLixSetting.strExcelTemplate;
            try
            {
                Ui.Run(() =>
                {
                    FormAccountDetail form = Open("充值记录清单");
                    // An address the export's service call is expected to fail against.
                    settings["albeVel_FaxService_FaxService"] = "http://127.0.0.1:9/FaxService";
                    Ui.OnForm = dialog => Ui.ChooseFile(dialog, txt, 2);
                    Ui.Call(form, "btnSaveas_Click", null, null);
                    // Restored at once so the locked-file and missing-template cases reach the
                    // service.
                    settings["albeVel_FaxService_FaxService"] = url;
                    // A file another program holds locked, and a missing Excel template.
                    File.WriteAllText(txt, "");
                    // The exclusive handle makes the export's write fail while the test holds it.
                    using (new FileStream(txt, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        Ui.Call(form, "btnSaveas_Click", null, null);
                    // A template path that does not exist makes the xls export fail.
                    galveLixSetting.strExcelTemplate = Path.Combine(Path.GetTempPath(), "missing.xls");
                    Ui.OnForm = dialog => Ui.ChooseFile(dialog, xls, 1);
                    Ui.Call(form, "btnSaveas_Click", null, null);
                    form.Close();
                });
            }
            finally
            {
                settings["albeVel_FaxService_FaxService"] = url;
                galveLixSetting.strExcelTemplate = template;
            }
            Assert.True(Ui.Said("请您稍后再点击查询"));
            Assert.True(Ui.Said("在导出时失败"));
            Assert.True(Ui.Said("导出失败"));
            Assert.False(Ui.Said("导出成功"));
            // The locked file still holds the empty content written before it was locked.
            Assert.Equal("", File.ReadAllText(txt));
            // No xls file is created when the template is missing.
            Assert.False(File.Exists(xls));
        }

        [Fact]
        public void WrongNumberAndEmptyPeriodShowNoDataAsCurrent()
        {
            DataTable month = null, summary = null;
            Ui.Run(() =>
            {
                FormAccountDetail form = Open("月租扣费清单");
                // An unknown fax number is refused with a message and leaves the table empty.
                Ui.Get<TextBox>(form, "txtbFaxNumber").Text = "02000000000";
                Ui.Call(form, "monthChargeRecordQuery");
                month = Ui.Get<DataTable>(form, "dtable");
                form.Close();

                form = Open("消费合计清单");
                // The first summary query fills the December figures, so the second one, over an
                // empty period in January 2025, must replace them rather than keep them.
                Ui.Call(form, "summationQuery");
                Ui.Get<DateTimePicker>(form, "dtpStartTime").Value = new DateTime(2025, 1, 1);
                Ui.Get<DateTimePicker>(form, "dtpEndTime").Value = new DateTime(2025, 1, 2);
                Ui.Call(form, "summationQuery");
                summary = Ui.Get<DataTable>(form, "dtable");
                form.Close();
            });
            Assert.True(Ui.Said("错误传真号码"));
            Assert.Empty(month.Rows);
            // No fax or message in the period: the consumption is 0, not the previous query's.
            Assert.Equal(0m, summary.Rows[0]["消费金额"]);
        }
    }

    /// <summary>
    /// Lets DataRowCollection.Cast() be called without a type argument, yielding typed rows one at
    /// a time.
    /// </summary>
    static class TableRows
    {
        public static System.Collections.Generic.IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow row in rows) yield return row;
        }
    }
}
