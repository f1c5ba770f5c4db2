// Names that Hr_Shift_Slot_Config.cs read as VDef.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class VDef
    {
        public const string GARRERIA_HR_SHIFT_SLOT_CONFIG = "GARRERIA_HR_SHIFT_SLOT_CONFIG";
    }
}
