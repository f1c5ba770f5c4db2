// Names that Hr_Employee_Travel_Bussiness.cs reads as Pr_Post_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Pr_Post_Constant
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
