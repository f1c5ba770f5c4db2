// Names that Hr_Employee_Info_Extend.cs reads as Hr_Employee_Constants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Constants
    {
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TABLE_NAME_SHORT = "TABLE_NAME_SHORT";
    }
}
