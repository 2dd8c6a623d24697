/*
 * Sends one MailMessage asynchronously through an SMTP server using the given sender account and
 * password, while showing a modal progress dialog. Loading the form starts the send at once, and a
 * 400 ms timer advances the top progress bar while the send runs. The completion handler fills the
 * bar, reports the outcome and sets DialogResult, which closes the dialog for its caller. The Stop
 * button cancels the pending send. mailClient is shared by start, cancel and completion, and is
 * disposed and cleared when the send completes.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;
using System.Net;

namespace albeVel.EmailInvoke
{
    public partial class EmailSendProgress : Form
    {
        private MailMessage message = null;
        private string strSMTP = "";
        private string strFrom = "";
        private string strSmtpPwd = "";
        SmtpClient mailClient = null;
        public EmailSendProgress(MailMessage message, string strSMTP, string strFrom, string strSmtpPwd)
        {
            InitializeComponent();
            this.message = message;
            this.strSMTP = strSMTP;
            this.strFrom = strFrom;
            this.strSmtpPwd = strSmtpPwd;
            // The designer leaves the top bar at 20, so it is reset here so that the timer starts
            // from an empty bar.
            splitProgressBar1.BarTop.BarValue = 0;
        }

        private void skinBtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                mailClient = new SmtpClient(strSMTP);
                NetworkCredential mailAuthenticate = new NetworkCredential(strFrom, strSmtpPwd);
                mailClient.UseDefaultCredentials = false;
                mailClient.Credentials = mailAuthenticate;
                mailClient.SendCompleted += new SendCompletedEventHandler(mailClient_SendCompleted);
                timer1.Enabled = true;
                // SendAsync returns immediately, and the outcome arrives later in
                // mailClient_SendCompleted.
                mailClient.SendAsync(message, 1);
            }
            catch(FormatException ex)
            {
                // Setting DialogResult to Cancel gives the caller the same result as a user
                // cancel.
                MessageBox.Show("邮箱地址填写有误，请检查！\n错误信息: " + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                timer1.Enabled = false;
                mailClient.SendAsyncCancel();
                this.DialogResult = DialogResult.Cancel;
            }
            catch(SmtpException e2)
            {
                MessageBox.Show("网络连接有问题，请稍后再试！\n错误信息: " + e2.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                timer1.Enabled = false;
                mailClient.SendAsyncCancel();
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 发送完成事件，可能是发送成功完成之后，也可能是其他情况导致的异步邮件发送操作完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mailClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The bar is filled for every outcome. Cancelled is checked before Error, so a
            // cancelled send is always reported as a cancel.
            splitProgressBar1.BarTop.BarValue = 100;
            if (e.Cancelled)
            {
                MessageBox.Show("用户取消发送邮件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Cancel;
            }
            else if (null != e.Error)
            {
                MessageBox.Show("用户发送邮件失败,请检查邮件帐户设置或网络连接！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                MessageBox.Show("邮件发送成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            // Releases the client once the send has finished in any way.
            mailClient.Dispose();
            mailClient = null;
        }

        private void skinBtnCancel_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // The client raises SendCompleted with Cancelled set, so the completion handler also
            // reports the cancel.
            mailClient.SendAsyncCancel();
            this.DialogResult = DialogResult.Cancel;
        }

        private void EmailProgress_Load(object sender, EventArgs e)
        {
            this.Height = 155;
            skinBtnStart_Click(null, null);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The bar does not track real progress. Starting from 0, it reaches 100 after 25 ticks
            // (about 10 seconds) and then stays there until the send completes.
            if (splitProgressBar1.BarTop.BarValue < 100)
                splitProgressBar1.BarTop.BarValue += 4;
        }
    }
}
