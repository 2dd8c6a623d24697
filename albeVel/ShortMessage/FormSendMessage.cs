/*
 * Provides a fixed dialog for writing a short text message to one or more 11-digit mobile numbers
 * and passing it to Message.SendMessage. Numbers are typed as a comma-separated list, or imported
 * from a .txt or .csv file. Typed numbers are normalised and checked by a regular expression when
 * the number box loses focus. For imports, SplitFileByTab or SplitFileByComma sorts each piece
 * into a legal or an illegal queue, and ResumeNumberString joins at most cLimit legal numbers into
 * one comma-separated string and reports the rejects. The content box is capped at 60 characters,
 * and the emoticon buttons insert text at the caret position that the TextChanged handler stores
 * in startX.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DotNetSkin.SkinControls;

namespace albeVel.ShortMessage
{
    /// <summary>
    /// Dialog form whose controls are built in InitializeComponent, with the handlers below wired
    /// to them there.
    /// </summary>
    public class FormSendMessage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Upper bound on how many legal numbers ResumeNumberString puts into the returned string;
        /// extra numbers are dropped with a notice.
        /// </summary>
        protected const int cLimit =100;
        protected string[][] strInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxcontent;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Button btnwx;
        private System.Windows.Forms.Button btncy;
        private System.Windows.Forms.Button btntp;
        private System.Windows.Forms.Button btnbs;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnts;
        private System.Windows.Forms.Button btnbz;
        private System.Windows.Forms.Button btnhappy;
        private System.Windows.Forms.Button btnglass;
        private System.Windows.Forms.Button btnchijing;
        private System.Windows.Forms.Label label4;
        private DotNetSkin.SkinControls.SkinButton buttSendNow;
        private DotNetSkin.SkinControls.SkinButton btnCancel;
        private DotNetSkin.SkinControls.SkinButton buttInNum;
        /// <summary>
        /// Caret position captured on every content change; each emoticon handler inserts its text
        /// at this index.
        /// </summary>
        private int startX = 0;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public FormSendMessage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #region 确定，发送短信
        /// <summary>
        /// Checks that both boxes are non-empty, turns the number list into "sms,&lt;number&gt;"
        /// entries and hands them to Message.SendMessage together with the trimmed content. A true
        /// result sets DialogResult to OK, which closes a modally shown dialog. A false result only
        /// warns and leaves the form open. An exception shows its text and sets DialogResult to
        /// Abort.
        /// </summary>
        private void buttSendNow_Click(object sender, System.EventArgs e)
        {
            if(this.textBoxNumber.Text == "")
            {
                MessageBox.Show(this, "手机号码不为空！", "信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                
            }
            else if(this.textBoxcontent.Text == "")
            {
                MessageBox.Show(this, "提示：您所填入的短信内容不能为空，请更正！", "信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }          
            else
            {
                // The appended comma and the Length - 1 bounds below go together. For
                // "13800000000,13900000000" the split gives three pieces, the last one empty, so
                // the array has 2 entries: "sms,13800000000" and "sms,13900000000". Without the
                // extra comma, Length - 1 would drop the last number.
                string strFormatInfo = textBoxNumber.Text.Trim()+",";
                string[] strLegalDataFun;
                string[] strNumbers = strFormatInfo.Split(',');
                strLegalDataFun = new string[strNumbers.Length - 1];

                for (int i = 0; i < strNumbers.Length - 1; i++)
                {
                    strLegalDataFun[i] = "sms," + strNumbers[i];
                }
                
                Message  message = new Message();
                try
                {
                    bool Flag = message.SendMessage(strLegalDataFun,textBoxcontent.Text.Trim());                                

                    if(Flag)
                    {
                        MessageBox.Show(this,"发送短信成功！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show(this,"发送短信失败！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    }

                }
                catch(Exception fx)
                {
                    MessageBox.Show(fx.ToString());
                    this.DialogResult = DialogResult.Abort;
                }
            }
        }
        #endregion	

        #region 更正号码
        /// <summary>
        /// Runs when the number box loses focus. Full-width commas become ASCII commas and trailing
        /// commas are removed, so an entry typed with either comma style reaches the same check.
        /// </summary>
        private void textBoxNumber_Leave(object sender, System.EventArgs e)
        {
            if(this.textBoxNumber.Text.Contains("，")) 
                this.textBoxNumber.Text=this.textBoxNumber.Text.Replace('，', ',');
            
            if(this.textBoxNumber.Text.EndsWith(","))
                this.textBoxNumber.Text=this.textBoxNumber.Text.TrimEnd(new char[]{','});
            
            if(this.textBoxNumber.Text.Contains("，")) 
                this.textBoxNumber.Text=this.textBoxNumber.Text.Replace('，', ',');
            
            if(this.textBoxNumber.Text.EndsWith(","))
                this.textBoxNumber.Text=this.textBoxNumber.Text.TrimEnd(new char[]{','});
            
            // Accepts exactly 11 digits, optionally followed by more ",<11 digits>" groups.
            // "13800000000,13900000000" matches, while "13800000000,139" or a space after a comma
            // does not.
            string strRegex = "^[0-9]{11,11}(\\,[0-9]{11,11})*$";
            Regex reg = new Regex(strRegex);
            // An empty box is allowed here without a warning; the send handler rejects it later.
            if(this.textBoxNumber.Text=="")
                return;
            if (!reg.IsMatch(this.textBoxNumber.Text.Trim()))  // 短信的收信人
            {
                MessageBox.Show(this,"您所填入的手机格式不正确，请更正！","信息提示",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning);  
                // Returning focus keeps the user in the number box until the format is corrected.
                this.textBoxNumber.Focus();
            }    
        }
        #endregion	
         
        #region 更正短信内容
        private void textBoxcontent_Leave(object sender, System.EventArgs e)
        {
        } 
        #endregion	

        #region 退出
        private void btnExit_Click(object sender, System.EventArgs e)
        {
        } 
        #endregion

        #region 插入笑脸
        /// <summary>
        /// Each emoticon handler rebuilds the content text with its fixed string inserted at
        /// startX. Setting Text raises TextChanged again, so the 60-character cap also applies to
        /// inserted emoticons.
        /// </summary>
        private void btnSmile_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ":-)");
        }
        #endregion

        #region 插入大笑
        private void btncy_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ":-D");
        }
        #endregion

        #region 插入翘眉
        private void btntp_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ";-)");
        }
        #endregion

        #region 插入吐舌
        private void btnpz_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ":-P ");
        }
        #endregion

        #region 插入悲伤
        private void btnbs_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ":-(");
        }
        #endregion

        #region 插入被封
        private void btnbz_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ":-x");
        }
        #endregion

        #region 插入微笑
        private void btnhappy_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, ":->");
        }
        #endregion

        #region 插入得意
        private void btnglass_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, "B-)");
        }
        #endregion

        #region 插入吃惊
        private void btnchijing_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text = this.textBoxcontent.Text.Insert(startX, "%-)");
        }
        #endregion

        #region 鼠标移动到按钮上
        /// <summary>
        /// Shared by all emoticon buttons: hovering switches the button to Popup style, and the
        /// MouseLeave handler below switches it back to Flat. The cast assumes the sender is a
        /// Button, which holds for every button wired to these handlers.
        /// </summary>
        private void Button_MouseEnter(object sender, System.EventArgs e)
        {
            Button button=(Button)sender;
            button.FlatStyle=FlatStyle.Popup;
        }
        #endregion

        #region 鼠标移开按钮
        private void Button_MouseLeave(object sender, System.EventArgs e)
        {
            Button button=(Button)sender;
            button.FlatStyle=FlatStyle.Flat;
        }
        #endregion

        #region 窗体载入
        private void FormSendMessage_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Updates the character counter and stores the caret for emoticon inserts. At 61
        /// characters the text is cut back to 60. That assignment raises this handler once more,
        /// and the second run sees 60 characters, so the warning appears only once.
        /// </summary>
        private void textBoxcontent_TextChanged(object sender, System.EventArgs e)
        {
            label4.Text = "共计:" + textBoxcontent.Text.Length + "个字符";
            startX = this.textBoxcontent.SelectionStart;
            if (this.textBoxcontent.Text.Length > 60)// 短信信息  
            {
                MessageBox.Show(this, "短信字数过长:您所填入的短信字数必须在60个字符之内，请更正！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxcontent.Text = textBoxcontent.Text.Substring(0, 60);
                this.textBoxcontent.Focus();
            }
        }

        /// <summary>
        /// Dispatches on the file name ending. The check is case-sensitive, so only names ending in
        /// ".txt" or ".csv" exactly reach a parser, and any other name gets the unsupported-format
        /// message. A null result comes only from a missing file, in which case the parser has
        /// already shown its own message before this one. An empty but non-null result clears the
        /// number box.
        /// </summary>
        private void buttInNum_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1=new OpenFileDialog();
            openFileDialog1.Filter ="文本文件(按列导入)|*.txt|csv文件(逗号分隔)|*.csv|所有文件(*.*)|*.*";
            if (openFileDialog1.ShowDialog ()==DialogResult.OK)
            {
                string strPath=openFileDialog1.FileName;
                string strProcessedNumber;
                if(strPath.EndsWith(".txt"))
                {
                    strProcessedNumber =this.SplitFileByTab(strPath);
                    if (strProcessedNumber != null)
                        textBoxNumber.Text = strProcessedNumber;
                    else
                        MessageBox.Show(this, "按列导入文本文件失败,导入文件格式错误！", "导入失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if(strPath.EndsWith(".csv"))
                {
                    strProcessedNumber=this.SplitFileByComma(strPath);
                    if(strProcessedNumber !=null)
                        textBoxNumber.Text=strProcessedNumber;
                    else
                        MessageBox.Show(this,"按逗号分隔导入csv文件失败,导入文件格式错误！","导入失败",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show(this, "导入只支持文本文件(Tab分隔)和csv文件(逗号分隔),详情请查阅帮助", "导入失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #region 按逗号分隔导入手机号码
        /// <summary>
        /// Reads the whole file and splits it on commas and line breaks. Each piece that matches
        /// the 11-digit pattern is queued as legal. A piece that fails is recorded by its index
        /// among the non-empty pieces. If reading throws, the queues keep whatever was collected
        /// before the failure, and the summary is still built from them.
        /// </summary>
        protected string SplitFileByComma(string strPath)
        {
            string[] textArray = null;

            if(!File.Exists(strPath))
            {
                MessageBox.Show(this,"没有找到该文件,该路径下文件不存在","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return null;
            }
            
            Queue queueIllegalData=new Queue();
            Queue queueLegalData=new Queue();
            StreamReader sr=null;
            
            try
            {
                sr=new StreamReader(strPath);
                string Texts = sr.ReadToEnd();
                // Line breaks separate numbers as commas do; empty pieces are dropped.
                textArray = Texts.Split(new char[]{',','\r','\n'},StringSplitOptions.RemoveEmptyEntries);  
                // Because commas are already split characters, each piece can match only the
                // single 11-digit form of this pattern.
                string strRegex = "^[0-9]{11,11}(\\,[0-9]{11,11})*$";
                Regex reg = new Regex(strRegex);
                for(int i=0;i<textArray.Length;i++)
                {
                    if (reg.IsMatch(textArray[i]))  // 短信的收信人
                    {
                        queueLegalData.Enqueue(textArray[i]);
                    }
                    else
                    {
                        // Stores the zero-based index of the bad piece, counting only non-empty
                        // pieces.
                        queueIllegalData.Enqueue(i);
                    }
                }  
            }
            catch
            {
                MessageBox.Show(this,"该文件内容格式不正确或无法打开请核实。","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            finally
            {
                if(sr!=null)
                    sr.Close();
            }
            
            // Returns null only on the missing-file path above; from here the result is always a
            // string, possibly empty.
            return this.ResumeNumberString(queueIllegalData, queueLegalData);
        }
        #endregion
        #region 按行导入手机号码
        
        /// <summary>
        /// Reads the file, splits it on "\r\n" only, and tests each non-empty line. A file that
        /// uses bare "\n" endings therefore arrives as one line and passes only if it holds a
        /// single number. The indexes stored for rejected lines count non-empty lines only.
        /// </summary>
        protected string SplitFileByTab(string strPath)
        {
            string[] strLines = null;
            if(!File.Exists(strPath))
            {
                MessageBox.Show(this,"没有找到该文件,该路径下文件不存在","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return null;
            }

            Queue queueIllegalData=new Queue();
            Queue queueLegalData=new Queue();
            StreamReader sr=null;
            
            try
            {
                sr=new StreamReader(strPath);
                string strText = sr.ReadToEnd();
                
                strLines= strText.Split(new string[]{"\r\n"},StringSplitOptions.RemoveEmptyEntries);
               
                // A line may hold several 11-digit numbers separated by tabs. It is tested after
                // trimming, and each of its numbers is queued on its own.
                string srtRegex = "^[0-9]{11,11}(\\t[0-9]{11,11})*$";
                Regex reg = new Regex(srtRegex);
                for(int i=0;i<strLines.Length;i++)
                {
                    if(reg.IsMatch(strLines[i].Trim()))  // 短信的收信人
                    {
                        // For the line "13800000000\t13900000000", two separate numbers are
                        // queued.
                        foreach(string strNum in strLines[i].Trim().Split('\t'))
                            queueLegalData.Enqueue(strNum);
                    }
                    else
                    {
                        queueIllegalData.Enqueue(i);
                    }
                }   
            }
            catch
            {
                MessageBox.Show(this,"该文件内容格式不正确或无法打开请核实。","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            finally
            {
                if(sr!=null)
                    sr.Close();
            }
            return this.ResumeNumberString(queueIllegalData,queueLegalData);
        }
        #endregion

        #region 格式化手机号码返回手机号码以","号分隔
        /// <summary>
        /// Empties both queues into the text the user sees. Rejected zero-based indexes are shown
        /// one-based, so indexes 0 and 3 become "1,4,". Legal numbers are joined with commas and
        /// the trailing comma is trimmed.
        /// </summary>
        protected string ResumeNumberString(Queue queueIllegal,Queue queueLegal)
        {
            int count=queueIllegal.Count;
            string strIllegalLine="";
            string strRtnValue="";
            if(count !=0)
            {
                for(int i=0;i<count;i++)
                {
                    strIllegalLine=strIllegalLine+((int)queueIllegal.Dequeue()+1)+",";                    
                }
            }
            
            count=queueLegal.Count;
            // With 150 legal numbers, count becomes 100. Only the first 100 are dequeued and the
            // rest are discarded with the queue, and the success message reports 100.
            if(count>cLimit)
            {
                count=cLimit;
                MessageBox.Show(this,"导入的手机号码超过100个，超出的部分未能导入。","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);  
            }

            if(count!=0)
            {
                for(int i=0;i<count;i++)
                {
                    strRtnValue=strRtnValue+(string)queueLegal.Dequeue()+",";                 
                }
            }
            // The summary is shown on every call, so even an empty import reports "0" numbers
            // imported.
            if(strIllegalLine !="")              
                MessageBox.Show(this,"成功导入"+count+"个号码.\n以下手机格式不正确，第"+strIllegalLine+"个号码未能导入请更正！具体格式要求请您查看帮助！","信息提示", MessageBoxButtons.OK,MessageBoxIcon.Warning);  
            else
                MessageBox.Show(this,"成功导入"+count+"个号码.","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);

            if (strRtnValue.EndsWith(","))
                strRtnValue = strRtnValue.TrimEnd(new char[] { ',' });
            return strRtnValue;
        }
        #endregion

        /// <summary>
        /// Clears both boxes. The designer also gives this button DialogResult.Cancel, so clicking
        /// it closes a modally shown dialog after the clear.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.textBoxcontent.Text="";
            this.textBoxNumber.Text ="";
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip component, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSendMessage));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxcontent = new System.Windows.Forms.TextBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.btnwx = new System.Windows.Forms.Button();
            this.btncy = new System.Windows.Forms.Button();
            this.btntp = new System.Windows.Forms.Button();
            this.btnbs = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnts = new System.Windows.Forms.Button();
            this.btnbz = new System.Windows.Forms.Button();
            this.btnhappy = new System.Windows.Forms.Button();
            this.btnglass = new System.Windows.Forms.Button();
            this.btnchijing = new System.Windows.Forms.Button();
            this.buttSendNow = new DotNetSkin.SkinControls.SkinButton();
            this.buttInNum = new DotNetSkin.SkinControls.SkinButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new DotNetSkin.SkinControls.SkinButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "手机号码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "短信内容：";
            // 
            // textBoxcontent
            // 
            this.textBoxcontent.Location = new System.Drawing.Point(11, 98);
            this.textBoxcontent.Multiline = true;
            this.textBoxcontent.Name = "textBoxcontent";
            this.textBoxcontent.Size = new System.Drawing.Size(410, 118);
            this.textBoxcontent.TabIndex = 2;
            this.toolTip1.SetToolTip(this.textBoxcontent, "请输入短信内容,不超过60个字符");
            this.textBoxcontent.Leave += new System.EventHandler(this.textBoxcontent_Leave);
            this.textBoxcontent.TextChanged += new System.EventHandler(this.textBoxcontent_TextChanged);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNumber.Location = new System.Drawing.Point(82, 21);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(246, 21);
            this.textBoxNumber.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textBoxNumber, "请输入11位手机号码,短信群发时号码之间请用逗号(,)分隔");
            this.textBoxNumber.Leave += new System.EventHandler(this.textBoxNumber_Leave);
            // 
            // btnwx
            // 
            this.btnwx.AccessibleDescription = "";
            this.btnwx.AccessibleName = "微笑:-)";
            this.btnwx.BackColor = System.Drawing.Color.Transparent;
            this.btnwx.FlatAppearance.BorderSize = 0;
            this.btnwx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnwx.ForeColor = System.Drawing.Color.Transparent;
            this.btnwx.Image = ((System.Drawing.Image)(resources.GetObject("btnwx.Image")));
            this.btnwx.Location = new System.Drawing.Point(11, 72);
            this.btnwx.Name = "btnwx";
            this.btnwx.Size = new System.Drawing.Size(20, 20);
            this.btnwx.TabIndex = 30;
            this.toolTip1.SetToolTip(this.btnwx, "微笑:-)");
            this.btnwx.UseVisualStyleBackColor = false;
            this.btnwx.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnwx.Click += new System.EventHandler(this.btnSmile_Click);
            this.btnwx.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btncy
            // 
            this.btncy.BackColor = System.Drawing.Color.Transparent;
            this.btncy.FlatAppearance.BorderSize = 0;
            this.btncy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncy.ForeColor = System.Drawing.Color.Transparent;
            this.btncy.Image = ((System.Drawing.Image)(resources.GetObject("btncy.Image")));
            this.btncy.Location = new System.Drawing.Point(43, 72);
            this.btncy.Name = "btncy";
            this.btncy.Size = new System.Drawing.Size(20, 20);
            this.btncy.TabIndex = 31;
            this.toolTip1.SetToolTip(this.btncy, "大笑:-D");
            this.btncy.UseVisualStyleBackColor = false;
            this.btncy.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btncy.Click += new System.EventHandler(this.btncy_Click);
            this.btncy.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btntp
            // 
            this.btntp.BackColor = System.Drawing.Color.Transparent;
            this.btntp.FlatAppearance.BorderSize = 0;
            this.btntp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btntp.ForeColor = System.Drawing.Color.Transparent;
            this.btntp.Image = ((System.Drawing.Image)(resources.GetObject("btntp.Image")));
            this.btntp.Location = new System.Drawing.Point(75, 72);
            this.btntp.Name = "btntp";
            this.btntp.Size = new System.Drawing.Size(20, 20);
            this.btntp.TabIndex = 32;
            this.toolTip1.SetToolTip(this.btntp, "单翘一边眉;-)");
            this.btntp.UseVisualStyleBackColor = false;
            this.btntp.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btntp.Click += new System.EventHandler(this.btntp_Click);
            this.btntp.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btnbs
            // 
            this.btnbs.BackColor = System.Drawing.Color.Transparent;
            this.btnbs.FlatAppearance.BorderSize = 0;
            this.btnbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbs.ForeColor = System.Drawing.Color.Transparent;
            this.btnbs.Image = ((System.Drawing.Image)(resources.GetObject("btnbs.Image")));
            this.btnbs.Location = new System.Drawing.Point(107, 72);
            this.btnbs.Name = "btnbs";
            this.btnbs.Size = new System.Drawing.Size(20, 20);
            this.btnbs.TabIndex = 33;
            this.toolTip1.SetToolTip(this.btnbs, "悲伤或生气:-(");
            this.btnbs.UseVisualStyleBackColor = false;
            this.btnbs.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnbs.Click += new System.EventHandler(this.btnbs_Click);
            this.btnbs.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btnts
            // 
            this.btnts.BackColor = System.Drawing.Color.Transparent;
            this.btnts.FlatAppearance.BorderSize = 0;
            this.btnts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnts.ForeColor = System.Drawing.Color.Transparent;
            this.btnts.Image = ((System.Drawing.Image)(resources.GetObject("btnts.Image")));
            this.btnts.Location = new System.Drawing.Point(139, 72);
            this.btnts.Name = "btnts";
            this.btnts.Size = new System.Drawing.Size(20, 20);
            this.btnts.TabIndex = 34;
            this.toolTip1.SetToolTip(this.btnts, "吐舌:-P");
            this.btnts.UseVisualStyleBackColor = false;
            this.btnts.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnts.Click += new System.EventHandler(this.btnpz_Click);
            this.btnts.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btnbz
            // 
            this.btnbz.BackColor = System.Drawing.Color.Transparent;
            this.btnbz.FlatAppearance.BorderSize = 0;
            this.btnbz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbz.ForeColor = System.Drawing.Color.Transparent;
            this.btnbz.Image = ((System.Drawing.Image)(resources.GetObject("btnbz.Image")));
            this.btnbz.Location = new System.Drawing.Point(171, 72);
            this.btnbz.Name = "btnbz";
            this.btnbz.Size = new System.Drawing.Size(20, 20);
            this.btnbz.TabIndex = 35;
            this.toolTip1.SetToolTip(this.btnbz, "嘴巴被封起来了:-x");
            this.btnbz.UseVisualStyleBackColor = false;
            this.btnbz.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnbz.Click += new System.EventHandler(this.btnbz_Click);
            this.btnbz.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btnhappy
            // 
            this.btnhappy.BackColor = System.Drawing.Color.Transparent;
            this.btnhappy.FlatAppearance.BorderSize = 0;
            this.btnhappy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnhappy.ForeColor = System.Drawing.Color.Transparent;
            this.btnhappy.Image = ((System.Drawing.Image)(resources.GetObject("btnhappy.Image")));
            this.btnhappy.Location = new System.Drawing.Point(203, 72);
            this.btnhappy.Name = "btnhappy";
            this.btnhappy.Size = new System.Drawing.Size(20, 20);
            this.btnhappy.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnhappy, "嘴角上扬的微笑:->");
            this.btnhappy.UseVisualStyleBackColor = false;
            this.btnhappy.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnhappy.Click += new System.EventHandler(this.btnhappy_Click);
            this.btnhappy.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btnglass
            // 
            this.btnglass.BackColor = System.Drawing.Color.Transparent;
            this.btnglass.FlatAppearance.BorderSize = 0;
            this.btnglass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnglass.ForeColor = System.Drawing.Color.Transparent;
            this.btnglass.Image = ((System.Drawing.Image)(resources.GetObject("btnglass.Image")));
            this.btnglass.Location = new System.Drawing.Point(235, 72);
            this.btnglass.Name = "btnglass";
            this.btnglass.Size = new System.Drawing.Size(20, 20);
            this.btnglass.TabIndex = 37;
            this.toolTip1.SetToolTip(this.btnglass, "得意的笑B-)");
            this.btnglass.UseVisualStyleBackColor = false;
            this.btnglass.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnglass.Click += new System.EventHandler(this.btnglass_Click);
            this.btnglass.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // btnchijing
            // 
            this.btnchijing.BackColor = System.Drawing.Color.Transparent;
            this.btnchijing.FlatAppearance.BorderSize = 0;
            this.btnchijing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnchijing.ForeColor = System.Drawing.Color.Transparent;
            this.btnchijing.Image = ((System.Drawing.Image)(resources.GetObject("btnchijing.Image")));
            this.btnchijing.Location = new System.Drawing.Point(267, 72);
            this.btnchijing.Name = "btnchijing";
            this.btnchijing.Size = new System.Drawing.Size(20, 20);
            this.btnchijing.TabIndex = 38;
            this.toolTip1.SetToolTip(this.btnchijing, "吃惊%-)");
            this.btnchijing.UseVisualStyleBackColor = false;
            this.btnchijing.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.btnchijing.Click += new System.EventHandler(this.btnchijing_Click);
            this.btnchijing.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // buttSendNow
            // 
            this.buttSendNow.BackColor = System.Drawing.Color.Transparent;
            this.buttSendNow.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.buttSendNow.Location = new System.Drawing.Point(258, 222);
            this.buttSendNow.Name = "buttSendNow";
            this.buttSendNow.Size = new System.Drawing.Size(75, 28);
            this.buttSendNow.TabIndex = 3;
            this.buttSendNow.Text = "立即发送";
            this.toolTip1.SetToolTip(this.buttSendNow, "点击即可发送短信");
            this.buttSendNow.UseVisualStyleBackColor = false;
            this.buttSendNow.Click += new System.EventHandler(this.buttSendNow_Click);
            // 
            // buttInNum
            // 
            this.buttInNum.BackColor = System.Drawing.Color.Transparent;
            this.buttInNum.Location = new System.Drawing.Point(336, 16);
            this.buttInNum.Name = "buttInNum";
            this.buttInNum.Size = new System.Drawing.Size(86, 30);
            this.buttInNum.TabIndex = 1;
            this.buttInNum.Text = "导入手机号码";
            this.toolTip1.SetToolTip(this.buttInNum, "点击可从文件导入手机号码");
            this.buttInNum.UseVisualStyleBackColor = false;
            this.buttInNum.Click += new System.EventHandler(this.buttInNum_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 230);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "共计:0个字符";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSendMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::albeVel.Properties.Resources.Skin1;
            this.ClientSize = new System.Drawing.Size(434, 260);
            this.Controls.Add(this.buttInNum);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.buttSendNow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnchijing);
            this.Controls.Add(this.btnglass);
            this.Controls.Add(this.btnhappy);
            this.Controls.Add(this.btnbz);
            this.Controls.Add(this.btnts);
            this.Controls.Add(this.btnbs);
            this.Controls.Add(this.btntp);
            this.Controls.Add(this.btncy);
            this.Controls.Add(this.btnwx);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.textBoxcontent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送短信";
            this.Load += new System.EventHandler(this.FormSendMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
