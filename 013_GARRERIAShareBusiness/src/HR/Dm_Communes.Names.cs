namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Communes
    {
        public const string DM_COMMUNES = "DM_COMMUNES";
        public const string DM_CODE = "DM_CODE";
    }

    public partial class Dm_Communes_New
    {
        public const string DM_COMMUNES_NEW = "DM_COMMUNES_NEW";
        public const string DM_CODE_NEW = "DM_CODE_NEW";
    }

    /// <summary>
    /// Statements the commune lists read through; their text is not in the tree (empty: they
    /// load nothing).
    /// </summary>
    internal static class ShareBusinessLib
    {
        public const string WSUser_GetDm_CodeBySessionToDataTable = "";
        public const string WSExec__Hr_GetCommunes_NameBySessionByCommunes_Id = "";
    }
}
