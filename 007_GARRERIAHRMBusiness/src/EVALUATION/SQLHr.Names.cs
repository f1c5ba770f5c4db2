// SQLHr.sp_Hr_EmployeeKpi_Calc_Results, which Hr_Employee_Kpi_Summary.CalcEvaluation.cs loads its result tables with: the call
// of that stored procedure for the result set named (SQL Server only, as the piece's other procedures).
namespace GARRERIA.HRMBusiness.EVALUATION
{
    internal static class SQLHr
    {
        internal static string sp_Hr_EmployeeKpi_Calc_Results(string resultName)
        {
            return "EXEC sp_Hr_EmployeeKpi_Calc_Results '" + resultName.Replace("'", "''") + "'";
        }
    }
}
