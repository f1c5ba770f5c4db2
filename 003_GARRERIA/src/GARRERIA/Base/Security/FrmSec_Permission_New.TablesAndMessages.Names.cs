using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    /// <summary>Table of the permission editor's DataSet that FrmSec_Permission_New looks rows up in.</summary>
    internal static class GARRERIASecurityDTableName
    {
        public const string SEC_PERMISSION_NEW = Sec_Permission_New.TABLE_NAME;
    }

    /// <summary>Column names of the function grid, each the name it states.</summary>
    internal static class GARRERIADataCommon
    {
        public const string ModuleID = "ModuleID";
    }

    /// <summary>Message ids of the wait dialog, each its own name.</summary>
    internal static class GARRERIAMsgCRUD
    {
        public const string GetData = "GetData";
    }

    /// <summary>System-variable helpers of the permission form.</summary>
    internal static class GARRERIAFunctions
    {
        /// <summary>True when the system variable holds a true value (1, True); false when it is missing.</summary>
        public static bool GetSystemVarValue(GARRERIA.Base.Systems.SystemVars systemVars, string sysVarId)
        {
            object sysVarValue = systemVars.GetSystemVar(sysVarId);
            if (sysVarValue == null || sysVarValue == System.DBNull.Value)
                return false;
            bool isTrue;
            if (bool.TryParse(sysVarValue.ToString(), out isTrue))
                return isTrue;
            decimal number;
            return decimal.TryParse(sysVarValue.ToString(), out number) && number != 0;
        }
    }
}
