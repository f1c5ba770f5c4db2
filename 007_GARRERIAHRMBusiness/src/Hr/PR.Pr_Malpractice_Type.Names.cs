// Names that Hr_Employee_Manager_Temp.cs reads as GARRERIA.HRMBusiness.PR.Pr_Malpractice_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class Pr_Malpractice_Type
    {
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
