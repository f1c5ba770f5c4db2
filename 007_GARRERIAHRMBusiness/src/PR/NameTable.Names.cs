// Names that Pr_Employee_Salary_V1.UpdateData.cs read as NameTable.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class NameTable
    {
        public const string AdDbParam = "AdDbParam";
    }
}
