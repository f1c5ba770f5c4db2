/*
 * Loads a period's income tax rows into this object's DataSet together with supporting tables, and
 * also offers an empty load and a per-employee proxy lookup. LoadData reads Day_Start, Day_End and
 * TypeData. It first queries TaxIDNum, then builds the main SQL text from fixed pieces plus
 * parameter names and fills TableName. It then fills #DtHr_RepSalaryDay, derives pay_to_tax_emp
 * for each row and ends with GetAllDependentReduction. LoadEmptyData fills TableName, keys it on
 * Employee_ID, then calls LoadOtherDm, while CheckIsProxyByEmployee reads the HrMD_Employee table
 * already held in the DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Tools;
using GARRERIA.Base;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        public override void LoadData()
        {
            bool lock_data = Check_LockData(Day_Start);
            // TypeData is what gets bound to the @Employee_ID parameter, both here and in the main
            // query below.
            string sql = "sprDt_Hr_Cts_GetSalaryIncomeTaxOrganizationConfigData".CompleteStoreProcedure(GARRERIAMain.BuildParameterName("@Employee_ID"), "1");
            DbCommand db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(db_cmd, "@Employee_ID", DbType.String, TypeData);

            using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(db_cmd))
            {
                // Each row overwrites TaxIDNum, so the last row wins, and an empty result leaves
                // the earlier value in place.
                while (dr.Read())
                {
                    TaxIDNum = dr[0].ToString();
                }
            }

            var tables = new string[12];
            tables[0] = "DtHr_IncomeTax";
            tables[1] = cb14a32a39cc5c2e51e0d03f8e0062e0b;
            tables[2] = "#DtHr_EmployeeHistory";
            tables[3] = TableName;
            tables[4] = "DtHr_Organization_OrganizationStructurePath";
            tables[5] = GARRERIAMain.BuildParameterName("@Day_End");
            tables[6] = "GD_Organizations";
            tables[7] = GARRERIAMain.BuildParameterName("@Day_Start");
            tables[8] = "DtHr_Organization_OrganizationStructure";
            tables[9] = GARRERIAMain.BuildParameterName("@Day_End");
            tables[10] = "HrMD_Blocks";
            tables[11] = GARRERIAMain.BuildParameterName("@Employee_ID");

            // The twelve pieces are joined with no separator, and the parameter names come from
            // BuildParameterName so they match the names given to AddInParameter below.
            sql = string.Concat(tables);
            // For users whose OrganizationID matches In("1,2"), the text org9.IsActive in the SQL
            // is replaced by the organization filter, with its Organization_ID column qualified as
            // org9.Organization_ID.
            if (GARRERIAMain.UserInfo.OrganizationID.In("1,2")){
                sql = sql.Replace("org9.IsActive", this.GetOrganizationFilter().Replace("Organization_ID", "org9.Organization_ID"));
            }
            sql = sql + "sprDt_Hr_Cts_LoadingDMSalaryIncomeTax";

            db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(db_cmd, "@Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(db_cmd, "@Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(db_cmd, "@Employee_ID", DbType.String, TypeData);

            // Old rows are cleared so a reload starts from an empty table, while the table and its
            // columns stay.
            if(this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(db_cmd, this.DataSet, this.TableName);
            // DataTable can be null before the first load, as the check above allows, so it is
            // taken from the DataSet after filling.
            DataTable = DataSet.Tables[TableName];
            sql = "sprDt_Hr_CTS_GetTimeAmount".CompleteStoreProcedure(GARRERIAMain.BuildParameterName("@Day_Start"), "DtHr_DayWorkingPersonalized");
            db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(db_cmd, "@Day_Start", DbType.DateTime, Day_Start);
            if (DataSet.Tables["#DtHr_RepSalaryDay"] != null)
            {
                DataSet.Tables["#DtHr_RepSalaryDay"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(db_cmd, DataSet, "#DtHr_RepSalaryDay");
            if (DataSet.Tables["#DtHr_RepSalaryDay"] != null)
            {
                DataSet.Tables["#DtHr_RepSalaryDay"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(db_cmd, DataSet, "#DtHr_RepSalaryDay");
            foreach (DataRow dr in DataTable.Rows)
            {
                // Reading fields of a deleted DataRow throws, so deleted rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // For example, "A/B/C" gives "C". A value with no '/' (including an empty one)
                    // splits into one part, so CodeEmp is used instead.
                    string[] paytos = dr["pay_to_tax"].ToString().Split(new char[] { '/' });
                    if (paytos.Length > 1)
                    {
                        var emp = paytos[paytos.Length - 1];
                        dr["pay_to_tax_emp"] = emp;
                    }
                    else
                    {
                        dr["pay_to_tax_emp"] = dr["CodeEmp"];
                    }
                }
            }
            // Runs last, over the same Day_Start to Day_End period.
            GetAllDependentReduction(Day_Start, Day_End);
        }
        public bool CheckIsProxyByEmployee(string employee_id)
        {
            bool kt = false;
            try
            {
                // If HrMD_Employee is missing, the exception is caught and the method returns
                // false.
                foreach (DataRow dr in DataSet.Tables["HrMD_Employee"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["Employee_ID"].ToString() == employee_id)
                        {
                            // The first matching row decides the result. A DBNull flag makes the
                            // conversion throw, which also ends in false.
                            return Convert.ToBoolean(dr["IsSalaryProxy"]);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                kt = false;
            }
            return kt;
        }
        public override void LoadEmptyData()
        {
            var tables = new string[5];
            tables[0] = "IncomeTax";
            tables[1] = cb14a32a39cc5c2e51e0d03f8e0062e0b;
            tables[2] = "#DtHr_EmployeeHistory";
            tables[3] = TableName;
            tables[4] = "";


            string sql = string.Concat(tables);
            DbCommand db_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(db_cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Setting this key throws if the loaded rows repeat an Employee_ID. Once set, it lets
            // rows be found by Employee_ID.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Employee_ID"] };

            // This runs after the key is set on the empty table.
            LoadOtherDm();

        }

    }
}
