// Names that Hr_Employee_Status_Off.cs reads as Ad_Organization.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Ad_Organization
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
