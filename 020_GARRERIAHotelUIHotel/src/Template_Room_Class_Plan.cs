/*
 * Prints a room-class plan grid in which each data row is a room class with its name, a total
 * column marked ∑, and one numeric column per day for mDays days from mDateStart. The data
 * constructor works in a fixed order. SetDataSource attaches the table, and SetPage picks
 * orientation and usable width. CreateDetailField adds bound detail cells, lays them out and
 * records each column's offset, width and caption in mHeader. CreateHeader then turns mHeader into
 * header cells at matching positions. At print time each day cell is colored by comparing its
 * value with a companion "<column>_COUNT" value in the same row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraReports.UI;

using GARRERIA.ShareUI.Common;

using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class Template_Room_Class_Plan : TransactionOutput
    {
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        #region Private Variables
        private XRTable tblDetail;
        private XRTableRow rowDetail;
        private XRTable tblHeader;
        private XRTableRow rowHeader;
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// Column layout shared between CreateDetailField, which appends to it, and CreateHeader,
        /// which builds the header row from it; the data constructor creates it empty.
        /// </summary>
        private List<HeaderInfo> mHeader;
        private int mBottomMargins;
        private int mLeftMargins;
        private int mTopMargins;
        private int mRightMargins;
        private int mRoomClassWidth;
        private int mCountWidth;
        /// <summary>
        /// Width of each day column, derived in CreateDetailField from the space left after the
        /// name and total columns.
        /// </summary>
        private int mDayWidth;
        /// <summary>
        /// Usable width (page width minus left and right margins), set by SetPage and applied to
        /// both the header and the detail table.
        /// </summary>
        private int mPageWidth;
        #endregion
        #region Propeties
        /// <summary>
        /// Number of day columns; SetPage uses portrait for 7 or 14 and landscape for any other
        /// count.
        /// </summary>
        private int mDays = 7;
        private DateTime mDateStart = DateTime.Today;
        #endregion
        #region Construction

        public Template_Room_Class_Plan()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The table must not be null, since its TableName is read for the base call. Margins and
        /// fixed widths are set before SetPage and CreateDetailField, which compute mPageWidth and
        /// mDayWidth from them. The base gets a null manager, so SetDataSource takes the DataTable
        /// path.
        /// </summary>
        public Template_Room_Class_Plan(GARRERIAMain ftsmain, DataTable table, int days, DateTime datestart, string filename, int numberblank)
            : base(ftsmain, null, table, table.TableName, filename, numberblank)
        {
            mDays = days;
            mDateStart = datestart;
            mHeader = new List<HeaderInfo>();
            mBottomMargins = 30;
            mLeftMargins = 20;
            mTopMargins = 30;
            mRightMargins = 20;
            mRoomClassWidth = 100;
            mCountWidth = 30;
            mDayWidth = 0;
            SetDataSource();
            SetParameter();
            SetPage();
            CreateDetailField();
            CreateHeader();
        }
        #endregion
        /// <summary>
        /// Puts the report's table into DataSet and binds the report to it by tablename. With a
        /// manager, a copy of its same-named table is added. Otherwise the given DataTable is added
        /// after any table of that name is cleared and removed, since DataSet.Tables.Add rejects a
        /// duplicate name.
        /// </summary>
        public override void SetDataSource()
        {
            if (DataSet == null)
            {
                DataSet = new DataSet();
            }
            if (ManagerBase != null)
            {
                DataSet.Tables.Add(ManagerBase.DataSet.Tables[tablename].Copy());
            }
            else
            {
                if (DataTable != null)
                {
                    if (DataSet.Tables.IndexOf(tablename) >= 0)
                    {
                        DataSet.Tables[tablename].Clear();
                        DataSet.Tables.Remove(tablename);
                    }
                    DataSet.Tables.Add(DataTable);
                }
            }
            DataSource = DataSet;
            DataMember = tablename;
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
            this.tblHeader = new DevExpress.XtraReports.UI.XRTable();
            this.rowHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.tblDetail = new DevExpress.XtraReports.UI.XRTable();
            this.rowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ReportHeader
            // 
            this.ReportHeader.HeightF = 92.70834F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblHeader});
            this.PageHeader.HeightF = 15.625F;
            this.PageHeader.Name = "PageHeader";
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
            this.rowHeader.Weight = 1D;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblDetail});
            this.Detail.HeightF = 15F;
            this.Detail.Name = "Detail";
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
            this.rowDetail.Weight = 1D;
            // 
            // ReportFooter
            // 
            this.ReportFooter.HeightF = 93.75F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // Template_Room_Class_Plan
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ReportHeader,
            this.PageHeader,
            this.Detail,
            this.ReportFooter});
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this.tblHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Portrait gives mPageWidth 827 - 20 - 20 = 787 and landscape gives 1169 - 20 - 20 = 1129;
        /// both tables are then widened to it, replacing the designer's 642.
        /// </summary>
        private void SetPage()
        {
            if (mDays == 7 || mDays == 14)
            {
                Landscape = false;
                mPageWidth = 827 - mLeftMargins - mRightMargins;
            }
            else
            {
                Landscape = true;
                mPageWidth = 1169 - mLeftMargins - mRightMargins;
            }

            Margins.Bottom = mBottomMargins;
            Margins.Left = mLeftMargins;
            Margins.Right = mRightMargins;
            Margins.Top = mTopMargins;
            tblHeader.Width = mPageWidth;
            tblDetail.Width = mPageWidth;
        }

        /// <summary>
        /// Builds the detail row in two passes. The first creates the name, COUNT and per-day cells
        /// and binds each to the table column of the same name. The second sets each cell's Left
        /// and Width and records the matching HeaderInfo for the header.
        /// </summary>
        private void CreateDetailField()
        {
            tblDetail.BeginInit();
            rowDetail.SuspendLayout();
            rowDetail.Cells.Clear();

            XRTableCell cell = new XRTableCell();  
            cell.Name = "ROOM_CLASS_NAME";
            cell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                                    | DevExpress.XtraPrinting.BorderSide.Left
                                    | DevExpress.XtraPrinting.BorderSide.Right;
            rowDetail.Cells.Add(cell);            
            cell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", DataTable, "ROOM_CLASS_NAME", string.Empty) });
            cell = new XRTableCell();
            cell.Name = "COUNT";
            cell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                                    | DevExpress.XtraPrinting.BorderSide.Right;
            cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            rowDetail.Cells.Add(cell);
            cell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", DataTable, "COUNT", string.Empty) });

            for (int inx = 0; inx < mDays; inx++)
            {
                DateTime datebook = mDateStart.AddDays(inx);
                // The day column name is built from the date's day, month and year; the layout
                // loop below rebuilds it the same way to find the cell, so both expressions and
                // the table's column names must agree.
                string fieldname = Functions.Number2String(datebook.Day) + "_" + Functions.Number2String(datebook.Month) + "_" + datebook.Year;
                cell = new XRTableCell();
                cell.Name = fieldname;
                cell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                                    | DevExpress.XtraPrinting.BorderSide.Right;
                cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                // Each day cell gets the handler that recolors it for every printed row.
                cell.BeforePrint += new PrintEventHandler(cell_BeforePrint);
                rowDetail.Cells.Add(cell);                
                cell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", DataTable, fieldname, string.Empty) });
            }

            // Integer division splits the remaining width evenly; 7 days in portrait gives (787 -
            // 100 - 30) / 7 = 93, leaving 6 units unused at the right, and mDays must be above
            // zero.
            mDayWidth = (mPageWidth - mRoomClassWidth - mCountWidth) / mDays;
            int width = 0;

            width = 0;
            mHeader.Add(new HeaderInfo(width, mRoomClassWidth, string.Empty, "STRING", false));
            cell = (XRTableCell)rowDetail.Cells["ROOM_CLASS_NAME"];
            cell.Left = width;
            // The chained assignment also moves the running offset to 100, where the total column
            // starts.
            cell.Width = width = mRoomClassWidth;
            
            mHeader.Add(new HeaderInfo(width, mCountWidth, "∑", "STRING", false));
            cell = (XRTableCell)rowDetail.Cells["COUNT"];            
            cell.Left = width;
            cell.Width = mCountWidth;

            width += mCountWidth;
            for (int inx = 0; inx < mDays; inx++)
            {
                DateTime datebook = mDateStart.AddDays(inx);
                // The caption is the first three letters of the DayOfWeek enum name plus day and
                // month, e.g. "Sat" for a Saturday, and Saturday or Sunday marks the column as
                // weekend.
                string caption = datebook.DayOfWeek.ToString().Substring(0, 3) + " " + Functions.Number2String(datebook.Day) + "." + Functions.Number2String(datebook.Month);
                bool weekend = false;
                if ((datebook.DayOfWeek == DayOfWeek.Saturday) || (datebook.DayOfWeek == DayOfWeek.Sunday))
                {
                    weekend = true;
                }
                mHeader.Add(new HeaderInfo(width, mDayWidth, caption, "NUMBER", weekend));
                string fieldname = Functions.Number2String(datebook.Day) + "_" + Functions.Number2String(datebook.Month) + "_" + datebook.Year;

                cell = (XRTableCell)rowDetail.Cells[fieldname];
                cell.Left = width;

                cell.Width = mDayWidth;
                width += mDayWidth;
            }

            rowDetail.ResumeLayout();
            tblDetail.EndInit();

        }

        /// <summary>
        /// Colors a day cell for the current row: red when the row's "&lt;column&gt;_COUNT" value
        /// is below the day value, white otherwise. Both values are unboxed as int. If either
        /// column is missing or holds another type, the exception is swallowed and the cell keeps
        /// the color from the last row it printed.
        /// </summary>
        private void cell_BeforePrint(object sender, PrintEventArgs e)
        {
            XRTableCell cell = (XRTableCell)sender;
            DataRowView row = (DataRowView)GetCurrentRow();
            try
            {
                if ((int)row[cell.Name + "_COUNT"] < (int)row[cell.Name])
                { 
                    cell.BackColor = Color.Red;
                }
                else
                {
                    cell.BackColor = Color.White;                
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates one bordered header cell per mHeader entry with its caption, shading weekend
        /// days DarkKhaki. It then places each cell by the recorded offset and width so that header
        /// and detail columns line up. Cells are named by their Left offset, which stays unique
        /// only while every column width is above zero.
        /// </summary>
        private void CreateHeader()
        {
            tblHeader.BeginInit();
            rowHeader.SuspendLayout();
            rowHeader.Cells.Clear();
        
            XRTableCell cell = null;
            int headerindex = 0;
            foreach (HeaderInfo hi in mHeader)
            {
                cell = new XRTableCell();
                
                cell.Name = "lblHeader" + hi.Left;
                cell.Borders = DevExpress.XtraPrinting.BorderSide.Left
                    | DevExpress.XtraPrinting.BorderSide.Top
                    | DevExpress.XtraPrinting.BorderSide.Bottom
                    | DevExpress.XtraPrinting.BorderSide.Right;
                cell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                cell.Text = hi.Caption;
                cell.Font = new Font(cell.Font, FontStyle.Regular);
                if(hi.Weekend)
                {
                    cell.BackColor = Color.DarkKhaki;
                }
                rowHeader.Cells.Add(cell);                
                headerindex++;
            }

            foreach (HeaderInfo hi in mHeader)
            {
                cell = (XRTableCell)rowHeader.Cells["lblHeader" + hi.Left];
                cell.Left = hi.Left;
                cell.Width = hi.Width;
            }
            rowHeader.ResumeLayout();
            tblHeader.EndInit();
        }

        /// <summary>
        /// Answers only company keys. COMPANY_PHONE appends " - " and the fax when FAX is not
        /// blank, and gives the phone alone otherwise; any other key gives an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    if ((GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "") || (GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == string.Empty))
                    {
                        return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    }
                    else
                    {
                        return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " + GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                    }
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Names the five keys GetParameter answers.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList() { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER"};
        }
        #endregion
    }
}
