// Names that the callers read as Pr_Employee_Salary_New_Config.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Config
    {
        public const string COLUMNNAME = "COLUMNNAME";
        public const string POSTYPE = "POSTYPE";
    }
}
