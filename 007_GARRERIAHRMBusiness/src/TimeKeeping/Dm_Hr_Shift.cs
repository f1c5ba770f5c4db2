using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// The default shift that staff lists fall back on, read from the system settings like the
    /// other defaults in Hr_Default_Values.
    /// </summary>
    public class Dm_Hr_Shift
    {
        public static string Default_shiftid(GARRERIAMain ftsmain)
        {
            return System.Convert.ToString(ftsmain.SystemVars["Default_shiftid"]);
        }
    }
}
