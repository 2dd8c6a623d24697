/*
 * A borderless, draggable login window checks an account and password through a CheckUser control
 * and records the outcome in a numeric status that callers read through LoginResult. Pressing
 * login (or Enter) starts the check and a 20-second timer; the check's SearchComplete event then
 * either accepts the user and writes WSSetting and galveLixSetting values, reports a rejection, or
 * offers offline mode after a timeout or failure. The isCanceled flag and LoginStatus are shared
 * by the button, timer and completion handlers, so the timer or the cancel caption must set them
 * before SearchComplete is handled. On load the window fills the account list from a history file
 * and may log in at once from a saved auto-login file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Xml;

namespace albeVel.User
{
	public class Login : System.Windows.Forms.Form
	{
		private CheckUser checkUser;
		/// <summary>
		/// Cursor offset inside the form, captured on left mouse down and used while dragging to
		/// keep the grab point under the cursor.
		/// </summary>
		protected int sx;
		protected int sy; 
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtBoxPwd;
		private System.Windows.Forms.CheckBox chkboxAutoLogin;
		private DotNetSkin.SkinControls.SkinButton skinBtnLogin;
		private DotNetSkin.SkinControls.SkinButton skinBtnCancel;
		private DotNetSkin.SkinControls.SkinButton skinButton1;
		private DotNetSkin.SkinControls.SkinButton skinButton2;
		private DotNetSkin.SkinControls.SkinButton skinBtnRegister;
		private System.Windows.Forms.Timer timerTimeOut;
		private DotNetSkin.SkinControls.SkinButton skinBtnFindPass;
		private System.Windows.Forms.ComboBox comboBoxUser;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Maps LoginStatus to a dialog result: 1 (verified) or 4 (offline) give OK, 3 (cancelled
		/// or rejected) gives Cancel, and 0 (idle) or 2 (timed out) give Abort.
		/// </summary>
		public System.Windows.Forms.DialogResult LoginResult
		{
			get
			{
				if(LoginStatus == 1 || LoginStatus == 4)
					return DialogResult.OK;
				else if(LoginStatus == 3)
					return DialogResult.Cancel;
				else
					return DialogResult.Abort;
			}
		}

		/// <summary>
		/// Set by the timer tick or by pressing the login button while its caption shows the cancel
		/// text; it tells the completion handler to treat the search as stopped rather than
		/// answered.
		/// </summary>
		private bool isCanceled = false;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 0 idle, 1 verified, 2 timed out, 3 cancelled or rejected, 4 chose offline mode.
		/// </summary>
		private int LoginStatus = 0;

		public Login()
		{
			InitializeComponent();
		}
		//线程查找完毕后的处理
		private void checkUser_SearchComplete(object sender, System.EventArgs e)
		{
			checkUser.StopSearch();
			// A timeout (status 2) offers offline mode; any other cancel, or declining offline
			// mode, returns the form to its idle state so the user can try again.
			if(isCanceled)
			{
				timerTimeOut.Enabled=false;
				if(LoginStatus == 2)
				{
					if(MessageBox.Show(this,"登陆超时，请重稍候再试！\n是否使用脱机模式？","登陆超时",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
					{
						galveLixSetting.isOffline = true;
						WSSetting.strUser = comboBoxUser.Text;
						LoginStatus = 4;
						this.Close();
						return;
					}
				}
				txtBoxPwd.Enabled = true;
				this.comboBoxUser.Enabled = true;
				this.skinBtnLogin.Text ="登录";
				isCanceled = false;
				LoginStatus = 0;
			}
			else//成功
			{
				try
				{
					XmlElement xe = null;

					string str="";
					// Element 6 of the returned array holds a comma-separated status string; field
					// 0 is the check result, and fields 4 and 5 are read as registration and due
					// dates.
					xe = (XmlElement)((System.Array)checkUser.objUser).GetValue(6);			
					str+=xe.InnerText;
					string []strStat = str.Split(',');
					if(strStat.Length>0)
					{
						// For example "0,a,b,c,d,e" passes, with "d" stored as the registration
						// date and "e" as the due date; any non-zero first field is a rejection.
						if(Convert.ToInt32(strStat[0])==0)//通过正确性检查
						{			
							//通过验证
							WSSetting.strUser = comboBoxUser.Text;
							WSSetting.strPassword = txtBoxPwd.Text;
							WSSetting.strIP = checkUser.strIP;
							WSSetting.strRegDate = strStat[4];
							WSSetting.strDueDate = strStat[5];
							galveLixSetting.isOffline = false;
							LoginStatus = 1;
							// The account goes into the history file only after it verifies, so
							// the drop-down lists accounts that have logged in.
							albeVel.User.UserHistory.AppendUserHistory(galveLixSetting.strUserHistoryPath,WSSetting.strUser);
							this.SetAutoLogin(true);//保存登陆信息

							this.Close();
						}
						else
						{
							LoginStatus = 3;
							timerTimeOut.Enabled=false;
							MessageBox.Show(this,"账户或密码未通过验证！","未通过验证",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							this.SetAutoLogin(false);//保存登陆信息
							this.skinBtnLogin.Text ="登录";
							this.txtBoxPwd.Enabled = true;
							comboBoxUser.Enabled = true;
						}
					}
				}
				catch
				{
					// Any exception while reading the reply, including a non-numeric status or too
					// few fields, ends here; the form closes either way, with status 4 if offline
					// mode is chosen and 3 otherwise.
					if(MessageBox.Show(this,"网络连接失败，请稍后再次尝试！\n是否使用脱机模式？","网络连接失败",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
					{
						galveLixSetting.isOffline = true;
						WSSetting.strUser = comboBoxUser.Text;
						LoginStatus = 4;
					}
					else
						LoginStatus = 3;
					this.Close();
				}
			}
		}

		protected void InitComboBox()
		{
			string[] users = albeVel.User.UserHistory.ParseUserHistory(galveLixSetting.strUserHistoryPath);
			// No history file content leaves the list empty.
			if(null == users)
				return;

			this.comboBoxUser.Items.AddRange(users);
		}
		private void Login_Load(object sender, System.EventArgs e)
		{
			InitComboBox();
			// Closes this process if another process with the same name is already running.
			KillProcess("albeVel");//运行原来程序时会发生错误
			if(albeVel.User.RigisterOnce.CheckRegister())
			{
				this.skinBtnRegister.Text = "清除记录";
			}
			
			string[] strAutoLoginInfo = albeVel.User.UserXml.myParseXml(galveLixSetting.strAutoLoginPath);
			AutoLogin(strAutoLoginInfo);
		}

		private void KillProcess(string processName)//关闭进程
		{
			System.Diagnostics.Process current=System.Diagnostics.Process.GetCurrentProcess();
			try
			{
				// 取得名称为 proccessname 的所有进程
				System.Diagnostics.Process[] processes=
					System.Diagnostics.Process.GetProcessesByName(processName);
				for( int i=0;i<processes.Length;i++)
				{
					System.Diagnostics.Process process=processes[i];
					if (process.Id!=current.Id) // 防止关闭当前进程
					{
						MessageBox.Show("提示:您已经打开该程序，无法开启多个程序","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						// Tries a normal close of this process's main window first and kills it
						// only if that request is not accepted.
						if(!current.CloseMainWindow())
						{
							current.Kill();	//关闭进程
						}
					}
				}
			}
			catch(Exception ex) // 关闭进程失败
			{
				throw new Exception("对不起,无法关闭该程序",ex);
			}
		}
	

		private void AutoLogin(string[] strAutoLoginInfo)
		{
			// The saved data must be exactly three strings: a flag, an account and a password,
			// e.g. {"true","8001","pw"}.
			if(strAutoLoginInfo.Length != 3)
				return;
			if(strAutoLoginInfo[0] == "true")
			{
				if(strAutoLoginInfo[1]==""||strAutoLoginInfo[2]=="")
					return;
				// On a re-login the fields are not filled and no login starts, but the auto-login
				// flag is still recorded as on.
				if(! galveLixSetting.isReLogined)//如果不是重新登陆的话
				{
					this.comboBoxUser.Text = strAutoLoginInfo[1];
					this.txtBoxPwd.Text = strAutoLoginInfo[2];
					this.chkboxAutoLogin.Checked = true;
					this.skinBtnLogin_Click(null,null);
				}
				galveLixSetting.isAutoLogin = true;
			}
			else
			{
				galveLixSetting.isAutoLogin = false;
			}
		}

		private void SetAutoLogin(bool isSuccess)
		{
			string[] strAutologs;
			// Credentials are saved only after a successful login with the box checked; every
			// other case writes {"false","",""}, which disables auto-login on the next start.
			if(isSuccess)
			{
				if(! this.chkboxAutoLogin.Checked)
				{
					strAutologs = new string[]{"false","",""};
					albeVel.User.UserXml.myModifyXml(galveLixSetting.strAutoLoginPath,strAutologs);
				}
				else
				{
					strAutologs = new string[]{"true",comboBoxUser.Text,txtBoxPwd.Text};
					albeVel.User.UserXml.myModifyXml(galveLixSetting.strAutoLoginPath,strAutologs);
				}
			}
			else
			{
				strAutologs = new string[]{"false","",""};
				albeVel.User.UserXml.myModifyXml(galveLixSetting.strAutoLoginPath,strAutologs);
			}
		}

		private void skinBtnLogin_Click(object sender, System.EventArgs e)
		{			
			// The button's caption doubles as its state: the login caption starts a check and the
			// cancel caption stops the running one.
			if(this.skinBtnLogin.Text == "登录")
			{
				if(comboBoxUser.Text == "")
				{
					MessageBox.Show(this,"账户不能为空！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if(txtBoxPwd.Text=="")
				{
					MessageBox.Show(this,"密码不能为空！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				this.txtBoxPwd.Enabled = false;
				this.comboBoxUser.Enabled = false;
				this.skinBtnLogin.Text = "取消";

				// Accounts containing a hyphen are checked with method 20, others with method 10.
				int method = 10;
				//如果是分机号
				if(comboBoxUser.Text.Contains("-"))
					method = 20;
				//上一次登录的验证控件不再使用
				if(checkUser!=null) checkUser.Dispose();
				checkUser = new CheckUser(comboBoxUser.Text,txtBoxPwd.Text,method);

				checkUser.SearchComplete += new System.EventHandler(checkUser_SearchComplete);
				// The checker is added as a child control before BeginSearch so it is owned by the
				// form.
				this.Controls.Add(checkUser);
				checkUser.BeginSearch();
			}
			else if(this.skinBtnLogin.Text == "取消")
			{
				isCanceled = true;
				checkUser.StopSearch();
			}
			// Runs after either branch, so the timeout timer is armed for a new check and also
			// after a cancel request.
			this.timerTimeOut.Enabled = true;
		}

		private void skinBtnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The empty catch keeps a missing or already stopped checker from preventing the
				// close.
				checkUser.StopSearch();
			}
			catch
			{}
			finally
			{
				LoginStatus = 3;
				this.Close();
			}
		}

		private void Login_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) 
			{
				sx = e.X; 
				sy = e.Y; 
			}
		}

		private void Login_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{ 
				// Converts the cursor to screen coordinates and subtracts the grab offset;
				// grabbing at (10,8) with the cursor at screen (400,300) puts the form at
				// (390,292).
				Point p=this.PointToScreen(new Point(e.X,e.Y));
				this.Location = new Point(p.X-sx,p.Y-sy); 
			}
		}

		private void Login_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		private void skinButton2_Click(object sender, System.EventArgs e)
		{
			LoginStatus = 3;
			this.Close();
		}

		private void skinButton1_Click(object sender, System.EventArgs e)
		{
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
		}

		private void Login_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Insets the window by 5 pixels and rounds the corners with radius Width/25; a 360×250
			// form gets a 348×237 rectangle with radius 14.
			Rectangle m=new Rectangle(5,   5,   this.Width-12,   this.Height-13); 
			System.Drawing.Drawing2D.GraphicsPath m_path=GetRoundedRectPath(m,this.Width/25); 
			System.Drawing.Region oldRegion=this.Region;
			this.Region=new System.Drawing.Region(m_path);
			m_path.Dispose();
			// The replaced region is disposed only after the new one is assigned, so the form
			// always has a valid region.
			if(oldRegion!=null) oldRegion.Dispose();
		}
		private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect,   int radius)   
		{   
			// Each corner arc is drawn in a square of side twice the radius, moved clockwise from
			// top-left; CloseFigure joins the arcs with the straight edges.
			int D=2*radius;   
			Rectangle r1=new   Rectangle(rect.Location,   new   Size(D,   D)); 
			System.Drawing.Drawing2D.GraphicsPath GraphPath=new System.Drawing.Drawing2D.GraphicsPath();   
			GraphPath.AddArc(r1,   180,   90);   
			r1.X=rect.Right-D;   
			GraphPath.AddArc(r1,   270,   90);   
			r1.Y=rect.Bottom-D;   
			GraphPath.AddArc(r1,   0,   90);   
			r1.X=rect.Left;   
			GraphPath.AddArc(r1,   90,   90);   

			GraphPath.CloseFigure();   
			return GraphPath;   
		}

		private void skinBtnRegister_Click(object sender, System.EventArgs e)
		{
			// The caption shows the register text unless Login_Load found a completed registration
			// and switched it to the clear-history text.
			if(this.skinBtnRegister.Text == "申请号码"){	
				albeVel.UserManage.FormUserRegister ufr = new albeVel.UserManage.FormUserRegister();
				this.Hide();
				if(ufr.ShowDialog() == DialogResult.OK)
				{
					this.Show();
					if(albeVel.User.RigisterOnce.CheckRegister())
						this.skinBtnRegister.Enabled = false;
					// When the registration dialog returns both an account and a password, they
					// are filled in and a login starts at once.
					if(ufr.strPwd!=""&&ufr.strUser!="")
					{
						this.comboBoxUser.Text = ufr.strUser;
						this.txtBoxPwd.Text = ufr.strPwd;
						this.skinBtnLogin_Click(null,null);
					}
				}
				else
				{
					if(albeVel.User.RigisterOnce.CheckRegister())
						this.skinBtnRegister.Enabled = false;
					this.Show();
				}
				ufr.Dispose();
			}
			else//清除
			{
				// Clears the list and fields only when the history file was reset.
				if(albeVel.User.UserHistory.UserHistoryReset(galveLixSetting.strUserHistoryPath))
				{
					this.chkboxAutoLogin.Checked = false;
					this.comboBoxUser.Items.Clear();
					this.txtBoxPwd.Text = "";
					this.comboBoxUser.Text = "";
				}
			}
			GC.Collect();
		}

		private void skinBtnFindPass_Click(object sender, System.EventArgs e)
		{
			FormFindPass fpass = new FormFindPass();
			fpass.ShowDialog(this);
			fpass.Dispose();
			GC.Collect();
		}
		
		private void timerTimeOut_Tick(object sender, System.EventArgs e)
		{
			// Fires 20 seconds after the check starts; it marks the attempt as timed out so the
			// completion handler offers offline mode.
			checkUser.StopSearch();
			LoginStatus = 2;
			isCanceled = true;
		}
		//当选中的时候，删除密码输入框中的密码
		private void comboBoxUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Picking a different account clears the password and auto-login choice so another
			// account's values are not reused.
			this.txtBoxPwd.Text = "";
			this.chkboxAutoLogin.Checked = false;
		}
		//回车的时候登陆
		private void comboBoxUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				this.skinBtnLogin_Click(null,null);
			}
		}

		private void txtBoxPwd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				this.skinBtnLogin_Click(null,null);
			}
		}

		protected override void Dispose( bool disposing )
		{
			timerTimeOut.Dispose();
			txtBoxPwd.Dispose();
			comboBoxUser.Dispose();
			chkboxAutoLogin.Dispose();
			label1.Dispose();
			label2.Dispose();
			skinBtnCancel.Dispose();
			skinBtnFindPass.Dispose();
			skinBtnLogin.Dispose();
			skinBtnRegister.Dispose();
			skinButton1.Dispose();
			skinButton2.Dispose();
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Stops a running check so it does not outlast the form.
			if (checkUser != null) //如果登录异常，小退出程序
			{
				checkUser.StopSearch();
			}
			base.Dispose( disposing );
			GC.Collect();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBoxPwd = new System.Windows.Forms.TextBox();
			this.chkboxAutoLogin = new System.Windows.Forms.CheckBox();
			this.comboBoxUser = new System.Windows.Forms.ComboBox();
			this.skinBtnFindPass = new DotNetSkin.SkinControls.SkinButton();
			this.skinBtnRegister = new DotNetSkin.SkinControls.SkinButton();
			this.skinBtnLogin = new DotNetSkin.SkinControls.SkinButton();
			this.skinBtnCancel = new DotNetSkin.SkinControls.SkinButton();
			this.timerTimeOut = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.skinButton2 = new DotNetSkin.SkinControls.SkinButton();
			this.skinButton1 = new DotNetSkin.SkinControls.SkinButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(14, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "传真号码:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(14, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "传真密码:";
			// 
			// txtBoxPwd
			// 
			this.txtBoxPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBoxPwd.BackColor = System.Drawing.Color.White;
			this.txtBoxPwd.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtBoxPwd.Location = new System.Drawing.Point(89, 79);
			this.txtBoxPwd.MaxLength = 10;
			this.txtBoxPwd.Name = "txtBoxPwd";
			this.txtBoxPwd.PasswordChar = '*';
			this.txtBoxPwd.Size = new System.Drawing.Size(146, 19);
			this.txtBoxPwd.TabIndex = 1;
			this.toolTip1.SetToolTip(this.txtBoxPwd, "请输入您的传真密码");
			this.txtBoxPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxPwd_KeyPress);
			// 
			// chkboxAutoLogin
			// 
			this.chkboxAutoLogin.AutoSize = true;
			this.chkboxAutoLogin.BackColor = System.Drawing.Color.Transparent;
			this.chkboxAutoLogin.Location = new System.Drawing.Point(25, 204);
			this.chkboxAutoLogin.Name = "chkboxAutoLogin";
			this.chkboxAutoLogin.Size = new System.Drawing.Size(72, 16);
			this.chkboxAutoLogin.TabIndex = 3;
			this.chkboxAutoLogin.Text = "自动登录";
			this.toolTip1.SetToolTip(this.chkboxAutoLogin, "设置是否自动登陆");
			this.chkboxAutoLogin.UseVisualStyleBackColor = false;
			// 
			// comboBoxUser
			// 
			this.comboBoxUser.BackColor = System.Drawing.Color.White;
			this.comboBoxUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.comboBoxUser.FormattingEnabled = true;
			this.comboBoxUser.Location = new System.Drawing.Point(88, 36);
			this.comboBoxUser.MaxLength = 20;
			this.comboBoxUser.Name = "comboBoxUser";
			this.comboBoxUser.Size = new System.Drawing.Size(147, 20);
			this.comboBoxUser.Sorted = true;
			this.comboBoxUser.TabIndex = 0;
			this.toolTip1.SetToolTip(this.comboBoxUser, "请输入您的传真号码");
			this.comboBoxUser.SelectedIndexChanged += new System.EventHandler(this.comboBoxUser_SelectedIndexChanged);
			this.comboBoxUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxUser_KeyPress);
			// 
			// skinBtnFindPass
			// 
			this.skinBtnFindPass.BackColor = System.Drawing.Color.Transparent;
			this.skinBtnFindPass.Location = new System.Drawing.Point(247, 77);
			this.skinBtnFindPass.Name = "skinBtnFindPass";
			this.skinBtnFindPass.Size = new System.Drawing.Size(72, 23);
			this.skinBtnFindPass.TabIndex = 3;
			this.skinBtnFindPass.Text = "找回密码";
			this.toolTip1.SetToolTip(this.skinBtnFindPass, "在这里您可以找回忘记的密码");
			this.skinBtnFindPass.UseVisualStyleBackColor = false;
			this.skinBtnFindPass.Click += new System.EventHandler(this.skinBtnFindPass_Click);
			// 
			// skinBtnRegister
			// 
			this.skinBtnRegister.BackColor = System.Drawing.Color.Transparent;
			this.skinBtnRegister.Location = new System.Drawing.Point(247, 34);
			this.skinBtnRegister.Name = "skinBtnRegister";
			this.skinBtnRegister.Size = new System.Drawing.Size(72, 23);
			this.skinBtnRegister.TabIndex = 2;
			this.skinBtnRegister.Text = "申请号码";
			this.skinBtnRegister.UseVisualStyleBackColor = false;
			this.skinBtnRegister.Click += new System.EventHandler(this.skinBtnRegister_Click);
			// 
			// skinBtnLogin
			// 
			this.skinBtnLogin.BackColor = System.Drawing.Color.Transparent;
			this.skinBtnLogin.Location = new System.Drawing.Point(146, 199);
			this.skinBtnLogin.Name = "skinBtnLogin";
			this.skinBtnLogin.Size = new System.Drawing.Size(72, 23);
			this.skinBtnLogin.TabIndex = 1;
			this.skinBtnLogin.Text = "登录";
			this.toolTip1.SetToolTip(this.skinBtnLogin, "立即登录");
			this.skinBtnLogin.UseVisualStyleBackColor = false;
			this.skinBtnLogin.Click += new System.EventHandler(this.skinBtnLogin_Click);
			// 
			// skinBtnCancel
			// 
			this.skinBtnCancel.BackColor = System.Drawing.Color.Transparent;
			this.skinBtnCancel.Location = new System.Drawing.Point(261, 199);
			this.skinBtnCancel.Name = "skinBtnCancel";
			this.skinBtnCancel.Size = new System.Drawing.Size(72, 23);
			this.skinBtnCancel.TabIndex = 2;
			this.skinBtnCancel.Text = "关闭";
			this.skinBtnCancel.UseVisualStyleBackColor = false;
			this.skinBtnCancel.Click += new System.EventHandler(this.skinBtnCancel_Click);
			// 
			// timerTimeOut
			// 
			this.timerTimeOut.Interval = 20000;
			this.timerTimeOut.Tick += new System.EventHandler(this.timerTimeOut_Tick);
			// 
			// skinButton2
			// 
			this.skinButton2.BackColor = System.Drawing.Color.Transparent;
			this.skinButton2.Image = albeVel.Properties.Resources.close;
			this.skinButton2.Location = new System.Drawing.Point(315, 12);
			this.skinButton2.Name = "skinButton2";
			this.skinButton2.Size = new System.Drawing.Size(20, 20);
			this.skinButton2.TabIndex = 4;
			this.toolTip1.SetToolTip(this.skinButton2, "关闭");
			this.skinButton2.UseVisualStyleBackColor = false;
			this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
			// 
			// skinButton1
			// 
			this.skinButton1.BackColor = System.Drawing.Color.Transparent;
			this.skinButton1.Image = albeVel.Properties.Resources.mini;
			this.skinButton1.Location = new System.Drawing.Point(289, 12);
			this.skinButton1.Name = "skinButton1";
			this.skinButton1.Size = new System.Drawing.Size(20, 20);
			this.skinButton1.TabIndex = 4;
			this.toolTip1.SetToolTip(this.skinButton1, "最小化");
			this.skinButton1.UseVisualStyleBackColor = false;
			this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.comboBoxUser);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.skinBtnRegister);
			this.groupBox1.Controls.Add(this.skinBtnFindPass);
			this.groupBox1.Controls.Add(this.txtBoxPwd);
			this.groupBox1.Location = new System.Drawing.Point(15, 57);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(325, 120);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// Login
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = albeVel.Properties.Resources.loginbk;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(360, 250);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.skinButton2);
			this.Controls.Add(this.skinButton1);
			this.Controls.Add(this.skinBtnCancel);
			this.Controls.Add(this.skinBtnLogin);
			this.Controls.Add(this.chkboxAutoLogin);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "传真通-用户登录";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Login_Paint);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Login_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Login_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Login_MouseDown);
			this.Load += new System.EventHandler(this.Login_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	} 
}
