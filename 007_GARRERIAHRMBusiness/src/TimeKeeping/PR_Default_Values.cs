namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Names the salary lock check of the time keeping classes passes to the database.
    /// </summary>
    public class PR_Default_Values
    {
        // The SQL parameter of the lock type, named like the other parameters beside it.
        public const string PR_BTL_TYPE_PARAMETER = "PR_BTL_TYPE_PARAMETER";
    }
}
