/*
 * Edits the per-date prices of one booking detail in a grid over a caller-supplied HT_Folio_Price
 * object. The constructor stores that object and the booking-detail key, then assigns the object
 * as DataObject through LoadDataNew. It builds and filters the grid in BindGridNew, configures the
 * grid and restores its layout, and hides every toolbar item. The overridden BindGrid is empty, so
 * the grid is built only on that constructor path. CheckChanged commits pending edits but never
 * reports a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms.Design;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.Common;
using GARRERIA.ReportBase;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHt_Folio_Price : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;
        private HT_Folio_Price mHt_Folio_Price;
        /// <summary>
        /// Held as an object but unboxed to Guid in BindGridNew, so it must be a Guid. Guid.Empty
        /// leaves the grid unfiltered.
        /// </summary>
        private object mPr_Key_Booking_Detail = Guid.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHt_Folio_Price()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHt_Folio_Price(GARRERIAMain ftsmain, HT_Folio_Price htfolioprice, object prkeybookingdetail)
            : base(ftsmain, true)
        {
            mHt_Folio_Price = htfolioprice;
            mPr_Key_Booking_Detail = prkeybookingdetail;
            InitializeComponent();
            ShowTextFooter = false;
            // Must come before BindGridNew, which reads DataObject to create the grid.
            LoadDataNew();
            //Cap init grid
            BindGridNew();
            // ConfigGrid runs only after BindGridNew has created the columns.
            ConfigGrid();
            LoadLayout(); //must call after ConfigGrid

            // Each toolbar item set here is hidden (sixteen in all, including Save, New and Undo),
            // so prices can only be changed by editing grid cells.
            ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ComboboxVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Bind data to grid
        /// </summary>
        private void BindGridNew()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Grid in editgrid
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_BOOKING_DETAIL"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("PRICE"), this.GARRERIAMain.TPDGNTE);

            grid.BindData();

            //Lọc chi tiết giao dịch theo Pr_Key (nếu đã xác định master tương ứng)
            if ((Guid)mPr_Key_Booking_Detail != Guid.Empty)
            {
                // The display text uses the column caption: a caption Booking and key k give
                // [Booking] = k. The filter itself compares PR_KEY_BOOKING_DETAIL with the key as
                // a quoted string.
                string strdisplay = string.Format("[" + grid.ViewGrid.Columns["PR_KEY_BOOKING_DETAIL"].Caption + "] = {0}", mPr_Key_Booking_Detail.ToString());
                grid.ViewGrid.Columns["PR_KEY_BOOKING_DETAIL"].FilterInfo =
                    new ColumnFilterInfo("[PR_KEY_BOOKING_DETAIL] = '" + mPr_Key_Booking_Detail.ToString() + "'", strdisplay, mPr_Key_Booking_Detail.ToString(), DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter);
            }
        }

        /// <summary>
        /// Bind data to grid
        /// </summary>
        public override void BindGrid()
        {
        }

        private void LoadDataNew()
        {
            // Uses the object passed to the constructor instead of creating one as LoadData does.
            DataObject = mHt_Folio_Price;
        }

        /// <summary>
        /// Phương thức khởi tạo dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Creates a new HT_Folio_Price with true as its second argument. The constructor path
            // uses LoadDataNew instead.
            DataObject = new HT_Folio_Price(GARRERIAMain, true);
        }
        protected override ChangedStatus CheckChanged()
        {
            // EndEdit pushes any open cell edit into the data before the check returns No, so the
            // form always reports no pending changes.
            EndEdit();
            return ChangedStatus.No;
        }


        /// <summary>
        /// Cap init grid
        /// </summary>
        protected override void ConfigGridOther()
        {
            base.ConfigGridOther();
            // After the base configuration, rows are sorted by the DATE cell values in ascending
            // order, so the earliest date comes first.
            grid.ViewGrid.Columns["DATE"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            grid.ViewGrid.Columns["DATE"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the container, font scaling and title. No controls are added here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHt_Folio_Price";
        }
    }
}
