// Names that Hr_Shift_Plan_V4_Tmp.cs read as CreateDate.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CreateDate
    {
        public const string Only = "Only";
    }
}
