// The separator that Hr_Employee_Info_Temp_Web.cs puts between a place's name and its plain-letter form and splits
// them by again, as GARRERIA.Global.Constant.STR_SPLIT. Any text that cannot occur in a name serves.
// Also the joining word of Hr_Employee_Health.cs (Global.Constant.Global_Constant.AndOr.AndMustHaveData).
namespace GARRERIA.Global
{
    internal static class Constant
    {
        public const string STR_SPLIT = "|";

        // The joining word that Hr_Employee_Health.cs passes to GARRERIAUtils.SetCondition: the condition is added with AND
        // and the access filter must be there too.
        internal static class Global_Constant
        {
            internal static class AndOr
            {
                public const string AndMustHaveData = " AND ";
            }
        }
    }
}
