// Names that Pr_Employee_Salary_Eva_NS.10.cs read as SmartTypeCode.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SmartTypeCode
    {
        public const string Guid = "Guid";
        public const string Int32 = "Int32";
        public const string Int64 = "Int64";
        public const string UInt32 = "UInt32";
    }
}
