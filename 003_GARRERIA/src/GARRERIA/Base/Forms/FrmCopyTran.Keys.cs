using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
    /// <summary>New keys of the copied transaction rows: the next number of the named counter (SYS_KEY).</summary>
    internal static class DecimalLookup
    {
        public static decimal GetNewKey(string sequenceName, GARRERIAMain garreriaMain)
        {
            return GARRERIA.Base.Utilities.Functions.GetPr_key(sequenceName, garreriaMain);
        }
    }
}
