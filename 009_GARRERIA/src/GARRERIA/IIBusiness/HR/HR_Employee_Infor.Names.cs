// Names Hr_Employee_Status.cs and HR_Employee_Infor.cs read: the table of Hr_Employee_Infor (its constructors pass
// the same name), the table name of the inactive-reason list and the text helper.
namespace GARRERIA.IIBusiness.HR
{
    public partial class Hr_Employee_Infor
    {
        public const string TABLE_NAME = "HR_EMPLOYEE_INFO";
    }

    internal static class Dm_Employee_Inactive_Reason
    {
        public const string TABLE_NAME = "DM_EMPLOYEE_INACTIVE_REASON";
    }

    internal static class TextUtils
    {
        /// <summary>
        /// A row value as text; null and DBNull are empty.
        /// </summary>
        internal static string ToString(object value)
        {
            return value == null || value == System.DBNull.Value ? string.Empty : value.ToString();
        }
    }
}

namespace GARRERIA.IIBusiness.HR
{
    internal static class Dm_Ecordes
    {
        /// <summary>
        /// The next record number of name, from the base's key counter (SYS_KEY, Functions.GetPr_key).
        /// </summary>
        internal static decimal GetECORDE(string name, GARRERIA.Base.Systems.GARRERIAMainBase ftsmain)
        {
            return GARRERIA.Base.Utilities.Functions.GetPr_key(name, ftsmain);
        }
    }
}
