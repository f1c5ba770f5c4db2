// Names that Pr_Salary_Column_Config.cs, Pr_Employee_Salary_Eva_N.AddNew.cs, Pr_Employee_Salary_Eva_NS.LockAndCopyRecord.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Constant
    {
        public const string DateTimeType = "DateTimeType";
        public const string DefaultGuidAsString = "DefaultGuidAsString";
        public const int FIRST_ROW_INDEX = 0;
        public const string GuidType = "GuidType";
        public const string IntegerType = "IntegerType";
        public const string IntegerZero = "IntegerZero";
        public const int LASTROW_INDEX = 0;
        public const int ONE_ROW = 0;
        public const string SMDString = "SMDString";
        public const string StringType = "StringType";
    }
}
