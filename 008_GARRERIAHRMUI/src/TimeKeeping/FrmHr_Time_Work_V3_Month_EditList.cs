/*
 * Shows a month time sheet of time-work rows for a date range, either for all employees or for
 * one. The constructor stores the dates, employee ID and a title, then builds the form. It creates
 * the business object through LoadData, then binds and configures the tree and grid, and restores
 * the saved layout. Filter later reloads rows through a stored procedure into the DataSet table
 * named by tableName. It reads the shared employeeId, startDate, endDate and reportTitle fields.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region DECLARE OBJECT
            /// <summary>
            /// Created on the first LoadData call and always holds the same instance as DataObject,
            /// cast to its concrete type.
            /// </summary>
            public GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V3 mHr_Time_Work;
            private int pageIndex;
            private int pageSize;
            private string employeeId = String.Empty;
            private DateTime startDate = DateTime.Today;
            private DateTime endDate = DateTime.Today;
            private string reportTitle2 = string.Empty;
            private int displayLimit = 0;
            private string reportTitle = String.Empty;
            /// <summary>
            /// Name of the DataSet table that both Filter branches fill and then rebind to
            /// DataObject.DataTable.
            /// </summary>
            private string tableName = mHr_TimeSheetConstant.cstHr_TimeSheetByMonth;
        #endregion DECLARE OBJECT

        #region KHỞI TẠO
            public FrmHr_Time_Work_V3_Month_EditList()
            {
                InitializeComponent();
            }

            public FrmHr_Time_Work_V3_Month_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, DateTime daystart, DateTime dayend, string stype)
                : base(ftsmain)
            {
                employeeId = string.Empty;
                startDate = DateTime.Today;
                endDate = DateTime.Today;
                reportTitle2 = string.Empty;
                displayLimit = 0;
                this.reportTitle = string.Empty;
                tableName = mHr_TimeSheetConstant.cstHr_TimeSheetByMonth;

                InitializeComponent();
                // The arguments are applied after InitializeComponent because the date editors set
                // just below must already exist.
                startDate = daystart;
                endDate = dayend;
                employeeId = employee_id;
                this.reportTitle = stype;
                RelTreeListIdField = "SpecializedID";
                RelGridIdField = "SpecializedID";
                ParentRelGridIdField = "ParentID";
                dateStartEdit.DateTime.EditValue = startDate;
                dateEndEdit.DateTime.EditValue = endDate;
                SelectReportPeriod(startDate, endDate);

                // A ShowTreeListTime value of 0 hides the tree list; any other value shows it.
                if (GARRERIAGlobalVarsUI.UIConfigGeneralSystem.ShowTreeListTime == 0)
                    ShowTreeList = false;
                else
                    ShowTreeList = true;

                // LoadData must run first so DataObject exists before the tree, filters and grid
                // are bound. LoadLayout comes after the grid and tree are configured.
                LoadData();
                BindTreeList();
                InitializeFilters();
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();
                // Focus goes to the first node only when the tree has nodes, so an empty tree
                // leaves nothing focused.
                if (treeList.Nodes.Count > 0)
                {
                    int i = treeList.SetFocusedNode(treeList.Nodes[0]);
                }

                this.WindowState = FormWindowState.Maximized;
                ApplyEditPermissions();
            }
        #endregion KHỞI TẠO

        #region DATA METHODS

            /// <summary>
            /// The first call only constructs the business object and does not query by employee.
            /// Later calls reload with the stored employeeId and dates, passing an empty final
            /// argument.
            /// </summary>
            public override void LoadData()
            {
                if (mHr_Time_Work == null)
                {
                    this.DataObject = new Hr_Time_Work_V3(this.GARRERIAMain, GARRERIAGlobalVarsUI.UIConfigCommon.Hr_OffLine);
                    mHr_Time_Work = (Hr_Time_Work_V3)(this.DataObject);
                }
                else
                {
                    mHr_Time_Work.LoadDataWithEmployee(employeeId, startDate, endDate, "");
                }
            }

            /// <summary>
            /// Reloads only when reportTitle is non-empty. Otherwise the data is left as is, and
            /// only the grid summary is recomputed.
            /// </summary>
            public void Filter()
            {
                // An employee combo with no value gives an empty employee ID, which loads every
                // employee for the month.
                this.employeeId = Convert.ToString(this.employeeCombo.txtID.EditValue);
                // Uses the stored startDate and endDate, not whatever the date editors currently
                // show.
                DateTime Day_Star = startDate;
                DateTime Day_End = endDate;
                if (this.reportTitle != string.Empty)
                {
                    if (this.employeeId == string.Empty)
                    {
                        // The old rows are cleared first so the refill into the same named table
                        // does not add to the rows already there.
                        if (this.DataObject.DataTable != null)
                        {
                            this.DataObject.DataTable.Clear();
                        }
                        // The command text is five pieces joined with no spaces: procedure name,
                        // start-date token, separator, end-date token, run suffix. The tokens come
                        // from StringSignVariable, so their names match the parameters added
                        // below.
                        string[] str_sql = new string[5];
                        str_sql[0] = GARRERIAGlobalVarsUI.UIConstNames.cSqlHrmPropcTimeWorkV3LoadListByDateMonth;
                        str_sql[1] = base.GARRERIAMain.StringSignVariable(BusinessMainBase.SysOption.GARRERIAConstName.cDayStar);
                        str_sql[2] = GARRERIAGlobalVarsUI.UIConstVars.cSqlVarParameter;
                        str_sql[3] = base.GARRERIAMain.StringSignVariable(BusinessMainBase.SysOption.GARRERIAConstName.cDayEnd);
                        str_sql[4] = BusinessMainBase.SysOption.GARRERIAConstVars.cSqlGARRERIAVarRunSTPProcedure;
                        string sSQL = string.Concat(str_sql);
                        DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessMainBase.SysOption.GARRERIAConstName.cDayStar, DbType.DateTime, Day_Star);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessMainBase.SysOption.GARRERIAConstName.cDayEnd, DbType.DateTime, Day_End);
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataObject.DataSet, tableName);
                        // Points DataObject.DataTable at the table that LoadDataSet filled under
                        // tableName, so bound controls see the new rows.
                        this.DataObject.DataTable = this.DataObject.DataSet.Tables[tableName];
                    }
                    else if (this.employeeId != string.Empty)
                    {
                        if (this.DataObject.DataTable != null)
                        {
                            this.DataObject.DataTable.Clear();
                        }
                        // Same layout as the all-employee command, with a second separator and a
                        // SpecializedID token added. That gives seven pieces, and the employee ID
                        // is passed as a string parameter.
                        string[] str_sql = new string[7];
                        str_sql[0] = GARRERIAGlobalVarsUI.UIConstNames.cSqlHrmPropcTimeWorkV3LoadListByDateWithEmployee;
                        str_sql[1] = base.GARRERIAMain.StringSignVariable(BusinessMainBase.SysOption.GARRERIAConstName.cDayStar);
                        str_sql[2] = GARRERIAGlobalVarsUI.UIConstVars.cSqlVarParameter;
                        str_sql[3] = base.GARRERIAMain.StringSignVariable(BusinessMainBase.SysOption.GARRERIAConstName.cDayEnd);
                        str_sql[4] = GARRERIAGlobalVarsUI.UIConstVars.cSqlVarParameter;
                        str_sql[5] = base.GARRERIAMain.StringSignVariable(BusinessMainBase.SysOption.GARRERIAConstName.cSpecializedID);
                        str_sql[6] = BusinessMainBase.SysOption.GARRERIAConstVars.cSqlGARRERIAVarRunSTPProcedure;
                        string sSQL = string.Concat(str_sql);
                        DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessMainBase.SysOption.GARRERIAConstName.cDayStar, DbType.DateTime, Day_Star);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessMainBase.SysOption.GARRERIAConstName.cDayEnd, DbType.DateTime, Day_End);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, BusinessMainBase.SysOption.GARRERIAConstName.cSpecializedID, DbType.String, this.employeeId);
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataObject.DataSet, tableName);
                        this.DataObject.DataTable = this.DataObject.DataSet.Tables[tableName];
                    }
                }
                // Recomputes the grid totals after the table changes. This also runs when no
                // reload took place.
                this.grid.ViewGrid.UpdateSummary();

            }
        #endregion DATA METHODS
    }
}
