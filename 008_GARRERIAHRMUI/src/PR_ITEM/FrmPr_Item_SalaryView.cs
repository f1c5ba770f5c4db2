/*
 * Shows a salary grid for one organization over a date range, with one numeric column per salary
 * item. The constructor stores the range and organization, LoadData builds or refreshes the
 * business object, and BindGrid creates columns from table 1 of its DataSet. LayoutGrid then
 * applies saved per-column settings and hides item columns whose field name has no matching key in
 * that table. CheckChanged commits edits and accepts them, then reports Ok without any further
 * check.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_SalaryView : FrmDataEditList
    {
        #region Fields

        private Pr_Item_SalaryView pr_Item_SalaryView;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// reportOptionTwo holds the start day and reportPeriodDate the end day; both default to
        /// today when the parameterless constructor is used.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        private String pr_organization_id = String.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the designer parts; no data object is created, so the grid methods that read
        /// DataObject are not run.
        /// </summary>
        public FrmPr_Item_SalaryView()
        {
            this.InitializeComponent();
        }

        public FrmPr_Item_SalaryView(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, String pr_organization_id)
            : base(ftsmain)
        {
            // These must be set before LoadData, which passes them to the business object.
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            this.pr_organization_id = pr_organization_id;

            this.InitializeComponent();

            // BindGrid reads DataObject.DataSet, so LoadData has to run first.
            this.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();

        }

        #endregion

        #region Load Layout

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);


            // Runs after the base layout so these six buttons are forced visible whatever the base
            // set.
            ToolBar.NewVisible = BarItemVisibility.Always;
            ToolBar.CopyVisible = BarItemVisibility.Always;
            ToolBar.SaveVisible = BarItemVisibility.Always;
            ToolBar.DeleteVisible = BarItemVisibility.Always;
            ToolBar.RefreshVisible = BarItemVisibility.Always;
            ToolBar.UndoVisible = BarItemVisibility.Always;

        }

        #endregion

        #region Load Data

        public override void LoadData()
        {
            // The first call creates the business object from the stored fields and returns at
            // once. Later calls copy the current fields onto the existing object and call its
            // LoadData.
            if (this.DataObject == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_SalaryView(GARRERIAMain, reportOptionTwo, reportPeriodDate, pr_organization_id, isAdmin);
                pr_Item_SalaryView = (Pr_Item_SalaryView)this.DataObject;
                return;
            }


            pr_Item_SalaryView.Day_Start = reportOptionTwo;
            pr_Item_SalaryView.Day_End = reportPeriodDate;
            pr_Item_SalaryView.PR_ORGANIZATION_ID = pr_organization_id;
            this.DataObject.LoadData();
        }

        #endregion

        #region Bind Data

        public void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataSet.Tables[1], 1);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_EMPLOYEE_ID"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NAME"), true, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("JOIN_DATE"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("QUIT_DATE"));

            // Deleted rows are skipped because reading a field of a Deleted DataRow throws.
            foreach (System.Data.DataRow row in this.DataObject.DataSet.Tables[1].Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    // The column's field name comes from the row's PRITEM_CODE value, so one
                    // numeric column is added per live item row.
                    grid.SetNumberColumn(this.DataObject.GetFieldInfo(row["PRITEM_CODE"].ToString()));
                }
            }

            grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"));

           
            grid.BindData();
        }

        #endregion

        #region

        protected override void LayoutGrid()
        {
            // The first pass sets positions from stored values, falling back to each column's
            // AbsoluteIndex. The second pass then sets VisibleIndex again from the loaded column
            // info.
            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, this.CaptionPosition, column.FieldName, column.AbsoluteIndex);
            }

            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo garreRiaGridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, this.CaptionPosition, column.FieldName);
                column.VisibleIndex = garreRiaGridColumnInfo.VisibleIndex;
                column.Width = garreRiaGridColumnInfo.Width;
                column.OptionsColumn.AllowEdit = this.CanEditColumn;
                column.OptionsFilter.AllowFilter = garreRiaGridColumnInfo.Filtered;

                // Item columns get the item name as a tooltip. The fixed columns get their stored
                // caption and are unpinned, and only AMOUNT among them gets a summary.
                if (column.FieldName != "PR_EMPLOYEE_ID"
                    && column.FieldName != "NAME"
                    && column.FieldName != "ORDER_NUM"
                    && column.FieldName != "AMOUNT"
                    && column.FieldName != "JOIN_DATE"
                    && column.FieldName != "QUIT_DATE")
                {

                    column.ToolTip = pr_Item_SalaryView.GetItem_Name(column.FieldName);
                }
                else
                {
                    column.Caption = garreRiaGridColumnInfo.DisplayName;
                    column.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;

                    if (column.FieldName == "AMOUNT")
                    {
                        grid.SetSummary(column, garreRiaGridColumnInfo.SumType);
                    }
                }
                // This list also excludes PR_ORGANIZATION_ID, so that column gets a tooltip above
                // but skips the visibility check below.
                if (column.FieldName != "PR_EMPLOYEE_ID"
                    && column.FieldName != "NAME"
                    && column.FieldName != "ORDER_NUM"
                    && column.FieldName != "PR_ORGANIZATION_ID"
                    && column.FieldName != "AMOUNT"
                    && column.FieldName != "JOIN_DATE"
                    && column.FieldName != "QUIT_DATE")
                {
                    String pr_item_id = column.FieldName;

                    // Rows.Find needs a primary key on table 1. For example, column "X" stays
                    // visible with a summary only if a row keyed "X" exists; otherwise it is
                    // hidden and given VisibleIndex -1.
                    if (this.pr_Item_SalaryView.DataSet.Tables[1].Rows.Find(pr_item_id) != null)
                    {
                        column.Visible = true;
                        grid.SetSummary(column, garreRiaGridColumnInfo.SumType);
                    }
                    else
                    {
                        column.Visible = false;
                        column.VisibleIndex = -1;
                    }
                }
            }
            // Japanese and Lao switch the grid to a language-specific font; other languages keep
            // the default.
            if (GARRERIAMain.Language.Equals(Language.JP))
            {
                grid.SetFont("FTSJPFONT");
            }
            if (GARRERIAMain.Language.Equals(Language.LAOS))
            {
                grid.SetFont("LAOS Default");
            }
        }
        #endregion

        protected override ChangedStatus CheckChanged()
        {
            // EndEdit commits the cell being edited, so AcceptChanges also covers it.
            this.EndEdit();
            this.pr_Item_SalaryView.AcceptChanges();
            return ChangedStatus.Ok;
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmPr_Item_SalaryView";
            this.Name = "FrmPr_Item_SalaryView";
        }

        #endregion

    }
}
