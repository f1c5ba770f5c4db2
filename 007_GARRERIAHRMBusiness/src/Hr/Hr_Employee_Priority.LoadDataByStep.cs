/*
 * Loads Hr_Employee_Priority records into the object's DataSet, limited to the organizations that
 * Job_Tran_Config.GetReverseOrg returns for the current user's employee id. Both load methods
 * first attach the step's checker, approver and employee lookup tables. They then build SQL, bind
 * parameters, clear the existing DataTable and refill it under TableName. LoadDataByStep composes
 * optional filters from the object's Start, End, Status, organization and position properties.
 * LoadDataByIDList loads by an id list and then calls LoadOtherDm.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : GARRERIA.Base.Classes.ObjectBase
    {
        public void LoadDataByStep()
        {
            System.Data.Common.DbCommand cmd;
            string sql = string.Empty;
            // The returned step supplies both the lookup tables below and listPrOrg, the
            // organization list that scopes the main query in this method.
            Job_Step Hr_Emp_Priotity = Job_Tran_Config.GetReverseOrg(GARRERIAMain, TableName, GARRERIAMain.UserInfo.EmployeeId, "");
            // Each lookup table is added only when no table of that name exists, because
            // DataSet.Tables.Add throws on a duplicate name when the method runs again on the same
            // DataSet.
            if (DataSet.Tables.IndexOf("Dm_Checker") < 0)
            {
                DataSet.Tables.Add(Hr_Emp_Priotity.Dm_Checker);
            }
            if (DataSet.Tables.IndexOf("Dm_Approver") < 0)
            {
                DataSet.Tables.Add(Hr_Emp_Priotity.Dm_Approver);
            }
            if (DataSet.Tables.IndexOf("Dm_Employee") < 0)
            {
                DataSet.Tables.Add(Hr_Emp_Priotity.Dm_Employee);
            }
            //Điều kiện lọc theo danh sách công ty
            if (DataSet.Tables.IndexOf("Hr_Emp_Process_Organization") < 0)
            {
                // This table is loaded only once per DataSet, from the same listPrOrg that
                // restricts the main query below.
                sql = Functions.Format("Organization_Id in ({0})", Functions.PopulateString(Hr_Emp_Priotity.listPrOrg));
                DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Emp_Process_Organization", "Organization_Id", "Organization_Id, Abbreviation, Name", sql);
            }
            // The base query never returns DRAFT records and keeps only rows whose
            // Pr_Organization_Id is in the user's organization list.
            string[] sqlParam = new string[7];
            sqlParam[0] = "select ";
            sqlParam[1] = GetSelectSql("");
            sqlParam[2] = " where Hr_Employee_Priority.Status <> '";
            sqlParam[3] = Job_Tran_Status.DRAFT;
            sqlParam[4] = "' and Hr_Employee_Priority.Pr_Organization_Id in (";
            sqlParam[5] = Functions.PopulateString(Hr_Emp_Priotity.listPrOrg);
            sqlParam[6] = ") ";

            sql = string.Concat(sqlParam);
            // The range filter applies only when both Start and End are on or after the cut-off in
            // this check, so an unset or earlier Start skips it entirely. Its dates are inlined
            // through Functions.ParseDate, not taken from the @Start and @End parameters bound
            // below.
            if (Start >= new DateTime(2016, 12, 31))
            {
                if (End >= new DateTime(2016, 12, 31))
                {
                    sql = string.Concat(
                        sql,
                        " AND ", TableName, ".Start BETWEEN ", Functions.ParseDate(Start), " AND ", Functions.ParseDate(End), " "
                    );
                }
            }

            if (!string.IsNullOrEmpty(Status))
            {
                // Because the base query already excludes DRAFT, choosing DRAFT as the filter
                // selects records in CHECK or CHECKED status instead. Any other value is matched
                // exactly through the Status parameter.
                if (Status == Job_Tran_Status.DRAFT)
                {
                    sql = string.Concat(
                            sql,
                            " And ", TableName, ".Status IN ('", Job_Tran_Status.CHECK, "', '", Job_Tran_Status.CHECKED, "') "
                    );
                }
                else
                {
                    sql = string.Concat(
                            sql,
                            " And ", TableName, ".Status = ", GARRERIAMain.BuildParameterName("Status"), " "
                    );
                }
            }
            //Lọc theo công ty
            if (!string.IsNullOrEmpty(Pr_Organization_Id))
            {
                // Each remaining filter is appended only for a non-empty property, using a name
                // from BuildParameterName.
                sql = string.Concat(
                            sql,
                            " AND ", " Hr_Employee_Priority.Pr_Organization_Id = ", GARRERIAMain.BuildParameterName("Pr_Organization_Id"), " "
                    );
            }
            if (!string.IsNullOrEmpty(Group_Position_Id))
            {
                sql = string.Concat(
                            sql,
                            " AND ", " Hr_Employee_Priority.Group_Position_Id = ", GARRERIAMain.BuildParameterName("Group_Position_Id"), " "
                    );
            }
            // The organization and position searches match columns of the joined Hr_Employee
            // table, not of the priority record.
            if (!string.IsNullOrEmpty(Organization_Id_Search))
            {
                sql = string.Concat(
                            sql,
                            " AND ", " Hr_Employee.Organization_Id = ", GARRERIAMain.BuildParameterName("Organization_Id_Search"), " "
                    );
            }
            if (!string.IsNullOrEmpty(Position_Id_Search))
            {
                sql = string.Concat(
                            sql,
                            " AND ", " Hr_Employee.Position_Id = ", GARRERIAMain.BuildParameterName("Position_Id_Search"), " "
                    );
            }

            // Results are ordered newest first by creation date.
            sql = string.Concat(sql, " Order By " + TableName + ".Created_Date Desc");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All seven parameters are bound on every call, whether or not their clause was
            // appended above.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Start", DbType.Date, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@End", DbType.Date, End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Organization_Id_Search", DbType.String, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Position_Id_Search", DbType.String, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_Organization_Id", DbType.String, Pr_Organization_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Group_Position_Id", DbType.String, Group_Position_Id);
            // The current table is cleared before LoadDataSet so earlier results do not stay in
            // the refreshed list. DataTable is then re-pointed to the table named TableName.
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            Job_Step Hr_Emp_Priotity = Job_Tran_Config.GetReverseOrg(GARRERIAMain, TableName, GARRERIAMain.UserInfo.EmployeeId, "");
            if (DataSet.Tables.IndexOf("Dm_Checker") < 0)
            {
                DataSet.Tables.Add(Hr_Emp_Priotity.Dm_Checker);
            }
            if (DataSet.Tables.IndexOf("Dm_Approver") < 0)
            {
                DataSet.Tables.Add(Hr_Emp_Priotity.Dm_Approver);
            }
            if (DataSet.Tables.IndexOf("Dm_Employee") < 0)
            {
                DataSet.Tables.Add(Hr_Emp_Priotity.Dm_Employee);
            }
            string sql = GARRERIA.Base.Utilities.Functions.Format("Pr_Emp_Process_Id in ({0}) {1}", GetSelectSql(""), " Order By Created_Date Desc");
            if (DataTable != null) { DataTable.Clear(); }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Function_Id", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadOtherDm runs here, after the data load; LoadDataByStep does not call it.
            LoadOtherDm();
        }
    }
}
