// Names that Hr_Compensation_List_Em.cs read as TableType.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableType
    {
        public const string Hr_Organization = "Hr_Organization";
        public const string Hr_Position = "Hr_Position";
        public const string Hr_Sauce_Names = "Hr_Sauce_Names";
        public const string Hr_Subsidy_Group = "Hr_Subsidy_Group";
        public const string Hr_Title_Levels = "Hr_Title_Levels";
        public const string Hr_Titles = "Hr_Titles";
        public const string Pr_Human = "Pr_Human";
        public const string Pr_Organization = "Pr_Organization";
    }
}
