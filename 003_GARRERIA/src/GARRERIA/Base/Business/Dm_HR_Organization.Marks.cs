namespace GARRERIA.Base.Business
{
    /// <summary>
    /// The marks that open and close an organisation id in the index lists (LIST_INDEX_VIEW_RPT).
    /// Their texts are not in the source tree (they read empty).
    /// </summary>
    public partial class Dm_HR_Organization
    {
        public static readonly string INDEX_CHAR = string.Empty;
        public static readonly string INDEX_CHAR_END = string.Empty;
    }
}
