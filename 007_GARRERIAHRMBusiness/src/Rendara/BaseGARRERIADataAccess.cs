// Mes_Tmp_Update_Config.cs: BaseGARRERIADataAccess.SQLConcat joins the pieces of its query.
namespace GARRERIA.HRMBusiness.Rendara
{
    internal static class BaseGARRERIADataAccess
    {
        internal static string SQLConcat(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
