// Members of Pr_Employee_Salary_New that its pieces call and none of them declares; each does what
// the member of the same name does in the sibling payroll classes (Pr_Employee_Salary.ImportModifyAndConfig.cs,
// Pr_Employee_Salary_New_Day.GetValue_Insurance.cs), over this class's own Column_Pos_Type and database.
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New
    {
        /// <summary>The position formula type recorded for a column; empty for an unknown column.</summary>
        public string Get_Cal_Pos_Type(string column_name)
        {
            if (Column_Pos_Type != null && Column_Pos_Type.ContainsKey(column_name))
            {
                return Column_Pos_Type[column_name].ToString();
            }
            return string.Empty;
        }

        /// <summary>The basic salary of the employee, or zero when no row matches (the last row read wins).</summary>
        public decimal GetUnitAmountIntroduced(string employee_id)
        {
            decimal result = decimal.Zero;
            string sSql = "SELECT BASIC_SALARY_AMT FROM PRM_EMPLOYEE WHERE EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
            using (var dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCmd))
            {
                while (dataReader.Read())
                {
                    result = dataReader.GetDecimal(0);
                }
            }
            return result;
        }
    }
}
