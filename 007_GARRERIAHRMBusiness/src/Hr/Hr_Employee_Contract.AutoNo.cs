using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

// The counters that AutoContractNo (Hr_Employee_Contract.AutoContractNo.cs) numbers contracts with, and the e-contract step of
// CheckBusinessRules (Hr_Employee_Contract.cs).
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract
    {
        /// <summary>
        /// The next number of the counter that the condition names: one more than the number of contracts that meet
        /// it. The condition is the caller's SQL text.
        /// </summary>
        public static decimal GetMaxAutoNo(string condition, GARRERIAMain garreriaMain)
        {
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand("SELECT COUNT(*) FROM Hr_Employee_Contract WHERE " + condition);
            return System.Convert.ToDecimal(garreriaMain.DbMain.ExecuteScalar(cmd)) + 1;
        }

        /// <summary>
        /// The next number of an employee's contracts in a unit (the CTY_D token): one more than the contracts the
        /// employee already has there.
        /// </summary>
        private static int getCounterD_BasicOnEmpId(GARRERIAMain garreriaMain, string autoContractNo, string unitId, string employeeId)
        {
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand("SELECT COUNT(*) FROM Hr_Employee_Contract WHERE EMPLOYEE_ID = "
                + garreriaMain.DbMain.BuildParameterName("EMPLOYEE_ID") + " AND ORGANIZATION_ID = " + garreriaMain.DbMain.BuildParameterName("ORGANIZATION_ID"));
            garreriaMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employeeId);
            garreriaMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, unitId);
            return System.Convert.ToInt32(garreriaMain.DbMain.ExecuteScalar(cmd)) + 1;
        }

        /// <summary>With electronic contracts in use, the saved contracts' e-contract status is read back.</summary>
        private void CheckBusinessRuleEcontract()
        {
            if (IsUseEcontract)
                GetEcontractStatus();
        }
    }
}
