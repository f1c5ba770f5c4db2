// Names that Hr_Time_Work_V3.UpdateHrPlans.cs read as Hr_Plan_Overtime_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Plan_Overtime_Fields
    {
        public const string CX = "CX";
        public const string LV = "LV";
        public const string Pay_Code = "Pay_Code";
        public const string TL = "TL";
    }
}
