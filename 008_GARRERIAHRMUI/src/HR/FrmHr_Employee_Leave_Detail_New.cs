/*
 * Shows the leave detail rows of one parent record in an editable grid and keeps the parent form's
 * TotalLVE value in step with them. The constructor builds the form and relies on LoadData, which
 * creates the data object cached in Leave_New_V1; it then loads existing rows by the parent key
 * when the record is not new and stores that key on the data object. BindGrid lays out the columns
 * and hooks two grid events that paint unchecked rows red and block editing on them. When a cell
 * is validated, GridValidatingCell commits the value, recomputes the row's duration through
 * compareTime when a time bound changes, and writes the column sum into row 0 of the parent form's
 * table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base;


using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;


using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Leave_Detail_New : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject, set in LoadData, so rows can be
        /// loaded and edits ended without casting.
        /// </summary>
        public Hr_Employee_Leave_New_V1 Leave_New_V1;
        /// <summary>
        /// Parent edit form; row 0 of its DataTable receives the summed TotalLVE, and rows 3 and 4
        /// are read and written when a Delegation column changes.
        /// </summary>
        public FrmDataEditDetail FrmDetail;
        private System.ComponentModel.IContainer components;
        public FrmHr_Employee_Leave_Detail_New(GARRERIAMain ftsmain, FrmDataEditDetail frmMain, bool isnew, object id):
            base(ftsmain)
        {
            this.Name = "FrmHr_Employee_Leave_Detail_New";
            InitializeComponent();
            LoadLayout();
            ConfigGrid();
            this.ShowTreeList = false;

            // Leave_New_V1 is assigned only in LoadData, so these lines depend on that having run
            // during the setup calls above; otherwise they would dereference null.
            if (!isnew)
            {
                // Load lên tất cả dữ liệu của chi tiết
                Leave_New_V1.LoadDataByFrkey(id);
            }
            // The parent key is stored for new records as well, so rows added later belong to the
            // same parent.
            Leave_New_V1.Fr_Key = id;

            // A FrmDetail value that is already present is kept; otherwise the passed parent form
            // is used.
            if (FrmDetail == null)
            {
                FrmDetail = frmMain;
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // All four save, new and delete buttons are hidden, so this grid has no persistence
            // commands of its own.
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // Each named column must already exist in the grid view, because the indexer result is
            // used directly.
            this.Grid.ViewGrid.Columns["TMinsDayOt"].OptionsColumn.AllowEdit = false;
            this.Grid.ViewGrid.Columns["DayOtUsed"].OptionsColumn.AllowEdit = false;
            this.Grid.ViewGrid.Columns["LeaveCSDKey"].OptionsColumn.AllowEdit = false;
            this.Grid.ViewGrid.Columns["FrDate"].OptionsColumn.AllowEdit = false;
            this.Grid.ViewGrid.Columns["IsSaveLastNo"].OptionsColumn.AllowEdit = false;
        }

        public override void LoadData()
        {
            // The second constructor argument is passed as true; its meaning lies inside the
            // business class.
            this.DataObject = new Hr_Employee_Leave_New_V1(GARRERIAMain, true);
            Leave_New_V1 = (Hr_Employee_Leave_New_V1)DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("TMinsDayOt"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DayOtUsed"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("FrDate"), "", "");

            grid.SetNumberColumn(DataObject.GetFieldInfo("TotalMinsAleave"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TimesReason"), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("FrDatetime"), grid.DateTime24HourTimeReadOnly);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ToDatetime"), grid.DateTime24HourTimeReadOnly);
            // The leave type combo reads the Hr_Employee_Leave_Types table from the same DataSet,
            // showing LeaveCode while storing LeaveCSDKey.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("LeaveCSDKey"), DataObject.DataSet.Tables["Hr_Employee_Leave_Types"], "LeaveCode", "LeaveCSDKey", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsSaveLastNo"), false, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo("Checked"));

            grid.SetTextColumn(DataObject.GetFieldInfo("TotalLeaveUsed"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ApproveDatetime"), grid.DateTime24HourTimeReadOnly);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ApproveDatetimeTo"), grid.DateTime24HourTimeReadOnly);
            grid.SetTextColumn(DataObject.GetFieldInfo("Approver"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ApprRejReason"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TotalMinsApproved"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeOutStation"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("LastNo"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CreateUser"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UpdateUser"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("UpdateDate"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsUsedTimeBack"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("HaveDelegation"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ReasonOuttime"));

            grid.BindData();
            // Both handlers depend on the Checked column registered above.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
            grid.ViewGrid.ShowingEditor += ViewGrid_ShowingEditor;
        }

        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Row handle 0, the first data row, is excluded by the strict comparison, as are
            // negative handles.
            if (e.RowHandle > 0)
            {
                if (!Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, "Checked")))
                {
                    e.Appearance.BackColor = Color.Red;
                }
            }
        }

        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Every column is blocked for an unchecked row, including Checked itself, so an
            // unchecked row cannot be ticked from the grid.
            if (!Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, "Checked")))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The empty body skips base.OnClosing, so the base class's closing handling and the
        /// Closing event do not run for this form.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
        }

        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {            
            decimal total = 0;
            try
            {                
                DevExpress.XtraGrid.Columns.GridColumn cl = gridview.FocusedColumn;                
                int RowHandle = gridview.FocusedRowHandle;
                // The value is written and both edits are ended first, so the DataTable.Compute
                // sums below already include the new value.
                grid.SetValue(RowHandle, cl.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                Leave_New_V1.EndEdit();
                // The field name is upper-cased here, so this match ignores case; the Delegation
                // test below does not.
                switch (cl.FieldName.ToUpper())
                {
                    case "TOTALMINSALEAVE":
                        total = Convert.ToDecimal(DataObject.DataTable.Compute("SUM(TotalMinsAleave)", ""));
                        FrmDetail.DataObject.DataTable.Rows[0]["TotalLVE"] = total;
                        break;
                    case "FRDATETIME":
                        // For example, FrDatetime 08:00 and ToDatetime 09:30 store 90, or 1.5 in
                        // hourly mode, before all rows are summed.
                        grid.SetValue(RowHandle, "TotalMinsAleave", compareTime(Convert.ToDateTime(grid.GetValue(RowHandle, "FrDatetime")), Convert.ToDateTime(grid.GetValue(RowHandle, "ToDatetime"))));
                        total = Convert.ToDecimal(DataObject.DataTable.Compute("SUM(TotalMinsAleave)", ""));
                        FrmDetail.DataObject.DataTable.Rows[0]["TotalLVE"] = total;
                        break;
                    case "TODATETIME":
                        grid.SetValue(RowHandle, "TotalMinsAleave", compareTime(Convert.ToDateTime(grid.GetValue(RowHandle, "FrDatetime")), Convert.ToDateTime(grid.GetValue(RowHandle, "ToDatetime"))));
                        total = Convert.ToDecimal(DataObject.DataTable.Compute("SUM(TotalMinsAleave)", ""));
                        FrmDetail.DataObject.DataTable.Rows[0]["TotalLVE"] = total;
                        break;
                }
                // Copies the parent's row 4 TotalLVE into row 3, which requires the parent table
                // to have at least five rows.
                if (cl.FieldName.StartsWith("Delegation"))
                {
                    FrmDetail.DataObject.DataTable.Rows[3]["TotalLVE"] = FrmDetail.DataObject.DataTable.Rows[4]["TotalLVE"];
                }                
            }
            catch (GARRERIA.Base.Systems.GARRERIAException _ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(_ex);
            }
        }

        /// <summary>
        /// Returns To minus From, negative when To is earlier, in hours or minutes depending on the
        /// LEAVE_CALCULATION_IN_HOURLY_MODE system variable, which is read on each call.
        /// </summary>
        private double compareTime(DateTime widCtDateTimeFrom, DateTime widCtDateTimeTo)
        {
            try
            {
                TimeSpan ts = widCtDateTimeTo - widCtDateTimeFrom;
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("LEAVE_CALCULATION_IN_HOURLY_MODE")))
                {
                    return ts.TotalHours;                   
                }
                else
                {
                    return ts.TotalMinutes;
                }
            }
            catch (System.Exception _ex)
            {
                throw _ex;
            }
        }

        /// <summary>
        /// Adds nothing to the base update.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container created here is the one Dispose releases; the caption defaults to the
        /// class name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmHr_Employee_Leave_Detail_New";
        }
    }
}
