// Names that Hr_Time_Work_V3.UpdateHrPlans.cs read as Hr_Plan_Shift_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Plan_Shift_Fields
    {
        public const string Emp_Code = "Emp_Code";
        public const string Pay_Code = "Pay_Code";
        public const string PrefixCustom = "PrefixCustom";
        public const string SuffixCustom = "SuffixCustom";
    }
}
