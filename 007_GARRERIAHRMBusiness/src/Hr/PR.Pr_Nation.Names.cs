// Names that Hr_Employee_Manager_Temp.cs reads as PR.Pr_Nation.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class Pr_Nation
    {
        public const string BG_TABLE_NAME = "BG_TABLE_NAME";
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
