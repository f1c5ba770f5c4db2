// Names that Hr_Employee_Info_Extend.cs reads as Pr_Organization_Constants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Pr_Organization_Constants
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
