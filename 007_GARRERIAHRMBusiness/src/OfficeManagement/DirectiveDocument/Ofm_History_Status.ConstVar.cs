using System;

namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
    public partial class Ofm_History_Status
    {
        /// <summary>The text of a system variable (the constructors compare IS_CHECK_ID_* with "1").</summary>
        string GetConstVar(string name)
        {
            return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar(name));
        }
    }
}
