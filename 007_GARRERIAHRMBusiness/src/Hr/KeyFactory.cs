// The HR leave classes make new keys with KeyFactory.NewKey(braces): a new GUID as text.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class KeyFactory
    {
        public static string NewKey(bool braces) { return System.Guid.NewGuid().ToString(braces ? "B" : "D"); }
    }
}
