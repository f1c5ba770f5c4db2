// Names that Pr_Employee_Salary_V1.ImportData.cs, Pr_Pit_Data.ImportData.cs read as Consts.X. The date formats are not
// in the tree and read as empty.
namespace GARRERIA.HRMBusiness.PR
{
    internal static class Consts
    {
        public const string FORMAT_YMD = "";
        public const string SQL_FORMAT_DATE_TIME = "";
    }
}
