// Hr_Employee_Contract_Appendix_Full.cs reads a single value with FunctionGlobal.ExecuteScalar(sql, GARRERIAMain).
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    internal static class FunctionGlobal
    {
        public static object ExecuteScalar(string sql, GARRERIAMain garreriaMain)
        {
            return garreriaMain.DbMain.ExecuteScalar(garreriaMain.DbMain.GetSqlStringCommand(sql));
        }
    }
}
