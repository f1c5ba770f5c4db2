// Names that Pr_Production.cs read as Dm_HR_Employee.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Dm_HR_Employee
    {
        public const string FULL_NAME = "FULL_NAME";
        public const string ID = "ID";
        public const string LoadData = "LoadData";
        public const string POSITION_ID = "POSITION_ID";
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
        public const string STATUS = "STATUS";
        public const string TABLE_NAME = "Dm_HR_Employee";
    }
}
