// Names that Hr_Employee_Position_Edit.cs reads as Hr_Organization_Data.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Organization_Data
    {
        public const string C_ORG_ID = "C_ORG_ID";
    }
}
