using System;
using GARRERIA.Base.Systems;

// Json_Data.MailAndUserPermission.cs asks DebugFunction.CheckSendMail whether the step mail is sent: the program's
// system variable CheckSendMail (the setting FrmHr_Warning_Contract_Exp_Print reads and writes).
namespace GARRERIA.HRMBusiness.Common
{
    internal static class DebugFunction
    {
        internal static bool CheckSendMail(GARRERIAMain ftsmain)
        {
            return Convert.ToBoolean(ftsmain.SystemVars["CheckSendMail"]);
        }
    }
}
