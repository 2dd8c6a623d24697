/*
 * Queries a remote fax web service for one of six account reports, picked by the type string given
 * to the constructor, and shows the result in a grid, a print preview, an .xls file or a
 * tab-separated .txt file. The Load handler shows the controls each report needs, and the two
 * combo boxes pick the query variant and a fax status filter. Each query method joins the returned
 * XML elements from index 6 on into records, splits them on commas into a new DataTable left in
 * dtable, and adds fees into a total field. Callers then use dtable and mostly reset it and the
 * total.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DotNetSkin.SkinControls;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using System.Data;
using albeVel.FaxService;
using albeVel;
using ReportLibrary;

namespace albeVel.AccountDetail
{
    /// <summary>
    /// The type string given to the constructor must equal one of the six report names that Load
    /// and the three button handlers compare against. Any other value shows only the empty
    /// query-type box, and the preview, export and grid buttons then run no query.
    /// </summary>
    public class FormAccountDetail : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblQueryType;
        private System.Windows.Forms.ComboBox cbQueryType;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.TextBox txtFaxMessage;
        private System.Windows.Forms.Label lblFaxMessage;
        private System.Windows.Forms.TextBox txtbFaxNumber;
        private DotNetSkin.SkinControls.SkinButton btnQuery;
        private DotNetSkin.SkinControls.SkinButton btnCancel;
        private DotNetSkin.SkinControls.SkinButton btnSaveas;
        private System.Windows.Forms.PrintPreviewDialog printPrevDiag;
        private DotNetSkin.SkinControls.SkinButton btnIquery;
        private System.Windows.Forms.Label txtTotal;
        private System.Windows.Forms.ComboBox comboBoxDisplay;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        private string faxNumber;
        /// <summary>
        /// Report name that selects the branch in Load, btnQuery_Click, btnSaveas_Click and
        /// btnIquery_Click. Every comparison is an exact string match, so the Chinese text must
        /// match character for character.
        /// </summary>
        private string type;

        /// <summary>
        /// Releases the designer container only when called from Dispose() rather than from a
        /// finalizer, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both date pickers use the custom format yyyy-MM-dd HH:mm:ss, which
        /// matters because the fax and text-message queries send dtpStartTime.Text to the service
        /// unchanged. The grid is read-only and copies cells without header text, which matches the
        /// Ctrl+C tip in the status strip. btnCancel carries DialogResult.Cancel, so when the form
        /// is shown modally the click closes it with no code in its handler. comboBoxDisplay starts
        /// hidden, and only the fax report shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccountDetail));
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblQueryType = new System.Windows.Forms.Label();
            this.cbQueryType = new System.Windows.Forms.ComboBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.txtFaxMessage = new System.Windows.Forms.TextBox();
            this.lblFaxMessage = new System.Windows.Forms.Label();
            this.txtbFaxNumber = new System.Windows.Forms.TextBox();
            this.btnQuery = new DotNetSkin.SkinControls.SkinButton();
            this.btnCancel = new DotNetSkin.SkinControls.SkinButton();
            this.printPrevDiag = new System.Windows.Forms.PrintPreviewDialog();
            this.btnSaveas = new DotNetSkin.SkinControls.SkinButton();
            this.btnIquery = new DotNetSkin.SkinControls.SkinButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtTotal = new System.Windows.Forms.Label();
            this.comboBoxDisplay = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQueryType
            // 
            this.lblQueryType.AutoSize = true;
            this.lblQueryType.BackColor = System.Drawing.Color.Transparent;
            this.lblQueryType.Location = new System.Drawing.Point(7, 28);
            this.lblQueryType.Name = "lblQueryType";
            this.lblQueryType.Size = new System.Drawing.Size(67, 13);
            this.lblQueryType.TabIndex = 0;
            this.lblQueryType.Text = "查询类型：";
            // 
            // cbQueryType
            // 
            this.cbQueryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQueryType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbQueryType.FormattingEnabled = true;
            this.cbQueryType.Location = new System.Drawing.Point(78, 23);
            this.cbQueryType.Name = "cbQueryType";
            this.cbQueryType.Size = new System.Drawing.Size(132, 21);
            this.cbQueryType.TabIndex = 1;
            this.cbQueryType.SelectedIndexChanged += new System.EventHandler(this.cbQueryType_SelectedIndexChanged);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTime.ForeColor = System.Drawing.Color.Black;
            this.lblStartTime.Location = new System.Drawing.Point(216, 68);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(67, 13);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "开始时间：";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(287, 64);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(138, 20);
            this.dtpStartTime.TabIndex = 3;
            this.dtpStartTime.MarginChanged += new System.EventHandler(this.btnSaveas_Click);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Location = new System.Drawing.Point(431, 68);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(67, 13);
            this.lblEndTime.TabIndex = 4;
            this.lblEndTime.Text = "结束时间：";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(502, 64);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(138, 20);
            this.dtpEndTime.TabIndex = 5;
            // 
            // txtFaxMessage
            // 
            this.txtFaxMessage.BackColor = System.Drawing.Color.White;
            this.txtFaxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFaxMessage.ForeColor = System.Drawing.Color.Red;
            this.txtFaxMessage.Location = new System.Drawing.Point(78, 64);
            this.txtFaxMessage.Name = "txtFaxMessage";
            this.txtFaxMessage.Size = new System.Drawing.Size(132, 20);
            this.txtFaxMessage.TabIndex = 7;
            // 
            // lblFaxMessage
            // 
            this.lblFaxMessage.AutoSize = true;
            this.lblFaxMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblFaxMessage.Location = new System.Drawing.Point(7, 68);
            this.lblFaxMessage.Name = "lblFaxMessage";
            this.lblFaxMessage.Size = new System.Drawing.Size(67, 13);
            this.lblFaxMessage.TabIndex = 8;
            this.lblFaxMessage.Text = "目标号码：";
            // 
            // txtbFaxNumber
            // 
            this.txtbFaxNumber.BackColor = System.Drawing.Color.White;
            this.txtbFaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtbFaxNumber.ForeColor = System.Drawing.Color.Red;
            this.txtbFaxNumber.Location = new System.Drawing.Point(78, 24);
            this.txtbFaxNumber.Name = "txtbFaxNumber";
            this.txtbFaxNumber.ReadOnly = true;
            this.txtbFaxNumber.Size = new System.Drawing.Size(132, 20);
            this.txtbFaxNumber.TabIndex = 32;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.Location = new System.Drawing.Point(402, 23);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.TabIndex = 45;
            this.btnQuery.Text = "预览打印";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(494, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // printPrevDiag
            // 
            this.printPrevDiag.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPrevDiag.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPrevDiag.ClientSize = new System.Drawing.Size(400, 300);
            this.printPrevDiag.Enabled = true;
            this.printPrevDiag.Icon = ((System.Drawing.Icon)(resources.GetObject("printPrevDiag.Icon")));
            this.printPrevDiag.Name = "printPreviewDialog1";
            this.printPrevDiag.UseAntiAlias = true;
            this.printPrevDiag.Visible = false;
            // 
            // btnSaveas
            // 
            this.btnSaveas.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveas.Location = new System.Drawing.Point(310, 23);
            this.btnSaveas.Name = "btnSaveas";
            this.btnSaveas.Size = new System.Drawing.Size(75, 25);
            this.btnSaveas.TabIndex = 47;
            this.btnSaveas.Text = "导出";
            this.btnSaveas.UseVisualStyleBackColor = false;
            this.btnSaveas.Click += new System.EventHandler(this.btnSaveas_Click);
            // 
            // btnIquery
            // 
            this.btnIquery.BackColor = System.Drawing.Color.Transparent;
            this.btnIquery.Location = new System.Drawing.Point(218, 23);
            this.btnIquery.Name = "btnIquery";
            this.btnIquery.Size = new System.Drawing.Size(75, 25);
            this.btnIquery.TabIndex = 48;
            this.btnIquery.Text = "查询";
            this.btnIquery.UseVisualStyleBackColor = false;
            this.btnIquery.Click += new System.EventHandler(this.btnIquery_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CausesValidation = false;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(0, 106);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(809, 298);
            this.dataGridView1.TabIndex = 49;
            // 
            // txtTotal
            // 
            this.txtTotal.AutoSize = true;
            this.txtTotal.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtTotal.Location = new System.Drawing.Point(600, 28);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(0, 13);
            this.txtTotal.TabIndex = 51;
            // 
            // comboBoxDisplay
            // 
            this.comboBoxDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxDisplay.FormattingEnabled = true;
            this.comboBoxDisplay.Location = new System.Drawing.Point(659, 64);
            this.comboBoxDisplay.Name = "comboBoxDisplay";
            this.comboBoxDisplay.Size = new System.Drawing.Size(138, 21);
            this.comboBoxDisplay.TabIndex = 52;
            this.comboBoxDisplay.Visible = false;
            this.comboBoxDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplay_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 404);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(809, 22);
            this.statusStrip1.TabIndex = 53;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Image = global::albeVel.Properties.Resources.Info;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(373, 17);
            this.toolStripStatusLabel1.Text = "温馨提示:选中单元格内容按键CTRL+C可以将文本复制至剪贴板。";
            // 
            // FormAccountDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::albeVel.Properties.Resources.Skin1;
            this.ClientSize = new System.Drawing.Size(809, 426);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cbQueryType);
            this.Controls.Add(this.comboBoxDisplay);
            this.Controls.Add(this.txtFaxMessage);
            this.Controls.Add(this.btnIquery);
            this.Controls.Add(this.btnSaveas);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblFaxMessage);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.lblEndTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.txtbFaxNumber);
            this.Controls.Add(this.lblQueryType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAccountDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormAccountDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormAccountDetail()
        {
            
        }

        /// <summary>
        /// Stores the report name before InitializeComponent runs, so the Load handler, which fires
        /// later when the form is first shown, can already read type.
        /// </summary>
        public FormAccountDetail(string sfaxNumber, string stype)
        {
            faxNumber = sfaxNumber;
            type = stype;
            InitializeComponent();
        }
        //页面方向：
        private bool _PageOrientation;
        public bool PageOrientation
        {
            set { _PageOrientation = value; }
            get { return _PageOrientation; }
        }
        //是否显示页边框：
        private bool _ShowTableBorder;
        public bool ShowTableBorder
        {
            set { _ShowTableBorder = value; }
            get { return _ShowTableBorder; }
        }
        //是否在所有页上显示页头：
        private bool _ShowTitleAllPages;
        /// <summary>
        /// Read only by ReportDisplay, which sets the report's ReportTitleFirstPageOnly to the
        /// negation of this value: with the default false that flag is set true, and setting this
        /// property true before a preview sets it false.
        /// </summary>
        public bool ShowTitleAllPages
        {
            set { _ShowTitleAllPages = value; }
            get { return _ShowTitleAllPages; }
        }
        //打印总计：
        private bool _ShowReportTotals;
        public bool ShowReportTotals
        {
            set { _ShowReportTotals = value; }
            get { return _ShowReportTotals; }
        }
        //是否显示公司标志：
        private bool _ShowLogo;
        public bool Showlogo
        {
            set { _ShowLogo = value; }
            get { return _ShowLogo; }
        }
        //数据集 
        private DataTable dtable;
        /// <summary>
        /// Set by shortMessageQueryNumber when at least one record matches a number in the box. The
        /// preview handler opens a preview, and the grid handler rebinds, only when it is true.
        /// </summary>
        private bool isSeleted = false;

        /// <summary>
        /// Monthly-fee figure. monthChargeRecordQuery adds every record's fee into it, while
        /// summationQuery assigns each record's fee in turn, so in the summary it ends as the last
        /// record's fee.
        /// </summary>
        private decimal monthCharge = 0;
        /// <summary>
        /// Total spending written by summationFaxMessage: fax fees plus text-message fees over the
        /// chosen range, read by summationQuery when it builds its one-row table.
        /// </summary>
        private decimal consumeMoney = 0;
        /// <summary>
        /// Account balance parsed from the first comma field of the cTotal result.
        /// accountRecordQuery shows it in txtTotal and summationQuery puts it in the summary row.
        /// </summary>
        private decimal accountMoney = 0;
        /// <summary>
        /// Report title chosen in Load from the report type; it also becomes the window caption and
        /// is passed to the print preview as ReportTitle.
        /// </summary>
        private string strTitle = "";
        /// <summary>
        /// Running fax fee total. The four fax query methods add each kept record's unrounded fee
        /// with +=, so callers reset it to 0 after use; without that reset a second query would
        /// show the first query's fees added to its own.
        /// </summary>
        private decimal faxComsume = 0;
        /// <summary>
        /// Running text-message fee total, added to by both text-message queries and reset to 0 by
        /// the callers after each preview, grid load or export.
        /// </summary>
        private decimal messageTotal = 0;
        /// <summary>
        /// Running recharge total added to by suffientRecordQuery; the preview, grid and export
        /// paths reset it after each use.
        /// </summary>
        private decimal charge = 0;
        /// <summary>
        /// Fax status filter set from comboBoxDisplay: 0 keeps every record, 1 only 发送成功 (sent), 2
        /// only 占线或无人接听 (busy or no answer), 3 only 摘机未给信号 (picked up without a signal). The fax
        /// query methods read it when they build rows.
        /// </summary>
        private int display = 0;

        /// <summary>
        /// Shows the controls each report needs and fills the combo boxes. The defaults set first
        /// hide the range and number inputs, and each report branch then turns on what it uses.
        /// </summary>
        private void FormAccountDetail_Load(object sender, EventArgs e)
        {
            lblQueryType.Visible = true;
            cbQueryType.Visible = true;
            lblStartTime.Visible = false;
            lblEndTime.Visible = false;
            dtpStartTime.Visible = false;
            dtpEndTime.Visible = false;
            lblFaxMessage.Visible = false;
            txtFaxMessage.Visible = false;
            txtbFaxNumber.Visible = false;
            comboBoxDisplay.Visible = false;
            dtpStartTime.Text = "";
            // The start time defaults to midnight of the current day, so a form opened at 14:30
            // starts the range at 00:00:00 that day; the end picker keeps its default value, the
            // moment the control was created.
            dtpStartTime.Value = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
            // txtbFaxNumber is read-only from the designer and shows the logged-in number; the
            // monthly, balance and summary queries read their number from it.
            txtbFaxNumber.Text = WSSetting.strUser;
            // Fax report: the query type is either 时间段 (time range) or 目标号码 (target number), and
            // the status filter box is shown. Binding the list selects its first item, which
            // raises SelectedIndexChanged and shows the time pickers before the user picks
            // anything.
            if (type == "传真发送清单")
            {
                comboBoxDisplay.Visible = true;
                string[] list = { "时间段","目标号码"};
                cbQueryType.DataSource = list;
                cbQueryType.DisplayMember = "时间段";

                // The order of these items matches the display values 0 to 3 that
                // comboBoxDisplay_SelectedIndexChanged assigns from the item text.
                string[]displayList = { "显示全部清单", "显示发送成功清单", "显示占线或无人接听清单", "显示摘机未给信号清单" };
                comboBoxDisplay.DataSource = displayList;
                comboBoxDisplay.DisplayMember = "显示全部清单";
                cbQueryType.Visible = true;
                lblQueryType.Text = "查询类型：";
                lblQueryType.Visible = true;
                txtbFaxNumber.Visible = false;
                strTitle = "传真清单";
                this.Text = "传真清单";
            }
            else if (type == "短信清单")
            {
                string[] list = { "时间段", "手机号码" };
                cbQueryType.DataSource = list;
                cbQueryType.Visible = true;
                lblQueryType.Text = "查询类型：";
                lblQueryType.Visible = true;
                txtbFaxNumber.Visible = false;
                strTitle = "短信清单";
                this.Text = "短信清单";
            }
            else if (type == "充值记录清单")
            {
                // Recharge report: there is no query-type choice, only the date range, and the
                // number shown is the logged-in number, which cannot be edited.
                lblQueryType.Text = "传真号码：";
                cbQueryType.Visible = false;
                lblQueryType.Visible = true;

                txtbFaxNumber.Visible = false;
                txtFaxMessage.Visible = false;
                lblFaxMessage.Visible = false;

                txtbFaxNumber.Visible = true;
                txtbFaxNumber.Text = WSSetting.strUser;
                //由于是自己转查自己的充值时设为只读状态!
                txtbFaxNumber.ReadOnly = true;

                lblStartTime.Visible = true;
                lblEndTime.Visible = true;
                dtpStartTime.Visible = true;
                dtpEndTime.Visible = true;
                // txtFaxMessage stays hidden here but carries the logged-in number, which
                // suffientRecordQuery reads both as the number to query and to choose index.
                txtFaxMessage.Text = WSSetting.strUser;
                strTitle = "充值记录清单";
                this.Text = "充值记录清单";
            }
            else if (type == "月租扣费清单")
            {
                // Monthly-fee report: no date range is shown, as the service is asked only by
                // number.
                lblQueryType.Text = "传真号码：";
                lblQueryType.Visible = true;
                txtbFaxNumber.Text = WSSetting.strUser;
                txtbFaxNumber.Visible = true;
                cbQueryType.Visible = false;
                strTitle = "月租扣费清单";
                this.Text = "月租扣费清单";
                //将有关时间的视图禁用:
                lblStartTime.Visible = false;
                lblEndTime.Visible = false;
                dtpStartTime.Visible = false;
                dtpEndTime.Visible = false;
                lblFaxMessage.Visible = false;
                txtFaxMessage.Visible = false;
                txtbFaxNumber.ReadOnly = true;//由于是自己转查自己的月租扣费设为只读

            }
            else if (type == "账户余额清单")
            {
                // Balance report: number only, with no date range, because cTotal takes none.
                lblQueryType.Text = "传真号码：";
                txtbFaxNumber.Text = WSSetting.strUser;
                txtbFaxNumber.ReadOnly = true;
                lblQueryType.Visible = true;
                cbQueryType.Visible = false;
                txtbFaxNumber.Visible = true;
                strTitle = "账户余额清单";
                this.Text = "账户余额清单";
                lblStartTime.Visible = false;
                lblEndTime.Visible = false;
                dtpStartTime.Visible = false;
                dtpEndTime.Visible = false;
                txtFaxMessage.Visible = false;
                lblFaxMessage.Visible = false;
            }
            else if (type == "消费合计清单")
            {
                // Summary report: number plus date range. txtFaxMessage is filled with the
                // logged-in number although it stays hidden, because summationQuery stops when it
                // is empty and chooses index from it.
                lblQueryType.Text = "传真号码：";
                txtbFaxNumber.Text = WSSetting.strUser;

                txtbFaxNumber.Visible = true;
                txtbFaxNumber.ReadOnly = true;
                cbQueryType.Visible = false;
                lblQueryType.Visible = true;
                txtFaxMessage.ReadOnly = false;
                lblStartTime.Visible = true;
                lblEndTime.Visible = true;
                dtpStartTime.Visible = true;
                dtpEndTime.Visible = true;
                txtFaxMessage.Text = WSSetting.strUser;
                strTitle = "消费合计清单";
                this.Text = "消费合计清单";
            }
        }
        //类型选择连接
        private void cbQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reshapes the form for the chosen query type and clears the total label and the grid,
            // so results from one mode are not left beneath the controls of another. 请选择 (please
            // choose) hides the range and number inputs.
            if (cbQueryType.Text == "请选择")
            {
                lblStartTime.Visible = false;
                lblEndTime.Visible = false;
                dtpStartTime.Visible = false;
                dtpEndTime.Visible = false;
                lblFaxMessage.Visible = false;
                txtFaxMessage.Visible = false;
                this.txtTotal.Text = "";
                // Unbinding the grid leaves the dtable field as it is.
                dataGridView1.DataSource = null;
            }
            if (cbQueryType.Text == "时间段")
            {
                lblStartTime.Visible = true;
                lblEndTime.Visible = true;
                dtpStartTime.Visible = true;
                dtpEndTime.Visible = true;
                lblFaxMessage.Visible = false;
                txtFaxMessage.Visible = false;
                txtTotal.Text = "";
                dataGridView1.DataSource = null;
            }
            // Target-number mode shows the range plus the number box, cleared so that a number
            // from an earlier mode is not reused; the fax number queries compare its trimmed text
            // with each record's number field.
            if (cbQueryType.Text == "目标号码")
            {
                lblStartTime.Visible = true;
                lblEndTime.Visible = true;
                dtpStartTime.Visible = true;
                dtpEndTime.Visible = true;
                lblFaxMessage.Visible = true;
                txtFaxMessage.ForeColor = Color.Red;
                txtFaxMessage.Visible = true;
                lblFaxMessage.Text = "目标号码：";
                txtFaxMessage.Text = "";
                txtTotal.Text = "";
                dataGridView1.DataSource = null;
            }
            // Mobile-number mode makes the number box enabled and editable and clears it;
            // shortMessageQueryNumber later validates its contents as a comma-separated list of
            // numbers.
            if (cbQueryType.Text == "手机号码")
            {

                lblStartTime.Visible = true;
                lblEndTime.Visible = true;
                dtpStartTime.Visible = true;
                dtpEndTime.Visible = true;
                lblFaxMessage.Text = "手机号码：";
                lblFaxMessage.Visible = true;
                txtFaxMessage.Enabled = true;
                txtFaxMessage.ReadOnly = false;
                txtFaxMessage.Text = "";
                txtFaxMessage.Visible = true;
                txtTotal.Text = "";
                dataGridView1.DataSource = null;
            }
        }

        //传真清单:
        private void faxQueryNumber0()
        {
            //查询条件选择目标号码
            if (txtFaxMessage.Text == "")
            {
                MessageBox.Show(this,"目标号码不为空！", "目标号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Display version of the fax list filtered by target number. It asks the service for
            // the whole range of the logged-in number, then keeps only records whose number field
            // equals the trimmed box text, applying the status filter in display as well.
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = WSSetting.strUser;
            // index is 20 when the number contains a hyphen and 10 otherwise, and is passed
            // unchanged as the last argument of the service call. The same rule appears in each
            // fax, recharge, monthly and balance query, though some test a text box instead of
            // WSSetting.strUser.
            int index;
            if (appNumber.Contains("-"))
                index = 20;
            else
                index = 10;
            // The start time comes from the picker's Text, which the custom format already renders
            // as yyyy-MM-dd HH:mm:ss, and the end time is formatted explicitly to the same
            // pattern, so both reach the service in one layout.
            string strStartTime = dtpStartTime.Text;
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;//返回结果数组
            try
            {
                // Credentials are set on the proxy before the call. A null result or any exception
                // shows a message and returns before dtable or the total is touched.
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cFinally(strWSAgent, appNumber, strStartTime, strEndTime,index); 
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The cFinally result is treated as an array of XmlElement. Elements 0 to 5 are
            // skipped; from element 6 on, the inner text of each element becomes one record.
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            // Joining with '#' and splitting again gives res an empty first and last entry. For an
            // array of 9 elements, len is 8, the loop adds elements 6, 7 and 8, and res is "", e6,
            // e7, e8, "", so records sit at res[1] to res[3] and the row loops run i from 1 to len
            // - 5 = 3. With 6 or fewer elements res holds two empty strings and no rows are built.
            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装

            //分割字符串
            string[] res = strConn.Split('#');

            // Seven columns in grid order; only the fee column is decimal, while the rest hold the
            // record text as received.
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("目标号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时长(秒)", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("页数", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("开始时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("结束时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("状态", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            // Failures come back as a single record: 0传真号码错误 (wrong fax number) shows a message
            // and 0没有查询结果 (no results) passes silently. Both leave a table with columns and no
            // rows, which still replaces whatever the grid showed.
            if (res[1] == "0传真号码错误")
            {
                MessageBox.Show(this, "传真号码错误！", "传真号码错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (res[1] == "0没有查询结果")
            {
                
            }
            else
            {
                // Each display value gets its own loop; the loops differ only in the extra test of
                // the status field str[7].
                if (display == 0)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        // Record fields by position: 1 duration in seconds, 2 pages, 3 target
                        // number, 4 start, 5 end, 6 fee, 7 status; field 0 is not read. A record
                        // with fewer than eight fields throws IndexOutOfRangeException here.
                        string[] str = res[i].Split(',');
                        // The comparison is exact and ordinal against the trimmed box text, so a
                        // number typed with inner spaces or another prefix matches no record.
                        if (str[3] == txtFaxMessage.Text.Trim())
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            // The cell holds the fee rounded to two places with banker's rounding,
                            // the default of decimal.Round: 0.125 shows as 0.12 and 0.135 as 0.14.
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            // The total adds the unrounded fee, so two records of 0.125 each show
                            // 0.12 in the grid while the total reads 0.250.
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
                else if (display == 1)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[3] == txtFaxMessage.Text.Trim())
                        {
                            if (str[7] == "发送成功")
                            {
                                dr["时长(秒)"] = str[1];
                                dr["页数"] = str[2];
                                dr["目标号码"] = str[3];
                                dr["开始时间"] = str[4];
                                dr["结束时间"] = str[5];
                                dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                                dr["状态"] = str[7];
                                dt.Rows.Add(dr);
                                faxComsume += decimal.Parse(str[6]);
                            }
                        }
                    }
                }
                else if (display == 2)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[3] == txtFaxMessage.Text.Trim())
                        {
                            if (str[7] == "占线或无人接听")
                            {
                                dr["时长(秒)"] = str[1];
                                dr["页数"] = str[2];
                                dr["目标号码"] = str[3];
                                dr["开始时间"] = str[4];
                                dr["结束时间"] = str[5];
                                dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                                dr["状态"] = str[7];
                                dt.Rows.Add(dr);
                                faxComsume += decimal.Parse(str[6]);
                            }
                        }
                    }
                }
                else if (display == 3)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[3] == txtFaxMessage.Text.Trim())
                        {
                            if (str[7] == "摘机未给信号")
                            {
                                dr["时长(秒)"] = str[1];
                                dr["页数"] = str[2];
                                dr["目标号码"] = str[3];
                                dr["开始时间"] = str[4];
                                dr["结束时间"] = str[5];
                                dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                                dr["状态"] = str[7];
                                dt.Rows.Add(dr);
                                faxComsume += decimal.Parse(str[6]);
                            }
                        }
                    }
                }
                dtable = dt;   
            }
            dtable = dt;
            // The label shows 传真费用合计 (fax fee total) with the decimal's own scale, for example
            // 0.250元; after an error or empty result it shows the total unchanged, which is 0 when
            // the caller reset it.
            txtTotal.Text = "传真费用合计:" + faxComsume + "元";
        }
        /// <summary>
        /// Display version of the fax list for the whole range: the same call, parsing and status
        /// filter as faxQueryNumber0, but with no empty-box check and no target-number test, so
        /// every record of the logged-in number in the range is kept.
        /// </summary>
        private void faxQueryTime0()
        {
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = WSSetting.strUser;
            int index;
            if (appNumber.Contains("-"))
                index = 20;
            else
                index = 10;
            string strStartTime = dtpStartTime.Text;
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;//返回结果数组
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cFinally(strWSAgent, appNumber, strStartTime, strEndTime, index);  //	查询0
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装

            //分割字符串
            string[] res = strConn.Split('#');

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("目标号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时长(秒)", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("页数", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("开始时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("结束时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("状态", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            if (res[1] == "0传真号码错误")
            {
                MessageBox.Show(this, "传真号码错误！", "传真号码错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else if (res[1] == "0没有查询结果")
            {
            }
            else
            {
                if (display == 0)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        dr["时长(秒)"] = str[1];
                        dr["页数"] = str[2];
                        dr["目标号码"] = str[3];
                        dr["开始时间"] = str[4];
                        dr["结束时间"] = str[5];
                        dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                        dr["状态"] = str[7];
                        dt.Rows.Add(dr);
                        faxComsume += decimal.Parse(str[6]);
                    }
                }
                else if (display == 1)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "发送成功")
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
                else if (display == 2)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "占线或无人接听")
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
                else if (display == 3)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "摘机未给信号")
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }               
            }
            txtTotal.Text = "传真费用合计:" + faxComsume + "元";
            dtable = dt;
        }

        //导出传真清单
        private void faxQueryNumber1()
        {
            //查询条件选择目标号码
            if (txtFaxMessage.Text == "")
            {
                MessageBox.Show(this, "目标号码不为空！", "目标号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Export version of the number-filtered fax list, called by btnSaveas_Click for both
            // .xls and .txt output. It keeps the same records as faxQueryNumber0 but prefixes the
            // stored number with an apostrophe; for filters 1 to 3 the status and number tests are
            // nested in the other order, with the same result.
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = WSSetting.strUser;
            int index;
            if (appNumber.Contains("-"))
                index = 20;
            else
                index = 10;
            string strStartTime = dtpStartTime.Text;
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;//返回结果数组
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cFinally(strWSAgent, appNumber, strStartTime, strEndTime,index); //查询传真统计的查询0   
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装

            //分割字符串
            string[] res = strConn.Split('#');
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("目标号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时长(秒)", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("页数", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("开始时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("结束时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("状态", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            if (res[1] == "0传真号码错误")
            {
                MessageBox.Show(this, "传真号码错误！", "传真号码错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (res[1] == "0没有查询结果")
            {
            }
            else
            {
                if (display == 0)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[3] == txtFaxMessage.Text.Trim())
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            // The apostrophe goes only into the stored cell, so an exported number
                            // reads as '12345, while the match above still compares the raw field
                            // with the box text.
                            dr["目标号码"] = "'" + str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
                else if (display == 1)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "发送成功")
                        {
                            if (str[3] == txtFaxMessage.Text.Trim())
                            {
                                dr["时长(秒)"] = str[1];
                                dr["页数"] = str[2];
                                dr["目标号码"] = "'" + str[3];
                                dr["开始时间"] = str[4];
                                dr["结束时间"] = str[5];
                                dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                                dr["状态"] = str[7];
                                dt.Rows.Add(dr);
                                faxComsume += decimal.Parse(str[6]);
                            }
                        }
                    }
                }
                else if (display == 2)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "占线或无人接听")
                        {
                            if (str[3] == txtFaxMessage.Text.Trim())
                            {
                                dr["时长(秒)"] = str[1];
                                dr["页数"] = str[2];
                                dr["目标号码"] = "'" + str[3];
                                dr["开始时间"] = str[4];
                                dr["结束时间"] = str[5];
                                dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                                dr["状态"] = str[7];
                                dt.Rows.Add(dr);
                                faxComsume += decimal.Parse(str[6]);
                            }
                        }
                    }
                }
                else if (display == 3)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "摘机未给信号")
                        {
                            if (str[3] == txtFaxMessage.Text.Trim())
                            {
                                dr["时长(秒)"] = str[1];
                                dr["页数"] = str[2];
                                dr["目标号码"] = "'" + str[3];
                                dr["开始时间"] = str[4];
                                dr["结束时间"] = str[5];
                                dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                                dr["状态"] = str[7];
                                dt.Rows.Add(dr);
                                faxComsume += decimal.Parse(str[6]);
                            }
                        }
                    }
                }
                dtable = dt;
            }
            dtable = dt;
            txtTotal.Text = "传真费用合计:" + faxComsume + "元";
        }

        /// <summary>
        /// Export version of the whole-range fax list, used by both export formats: the same rows
        /// as faxQueryTime0, with the apostrophe prefix on the number column.
        /// </summary>
        private void faxQueryTime1()
        {
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = WSSetting.strUser;
            int index;
            if (appNumber.Contains("-"))
                index = 20;
            else
                index = 10;
            string strStartTime = dtpStartTime.Text;
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;//返回结果数组

            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cFinally(strWSAgent, appNumber, strStartTime, strEndTime,index);  //传真统计的查询0
                if (results == null)
                {
                    MessageBox.Show(this, "网络故障，访问网络失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装

            //分割字符串
            string[] res = strConn.Split('#');

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("目标号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时长(秒)", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("页数", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("开始时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("结束时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("状态", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            if (res[1] == "0传真号码错误")
            {
                MessageBox.Show(this, "传真号码错误！", "传真号码错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else if (res[1] == "0没有查询结果")
            {

            }
            else
            {
                if (display == 0)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        dr["时长(秒)"] = str[1];
                        dr["页数"] = str[2];
                        dr["目标号码"] = "'" + str[3];
                        dr["开始时间"] = str[4];
                        dr["结束时间"] = str[5];
                        dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                        dr["状态"] = str[7];
                        dt.Rows.Add(dr);
                        faxComsume += decimal.Parse(str[6]);
                    }
                }
                else if (display == 1)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "发送成功")
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = "'" + str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
                else if (display == 2)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "占线或无人接听")
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = "'" + str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
                else if (display == 3)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        DataRow dr = dt.NewRow();
                        string[] str = res[i].Split(',');
                        if (str[7] == "摘机未给信号")
                        {
                            dr["时长(秒)"] = str[1];
                            dr["页数"] = str[2];
                            dr["目标号码"] = "'" + str[3];
                            dr["开始时间"] = str[4];
                            dr["结束时间"] = str[5];
                            dr["费用(元)"] = decimal.Round(decimal.Parse(str[6]), 2);
                            dr["状态"] = str[7];
                            dt.Rows.Add(dr);
                            faxComsume += decimal.Parse(str[6]);
                        }
                    }
                }
            }
            // The label and the table hand-off are set together; btnSaveas_Click reads dtable and
            // faxComsume as soon as this returns.
            txtTotal.Text = "传真费用合计:" + faxComsume + "元"; dtable = dt;
        }

        //short Message
        private void shortMessageQueryNumber()
        {
            // Text-message list filtered to the mobile numbers in the box. Because isSeleted is
            // cleared before the validation checks, an empty or malformed entry or a failed call
            // also leaves it false, so the preview and grid handlers show nothing new.
            isSeleted = false;
            // Accepts one or more 11-digit numbers joined by commas with no spaces: 12345678901
            // and 12345678901,10987654321 pass, while "12345678901, 10987654321" and a 10-digit
            // number fail. The test runs on the trimmed text, so outer spaces are allowed.
            string regexTel = "^[0-9]{11,11}(\\,[0-9]{11,11})*$";
            Regex rTel = new Regex(regexTel);
            if (txtFaxMessage.Text == "")
            {
                MessageBox.Show(this, "手机号码不为空！", "手机号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!rTel.IsMatch(txtFaxMessage.Text.Trim()))
            {
                MessageBox.Show(this, "您所填入的手机格式不正确，请更正！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A malformed entry clears the box, so the whole list has to be typed again.
                txtFaxMessage.Text = "";
                return;
            }
            string strWSAgent = WSSetting.strWSAgent;
            string appeNumber = WSSetting.strUser;
            string strStartTime = dtpStartTime.Text;
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array;
            try
            {
                albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
                service.Credentials =new NetworkCredential(WSSetting.strWSUser,WSSetting.strWSPassword);
                // cResult takes no index argument, unlike the fax calls, and its result has the
                // same layout, with records from element 6 on.
                results = service.cResult(strWSAgent, appeNumber, strStartTime, strEndTime);//短信统计的查询0
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;
            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }


            //分割字符串
            string[] res = strConn.Split('#');

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("手机号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("短信内容", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            // Text-message results mark an empty result with 0没有短信查询结果 (no text-message results)
            // rather than the fax marker; there is no error marker, so any other first record is
            // parsed as data.
            if (res[1] != "0没有短信查询结果")
            {
                for (int i = 1; i <= len - 6 + 1; i++)
                {
                    DataRow dr = dt.NewRow();
                    string[] str = res[i].Split(',');
                    // In a text-message record, index 1 is the mobile number, 2 the fee, 3 the
                    // time and 4 the content. Only exact matches with a number of the box are kept.
                    if (Array.IndexOf(txtFaxMessage.Text.Trim().Split(','), str[1]) >= 0)
                    {
                        dr["手机号码"] = str[1];
                        dr["费用(元)"] = decimal.Round(decimal.Parse(str[2]), 2);
                        dr["时间"] = str[3];
                        dr["短信内容"] = str[4];
                        dt.Rows.Add(dr);
                        // isSeleted is cleared at the start of each number query and set once a
                        // row matches.
                        isSeleted = true;
                        // messageTotal adds the unrounded fee of each matched record; the callers
                        // reset it to 0 after use.
                        messageTotal += decimal.Parse(str[2]);
                    }
                }
                dtable = dt;
            }
            dtable = dt;
            // The 短信费用 (text-message fees) label is set even when no record matched, then showing
            // the unchanged total.
            txtTotal.Text = "短信费用" + messageTotal + "元";
        }

        /// <summary>
        /// Text-message list for the whole range with no number filter. It does not touch
        /// isSeleted, and the time-range branches of the preview and grid handlers show its table
        /// without checking it.
        /// </summary>
        private void shortMessageQueryTime()
        {
            string strWSAgent = WSSetting.strWSAgent;
            string appeNumber = WSSetting.strUser;
            string strStartTime = dtpStartTime.Text;
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array;
            try
            {
                albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
                service.Credentials=new NetworkCredential(WSSetting.strWSUser,WSSetting.strWSPassword);
                results = service.cResult(strWSAgent, appeNumber, strStartTime, strEndTime);   //短信统计的查询0
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n查询失败，请您稍候再点击查询．", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }

            string[] res = strConn.Split('#');

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("手机号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("短信内容", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            if (res[1] != "0没有短信查询结果")
            {
                for (int i = 1; i <= len - 6 + 1; i++)
                {
                    DataRow dr = dt.NewRow();
                    string[] str = res[i].Split(',');
                    dr["手机号码"] = str[1];
                    dr["费用(元)"] = decimal.Round(decimal.Parse(str[2]), 2);
                    dr["时间"] = str[3];
                    dr["短信内容"] = str[4];
                    dt.Rows.Add(dr);
                    messageTotal += decimal.Parse(str[2]);
                }
                dtable = dt;
            }
            dtable = dt;
            txtTotal.Text = "短信费用" + messageTotal + "元";
        }

        //充值记录查询:
        private void suffientRecordQuery()
        {
            // Recharge list for the number held in the hidden txtFaxMessage, which Load fills with
            // the logged-in number. An empty box only shows a warning; the query still runs with
            // WSSetting.strUser.
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = WSSetting.strUser;
            if (txtFaxMessage.Text == "")
            {
                MessageBox.Show(this, "传真号不为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                appNumber = txtFaxMessage.Text.Trim();
            // Both times are formatted from the picker values here rather than taken from Text;
            // the layout is the same yyyy-MM-dd HH:mm:ss.
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            int index;
            if(txtFaxMessage.Text.Contains("-"))
                index = 20;
            else
                index = 10;       
            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();

            object results = null;
            Array array = null;
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                // cRecord takes the date range and index and returns an element array handled like
                // the others, with records from element 6 on.
                results = service.cRecord(strWSAgent, appNumber, startTime,endTime,index);
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
           
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();

            dc = new DataColumn("传真号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("充值金额", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("充值时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("充值卡号", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            array = (Array)results;
            int len = array.Length - 1;
            XmlElement xmlElem = null;

            // Only element 6, the first record, is tested for the no-result and wrong-number
            // markers before the loop reads any data.
            xmlElem = (XmlElement)array.GetValue(6);
            if (xmlElem.InnerText != "0没有查询结果" && xmlElem.InnerText != "0传真号码错误")
            {
                for (int i = 1; i <= len - 6 + 1; i++)
                {
                    // i + 5 reads elements 6 to len directly instead of building a '#' string: for
                    // 8 elements, len is 7 and i runs from 1 to 2, reading elements 6 and 7.
                    XmlElement xmlElem1 = (XmlElement)(array.GetValue(i + 5));
                    string strTemp = xmlElem1.InnerText;
                    DataRow dr = dt.NewRow();
                    string[] str = strTemp.Split(',');
                    // Field 0 is the number with its first character removed, so X12345 becomes
                    // 12345; the amount, time and card number follow in fields 1 to 3.
                    dr["传真号码"] = str[0].Substring(1,str[0].Length-1);
                    dr["充值金额"] = decimal.Round(decimal.Parse(str[1]), 2);
                    dr["充值时间"] = str[2];
                    dr["充值卡号"] = str[3];
                    dt.Rows.Add(dr);
                    // charge adds the unrounded amount, while the cell shows it rounded to two
                    // places; the caller resets charge after use.
                    charge += decimal.Parse(str[1]);
                }
            }
            else if (xmlElem.InnerText == "0传真号码错误")
            {
                MessageBox.Show(this, "传真号码错误！", "传真号码错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            dtable = dt;
            txtTotal.Text = "充值记录合计：" + charge + "元";
        }
        //月租扣费记录查询:               
        private void monthChargeRecordQuery()
        {
            // Monthly-fee list for the number in txtbFaxNumber, which Load fills with the
            // logged-in number and makes read-only, so it matches WSSetting.strUser. cMonth takes
            // no dates, so the pickers, hidden in this mode, play no part.
            string userName = WSSetting.strUser;
            string strWSAgent =WSSetting.strWSAgent;

            if (txtbFaxNumber.Text == "")
            {
                MessageBox.Show(this, "传真号不为空！", "传真号不为空", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                userName = txtbFaxNumber.Text.Trim();
            int index;
            // index is chosen from the text box rather than from the logged-in number; the two are
            // the same text in this mode.
            if (txtbFaxNumber.Text.Contains("-"))
                index = 20;
            else
                index = 10;
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;
            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cMonth(strWSAgent, userName, index);
                if (results == null)
                {
                    MessageBox.Show(this, "网络故障！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装
            string[] res = strConn.Split('#');

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("传真号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("费用(元)", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            
            // Neither the no-result record nor the error record is parsed as data.
            if (res[1] != "0没有查询结果" && res[1] != "0传真号码错误")
            {
                for (int i = 1; i <= len - 6 + 1; i++)
                {
                    string[] str = res[i].Split(',');
                    DataRow dr = dt.NewRow();
                    // Monthly records: field 1 is the number, 2 the fee, 3 the time; field 0 is
                    // not read.
                    dr["传真号码"] = str[1];
                    dr["费用(元)"] = decimal.Round(decimal.Parse(str[2]), 2);
                    dr["时间"] = str[3];
                    dt.Rows.Add(dr);
                    // Here monthCharge sums every record's fee, whereas summationQuery assigns it
                    // record by record.
                    monthCharge += decimal.Parse(str[2]);
                }
            }
            else if (res[1] == "0传真号码错误")
            {
                MessageBox.Show(this, "错误传真号码，请您检查核实！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            dtable = dt;
            txtTotal.Text = "月租扣费合计：" + monthCharge + "元"; 
        }
        //账户余额记录
        private void accountRecordQuery()
        {
            // Balance view for the number in txtbFaxNumber. Unlike the list queries, cTotal
            // returns an OperateResult whose Info is one comma-separated record, so the table has
            // at most one row.
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = WSSetting.strUser;
            if (txtbFaxNumber.Text == "")
            {
                MessageBox.Show(this, "提示:传真号码不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                appNumber = txtbFaxNumber.Text.Trim();
            int index;
            if (txtbFaxNumber.Text.Contains("-"))
                index = 20;
            else
                index = 10;        
            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            albeVel.FaxService.OperateResult Info = new albeVel.FaxService.OperateResult();
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                Info = service.cTotal(strWSAgent, appNumber, index);
                if (Info == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("传真号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("账户余额", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("开通时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("结束时间", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("开停机状态", Type.GetType("System.String"));
            dt.Columns.Add(dc);

            // resultCode 2 shows Info as a failure message and 1 is parsed; any other code leaves
            // the table empty. In both non-success cases the label shows accountMoney unchanged, 0
            // after the caller's reset.
            if (Info.resultCode == 2)
            {
                MessageBox.Show("查询失败！" + Info.Info);
            }
            else if (Info.resultCode == 1)
            {
                // Info fields: 0 balance, 1 open time, 2 end time, 3 state. A balance of 12.345
                // shows as 12.34 in the row by banker's rounding, while txtTotal shows the
                // unrounded 12.345.
                string[] str = Info.Info.Split(',');
                DataRow dr = dt.NewRow();
                dr["传真号码"] = appNumber;
                dr["账户余额"] = decimal.Round(decimal.Parse(str[0]), 2);
                dr["开通时间"] = str[1];
                dr["结束时间"] = str[2];
                // A state of 0 shows as 开机 (on); any other value, an empty field included, shows
                // as 停机 (stopped).
                if (str[3] == "0")
                    dr["开停机状态"] = "开机";
                else
                    dr["开停机状态"] = "停机";
                accountMoney = decimal.Parse(str[0]);
                dt.Rows.Add(dr);
            }
            dtable = dt;
            txtTotal.Text = "账户余额：" + accountMoney + "元";
        }

        //统计消费金额和
        private void summationFaxMessage()
        {
            // Computes total spending for the summary report by running the fax query, cFinally,
            // and the text-message query, cResult, over the same range and number, then adding
            // each fax fee (field 6) and each text-message fee (field 2). If either call fails, a
            // message is shown and the method returns before writing consumeMoney.
            string strWSAgent = WSSetting.strWSAgent;
            string appNumber = txtbFaxNumber.Text.Trim();//用户要查看的传真号
            int index;
            if (appNumber.Contains("-"))
                index = 20;
            else
                index = 10;
            // Unlike the list queries, both dates are formatted from the picker values, so the
            // start time does not depend on the picker's Text.
            string strStartTime = dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            decimal sum = 0;
            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;//返回结果数组
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cFinally(strWSAgent, appNumber, strStartTime, strEndTime,index); //查询传真统计的查询0   
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array = (Array)results;
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装
                        Array array1 = null;
            object results1 = null;
            XmlElement xmlElem1 = null;
            string strConn1 = "#";

            //分割字符串
            string[] res = strConn.Split('#');
            //短信金额查询
            try
            {
                albeVel.FaxService.FaxService service1 = new albeVel.FaxService.FaxService();//短信统计的查询0
                service1.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results1 = service1.cResult(strWSAgent, appNumber, strStartTime, strEndTime);
                if (results1 == null)
                {
                    MessageBox.Show(this, "网络出现故障，访问网络失败。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            array1 = (Array)results1;//结果转换
            int len1 = array1.Length - 1;
            string strTemp1 = null;
            for (int i = 6; i <= len1; i++)
            {
                xmlElem1 = (XmlElement)(array1.GetValue(i));
                strTemp1 = xmlElem1.InnerText;
                strConn1 = strConn1 + strTemp1 + "#";
            }


            //分割字符串
            string[] res1 = strConn1.Split('#');

            // The four branches cover each pairing of empty and non-empty fax and text results,
            // each tested with its own service's empty marker.
            if (res[1] != "0没有查询结果" && res1[1] != "0没有短信查询结果")
            {
                // When both have records, one loop runs to the longer count and adds the shorter
                // list's fee only while i is in range, so each record of both lists is added once.
                // For 3 fax records (len 8) and 2 text records (len1 7), i runs from 1 to 3,
                // adding three fax fees and the text fees for i = 1 and 2.
                if (len1 < len)
                {
                    for (int i = 1; i <= len - 6 + 1; i++)
                    {
                        string[] str = res[i].Split(',');
                        if (i <= len1 - 6 + 1)
                        {
                            string[] str2 = res1[i].Split(',');
                            sum = sum + decimal.Parse(str2[2]);
                        }
                        sum = sum + decimal.Parse(str[6]);
                    }
                }
                else
                {
                    // Equal counts also take this branch: with 2 fax and 2 text records, both fees
                    // are added on each of the two passes.
                    for (int i = 1; i <= len1 - 6 + 1; i++)
                    {
                        if (i <= len - 6 + 1)
                        {
                            string[] str1 = res[i].Split(',');
                            sum = sum + decimal.Parse(str1[6]);
                        }
                        string[] str2 = res1[i].Split(',');
                        sum = sum + decimal.Parse(str2[2]);
                    }
                }
            }
            else if (res[1] != "0没有查询结果" && res1[1] == "0没有短信查询结果")
            {
                for (int i = 1; i <= len - 6 + 1; i++)
                {
                    string[] str = res[i].Split(',');
                    sum = sum + decimal.Parse(str[6]);
                }
            }
            else if (res[1] == "0没有查询结果" && res1[1] != "0没有短信查询结果")
            {
                for (int i = 1; i <= len1 - 6 + 1; i++)
                {
                    string[] str2 = res1[i].Split(',');
                    sum = sum + decimal.Parse(str2[2]);
                }
            }
            else if (res[1] == "0没有查询结果" && res1[1] == "0没有短信查询结果")
                sum = 0;
            // The result goes to the field, not the return value. summationQuery reads
            // consumeMoney after calling this; with no records it is 0.
            consumeMoney = sum;
        }

        //查询合计记录
        private void summationQuery()
        { 
            //消费合计记录查询
            if (cbQueryType.Text == "请选择")
            {
                MessageBox.Show(this, "请选择查询条件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Builds the one-row summary report: the monthly fee from cMonth, total spending from
            // summationFaxMessage and the balance from cTotal, each for the number in
            // txtbFaxNumber, then stores a table of number, monthly fee, spending and balance in
            // dtable.
            string appNumber = WSSetting.strUser;

            // txtFaxMessage is hidden in this report, but Load fills it with the logged-in number,
            // so this check passes unless that number is empty; its text also chooses index below.
            if (txtFaxMessage.Text == "")
            {
                MessageBox.Show(this, "传真号不为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                // All three service calls use the number from txtbFaxNumber, while index is chosen
                // from txtFaxMessage; Load gives both the logged-in number, so they agree.
                appNumber = txtbFaxNumber.Text.Trim();

            string strWSAgent = WSSetting.strWSAgent;
                int index;
                if (txtFaxMessage.Text.Contains("-"))
                    index = 20;
                else
                    index = 10;
            object results = null;
            XmlElement xmlElem = null;
            string strConn = "#";
            Array array = null;
            albeVel.FaxService.FaxService service = new albeVel.FaxService.FaxService();
            try
            {
                service.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                results = service.cMonth(strWSAgent, appNumber, index);
                // The array is cast before the null check; casting a null result gives a null
                // array without throwing, and the check then shows the message.
                array = (Array)results;
                if (results == null)
                {
                    MessageBox.Show(this, "网络出现故障，获取账户余额失败。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int len = array.Length - 1;
            string strTemp = null;

            for (int i = 6; i <= len; i++)
            {
                xmlElem = (XmlElement)(array.GetValue(i));
                strTemp = xmlElem.InnerText;
                strConn = strConn + strTemp + "#";
            }   // 一次结果封装

            //分割字符串
            string[] res = strConn.Split('#');
            if (res[1] != "0没有查询结果" && res[1] != "0传真号码错误")
            {
                for (int i = 1; i <= len - 6 + 1; i++)
                {
                    string[] str = res[i].Split(',');
                    // Assignment, not +=: with records of 10, 10 and 12 the summary shows 12, the
                    // fee of the last record.
                    monthCharge = decimal.Parse(str[2]);
                }
            }

            // summationFaxMessage makes its own two service calls and leaves its result in
            // consumeMoney, which the row built below reads.
            summationFaxMessage();

           albeVel.FaxService.FaxService service1 = new FaxService.FaxService();
           OperateResult Info = new albeVel.FaxService.OperateResult();
            try
            {
                service1.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
                // Only the balance, field 0 of Info, is used here; the other fields that
                // accountRecordQuery shows are ignored.
                Info = service1.cTotal(strWSAgent, appNumber, index);
                if (Info == null)
                {
                    MessageBox.Show(this, "网络出现故障，获取账户余额失败。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n请您稍后再点击查询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Info.resultCode == 2)
            {
                MessageBox.Show("查询失败！" + Info.Info);
            }
            else if (Info.resultCode == 1)
            {
                string[] str = Info.Info.Split(',');
                accountMoney = decimal.Parse(str[0]);
            }

            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc = new DataColumn("传真号码", Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("月租扣费", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("消费金额", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            dc = new DataColumn("账户余额", Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);

            //将数据集添加到统计表中
            DataRow dr = dt.NewRow();
            // Each amount is rounded to two places for the row; this report sets no txtTotal text.
            dr["传真号码"] = appNumber;
            dr["月租扣费"] = decimal.Round(monthCharge, 2);
            dr["消费金额"] = decimal.Round(consumeMoney, 2);
            dr["账户余额"] = decimal.Round(accountMoney, 2);
            dt.Rows.Add(dr);
            dtable = dt;  
               
           }
        }
        /// <summary>
        /// Opens a modal print preview of a query table through ReportLibrary's ReportClass:
        /// landscape, with a title, the logo from galveLixSetting.strImg, totals shown and grid
        /// lines hidden. The PrintDocument created first only serves to read the default printer's
        /// name; the preview then shows the report's own document.
        /// </summary>
        private void ReportDisplay(DataTable dt) //打印预览
        {
            PrintDocument pd = new PrintDocument();
            try
            {
                String defaultPrint = pd.PrinterSettings.PrinterName;
                if (defaultPrint != null)
                {
                    ReportClass vRe = new ReportClass();
                    // The first PrintDocument is replaced here, and printPrevDiag is given
                    // vRe.ReportPrintDocument, the report's own document.
                    pd = vRe.ReportPrintDocument;
                    vRe.ReportSource = dt;
                    printPrevDiag.Document = pd;
                    vRe.IsLandscape = true; //设置打印方向
                    vRe.ReportTitleFirstPageOnly = !ShowTitleAllPages;
                    vRe.HasTitle = true;
                    vRe.ReportTitle = strTitle;
                    vRe.ReportHasLogo = true; //显示标志
                    Image _img;
                    // The logo is loaded from its file path on each preview; a missing or
                    // unreadable file throws and reaches the catch below, just as a printer error
                    // does.
                    _img = Image.FromFile(galveLixSetting.strImg);
                    vRe.ReportLogo = _img;
                    vRe.ReportShowTotals = true; //显示统计
                    vRe.HideGrid = true; //隐藏表格线
                    printPrevDiag.ShowDialog();
                    // The image is disposed only after the modal ShowDialog returns, so it stays
                    // usable for as long as the preview is open.
                    _img.Dispose();
                }
            }
            catch
            {
                // Any exception in the block closes this form first and then shows the message
                // about the default printer.
                this.Close();
                MessageBox.Show("预览打印出错！您尚未设置默认打印机！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //预览打印
        private void btnQuery_Click(object sender, EventArgs e)
        {
            //查询传真清单
            if (type == "传真发送清单")
            {
                // Preview handler: runs the display version of the query for the report type and
                // chosen mode, resets that report's total, previews dtable and clears it.
                // Resetting the total before the preview is harmless because the table already
                // holds its rows and txtTotal its text.
                if (cbQueryType.Text == "时间段")
                {
                    faxQueryTime0();
                    faxComsume = 0;
                    ReportDisplay(dtable);
                    dtable = null; 
                }
                else if (cbQueryType.Text == "目标号码")
                {
                    //查询条件选择目标号码
                    if (txtFaxMessage.Text == "")
                    {
                        MessageBox.Show(this, "目标号码不为空！", "目标号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    faxQueryNumber0();
                    faxComsume = 0;
                    ReportDisplay(dtable);
                    dtable = null; 
                }

            }
            else if (type == "短信清单")
            {
                if (cbQueryType.Text == "请选择")
                {
                    MessageBox.Show(this, "请您选择查询条件！", "请选择查询条件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (cbQueryType.Text == "时间段")
                {
                    shortMessageQueryTime();
                    messageTotal = 0;
                    ReportDisplay(dtable);
                    dtable = null;
                }
                if (cbQueryType.Text == "手机号码")
                {
                    if (txtFaxMessage.Text == "")
                    {
                        MessageBox.Show(this, "手机号码不为空！", "手机号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    shortMessageQueryNumber();
                    messageTotal = 0;
                    // A number query that matched nothing, or stopped on bad input or a failed
                    // call, opens no preview.
                    if (isSeleted)
                    {
                        ReportDisplay(dtable);
                        dtable = null;
                    }
                }
            }
            else if (type == "充值记录清单")
            {
               suffientRecordQuery();
                charge = 0;
                ReportDisplay(dtable);
                dtable = null;
            }
            else if (type == "月租扣费清单")
            {
                monthChargeRecordQuery();
                monthCharge = 0;
                ReportDisplay(dtable);
                dtable = null;
               
            }
            else if (type == "账户余额清单")
            {
                accountRecordQuery();
                accountMoney = 0;
                ReportDisplay(dtable);
                dtable = null;
            }
            else if (type == "消费合计清单")
            {
                // The summary query keeps no running total, so nothing is reset here.
                summationQuery();
                ReportDisplay(dtable);
                dtable = null;
            }
        }

        //将查询结果导出到Excel
        private void btnSaveas_Click(object sender, EventArgs e)
        {
            // Export handler: asks for a file name, runs the query for the current report again
            // (the fax list through its export versions) and writes dtable either as .xls through
            // ExcelOutput or as gb2312 tab-separated text. If the dialog is cancelled, no query
            // runs.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // There are two filter entries; FilterIndex counts from 1, so 1 means .xls and 2 means
            // .txt.
            saveFileDialog1.Filter = "(*.xls)|*.xls|(*.txt)|*.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A query that fails leaves dtable null, and nothing is exported.
                dtable = null;
                if (saveFileDialog1.FilterIndex == 1)
                {
                    // Any exception from SavaExcel shows the message about missing spreadsheet
                    // software and returns before the total is reset or success is reported.
                    ExcelOutput eo = new ExcelOutput();
                    string[] titles;
                    if (type == "传真发送清单")
                    {
                        if (cbQueryType.Text == "时间段")
                        {
                            faxQueryTime1();
                            if (dtable == null) return;
                            // titles lists the column headers in table order; SavaExcel receives
                            // them with the table, a sheet title and the running total.
                            titles = new string[7] { "目标号码", "时长(秒)", "页数", "开始时间", "结束时间", "费用(元)", "状态" };
                            try
                            {
                                eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "发送传真清单",faxComsume);
                                faxComsume = 0;
                            }
                            catch
                            {
                                MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            MessageBox.Show("您发送的传真发送清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (txtFaxMessage.Text == "")
                            {
                                MessageBox.Show(this, "目标号码不为空！", "目标号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            faxQueryNumber1();
                            if (dtable == null) return;
                            titles = new string[7] { "目标号码", "时长(秒)", "页数", "开始时间", "结束时间", "费用(元)", "状态" };
                            try
                            {
                                eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "发送传真清单",faxComsume);
                                faxComsume = 0;
                            }
                            catch
                            {
                                MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            MessageBox.Show("您发送的传真发送清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }  
                    }
                    else if (type == "短信清单")
                    {
                        if (cbQueryType.Text == "时间段")
                        {
                            shortMessageQueryTime();
                        }
                       else if (cbQueryType.Text == "手机号码")
                        {
                            if (txtFaxMessage.Text == "")
                            {
                                MessageBox.Show(this, "手机号码不为空！", "手机号码不为空", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            shortMessageQueryNumber();
                        }
                        if (dtable == null) return;
                        titles = new string[4] { "手机号码", "费用(元)", "时间", "短信内容" };
                        try
                        {
                            eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "短信清单",messageTotal);
                            messageTotal = 0;
                        }
                        catch
                        {
                            MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的短信清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "充值记录清单")
                    {
                        suffientRecordQuery();
                        if (dtable == null) return;
                        titles = new string[4] { "传真号码", "充值金额", "充值时间", "充值卡号" };
                        try
                        {
                            eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "充值记录清单", charge);
                            charge = 0;
                        }
                        catch
                        {
                            MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的充值记录清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "月租扣费清单")
                    {
                        monthChargeRecordQuery();
                        if (dtable == null) return;
                        titles = new string[3] { "传真号码","费用(元)", "时间" };
                        try
                        {
                            eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "月租扣费清单",monthCharge);
                            monthCharge = 0;
                        }
                        catch
                        {
                            MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的月租扣费清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "账户余额清单")
                    {
                        accountRecordQuery();
                        if (dtable == null) return;
                        titles = new string[5] { "传真号码", "账户余额", "开通时间", "结束时间", "开停机状态" };
                        try
                        {
                            // The balance report passes 0 as the total rather than accountMoney.
                            eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "账户余额清单",0);
                            accountMoney = 0;
                        }
                        catch
                        {
                            MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的账户余额清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "消费合计清单")
                    {
                        summationQuery();
                        if (dtable == null) return;
                        titles = new string[4] { "传真号码", "月租扣费", "消费金额", "账户余额"};
                        try
                        {
                            eo.SavaExcel(saveFileDialog1.FileName, dtable, titles, "消费合计清单",0);
                        }
                        catch
                        {
                            MessageBox.Show("导出失败,您未安装 Excel软件!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的消费合计清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Text branch: each report writes a title line led by tabs, a tab-separated
                    // header line, the rows and, for the list reports, a total line.
                    StreamWriter sw = null;
                    if (type == "传真发送清单")
                    {
                        if (cbQueryType.Text == "时间段")
                        {
                            faxQueryTime1();
                            if (dtable == null) return;
                            string sTitle = "\t\t\t\t\t传真发送清单";
                            string sTempTitle = "目标号码\t时长(秒)\t页数\t开始时间\t结束时间\t费用(元)\t状态";                            
                            string sCont = "";
                            // Each row becomes its cells, each followed by a tab, then a newline;
                            // decimal cells print with their own scale, such as 0.12. WriteLine
                            // then adds one more line break after the last row, so a blank line
                            // comes before the total.
                            for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                            {
                                for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                                {
                                    sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                                }
                                sCont += "\n";
                            }         
                            try
                            {
                                // gb2312 is used so that the Chinese headings and values open
                                // correctly in editors expecting that code page. The file is
                                // overwritten, not appended; a file that cannot be written gets
                                // the failure message.
                                sw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                                sw.WriteLine(sTitle);
                                sw.WriteLine(sTempTitle);
                                sw.WriteLine(sCont);
                                sw.Write("合计：");
                                // Five tabs after 合计： (total) place the figure in the sixth
                                // column, under 费用(元) (fee) in the header line.
                                sw.Write("\t\t\t\t\t"+faxComsume.ToString());
                                sw.Close();
                                faxComsume = 0;
                            }
                            catch
                            {
                                MessageBox.Show("您发送的传真发送清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            MessageBox.Show("您发送的传真发送清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            faxQueryNumber1();
                            if (dtable == null) return;
                            string sTitle = "\t\t\t\t\t传真发送清单";
                            string sTempTitle = "目标号码\t时长(秒)\t页数\t开始时间\t结束时间\t费用(元)\t状态";
                            
                            string sCont = "";
                            for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                            {
                                for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                                {
                                    sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                                }
                                sCont += "\n";
                            }
                            try
                            {
                                sw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                                sw.WriteLine(sTitle);
                                sw.WriteLine(sTempTitle);
                                sw.WriteLine(sCont);
                                sw.Write("合计：");
                                sw.Write("\t\t\t\t\t"+faxComsume.ToString());
                                sw.Close();
                                faxComsume = 0;
                            }
                            catch
                            {
                                MessageBox.Show("您发送的短信清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            MessageBox.Show("您发送的短信清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        } 
                    }
                    else if (type == "短信清单")
                    {
                        if (cbQueryType.Text == "时间段")
                        {
                            // An unselected query type leaves dtable null, and nothing is
                            // exported.
                            shortMessageQueryTime();
                        }
                       else if (cbQueryType.Text == "手机号码")
                        {
                            shortMessageQueryNumber();
                        }
                        if (dtable == null) return;
                        string sTitle = "\t\t\t短信清单";
                        string sTempTitle = "手机号码\t费用(元)\t时间\t短信内容";
                        
                        string sCont = "";
                        for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                        {
                            for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                            {
                                sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                            }
                            sCont += "\n";
                        }
                        try
                        {
                            sw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                            sw.WriteLine(sTitle);
                            sw.WriteLine(sTempTitle);
                            sw.WriteLine(sCont);
                            sw.Write("合计：");
                            // One tab puts the total in the second column, under 费用(元).
                            sw.Write("\t"+messageTotal.ToString());
                            sw.Close();
                            messageTotal = 0;
                        }
                        catch
                        {
                            MessageBox.Show("您发送的短信清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的短信清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "充值记录清单")
                    {
                        suffientRecordQuery();
                        if (dtable == null) return;
                        string sTitle = "\t\t充值记录清单";
                        string sTempTitle = "传真号码\t充值金额\t充值时间\t充值卡号";
                       
                        string sCont = "";
                        for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                        {
                            for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                            {
                                sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                            }
                            sCont += "\n";
                        }
                        try
                        {
                            sw =new StreamWriter(saveFileDialog1. FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                            sw.WriteLine(sTitle);
                            sw.WriteLine(sTempTitle);
                            sw.WriteLine(sCont);
                            sw.Write("合计：");
                            // One tab puts the total under 充值金额 (recharge amount), the second
                            // column.
                            sw.Write("\t" + charge.ToString());
                            sw.Close();
                            charge = 0;
                        }
                        catch
                        {
                            MessageBox.Show("您发送的月租扣费清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的月租扣费清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "月租扣费清单")
                    {
                        monthChargeRecordQuery();
                        if (dtable == null) return;
                        string sTitle = "\t\t月租扣费清单";
                        string sTempTitle = "传真号码\t费用(元)\t时间";
                       
                        string sCont = "";
                        for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                        {
                            for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                            {
                                sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                            }
                            sCont += "\n";
                        }
                        try
                        {
                            sw =new StreamWriter(saveFileDialog1. FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                            sw.WriteLine(sTitle);
                            sw.WriteLine(sTempTitle);
                            sw.WriteLine(sCont);
                            sw.Write("合计：");
                            // One tab puts the total in the second column, under 费用(元).
                            sw.Write("\t"+monthCharge.ToString());
                            sw.Close();
                            monthCharge = 0;
                        }
                        catch
                        {
                            MessageBox.Show("您发送的账户余额清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的账户余额清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "账户余额清单")
                    {
                        accountRecordQuery();
                        if (dtable == null) return;
                        string sTitle = "\t\t\t账户余额清单";
                        string sTempTitle = "传真号码\t账户余额\t开通时间\t结束时间\t开停机状态";
                        
                        string sCont = "";
                        for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                        {
                            for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                            {
                                sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                            }
                            sCont += "\n";
                        }
                        try
                        {
                            sw =new StreamWriter(saveFileDialog1. FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                            sw.WriteLine(sTitle);
                            sw.WriteLine(sTempTitle);
                            sw.WriteLine(sCont);
                            // The balance text file has no total line.
                            sw.Close();
                            accountMoney = 0;
                        }
                        catch
                        {
                            MessageBox.Show("您发送的账户余额清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的账户余额清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (type == "消费合计清单")
                    {
                        summationQuery();
                        if (dtable == null) return;
                        string sTitle = "\t\t消费合计清单";
                        string sTempTitle = "传真号码\t月租扣费\t消费金额\t账户余额";
                        
                        string sCont = "";
                        for (int rowIndex = 0; rowIndex < dtable.Rows.Count; rowIndex++)
                        {
                            for (int colIndex = 0; colIndex < dtable.Columns.Count; colIndex++)
                            {
                                sCont += dtable.Rows[rowIndex][colIndex].ToString() + "\t";
                            }
                            sCont += "\n";
                        }
                        try
                        {
                            sw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
                            sw.WriteLine(sTitle);
                            sw.WriteLine(sTempTitle);
                            sw.WriteLine(sCont);
                            // The summary text file has no total line; its single row holds the
                            // figures.
                            sw.Close();
                        }
                        catch
                        {
                            MessageBox.Show("您发送的传真清单在导出时失败!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        MessageBox.Show("您发送的传真清单导出成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        //点击刷新查询
        private void btnIquery_Click(object sender, EventArgs e)
        {
            //查询传真清单
            if (type == "传真发送清单")
            {
                // Grid handler: runs the display version of the query for the report, resets its
                // total, binds dtable to the grid and clears the field. The grid keeps its own
                // reference to the bound table, so setting dtable to null does not empty it.
                if (cbQueryType.Text == "请选择")
                {
                    MessageBox.Show(this, "请您选择查询条件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (cbQueryType.Text == "时间段")
                {
                    faxQueryTime0();
                    faxComsume = 0;
                    dataGridView1.DataSource = dtable;
                    dtable = null;
                }
                if (cbQueryType.Text == "目标号码")
                {
                    faxQueryNumber0();
                    faxComsume = 0;             
                    dataGridView1.DataSource = dtable;
                    dtable = null;
                }
            }
            else if (type == "短信清单")
            {
                if (cbQueryType.Text == "请选择")
                {
                    MessageBox.Show(this, "请您选择查询条件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (cbQueryType.Text == "时间段")
                {
                    shortMessageQueryTime();
                    messageTotal = 0;
                    dataGridView1.DataSource = dtable;
                    dtable = null;
                }
                if (cbQueryType.Text == "手机号码")
                {
                    shortMessageQueryNumber();
                    messageTotal = 0;
                    // The grid keeps its previous rows when a number query has no matches.
                    if (isSeleted)
                    {
                        dataGridView1.DataSource = dtable;
                        dtable = null;
                    }
                }
            }
            else if (type == "充值记录清单")
            {

                suffientRecordQuery();
                charge = 0;
                dataGridView1.DataSource = dtable;
                dtable = null;
            }
            else if (type == "月租扣费清单")
            {
                monthChargeRecordQuery();
                monthCharge = 0;
                dataGridView1.DataSource = dtable;
                dtable = null;

            }
            else if (type == "账户余额清单")
            {
                accountRecordQuery();
                accountMoney = 0;
                dataGridView1.DataSource = dtable;
                dtable = null;
            }
            else if (type == "消费合计清单")
            {
                summationQuery();
                dataGridView1.DataSource = dtable;
                dtable = null;
            }
            // After a query that did not return early, the owner is cast to FaxMainForm and its
            // TotalInvoke.BeginSearch is called. The form must therefore be shown with a
            // FaxMainForm owner; with no owner this throws NullReferenceException, and with
            // another owner type InvalidCastException.
            FaxMainForm fmf = (FaxMainForm)this.Owner;
            fmf.TotalInvoke.BeginSearch();
        }
        //对传真属性进行查询
        private void comboBoxDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the visible text of the status filter to display; text that matches none of the
            // four items leaves display unchanged. The new value applies from the next query
            // onward, not to rows already shown.
            if (comboBoxDisplay.Text == "显示全部清单")
            {
                display = 0;
            }
            else if (comboBoxDisplay.Text == "显示发送成功清单")
            {
                display = 1;
            }
            else if (comboBoxDisplay.Text == "显示占线或无人接听清单")
            {
                display = 2;
            }
            else if (comboBoxDisplay.Text == "显示摘机未给信号清单")
            {
                display = 3;
            }
        }
        
        //退出窗口
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

    }
}
