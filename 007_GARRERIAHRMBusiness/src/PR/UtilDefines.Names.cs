// Names that Pr_Bonus_Rate_Org.cs read as UtilDefines.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class UtilDefines
    {
        public const string Bonus_Type_IDF = "Bonus_Type_IDF";
        public const string Bonus_Type_Name = "Bonus_Type_Name";
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string Organization_IDF = "Organization_IDF";
        public const string Pr_BONUS_NAME = "Pr_BONUS_NAME";
        public const string Pr_BONUS_RATE_ORG = "Pr_BONUS_RATE_ORG";
        public const string Pr_PROC_BONUS_RATE_ORG_GETDATA = "";
        public const string Sql_Param_Separator = "";
        public const string User_IDF = "User_IDF";
    }
}
