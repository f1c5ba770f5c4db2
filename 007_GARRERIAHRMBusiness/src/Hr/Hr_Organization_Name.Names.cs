// Names that Hr_Employee_Contract_Temp_New.cs reads as Hr_Organization_Name.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Organization_Name
    {
        public const string FR_KEY = "FR_KEY";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string SHORT_NAME = "SHORT_NAME";
    }
}
