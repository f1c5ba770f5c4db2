/*
 * Shows the leave-reason catalogue in a FrmDataList grid, either as a plain browse list or,
 * through the filtering constructor, as a selection list over a caller's DataSet. LoadData picks
 * the business object by Mode, and BindGrid turns that object's field metadata into typed grid
 * columns. GetfrmDataEditDetail opens the matching edit form for a new or existing row. Each
 * working constructor creates the designer container, binds the grid, configures it and loads the
 * layout in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraEditors;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Leave_Reason_List : FrmDataList
    {
        private IContainer components;
        /// <summary>
        /// Filter condition received by the filtering constructor: empty when that condition is the
        /// match-all "1=1", otherwise the condition as given.
        /// </summary>
        private string mDm_Hr_Leave_Reason = string.Empty;

        /// <summary>
        /// Builds only the designer state; no grid is bound and no data object is created here.
        /// </summary>
        public FrmDm_Leave_Reason_List()
        {
            InitializeComponent();
        }

        public FrmDm_Leave_Reason_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_LEAVE_REASON")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so the base constructor path must already have set it;
            // binding comes before ConfigGrid and LoadLayout so both act on existing columns.
            BindGrid();
            // Calls the base ConfigGrid directly, bypassing any override; unlike the filtering
            // constructor, no ConfigAction call follows.
            base.ConfigGrid();
            LoadLayout();
        }

        public FrmDm_Leave_Reason_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, string val,
            bool allowempty)
            : base(ftsmain, ds, "Dm_Hr_Leave_Reason", condition, val, allowempty)
        {
            #region FilterTable

            // "1=1" is treated as no filter and clears the stored condition; any other value,
            // including an empty string or null, is kept as is.
            if (condition == "1=1")
            {
                mDm_Hr_Leave_Reason = string.Empty;
            }
            else
            {
                mDm_Hr_Leave_Reason = condition;
            }

            #endregion

            InitializeComponent();
            BindGrid();
            ConfigGrid();
            // Only the filtering constructor calls ConfigAction, between ConfigGrid and
            // LoadLayout.
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // SELECT mode wraps the DataSet and TableName this list was given, so selection works
            // on the caller's data; other modes build the object from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Hr_Leave_Reason(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Hr_Leave_Reason(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            // Every column is declared between CreateGrid and BindData, each looked up by field
            // name through GetFieldInfo.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_REASON_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_REASON_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SHORT_NAME"), false);
            // Salary-type choices come from the DM_SALARY_TYPE table of the same DataSet, showing
            // SALARY_TYPE_NAME and storing SALARY_TYPE_ID, so that table has to be present in
            // DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SALARY_TYPE_ID"),
                                     DataObject.DataSet.Tables["DM_SALARY_TYPE"], "SALARY_TYPE_NAME",
                                     "SALARY_TYPE_ID",
                                     GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Reason-type choices come from Hr_Reason_Type.GetHrReasonType rather than from a
            // table in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("HR_REASON_TYPE"), Hr_Reason_Type.GetHrReasonType(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_AFTER_HOURS"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_BEFORE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_FORGET"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_COME"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_WORK"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_UNKNOW"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_LEAVE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PRIORITY"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NOTICE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NOT_OVERTIME"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_OVERRIDE_SHIFT"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BREAK_TIME"),1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("BREAK_TIME_TMP"),1);
            // A check list over DM_HRM_WORKDAY, displaying WORKDAY_NAME and keyed by WORKDAY_ID,
            // lets one cell hold several workdays.
            grid.SetComboCheckList(DataObject.GetFieldInfo("LIST_WORK_DAY_TMP"), DataObject.DataSet.Tables["DM_HRM_WORKDAY"],
                                     "WORKDAY_NAME", "WORKDAY_ID",
                                     GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets this list as its owner, isnew and id to choose the record, and
            // the list's Condition.
            frmDataEditDetail = new FrmDm_Leave_Reason_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Resolves the edit-list form type from the table name through the shared lookup in
            // Common.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only if
            // InitializeComponent created it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Leave_Reason_List";
            this.Name = "FrmHr_Leave_Reason_List";
        }
    }
}
