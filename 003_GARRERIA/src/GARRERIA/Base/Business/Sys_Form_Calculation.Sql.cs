namespace GARRERIA.Base.Business
{
    /// <summary>Queries of Sys_Form_Calculation; the form and column come as the parameters Form_Name and Column_Name.</summary>
    internal static class GARRERIAStatementCollection
    {
        public const string LoadDataByFormNameIndexOrderByIndex =
            "SELECT * FROM Sys_Form_Calculation WHERE Form_Name = @Form_Name ORDER BY Index_Val";

        public const string LoadDataByFormNameColumnName =
            "SELECT * FROM Sys_Form_Calculation WHERE Form_Name = @Form_Name AND Column_Name = @Column_Name";
    }
}
