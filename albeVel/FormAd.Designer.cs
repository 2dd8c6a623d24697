namespace albeVel
{
    partial class FormAd
    {
        private DotNetSkin.SkinControls.SkinButton skinButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timerAd;
        private System.Windows.Forms.TextBox textBox1;
        private DotNetSkin.SkinControls.SkinButton skinButton2;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (AdInvoke != null)
            {
                AdInvoke.StopSearch();
                AdInvoke.Dispose();
            }
            panel1.Dispose();
            skinButton1.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAd));
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.timerAd = new System.Windows.Forms.Timer(this.components);
            this.skinButton2 = new DotNetSkin.SkinControls.SkinButton();
            this.skinButton1 = new DotNetSkin.SkinControls.SkinButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(26, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 86);
            this.panel1.TabIndex = 6;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.ForeColor = System.Drawing.Color.Green;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(190, 86);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "示例";
            this.textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseClick);
            // 
            // timerAd
            // 
            this.timerAd.Enabled = true;
            this.timerAd.Interval = 30000;
            this.timerAd.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.Location = new System.Drawing.Point(157, 135);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.Size = new System.Drawing.Size(59, 25);
            this.skinButton2.TabIndex = 7;
            this.skinButton2.Text = "查看";
            this.skinButton2.UseVisualStyleBackColor = false;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // skinButton1
            // 
            this.skinButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.skinButton1.Image = albeVel.Properties.Resources.close;
            this.skinButton1.Location = new System.Drawing.Point(211, 10);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Size = new System.Drawing.Size(20, 22);
            this.skinButton1.TabIndex = 5;
            this.skinButton1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // FormAd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(248, 176);
            this.ControlBox = false;
            this.Controls.Add(this.skinButton2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skinButton1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAd";
            this.Opacity = 0.8;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormAd_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            this.Load += new System.EventHandler(this.FormAd_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
