namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Specifies the display type of a network resource.
    /// </summary>
    public enum ResourceDisplaytype
    {
        /// <summary>
        /// Values are implicit and follow member order, from Generic = 0 to Ndscontainer = 11, so
        /// reordering changes them.
        /// </summary>
        Generic,
        Domain,
        Server,
        Share,
        File,
        Group,
        Network,
        Root,
        Shareadmin,
        Directory,
        Tree,
        Ndscontainer
    }
}
