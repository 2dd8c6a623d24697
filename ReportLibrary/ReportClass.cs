/*
 * Prints a DataTable as a paged grid through a PrintDocument, with an optional logo, title, bold
 * header row, page numbers and a footer of column totals. Each public property setter stores its
 * value in a backing field and also copies it to a private shadow field that PrintReport reads;
 * InitializeFields seeds those shadow fields from the defaults at construction. The constructor
 * attaches PrintReport to the document's PrintPage event, so one print run calls it once per page
 * for as long as it leaves HasMorePages true. PageCount, ReportRowCount and TotCol carry state
 * between pages; the first two reset after the last page, and TotCol resets on the first page of
 * the next run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace ReportLibrary
{
	public class ReportClass
	{
		private System.Drawing.Printing.PrintDocument _ReportPrintDocument = new System.Drawing.Printing.PrintDocument();
		private bool _IsLandscape = false;
		private int _TableWidth = 0;
		private int _RowHeight = 20;
		private int _HeaderRowHeight = 86;
		private int _TitleHeight = 74;
		private int _LogoHeight = 74;
		private int _LogoWidth = 96;
		private System.Drawing.StringAlignment _NumericAlignment = StringAlignment.Near;
		private System.Drawing.StringAlignment _TitleAlignment = StringAlignment.Center;
		private System.Drawing.StringAlignment _HeaderCellAlignment = StringAlignment.Near;
		private System.Drawing.Brush _TitleFontColor = Brushes.Black;
		private System.Drawing.Brush _HeaderFontColor = Brushes.Black;
		private System.Drawing.Brush _HeaderBackgroundColor = Brushes.White;
		private System.Drawing.Font _TitleFont = new Font("Arial", 12F, FontStyle.Bold);
		private System.Drawing.Font _HeaderFont = new Font("Arial", 9F, FontStyle.Bold);
		private System.Drawing.Font _BodyFont = new Font("Arial", 8F);
		private bool _HideGrid = true;
		private bool _HasTitle = false;
		private bool _ReportTitleFirstPageOnly = true;
		private string _ReportTitle = "";
		private System.Data.DataTable _ReportSource;
		private bool _ReportHasLogo = false;
		private System.Drawing.Image _ReportLogo;
		private bool _ReportShowTotals = false;
		
		// Report vars and objects
		private int PageCount = 0;
		/// <summary>
		/// Index of the next DataTable row to print, carried from one PrintPage call to the next so
		/// each page resumes where the previous one stopped.
		/// </summary>
		private int ReportRowCount = 0;
		/// <summary>
		/// Running total per column, indexed like dt.Columns; -1 marks a column that has met a
		/// non-numeric cell, and such a column gets no footer total.
		/// </summary>
		private decimal[] TotCol = new decimal[]{};
		public System.Drawing.Printing.PrintDocument MyDoc = new PrintDocument();
		private DataTable dt = new DataTable();
		
		#region 构造函数 Constructor
		public ReportClass()
		{
			// MyDoc ends up as the same object as ReportPrintDocument, so the PrintPage handler
			// and the Landscape setting both act on the document returned by that property.
			MyDoc = ReportPrintDocument;
			// Without this subscription, printing the document would raise PrintPage with nothing
			// attached and no report would be drawn.
			MyDoc.PrintPage += new PrintPageEventHandler(PrintReport);
			InitializeFields();
		}
		#endregion

		#region 公共属性表 Public Properties

		public  System.Drawing.Printing.PrintDocument ReportPrintDocument
		{
			get { return _ReportPrintDocument; }
			set { _ReportPrintDocument = value; }
		}

		public bool IsLandscape
		{
			set { _IsLandscape = value;
				// Landscape is set on the document's default page settings here, and PrintReport
				// sets it again from IsLandscape after each page.
				MyDoc.DefaultPageSettings.Landscape = value;
				bIsLandscape=value;
			}
			get { return _IsLandscape; }
		}
		
		public System.Data.DataTable ReportSource
		{
			get
			{
				return _ReportSource;
			}
			set
			{
				_ReportSource = value;
				// dt holds the same DataTable reference, and PrintReport reads rows and columns
				// only through dt.
				dt = value;
			}
		}
		
		public int TableWidth
		{
			get
			{
				return _TableWidth;
			}
			set
			{
				_TableWidth = value;
				iTableWidth = _TableWidth;
			}
		}

		public int RowHeight
		{
			set	{_RowHeight = value; iRowHeight = _RowHeight;}
			get	{return _RowHeight;}
		}
	
		public int HeaderRowHeight
		{
			set	{_HeaderRowHeight = value; iHeaderRowHeight = _HeaderRowHeight;}
			get	{return _HeaderRowHeight;}
		}
	
		public int TitleHeight
		{
			set	{_TitleHeight = value; iReportTitleHeight = _TitleHeight;}
			get	{return _TitleHeight;}
		}
	
		public int LogoHeight
		{
			set	{_LogoHeight = value; iReportLogoHeight = _LogoHeight;}
			get	{return _LogoHeight;}
		}
	
		public int LogoWidth
		{
			set	{_LogoWidth = value; iReportLogoWidth = _LogoWidth;}
			get	{return _LogoWidth;}
		}
		
		public System.Drawing.StringAlignment NumericAlignment
		{
			set {_NumericAlignment = value; saReportNumericAlignment = _NumericAlignment;}
			get {return _NumericAlignment;}
		}
		
		public System.Drawing.StringAlignment TitleAlignment
		{
			set {_TitleAlignment = value; saReportTitleAlignment = _TitleAlignment;}
			get {return _TitleAlignment;}
		}
	
		public System.Drawing.StringAlignment HeaderCellAlignment
		{
			set {_HeaderCellAlignment = value; saReportHeaderCellAlignment = _HeaderCellAlignment;}
			get {return _HeaderCellAlignment;}
		}

		public System.Drawing.Brush TitleFontColor
		{
			set	{_TitleFontColor = value; brReportTitleFontColor = _TitleFontColor;}
			get	{return _TitleFontColor;}
		}

		public System.Drawing.Brush HeaderFontColor
		{
			set	{_HeaderFontColor = value; brReportHeaderFontColor = _HeaderFontColor;}
			get	{return _HeaderFontColor;}
		}
		
		public System.Drawing.Brush HeaderBackgroundColor
		{
			set	{_HeaderBackgroundColor = value; brReportHeaderBackgroundColor = _HeaderBackgroundColor;}
			get	{return _HeaderBackgroundColor;}
		}
	
		public System.Drawing.Font TitleFont
		{
			set	{_TitleFont = value; fntReportTitleFont = _TitleFont;}
			get	{return _TitleFont;}
		}
	
		public System.Drawing.Font HeaderFont
		{
			set	{_HeaderFont = value; fntReportHeaderFont = _HeaderFont;}
			get	{return _HeaderFont;}
		}
		
		public System.Drawing.Font BodyFont
		{
			set	{_BodyFont = value; fntReportBodyFont = _BodyFont;}
			get	{return _BodyFont;}
		}
		
		public bool HideGrid
		{
			set	{_HideGrid = value; bReportHideGrid = _HideGrid;}
			get	{return _HideGrid;}
		}
		
		public bool HasTitle
		{
			set	{_HasTitle = value; bReportHasTitle = _HasTitle;}
			get	{return _HasTitle;}
		}
		
		public bool ReportTitleFirstPageOnly
		{
			set	{_ReportTitleFirstPageOnly = value; bReportTitleFirstPageOnly = _ReportTitleFirstPageOnly;}
			get	{return _ReportTitleFirstPageOnly;}
		}
		
		public string ReportTitle
		{
			set	{_ReportTitle = value; sReportTitle = _ReportTitle;}
			get	{return _ReportTitle;}
		}
		
		public System.Drawing.Image ReportLogo
		{
			get {return _ReportLogo;	}
			set	{_ReportLogo = value; imReportLogo = _ReportLogo;}
		}

		public bool ReportHasLogo
		{
			set	{_ReportHasLogo = value; bReportHasLogo = _ReportHasLogo;}
			get	{return _ReportHasLogo;}
		}
		
		public bool ReportShowTotals
		{
			set	{_ReportShowTotals = value; bReportShowTotals = _ReportShowTotals;}
			get	{return _ReportShowTotals;}
		}
	
		#endregion

		#region Private valriables
		
		/// <summary>
		/// Shadow copies of the public settings; PrintReport draws from these, and it overwrites
		/// some of them during a run, such as the measured row heights and the zeroed logo and
		/// title sizes.
		/// </summary>
		private bool bIsLandscape;
		private bool bReportHasLogo;
		private bool bReportHasTitle;
		private bool bReportTitleFirstPageOnly;
		private int iReportLogoHeight;
		private int iReportLogoWidth;
		private int iReportTitleHeight;
		private System.Drawing.Font fntReportTitleFont;
		private System.Drawing.Font fntReportHeaderFont;
		private System.Drawing.Font fntReportBodyFont;
		private System.Drawing.Brush brReportTitleFontColor;
		private System.Drawing.Brush brReportHeaderBackgroundColor;
		private System.Drawing.Brush brReportHeaderFontColor;
		private bool bReportHideGrid;
		private System.Drawing.StringAlignment saReportHeaderCellAlignment;
		private System.Drawing.StringAlignment saReportTitleAlignment;
		private System.Drawing.StringAlignment saReportNumericAlignment;
		private bool bReportShowTotals;
		private int iTableWidth;
		private string sReportTitle;
		private System.Drawing.Image imReportLogo;
		private int iHeaderRowHeight;
		private int iRowHeight;
		
		/// <summary>
		/// Without this call the shadow fields would keep their type defaults (0, false, null)
		/// until each property setter had run once.
		/// </summary>
		private void InitializeFields()
		{
			bIsLandscape = IsLandscape;
			
			bReportHasLogo = ReportHasLogo;
			bReportHasTitle = HasTitle;
			bReportTitleFirstPageOnly = ReportTitleFirstPageOnly;
			iReportLogoHeight = LogoHeight;
			iReportLogoWidth = LogoWidth;
			iReportTitleHeight = TitleHeight;
			fntReportTitleFont = TitleFont;
			fntReportHeaderFont = HeaderFont;
			fntReportBodyFont = BodyFont;
			brReportTitleFontColor = TitleFontColor;
			brReportHeaderBackgroundColor = HeaderBackgroundColor;
			brReportHeaderFontColor = HeaderFontColor;
			bReportHideGrid = HideGrid;
			saReportHeaderCellAlignment = HeaderCellAlignment;
			saReportTitleAlignment = TitleAlignment;
			saReportNumericAlignment = NumericAlignment;
			bReportShowTotals = ReportShowTotals;
			iTableWidth = TableWidth;
			sReportTitle = ReportTitle;
			imReportLogo = ReportLogo;
			iHeaderRowHeight = HeaderRowHeight;
			iRowHeight = RowHeight;
		}
		
		#endregion

		/// <summary>
		/// Copies the first min(length, arr.Length) values into a new array of the requested
		/// length, so growing pads with zeros and shrinking truncates.
		/// </summary>
		private void ReDim(ref decimal [] arr, int length)
		{
			decimal[] newarr = new decimal[length];
			if(length > arr.Length)
			{
				Array.Copy(arr,0,newarr,0,arr.Length);
				arr = newarr;
			}
				else
			{
				Array.Copy(arr,0,newarr,0,length);
				arr = newarr;
			}
		}
		
		/// <summary>
		/// Uses decimal.Parse with the current culture; any parse exception counts as not numeric,
		/// so an empty string, such as the text of a DBNull cell, gives false.
		/// </summary>
		public bool IsNumeric(string s)
		{
			try
			{
				decimal.Parse(s);
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Measures each value's text wrapped to colWidth and keeps the tallest height, then adds 2
		/// for padding. For example, heights 14.3 and 28.6 give 30.6, which the callers round to
		/// 31. If measuring throws, for instance on a null element, defaultValue is used instead,
		/// so the result is defaultValue + 2.
		/// </summary>
		private float GetRowHeight(object[] sArray, Font font, int colWidth, int defaultValue, PrintPageEventArgs e)
		{
			int iCount = 0;
			float fHighRowHeight = 0;
			float fCurRowHeight = 0;
			try
			{
				while(iCount <= sArray.GetUpperBound(0))
				{					
					fCurRowHeight = e.Graphics.MeasureString(sArray[iCount].ToString(),font,colWidth).Height;
					fHighRowHeight = Math.Max(fHighRowHeight, fCurRowHeight);
					iCount++;	
				}
			}
			catch
			{
				fHighRowHeight = defaultValue;
			}
			return fHighRowHeight + 2;
		}
		
		public void PrintReport(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				int columnCount = dt.Columns.Count;
				int rowCount = dt.Rows.Count;
				int totalCells = (columnCount * rowCount) + columnCount;	// add in header row

				// PageCount is 0 only on the first page of a run.
				if (PageCount == 0)
				{
					// TotCol is sized and cleared on the first page, so column totals accumulate
					// across every page of one print run and start again with the next run.
					ReDim(ref TotCol, columnCount);
					Array.Clear(TotCol, 0, TotCol.Length);
				}

				// A width of 0, or one wider than the printable area, falls back to the full
				// margin width.
				if (iTableWidth == 0 || iTableWidth > e.MarginBounds.Width)
				{
					iTableWidth = e.MarginBounds.Width;
				}

				// Integer division gives every column the same width, e.g. 650 / 3 = 216 with 2
				// pixels unused; with no columns the division throws, and the exception passes out
				// through the rethrow below.
				int colWidth = iTableWidth / columnCount;
				Pen myPen = new Pen(Color.Black);

				// Sized for header, body and footer rows: with 3 columns and 10 rows this is 33 +
				// 3 = 36. iArrayPointer restarts at 0 on every page, and a page uses at most the
				// header, some rows and the footer, so the array is never overrun.
				RectangleF[] Cell = new RectangleF[totalCells + columnCount];	// add footer row too
				RectangleF rectTitle = new RectangleF();
				RectangleF rectLogo = new RectangleF(); 
			
				int leftPos = e.MarginBounds.Left;
				// Drawing starts 35 units above the top margin.
				int topPos = e.MarginBounds.Top - 35;
				StringFormat cellFormat = new StringFormat();
		
				int rowsDisplayed = 0;
				int iArrayPointer = 0;

				// Logo
				if (bReportHasLogo)
				{
					if(imReportLogo == null)
					{
						throw new Exception("Report logo image not found.");
					}
					rectLogo = new RectangleF(leftPos, topPos, LogoWidth, LogoHeight);
					e.Graphics.DrawImage(imReportLogo, rectLogo);
				}
				else
				{
					// With no logo, its size is zeroed so the title starts at the left margin and
					// only the title height moves the header down.
					iReportLogoWidth = 0;
					iReportLogoHeight = 0;
				}

				// Title
				if (bReportHasTitle && (PageCount == 0 || bReportTitleFirstPageOnly == false))
				{
					cellFormat.LineAlignment = saReportTitleAlignment;
					cellFormat.Alignment = saReportTitleAlignment;
					rectTitle = new RectangleF(leftPos + iReportLogoWidth,topPos, e.MarginBounds.Width - iReportLogoWidth, TitleHeight);
					e.Graphics.DrawString(sReportTitle,fntReportTitleFont,brReportTitleFontColor,rectTitle,cellFormat);
				}
				else
				{
					// On pages without a title its height is zeroed so the header moves up; it is
					// restored after the last page.
					iReportTitleHeight = 0;
				}

				cellFormat.LineAlignment = saReportHeaderCellAlignment;
				cellFormat.Alignment = saReportHeaderCellAlignment;

				// Content starts below the taller of logo and title plus a 25-unit gap; with both
				// at 74 the header begins 99 below the starting point.
				topPos = topPos + Math.Max(iReportLogoHeight, iReportTitleHeight) + 25;

				// Print Header Row
				object[] sArray = new object[columnCount];
				dt.Columns.CopyTo(sArray,0);
				// The measured height replaces iHeaderRowHeight, so the configured HeaderRowHeight
				// is used only when measuring fails.
				iHeaderRowHeight = Convert.ToInt32(GetRowHeight(sArray, fntReportHeaderFont, colWidth, iHeaderRowHeight, e));

				foreach(DataColumn col in dt.Columns)
				{	
					Rectangle cell = new Rectangle(leftPos,topPos,colWidth,iHeaderRowHeight);
					e.Graphics.FillRectangle(brReportHeaderBackgroundColor,cell);
					if(!bReportHideGrid)
					{
						e.Graphics.DrawRectangle(myPen,cell);
					}
					e.Graphics.DrawString(col.ToString(),fntReportHeaderFont,brReportHeaderFontColor,(RectangleF)cell,cellFormat);
					leftPos = leftPos + colWidth;
					iArrayPointer++;
				}
				
				// Done with header print column headers
				leftPos = e.MarginBounds.Left;
				topPos = topPos + iHeaderRowHeight;
		
				// Print Table Rows
				int ReportBottom = 0;
				// Another row starts as long as the previous row ended at or above the bottom
				// margin; ReportBottom is 0 before the first row.
				while(ReportBottom <= e.MarginBounds.Bottom)
				{
					int iCell = 0;
			
					// Set the footer
					if(ReportRowCount == dt.Rows.Count)
					{
						if(bReportShowTotals)
						{
							foreach(DataColumn col in dt.Columns)
							{
								Cell[iArrayPointer] = new RectangleF(leftPos,topPos,colWidth,iRowHeight);
								if(!HideGrid)
								{
									e.Graphics.DrawRectangle(myPen,leftPos,topPos,colWidth,iRowHeight);
								}

								if(iCell == 0)
								{
									cellFormat.LineAlignment = StringAlignment.Near;
									cellFormat.Alignment = StringAlignment.Near;
									// The first column always shows this label in place of its
									// total.
									e.Graphics.DrawString("合计：",fntReportHeaderFont,Brushes.Black,Cell[iArrayPointer],cellFormat);
								}
								else
								{
									if(TotCol[iCell] != -1)
									{
										cellFormat.LineAlignment = StringAlignment.Near;
										cellFormat.Alignment = saReportNumericAlignment;
										e.Graphics.DrawString(TotCol[iCell].ToString(),fntReportHeaderFont,Brushes.Black,Cell[iArrayPointer],cellFormat);
									}
								}
								leftPos = leftPos + colWidth;
								iCell++;
								iArrayPointer++;
							}
						}
						e.HasMorePages = false;
						ReportRowCount = 0;
						break;
					}
		
					DataRow row = dt.Rows[ReportRowCount];
					// The previous row's height is passed as the fallback, so a failed measurement
					// repeats the last height.
					iRowHeight = Convert.ToInt32(GetRowHeight(row.ItemArray, fntReportBodyFont, colWidth, iRowHeight, e));
					
					foreach(DataColumn col in dt.Columns)
					{
						Cell[iArrayPointer] = new RectangleF(leftPos,topPos,colWidth,iRowHeight);
		
						if(!bReportHideGrid)
						{
							e.Graphics.DrawRectangle(myPen,leftPos,topPos,colWidth,iRowHeight);
						}
					
						// A column totals only while every cell so far is numeric. For example,
						// values "3", "abc", "5" give 3, then -1 on "abc", and "5" is not added,
						// so the footer leaves that column blank.
						if(IsNumeric(row.ItemArray[iCell].ToString()))
						{
							cellFormat.LineAlignment = StringAlignment.Near;
							cellFormat.Alignment = saReportNumericAlignment;
							if(TotCol[iCell] != -1)
								TotCol[iCell] += Convert.ToDecimal(row.ItemArray[iCell]);
						}
						else
						{	
							cellFormat.LineAlignment = StringAlignment.Near;
							cellFormat.Alignment = StringAlignment.Near;
							TotCol[iCell] = -1;
						}

						e.Graphics.DrawString(row.ItemArray[iCell].ToString(),fntReportBodyFont,Brushes.Black,Cell[iArrayPointer],cellFormat);
						
						leftPos = leftPos + colWidth;
						iCell++;
						iArrayPointer++;
					}
					leftPos = e.MarginBounds.Left;
					topPos = topPos + iRowHeight;
					ReportBottom = topPos;

					rowsDisplayed++;
					ReportRowCount++;
					// HasMorePages stays true when the loop stops because the page is full and
					// rows or the footer remain. That makes PrintDocument raise PrintPage again for
					// the next page; the footer branch sets it back to false.
					e.HasMorePages = true;
				}
				// The closing steps below run on every page, including the one that drew the
				// footer.
				myPen.Dispose();
				cellFormat.Dispose();

				PageCount++;
				ReportPrintDocument.DefaultPageSettings.Landscape = IsLandscape;
				// PageCount is incremented first, so the first page shows 1; the number sits at
				// half the page width, 30 units below the bottom margin.
				e.Graphics.DrawString(PageCount.ToString(), fntReportHeaderFont, brReportHeaderFontColor, e.PageBounds.Width/2, e.MarginBounds.Bottom + 30);
				
				// Page numbering restarts at 1 for the next print run, and the title height that
				// later pages set to 0 is restored.
				if(e.HasMorePages == false)
				{
					// Resetting here lets the next print run start at page 1 and redraw the title
					// on its first page.
					PageCount = 0;
					
					iReportTitleHeight = TitleHeight;
				}
			}
			catch
			{
				// Exceptions pass to the caller unchanged, and the Graphics object is still
				// disposed in finally.
				throw;
			}
			finally
			{
				e.Graphics.Dispose();
			}
		}
	}
}
