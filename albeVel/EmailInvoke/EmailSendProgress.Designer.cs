namespace albeVel.EmailInvoke
{
    partial class EmailSendProgress
    {
        private System.ComponentModel.IContainer components = null;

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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitProgressBar1 = new SplitProgressBar.SplitProgressBar();
            this.SuspendLayout();
            // 
            // skinBtnStart
            // 
            this.skinBtnStart.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnStart.Location = new System.Drawing.Point(156, 84);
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
            this.skinBtnCancel.Location = new System.Drawing.Point(262, 84);
            this.skinBtnCancel.Name = "skinBtnCancel";
            this.skinBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.skinBtnCancel.TabIndex = 2;
            this.skinBtnCancel.TabStop = false;
            this.skinBtnCancel.Text = "停止";
            this.skinBtnCancel.UseVisualStyleBackColor = false;
            this.skinBtnCancel.Click += new System.EventHandler(this.skinBtnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(27, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "正在发送邮件,请稍候...";
            // 
            // timer1
            // 
            this.timer1.Interval = 400;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitProgressBar1
            // 
            this.splitProgressBar1.BarBackColor = System.Drawing.SystemColors.Info;
            barClass1.BarMax = 0;
            barClass1.BarMin = 0;
            barClass1.BarStep = 0;
            barClass1.BarValue = 0;
            this.splitProgressBar1.BarBottom = barClass1;
            this.splitProgressBar1.BarBottomColor = System.Drawing.Color.FromArgb(57, 149, 25);
            barClass2.BarMax = 100;
            barClass2.BarMin = 0;
            barClass2.BarStep = 0;
            barClass2.BarValue = 20;
            this.splitProgressBar1.BarTop = barClass2;
            this.splitProgressBar1.BarTopColor = System.Drawing.Color.Green;
            this.splitProgressBar1.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.splitProgressBar1.GradientBars = true;
            this.splitProgressBar1.Location = new System.Drawing.Point(29, 49);
            this.splitProgressBar1.Name = "splitProgressBar1";
            textClass1.TextLabel = "";
            textClass1.TextPanelAutoSize = true;
            textClass1.TextPanelWidth = 73;
            this.splitProgressBar1.PanelText = textClass1;
            this.splitProgressBar1.Size = new System.Drawing.Size(308, 20);
            this.splitProgressBar1.SyncTopAndBottom = true;
            this.splitProgressBar1.TabIndex = 5;
            this.splitProgressBar1.TextBackColor = System.Drawing.SystemColors.Control;
            this.splitProgressBar1.TextColor = System.Drawing.Color.Black;
            // 
            // EmailSendProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::albeVel.Properties.Resources.Skin1;
            this.ClientSize = new System.Drawing.Size(361, 126);
            this.ControlBox = false;
            this.Controls.Add(this.splitProgressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.skinBtnCancel);
            this.Controls.Add(this.skinBtnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EmailSendProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邮件发送进度";
            this.Load += new System.EventHandler(this.EmailProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DotNetSkin.SkinControls.SkinButton skinBtnStart;
        private DotNetSkin.SkinControls.SkinButton skinBtnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private SplitProgressBar.SplitProgressBar splitProgressBar1;
    }
}
