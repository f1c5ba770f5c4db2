/*
 * Prints a room-occupancy grid with one row per room from the supplied DataTable and one column
 * per day, starting at a given date. The constructor binds the table, chooses portrait or
 * landscape from the day count, then builds the detail cells and the header cells. While laying
 * out the detail row, CreateDetailField records each column's left edge, width, caption and
 * weekend flag in mHeader. CreateHeader then reads that list, so header columns line up with
 * detail columns. Each day cell is coloured at print time from its integer value, and company
 * details are supplied from system variables through GetParameter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using GARRERIA.Base.Utilities;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Dar.Object;
using System.Drawing.Printing;

namespace GARRERIA.HotelUI.Hotel
{
	public class Template_Room_Plan : GARRERIA.Base.Forms.TransactionOutput
	{
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRTable tblDetail;
		private DevExpress.XtraReports.UI.XRTableRow rowDetail;
		private DevExpress.XtraReports.UI.XRTable tblHeader;
		private DevExpress.XtraReports.UI.XRTableRow rowHeader;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;

        private List<HeaderInfo> mHeader;

		private int mBottomMargins;
		private int mLeftMargins;
		private int mTopMargins;
		private int mRightMargins;

        private int mDays = 7;
        private int mRoomWidth;
        private int mDayWidth;
        private int mPageWidth;
        private DateTime mDateStart = System.DateTime.Today;

		public Template_Room_Plan()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The call order matters: SetPage sets mPageWidth, which CreateDetailField needs to size
        /// the day columns, and CreateDetailField fills mHeader, which CreateHeader reads.
        /// </summary>
        public Template_Room_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable table, int days, DateTime datestart, string filename, int numberblank)
            : base(ftsmain, null, table, table.TableName, filename,numberblank )
		{
            mDays = days;
            mDateStart = datestart;
            mHeader = new List<HeaderInfo>();

			mBottomMargins = 30;
			mLeftMargins=20;
			mTopMargins=30;
			mRightMargins=20;
            mRoomWidth = 100;
            // Stays zero until CreateDetailField divides the remaining page width among the days.
            mDayWidth = 0;
			
			this.SetDataSource();
			this.SetParameter();
			this.SetPage();

			this.CreateDetailField();
			this.CreateHeader();
		}

        /// <summary>
        /// With a ManagerBase, a copy of its table is added under tablename; otherwise the caller's
        /// DataTable itself is added. The report is then bound to that table through DataSource and
        /// DataMember.
        /// </summary>
        public override void SetDataSource()
		{
			if (this.DataSet==null)
			{
				this.DataSet = new DataSet();
			}

			if (this.ManagerBase != null) 
			{
				this.DataSet.Tables.Add(this.ManagerBase.DataSet.Tables[this.tablename].Copy());
			}
			else if (this.DataTable != null)
			{
				// Any table already registered under the same name is removed first, because
				// DataTableCollection.Add throws on a duplicate table name.
				if (this.DataSet.Tables.IndexOf(this.tablename) >= 0)
				{
					this.DataSet.Tables[this.tablename].Clear();
					this.DataSet.Tables.Remove(this.tablename);
				}
				this.DataSet.Tables.Add(this.DataTable);
			}
			
			this.DataSource = this.DataSet;
			this.DataMember = this.tablename;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.tblDetail = new DevExpress.XtraReports.UI.XRTable();
            this.rowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            this.tblHeader = new DevExpress.XtraReports.UI.XRTable();
            this.rowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            ((System.ComponentModel.ISupportInitialize)(this.tblDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ReportHeader
            // 
            this.ReportHeader.HeightF = 96.875F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblHeader});
            this.PageHeader.HeightF = 15.625F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblDetail});
            this.Detail.HeightF = 15F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Name = "ReportFooter";
            // 
            // tblDetail
            // 
            this.tblDetail.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.tblDetail.Name = "tblDetail";
            this.tblDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tblDetail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.rowDetail});
            this.tblDetail.SizeF = new System.Drawing.SizeF(642F, 15F);
            this.tblDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // rowDetail
            // 
            this.rowDetail.Name = "rowDetail";
            this.rowDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.rowDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.rowDetail.Weight = 1;
            // 
            // tblHeader
            // 
            this.tblHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.tblHeader.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.rowHeader});
            this.tblHeader.SizeF = new System.Drawing.SizeF(642F, 15F);
            this.tblHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // rowHeader
            // 
            this.rowHeader.Name = "rowHeader";
            this.rowHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.rowHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.rowHeader.Weight = 1;
            // 
            // Template_Room_Plan
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter});
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this.tblDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

        private void SetPage()
        {
            // Seven or fourteen days print portrait with 827 - 20 - 20 = 787 units of width; any
            // other count prints landscape with 1169 - 40 = 1129.
            if(mDays==7||mDays==14)
            {
                this.Landscape =false ;
                mPageWidth = 827 - mLeftMargins - mRightMargins;
            }
            else 
            {
                this.Landscape =true ;
                mPageWidth = 1169 - mLeftMargins - mRightMargins;
            }
            this.Margins.Bottom = mBottomMargins;
            this.Margins.Left = mLeftMargins;
            this.Margins.Right = mRightMargins;
            this.Margins.Top = mTopMargins;

            // Both tables span the full printable width so that the cell widths set later add up
            // inside them.
            tblHeader.Width = mPageWidth;
            tblDetail.Width = mPageWidth;
        }

        private void CreateDetailField()
        {
            XRTableCell cell = null;
            int left;
            string cellname;

            tblDetail.BeginInit();
            rowDetail.SuspendLayout();

            // Clearing first leaves only the cells built here in the row.
            rowDetail.Cells.Clear();
            #region create cell of detail row
            cell = new XRTableCell();//col: ten phong 
            cell.Name = "ROOM_NAME";
            cell.Borders =  BorderSide.Right| BorderSide.Left  | BorderSide.Bottom ;
            rowDetail.Cells.Add(cell);
            cell.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.DataTable, "ROOM_NAME", "") });
            for ( int day=0;day<mDays;day++)
            {
                DateTime date = mDateStart.AddDays(day);
                // The cell name equals the data column name built from the day's date. The same
                // string is used for the binding, for finding the cell again during layout, and as
                // the column that cell_BeforePrint reads.
                cellname = (Functions.Number2String(date.Day) + "_" + Functions.Number2String(date.Month) + "_" + date.Year.ToString());
                cell = new XRTableCell();
                cell.Name = cellname ;
                cell.Borders = BorderSide.Right | BorderSide.Bottom;
                cell.BeforePrint += new PrintEventHandler(cell_BeforePrint);
                rowDetail.Cells.Add(cell);
                cell.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.DataTable, cellname, "") });
            }
            #endregion
            #region set location and size of cell in detail row
            //set width of region
            mDayWidth = ((mPageWidth-mRoomWidth)/(mDays));
            //set column header
            left= 0;
            // The day width is found by integer division, so a remainder is left unused at the
            // right. For 7 days in portrait, (787 - 100) / 7 = 98, and 100 + 7 × 98 = 786. A days
            // value of zero would throw a divide-by-zero error here.
            mHeader.Add(new HeaderInfo(left, mRoomWidth, string.Empty, "STRING", false));//Ten phong
            cell = (XRTableCell)rowDetail.Cells["ROOM_NAME"];
            // The chained assignment sets the room column width to mRoomWidth and also moves left
            // to 100, the starting edge of the first day column.
            cell.Left = left;cell.Width = left = mRoomWidth;
            //set column for days in week
            for (int day = 0; day < mDays; day++)
            {
                DateTime date = mDateStart.AddDays(day);
                // DayOfWeek.ToString returns the English enum name whatever the culture, so the
                // caption begins with its first three letters, for example "Sat", followed by the
                // day and month.
                string caption = date.DayOfWeek.ToString().Substring(0,3) + " " + Functions.Number2String(date.Day) + "." + Functions.Number2String(date.Month);
                bool weekend = false;
                if (date.DayOfWeek == DayOfWeek.Saturday|| date.DayOfWeek == DayOfWeek.Sunday)
                {
                    weekend = true;
                }
                mHeader.Add(new HeaderInfo(left, mDayWidth, caption, "NUMBER", weekend));
                cellname = Functions.Number2String(date.Day) + "_" + Functions.Number2String(date.Month) + "_" + date.Year.ToString();
                // The cell is looked up by the same name built in the first loop, which is why
                // both loops must build the name identically.
                cell = (XRTableCell)rowDetail.Cells[cellname];
                cell.Left = left; cell.Width = mDayWidth; left += mDayWidth;
            }

            #endregion
            rowDetail.ResumeLayout();
            tblDetail.EndInit();
        }

        /// <summary>
        /// The cell text is cleared so the bound number never prints, and the value only chooses
        /// the background: 1 is the occupied colour, 2 the reserved colour, anything above 2 is
        /// red, and the rest is white.
        /// </summary>
        void cell_BeforePrint(object sender, PrintEventArgs e)
        {
            XRTableCell cell = (XRTableCell)sender;
            DataRowView currentRow = (DataRowView)this.GetCurrentRow();
            try
            {
                cell.Text = string.Empty;
                // The cast needs a boxed int. DBNull or any other type throws, and the empty catch
                // then leaves the text blank and the background as it was last set.
                if ((int)currentRow[cell.Name] == 1)//Phong da duoc bo tri ngay do
                {
                    cell.BackColor = ObjRoom.GetStatusColor(RoomStatus.Occupied);
                }
                else if ((int)currentRow[cell.Name] == 2) //Phong da duoc bo tri ngay do
                {
                    cell.BackColor = ObjRoom.GetStatusColor(RoomStatus.Reserved);
                }
                else if ((int)currentRow[cell.Name] >2) //Phong da duoc bo tri ngay do
                {
                    cell.BackColor = Color.Red;
                }
                else
                {
                    cell.BackColor = Color.White;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Builds the header cells in two passes. The first creates one cell per HeaderInfo, named
        /// from its left edge. The second positions and sizes each cell from the same HeaderInfo.
        /// </summary>
        private void CreateHeader()
        {
            XRTableCell cell=null;
            int i = 0;
            this.tblHeader.BeginInit();
            this.rowHeader.SuspendLayout();

            this.rowHeader.Cells.Clear();
            #region create cell header
            foreach (HeaderInfo header in mHeader)
            {
                cell = new XRTableCell();
                // Left edges grow by mDayWidth at each column, so they give each cell a distinct
                // name as long as the day width is above zero.
                cell.Name = "lblHeader" + header.Left.ToString();
                cell.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom | BorderSide.Top;
                cell.TextAlignment = TextAlignment.MiddleCenter;
                cell.Text = header.Caption;
                cell.Font = new Font(cell.Font, FontStyle.Regular);
                
                // Saturday and Sunday columns are shaded. The room column has an empty caption and
                // is never shaded.
                if (header.Weekend)
                {
                    cell.BackColor = Color.DarkKhaki ;
                }
                this.rowHeader.Cells.Add(cell);
                i++;
            }
            #endregion
            #region set location and size of cell header
            foreach (HeaderInfo header in mHeader)
            {
                cell = (XRTableCell)rowHeader.Cells["lblHeader" + header.Left.ToString()];
                cell.Left = header.Left;
                cell.Width = header.Width;
            }
            #endregion
            this.rowHeader.ResumeLayout();
            this.tblHeader.EndInit();
        }
        #region truyen tham so cho bao cao
        /// <summary>
        /// Truyen cac tham so trong he thong vao bao cao
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString(); ;
                case "COMPANY_PHONE":
                    // The phone line gets " - " and the fax number appended only when the trimmed
                    // fax is not empty; both comparisons test the same condition.
                    if (this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "" || this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == string.Empty)
                        return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    else
                        return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " + this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_FAX":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim(); 
                // Names this report does not know resolve to an empty string rather than an error.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists the parameter names that GetParameter answers, in the same spelling its switch
        /// uses.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList LIST = new ArrayList();
            LIST.Add("COMPANY_NAME");
            LIST.Add("COMPANY_ADDRESS");
            LIST.Add("COMPANY_PHONE");
            LIST.Add("COMPANY_FAX");
            LIST.Add("COMPANY_TAX_FILE_NUMBER");
            return LIST;
        }
        #endregion
	}

    /// <summary>
    /// Describes one printed column: its left edge and width in report units, its caption, a type
    /// text ("STRING" for the room column, "NUMBER" for day columns) and whether the date falls on
    /// a weekend.
    /// </summary>
    internal class HeaderInfo
    {
        private int mLeft;
        private int mWidth;
        private bool mWeekend;
        private string mCaption = string.Empty;
        private string mType = string.Empty;

        internal HeaderInfo(int left, int width, string caption, string type, bool weekend)
        {
            mLeft = left;
            mWidth = width;
            mCaption = caption;
            mType = type;
            mWeekend = weekend;
        }

        internal int Left { get { return mLeft; } }
        internal int Width { get { return mWidth; } }
        internal string Caption { get { return mCaption; } }
        internal string Type { get { return mType; } }
        internal bool Weekend { get { return mWeekend; } }

    }
}
