// Names that Pr_Employee_Salary_Base_Edit.cs read as C_Base_Properties.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class C_Base_Properties
    {
        public static class SEPERATE_CHARATER
        {
            public const string CONTROL = "CONTROL";
            public const string SPLIT = "SPLIT";
        }
        public static class SUFFIX
        {
            public const string TEMP = "TEMP";
        }
        public static class VALUES
        {
            public const int C_FALSE = 0;
            public const int C_TRUE = 0;
        }
    }
}
