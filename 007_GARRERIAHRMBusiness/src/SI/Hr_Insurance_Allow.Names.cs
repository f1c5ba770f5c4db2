// Names that Si_Ins_Employee.cs read as Hr_Insurance_Allow.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Hr_Insurance_Allow
    {
        public const string HR_INSURANCE_ALLOW = "HR_INSURANCE_ALLOW";
        public const string INSURANCE_ALLOW_ID = "INSURANCE_ALLOW_ID";
        public const string INSURANCE_ALLOW_NAME = "INSURANCE_ALLOW_NAME";
    }
}
