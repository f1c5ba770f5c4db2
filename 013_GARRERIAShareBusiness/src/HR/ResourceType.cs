namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Specifies a network resource type.
    /// </summary>
    public enum ResourceType
    {
        Any,
        Disk,
        Print,
        /// <summary>
        /// Reserved is fixed at 8, while Any, Disk and Print take 0, 1 and 2 implicitly.
        /// </summary>
        Reserved = 8
    }

}
