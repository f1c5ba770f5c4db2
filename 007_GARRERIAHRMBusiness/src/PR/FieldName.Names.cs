// Names that Pr_Employee_Salary_Eva_N.AddNew.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldName
    {
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string WorkPlace = "WorkPlace";
    }
}
