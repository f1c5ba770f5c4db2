/*
 * Loads, seeds and summarises employee KPI detail rows. LoadData reads the rows for the key in
 * FrKey. If there are none, it adds one new row for each KPI rank row found for EmployeeID, KpiID
 * and the StartDate–EndDate range. It pulls each row's targets from that same rank result through
 * GetMinTarget and GetMaxTarget. LoadDataByFrkey reloads by an explicit key. The static getSum
 * returns used KPI rows limited to the organisation details the current user created, checked,
 * approved or belongs to. The public fields EmployeeID, FrKey, KpiID, StartDate and EndDate are
 * read by LoadData, so set them before calling it.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Detail : ObjectBase
    {
        public string EmployeeID = string.Empty;
        public string FrKey = string.Empty;
        public string KpiID = string.Empty;

        public DateTime StartDate = DateTime.Today;
        public DateTime EndDate = DateTime.Today;
        public Hr_Employee_Kpi_Detail(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.TableName)
        {
            // At this point FrKey, EmployeeID and KpiID are still empty, so LoadData runs its
            // empty-key branch.
            LoadData();
            LoadFields();
        }

        public Hr_Employee_Kpi_Detail(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.TableName)
        {
            // Passing true skips the row load entirely; the field list is still built, so the
            // object can describe its columns without touching the data.
            if (isempty == false)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list is built on each call, so calling LoadFields again replaces the
            // registrations rather than duplicating them.
            FieldCollection = new List<Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Detail_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Hr_Evaluation_RMID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Employee_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Create_Date, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Modify_Date, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Target_Num, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Supporter_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Port_Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Running_Num, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Pr_Org_Detail_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Unit_Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Yori, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Pass_Kpi, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Used_Status, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Create_By, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Approved_By, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Check_By, DbType.String, false));

            // The excluded list comes from the same table definition that supplies the column
            // names above.
            ExcludedFieldList = Stingray.EVALUATION.Hr_Employee_Kpi_Detail.ExcludedFieldList;
        }

        public override void LoadEmptyData()
        {
            string SQL = Stingray.EVALUATION.Hr_Employee_Kpi_Detail.LoadEmpCommand;
            // LoadEmpCommand is run as-is with no parameters, and DataTable is rebound to the
            // filled table before LoadOtherDm runs.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;

            sql = Stingray.EVALUATION.Hr_Employee_Kpi_Detail.LoadCommand;

            // With no key, WHERE 1 = 0 returns no rows but still gives the table its columns, so
            // new rows can be added later in this method.
            if (!string.IsNullOrEmpty(FrKey))
            {
                sql = sql + $" WHERE {TableName}.{this.ColKeyFieldName} = " + GARRERIAMain.BuildParameterName(this.ColKeyFieldName);
            }
            else
            {
                sql = sql + " WHERE 1 = 0";
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(FrKey))
            {
                // FrKey is converted with new Guid, which throws FormatException when the text is
                // not a GUID.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ColKeyFieldName, DbType.String, new Guid(FrKey));
            }

            if (DataTable != null)
            {
                // Clearing first keeps rows from an earlier load from staying beside the freshly
                // loaded ones.
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet,TableName);
            DataTable = DataSet.Tables[TableName];
            // Two queries differ only in the rank table they read, Hr_Kpi_Rank and then
            // Hr_Kpi_Rank_B. EmployeeID and KpiID are pasted into the SQL text, so their quotes
            // are doubled by EscapeSqlValue.
            string strGetKPI = Functions.StrSqlPackage.StrGetDetailEmployeeKPI(Stingray.EVALUATION.Hr_Employee_Kpi_Detail.TableName,
                                                                              EscapeSqlValue(EmployeeID), Hrm_Job_Tran.TableName, Job_Tran_Status.APPROVED,
                                                                              EscapeSqlValue(KpiID), Functions.ParseDate(StartDate),Stingray.EVALUATION.Hr_Kpi_Rank.TableName,
                                                                              Functions.ParseDate(EndDate));

            string strGetKPI2 = Functions.StrSqlPackage.StrGetDetailEmployeeKPI(Stingray.EVALUATION.Hr_Employee_Kpi_Detail.TableName,
                                              EscapeSqlValue(EmployeeID), Hrm_Job_Tran.TableName, Job_Tran_Status.APPROVED,
                                              EscapeSqlValue(KpiID), Functions.ParseDate(StartDate), Stingray.EVALUATION.Hr_Kpi_Rank_B.TableName,
                                              Functions.ParseDate(EndDate));

            // UNION merges both rank sources into one result and drops rows that appear in both.
            string strSQL = strGetKPI + " UNION " + strGetKPI2;

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dtKpi = GARRERIAMain.DbMain.LoadDataTable(dbCommand, Stingray.EVALUATION.Hr_Kpi_Rank.TableName);

            if (dtKpi.Rows.Count > 0)
            {
                if (DataTable != null)
                {
                    // New rows are added only when nothing is stored for this key yet, so saved
                    // detail rows are never replaced by fresh defaults.
                    if (DataTable.Rows.Count == 0)
                    {
                        foreach (DataRow drKpi in dtKpi.Rows)
                        {
                            DataRow dr = AddNew();
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Hr_Evaluation_RMID] = FrKey;
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Employee_ID] = EmployeeID;
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Create_By] = GARRERIAMain.UserInfo.UserName;
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Create_Date] = DateTime.Today;
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Modify_Date] = DateTime.Today;
                            // Targets are looked up by the row's WINNER_NUM within the whole rank
                            // result. For example, with rank rows (1, Fail, 50) and (1, Pass, 80),
                            // each of the two new rows gets Target_Num 50 and Supporter_ID 80.
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Target_Num] = GetMinTarget(dtKpi, drKpi[Stingray.EVALUATION.Hr_Kpi_Rank.WINNER_NUM].ToString());
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Supporter_ID] = GetMaxTarget(dtKpi, drKpi[Stingray.EVALUATION.Hr_Kpi_Rank.WINNER_NUM].ToString());
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Pr_Org_Detail_ID] = "N/A";
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Check_By] = 0;
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Approved_By] = 0;
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Running_Num] = "0";
                            // Port_Code takes the rank row's TITLE as text.
                            dr[Stingray.EVALUATION.Hr_Employee_Kpi_Detail.Port_Code] = drKpi[Stingray.EVALUATION.Hr_Kpi_Rank.TITLE].ToString();
                            // EndEdit commits the column values set on the new row.
                            dr.EndEdit();
                        }
                    }
                }
            }
        }
        
        public override void LoadDataByFrkey(object fr_key)
        {
            // The key is bound as a parameter of type IdFieldType, unlike LoadData, which always
            // converts FrKey to a Guid.
            string sql = Functions.Format("{0} WHERE {1} = {2}",
                                          Stingray.EVALUATION.Hr_Employee_Kpi_Detail.LoadCommand,
                                          this.ColKeyFieldName,
                                          GARRERIAMain.BuildParameterName(this.ColKeyFieldName));

            if (DataTable != null)
            {
                // ORDER BY is added only when a table is already loaded and has the configured
                // order column. On the first load DataTable is null, so rows come back unordered.
                if (DataTable.Columns.IndexOf(this.mDef.OrderField) >= 0)
                {
                    sql = Functions.Format("{0} ORDER BY {1}",
                                           sql,
                                           this.mDef.OrderField);
                }
            }

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, this.ColKeyFieldName, IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #region Private Method
        // Ham tim max target
        private Decimal GetMaxTarget(DataTable dt, string vSortNum)
        {
            DataTable table = dt;
            // The filter is a DataTable.Select expression with both values in quotes. It picks
            // rows of the given winner number whose RANK_TYPE equals Job_Status.Pass.
            string strFilter = Functions.Format("{0} = '{1}' AND {2} = '{3}'",
                Stingray.EVALUATION.Hr_Kpi_Rank.WINNER_NUM, vSortNum, Stingray.EVALUATION.Hr_Kpi_Rank.RANK_TYPE, Job_Status.Pass);
            DataRow[] dataRows = table.Select(strFilter);
            // When several rows match, the first in table order wins; no match gives zero.
            return (dataRows.Length > 0) ? Convert.ToDecimal(dataRows[0]["TARGET_POINT"]) : Decimal.Zero;
        }

        // Ham tim min target
        private Decimal GetMinTarget(DataTable dt, string vWinnerNum)
        {
            DataTable table = dt;
            // This is the same lookup as GetMaxTarget, but it matches RANK_TYPE against
            // Job_Status.Fail instead of Pass.
            string strFilter = Functions.Format("{0} = '{1}' AND {2} = '{3}'",
                                  Stingray.EVALUATION.Hr_Kpi_Rank.WINNER_NUM, vWinnerNum, Stingray.EVALUATION.Hr_Kpi_Rank.RANK_TYPE, Job_Status.Fail);
            DataRow[] dataRows = table.Select(strFilter);
            return (dataRows.Length > 0) ? Convert.ToDecimal(dataRows[0]["TARGET_POINT"].ToString()) : Decimal.Zero;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote lets the value sit inside a quoted SQL literal; null
            // passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        public static DataTable getSum(Base.Systems.GARRERIAMain GarreriaMain, DateTime Start_date,
                                       DateTime End_date, string Pr_Org_Id,
                                       string Employee_Id)
        {
            // The default condition returns no rows, so a user linked to no organisation detail
            // gets an empty result.
            string strWhere = " AND 1 = 0";
            DbCommand dbCommand = null;
            string SQL = string.Empty;
            bool filterByOrg = false;
            bool filterByEmployee = false;

            // Four distinct parameter names are used for the same employee id, so each placeholder
            // gets its own bound parameter.
            SQL = "SELECT DISTINCT D.PR_ORG_DETAIL_ID FROM HR_PR_ORG_DETAIL D WHERE D.CREATE_BY = " + GarreriaMain.BuildParameterName("USER_ID1")
                + " OR D.CHECK_BY = " + GarreriaMain.BuildParameterName("USER_ID2")
                + " OR D.APPROVED_BY = " + GarreriaMain.BuildParameterName("USER_ID3")
                + " OR D.EMPLOYEE_ID = " + GarreriaMain.BuildParameterName("USER_ID4");
            dbCommand = GarreriaMain.DbMain.GetSqlStringCommand(SQL);
            GarreriaMain.DbMain.AddInParameter(dbCommand, "USER_ID1", DbType.String, GarreriaMain.UserInfo.EmployeeId);
            GarreriaMain.DbMain.AddInParameter(dbCommand, "USER_ID2", DbType.String, GarreriaMain.UserInfo.EmployeeId);
            GarreriaMain.DbMain.AddInParameter(dbCommand, "USER_ID3", DbType.String, GarreriaMain.UserInfo.EmployeeId);
            GarreriaMain.DbMain.AddInParameter(dbCommand, "USER_ID4", DbType.String, GarreriaMain.UserInfo.EmployeeId);
            DataTable dtOrg = GarreriaMain.DbMain.LoadDataTable(dbCommand, "HR_PR_ORG_DETAIL");

            if (dtOrg.Rows.Count > 0)
            {
                // Empty IDs are dropped, and each remaining ID is quoted with its inner quotes
                // doubled, because the list goes straight into the IN clause text.
                string[] orgIds = dtOrg.AsEnumerable()
                                       .Where(dr => !string.IsNullOrEmpty(dr.Field<string>("PR_ORG_DETAIL_ID")))
                                       .Select(dr => "'" + dr.Field<string>("PR_ORG_DETAIL_ID").Replace("'", "''") + "'")
                                       .ToArray();
                strWhere = " AND D.PR_ORG_DETAIL_ID IN (" + string.Join(",", orgIds) + ")";
                // Only a non-empty value skips this check. A null argument still adds the filter
                // and is later bound as an empty string through the ?? guard.
                if (Pr_Org_Id != string.Empty)
                {
                    strWhere = strWhere + " AND D.PR_ORG_DETAIL_ID = " + GarreriaMain.BuildParameterName("PR_ORG_ID");
                    filterByOrg = true;
                }
                if (Employee_Id != string.Empty)
                {
                    strWhere = strWhere + " AND D.EMPLOYEE_ID = " + GarreriaMain.BuildParameterName("EMPLOYEE_ID");
                    filterByEmployee = true;
                }
            }

            // The name joins three parts with spaces and TRIM removes the outer spaces. Only
            // employees with DEL_IF = 0 and detail rows with USED_STATUS 'Y' are kept.
            SQL = @"SELECT E.EMPLOYEE_ID, TRIM(E.GIVEN_NAME||' '||E.F_NAME||' '||E.L_NAME) AS EMPLOYEE_NAME1, 
                           D.PR_ORG_DETAIL_ID, D.YORI,
                           D.Pass_Kpi, D.Start_Date, D.End_Date
                    FROM Hr_Employee E, HR_EMPLOYEE_KPI_DETAIL D
                    WHERE E.EMPLOYEE_ID = D.EMPLOYEE_ID
                      AND E.DEL_IF = 0
                      AND D.USED_STATUS = 'Y'" + strWhere
                + " AND D.END_DATE >= " + GarreriaMain.BuildParameterName("START_DATE")
                + " AND D.START_DATE <= " + GarreriaMain.BuildParameterName("END_DATE")
                + " ORDER BY E.EMPLOYEE_ID";

            dbCommand = GarreriaMain.DbMain.GetSqlStringCommand(SQL);
            // Parameters are added only when their placeholder was written into strWhere, keeping
            // the SQL and its parameter list in step.
            if (filterByOrg)
            {
                GarreriaMain.DbMain.AddInParameter(dbCommand, "PR_ORG_ID", DbType.String, Pr_Org_Id ?? string.Empty);
            }
            if (filterByEmployee)
            {
                GarreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, Employee_Id ?? string.Empty);
            }
            GarreriaMain.DbMain.AddInParameter(dbCommand, "START_DATE", DbType.Date, Start_date);
            GarreriaMain.DbMain.AddInParameter(dbCommand, "END_DATE", DbType.Date, End_date);

            DataTable dt = GarreriaMain.DbMain.LoadDataTable(dbCommand, Stingray.EVALUATION.Hr_Employee_Kpi_Detail.TableName);
            
            return dt;
        }
        public override void SetRole()
        {
            // Binds this object to the CRUD permission entry for employee KPI details.
            base.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_KPI_DETAIL;
        }
    }
}
