/*
 * Sends real mail through EmailSendProgress and checks both the dialog's result and what arrives
 * in the new subfolder of the directory named by FAX_MAILDIR.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using albeVel.EmailInvoke;
using Xunit;

namespace Tests
{
    public class EmailTests
    {
        /// <summary>
        /// Builds one message with a single attachment, shows the progress dialog modally and
        /// returns its result. The message and the dialog are both disposed once the dialog closes.
        /// </summary>
        static DialogResult Send(string server, string subject, string attachment)
        {
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                using (MailMessage message = new MailMessage("02088880001@faxgate.example", "fax@faxgate.example", subject, "请见附件"))
                {
                    message.Attachments.Add(new Attachment(attachment));
                    using (EmailSendProgress dialog = new EmailSendProgress(message, server, "02088880001@faxgate.example", "pw"))
                        result = dialog.ShowDialog();
                }
            });
            return result;
        }

        [Fact]
        public void MessageWithAttachmentReachesTheMailGateway()
        {
            // A GUID in the subject lets Single pick out this run's mail among any others already
            // in the shared folder.
            string subject = "fax " + Guid.NewGuid().ToString("N");
            string attachment = Path.Combine(Path.GetTempPath(), "faxpage" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            File.WriteAllText(attachment, "page one");
            // The attachment is deleted in finally, so a failed send doesn't leave it in the temp
            // folder.
            try
            {
                Assert.Equal(DialogResult.OK, Send("127.0.0.1", subject, attachment));
            }
            finally { File.Delete(attachment); }
            Assert.True(Ui.Said("邮件发送成功！"));

            string maildir = Path.Combine(Environment.GetEnvironmentVariable("FAX_MAILDIR"), "new");
            string mail = Directory.GetFiles(maildir).Select(File.ReadAllText).Single(m => m.Contains(subject));
            Assert.Contains("To: fax@faxgate.example", mail);
            Assert.Contains("From: 02088880001@faxgate.example", mail);
            Assert.Contains(Path.GetFileName(attachment), mail);
        }

        [Fact]
        public void UnreachableServerAbortsWithAWarning()
        {
            string attachment = Path.GetTempFileName();
            try
            {
                // Nothing listens on 127.0.0.2:25 (the gateway is bound to 127.0.0.1 only).
                Assert.Equal(DialogResult.Abort, Send("127.0.0.2", "fax", attachment));
            }
            finally { File.Delete(attachment); }
            // A failed connection is expected to end the dialog with Abort and report the send
            // failure.
            Assert.True(Ui.Said("用户发送邮件失败"));
        }
    }
}
