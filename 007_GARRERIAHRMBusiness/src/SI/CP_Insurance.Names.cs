// Names that Si_Ins_Employee.cs read as CP_Insurance.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class CP_Insurance
    {
        public const string INSURANCE_ID = "INSURANCE_ID";
        public const string INSURANCE_ID_CODE = "INSURANCE_ID_CODE";
    }
}
