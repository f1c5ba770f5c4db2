// Names that Hr_Employee_Info_Extend.cs reads as Hr_Organization_Constants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Organization_Constants
    {
        public const string HR_ORGANIZATION_ID = "HR_ORGANIZATION_ID";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TABLE_NAME_SHORT = "TABLE_NAME_SHORT";
    }
}
