/*
 * Lists the current user's address-book entries as checkable rows and, on confirm, hands back the
 * checked rows as {name, fax} pairs in strItemInfo. The Load handler fills the list from
 * DictionaryXml.myParseXml. The OK handler reads subitems 0 and 1 back, which works only because
 * the fax number is placed in the second column.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace albeVel.Dictionary
{
	/// <summary>
	/// 从当前用户的通讯录中选择联系人。确定后strItemInfo每行为{姓名,传真号码}，取消时为null。
	/// </summary>
	public class DictionaryItemSelect : System.Windows.Forms.Form
	{
		public string[][] strItemInfo = null;
		private System.Windows.Forms.ListView listViewItems;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnFax;
		private System.Windows.Forms.ColumnHeader columnCompany;
		private DotNetSkin.SkinControls.SkinButton skinBtnOK;
		private DotNetSkin.SkinControls.SkinButton skinBtnCancel;

		public DictionaryItemSelect()
		{
			InitializeComponent();
		}

		private void DictionaryItemSelect_Load(object sender, System.EventArgs e)
		{
			// A null result from a failed parse leaves the list empty. Indices 0, 4 and 1 are
			// name, fax and company in the nine-field entry.
			string[][] strItems = DictionaryXml.myParseXml(galveLixSetting.strDictionaryPath);
			if(strItems == null)
				return;
			listViewItems.BeginUpdate();
			for(int i = 0; i < strItems.Length; i++)
			{
				//姓名、传真号码、公司名称
				listViewItems.Items.Add(new ListViewItem(new string[]{strItems[i][0], strItems[i][4], strItems[i][1]}));
			}
			listViewItems.EndUpdate();
		}

		private void skinBtnOK_Click(object sender, System.EventArgs e)
		{
			Queue qSelected = new Queue();
			foreach(ListViewItem item in listViewItems.Items)
			{
				if(item.Checked)
					qSelected.Enqueue(new string[]{item.SubItems[0].Text, item.SubItems[1].Text});
			}
			// The array length equals the number of checked rows. With nothing checked the caller
			// gets an empty array, not null, and the dialog still returns OK.
			strItemInfo = new string[qSelected.Count][];
			for(int i = 0; i < strItemInfo.Length; i++)
				strItemInfo[i] = (string[])qSelected.Dequeue();
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.listViewItems = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnFax = new System.Windows.Forms.ColumnHeader();
			this.columnCompany = new System.Windows.Forms.ColumnHeader();
			this.skinBtnOK = new DotNetSkin.SkinControls.SkinButton();
			this.skinBtnCancel = new DotNetSkin.SkinControls.SkinButton();
			this.SuspendLayout();
			// 
			// listViewItems
			// 
			this.listViewItems.CheckBoxes = true;
			this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnName,
				this.columnFax,
				this.columnCompany});
			this.listViewItems.FullRowSelect = true;
			this.listViewItems.Location = new System.Drawing.Point(12, 12);
			this.listViewItems.Name = "listViewItems";
			this.listViewItems.Size = new System.Drawing.Size(400, 250);
			this.listViewItems.TabIndex = 0;
			this.listViewItems.View = System.Windows.Forms.View.Details;
			// 
			// columnName
			// 
			this.columnName.Text = "姓名";
			this.columnName.Width = 100;
			// 
			// columnFax
			// 
			this.columnFax.Text = "传真号码";
			this.columnFax.Width = 130;
			// 
			// columnCompany
			// 
			this.columnCompany.Text = "公司名称";
			this.columnCompany.Width = 150;
			// 
			// skinBtnOK
			// 
			this.skinBtnOK.Location = new System.Drawing.Point(250, 275);
			this.skinBtnOK.Name = "skinBtnOK";
			this.skinBtnOK.Size = new System.Drawing.Size(72, 23);
			this.skinBtnOK.TabIndex = 1;
			this.skinBtnOK.Text = "确定";
			this.skinBtnOK.Click += new System.EventHandler(this.skinBtnOK_Click);
			// 
			// skinBtnCancel
			// 
			this.skinBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.skinBtnCancel.Location = new System.Drawing.Point(340, 275);
			this.skinBtnCancel.Name = "skinBtnCancel";
			this.skinBtnCancel.Size = new System.Drawing.Size(72, 23);
			this.skinBtnCancel.TabIndex = 2;
			this.skinBtnCancel.Text = "取消";
			// 
			// DictionaryItemSelect
			// 
			this.AcceptButton = this.skinBtnOK;
			this.CancelButton = this.skinBtnCancel;
			this.ClientSize = new System.Drawing.Size(424, 310);
			this.Controls.Add(this.listViewItems);
			this.Controls.Add(this.skinBtnOK);
			this.Controls.Add(this.skinBtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DictionaryItemSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "从通讯录选择号码";
			this.Load += new System.EventHandler(this.DictionaryItemSelect_Load);
			this.ResumeLayout(false);
		}
	}
}
