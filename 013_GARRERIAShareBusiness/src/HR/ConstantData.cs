namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// The line numbering of the errors Dm_Employee_Permission_Approval reports: the first row
    /// is line MINLINE, each further row ROWSPACE more.
    /// </summary>
    internal static class ConstantData
    {
        public const int MINLINE = 1;
        public const int ROWSPACE = 1;
    }

    /// <summary>
    /// Message ids of the HR lists (the id is the name).
    /// </summary>
    internal static class ConstantMessage
    {
        public const string EMPTYERR = "EMPTYERR";
    }
}
