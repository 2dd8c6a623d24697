/*
 * Shows a fax cover template in an HTML editor that fills the whole window. The constructor builds
 * the controls and stores the given path in FaxPath. When the form loads, the handler replaces the
 * editor text that InitializeComponent read from resources with markup built in code, so the
 * template shown is the generated one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace albeVel
{
    /// <summary>
    /// Summary description for FormFaxModel.
    /// </summary>
    public class FormFaxModel : Form
    {
        private Design.Editor editorFaxModel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public string FaxPath = "";
        public FormFaxModel(string faxPathName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            FaxPath = faxPathName;
        }

        private void FormFaxModel_Load(object sender, System.EventArgs e)
        {
            // Twenty-five non-breaking spaces make the gap between the first and second label on
            // each header line.
            int i = 25;
            string str = "";
            for (int j = 0; j < i; j++)
            {
                // A plain space would collapse to one in HTML; &nbsp; keeps every one of the 25.
                str += "&nbsp;";
            }

            string strTo = "收件人:" + str + "传真:<p>";
            string strFrom = "发件人:" + str + "日期:<p>";
            string strRe = "主　题:" + str + "页数:<p>";
            // The copy line has no second label, so it gets no padding.
            string strCc = "抄　送:<p>";
            string strComment = "<br>附注： 请选定这段文字，然后将其删除或直接用您自己的内容替换。如果要保存对本模板的修改以备将来使用，单击“文件”菜单的“另存为”命令，在“保存类型”框中选择“文档模板”（文件名后缀应从 .doc 改为 .dot）。用新文件名保存以保留原来的模板。也可以用相同的名字覆盖原来的模板。下次需要使用此模板时，请单击“文件”菜单的“新建”命令，然后在“新建文档”任务窗格中单击“模板”下的“本机上的模板”。在“模板”对话框中，您刚创建的模板将出现在“常用”模板中。";
            
            // Each header piece ends with <p> and opens a paragraph in order; the one closing tag
            // comes after the note.
            editorFaxModel.DocumentText = strTo + strFrom + strRe + strCc + strComment + "</p>";

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFaxModel));
            this.editorFaxModel = new Design.Editor();
            this.SuspendLayout();
            // 
            // editorFaxModel
            // 
            this.editorFaxModel.BodyHtml = null;
            this.editorFaxModel.BodyText = null;
            this.editorFaxModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorFaxModel.DocumentText = resources.GetString("editorFaxModel.DocumentText");
            this.editorFaxModel.EditorBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.editorFaxModel.EditorForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.editorFaxModel.FontSize = Design.FontSize.Normal;
            this.editorFaxModel.Location = new System.Drawing.Point(0, 0);
            this.editorFaxModel.Name = "editorFaxModel";
            this.editorFaxModel.Size = new System.Drawing.Size(693, 560);
            this.editorFaxModel.TabIndex = 32;
            // 
            // FormFaxModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 560);
            this.Controls.Add(this.editorFaxModel);
            this.Name = "FormFaxModel";
            this.Text = "传真模版";
            this.Load += new System.EventHandler(this.FormFaxModel_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
