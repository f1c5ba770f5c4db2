namespace App.Helpers
{
    internal sealed class ConditionalSelector
    {
        /// <summary>
        /// The next key of the table from SYS_KEY (Functions.GetPr_key).
        /// </summary>
        internal static decimal GetNewKey(string tablename, GARRERIA.Base.Systems.GARRERIAMainBase ftsmain)
        {
            return GARRERIA.Base.Utilities.Functions.GetPr_key(tablename, ftsmain);
        }

        /// <summary>
        /// The next number of the table, the same counter as GetNewKey.
        /// </summary>
        internal static decimal MaximumNumber(string tablename, GARRERIA.Base.Systems.GARRERIAMainBase ftsmain)
        {
            return GetNewKey(tablename, ftsmain);
        }
    }
}
