// Names that Pr_Employee_Salary_V1.UpdateData.cs read as Enums.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Enums
    {
        public static class Status
        {
            public const string Approved = "Approved";
            public const int Unapproved = 0;
        }
    }
}
