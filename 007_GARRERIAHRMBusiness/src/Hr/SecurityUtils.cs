using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The log call Hr_Employee_Health.cs makes; it is Logging.Log.</summary>
    internal static class SecurityUtils
    {
        public static void Log(GARRERIAMain garreriaMain, string actionType, string description)
        {
            Logging.Log(garreriaMain, actionType, description);
        }
    }
}
