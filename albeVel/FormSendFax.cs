/*
 * Builds and submits one fax job from this dialog. Recipients come from the typed number, name and
 * salutation boxes or from a list filled by a text-file import or the address-book dialog. The
 * content is either an uploaded file or HTML written in the editor. buttSendNow_Click validates
 * the input, screens the content against the filter pattern read in FormSendFax_Load, sets the
 * send-type and time fields, and calls SendFax. SendFax queries the fax web service for routing
 * and account data, checks the account's term and balance, and turns the shared header fields and
 * recipients into one text block for the FaxCreateProgress dialog. After a submit or failure,
 * buttSendNow_Click appends a summary line to a per-user log file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Mail;
using System.Net.Security;

using System.IO;
using System.Text.RegularExpressions;
using System.Xml;


namespace albeVel
{
    public partial class FormSendFax : Form
    {
        //批量发传真
        protected string[][] strInfo;
        //邮箱附件
        protected Attachment Myattachment;
        protected MailMessage message;

        /// <summary>
        /// Prefill values from the constructor: subject, number text, a path to an HTML body file
        /// and a path to an attachment. FormSendFax_Load applies them, and buttSendNow_Click falls
        /// back to strEmailAtt when no file was picked.
        /// </summary>
        public string strSubj = "";
        public string strNum = "";
        public string strEditor = "";
        public string strEmailAtt = "";

        //上传的附件文本文件
        protected string pafileup;

        //手写传真文本文件（仅在临时文件夹下产生，发送完即被删除）
        protected string pafilerich;

        /// <summary>
        /// Web-service proxy shared by every SendFax call; SendFax sets its credentials again
        /// before each use.
        /// </summary>
        private FaxService.FaxService myFS = new FaxService.FaxService();
        /// <summary>
        /// Recipient count worked out inside SendFax. It picks the routing address and is written
        /// into the log line after the call returns, so it holds the last SendFax value.
        /// </summary>
        private int FaxNumbers = 0;

        /// <summary>
        /// Copied from WSSetting once, when the form instance is constructed; later changes to
        /// WSSetting do not reach an open form.
        /// </summary>
        private string rAgent = WSSetting.strWSAgent;
        private string rNum = WSSetting.strUser;
        /// <summary>
        /// Filled by the constructor from the leading digits of rNum and passed to the mail-routing
        /// query.
        /// </summary>
        private string rRegion = "";
        private string rPass = WSSetting.strPassword;
        private int rCode = WSSetting.intCode;
        
        //UserStr属性值的传递
        protected string UserStrP;
        protected string UserstrC;
        protected string UserstrB;
        protected string UserstrSub;
        /// <summary>
        /// Send type and the two send timestamps. buttSendNow_Click sets them just before SendFax,
        /// which copies them into the header; unset values concatenate as empty text.
        /// </summary>
        protected string UserstrSend_P;
        protected string UserstrSend_T;
        protected string UserstrSend_O;
        protected string UserstrRe;
        protected string UserstrRe1_num;
        protected string UserstrRe1_receiver;
        protected string UserstrRe1_salutation;
        /// <summary>
        /// Sound code chosen at the start of buttSendNow_Click and repeated in every recipient's
        /// Sound_txt line.
        /// </summary>
        protected string UserstrRe1_sound;

        //非法
        public string strIllegal = "";

        /// <summary>
        /// Sets up the controls, derives rRegion from the user number and stores the four prefill
        /// arguments; nothing is shown until FormSendFax_Load runs.
        /// </summary>
        public FormSendFax(string strSubj, string strNum, string strEditorPath, string strAttPath)
        {
            InitializeComponent();

            // The second character of rNum picks the prefix length. For example "0201234567" has
            // '2' there and gives "020", while "0571234567" has '7' and gives "0571". int.Parse
            // throws if that character is not a digit, and rNum needs at least four characters for
            // the longer branch.
            if ((int.Parse(rNum.Substring(1, 1))== 1)||(int.Parse(rNum.Substring(1, 1)) == 2))
            {
                rRegion= rNum.Substring(0, 3);
            }
            else
               rRegion = rNum.Substring(0, 4);
            
            this.strNum = strNum;
            this.strSubj = strSubj;
            strEditor = strEditorPath;
            strEmailAtt = strAttPath;
        }

        /// <summary>
        /// Returns a status code: 0 for no numbers or invalid typed numbers, 1 when the account
        /// data is unusable, out of term or short of balance, 2 when the progress dialog reports
        /// OK, 5 on Cancel, and 3 for any other dialog result. The file actually handed to the
        /// dialog comes from the pafileup and pafilerich fields.
        /// </summary>
        protected int SendFax(string filepathname)
        {
            // Credentials are reassigned on every call, so changes in WSSetting's web-service
            // login take effect on the next send.
            myFS.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
            
            //检查账户余额
            object obj = myFS.cGetmail(rAgent, rNum, rRegion, rCode);
            // TransJavaC flattens the service's XML element array into text; the comma-split below
            // needs at least three fields or the indexing throws, which the caller's catch turns
            // into its generic error message.
            string str = TransJavaC(obj);
            
            string[] strArray = str.Split(',');
            string strFax = strArray[2];

            // Sender address formed from the user number and a fixed mail domain.
            string strFrom = rNum + "@faxgate.example";
            // Provisional value; it is overwritten once the recipient count is known.
            string strTo2 = strArray[1];

            // The password, class and business type are fixed per account; only the subject comes
            // from the form.
            UserStrP = rPass; UserstrC = "B"; UserstrB = "albeVel";//营销
            UserstrSub = textBoxSubj.Text;
            UserstrRe = "1";


            // Each header line has the form "Key:#value#\r\n"; for subject "Hello" the line is
            // "Subject:#Hello#\r\n". UserStr joins them in a fixed order, followed later by the
            // recipient lines.
            string useP = "Password:#" + UserStrP + "#\r\n";
            string useC = "Class:#" + UserstrC + "#\r\n";
            string useB = "Business-Type:#" + UserstrB + "#\r\n";
            string useSub = "Subject:#" + UserstrSub + "#\r\n";
            string useSend_P = "Send-Parameter:#" + UserstrSend_P + "#\r\n";
            string useSend_T = "Send-Time:#" + UserstrSend_T + "#\r\n";
            string useSend_O = "Send-OverTime:#" + UserstrSend_O + "#\r\n";
            string useRe = "Resend:#" + UserstrRe + "#\r\n";
            string UserStr = useP + useC + useB + useSub + useSend_P + useSend_T + useSend_O + useRe;
            // Collects one four-line block per recipient, numbered from 1.
            string ResentStr = "";

            // Returns silently; buttSendNow_Click already warns about this case before calling.
            if (textBoxNum.Text == "" && listBoxINputInfo.Items.Count == 0)
            {
                return 0;
            }
            else
            {
                if (textBoxNum.Text != "")
                {
                    // Typed numbers are checked again here. NumsCheck can show its own message
                    // boxes, so a rejection may already have been explained to the user.
                    if (!NumsCheck(textBoxNum.Text) || !NumsSameCheck(textBoxNum.Text))
                    {
                        return 0;
                    }
                }

                // Two service calls: rr1 carries the account fields split below, and info2 is read
                // only for the date in its first ten characters.
                FaxService.OperateResult rr1 = myFS.cTotal(rAgent, rNum, rCode);
                string info1 = rr1.Info;//解析数值
                FaxService.OperateResult rr2 = myFS.cInformation(rAgent, rNum, rCode, 300);
                string info2 = rr2.Info;//传真状态

                // Only a result code of 1 counts as usable account data; anything else ends with
                // the "balance uncertain" warning and code 1.
                if (1 == rr1.resultCode)
                {
                    //解析出账户信息；
                    // Expected layout of info1: [0] balance, [1] start of term, [2] end of term,
                    // [3] state flag where "1" shows the suspension warning but does not stop the
                    // send. Fewer than four fields makes the indexing below throw.
                    string[] strAccount = info1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // Turns a leading "yyyy-MM-dd" into "yyyyMMdd" so it can be compared as text
                    // with the term bounds. This needs info2 to have at least ten characters.
                    string date = info2.Trim().Substring(0, 10).Replace("-", "");
                    // Plain string comparison works here because both sides are eight-digit
                    // yyyyMMdd strings; both bounds are inclusive.
                    if ((date.CompareTo(strAccount[1]) >= 0) && (date.CompareTo(strAccount[2]) <= 0))
                    {
                        if (strAccount[3].Equals("1"))
                            System.Windows.Forms.MessageBox.Show("您目前处于停机状态，请及时缴纳月租费，否则将无法继续发传真！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        //解析到账户余额值

                        //余额
                        double doubleTotal = System.Convert.ToDouble(strAccount[0]);

                        // numsc[0] is the recipient count and numsc[1] counts entries starting
                        // with "00". The balance test below charges 0.3 for each ordinary number
                        // and 4.5 for each "00" number.
                        int[] numsc;
                        if (listBoxINputInfo.Items.Count == 0)
                        {
                            numsc = NumbersCount(textBoxNum.Text);
                            FaxNumbers = numsc[0];
                        }
                        else
                        {
                            // In list mode the counts come from the list items rather than the
                            // number box.
                            numsc=new int[2];
                            FaxNumbers = listBoxINputInfo.Items.Count;
                            numsc[0] = FaxNumbers;
                            // Example: 10 items, 2 of them starting with "00", need (10 - 2) * 0.3
                            // + 2 * 4.5 = 2.4 + 9 = 11.4, so a balance of 11.4 or more passes.
                            for (int i = 0; i < FaxNumbers; i++)
                            {
                                if (listBoxINputInfo.Items[i].ToString().StartsWith("00")) numsc[1] += 1;
                            }
                        }

                        //判断账户余额是否充足
                        //<=0.3*(总个数-10个tel以0开头的号码)+4.5*10个tel以0开头的号码个数(按最大类型提交)

                        if ((FaxNumbers-numsc[1])*0.3+numsc[1]*4.5 <= doubleTotal)
                        {
                            //如果没有批量,单条发送
                            if (listBoxINputInfo.Items.Count == 0)
                            {
                                //临时
                                string[] strNums = textBoxNum.Text.Trim().Split(new char[] { ',','，' }, StringSplitOptions.RemoveEmptyEntries);
                                // Names and salutations are split with the same ASCII and
                                // full-width commas as the numbers, so NumbersCount gives matching
                                // counts for the three arrays.
                                string[] strNames = textBoxName.Text.Trim().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                                string[] strChengs = textBoxCheng.Text.Trim().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);

                                //多发The list of fax recipients
                                ResentStr = "";
                                // Three cases follow. If all counts match, each number gets its
                                // own name and salutation. If only the names match, the name
                                // doubles as salutation. If the name count differs, the number
                                // itself fills both. A blank box counts as 0, so numbers with no
                                // names fall into the last case.
                                if (NumbersCount(textBoxNum.Text)[0] == NumbersCount(textBoxName.Text)[0] && NumbersCount(textBoxNum.Text)[0] == NumbersCount(textBoxCheng.Text)[0])
                                {
                                    for (int i = 0; i < strNums.Length; i++)
                                    {
                                        // Example for the first recipient:
                                        // "Resent1-Fax_num:#0201234567#\r\n", then the Receiver,
                                        // Salutation and Sound_txt lines with the same index.
                                        string ReItem = "Resent" + (i + 1) + "-Fax_num:#" + strNums[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Receiver:#" + strNames[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Salutation:#" + strChengs[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Sound_txt:#" + this.UserstrRe1_sound + "#\r\n";
                                        ResentStr += ReItem;
                                    }
                                }
                                // Names present but salutations missing or uneven: for
                                // "0201234567,0211234567" with names "N1,N2", the salutations
                                // become N1 and N2.
                                if (NumbersCount(textBoxNum.Text)[0] == NumbersCount(textBoxName.Text)[0] && NumbersCount(textBoxNum.Text)[0] != NumbersCount(textBoxCheng.Text)[0])
                                {
                                    for (int i = 0; i < strNums.Length; i++)
                                    {
                                        string ReItem = "Resent" + (i + 1) + "-Fax_num:#" + strNums[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Receiver:#" + strNames[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Salutation:#" + strNames[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Sound_txt:#" + this.UserstrRe1_sound + "#\r\n";
                                        ResentStr += ReItem;
                                    }

                                }
                                // Name count differs, which covers a blank name box: every field
                                // for that recipient repeats the number.
                                if (NumbersCount(textBoxNum.Text)[0] != NumbersCount(textBoxName.Text)[0])
                                {
                                    for (int i = 0; i < strNums.Length; i++)
                                    {
                                        string ReItem = "Resent" + (i + 1) + "-Fax_num:#" + strNums[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Receiver:#" + strNums[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Salutation:#" + strNums[i] + "#\r\n";
                                        ReItem += "Resent" + (i + 1) + "-Sound_txt:#" + this.UserstrRe1_sound + "#\r\n";
                                        ResentStr += ReItem;
                                    }
                                }

                            }
                            else
                            {
                                //批量
                                ResentStr = "";
                                // List items hold fields separated by three spaces; empty pieces
                                // are dropped. Field 0 is sent as the number, field 1 as receiver,
                                // field 2 as salutation, and any missing field falls back to field
                                // 0.
                                for (int i = 0; i < listBoxINputInfo.Items.Count; i++)
                                {
                                    // Example: "0201234567   N1   " splits to two fields, giving
                                    // receiver N1 and salutation 0201234567.
                                    string item = listBoxINputInfo.Items[i].ToString();
                                    string[] itemFields = item.Split(new string[] { "   " }, StringSplitOptions.RemoveEmptyEntries);
                                    int j = 0;
                                    string ReItem = "Resent" + (i + 1) + "-Fax_num:#" + itemFields[j] + "#\r\n";
                                    j++;
                                    if (j < itemFields.Length)
                                    {
                                        ReItem += "Resent" + (i + 1) + "-Receiver:#" + itemFields[j] + "#\r\n";
                                    }
                                    else
                                    {
                                        ReItem += "Resent" + (i + 1) + "-Receiver:#" + itemFields[0] + "#\r\n";
                                    }
                                    j++;
                                    if (j < itemFields.Length)
                                    {
                                        ReItem += "Resent" + (i + 1) + "-Salutation:#" + itemFields[j] + "#\r\n";
                                    }
                                    else
                                    {
                                        ReItem += "Resent" + (i + 1) + "-Salutation:#" + itemFields[0] + "#\r\n";
                                    }

                                    ReItem += "Resent" + (i + 1) + "-Sound_txt:#" + this.UserstrRe1_sound + "#\r\n";
                                    ResentStr += ReItem;
                                }

                            }


                            // Header lines first, then all recipient blocks; this one string
                            // carries the whole job description.
                            string ReStr = UserStr + ResentStr;

                            // More than five recipients use the second address from the routing
                            // data, five or fewer use the first.
                            if (FaxNumbers > 5) strTo2 = strArray[1]; else strTo2 = strArray[0];
                            //便于用户选择
                            FaxInvoke.FaxCreateProgress FCP = new FaxInvoke.FaxCreateProgress(strFax, strFrom, strTo2, rNum, ReStr, rPass, pafileup, pafilerich);

                            // The modal progress dialog does the actual submission; its
                            // DialogResult is the only outcome SendFax sees.
                            DialogResult result = FCP.ShowDialog();
                            if(result == DialogResult.OK)
                            {
                                System.Windows.Forms.MessageBox.Show("恭喜,您的传真已经成功提交给服务器！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return 2;//提交成功
                            }
                            else if (result == DialogResult.Cancel)
                            {
                                System.Windows.Forms.MessageBox.Show("用户取消发送传真。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return 5;//取消提交
                            }
                            else
                            {
                                // Abort shows a network warning; every other result besides OK and
                                // Cancel returns 3 without a message, and the caller logs it as a
                                // failed submit.
                                if (result == DialogResult.Abort)
                                {
                                    System.Windows.Forms.MessageBox.Show("很抱歉,传真发送失败,请检查网络连接！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                return 3;//超时异常
                            }

                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("账户余额不足，不能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return 1;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("账户未在期限内，不能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 1;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("账户余额不确定，未能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 1;
                }
            }
        }

        /// <summary>
        /// Returns "" for null input or on any exception. Otherwise obj is taken as an array of
        /// XmlElement; elements from index 6 on are kept, each has a short prefix cut off, and the
        /// texts are joined with CRLF.
        /// </summary>
        protected string TransJavaC(object obj)
        {
            if (obj != null)
            {
                try
                {
                    XmlElement element = null;
                    string text = null;
                    string result = "";
                    Array array1 = (Array)obj;
                    // n is the last index; for each element, k = n - i counts the elements after
                    // it, and the prefix removed is as long as k's decimal digits.
                    int n = array1.Length - 1;
                    for (int i = 6; i <= n; i++)
                    {
                        // Example with 9 elements (n = 8): i = 6 gives k = 2 and removes 1
                        // character, and i = 8 gives k = 0 and also removes 1. With 17 elements, i
                        // = 6 gives k = 10 and removes 2.
                        element = (XmlElement)array1.GetValue(i);
                        text = element.InnerText;
                        int k = n - i;
                        string kk = k.ToString();
                        text = text.Remove(0, kk.Length);
                        result = result + text + "\r\n";//批量上传逐行转移
                    }
                    // Drops the final CRLF. With fewer than seven elements the result is still "",
                    // LastIndexOf returns -1, Remove throws, and the catch returns "".
                    result = result.Remove(result.LastIndexOf("\r\n"), 2);
                    return result;
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns a two-element array: [0] the number of comma-separated entries (ASCII or
        /// full-width commas, empty pieces dropped) and [1] how many of them start with "00".
        /// </summary>
        protected  int[] NumbersCount(string str)
        {
            int[] nCounts = new int[2] { 0, 0 };
            string[] strCount = null;

            if (str == "")
            {
                return nCounts;
            }
            if (str != "")
            {
                // Example: "0201234567，0085212345678" gives {2, 1}. Entries are not trimmed, so "
                // 0085..." after a comma is not counted as a "00" entry. Whitespace-only input
                // trims to "" and gives {0, 0}.
                strCount = str.Trim().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                int count = strCount.Length;
                nCounts[0] = count;
                for (int i = 0; i < count; i++)
                {
                    if (strCount[i].StartsWith("00")) nCounts[1] += 1;
                }
            }
            else nCounts[0] = 0;
            return nCounts;
        }

        #region//控件

        /// <summary>
        /// Picks a file to upload. The extension is checked against the allowed list, .txt files
        /// are scanned with the filter pattern, and the size must be at most 1,500,000 bytes.
        /// Rejected files clear the shown name and pafileup.
        /// </summary>
        private void radioButtUpLoadFax_Click(object sender, EventArgs e)
        {
            // Switches to upload mode before the dialog opens, so the editor stays disabled even
            // if the user cancels.
            editorWriteFax.Enabled = false;
            textBoxUpload.Enabled = true;

            // The dialog accepts any file; the extension check below is what limits the types.
            openFileDialogUpAtt.Filter = "All files (*.*)|*.*";

            if (openFileDialogUpAtt.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // pafileup is set before validation; each rejection branch resets it to "" so
                    // buttSendNow_Click will not send a rejected file.
                    pafileup = openFileDialogUpAtt.FileName;

                    FileInfo fileaup = new FileInfo(pafileup);
                    string fname = fileaup.Name;
                    textBoxUpload.Text = fname;

                    string f = fname.ToLower();

                    if (f.EndsWith(".doc") || f.EndsWith(".rtf") || f.EndsWith(".txt") || f.EndsWith(".wps") || f.EndsWith(".jpg") || f.EndsWith(".jpeg") || f.EndsWith(".bmp") || f.EndsWith(".pdf") || f.EndsWith(".tif") || f.EndsWith(".tiff") || f.EndsWith(".ppt") || f.EndsWith(".png") || f.EndsWith(".xls") || f.EndsWith(".htm") || f.EndsWith(".html") || f.EndsWith(".gif") || f.EndsWith(".wmf") || f.EndsWith(".emf"))
                    {
                        //对一些特殊的txt进行特定的过滤；
                        if (f.EndsWith(".txt"))
                        {
                            // The filter text from FormSendFax_Load is used as a regular
                            // expression, with pattern whitespace ignored; more than 50 matches
                            // rejects the file.
                            Regex r = new Regex(strIllegal, RegexOptions.IgnorePatternWhitespace);
                            // Read as code page 936 unless a byte-order mark says otherwise, the
                            // same encoding used for the filter file and the editor files.
                            StreamReader strReader = new StreamReader(pafileup, Encoding.GetEncoding(936), true);
                            string str = strReader.ReadToEnd();
                            strReader.Close();

                            MatchCollection ms = r.Matches(str);

                            if (ms.Count > 50)
                            {
                                System.Windows.Forms.MessageBox.Show("对不起，您的文件含有太多的非法字段，不能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                textBoxUpload.Text = "";
                                pafileup = "";
                                return;
                            }
                        }

                        //如果文件太大，限制文件大小
                        long filelength = fileaup.Length;

                        // The limit is 1,500,000 bytes, and it is checked after the text scan, so
                        // a large .txt is read in full first.
                        if (filelength > 1500000L)
                        {
                            System.Windows.Forms.MessageBox.Show("对不起，传真文件不能超过1.5 MB,请重传!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            textBoxUpload.Text = "";
                            pafileup = "";
                        }

                        if (null == textBoxUpload.Text)
                        {
                            System.Windows.Forms.MessageBox.Show("请重新上传文件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("对不起，您上传的文件类型不符合要求！请重传！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        textBoxUpload.Text = "";
                        pafileup = "";
                    }
                }
                catch
                {
                    // Any I/O or regex failure ends up here; only a message is shown.
                    System.Windows.Forms.MessageBox.Show("对不起，不能打开该文档！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Writes the editor's HTML to the given path, overwriting any existing file, in code page
        /// 936; the send path then converts this file to .doc.
        /// </summary>
        private void SaveFile(string strBuffPath)
        {
            using (StreamWriter sw = new StreamWriter(strBuffPath, false, Encoding.GetEncoding(936)))
            {
                sw.Write(editorWriteFax.DocumentText);
                sw.Close();
            }
        }

        private void buttSendNow_Click(object sender, EventArgs e)
        {
            // taskinfor holds the typed number count. The chain below maps the six voice radio
            // buttons to sound codes, falling back to CN3 when none is checked. It runs even when
            // checkBoxVoice is off, so the hidden group's state still decides the code.
            int taskinfor = 0;
            //语音UserstrRe1_sound

            if (skinRadioButton1.Checked) UserstrRe1_sound = "CN1";
            else if (skinRadioButton2.Checked) UserstrRe1_sound = "EN1";
            else if (skinRadioButton3.Checked) UserstrRe1_sound = "CN2";
            else if (skinRadioButton4.Checked) UserstrRe1_sound = "EN2";
            else if (skinRadioButton5.Checked) UserstrRe1_sound = "CN3";
            else if (skinRadioButton6.Checked) UserstrRe1_sound = "DY";
            else UserstrRe1_sound = "CN3";

            // Every early return below resets the cursor itself, because the final reset after the
            // try is skipped by return.
            this.Cursor = Cursors.WaitCursor;

            // Any exception in the send path, including one from SendFax or file handling, shows
            // one generic retry message.
            try
            {               
                //发送时间

                string sendtime = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss");


                // Same test SendFax makes; checking it here lets the user see a message before any
                // service call.
                if (textBoxNum.Text == "" && listBoxINputInfo.Items.Count == 0)
                {
                    MessageBox.Show("没有传真号码，不能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Typed mode only; list entries were already checked when they were imported.
                if (listBoxINputInfo.Items.Count == 0)
                {
                    if ("" == textBoxNum.Text)
                    {
                        MessageBox.Show("不能发送，没有传真号码！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if(!NumsCheck(textBoxNum.Text) || !NumsSameCheck(textBoxNum.Text))
                    {
                        // NumsSameCheck is run again only to choose the message. NumsCheck may
                        // already have shown a more specific one.
                        if (!NumsSameCheck(textBoxNum.Text))
                            MessageBox.Show("对不起，不能发送，传真号码有重复！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("对不起，不能发送，传真号码格式有误！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Counts use NumbersCount, so they match the way SendFax later splits the
                    // three boxes.
                    int[] numsc = NumbersCount(textBoxNum.Text);
                    taskinfor = numsc[0];

                    int[] numscn = NumbersCount(textBoxName.Text);
                    int numnamec = numscn[0];

                    int[] numsccg = NumbersCount(textBoxCheng.Text);
                    int numchengc = numsccg[0];

                    // A blank name or salutation box is allowed. A non-blank one must have exactly
                    // as many entries as numbers: 3 numbers with 2 names is rejected, and 3
                    // numbers with no names passes.
                    if (numnamec != 0)
                    {
                        if(taskinfor!=numnamec)
                        {
                            MessageBox.Show("不能发送，传真号码个数和姓名个数不符！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    if (numchengc != 0)
                    {
                        if (taskinfor != numchengc)
                        {
                            MessageBox.Show("不能发送，传真号码个数和称呼个数不符！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }

                }
                //通过文件进行发送
                if (radioButtUpLoadFax.Checked)
                {
                    // With no picked file, the attachment path from the constructor is used. It
                    // gets the same extension and size checks as the upload click handler before
                    // it becomes pafileup.
                    if (pafileup == null || "" == pafileup)
                    {
                        if (strEmailAtt == null || "" == strEmailAtt)
                        {
                            MessageBox.Show("上传文件不正确，请您重新上传！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        FileInfo fileaup = new FileInfo(strEmailAtt);
                        string f = strEmailAtt.ToLower();

                        if (!(f.EndsWith(".doc") || f.EndsWith(".rtf") || f.EndsWith(".txt") || f.EndsWith(".wps") || f.EndsWith(".jpg") || f.EndsWith(".jpeg") || f.EndsWith(".bmp") || f.EndsWith(".pdf") || f.EndsWith(".tif") || f.EndsWith(".tiff") || f.EndsWith(".ppt") || f.EndsWith(".png") || f.EndsWith(".xls") || f.EndsWith(".htm") || f.EndsWith(".html") || f.EndsWith(".gif") || f.EndsWith(".wmf") || f.EndsWith(".emf")))
                        {
                            MessageBox.Show("上传文件类型不正确，请您重新上传！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        //如果文件太大，限制文件大小
                        long filelength = fileaup.Length;

                        // The 1,500,000-byte limit matches the one in the upload click handler.
                        if (filelength > 1500000L)
                        {
                            System.Windows.Forms.MessageBox.Show("对不起，传真文件不能超过1.5 MB,请重传!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            textBoxUpload.Text = "";
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // From here on the constructor's attachment is treated exactly like a
                        // picked upload.
                        pafileup = strEmailAtt;
                    }

                    // Catches a path that was valid when picked but has since moved or been
                    // deleted.
                    if (!File.Exists(pafileup))
                    {
                        MessageBox.Show("上传文件路径不正确，请您重新上传！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    string strContent = "";
                    // Only .txt, .doc and .wps content is scanned. For other types strContent stays
                    // "", so the filter finds no matches.
                    if (pafileup.ToLower().EndsWith(".txt"))
                    {
                        StreamReader strReader = new StreamReader(pafileup, Encoding.GetEncoding(936), true);
                        strContent = strReader.ReadToEnd();
                        strReader.Close();
                    }
                    //Word、Wps
                    if (pafileup.ToLower().EndsWith(".doc")) strContent = HtmlToDoc.WordText(pafileup);
                    // .doc and .wps content is read as text through HtmlToDoc.WordText so the
                    // filter can scan it.
                    if (pafileup.ToLower().EndsWith(".wps")) strContent = HtmlToDoc.WordText(pafileup);


                    // The regex is rebuilt from strIllegal on every send, the same way as in the
                    // upload handler and the editor branch.
                    Regex r = new Regex(strIllegal, RegexOptions.IgnorePatternWhitespace);
                    MatchCollection ms = r.Matches(strContent);

                    if (ms.Count > 50)
                    {
                        MessageBox.Show("对不起，您的文件含有太多的非法字段，不能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        textBoxUpload.Text = "";
                        pafileup = "";
                        this.Cursor = Cursors.Default;
                        return;
                    }


                    // Send type: "TXT" for .txt, .doc, .wps and .rtf, "IMG" for every other
                    // allowed extension.
                    string strFile = pafileup.ToLower();
                    //发送的类型
                    if (strFile.EndsWith(".txt") || strFile.EndsWith(".doc") || strFile.EndsWith(".wps") || strFile.EndsWith(".rtf"))
                        UserstrSend_P = "TXT";
                    else UserstrSend_P = "IMG";

                    //发送时间
                    UserstrSend_T = sendtime;
                    // Both send-time header fields get the same timestamp; SendFax reads them from
                    // these fields.
                    UserstrSend_O = sendtime;

                    // SendFax also fills UserstrSub and FaxNumbers, which the log line below
                    // reads.
                    int nResult = SendFax(pafileup);

                    //写入(如果没有传真号码的情况下，不能写入)

                    if (nResult == 2 || nResult == 3)
                    {
                        // Only a completed submit (2) or a failed one (3) is logged; cancel,
                        // balance and validation outcomes are not.
                        string strSendState = "";
                        if (nResult == 2) strSendState = "提交成功！";
                        if (nResult == 3) strSendState = "提交失败！";


                        // The summary uses the typed boxes as they are, or at most the first six
                        // list items with "等" appended when there are more; for 8 items, six are
                        // listed and then the suffix.
                        string strNums = "";
                        string strNames = "";
                        if (listBoxINputInfo.Items.Count == 0)
                        {
                            strNums = textBoxNum.Text.Trim();
                            strNames = textBoxName.Text.Trim();
                        }
                        else
                        {
                            string[] itemFields = null; 
                            int maxbcount = 6;
                            if (listBoxINputInfo.Items.Count <= 6)
                                maxbcount = listBoxINputInfo.Items.Count;

                            for (int xi = 0; xi < maxbcount; xi++)
                            {
                                string item = listBoxINputInfo.Items[xi].ToString();
                                // Split keeps empty pieces here, so imported items ending in three
                                // spaces add an empty name piece, which shows up as an extra space
                                // in strNames.
                                itemFields = item.Split(new string[] { "   " }, StringSplitOptions.None);
                                strNums = strNums + itemFields[0] + ",";
                                for (int xj = 1; xj < itemFields.Length; xj++)
                                {
                                    strNames = strNames + itemFields[xj] + " ";
                                }
                                strNames +=",";
                            }
                            if (listBoxINputInfo.Items.Count > 6)
                            {
                                strNums += "等";
                                strNames += "等";
                            }
                        }

                        //写入
                        FileInfo fileaup = new FileInfo(pafileup);
                        string fname = fileaup.Name;
                        string filelength = fileaup.Length.ToString() + "B";

                        // One log line per send, '#'-separated: numbers, names, subject, send
                        // time, file name, recipient count, status text, then CRLF.
                        string strFAXInfo = strNums + "#" + strNames + "#" + UserstrSub + "#" + sendtime + "#" + fname + "#" + FaxNumbers.ToString() + "#" + strSendState + "\r\n";
                        // The log file name is the user id followed by a fixed suffix, inside the
                        // fax data folder; AppendAllText creates the file if it is missing.
                        string strpathall = galveLixSetting.strFileFaxPath + WSSetting.strUser + "FaxSend.txt";
                        File.AppendAllText(strpathall, strFAXInfo);

                        //是否保存样本
                        //先保存到备份文件夹
                        if (checkBoxSaved.Checked)
                        {
                            // Keeps a copy in the sent folder, overwriting a same-named file; the
                            // copy is skipped when the upload already is that file.
                            string strSavedName = galveLixSetting.strFileFaxSendedPath + fname;
                            if(!pafileup.Equals(strSavedName))
                                File.Copy(pafileup, strSavedName,true);
                        }


                        // On failure the form stays open with its input, so the user can retry.
                        if (nResult == 2)
                        {
                            this.Close();
                        }

                    }
                    this.Cursor = Cursors.Default;
                }
                //手工撰写Faxbutton
                else if (!radioButtUpLoadFax.Checked)
                {
                    //用户撰写
                    Regex r = new Regex(strIllegal, RegexOptions.IgnorePatternWhitespace);
                    // The raw HTML of the editor is scanned, so markup text counts toward the
                    // 50-match limit as well as the visible words.
                    MatchCollection ms = r.Matches(editorWriteFax.DocumentText);

                    if (ms.Count > 50)
                    {
                        MessageBox.Show("对不起，您的文件含有太多的非法字段，不能发送！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Base name from the timestamp: "yyyy-MM-dd HH:mm:ss" loses its colons and
                    // space, which gives "yyyy-MM-ddHHmmss", and the user id is appended.
                    string fname = sendtime.Replace(":", "");
                    fname = fname.Replace(" ", "");
                    fname += WSSetting.strUser;

                    // pafilerich has no extension; the .html and .doc files are both named from
                    // it.
                    pafilerich = galveLixSetting.strFileFaxSendedPath + fname;

                    SaveFile(pafilerich + ".html");
                    // Converts the saved HTML into the .doc file whose size is checked and which
                    // is sent.
                    HtmlToDoc.HtmltoDoc(pafilerich + ".html", pafilerich + ".doc");

                    FileInfo filesave = new FileInfo(pafilerich + ".doc");
                    // The 1,500,000-byte limit is applied to the converted .doc, not to the HTML.
                    long filelength = filesave.Length;

                    if (filelength > 1500000L)
                    {
                        System.Windows.Forms.MessageBox.Show("对不起，手写传真文件不能超过1.5 MB,请您修改!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    // Blocks the UI thread for 500 ms before the send starts.
                    Thread.Sleep(500);
                    //发送的类型
                    UserstrSend_P = "TXT";
                    //发送时间
                    UserstrSend_T = sendtime;
                    UserstrSend_O = sendtime;

                    // SendFax fills FaxNumbers and UserstrSub for the log line, as in the upload
                    // branch.
                    int nResult = SendFax(pafilerich);

                    //写入(如果没有传真号码的情况下，不能写入)

                    if (nResult == 2 || nResult == 3)
                    {
                        string strSendState = "";
                        if (nResult == 2) strSendState = "提交成功！";
                        if (nResult == 3) strSendState = "提交失败！";


                        string strNums = "";
                        string strNames = "";
                        if (listBoxINputInfo.Items.Count == 0)
                        {
                            strNums = textBoxNum.Text.Trim();
                            strNames = textBoxName.Text.Trim();
                        }
                        else
                        {
                            string[] itemFields = null; 
                            int maxbcount = 6;
                            if (listBoxINputInfo.Items.Count <= 6)
                                maxbcount = listBoxINputInfo.Items.Count;

                            for (int xi = 0; xi < maxbcount; xi++)
                            {
                                string item = listBoxINputInfo.Items[xi].ToString();
                                itemFields = item.Split(new string[] { "   " }, StringSplitOptions.None);
                                strNums = strNums + itemFields[0] + ",";
                                for (int xj = 1; xj < itemFields.Length; xj++)
                                {
                                    strNames = strNames + itemFields[xj] + " ";
                                }
                                strNames += ",";
                            }
                            if (listBoxINputInfo.Items.Count > 6)
                            {
                                strNums += "等";
                                strNames += "等";
                            }
                        }

                        // Here the file name field is the extensionless base name built from the
                        // timestamp.
                        string strFAXInfo = strNums + "#" + strNames + "#" + UserstrSub + "#" + sendtime + "#" + fname + "#" + FaxNumbers.ToString() + "#" + strSendState + "\r\n";
                        string strpathall = galveLixSetting.strFileFaxPath + WSSetting.strUser + "FaxSend.txt";
                        File.AppendAllText(strpathall, strFAXInfo);
                        // Only the .doc is removed, after logging; the .html from SaveFile stays
                        // in the sent folder. Outcomes other than 2 or 3 skip this block and keep
                        // the .doc.
                        File.Delete(pafilerich + ".doc");

                        if (nResult == 2)
                        {
                            this.Close();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("发送传真遇到问题，请您梢后再试！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            this.Cursor = Cursors.Default;
        }    

        //检查传真号码是否全部是数字和横线
        public bool NumsCheck(string strNumbers)
        {
            // Rules for each comma-separated entry: only digits and '-', at least 7 characters
            // after trimming, at most one '-', not at the end, and not in the first seven
            // positions. Example: "020-1234567" fails (dash at index 3), and "0201234567-8"
            // passes.
            bool checkInfo = false;

            // Null or empty input fails without a message; bad characters also fail silently,
            // while the length and dash rules show their own messages.
            if (null == strNumbers || "" == strNumbers)
                return false;
            else
            {
                try
                {
                    char[] c = new char[2] { ',','，'};
                    string[] strArray = null;
                    strArray = strNumbers.Trim().Split(c, StringSplitOptions.RemoveEmptyEntries);

                    int num = 0;

                    for(int i=0;i<strArray.Length;i++)
                    {
                        for (int j = 0; j < strArray[i].Trim().Length; j++)
                        {
                            char[] ch1 = strArray[i].Trim().ToCharArray();
                            if (!Char.IsDigit(ch1[j]) && !ch1[j].Equals('-'))
                            {
                                return false;
                            }
                        }
                        if (strArray[i].Trim().Length < 7)
                        {
                            MessageBox.Show(strArray[i]+ "号码位数不对，请检查是否没有区号！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        if (strArray[i].Trim().Contains("-"))
                        {
                            if (strArray[i].Trim().EndsWith("-"))
                            {
                                MessageBox.Show(strArray[i] + "号码不符合规则！\"-\"不能位于末位！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                            if (strArray[i].Trim().Split(new char[] { '-' }).Length != 2)
                            {
                                MessageBox.Show(strArray[i] + "号码不符合规则！请检查\"-\"是否多余！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                            if (strArray[i].Trim().Split(new char[] { '-' }).Length==2)
                            {
                                char[] ch1 = strArray[i].Trim().ToCharArray();       
                                // A single dash is accepted only from index 7 on, so at least
                                // seven characters must come before it.
                                if (ch1[0].Equals('-') || ch1[1].Equals('-') || ch1[2].Equals('-') || ch1[3].Equals('-') || ch1[4].Equals('-') || ch1[5].Equals('-') || ch1[6].Equals('-'))
                                {
                                    MessageBox.Show(strArray[i] + ",\"-\"只能出现在分机号之前！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                        }
                        num++;
                    }

                    checkInfo = true;
                }
                catch
                {
                    // Any exception also shows a message, and checkInfo stays false.
                    MessageBox.Show("对不起，传真号码未能通过检查！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return checkInfo;
            }
        }

        //检查号码中有无重复
        private bool NumsSameCheck(string strNumbers)
        {
            // Compares every pair of trimmed entries and returns false at the first equal pair:
            // "0201234567, 0201234567" fails. An exception, such as null input, also gives false.
            bool checkInfo = false;
            try
            {
                char[] c = new char[2] { ',', '，' };
                string[] strArray = null;
                strArray = strNumbers.Trim().Split(c, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < strArray.Length; i++)
                {
                    for(int j=i+1;j<strArray.Length;j++)
                    {
                        if (strArray[i].Trim().Equals(strArray[j].Trim()))
                        {
                            return false;
                        }
                    }
                }
                
                checkInfo = true;
            }
            catch
            {
            }
            return checkInfo;
        }

        /// <summary>
        /// Opens the address-book picker and fills the list with its rows after removing repeated
        /// numbers; this switches the form into list mode.
        /// </summary>
        private void buttInNum_Click(object sender, EventArgs e)
        {
            Dictionary.DictionaryItemSelect DIS = new Dictionary.DictionaryItemSelect();
            DIS.ShowDialog();
            // strItemInfo is a plain field and stays readable after the dialog is disposed.
            DIS.Dispose();
            if (DIS.strItemInfo == null) return;
            // A non-empty selection hides the typed boxes and their buttons; the send code then
            // takes its recipients from the list.
            if (DIS.strItemInfo.GetLength(0) != 0)
            {
                listBoxINputInfo.Visible = true;
                listBoxINputInfo.Items.Clear();
                textBoxCheng.Visible = false;
                textBoxName.Visible = false;
                textBoxNum.Visible = false;

                skinButtWriteName.Visible = false;
                skinButtWriteCheng.Visible = false;

                labelNameAlternate.Visible = false;
                labelNumAlternate.Visible = false;
            }
            // strInfo is replaced even by an empty selection, and the typed number and name boxes
            // are cleared in both cases.
            strInfo = DIS.strItemInfo;
            textBoxNum.Text = "";
            textBoxName.Text = "";

            //处理重复
            string vStr = "";
            // Repeats are searched in column 1. In each group returned, entries after index 0 are
            // row indices of later copies; those rows are blanked in columns 0 and 1, and the
            // first copy is kept.
            int colCount = 1;
            if (strInfo != null && strInfo.GetLength(0) != 0)
            {
                int[][] rep = DictinaryIO.FaxNumCheckRepeat(strInfo, colCount);
                if (rep.Length != 0)
                {
                    int count = rep.Length;
                    for (int i = 0; i < count; i++)
                    {
                        for (int j = 1; j < rep[i].Length; j++)
                        {
                            strInfo[rep[i][j]][colCount] = "";
                            strInfo[rep[i][j]][colCount - 1] = "";
                        }
                    }
                    listBoxINputInfo.BeginUpdate();
                    for (int i = 0; i < strInfo.Length; i++)
                    {
                        // List items show column 1 first and then column 0, three spaces apart;
                        // SendFax treats the first field as the fax number.
                        vStr = strInfo[i][1] + "   " + strInfo[i][0];
                        // A blanked row turns into "   ", which is empty once the spaces are
                        // removed, so it is skipped.
                        if (vStr.Replace("   ", "") != "")
                            listBoxINputInfo.Items.Add(vStr);
                    }
                    listBoxINputInfo.EndUpdate();

                    // Reports the rows selected, the number of repeat groups and the items
                    // actually listed. Unlike the text import, this path does not cap the list at
                    // 200.
                    MessageBox.Show("您选择了" + strInfo.Length + "个号码，有" + rep.Length + "组重复号码，成功导入" + listBoxINputInfo.Items.Count + "个！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    listBoxINputInfo.BeginUpdate();
                    for (int i = 0; i < strInfo.Length; i++)
                    {
                        vStr = strInfo[i][1] + "   " + strInfo[i][0];
                        listBoxINputInfo.Items.Add(vStr);
                    }
                    listBoxINputInfo.EndUpdate();
                    MessageBox.Show("您选择了" + strInfo.Length + "个号码，全部成功导入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        //txt批量
        private void buttFromTxt_Click(object sender, EventArgs e)
        {
            // Limits the dialog to .txt files and clears the last chosen name, which the upload
            // handler may have left.
            openFileDialogUpAtt.Filter = "文本文件(;*.txt)|*.txt";
            openFileDialogUpAtt.FileName = "";
            try
            {
                if (openFileDialogUpAtt.ShowDialog() == DialogResult.OK)
                {
                    // List mode is switched on as soon as a file is chosen, even if its content is
                    // later rejected.
                    listBoxINputInfo.Visible = true;
                    listBoxINputInfo.Items.Clear();
                    textBoxCheng.Visible = false;
                    textBoxName.Visible = false;
                    textBoxNum.Visible = false;

                    skinButtWriteName.Visible = false;
                    skinButtWriteCheng.Visible = false;

                    labelNameAlternate.Visible = false;
                    labelNumAlternate.Visible = false;

                    string pathfromtxt = "";
                    string vStrAll = "";

                    pathfromtxt = openFileDialogUpAtt.FileName;
                    if (pathfromtxt != "")
                    {
                        // Read as code page 936 unless a byte-order mark says otherwise.
                        StreamReader strReader = new StreamReader(pathfromtxt, Encoding.GetEncoding(936), true);
                        vStrAll = strReader.ReadToEnd();
                        strReader.Close();

                        //判断字符串
                        if(String.IsNullOrEmpty(vStrAll))
                        {
                            MessageBox.Show("文件内容为空，请您重传！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        

                        // Splitting on both CR and LF with empty pieces removed drops blank lines,
                        // so each remaining entry is one non-blank line.
                        string[] strInfoAll = vStrAll.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strInfoAll.Length == 0 || strInfoAll.GetLength(0) == 0)
                        {
                            MessageBox.Show("文件内容为空，请您重传！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        string[] strInfoCheck = null;
                        //过滤一些内容
                        int flagnum = 0;

                        // Each line is trimmed and split into up to three fields: number, name,
                        // salutation. Failing lines are blanked, and NumsCheck may show a message
                        // for each bad line.
                        for (int ik = 0; ik < strInfoAll.Length; ik++)
                        {
                            strInfoAll[ik] = strInfoAll[ik].Trim();
                            strInfoCheck = strInfoAll[ik].Split(new char[] { ',','，' }, StringSplitOptions.RemoveEmptyEntries);
                            // A line is dropped when it has more than 3 fields or its first field
                            // fails NumsCheck. A line that becomes empty after Trim is skipped; the
                            // join below drops it.
                            if (strInfoCheck.Length == 0) continue;
                            if (strInfoCheck.Length > 3) strInfoAll[ik] = "";
                            if (!NumsCheck(strInfoCheck[0])) strInfoAll[ik] = "";

                            // A 7- or 8-character first field that does not start with 0 is taken
                            // as lacking an area code. Example: "12345678" is blanked and adds 1
                            // to flagnum.
                            if (((strInfoCheck[0].Length == 7) || (strInfoCheck[0].Length == 8))&&(!strInfoCheck[0].StartsWith("0")))
                            {
                                strInfoAll[ik] = "";
                                flagnum++;
                            }
                        }
                        // Joining with '|' and splitting again with empty pieces removed drops the
                        // blanked lines and compacts the array.
                        string strInfoAllresult = String.Join("|", strInfoAll);
                        string[] strInfoAllresularray = strInfoAllresult.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        //清除一些不符合内容的
                        strInfo = new string[strInfoAllresularray.Length][];
                        for (int ik = 0; ik < strInfoAllresularray.Length; ik++)
                        {
                            if (strInfoAllresularray[ik] != "")
                            {

                                strInfoCheck = strInfoAllresularray[ik].Split(new char[] { ',','，' }, StringSplitOptions.RemoveEmptyEntries);
                                strInfo[ik] = new string[strInfoCheck.Length];
                                for (int yk = 0; yk < strInfoCheck.Length; yk++)
                                {
                                    strInfo[ik][yk] = strInfoCheck[yk];
                                }
                            }
                        }

                        //处理重复
                        string vStr = "";
                        // Repeats are searched in column 0 here. Every later copy has all of its
                        // fields blanked, and the first copy is kept.
                        int[][] rep = DictinaryIO.FaxNumCheckRepeat(strInfo, 0);
                        if (rep.Length != 0)
                        {
                            int count = rep.Length;
                            for (int i = 0; i < count; i++)
                            {
                                for (int j = 1; j < rep[i].Length; j++)
                                {
                                    for (int jin = 0; jin < strInfo[rep[i][j]].Length; jin++)
                                    {
                                        strInfo[rep[i][j]][jin] = "";
                                    }
                                }
                            }
                            listBoxINputInfo.BeginUpdate();
                            for (int i = 0; i < strInfo.Length; i++)
                            {
                                // Rows blanked as repeats have an empty first field and are
                                // skipped.
                                if (strInfo[i][0] != "")
                                {
                                    vStr = "";
                                    for(int j=0;j < strInfo[i].Length;j++)
                                    {
                                        // Each field is followed by three spaces, so items end
                                        // with a separator and SendFax splits them back with empty
                                        // pieces dropped.
                                        vStr += strInfo[i][j] + "   ";
                                    }
                                    // At most 200 items are listed; lines beyond that are dropped.
                                    if (listBoxINputInfo.Items.Count < 200)
                                        listBoxINputInfo.Items.Add(vStr);
                                }
                            }
                            listBoxINputInfo.EndUpdate();

                            
                            // strInfoAll.Length still counts every non-blank line, rejected ones
                            // included, so the "detected" number can exceed what was kept.
                            if(flagnum==0 && strInfoAllresularray.Length!=0) 
                                MessageBox.Show("检测到" + strInfoAll.Length + "个号码，有" + rep.Length + "组重复号码，成功导入" + listBoxINputInfo.Items.Count + "个！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else if(strInfoAllresularray.Length!= 0)
                                MessageBox.Show("检测到" + strInfoAll.Length + "个号码，有" + rep.Length + "组重复号码，有"+ flagnum.ToString()
                                + "个号码没有区号码,成功导入" + listBoxINputInfo.Items.Count + "个！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                            {
                                // Reached when no line survived the filtering.
                                MessageBox.Show("txt文件中含有不合规则的字符，请您检查！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                
                            }
                        }
                        else
                        {
                            listBoxINputInfo.BeginUpdate();

                            for (int i = 0; i < strInfo.Length; i++)
                            {
                                vStr = "";
                                for (int j = 0; j < strInfo[i].Length; j++)
                                {
                                    vStr += strInfo[i][j] + "   ";
                                }
                                // The same 200-item cap applies when there were no repeats.
                                if (listBoxINputInfo.Items.Count < 200) listBoxINputInfo.Items.Add(vStr);
                            }
                            listBoxINputInfo.EndUpdate();

                            if (flagnum == 0 && strInfoAllresularray.Length != 0)
                                MessageBox.Show("检测到" + strInfoAll.Length + "个号码，成功导入" + listBoxINputInfo.Items.Count + "个号码！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                           else if (strInfoAllresularray.Length != 0)
                                MessageBox.Show("检测到" + strInfoAll.Length + "个号码，有" +  flagnum.ToString() 
                                    + "个号码没有区号，成功导入" + listBoxINputInfo.Items.Count + "个！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                            {
                                MessageBox.Show("txt文件中含有不合规则的字符，请您检查！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    else return;
                }
            }
            catch
            {
                // Any failure during reading or parsing shows the same bad-character message.
                MessageBox.Show("txt文件中含有不合规则的字符，请您检查！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Choosing the write mode empties the editor, so any text already written or loaded is
        /// lost.
        /// </summary>
        private void radioButtWriteFax_CheckedChanged(object sender, EventArgs e)
        {
            editorWriteFax.Enabled = true;
            textBoxUpload.Enabled = false;
            editorWriteFax.Clear();
        }

        /// <summary>
        /// Only toggles which input is enabled; the file choice happens in the Click handler, not
        /// here.
        /// </summary>
        private void radioButtUpLoadFax_CheckedChanged(object sender, EventArgs e)
        {
            editorWriteFax.Enabled = false;
            textBoxUpload.Enabled = true;
        }

        /// <summary>
        /// Loads the filter pattern, then applies the constructor's prefill values. Everything runs
        /// in one try with an empty catch, so if the filter file cannot be read, the prefill steps
        /// are skipped too.
        /// </summary>
        private void FormSendFax_Load(object sender, EventArgs e)
        {
            //Illegal
            
            try
            {
                StreamReader strReader = new StreamReader(galveLixSetting.strFilterPath, Encoding.GetEncoding(936), true);
                strIllegal = strReader.ReadToEnd().Trim();
                // The characters '?', ' ' and '*' are removed from the filter text before it is
                // used as a regular expression.
                if (strIllegal.Contains("?")) strIllegal = strIllegal.Replace("?", "");
                if (strIllegal.Contains(" ")) strIllegal = strIllegal.Replace(" ", "");
                if (strIllegal.Contains("*")) strIllegal = strIllegal.Replace("*", "");
                strReader.Close();
                // The list stays hidden until an import fills it.
                listBoxINputInfo.Visible = false;
                textBoxUpload.Visible = true;

                textBoxSubj.Text = strSubj;
                textBoxNum.Text = strNum;

                // This must come before the body is loaded: checking the write radio fires its
                // CheckedChanged handler, which clears the editor.
                radioButtWriteFax.Checked = true;

                // The body file is read as code page 936 and placed as HTML; a missing file is
                // skipped without a message.
                if (strEditor != "")
                    if(File.Exists(strEditor))
                    editorWriteFax.DocumentText = File.ReadAllText(strEditor, Encoding.GetEncoding(936));

                if (strEmailAtt != "")
                {
                    if (File.Exists(strEmailAtt))
                    {
                        FileInfo fileaup = new FileInfo(strEmailAtt);

                        // Checking the upload radio disables the editor through its CheckedChanged
                        // handler. pafileup stays unset, so buttSendNow_Click falls back to
                        // strEmailAtt.
                        radioButtUpLoadFax.Checked = true;
                        textBoxUpload.Text = fileaup.Name;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("对不起，您没有保存附件，请重新上传文件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch
            {
            }         
        }

        /// <summary>
        /// Only shows or hides the voice choices; buttSendNow_Click reads the radio buttons either
        /// way.
        /// </summary>
        private void checkBoxVoice_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxVoice.Checked) groupBoxVoiceChose.Visible = true;
            else groupBoxVoiceChose.Visible = false;
        }

        /// <summary>
        /// Returns to typed mode: the list is emptied, so the send code uses the typed boxes again.
        /// The name and salutation boxes stay hidden until their own buttons are clicked.
        /// </summary>
        private void skinButtWriteNum_Click(object sender, EventArgs e)
        {
            listBoxINputInfo.Visible = false;
            listBoxINputInfo.Items.Clear();
            textBoxNum.Visible = true;
            skinButtWriteName.Visible = true;
            skinButtWriteCheng.Visible = true;

            labelNameAlternate.Visible = true;
            labelNumAlternate.Visible = true;
        }

        /// <summary>
        /// Also empties the list, so clicking this alone switches the send path back to the typed
        /// boxes.
        /// </summary>
        private void skinButtWriteName_Click(object sender, EventArgs e)
        {
            listBoxINputInfo.Visible = false;
            listBoxINputInfo.Items.Clear();
            textBoxName.Visible = true;
        }

        /// <summary>
        /// Same effect as the name button, for the salutation box.
        /// </summary>
        private void skinButtWriteCheng_Click(object sender, EventArgs e)
        {
            listBoxINputInfo.Visible = false;
            listBoxINputInfo.Items.Clear();
            textBoxCheng.Visible = true;
         }

        /// <summary>
        /// Replaces the editor content with a fixed form template and enables the editor without
        /// changing either mode radio button.
        /// </summary>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            editorWriteFax.Enabled = true;
            textBoxUpload.Enabled = false;

            // Twenty-five non-breaking spaces separate the paired labels on the first three
            // template lines.
            int count = 25;
            string appendstr = "";
            for (int i = 0; i < count; i++)
            {
                appendstr += "&nbsp;";
            }

            string strmodelLeft = "收件人:" + appendstr + "传真:<p>";
            string strmodelLeft2 = "发件人:" + appendstr + "日期:<p>";
            string strmodelLeft3 = "主\u3000题:" + appendstr + "页数:<p>";
            string strmodelLeft4 = "抄\u3000送:<p>";
            string strmodelLeft5 = "<br>附注： 请选定这段文字，然后将其删除或直接用您自己的内容替换。<br>";


            editorWriteFax.DocumentText = strmodelLeft + strmodelLeft2 + strmodelLeft3 + strmodelLeft4 + strmodelLeft5 + "</p>";
        }
        #endregion
    }
}
