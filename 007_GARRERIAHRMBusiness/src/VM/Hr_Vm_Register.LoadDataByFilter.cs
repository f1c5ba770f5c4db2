/*
 * Loads the non-regular rows of the register query into the object's DataSet, optionally narrowed
 * to a creation-date range. It rewrites the statement text first (date clause, parameter
 * placeholders, filter tag) and only then creates the command, so the bound parameter names must
 * match the rewritten placeholders.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register: ObjectBase
    {
        public void LoadDataByFilter()
        {
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("");
            string stmt = string.Empty; string upperSql = GetUpperSql();
            stmt = string.Concat("select * from (", upperSql, ") where is_regular = 0");
            // The date clause is added only when both bounds differ from the 1899-12-30 value; if
            // either still holds it, no date range is applied at all, not even a one-sided one.
            if (time_start != new DateTime(1899, 12, 30, 0, 0, 0) && time_end != new DateTime(1899, 12, 30, 0, 0, 0))
            {
                stmt = string.Concat(stmt, " and create_date between '", Functions.ParseDate(time_start), "' and '", Functions.ParseDate(time_end), "' ");
            }
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                // The placeholder is rewritten only for a non-empty value; both parameters are
                // bound below regardless.
                stmt = Functions.FastTags(stmt, "@Job_Tran_Status_Id", GARRERIAMain.BuildParameterName("Job_Tran_Status_Id"));
            }
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                stmt = Functions.FastTags(stmt, "@Pr_Org_Id", GARRERIAMain.BuildParameterName("Pr_Org_Id"));
            }
            // The filter-condition tag from the base query is removed so the raw tag text is never
            // executed.
            stmt = Functions.FastTags(stmt, "(~U:FILTER_CONDITION~)", "");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org_Id", DbType.String, Pr_Org_Id);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
