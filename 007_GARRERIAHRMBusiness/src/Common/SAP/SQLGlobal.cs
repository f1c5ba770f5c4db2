// Dm_SAP_OWOR.cs builds its SELECT text piece by piece with SQLGlobal.CombineQuery.
namespace GARRERIA.HRMBusiness.Common.SAP
{
    internal static class SQLGlobal
    {
        public static string CombineQuery(string first, string second) { return first + " " + second; }
    }
}
