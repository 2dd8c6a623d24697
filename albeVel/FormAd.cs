/*
 * Shows a small borderless pop-up in the bottom-right corner of the screen with an advertisement
 * fetched by a WSInvoke control. The constructor starts the search, and AdInvoke_SearchComplete
 * parses the reply into a link and a text. The form is shown only for new content that is not
 * placeholder text; otherwise it is closed or disposed. Clicking the text or the view button opens
 * the link checked by TryGetWebUrl, the paint handler clips the window to a rounded rectangle, and
 * the mouse handlers let it be dragged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using albeVel.WSInvok;

namespace albeVel
{
    public partial class FormAd: Form
    {
        /// <summary>
        /// Added to the form's controls; it is stopped and disposed when the search completes, and
        /// again in Dispose.
        /// </summary>
        private WSInvoke AdInvoke = null;
        /// <summary>
        /// The link opened by the click handlers, replaced by the second field of the advertisement
        /// reply.
        /// </summary>
        protected string strUrl = "www.company.example";
        /// <summary>
        /// Cursor offset inside the form at the left-button press, used while dragging.
        /// </summary>
        protected int sx;
        protected int sy;

        public FormAd()
        {
            InitializeComponent();

            // 窗口位置设置于屏幕右下角
            Rectangle rect=new Rectangle();
            rect =Screen.GetWorkingArea(this);
            // Puts the form's bottom-right corner at the bottom-right of the working area's size.
            Point p=new Point(rect.Width-this.Width,rect.Height-this.Height);
            DesktopLocation=p;

            AdInvoke= new WSInvoke(15,100);
            AdInvoke.SearchComplete += new EventHandler(AdInvoke_SearchComplete);
            this.Controls.Add(AdInvoke);
            AdInvoke.BeginSearch();
        }

        private void FormAd_Load(object sender, EventArgs e)
        {

        }

        private void AdInvoke_SearchComplete(Object sender, EventArgs e)
        {
            if (AdInvoke != null && AdInvoke.strAdUrl != null && AdInvoke.strAdUrl != "")
            {
                if (AdInvoke.strAdUrl.EndsWith(";")) 
                    AdInvoke.strAdUrl = AdInvoke.strAdUrl.TrimEnd(';');
                // After trailing semicolons are removed, the reply must be three comma-separated
                // fields, as in a,b,c; which gives link b and text c; any other count closes the
                // form.
                string[] strArray = AdInvoke.strAdUrl.Split(',');
                if (strArray.Length != 3) 
                {
                    this.Close();
                    return;
                }
                strUrl = strArray[1];
                textBox1.Text = strArray[2];

                if (textBox1.Text.Length > 40)
                    textBox1.ScrollBars = ScrollBars.Vertical;
                else
                    textBox1.ScrollBars = ScrollBars.None;
                
                AdInvoke.StopSearch(); //停止继续连接

                //如果广告内容与上次相同则不需要显示
                if (AdInvoke.strAdUrl == galveLixSetting.strAdInfo) 
                {
                    this.Close();
                    return;
                }
                galveLixSetting.strAdInfo = AdInvoke.strAdUrl;   //记录此次广告内容
                // Placeholder texts and an empty text keep the form hidden even though the reply
                // was recorded.
                if (textBox1.Text.Trim() != "示例通信" && textBox1.Text.Trim() != "示例" && textBox1.Text != "")
                    Show();  //显示广告
            }
            else
            {
                // An empty or missing reply disposes the form without showing it.
                this.Dispose();
            }

            AdInvoke.Dispose();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string webUrl;
            if (TryGetWebUrl(strUrl, out webUrl))
                System.Diagnostics.Process.Start(webUrl);
        }

        //仅接受http/https网址，以www开头的地址按http处理
        private static bool TryGetWebUrl(string url, out string webUrl)
        {
            webUrl = null;
            if (string.IsNullOrEmpty(url))
                return false;
            string candidate = url.Trim();
            if (candidate.StartsWith("www", StringComparison.OrdinalIgnoreCase))
                candidate = "http://" + candidate;
            Uri uri;
            if (!Uri.TryCreate(candidate, UriKind.Absolute, out uri))
                return false;
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                return false;
            webUrl = uri.AbsoluteUri;
            return true;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // The designer enables this timer at 30000 ms, so the form is disposed 30 seconds
            // after creation whether or not it was clicked.
            this.Dispose();
        }

        //计算Rectangle的4个角均为圆弧的GraphicsPath
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Each corner is a quarter arc in a square of side 2*radius, added clockwise from the
            // top-left; consecutive arcs are joined by straight lines, and CloseFigure adds the
            // left edge.
            int diameter = 2 * radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            //左上角
            path.AddArc(arcRect, 180, 90);

            //右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            //右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            //左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        //绘制窗体边界
        private void FormAd_Paint(object sender, PaintEventArgs e)
        {
            int shadowSize = 6;

            int w = this.Width;
            int h = this.Height;

            //构造窗体的GraphicsPath
            Rectangle rect = new Rectangle(5, 5, w - shadowSize - 6, h - shadowSize - 7);
            System.Drawing.Drawing2D.GraphicsPath path = GetRoundedRectPath(rect, w/25);
            Region oldRegion = this.Region;
            // The new region replaces the old one on each paint, and the old one is disposed only
            // after it is no longer assigned.
            this.Region = new Region(path);
            path.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        //拖动无窗体边框的FORM
        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                sx =e.X;
                sy =e.Y;
            }
        }

        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Subtracting the press offset keeps the grabbed point under the cursor.
                Point p =this.PointToScreen(new Point(e.X, e.Y));
                this.Location = new Point(p.X-sx , p.Y-sy);
            }
        }

        private void panelTitle_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void skinButton1_Click(object sender, EventArgs e)
        {
            
            this.Close();
            this.Dispose() ;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string webUrl;
            if (TryGetWebUrl(strUrl, out webUrl))
            {
                try
                {
                    System.Diagnostics.Process.Start(webUrl);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("对不起暂时无法打开该链接！\n" + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("无效的链接地址！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            string webUrl;
            if (TryGetWebUrl(strUrl, out webUrl))
            {
                try
                {
                    System.Diagnostics.Process.Start(webUrl);
                    // The form closes only after the browser start succeeds; a failure shows the
                    // message and leaves the form open.
                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("对不起暂时无法打开该链接！\n" + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("无效的链接地址！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void skinButton2_Click(object sender, EventArgs e)
        {
            // The click handler does not read its arguments, so null is passed.
            textBox1_MouseClick(null, null);
        }


    }
}
