/*
 * Sends one fax as a mail message on a background thread while this modal dialog shows progress.
 * Loading the form starts the thread at once. Meanwhile a timer moves the bar forward by 5 every
 * 300 ms, whatever the real state of the send. When the thread ends, it posts OnSearchComplete
 * back to the UI thread, which turns nStatus into the DialogResult the caller reads. The Stop
 * button aborts the thread instead and sets nStatus to 1.
 */
using System;
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Data.SqlClient;
using DotNetSkin.SkinControls;
using albeVel.FaxService;
using albeVel.ShortMessage;

namespace albeVel.FaxInvoke
{
    public class FaxCreateProgress : System.Windows.Forms.Form
    {
        private DotNetSkin.SkinControls.SkinButton skinBtnStart;
        private DotNetSkin.SkinControls.SkinButton skinBtnCancel;
        /// <summary>
        /// Written by the worker thread and read on the UI thread. OnSearchComplete maps 0 to OK, 1
        /// to Cancel and any other value to Abort.
        /// </summary>
        public int nStatus = 0;// 0:ok 1:cancel 2,3:error
        private Label label1;
        private System.ComponentModel.IContainer components = null;
        private string mailServerName = "";
        private string from = "";
        private string to = "";
        private string subject = "";
        private string body = "";
        private System.Windows.Forms.Timer timerSendFax;
        private string rPass = "";//原始登陆密码,密码加盐后的加密登陆
        private string pafileup = "";
        private string pafilerich = "";
        private System.Windows.Forms.ToolTip toolTip1;

