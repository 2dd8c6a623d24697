/*
 * Tests FormSendFax by opening it for an account with numbers and a subject filled in, invoking a
 * handler, and checking the reported messages, the mails that reach the gateway folder and the
 * files the form writes. New mail is found by taking the folder listing before a run and removing
 * those entries from the listing afterwards. That way each test sees only its own mail, whatever
 * earlier runs left behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using albeVel;
using Xunit;

namespace Tests
{
    public class FaxTests
    {
        static string[] Mails()
        {
            return Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("FAX_MAILDIR"), "new"));
        }

        /// <summary>A mail as text, its base64 parts decoded as UTF-8 and as GBK (the editor's fax file).</summary>
        static string Decoded(string file)
        {
            string raw = File.ReadAllText(file);
            // Each run of consecutive lines made only of base64 characters, eight or more to a
            // line, is decoded. The decoded text is appended after the raw mail, so assertions can
            // match either the raw headers or the decoded bodies.
            return raw + Regex.Replace(raw, @"(?m)^([A-Za-z0-9+/=]{8,}\r?\n)+", m =>
            {
                byte[] bytes = Convert.FromBase64String(Regex.Replace(m.Value, @"\s", ""));
                // Both decodings are kept because the attachment's encoding isn't known here; code
                // page 936 is GBK.
                return Encoding.UTF8.GetString(bytes) + Encoding.GetEncoding(936).GetString(bytes);
            });
        }

        /// <summary>
        /// The password is chosen by account: the first test account gets one password and any
        /// other account gets the second. The keyword filter file is rewritten each time so every
        /// form reads the same list.
        /// </summary>
        static FormSendFax Open(string user, string numbers)
        {
            WSSetting.strUser = user;
            WSSetting.strPassword = user == "02088880001" ? "123456" : "654321";
            File.WriteAllText(galveLixSetting.strFilterPath, "发票|代开|赌博");
            FormSendFax form = new FormSendFax("", "", "", "");
            form.Show();
            Ui.Get<TextBox>(form, "textBoxNum").Text = numbers;
            Ui.Get<TextBox>(form, "textBoxSubj").Text = "报价";
            return form;
        }

        [Fact]
        public void WrittenFaxReachesTheGatewayAsOneMailWithTheDocAttachedAndIsLogged()
        {
            string log = galveLixSetting.strFileFaxPath + "02088880001FaxSend.txt";
            File.Delete(log);
            string[] before = Mails();
            FormSendFax form = null;
            Process word = Ui.StartUserProcess("WINWORD");
            Ui.Run(() =>
            {
                form = Open("02088880001", "01065551234,02166667777");
                Ui.Get<Design.Editor>(form, "editorWriteFax").DocumentText = "<p>您好，报价如下。</p>";
                Ui.Call(form, "buttSendNow_Click", null, null);
            });
            Assert.True(Ui.Said("您的传真已经成功提交给服务器"));
            Assert.True(form.IsDisposed);
            // A Word the user has open is left running.
            Assert.False(word.HasExited);
            word.Kill();
            // Two numbers must still produce exactly one new mail, with one numbered
            // ResentN-Fax_num header per number in the order they were typed.
            string mail = Decoded(Mails().Except(before).Single());
            Assert.Contains("To: fax@faxgate.example", mail);
            Assert.Contains("From: 02088880001@faxgate.example", mail);
            Assert.Contains("Password:#123456#", mail);
            Assert.Contains("Class:#B#", mail);
            Assert.Contains("Subject:#报价#", mail);
            Assert.Contains("Send-Parameter:#TXT#", mail);
            Assert.Contains("Resent1-Fax_num:#01065551234#", mail);
            Assert.Contains("Resent2-Fax_num:#02166667777#", mail);
            // The attachment is a .doc named by date digits, then six time digits, then the
            // account number.
            Assert.Matches(@"filename=""?\d{4}-\d\d-\d\d\d{6}02088880001\.doc", mail);
            Assert.Contains("<p>您好，报价如下。</p>", mail);
            // The log was deleted first, so it must hold exactly one CRLF-ended line: numbers, an
            // empty field, subject, time, an id, the count 2, and the status.
            Assert.Matches(@"^01065551234,02166667777##报价#[-0-9: ]+#[-0-9]+02088880001#2#提交成功！\r\n$", File.ReadAllText(log));
        }

        [Fact]
        public void UploadedTextFileIsAttachedAsItIsAndACopyKept()
        {
            string upload = Path.Combine(Path.GetTempPath(), "offer.txt");
            File.WriteAllText(upload, "Price list 2027");
            // Deleting the kept copy first means the File.Exists check below can only pass if this
            // send created it.
            File.Delete(galveLixSetting.strFileFaxSendedPath + "offer.txt");
            string[] before = Mails();
            Ui.Run(() =>
            {
                FormSendFax form = Open("02088880001", "01065551234");
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, upload);
                Ui.Get<RadioButton>(form, "radioButtUpLoadFax").Checked = true;
                Ui.Call(form, "radioButtUpLoadFax_Click", null, null);
                Ui.Get<CheckBox>(form, "checkBoxSaved").Checked = true;
                Ui.Call(form, "buttSendNow_Click", null, null);
            });
            Assert.True(Ui.Said("您的传真已经成功提交给服务器"));
            string mail = Decoded(Mails().Except(before).Single());
            // Quotes are stripped because the filename parameter may or may not be quoted.
            Assert.Contains("filename=offer.txt", mail.Replace("\"", ""));
            Assert.Contains("Price list 2027", mail);
            Assert.True(File.Exists(galveLixSetting.strFileFaxSendedPath + "offer.txt"));
        }

        [Fact]
        public void DuplicateShortNumberOrLowBalanceOrARejectedFileIsRefusedAndNothingSent()
        {
            string[] before = Mails();
            string program = Path.Combine(Path.GetTempPath(), "offer.exe");
            File.WriteAllText(program, "MZ");
            Ui.Run(() =>
            {
                // One form is tried three times in turn: with a repeated number, with a six-digit
                // number, and with an .exe upload. A second account is then expected to be refused
                // for low balance.
                FormSendFax form = Open("02088880001", "01065551234,01065551234");
                Ui.Call(form, "buttSendNow_Click", null, null);
                Ui.Get<TextBox>(form, "textBoxNum").Text = "010655";
                Ui.Call(form, "buttSendNow_Click", null, null);
                Ui.Get<TextBox>(form, "textBoxNum").Text = "01065551234";
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, program);
                Ui.Get<RadioButton>(form, "radioButtUpLoadFax").Checked = true;
                Ui.Call(form, "radioButtUpLoadFax_Click", null, null);
                Ui.Call(form, "buttSendNow_Click", null, null);
                form.Close();
                form = Open("075566660002", "01065551234");
                Ui.Call(form, "buttSendNow_Click", null, null);
                form.Close();
            });
            Assert.True(Ui.Said("传真号码有重复"));
            Assert.True(Ui.Said("号码位数不对"));
            Assert.True(Ui.Said("账户余额不足，不能发送"));
            Assert.True(Ui.Said("文件类型不符合要求"));
            Assert.True(Ui.Said("上传文件不正确，请您重新上传"));
            // After all of these refusals, no new mail may appear.
            Assert.Empty(Mails().Except(before));
        }

        [Fact]
        public void NumbersComeFromATextFileOrTheAddressBook()
        {
            string list = Path.Combine(Path.GetTempPath(), "numbers.txt");
            // Of the four lines, the third repeats the first and the fourth has only seven digits
            // with no area code, so two are imported. Comma-separated extra fields become columns,
            // each followed by three spaces.
            File.WriteAllText(list, "01065551234,张三,张经理\r\n02166667777\r\n01065551234\r\n6555123\r\n", Encoding.GetEncoding(936));
            Ui.Run(() =>
            {
                FormSendFax form = Open("02088880001", "");
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, list);
                Ui.Call(form, "buttFromTxt_Click", null, null);
                ListBox recipients = Ui.Get<ListBox>(form, "listBoxINputInfo");
                Assert.Equal(new[] { "01065551234   张三   张经理   ", "02166667777   " }, recipients.Items.Cast<string>());
                form.Close();
            });
            Assert.True(Ui.Said("检测到4个号码，有1组重复号码，有1个号码没有区号码,成功导入2个！"));
        }

        [Fact]
        public void CoverTemplateOpensInTheEditor()
        {
            string text = null;
            Ui.Run(() =>
            {
                FormFaxModel model = new FormFaxModel("");
                model.Show();
                text = Ui.Get<Design.Editor>(model, "editorFaxModel").DocumentText;
                model.Close();
            });
            // The cover template is expected to start with the field labels, each pair separated
            // by 25 non-breaking spaces and a paragraph tag.
            Assert.Matches("^收件人:(&nbsp;){25}传真:<p>发件人:(&nbsp;){25}日期:<p>主　题:", text);
            Assert.EndsWith("</p>", text);
        }
    }
}
