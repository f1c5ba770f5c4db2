namespace GARRERIA.Base.Security
{
    /// <summary>The grid name the login list's column settings are kept under.</summary>
    internal static class VSTypeFactory
    {
        internal const string cLoginList = "cLoginList";
    }
}