        private SplitProgressBar.SplitProgressBar splitProgressBar1;
        /// <summary>
        /// BeginSearch creates this and StopSearch clears it. StopSearch returns early while it is
        /// still null, before any send has started.
        /// </summary>
        Thread searchThread;
        EventHandler onSearchComplete;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SplitProgressBar.BarClass barClass1 = new SplitProgressBar.BarClass();
            SplitProgressBar.BarClass barClass2 = new SplitProgressBar.BarClass();
            SplitProgressBar.TextClass textClass1 = new SplitProgressBar.TextClass();
            this.skinBtnStart = new DotNetSkin.SkinControls.SkinButton();
            this.skinBtnCancel = new DotNetSkin.SkinControls.SkinButton();
            this.label1 = new System.Windows.Forms.Label();
            this.timerSendFax = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitProgressBar1 = new SplitProgressBar.SplitProgressBar();
            this.SuspendLayout();
            // 
            // skinBtnStart
            // 
            this.skinBtnStart.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnStart.Location = new System.Drawing.Point(153, 86);
            this.skinBtnStart.Name = "skinBtnStart";
            this.skinBtnStart.Size = new System.Drawing.Size(75, 23);
            this.skinBtnStart.TabIndex = 1;
            this.skinBtnStart.Text = "开始发送";
            this.skinBtnStart.UseVisualStyleBackColor = false;
            this.skinBtnStart.Visible = false;
            this.skinBtnStart.Click += new System.EventHandler(this.skinBtnStart_Click);
            // 
            // skinBtnCancel
            // 
            this.skinBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnCancel.Location = new System.Drawing.Point(259, 86);
            this.skinBtnCancel.Name = "skinBtnCancel";
            this.skinBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.skinBtnCancel.TabIndex = 2;
            this.skinBtnCancel.Text = "停止";
            this.skinBtnCancel.UseVisualStyleBackColor = false;
            this.skinBtnCancel.Click += new System.EventHandler(this.skinBtnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(27, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "正在发送传真,请稍候...";
            // 
            // timerSendFax
            // 
            this.timerSendFax.Enabled = true;
            this.timerSendFax.Interval = 300;
            this.timerSendFax.Tick += new System.EventHandler(this.timerSendFax_Tick);
            // 
            // splitProgressBar1
            // 
            this.splitProgressBar1.BarBackColor = System.Drawing.SystemColors.Info;
            barClass1.BarMax = 0;
            barClass1.BarMin = 0;
            barClass1.BarStep = 0;
            barClass1.BarValue = 0;
            this.splitProgressBar1.BarBottom = barClass1;
            this.splitProgressBar1.BarBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(149)))), ((int)(((byte)(25)))));
            barClass2.BarMax = 100;
            barClass2.BarMin = 0;
            barClass2.BarStep = 0;
            barClass2.BarValue = 20;
            this.splitProgressBar1.BarTop = barClass2;
            this.splitProgressBar1.BarTopColor = System.Drawing.Color.Green;
            this.splitProgressBar1.BorderColor = System.Drawing.Color.Navy;
            this.splitProgressBar1.GradientBars = true;
            this.splitProgressBar1.Location = new System.Drawing.Point(29, 50);
            this.splitProgressBar1.Name = "splitProgressBar1";
            textClass1.TextLabel = "";
            textClass1.TextPanelAutoSize = true;
            textClass1.TextPanelWidth = 73;
            this.splitProgressBar1.PanelText = textClass1;
            this.splitProgressBar1.Size = new System.Drawing.Size(305, 20);
            this.splitProgressBar1.SyncTopAndBottom = true;
            this.splitProgressBar1.TabIndex = 4;
            this.splitProgressBar1.TextBackColor = System.Drawing.SystemColors.Control;
            this.splitProgressBar1.TextColor = System.Drawing.Color.Black;
            // 
            // FaxCreateProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::albeVel.Properties.Resources.Skin1;
            this.ClientSize = new System.Drawing.Size(360, 126);
            this.ControlBox = false;
            this.Controls.Add(this.splitProgressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.skinBtnCancel);
            this.Controls.Add(this.skinBtnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FaxCreateProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "传真发送进度";
            this.Load += new System.EventHandler(this.FaxCreateProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FaxCreateProgress(string mailServerName, string from, string to, string subject, string body, string rPass, string pafileup, string pafilerich)
        {
            InitializeComponent();
            this.from = from;
            this.to = to;
            this.subject = subject;
            this.body = body;
            this.mailServerName = mailServerName;
            // Built once here so that ThreadProcedure can post this same handler back through
            // BeginInvoke.
            onSearchComplete = new EventHandler(OnSearchComplete);
            this.rPass = rPass;
            this.pafilerich = pafilerich;
            this.pafileup = pafileup;
            // Replaces the designer's starting value of 20 so the bar begins empty.
            this.splitProgressBar1.BarTop.BarValue = 0;
        }

        private void skinBtnStart_Click(object sender, EventArgs e)
        {
            BeginSearch();
        }

        private void SendFax()
        {
            ClassFaxSender manager;
            try
            {
                manager = new ClassFaxSender();
                manager.From = from;
                manager.To = to;
                manager.Subject = subject;
                manager.Body = body;
                manager.UserName = from;
                // The password sent is the stored rPass with WSSetting.passwordSuffix appended.
                manager.Password = rPass + WSSetting.passwordSuffix;
                manager.Server = mailServerName;
                // The uploaded file is used if it exists. Otherwise pafilerich with ".doc"
                // appended is tried. If neither exists, the fax goes out with no attachment.
                if (File.Exists(pafileup))
                    manager.Attachments.Add(new ClassFaxSender.AttachmentInfo(pafileup));
                else if (File.Exists(pafilerich + ".doc"))
                    manager.Attachments.Add(new ClassFaxSender.AttachmentInfo(pafilerich+ ".doc"));

                manager.SendMail();

                nStatus = 0;
            }
            catch
            {
                // Any failure while building or sending the message is recorded as status 2
                // instead of being thrown.
                nStatus = 2;
            }
        }

        private void skinBtnCancel_Click(object sender, EventArgs e)
        {
            StopSearch();
        }

        private void FaxCreateProgress_Load(object sender, EventArgs e)
        {
           
            this.Height = 155;
            this.timerSendFax.Enabled = true;
            // The Start button is hidden, so the send is started from here as soon as the form
            // loads.
            skinBtnStart_Click(sender,e); 
        }

        private void timerSendFax_Tick(object sender, EventArgs e)
        {
            // With a 300 ms interval and steps of 5, the bar goes from 0 to 100 in 20 ticks, about
            // 6 seconds. The timer then stops itself, whether or not the send has finished.
            if(this.splitProgressBar1.BarTop.BarValue < 100)
            {
                this.splitProgressBar1.BarTop.BarValue += 5;
                
            }else
                this.timerSendFax.Enabled = false;
        }

        private void ThreadProcedure()
        {
            try
            {
                SendFax();
            }
            catch (Exception)
            {
                nStatus = 3;
            }
            finally
            {
                // BeginInvoke queues OnSearchComplete on the form's thread. If the form's handle
                // no longer exists the call throws, and the empty catch lets the worker end
                // quietly.
                try
                {
                    EventHandler temp = onSearchComplete;
                    // Consider temp.Target:
                    //   temp.Target - Form OR Control 
                    //   If Form, use Form.BeginInvoke(),EndInvoke()
                    //   If Control, use Control.BeginInvoke(),EndInvoke()
                    this.BeginInvoke(temp, new object[] { this, EventArgs.Empty });
                }
                catch
                {
                }
            }
        }

        public void BeginSearch()
        {
            // Each call creates a fresh thread, so the dialog can be restarted after StopSearch
            // has cleared the previous one.
            searchThread = new Thread(new ThreadStart(this.ThreadProcedure));
            this.timerSendFax.Enabled = true;
            searchThread.Start();
        }

        /// <summary>
        /// Aborts the send and waits for the thread to end before nStatus is set to 1. A thread
        /// that has already finished keeps its status.
        /// </summary>
        public void StopSearch()
        {
            this.splitProgressBar1.BarTop.BarValue = 100;
            this.timerSendFax.Enabled = false;
            if (searchThread == null)
                return;

            // StopSearch runs on the UI thread, so the completion call that the aborted thread
            // queues with BeginInvoke is handled only after this method returns. By then nStatus
            // is already 1, and the dialog closes with Cancel.
            if (searchThread.IsAlive)
            {
                searchThread.Abort();
                searchThread.Join();
                nStatus = 1;
            }
            searchThread = null;
            GC.Collect();
        }

        private void OnSearchComplete(object sender, EventArgs e)
        {
            this.timerSendFax.Enabled = false;
            // Fills the bar even if the timer has not yet reached 100.
            this.splitProgressBar1.BarTop.BarValue = 100;

            if (this.nStatus == 0)
            {
                // When the form is shown with ShowDialog, setting DialogResult closes it and hands
                // this value to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else if (this.nStatus == 1)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.Abort;
            }
        }
    }
}
