namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Specifies the scope of a network enumeration.
    /// </summary>
    public enum ResourceScope
    {
        /// <summary>
        /// Numbering starts at 1, so default(ResourceScope), which is 0, matches no named member.
        /// </summary>
        Connected = 1,
        GlobalNetwork = 2,
        Remembered = 3,
        Recent = 4,
        Context = 5
    }
}
