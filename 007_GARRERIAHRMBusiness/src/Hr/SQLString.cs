namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// The statements Dm_Contract_Type.cs and Hr_Employee_Skill_Assessment_Month_ImportExcel.cs read as
    /// SQLString.X. Their texts are not in the source tree, so they read as empty; GetViewEmpty gives
    /// the empty-row select of a table.
    /// </summary>
    internal static partial class SQLString
    {
        public const string Contract_Type_Check = "";
        public const string Contract_Type_Select_Name = "";
        public const string Contract_Type_Select_Name_EN = "";
        public const string Contract_Type_Select_Name_Other = "";
        public const string Get_ID_Type_TryWork = "";
        public const string Get_IsOffical_ContactType = "";
        public const string Get_No_Order = "";

        public static string GetViewEmpty(string tableName)
        {
            return "SELECT * FROM " + tableName + " WHERE 1=0";
        }
    }
}
