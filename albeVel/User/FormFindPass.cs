/*
 * Password recovery dialog: it sends the trimmed fax number and contact to the service's cPass
 * call and shows the message the service returns. The dialog closes with OK only when resultCode
 * is 1; after a network failure or any other code it stays open for another try.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using albeVel.FaxService;

namespace albeVel.User
{
	/// <summary>
	/// 找回密码：凭传真号码和申请时留下的联系方式向服务申请。
	/// </summary>
	public class FormFindPass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtBoxUser;
		private System.Windows.Forms.TextBox txtBoxContact;
		private DotNetSkin.SkinControls.SkinButton skinBtnFind;
		private DotNetSkin.SkinControls.SkinButton skinBtnCancel;

		public FormFindPass()
		{
			InitializeComponent();
		}

		private void skinBtnFind_Click(object sender, System.EventArgs e)
		{
			string strUser = txtBoxUser.Text.Trim();
			if(strUser == "" || txtBoxContact.Text.Trim() == "")
			{
				MessageBox.Show(this,"传真号码和联系方式不能为空！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			int method = 10;
			// A number containing a hyphen uses method 20 and any other number uses 10, the same
			// rule as WSSetting.intCode.
			if(strUser.Contains("-"))
				method = 20;
			OperateResult opResult;
			try
			{
				FaxService.FaxService WSFax = new FaxService.FaxService();
				WSFax.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
				opResult = WSFax.cPass(WSSetting.strWSAgent, strUser, method, txtBoxContact.Text.Trim(), "");
			}
			catch
			{
				MessageBox.Show(this,"网络连接失败，请稍后再次尝试！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			MessageBox.Show(this,opResult.Info,"信息提示",MessageBoxButtons.OK,
				opResult.resultCode == 1 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
			// Setting DialogResult closes the modal dialog.
			if(opResult.resultCode == 1)
				this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBoxUser = new System.Windows.Forms.TextBox();
			this.txtBoxContact = new System.Windows.Forms.TextBox();
			this.skinBtnFind = new DotNetSkin.SkinControls.SkinButton();
			this.skinBtnCancel = new DotNetSkin.SkinControls.SkinButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 23);
			this.label1.Name = "label1";
			this.label1.Text = "传真号码:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 55);
			this.label2.Name = "label2";
			this.label2.Text = "电话或邮箱:";
			// 
			// txtBoxUser
			// 
			this.txtBoxUser.Location = new System.Drawing.Point(110, 20);
			this.txtBoxUser.MaxLength = 20;
			this.txtBoxUser.Name = "txtBoxUser";
			this.txtBoxUser.Size = new System.Drawing.Size(160, 21);
			this.txtBoxUser.TabIndex = 0;
			// 
			// txtBoxContact
			// 
			this.txtBoxContact.Location = new System.Drawing.Point(110, 52);
			this.txtBoxContact.Name = "txtBoxContact";
			this.txtBoxContact.Size = new System.Drawing.Size(160, 21);
			this.txtBoxContact.TabIndex = 1;
			// 
			// skinBtnFind
			// 
			this.skinBtnFind.Location = new System.Drawing.Point(110, 92);
			this.skinBtnFind.Name = "skinBtnFind";
			this.skinBtnFind.Size = new System.Drawing.Size(72, 23);
			this.skinBtnFind.TabIndex = 2;
			this.skinBtnFind.Text = "找回密码";
			this.skinBtnFind.Click += new System.EventHandler(this.skinBtnFind_Click);
			// 
			// skinBtnCancel
			// 
			this.skinBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.skinBtnCancel.Location = new System.Drawing.Point(198, 92);
			this.skinBtnCancel.Name = "skinBtnCancel";
			this.skinBtnCancel.Size = new System.Drawing.Size(72, 23);
			this.skinBtnCancel.TabIndex = 3;
			this.skinBtnCancel.Text = "关闭";
			// 
			// FormFindPass
			// 
			this.AcceptButton = this.skinBtnFind;
			this.CancelButton = this.skinBtnCancel;
			this.ClientSize = new System.Drawing.Size(300, 136);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtBoxUser);
			this.Controls.Add(this.txtBoxContact);
			this.Controls.Add(this.skinBtnFind);
			this.Controls.Add(this.skinBtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFindPass";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "找回密码";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
