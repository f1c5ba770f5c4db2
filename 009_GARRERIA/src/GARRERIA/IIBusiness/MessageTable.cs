namespace GARRERIA.IIBusiness
{
    /// <summary>
    /// Prefixes of the message keys of the IIBusiness code lists (the key is prefix + code).
    /// </summary>
    internal static class MessageTable
    {
        public const string IISmallEquip = "IISmallEquip.";
        public const string IISie = "IISie.";
    }
}
