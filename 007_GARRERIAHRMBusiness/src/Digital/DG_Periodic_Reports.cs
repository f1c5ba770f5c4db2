/*
 * Loads periodic report rows for the DG_PERIODIC_REPORTS table and the lookup tables used
 * alongside them into one shared DataSet. Every query wraps the bracketed source
 * [DG_PERIODIC_REPORTS_S] in nested SELECTs. LoadData filters with the organization in
 * PR_ORGANIZATION and the current user's employee id, then copies status and type names into each
 * row. LoadOtherDm adds each lookup table only when a table of that name is not yet in the
 * DataSet, so repeated calls do not reload them. The constructors differ only in whether data is
 * loaded and whether fields are built before or after loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.HR;
using System.Runtime.CompilerServices;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Periodic_Reports : ObjectBase
    {
        /// <summary>
        /// Builds the field list first, then loads all rows, so PR_ORGANIZATION still holds its
        /// initial empty value during this load.
        /// </summary>
        public Dg_Periodic_Reports(GARRERIAMain ftsmain)
            : base(ftsmain, @"DG_PERIODIC_REPORTS")
        {
            //Tạo cấu trúc Fields của bảng
            LoadFields();

            //Load dữ liệu
            LoadData();
        }

        public Dg_Periodic_Reports(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, @"DG_PERIODIC_REPORTS")
        {
            // Data is loaded here only when isEmpty is false, and it happens before the fields are
            // built.
            if (!isEmpty) LoadData();

            //Tạo cấu trúc Fields của bảng
            LoadFields();
        }

        /// <summary>
        /// Same order as the two-argument constructor, but passes NoDanhmuc to the base, which
        /// LoadOtherDm checks before loading any lookups.
        /// </summary>
        public Dg_Periodic_Reports(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, @"DG_PERIODIC_REPORTS", NoDanhmuc)
        {
            if (!isEmpty) LoadData();

            //Tạo cấu trúc Fields của bảng
            LoadFields();
        }

        public string PR_ORGANIZATION = "";

        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the old fields
            // instead of adding duplicates.
            base.FieldCollection = new List<FieldInfo>();

            //Thêm cấu trúc bảng

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_TITLE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_PERIOD", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_PLAN_COMPLETION_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_COMPLETION_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_TYPE_REPORT", DbType.String));//Loại báo cáo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_REPORTERS", DbType.String));//người báo cáo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_APPROVERS", DbType.String));//Người duyệt báo cáo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_APPROVAL_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_STATUS_REPORT", DbType.String));//trạng thái báo cáo
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_CONTENT", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_REASON", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION", DbType.String));//cty->donvi(dept)->công việc(project)
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String));//cty->dept->tasks
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_PARENT", DbType.String));//cha dưới cha
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_REPORT_CONFIGURATORS", DbType.String));//người nhận thông tin báo cáo

            // Names display columns such as STATUS_NAME and TYPE_NAME, which LoadData fills from
            // lookup tables rather than from the stored report columns listed above.
            ExcludedFieldList = "TYPE_NAME,STATUS_NAME,EMP_FULLNAME_REPORTERS,EMP_FULLNAME_APPROVERS,RECEIVERS_MAIL,NAME_REPORT_CONFIGURATORS";
        }


        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is loaded at all.
            if (!NoDanhmuc)
            {
                //Load các dữ liệu danh mục khác

                if (DataSet.Tables.IndexOf("PR_DEPT_PROJECTS") < 0)
                {
                    DataTable dtDG_DM_INCIDENT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_DEPT_PROJECTS", "*", "");
                }
                if (DataSet.Tables.IndexOf("PR_WORKS") < 0)
                {
                    // Keeps only works whose PROJECT_ID belongs to a project whose O_KEY appears
                    // in MB_ORG_CHART_MANAGER.
                    string typeReturn = " WHERE PROJECT_ID IN (SELECT P_KEY FROM MB_PROJECTS WHERE O_KEY IN (SELECT O_KEY FROM MB_ORG_CHART_MANAGER))";
                    DataTable dtDM_WORK = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_WORKS"
                        , "*", "", typeReturn);
                }
                if (DataSet.Tables.IndexOf("Dg_Type_Report") < 0)
                {
                    DataSet.Tables.Add(Dg_Type_Report.DG_DM_TYPE_REPORT(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Dg_Status_Report") < 0)
                {
                    DataSet.Tables.Add(Dg_Status_Report.DG_DM_STATUS_REPORT(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("ORGANIZATIONNAME") < 0)
                {
                    // The PR_ORGANIZATION filter is reused by renaming its column to O_KEY, and
                    // the row with O_KEY '0' is always left out.
                    DataTable dt_MB_ORG_PROFILE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ORGANIZATIONNAME", "O_KEY,O_NAME",
                      GetOrganizationFilter() + @" "
                    + GetPrOrganizationFilter().Replace("PR_ORGANIZATION", "O_KEY") + " AND O_KEY!='0'");
                }

                if (DataSet.Tables.IndexOf("Sys_Group_Manager") < 0)
                {
                    base.DataSet.Tables.Add(Sys_Group_Manager.GetEmployeeBySystemVar(GARRERIAMain, "SYSADMIN"));
                }
                if (DataSet.Tables.IndexOf("MB_PROJECTS") < 0)
                {
                    // TABLE_TYPE is taken from Dm_Type_Premission_Approval.PROJECT, and the other
                    // two placeholders are filled from fixed arguments.
                    string typeWorks = string.Format("(SELECT 'MB_PROJECTS' AS TABLE_NAME FROM DM_CUSTOM_PERMISION WHERE DEPT_KEY = '{0}' AND TABLE_TYPE ='{1}' AND EMP_KEY ='{2}')"
                                , "", Dm_Type_Premission_Approval.PROJECT, "");
                    DataTable dt_Works = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "MB_PROJECTS"
                        , "*", "", typeWorks);
                }
                if (DataSet.Tables.IndexOf("EMPLOYEE_ORGANIZATION") < 0)
                {
                    DataTable dtDM_EMPLOYEE_ORGANIZATION = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EMPLOYEE_ORGANIZATION"
                        , "*", "");

                }
            }
        }


        private string GetSelectCommand()
        {
            return @"[DG_PERIODIC_REPORTS_S]";
        }

        /// <summary>
        /// Despite its name, strWhere is the source to wrap; empty input gives "SELECT * FROM
        /// ([DG_PERIODIC_REPORTS_S]) a".
        /// </summary>
        private string GetSQLSelectByWhere(string strWhere = "")
        {
            if (String.IsNullOrEmpty(strWhere))
            {
                strWhere = GetSelectCommand();
            }

            return string.Format(@"SELECT * FROM ({0}) a",
                   strWhere);
        }
        public override void LoadEmptyData()
        {
            // The always-false "WHERE 1=2" returns the column layout with no rows, so the table
            // gets its schema while staying empty.
            string sSql = string.Format(@"SELECT * FROM ({0}) a {1}", this.GetSQLSelectByWhere(""), "WHERE 1=2");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Clearing first stops a reload from adding rows to those already held.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            // The table reference is read back from the DataSet because the fill may have created
            // the table.
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded after the empty table so that they share the same DataSet.
            this.LoadOtherDm();
        }
        /// <summary>
        /// Load báo cáo  theo Phân quyền tổng quát theo = View  [DG_PERIODIC_REPORTS_S]
        /// </summary>
        public override void LoadData()
        {
            // With an empty second argument the text ends in "a ", so the ORDER BY added next
            // follows directly on the alias.
            string sSql = string.Format(@"SELECT * FROM ({0}) a {1}", this.GetSQLSelectByWhere(""), "");
            sSql = String.Concat(sSql, " ORDER BY PR_COMPLETION_DATE DESC");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // The organization comes from PR_ORGANIZATION and the employee id from the logged-in
            // user.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@O_KEY", DbType.String, PR_ORGANIZATION);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Fresh status and type lookup tables are built for this pass instead of reading the
            // copies LoadOtherDm may have put in the DataSet.
            DataTable dtSttReport = Dg_Status_Report.DG_DM_STATUS_REPORT(GARRERIAMain);
            DataTable dtType_Report = Dg_Type_Report.DG_DM_TYPE_REPORT(GARRERIAMain);
            foreach (DataRow dr in DataTable.Rows)
            {
                // The stored code is quoted into a filter; for example, PR_STATUS_REPORT "2" gives
                // "ID = '2'", and the first match, if any, is used.
                DataRow Sdr = dtSttReport.Select(string.Format("ID = '{0}'", dr["PR_STATUS_REPORT"])).FirstOrDefault();
                DataRow TypeR = dtType_Report.Select(string.Format("ID = '{0}'", dr["PR_TYPE_REPORT"])).FirstOrDefault();
                // If no lookup row matches, STATUS_NAME or TYPE_NAME keeps the value the query
                // returned.
                if (Sdr != null)
                {
                    dr["STATUS_NAME"] = Sdr["NAME"];
                }
                if (TypeR != null)
                {
                    dr["TYPE_NAME"] = TypeR["NAME"];
                }
            }
            // Accepting changes makes the filled-in names part of the original row values, so they
            // do not appear as user edits.
            DataTable.AcceptChanges();
        }


        /// <summary>
        /// Loads only the rows with this key; unlike LoadData it adds no ordering and no
        /// organization or employee parameters, and leaves STATUS_NAME and TYPE_NAME as the query
        /// returns them.
        /// </summary>
        public void LoadDataByPR_KEY(string PR_KEY)
        {
            string sSql = string.Format(@"SELECT * FROM ({0}) a {1}", this.GetSQLSelectByWhere(""), "");
            // The filter goes on the outer alias, giving "SELECT * FROM (SELECT * FROM
            // ([DG_PERIODIC_REPORTS_S]) a) a  WHERE PR_KEY = @PR_KEY".
            sSql = String.Concat(sSql, " WHERE PR_KEY = @PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, PR_KEY);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
