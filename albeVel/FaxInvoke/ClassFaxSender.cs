/*
 * Sends one mail through the SMTP host in Server, using the given user name and password instead
 * of default credentials, and attaches every file listed in Attachments. Callers set the public
 * fields before calling SendMail. The message and its attachments are disposed when the using
 * block ends.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace albeVel.FaxInvoke
{
    /// <summary>
    /// 把传真作为邮件交给传真网关：正文是传真的头信息，附件是传真文件。
    /// 邮件未被接受时SendMail抛出异常。
    /// </summary>
    public class ClassFaxSender
    {
        public class AttachmentInfo
        {
            public string Path;
            public AttachmentInfo(string path)
            {
                Path = path;
            }
        }

        public string From = "";
        public string To = "";
        public string Subject = "";
        public string Body = "";
        public string UserName = "";
        public string Password = "";
        public string Server = "";
        public List<AttachmentInfo> Attachments = new List<AttachmentInfo>();

        public void SendMail()
        {
            using (MailMessage message = new MailMessage(From, To, Subject, Body))
            {
                message.BodyEncoding = Encoding.UTF8;
                message.SubjectEncoding = Encoding.UTF8;
                // An attachment path that cannot be read makes SendMail throw, and no mail is
                // sent.
                foreach (AttachmentInfo info in Attachments)
                    message.Attachments.Add(new Attachment(info.Path));

                SmtpClient mailClient = new SmtpClient(Server);
                mailClient.UseDefaultCredentials = false;
                mailClient.Credentials = new NetworkCredential(UserName, Password);
                mailClient.Send(message);
            }
        }
    }
}
