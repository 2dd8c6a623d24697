/*
 * Registration dialog that asks the service for a new fax number. It checks that all four fields
 * are filled and that both passwords match. It then sends the password, with the name and contact
 * as PropertyData pairs, to cRegister. On resultCode 1 it takes the new number from Info, records
 * it locally through RigisterOnce and closes with OK. Callers should read strUser and strPwd only
 * after an OK result, since otherwise they stay empty.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using albeVel.FaxService;

namespace albeVel.UserManage
{
	/// <summary>
	/// 申请号码：成功后strUser为服务分配的号码，strPwd为密码。
	/// </summary>
	public class FormUserRegister : System.Windows.Forms.Form
	{
		public string strUser = "";
		public string strPwd = "";
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtBoxPwd;
		private System.Windows.Forms.TextBox txtBoxPwdAgain;
		private System.Windows.Forms.TextBox txtBoxName;
		private System.Windows.Forms.TextBox txtBoxContact;
		private DotNetSkin.SkinControls.SkinButton skinBtnRegister;
		private DotNetSkin.SkinControls.SkinButton skinBtnCancel;

		public FormUserRegister()
		{
			InitializeComponent();
		}

		private void skinBtnRegister_Click(object sender, System.EventArgs e)
		{
			// Passwords are checked untrimmed, so spaces count, while name and contact must
			// contain non-blank text.
			if(txtBoxPwd.Text == "" || txtBoxPwdAgain.Text == "" || txtBoxName.Text.Trim() == "" || txtBoxContact.Text.Trim() == "")
			{
				MessageBox.Show(this,"请填写所有项目！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if(txtBoxPwd.Text != txtBoxPwdAgain.Text)
			{
				MessageBox.Show(this,"两次输入的密码不一致！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			PropertyData[] pdContact = new PropertyData[2];
			pdContact[0] = new PropertyData();
			pdContact[0].dataName = "name";
			pdContact[0].dataValue = txtBoxName.Text.Trim();
			pdContact[1] = new PropertyData();
			pdContact[1].dataName = "contact";
			pdContact[1].dataValue = txtBoxContact.Text.Trim();
			OperateResult opResult;
			try
			{
				FaxService.FaxService WSFax = new FaxService.FaxService();
				WSFax.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
				// The number is passed empty and read back from Info on success; the contact
				// details travel in the PropertyData array.
				opResult = WSFax.cRegister(WSSetting.strWSAgent, "", txtBoxPwd.Text, "", 10, 0, pdContact);
			}
			catch
			{
				MessageBox.Show(this,"网络连接失败，请稍后再次尝试！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if(opResult.resultCode != 1)
			{
				MessageBox.Show(this,"申请号码失败！" + opResult.Info,"信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			strUser = opResult.Info;
			strPwd = txtBoxPwd.Text;
			albeVel.User.RigisterOnce.SetRegister(strUser);
			MessageBox.Show(this,"申请成功，您的传真号码是：" + strUser,"信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtBoxPwd = new System.Windows.Forms.TextBox();
			this.txtBoxPwdAgain = new System.Windows.Forms.TextBox();
			this.txtBoxName = new System.Windows.Forms.TextBox();
			this.txtBoxContact = new System.Windows.Forms.TextBox();
			this.skinBtnRegister = new DotNetSkin.SkinControls.SkinButton();
			this.skinBtnCancel = new DotNetSkin.SkinControls.SkinButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 23);
			this.label1.Name = "label1";
			this.label1.Text = "传真密码:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 55);
			this.label2.Name = "label2";
			this.label2.Text = "确认密码:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 87);
			this.label3.Name = "label3";
			this.label3.Text = "联系人:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 119);
			this.label4.Name = "label4";
			this.label4.Text = "电话或邮箱:";
			// 
			// txtBoxPwd
			// 
			this.txtBoxPwd.Location = new System.Drawing.Point(110, 20);
			this.txtBoxPwd.MaxLength = 10;
			this.txtBoxPwd.Name = "txtBoxPwd";
			this.txtBoxPwd.PasswordChar = '*';
			this.txtBoxPwd.Size = new System.Drawing.Size(160, 21);
			this.txtBoxPwd.TabIndex = 0;
			// 
			// txtBoxPwdAgain
			// 
			this.txtBoxPwdAgain.Location = new System.Drawing.Point(110, 52);
			this.txtBoxPwdAgain.MaxLength = 10;
			this.txtBoxPwdAgain.Name = "txtBoxPwdAgain";
			this.txtBoxPwdAgain.PasswordChar = '*';
			this.txtBoxPwdAgain.Size = new System.Drawing.Size(160, 21);
			this.txtBoxPwdAgain.TabIndex = 1;
			// 
			// txtBoxName
			// 
			this.txtBoxName.Location = new System.Drawing.Point(110, 84);
			this.txtBoxName.Name = "txtBoxName";
			this.txtBoxName.Size = new System.Drawing.Size(160, 21);
			this.txtBoxName.TabIndex = 2;
			// 
			// txtBoxContact
			// 
			this.txtBoxContact.Location = new System.Drawing.Point(110, 116);
			this.txtBoxContact.Name = "txtBoxContact";
			this.txtBoxContact.Size = new System.Drawing.Size(160, 21);
			this.txtBoxContact.TabIndex = 3;
			// 
			// skinBtnRegister
			// 
			this.skinBtnRegister.Location = new System.Drawing.Point(110, 156);
			this.skinBtnRegister.Name = "skinBtnRegister";
			this.skinBtnRegister.Size = new System.Drawing.Size(72, 23);
			this.skinBtnRegister.TabIndex = 4;
			this.skinBtnRegister.Text = "申请";
			this.skinBtnRegister.Click += new System.EventHandler(this.skinBtnRegister_Click);
			// 
			// skinBtnCancel
			// 
			this.skinBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.skinBtnCancel.Location = new System.Drawing.Point(198, 156);
			this.skinBtnCancel.Name = "skinBtnCancel";
			this.skinBtnCancel.Size = new System.Drawing.Size(72, 23);
			this.skinBtnCancel.TabIndex = 5;
			this.skinBtnCancel.Text = "取消";
			// 
			// FormUserRegister
			// 
			this.AcceptButton = this.skinBtnRegister;
			this.CancelButton = this.skinBtnCancel;
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtBoxPwd);
			this.Controls.Add(this.txtBoxPwdAgain);
			this.Controls.Add(this.txtBoxName);
			this.Controls.Add(this.txtBoxContact);
			this.Controls.Add(this.skinBtnRegister);
			this.Controls.Add(this.skinBtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUserRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "申请号码";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
