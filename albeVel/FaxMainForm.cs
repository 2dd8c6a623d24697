/*
 * Main window that shows the account balance in the status bar and opens the fax, SMS,
 * account-statement and address-book windows as modal dialogs. A WSInvoke control created in the
 * constructor runs the balance query, and its SearchComplete event copies WSSetting.strTotal into
 * the status label. StartUser runs on load and again after a successful re-login, and it skips all
 * online work in offline mode. Import and export go through DictinaryIO against the file at
 * galveLixSetting.strDictionaryPath.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using albeVel.WSInvok;
using albeVel.User;
using albeVel.ShortMessage;
using albeVel.AccountDetail;

namespace albeVel
{
    /// <summary>
    /// 主窗口：显示账户余额，打开各功能窗口。
    /// </summary>
    public class FaxMainForm : Form
    {
        public WSInvoke TotalInvoke;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFax;
        private System.Windows.Forms.ToolStripMenuItem menuSendFax;
        private System.Windows.Forms.ToolStripMenuItem menuFaxModel;
        private System.Windows.Forms.ToolStripMenuItem menuMessage;
        private System.Windows.Forms.ToolStripMenuItem menuSendMessage;
        private System.Windows.Forms.ToolStripMenuItem menuAccount;
        private System.Windows.Forms.ToolStripMenuItem menuDictionary;
        private System.Windows.Forms.ToolStripMenuItem menuDictionaryIn;
        private System.Windows.Forms.ToolStripMenuItem menuDictionaryOut;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.ToolStripMenuItem menuReLogin;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusTotal;

        public FaxMainForm()
        {
            InitializeComponent();
            TotalInvoke = new WSInvoke(6, 0);
            // The handler is attached before StartUser first calls BeginSearch, so the first
            // result is not missed.
            TotalInvoke.SearchComplete += new EventHandler(TotalInvoke_SearchComplete);
            this.Controls.Add(TotalInvoke);
        }

        private void FaxMainForm_Load(object sender, EventArgs e)
        {
            StartUser();
        }

        //显示当前用户，在线时查询余额、弹出广告并更新过滤字
        private void StartUser()
        {
            // Title and label are reset first, so after a re-login the new user is shown and the
            // old balance is cleared.
            this.Text = "传真通 - " + WSSetting.strUser;
            toolStripStatusTotal.Text = "账户余额：";
            if (galveLixSetting.isOffline)
            {
                toolStripStatusTotal.Text = "脱机模式";
                return;
            }
            TotalInvoke.BeginSearch();
            // 广告窗口在收到广告后才显示，先建立句柄以便接收查询结果
            FormAd formAd = new FormAd();
            IntPtr adHandle = formAd.Handle;
            new Ad.UpdateFilter().getFilter();
        }

        private void TotalInvoke_SearchComplete(object sender, EventArgs e)
        {
            // The balance is taken from the shared setting, not from the event arguments.
            toolStripStatusTotal.Text = "账户余额：" + WSSetting.strTotal + "元";
        }

        private void menuSendFax_Click(object sender, EventArgs e)
        {
            // Modal forms are not disposed on close, so each dialog is disposed explicitly after
            // ShowDialog returns.
            FormSendFax fsf = new FormSendFax("", "", "", "");
            fsf.ShowDialog(this);
            fsf.Dispose();
        }

        private void menuFaxModel_Click(object sender, EventArgs e)
        {
            FormFaxModel ffm = new FormFaxModel("");
            ffm.ShowDialog(this);
            ffm.Dispose();
        }

        private void menuSendMessage_Click(object sender, EventArgs e)
        {
            FormSendMessage fsm = new FormSendMessage();
            fsm.ShowDialog(this);
            fsm.Dispose();
        }

        //各种清单，菜单项的文字即清单类型
        private void menuAccountDetail_Click(object sender, EventArgs e)
        {
            // Renaming one of the six entries built in InitializeComponent changes the value sent
            // here.
            FormAccountDetail fad = new FormAccountDetail(WSSetting.strUser, ((ToolStripMenuItem)sender).Text);
            fad.ShowDialog(this);
            fad.Dispose();
        }

        private void menuDictionaryIn_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "csv文件(逗号分隔)|*.csv|文本文件(Tab分隔)|*.txt";
            if (ofd.ShowDialog(this) == DialogResult.OK)
                MessageBox.Show(this, DictionaryImport(ofd.FileName), "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //按导入文件的列顺序对应通讯录字段导入，返回导入结果
        public string DictionaryImport(string strPath)
        {
            // The test ignores case, so "A.CSV" is split on commas. Any other extension, .txt
            // included, is split on tabs.
            char cSpliter = strPath.ToLower().EndsWith(".csv") ? ',' : '\t';
            string[] strHeader = DictinaryIO.DictionaryInputInfo(strPath, cSpliter);
            if (strHeader == null)
                return "导入文件格式错误！";
            Hashtable hsTrans = new Hashtable();
            // Maps column i to field i for the first min(column count, 9) columns. A 12-column
            // file fills fields 0–8 and ignores the rest. A 5-column file fills only fields 0–4.
            for (int i = 0; i < strHeader.Length && i < DictionaryXml.nNodes; i++)
                hsTrans.Add(i, i);
            if (!File.Exists(galveLixSetting.strDictionaryPath))
                DictionaryXml.myMakeXml(galveLixSetting.strDictionaryPath);
            return DictinaryIO.DictionaryInput(strPath, galveLixSetting.strDictionaryPath, hsTrans, cSpliter);
        }

        private void menuDictionaryOut_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "文本文件(Tab分隔)|*.txt|csv文件(逗号分隔)|*.csv";
            if (sfd.ShowDialog(this) != DialogResult.OK)
                return;
            bool isOK;
            // FilterIndex is 1-based, and this filter lists txt first, so 2 means csv. That is the
            // reverse of the import dialog's order.
            if (sfd.FilterIndex == 2)
                isOK = DictinaryIO.DictionaryOutputByComma(galveLixSetting.strDictionaryPath, sfd.FileName);
            else
                isOK = DictinaryIO.DictionaryOutputByTab(galveLixSetting.strDictionaryPath, sfd.FileName);
            if (isOK)
                MessageBox.Show(this, "通讯录导出成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, "通讯录导出失败，通讯录为空或文件无法写入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void menuReLogin_Click(object sender, EventArgs e)
        {
            // The main form stays alive but hidden while Login runs. On OK, StartUser refreshes
            // the title and balance for the new user. Otherwise the main form closes.
            galveLixSetting.isReLogined = true;
            this.Hide();
            Login login = new Login();
            login.ShowDialog();
            if (login.LoginResult == DialogResult.OK)
            {
                StartUser();
                this.Show();
            }
            else
                this.Close();
            login.Dispose();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Stops the balance query before the form's controls are torn down. This runs on every
            // Dispose call, whatever disposing is.
            TotalInvoke.StopSearch();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFax = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendFax = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFaxModel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDictionaryIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDictionaryOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFax,
            this.menuMessage,
            this.menuAccount,
            this.menuDictionary,
            this.menuSystem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // menuFax
            // 
            this.menuFax.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSendFax,
            this.menuFaxModel});
            this.menuFax.Text = "传真";
            this.menuSendFax.Text = "发送传真";
            this.menuSendFax.Click += new System.EventHandler(this.menuSendFax_Click);
            this.menuFaxModel.Text = "传真模板";
            this.menuFaxModel.Click += new System.EventHandler(this.menuFaxModel_Click);
            // 
            // menuMessage
            // 
            this.menuMessage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSendMessage});
            this.menuMessage.Text = "短信";
            this.menuSendMessage.Text = "发送短信";
            this.menuSendMessage.Click += new System.EventHandler(this.menuSendMessage_Click);
            // 
            // menuAccount
            // 
            this.menuAccount.Text = "账户查询";
            foreach (string strType in new string[] { "传真发送清单", "短信清单", "充值记录清单", "月租扣费清单", "账户余额清单", "消费合计清单" })
                this.menuAccount.DropDownItems.Add(strType, null, new System.EventHandler(this.menuAccountDetail_Click));
            // 
            // menuDictionary
            // 
            this.menuDictionary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDictionaryIn,
            this.menuDictionaryOut});
            this.menuDictionary.Text = "通讯录";
            this.menuDictionaryIn.Text = "导入通讯录";
            this.menuDictionaryIn.Click += new System.EventHandler(this.menuDictionaryIn_Click);
            this.menuDictionaryOut.Text = "导出通讯录";
            this.menuDictionaryOut.Click += new System.EventHandler(this.menuDictionaryOut_Click);
            // 
            // menuSystem
            // 
            this.menuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuReLogin,
            this.menuExit});
            this.menuSystem.Text = "系统";
            this.menuReLogin.Text = "重新登录";
            this.menuReLogin.Click += new System.EventHandler(this.menuReLogin_Click);
            this.menuExit.Text = "退出";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusTotal});
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripStatusTotal.Image = global::albeVel.Properties.Resources.Info;
            this.toolStripStatusTotal.Name = "toolStripStatusTotal";
            // 
            // FaxMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::albeVel.Properties.Resources.Skin1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FaxMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "传真通";
            this.Load += new System.EventHandler(this.FaxMainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
