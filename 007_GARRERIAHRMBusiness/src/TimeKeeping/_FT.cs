// The sum that Hr_Plan_Overtime_Temp.cs calls as _FT.CONFIG.Adds.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class _FT
    {
        public static partial class CONFIG
        {
            public static decimal Adds(decimal a, decimal b) { return a + b; }
        }
    }
}
