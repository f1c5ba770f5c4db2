namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// The name of the table Dm_Position.GetPosstionID loads its lookup into.
    /// </summary>
    internal static class GARRERIAMainCollection
    {
        public const string TABLENAME = "TABLENAME";
    }
}
