// Names that Hr_Employee_Manager_Temp.cs reads as PR.Pr_Ethnic.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class Pr_Ethnic
    {
        public const string FC_ID = "ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
