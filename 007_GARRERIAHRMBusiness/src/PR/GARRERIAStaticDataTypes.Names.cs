// Names that Pr_Employee_Salary_NS.CreateTimeSheet_TP.cs read as GARRERIAStaticDataTypes.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAStaticDataTypes
    {
        public const string DateTime_t = "DateTime_t";
        public const string Int_t = "Int_t";
        public const string String_t = "String_t";
    }
}
