// Names that Pr_Pit_Detail.CreateData.cs read as Tbl_HU_Employee.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class Tbl_HU_Employee
    {
        public const string CodeEmp = "CodeEmp";
        public const string ID = "ID";
    }
}
