/*
 * Shows leave-reason records in an editable grid and opens a detail form for a chosen record. Each
 * data-loading constructor lets the FrmDataList base set up the data, then builds the controls,
 * defines and binds the grid columns and restores the saved layout. LoadData sets DataObject, and
 * BindGrid reads it for the data set, the table and each field's info, so DataObject must be set
 * before BindGrid runs. While the grid paints, a cell handler fills the reason-name cell with the
 * colour stored on that record. The filter kept by the list-mode constructor is passed on to every
 * detail form this list opens.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Leave_Reason_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;
        #region Member
        /// <summary>
        /// Filter handed to the detail form; it stays empty unless the list-mode constructor stores
        /// a different value.
        /// </summary>
        string condition = string.Empty;
        #endregion


        #region Constructor

        /// <summary>
        /// Builds only the controls; no data is bound and no layout is loaded.
        /// </summary>
        public FrmDm_Leave_Reason_List()
        {
            InitializeComponent();
        }

        public FrmDm_Leave_Reason_List(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Hr_Leave_Reason.TABLENAME)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            // Called after the columns are defined and configured, so the layout is applied to a
            // grid that already has them.
            base.LoadLayout();
        }
        public FrmDm_Leave_Reason_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Dm_Hr_Leave_Reason.TABLENAME, condition, val, allowempty)
        {
            // The comparison ignores case: a condition "dm_hr_leave_reason" with tablename
            // "DM_HR_LEAVE_REASON" is stored as an empty string. The base class still gets the raw
            // condition.
            if (condition.ToLower().Equals(tablename.ToLower()))
                this.condition = string.Empty;
            else this.condition = condition;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            // Only this list-mode constructor calls ConfigAction.
            base.ConfigAction();
            base.LoadLayout();
        }
        #endregion

        //method
        public override void LoadData()
        {
            // In list mode the reasons are bound to the DataSet and table name passed in.
            // Otherwise the data object is built from GARRERIAMain alone.
            if (base.Mode == FormMode.ListMode)
                this.DataObject = new Dm_Hr_Leave_Reason(base.GARRERIAMain, base.DataSet, base.TableName);
            else
                this.DataObject = new Dm_Hr_Leave_Reason(base.GARRERIAMain);
        }
        public override void BindGrid()
        {
            // Each column below is defined against the table created here, so this call must come
            // first.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_REASONID), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_REASONNAME), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_REASONDESC), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_DYSONDESCLG), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_ORGNAME), true, false);
            // The three combo columns get their lookup rows by calls that take GARRERIAMain, each
            // time BindGrid runs.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_REASONTYPENAME), Hr_Reason_Type.GetHrReasonType(this.GARRERIAMain));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_UNITREASON), Hr_Unit_Reason_Type.GetHrUnitReasonType(this.GARRERIAMain));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_UNITMEASUREMENT), Hr_Reason_Type.GetUnitMeasurement(this.GARRERIAMain));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_ISLEAVE));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_ISSALARY));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_LISTALLOWONTABLE));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_ISNOTSUBTRACTDAYOFF));
            // The sort-order column further down passes 0 where these number columns pass 2.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_SUBTRACTLEAVEDAYCOUNT), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_MAXAMOUNT), 2);
            // Both check-list columns read their choices from the Hr_List_OT_Type table inside the
            // same DataSet; that table must already be loaded there, because Tables[name] returns
            // null for a missing table.
            this.grid.SetComboCheckList(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_TYPEAPPROVAL), this.DataObject.DataSet.Tables[Hr_List_OT_Type.TABLENAME], Hr_List_OT_Type.COL_LISTOTID, Hr_List_OT_Type.COL_LISTOTNAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.grid.SetComboCheckList(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_HOLIDAYSYSNAME), this.DataObject.DataSet.Tables[Hr_List_OT_Type.TABLENAME], Hr_List_OT_Type.COL_LISTOTID, Hr_List_OT_Type.COL_LISTOTNAME, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_REGLAR), 2);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_OVERTIME), 2);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_OVERTIMEHOLIDAY), 2);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_OVERTIMENOTHING), 2);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_OVERTIMELARGE), 2);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_OVERTIMETOLOCK));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_ISLATE));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_TAGS), true, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Hr_Leave_Reason.COL_SORTBY), 0);

            // Binds the data only after every column has been set up.
            this.grid.BindData();
            // Adds the colour handler each time BindGrid runs.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }

        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are skipped because they belong to special grid rows such as
                // group rows, not data rows.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == Dm_Hr_Leave_Reason.COL_REASONNAME)
                    {

                        // Finds the record by the grid row's reason id. Rows.Find needs a primary
                        // key on the table and otherwise throws, which the catch below receives.
                        DataRow dr = base.DataObject.DataSet.Tables[Dm_Hr_Leave_Reason.TABLENAME].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Hr_Leave_Reason.COL_REASONID));
                        if (dr != null)
                        {
                            // An empty colour value leaves the cell's default background.
                            if (dr[Dm_Hr_Leave_Reason.COL_COLOR].ToString() != string.Empty)
                            {
                                e.Appearance.BackColor = Base.Utilities.Functions.String2Color(dr[Dm_Hr_Leave_Reason.COL_COLOR].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error goes to the shared exception manager, so it does not leave this paint
                // handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes false as a fixed argument, along with the new-record flag, the id and the
            // stored filter.
            this.frmDataEditDetail = new FrmDm_Leave_Reason_EditDetail(this.GARRERIAMain, this, isnew, false, id, this.condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            // Lets the shared HRM lookup map a table name to the form type that edits it.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #region Generated Code
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposal comes from code and the container
            // exists, then always lets the base class dispose.
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)palBottom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)palRight).BeginInit();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(1034, 52);
            // 
            // palMain
            // 
            palMain.Size = new System.Drawing.Size(1034, 508);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(1034, 6);
            // 
            // palBottom
            // 
            palBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            palBottom.Size = new System.Drawing.Size(1034, 28);
            // 
            // palRight
            // 
            palRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            palRight.Location = new System.Drawing.Point(1037, 0);
            palRight.Size = new System.Drawing.Size(1, 536);
            // 
            // splitRight
            // 
            splitRight.Location = new System.Drawing.Point(1034, 0);
            splitRight.Size = new System.Drawing.Size(3, 536);
            // 
            // FrmDm_Leave_Reason_List
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1038, 536);
            Name = "FrmDm_Leave_Reason_List";
            Text = "Lý do nghỉ được hưởng lương";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)palBottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)palRight).EndInit();
            ResumeLayout(false);
        }


        #endregion

    }
}
