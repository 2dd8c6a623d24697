namespace albeVel
{
    partial class FormSendFax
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSendFax));
            this.panelFaxSend = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.skinButton2 = new DotNetSkin.SkinControls.SkinButton();
            this.label6 = new System.Windows.Forms.Label();
            this.labelNumAlternate = new System.Windows.Forms.Label();
            this.labelNameAlternate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.skinButtWriteCheng = new DotNetSkin.SkinControls.SkinButton();
            this.skinButtWriteName = new DotNetSkin.SkinControls.SkinButton();
            this.skinButtWriteNum = new DotNetSkin.SkinControls.SkinButton();
            this.radioButtUpLoadFax = new DotNetSkin.SkinControls.SkinRadioButton();
            this.radioButtWriteFax = new DotNetSkin.SkinControls.SkinRadioButton();
            this.checkBoxSaved = new DotNetSkin.SkinControls.SkinCheckBox();
            this.skinButton1 = new DotNetSkin.SkinControls.SkinButton();
            this.buttInNum = new DotNetSkin.SkinControls.SkinButton();
            this.buttFromTxt = new DotNetSkin.SkinControls.SkinButton();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxCheng = new System.Windows.Forms.TextBox();
            this.textBoxUpload = new System.Windows.Forms.TextBox();
            this.textBoxSubj = new System.Windows.Forms.TextBox();
            this.textBoxNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxVoice = new DotNetSkin.SkinControls.SkinCheckBox();
            this.editorWriteFax = new Design.Editor();
            this.listBoxINputInfo = new System.Windows.Forms.ListBox();
            this.groupBoxVoiceChose = new System.Windows.Forms.GroupBox();
            this.skinRadioButton6 = new DotNetSkin.SkinControls.SkinRadioButton();
            this.skinRadioButton5 = new DotNetSkin.SkinControls.SkinRadioButton();
            this.skinRadioButton4 = new DotNetSkin.SkinControls.SkinRadioButton();
            this.skinRadioButton3 = new DotNetSkin.SkinControls.SkinRadioButton();
            this.skinRadioButton2 = new DotNetSkin.SkinControls.SkinRadioButton();
            this.skinRadioButton1 = new DotNetSkin.SkinControls.SkinRadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.openFileDialogUpAtt = new System.Windows.Forms.OpenFileDialog();
            this.toolTipWriteFax = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelFaxSend.SuspendLayout();
            this.groupBoxVoiceChose.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFaxSend
            // 
            this.panelFaxSend.BackColor = System.Drawing.Color.Transparent;
            this.panelFaxSend.Controls.Add(this.label3);
            this.panelFaxSend.Controls.Add(this.skinButton2);
            this.panelFaxSend.Controls.Add(this.label6);
            this.panelFaxSend.Controls.Add(this.labelNumAlternate);
            this.panelFaxSend.Controls.Add(this.labelNameAlternate);
            this.panelFaxSend.Controls.Add(this.label1);
            this.panelFaxSend.Controls.Add(this.skinButtWriteCheng);
            this.panelFaxSend.Controls.Add(this.skinButtWriteName);
            this.panelFaxSend.Controls.Add(this.skinButtWriteNum);
            this.panelFaxSend.Controls.Add(this.radioButtUpLoadFax);
            this.panelFaxSend.Controls.Add(this.radioButtWriteFax);
            this.panelFaxSend.Controls.Add(this.checkBoxSaved);
            this.panelFaxSend.Controls.Add(this.skinButton1);
            this.panelFaxSend.Controls.Add(this.buttInNum);
            this.panelFaxSend.Controls.Add(this.buttFromTxt);
            this.panelFaxSend.Controls.Add(this.textBoxName);
            this.panelFaxSend.Controls.Add(this.textBoxCheng);
            this.panelFaxSend.Controls.Add(this.textBoxUpload);
            this.panelFaxSend.Controls.Add(this.textBoxSubj);
            this.panelFaxSend.Controls.Add(this.textBoxNum);
            this.panelFaxSend.Controls.Add(this.label2);
            this.panelFaxSend.Controls.Add(this.checkBoxVoice);
            this.panelFaxSend.Controls.Add(this.editorWriteFax);
            this.panelFaxSend.Controls.Add(this.listBoxINputInfo);
            this.panelFaxSend.Controls.Add(this.groupBoxVoiceChose);
            this.panelFaxSend.Controls.Add(this.label8);
            this.panelFaxSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFaxSend.Location = new System.Drawing.Point(0, 0);
            this.panelFaxSend.Name = "panelFaxSend";
            this.panelFaxSend.Size = new System.Drawing.Size(730, 623);
            this.panelFaxSend.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label3.Location = new System.Drawing.Point(16, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(347, 24);
            this.label3.TabIndex = 55;
            this.label3.Text = "上传支持格式：*.tif,*.doc,*.jpg,*.bmp,*.txt,*.xls, *.ppt,\r\n             *.rtf,*.pdf,*.png,*.wmf,*.emf,*.htm,*.gif";
            // 
            // skinButton2
            // 
            this.skinButton2.Location = new System.Drawing.Point(96, 151);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.Size = new System.Drawing.Size(65, 18);
            this.skinButton2.TabIndex = 54;
            this.skinButton2.Text = "使用模版";
            this.toolTipWriteFax.SetToolTip(this.skinButton2, "点击，使用传真模版撰写传真");
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(381, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "(选填)";
            // 
            // labelNumAlternate
            // 
            this.labelNumAlternate.AutoSize = true;
            this.labelNumAlternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumAlternate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelNumAlternate.Location = new System.Drawing.Point(381, 97);
            this.labelNumAlternate.Name = "labelNumAlternate";
            this.labelNumAlternate.Size = new System.Drawing.Size(37, 13);
            this.labelNumAlternate.TabIndex = 51;
            this.labelNumAlternate.Text = "(选填)";
            // 
            // labelNameAlternate
            // 
            this.labelNameAlternate.AutoSize = true;
            this.labelNameAlternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameAlternate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelNameAlternate.Location = new System.Drawing.Point(381, 70);
            this.labelNameAlternate.Name = "labelNameAlternate";
            this.labelNameAlternate.Size = new System.Drawing.Size(37, 13);
            this.labelNameAlternate.TabIndex = 50;
            this.labelNameAlternate.Text = "(选填)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(381, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "(必填)";
            // 
            // skinButtWriteCheng
            // 
            this.skinButtWriteCheng.Location = new System.Drawing.Point(12, 96);
            this.skinButtWriteCheng.Name = "skinButtWriteCheng";
            this.skinButtWriteCheng.Size = new System.Drawing.Size(65, 18);
            this.skinButtWriteCheng.TabIndex = 48;
            this.skinButtWriteCheng.Text = "对方称谓";
            this.toolTipWriteFax.SetToolTip(this.skinButtWriteCheng, "点击，填写对方称谓");
            this.skinButtWriteCheng.UseVisualStyleBackColor = true;
            this.skinButtWriteCheng.Click += new System.EventHandler(this.skinButtWriteCheng_Click);
            // 
            // skinButtWriteName
            // 
            this.skinButtWriteName.Location = new System.Drawing.Point(12, 67);
            this.skinButtWriteName.Name = "skinButtWriteName";
            this.skinButtWriteName.Size = new System.Drawing.Size(65, 18);
            this.skinButtWriteName.TabIndex = 47;
            this.skinButtWriteName.Text = "对方姓名";
            this.toolTipWriteFax.SetToolTip(this.skinButtWriteName, "点击，填写对方姓名");
            this.skinButtWriteName.UseVisualStyleBackColor = true;
            this.skinButtWriteName.Click += new System.EventHandler(this.skinButtWriteName_Click);
            // 
            // skinButtWriteNum
            // 
            this.skinButtWriteNum.Location = new System.Drawing.Point(12, 39);
            this.skinButtWriteNum.Name = "skinButtWriteNum";
            this.skinButtWriteNum.Size = new System.Drawing.Size(65, 18);
            this.skinButtWriteNum.TabIndex = 46;
            this.skinButtWriteNum.Text = "传真号码";
            this.toolTipWriteFax.SetToolTip(this.skinButtWriteNum, "点击，填写传真号码");
            this.skinButtWriteNum.UseVisualStyleBackColor = true;
            this.skinButtWriteNum.Click += new System.EventHandler(this.skinButtWriteNum_Click);
            // 
            // radioButtUpLoadFax
            // 
            this.radioButtUpLoadFax.AutoSize = true;
            this.radioButtUpLoadFax.BackColor = System.Drawing.Color.Transparent;
            this.radioButtUpLoadFax.Location = new System.Drawing.Point(19, 124);
            this.radioButtUpLoadFax.Name = "radioButtUpLoadFax";
            this.radioButtUpLoadFax.Size = new System.Drawing.Size(71, 16);
            this.radioButtUpLoadFax.TabIndex = 45;
            this.radioButtUpLoadFax.TabStop = true;
            this.radioButtUpLoadFax.Text = "上传传真";
            this.toolTipWriteFax.SetToolTip(this.radioButtUpLoadFax, "点击，您可以上传一个1.5MB以内的附件，但将不能撰写传真！\r\n上传文件支持格式:doc,rtf,txt,wps,jpg,bmp,pdf,tif,tiff,ppt,png等");
            this.radioButtUpLoadFax.UseVisualStyleBackColor = true;
            this.radioButtUpLoadFax.Click += new System.EventHandler(this.radioButtUpLoadFax_Click);
            this.radioButtUpLoadFax.CheckedChanged += new System.EventHandler(this.radioButtUpLoadFax_CheckedChanged);
            // 
            // radioButtWriteFax
            // 
            this.radioButtWriteFax.AutoSize = true;
            this.radioButtWriteFax.BackColor = System.Drawing.Color.Transparent;
            this.radioButtWriteFax.Location = new System.Drawing.Point(19, 151);
            this.radioButtWriteFax.Name = "radioButtWriteFax";
            this.radioButtWriteFax.Size = new System.Drawing.Size(71, 16);
            this.radioButtWriteFax.TabIndex = 44;
            this.radioButtWriteFax.TabStop = true;
            this.radioButtWriteFax.Text = "撰写传真";
            this.toolTipWriteFax.SetToolTip(this.radioButtWriteFax, "点击，您可以在下面的编辑框书写传真，但将不能上传传真文件！");
            this.radioButtWriteFax.UseVisualStyleBackColor = true;
            this.radioButtWriteFax.CheckedChanged += new System.EventHandler(this.radioButtWriteFax_CheckedChanged);
            // 
            // checkBoxSaved
            // 
            this.checkBoxSaved.AutoSize = true;
            this.checkBoxSaved.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSaved.Checked = true;
            this.checkBoxSaved.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaved.Location = new System.Drawing.Point(520, 75);
            this.checkBoxSaved.Name = "checkBoxSaved";
            this.checkBoxSaved.Size = new System.Drawing.Size(96, 16);
            this.checkBoxSaved.TabIndex = 42;
            this.checkBoxSaved.Text = "保存到发件箱";
            this.toolTipWriteFax.SetToolTip(this.checkBoxSaved, "选中后，可以将传真为您保存到发件箱！");
            this.checkBoxSaved.UseVisualStyleBackColor = true;
            // 
            // skinButton1
            // 
            this.skinButton1.ForeColor = System.Drawing.Color.Blue;
            this.skinButton1.Location = new System.Drawing.Point(605, 38);
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.Size = new System.Drawing.Size(75, 25);
            this.skinButton1.TabIndex = 41;
            this.skinButton1.Text = "发送传真";
            this.toolTipWriteFax.SetToolTip(this.skinButton1, "请您点击发送传真！");
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new System.EventHandler(this.buttSendNow_Click);
            // 
            // buttInNum
            // 
            this.buttInNum.Location = new System.Drawing.Point(518, 38);
            this.buttInNum.Name = "buttInNum";
            this.buttInNum.Size = new System.Drawing.Size(75, 25);
            this.buttInNum.TabIndex = 40;
            this.buttInNum.Text = "通讯录导入";
            this.toolTipWriteFax.SetToolTip(this.buttInNum, "请您点击，从通讯录导入传真号码等信息！");
            this.buttInNum.UseVisualStyleBackColor = true;
            this.buttInNum.Click += new System.EventHandler(this.buttInNum_Click);
            // 
            // buttFromTxt
            // 
            this.buttFromTxt.Location = new System.Drawing.Point(431, 38);
            this.buttFromTxt.Name = "buttFromTxt";
            this.buttFromTxt.Size = new System.Drawing.Size(75, 25);
            this.buttFromTxt.TabIndex = 39;
            this.buttFromTxt.Text = "文本导入";
            this.toolTipWriteFax.SetToolTip(this.buttFromTxt, "请您点击，从文本文件导入传真号码等信息！");
            this.buttFromTxt.UseVisualStyleBackColor = true;
            this.buttFromTxt.Click += new System.EventHandler(this.buttFromTxt_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Location = new System.Drawing.Point(85, 69);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(294, 21);
            this.textBoxName.TabIndex = 3;
            // 
            // textBoxCheng
            // 
            this.textBoxCheng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCheng.Location = new System.Drawing.Point(85, 95);
            this.textBoxCheng.Name = "textBoxCheng";
            this.textBoxCheng.Size = new System.Drawing.Size(294, 21);
            this.textBoxCheng.TabIndex = 4;
            // 
            // textBoxUpload
            // 
            this.textBoxUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUpload.Location = new System.Drawing.Point(96, 124);
            this.textBoxUpload.Name = "textBoxUpload";
            this.textBoxUpload.Size = new System.Drawing.Size(282, 21);
            this.textBoxUpload.TabIndex = 5;
            this.toolTipWriteFax.SetToolTip(this.textBoxUpload, "上传传真支持格式：*.tif,*.doc,*.jpg,*.jpeg,*.bmp,*.txt,*.xls,*.ppt,");
            // 
            // textBoxSubj
            // 
            this.textBoxSubj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSubj.Location = new System.Drawing.Point(85, 17);
            this.textBoxSubj.MaxLength = 25;
            this.textBoxSubj.Name = "textBoxSubj";
            this.textBoxSubj.Size = new System.Drawing.Size(294, 21);
            this.textBoxSubj.TabIndex = 1;
            // 
            // textBoxNum
            // 
            this.textBoxNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNum.Location = new System.Drawing.Point(85, 43);
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new System.Drawing.Size(294, 21);
            this.textBoxNum.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "传真主题：";
            // 
            // checkBoxVoice
            // 
            this.checkBoxVoice.AutoSize = true;
            this.checkBoxVoice.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxVoice.Location = new System.Drawing.Point(436, 75);
            this.checkBoxVoice.Name = "checkBoxVoice";
            this.checkBoxVoice.Size = new System.Drawing.Size(72, 16);
            this.checkBoxVoice.TabIndex = 43;
            this.checkBoxVoice.Text = "语音设置";
            this.toolTipWriteFax.SetToolTip(this.checkBoxVoice, "请您点击，选择对方接收传真时的提示音！");
            this.checkBoxVoice.UseVisualStyleBackColor = true;
            this.checkBoxVoice.CheckedChanged += new System.EventHandler(this.checkBoxVoice_CheckedChanged);
            // 
            // editorWriteFax
            // 
            this.editorWriteFax.BodyHtml = null;
            this.editorWriteFax.BodyText = null;
            this.editorWriteFax.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editorWriteFax.DocumentText = resources.GetString("editorWriteFax.DocumentText");
            this.editorWriteFax.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.editorWriteFax.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.editorWriteFax.FontSize = Design.FontSize.Two;
            this.editorWriteFax.Location = new System.Drawing.Point(0, 209);
            this.editorWriteFax.Name = "editorWriteFax";
            this.editorWriteFax.Size = new System.Drawing.Size(730, 414);
            this.editorWriteFax.TabIndex = 31;
            // 
            // listBoxINputInfo
            // 
            this.listBoxINputInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxINputInfo.FormattingEnabled = true;
            this.listBoxINputInfo.ItemHeight = 12;
            this.listBoxINputInfo.Location = new System.Drawing.Point(84, 41);
            this.listBoxINputInfo.Name = "listBoxINputInfo";
            this.listBoxINputInfo.Size = new System.Drawing.Size(294, 62);
            this.listBoxINputInfo.TabIndex = 38;
            // 
            // groupBoxVoiceChose
            // 
            this.groupBoxVoiceChose.Controls.Add(this.skinRadioButton6);
            this.groupBoxVoiceChose.Controls.Add(this.skinRadioButton5);
            this.groupBoxVoiceChose.Controls.Add(this.skinRadioButton4);
            this.groupBoxVoiceChose.Controls.Add(this.skinRadioButton3);
            this.groupBoxVoiceChose.Controls.Add(this.skinRadioButton2);
            this.groupBoxVoiceChose.Controls.Add(this.skinRadioButton1);
            this.groupBoxVoiceChose.Location = new System.Drawing.Point(387, 120);
            this.groupBoxVoiceChose.Name = "groupBoxVoiceChose";
            this.groupBoxVoiceChose.Size = new System.Drawing.Size(324, 84);
            this.groupBoxVoiceChose.TabIndex = 37;
            this.groupBoxVoiceChose.TabStop = false;
            this.groupBoxVoiceChose.Text = "请您选择对方接收语音：";
            this.groupBoxVoiceChose.Visible = false;
            // 
            // skinRadioButton6
            // 
            this.skinRadioButton6.AutoSize = true;
            this.skinRadioButton6.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton6.Location = new System.Drawing.Point(238, 52);
            this.skinRadioButton6.Name = "skinRadioButton6";
            this.skinRadioButton6.Size = new System.Drawing.Size(59, 16);
            this.skinRadioButton6.TabIndex = 51;
            this.skinRadioButton6.TabStop = true;
            this.skinRadioButton6.Text = "自定义";
            this.skinRadioButton6.UseVisualStyleBackColor = true;
            // 
            // skinRadioButton5
            // 
            this.skinRadioButton5.AutoSize = true;
            this.skinRadioButton5.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton5.Location = new System.Drawing.Point(154, 52);
            this.skinRadioButton5.Name = "skinRadioButton5";
            this.skinRadioButton5.Size = new System.Drawing.Size(71, 16);
            this.skinRadioButton5.TabIndex = 50;
            this.skinRadioButton5.TabStop = true;
            this.skinRadioButton5.Text = "对应英文";
            this.skinRadioButton5.UseVisualStyleBackColor = true;
            // 
            // skinRadioButton4
            // 
            this.skinRadioButton4.AutoSize = true;
            this.skinRadioButton4.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton4.Location = new System.Drawing.Point(18, 52);
            this.skinRadioButton4.Name = "skinRadioButton4";
            this.skinRadioButton4.Size = new System.Drawing.Size(131, 16);
            this.skinRadioButton4.TabIndex = 49;
            this.skinRadioButton4.TabStop = true;
            this.skinRadioButton4.Text = "请按启动键接收传真";
            this.skinRadioButton4.UseVisualStyleBackColor = true;
            // 
            // skinRadioButton3
            // 
            this.skinRadioButton3.AutoSize = true;
            this.skinRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton3.Location = new System.Drawing.Point(238, 24);
            this.skinRadioButton3.Name = "skinRadioButton3";
            this.skinRadioButton3.Size = new System.Drawing.Size(71, 16);
            this.skinRadioButton3.TabIndex = 48;
            this.skinRadioButton3.TabStop = true;
            this.skinRadioButton3.Text = "无提示音";
            this.skinRadioButton3.UseVisualStyleBackColor = true;
            // 
            // skinRadioButton2
            // 
            this.skinRadioButton2.AutoSize = true;
            this.skinRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton2.Location = new System.Drawing.Point(154, 24);
            this.skinRadioButton2.Name = "skinRadioButton2";
            this.skinRadioButton2.Size = new System.Drawing.Size(71, 16);
            this.skinRadioButton2.TabIndex = 47;
            this.skinRadioButton2.TabStop = true;
            this.skinRadioButton2.Text = "对应英文";
            this.skinRadioButton2.UseVisualStyleBackColor = true;
            // 
            // skinRadioButton1
            // 
            this.skinRadioButton1.AutoSize = true;
            this.skinRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton1.Location = new System.Drawing.Point(18, 24);
            this.skinRadioButton1.Name = "skinRadioButton1";
            this.skinRadioButton1.Size = new System.Drawing.Size(83, 16);
            this.skinRadioButton1.TabIndex = 46;
            this.skinRadioButton1.TabStop = true;
            this.skinRadioButton1.Text = "请按启动键";
            this.skinRadioButton1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(397, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(305, 72);
            this.label8.TabIndex = 33;
            this.label8.Text = "格式提示：\r\n＊从文本文件导入传真号码时，文件每行一个传真号码，\r\n\u3000可以包括姓名和称谓，用逗号隔开\r\n＊您填写传真号码时，号码之间用逗号隔开 \r\n＊您可以选填传真号码对应的姓名，称谓，用逗号隔开\r\n＊上传的传真文件不能超过1.5MB";
            // 
            // openFileDialogUpAtt
            // 
            this.openFileDialogUpAtt.ReadOnlyChecked = true;
            this.openFileDialogUpAtt.RestoreDirectory = true;
            this.openFileDialogUpAtt.Title = "上传文件";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 601);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(730, 22);
            this.statusStrip1.TabIndex = 57;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Image = global::albeVel.Properties.Resources.Info;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(387, 17);
            this.toolStripStatusLabel1.Text = "温馨提示：当发送传真没有成功时，请您检查防火墙或杀毒软件设置.";
            // 
            // FormSendFax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::albeVel.Properties.Resources.Skin1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(730, 623);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelFaxSend);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendFax";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建传真";
            this.Load += new System.EventHandler(this.FormSendFax_Load);
            this.panelFaxSend.ResumeLayout(false);
            this.panelFaxSend.PerformLayout();
            this.groupBoxVoiceChose.ResumeLayout(false);
            this.groupBoxVoiceChose.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelFaxSend;
        private System.Windows.Forms.TextBox textBoxUpload;
        private System.Windows.Forms.TextBox textBoxSubj;
        private System.Windows.Forms.TextBox textBoxNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.OpenFileDialog openFileDialogUpAtt;
        private System.Windows.Forms.TextBox textBoxCheng;
        private System.Windows.Forms.TextBox textBoxName;
        private Design.Editor editorWriteFax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxVoiceChose;
        private System.Windows.Forms.ListBox listBoxINputInfo;
        private DotNetSkin.SkinControls.SkinButton buttInNum;
        private DotNetSkin.SkinControls.SkinButton buttFromTxt;
        private DotNetSkin.SkinControls.SkinButton skinButton1;
        private DotNetSkin.SkinControls.SkinCheckBox checkBoxSaved;
        private DotNetSkin.SkinControls.SkinCheckBox checkBoxVoice;
        private DotNetSkin.SkinControls.SkinRadioButton radioButtUpLoadFax;
        private DotNetSkin.SkinControls.SkinRadioButton radioButtWriteFax;
        private DotNetSkin.SkinControls.SkinRadioButton skinRadioButton6;
        private DotNetSkin.SkinControls.SkinRadioButton skinRadioButton5;
        private DotNetSkin.SkinControls.SkinRadioButton skinRadioButton4;
        private DotNetSkin.SkinControls.SkinRadioButton skinRadioButton3;
        private DotNetSkin.SkinControls.SkinRadioButton skinRadioButton2;
        private DotNetSkin.SkinControls.SkinRadioButton skinRadioButton1;
        private DotNetSkin.SkinControls.SkinButton skinButtWriteCheng;
        private DotNetSkin.SkinControls.SkinButton skinButtWriteName;
        private DotNetSkin.SkinControls.SkinButton skinButtWriteNum;
        private System.Windows.Forms.ToolTip toolTipWriteFax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelNumAlternate;
        private System.Windows.Forms.Label labelNameAlternate;
        private System.Windows.Forms.Label label6;
        private DotNetSkin.SkinControls.SkinButton skinButton2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
