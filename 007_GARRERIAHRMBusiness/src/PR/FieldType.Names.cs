// Names that Pr_Employee_Salary_New.cs, Pr_Employee_Salary_Base.cs, Pr_Employee_Salary_12_Month.4.cs ... read as FieldType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldType
    {
        public const string BigIntID = "BigIntID";
        public const string Date = "Date";
        public const string DateTime = "DateTime";
        public const string GUID = "GUID";
        public const string Guid = "Guid";
        public const string IntID = "IntID";
        public const string IntStringID = "IntStringID";
        public const string String = "String";
        public const string StringID = "StringID";
        public const string UInt = "UInt";
    }
}
