// Names that Hr_Time_Work_V3.CalculateShiftWorkTime.cs read as _.X. Nested in Hr_Time_Work_V3 so that the name '_'
// does not stand as a type for the rest of the namespace, where '_ = ...' is a discard.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3
    {
        internal static partial class _
        {
            public const string Hr_Shift = "Hr_Shift";
            public const string Hr_Workday = "Hr_Workday";
        }
    }
}
