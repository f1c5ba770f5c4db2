/*
 * Loads a per-employee KPI summary into the object's DataSet through the ObjectBase steps
 * LoadFields, LoadEmptyData and LoadData. The constructor either runs LoadData or skips it, then
 * registers the field metadata in both cases. LoadData first fills a "Table1" result whose
 * Employe_Id values feed an optional KpiFix filter. It then assembles the main query from fixed
 * text and parameter names, binds day_start, day_end and one Int32 per Table1 row, and loads the
 * rows under TableName. LoadData reads day_start, day_end and KpiType, so a caller that wants them
 * set first constructs with isempty true.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Employe_Kpi_Summary_View : ObjectBase
    {
        public string Pr_Org_Id = string.Empty;
        /// <summary>
        /// Both dates default to the construction time, so a LoadData run before they are set binds
        /// nearly equal start and end values.
        /// </summary>
        public DateTime day_start = DateTime.Now;
        public DateTime day_end = DateTime.Now;
        /// <summary>
        /// Only the exact, case-sensitive value "KpiFix" changes the query; null, blank or any
        /// other text leaves the extra condition off.
        /// </summary>
        public string KpiType = string.Empty;

        public Hr_Employe_Kpi_Summary_View(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Employe_Kpi_Summary_View")
        {
            // With isempty true no query runs here, and the caller loads data later.
            if (!isempty)
            {     
                LoadData();
            }
            // Runs in both branches, after any load.
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces the old one, so a second call does not duplicate entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employe_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employe_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Job_Title_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Rank_Title_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Joining_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Average_Point", DbType.Int32, false));
            // Tong_Diem is declared like Hr_Average_Point because the queries select it as a copy
            // of that column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tong_Diem", DbType.Int32, false));
        }
        public override void LoadEmptyData()
        {
            // The predicate 1 != 1 is never true, so this returns the column layout with no rows.
            // Total is the number of employees with Statust >= 0 who share the row's Pr_Pos_Id.
            string strSql = "select e.Employe_Id,e.Employe_Name,\n                (select ERP.dm_organization.name from ERP.dm_organization where ERP.dm_organization.id = e.Pr_Org_Id) as Department_Name,\n                (SELECT ERP.dm_organization.name from ERP.dm_organization where ERP.dm_organization.id = e.Pr_Pos_Id) as Position_Name,\n                (SELECT hr_job_title.hr_job_title_name from hr_job_title where hr_job_title.hr_job_title_id = e.Hr_Job_Title_Id) as  Hr_Job_Title_Name,\n                (SELECT hr_rank_title.hr_rank_title_name from hr_rank_title where hr_rank_title.hr_rank_title_id = e.Hr_Rank_Title_Id) as Hr_Rank_Title_Name,e.Joining_Date,e.Hr_Average_Point,e.Hr_Average_Point as Tong_Diem,e2.CountEmployeId as Total\n                from\n                (select * from hr_employe where hr_employe.Statust >= 0) as e\n                left join\n                (SELECT e.Pr_Pos_Id,count(e.Employe_Id) as CountEmployeId from\n                (select * from hr_employe where hr_employe.Statust >= 0) as e\n                group by e.Pr_Pos_Id) as e2\n                on e.Pr_Pos_Id = e2.Pr_Pos_Id Where 1 != 1";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string strSql = string.Empty;
            strSql = "select新增table Hr_Employe_Kpi_Fix";
            // Kept under "Table1", apart from TableName, and read below only for its Employe_Id
            // column.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql),DataSet,"Table1");
            // The six fragments are joined in array order with no separators. BuildParameterName
            // gives each parameter the prefix expected by the provider, so the text matches the
            // names bound with AddInParameter.
            string[] strCondition = new string[6]; 
            strCondition[0] = "where hr_employe.Statust >= 0 and arc_organization.id = @pr_org_id and";
            strCondition[1] = GARRERIAMain.DbMain.BuildParameterName("day_end");
            strCondition[2] = "(SELECT erp.dm_vn_function.garreria_vn_function_id FROM erp.dm_vn_function where erp.dm_vn_function.garreria_vn_function_id = 4858168 limit 1)";
            strCondition[3] = GARRERIAMain.DbMain.BuildParameterName("day_start");
            strCondition[4] = "(SELECT erp.dm_vn_function.garreria_vn_function_id FROM erp.dm_vn_function where erp.dm_vn_function.garreria_vn_function_id = 4376566 limit 1)";
            strCondition[5] = GARRERIAMain.DbMain.BuildParameterName("day_end");
            strSql = string.Concat(strCondition);
            System.Collections.Generic.List<object> kpiEmployeIds = new System.Collections.Generic.List<object>();

            if (!string.IsNullOrWhiteSpace(KpiType))
            {               
                if (KpiType == "KpiFix")
                {
                    var strKpiFixTable = "";
                    int countKpi = 0;
                    if (DataSet.Tables["Table1"].Rows.Count > 0)
                    {
                        foreach (DataRow row in DataSet.Tables["Table1"].Rows)
                        {
                            // The numeric suffix follows row order, and the binding loop uses the
                            // same index on kpiEmployeIds. For example, three rows give
                            // kpi_employe_id0 to kpi_employe_id2 and the sum (sub0) + (sub1) +
                            // (sub2).
                            string employeIdParam = GARRERIAMain.DbMain.BuildParameterName("kpi_employe_id" + countKpi);
                            kpiEmployeIds.Add(row["Employe_Id"]);
                            if (countKpi == 0)
                            {
                                strKpiFixTable = "(SELECT erp.hr_employe_kpi_fix.hr_average_point_fix FROM erp.hr_employe_kpi_fix where erp.hr_employe_kpi_fix.Employe_id =" + employeIdParam + ")";
                            }
                            else
                            {
                                strKpiFixTable = strKpiFixTable + " + " + "(SELECT erp.hr_employe_kpi_fix.hr_average_point_fix FROM erp.hr_employe_kpi_fix where erp.hr_employe_kpi_fix.Employe_id =" + employeIdParam + ")";
                            }
                            countKpi = countKpi + 1;
                        }
                    } 
                    // Keeps only rows where the summed fixed points of the collected employees are
                    // above zero.
                    strSql = strSql + "and " + strKpiFixTable + "> 0";
                }
            }           
            // Sorting by position keeps employees of the same position, who share one Total, next
            // to each other.
            strSql = strSql + " order by e.Pr_Pos_Id";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, day_end);
            // Binds one parameter per collected id in the order they were collected. The list
            // stays empty unless KpiType is "KpiFix".
            for (int index = 0; index < kpiEmployeIds.Count; index++)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "kpi_employe_id" + index, DbType.Int32, kpiEmployeIds[index]);
            }

            // DataTable is re-pointed to this result so callers see the filtered rows.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Links this view to its own permission entry, which governs access to its CRUD
            // operations.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_KPI_SUMMARY_VIEW;
        }
    }
}
