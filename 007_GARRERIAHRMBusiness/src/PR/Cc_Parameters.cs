// GARRERIA.HRMBusiness.CC.Cc_Parameters, which only Pr_Employee_Salary_New calls: whether the type
// description of a salary column (Prtbl_Salary_System.Description, upper case) is the named type.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CC
{
    internal static class Cc_Parameters
    {
        internal static bool IS_NVARCHAR_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "NVARCHAR"; }
        internal static bool IS_DECIMAL_NO_ROUND_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "DECIMAL_NO_ROUND"; }
        internal static bool IS_MONEY_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "MONEY"; }
        internal static bool IS_DECIMAL_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "DECIMAL"; }
        internal static bool IS_DATE_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "DATE"; }
        internal static bool IS_DATETIME_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "DATETIME"; }
        internal static bool IS_INT_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "INT"; }
        internal static bool IS_INT16_TYPE(GARRERIAMain garreriaMain, string typeData) { return typeData == "INT16"; }
    }
}
