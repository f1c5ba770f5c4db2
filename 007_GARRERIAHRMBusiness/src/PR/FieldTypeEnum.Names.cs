// Names that Pr_Employee_Salary_Eva.4.cs read as FieldTypeEnum.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldTypeEnum
    {
        public const string DateTime = "DateTime";
        public const string Guid = "Guid";
        public const string String = "String";
    }
}
