/*
 * Drives the short-message send form end to end. Each test sets the credentials, opens the form
 * with recipient numbers and content, and invokes its button handlers directly. It then checks the
 * dialog result and the messages shown. The first test compares the balance from the fax web
 * service before and after a send and reads the resulting statement table, so it needs the service
 * and the seed accounts. The others cover refused sends, the sixty-character limit, emoticon
 * insertion at the caret, and importing numbers from csv and txt files.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using albeVel;
using albeVel.AccountDetail;
using albeVel.ShortMessage;
using Xunit;

namespace Tests
{
    public class MessageTests
    {
        /// <summary>
        /// Asks the service for the total of WSSetting.strUser and parses the first comma-separated
        /// field of the reply as a decimal, so callers must set strUser before calling.
        /// </summary>
        static decimal Balance()
        {
            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
            return decimal.Parse(service.cTotal(WSSetting.strWSAgent, WSSetting.strUser, 10).Info.Split(',')[0]);
        }

        /// <summary>
        /// The credentials are written to the shared settings before the form is constructed, and
        /// the form is shown before its text boxes are filled.
        /// </summary>
        static FormSendMessage Open(string user, string password, string numbers, string content)
        {
            WSSetting.strUser = user;
            WSSetting.strPassword = password;
            FormSendMessage form = new FormSendMessage();
            form.Show();
            Ui.Get<TextBox>(form, "textBoxNumber").Text = numbers;
            Ui.Get<TextBox>(form, "textBoxcontent").Text = content;
            return form;
        }

        [Fact]
        public void SentMessageLowersTheBalanceAndAppearsInTheStatement()
        {
            // Set here as well because Balance runs before Open assigns the user.
            WSSetting.strUser = "02088880001";
            decimal before = Balance();
            DataTable rows = null;
            Ui.Run(() =>
            {
                FormSendMessage form = Open("02088880001", "123456", "13912345678,13912345679", "会议改到明天,上午九点");
                // The handler is called with a null sender and null arguments, as a plain click
                // would leave nothing else to read.
                Ui.Call(form, "buttSendNow_Click", null, null);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                form.Close();
                FormAccountDetail statement = new FormAccountDetail(WSSetting.strUser, "短信清单");
                statement.Show();
                Ui.Call(statement, "shortMessageQueryTime");
                rows = Ui.Get<DataTable>(statement, "dtable");
                statement.Close();
            });
            Assert.True(Ui.Said("发送短信成功"));
            // The two recipients account for the whole 0.20 drop in the balance.
            Assert.Equal(before - 0.20m, Balance());
            // Only the two numbers just sent are picked out of the statement, by their shared
            // prefix, so older rows for other numbers do not affect the check.
            Assert.Equal(new[] { "13912345678", "13912345679" }, rows.Select().Select(r => (string)r["手机号码"]).Where(m => m.StartsWith("1391234567")));
            // The content was typed with a half-width comma, but the statement row is expected to
            // hold the full-width one.
            Assert.Contains(rows.Select(), r => (string)r["短信内容"] == "会议改到明天，上午九点");
        }

        [Fact]
        public void EmptyFieldsAndTooLowABalanceAreRefused()
        {
            Ui.Run(() =>
            {
                // Three sends in a row: first with no number, then with no content, then with
                // three numbers on the second seed account, which must still fail.
                FormSendMessage form = Open("075566660002", "654321", "", "你好");
                Ui.Call(form, "buttSendNow_Click", null, null);
                Ui.Get<TextBox>(form, "textBoxNumber").Text = "13912345678";
                Ui.Get<TextBox>(form, "textBoxcontent").Text = "";
                Ui.Call(form, "buttSendNow_Click", null, null);
                Ui.Get<TextBox>(form, "textBoxNumber").Text = "13912345678,13912345679,13912345670";
                Ui.Get<TextBox>(form, "textBoxcontent").Text = "你好";
                Ui.Call(form, "buttSendNow_Click", null, null);
                // None of the refused sends sets the dialog result.
                Assert.Equal(DialogResult.None, form.DialogResult);
                form.Close();
            });
            Assert.True(Ui.Said("手机号码不为空"));
            Assert.True(Ui.Said("短信内容不能为空"));
            Assert.True(Ui.Said("发送短信失败"));
        }

        [Fact]
        public void ContentIsCutAtSixtyCharactersAndEmoticonsGoInAtTheCaret()
        {
            Ui.Run(() =>
            {
                FormSendMessage form = Open("02088880001", "123456", "", "");
                TextBox content = Ui.Get<TextBox>(form, "textBoxcontent");
                content.Text = "早上好";
                // Typing the full-width comma at index 2 gives 早上，好 with the caret after the
                // comma, which is where the emoticon then lands.
                content.SelectionStart = 2;
                content.SelectedText = "，";
                Ui.Call(form, "btnSmile_Click", null, null);
                Assert.Equal("早上，:-)好", content.Text);
                // Sixty-one characters are set at once; the box keeps sixty and a warning is
                // shown.
                content.Text = new string('字', 61);
                Assert.Equal(60, content.Text.Length);
                form.Close();
            });
            Assert.True(Ui.Said("短信字数过长"));
        }

        [Fact]
        public void ImportKeepsWellFormedMobilesAndReportsTheOthers()
        {
            string csv = Path.Combine(Path.GetTempPath(), "mobiles.csv");
            string txt = Path.Combine(Path.GetTempPath(), "mobiles.txt");
            // The csv holds two good numbers, an empty field after each comma and one seven-digit
            // entry. The assertions expect the empty fields to be skipped and the short entry
            // reported as the third.
            File.WriteAllText(csv, "13900000001,\r\n13900000002,1390000\r\n");
            // Tabs and line breaks both separate entries here, and only the letters line is
            // reported.
            File.WriteAllText(txt, "13900000003\t13900000004\r\nabc\r\n13900000005\r\n");
            string fromCsv = null, fromTxt = null;
            Ui.Run(() =>
            {
                FormSendMessage form = Open("02088880001", "123456", "", "");
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, csv, 2);
                Ui.Call(form, "buttInNum_Click", null, null);
                // Read after each import, because the second import replaces the box's numbers
                // rather than adding to the csv ones.
                fromCsv = Ui.Get<TextBox>(form, "textBoxNumber").Text;
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, txt, 1);
                Ui.Call(form, "buttInNum_Click", null, null);
                fromTxt = Ui.Get<TextBox>(form, "textBoxNumber").Text;
                // A file another program holds locked is reported, not a crash.
                using (new FileStream(txt, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Ui.Call(form, "buttInNum_Click", null, null);
                form.Close();
            });
            Assert.Equal("13900000001,13900000002", fromCsv);
            Assert.True(Ui.Said("成功导入2个号码.\n以下手机格式不正确，第3,个号码未能导入"));
            Assert.Equal("13900000003,13900000004,13900000005", fromTxt);
            Assert.True(Ui.Said("成功导入3个号码.\n以下手机格式不正确，第2,个号码未能导入"));
            Assert.True(Ui.Said("无法打开请核实"));
        }
    }
}
