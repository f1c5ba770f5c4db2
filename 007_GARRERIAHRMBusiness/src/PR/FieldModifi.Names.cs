// Names that Pr_Employee_Salary_V1.ExpressionsAndDefaults.cs read as FieldModifi.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldModifi
    {
        public const string FIELD_NAME = "FIELD_NAME";
    }
}
