// Names that Hr_Shift_Plan_V4_Tmp.cs read as ConstantTableProperties.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantTableProperties
    {
        public const string SecurityMainLan = "SecurityMainLan";
    }
}
