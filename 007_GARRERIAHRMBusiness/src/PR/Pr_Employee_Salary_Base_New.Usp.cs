// TABLE_PR_SALARY_CONFIG (Hr_Employee_Main) and GetUsp_GetSalaryBase (Pr_Employee_Salary_Base_New_View),
// which no piece declares. GetUsp_GetSalaryBase: the call
// text of the stored procedure USP_GetSalaryBase (named like USP_GetColumnSASalaryBase of
// GetUsp_GetColumnSASalaryBase). The organization list, effective date, timekeeping type and
// active flag go in as the parameters the caller binds (PPConstant names). The caller binds no
// parameter for the employee, and a value is not written into the statement, so employeeId is not
// sent.
using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Base_New
    {
        /// <summary>The name of the table GetUsp_GetColumnSASalaryBase returns, under which
        /// Hr_Employee_Main keeps it in its DataSet.</summary>
        public const string TABLE_PR_SALARY_CONFIG = "Hr_Map_Column_API_Partner";

        public static string GetUsp_GetSalaryBase(GARRERIAMain garreriaMain, string listPrOrganizationId, DateTime effDate, string timeKeepingType, string employeeId, int active)
        {
            return garreriaMain.DbMain.GetSqlCommand("USP_GetSalaryBase",
                garreriaMain.BuildParameterName(GARRERIA.Base.PPConstant.LIST_PR_ORGANIZATION_ID),
                garreriaMain.BuildParameterName(GARRERIA.Base.PPConstant.EFF_DATE),
                garreriaMain.BuildParameterName(GARRERIA.Base.PPConstant.TIMEKEEPING_TYPE),
                garreriaMain.BuildParameterName(GARRERIA.Base.PPConstant.ACTIVE));
        }
    }
}
