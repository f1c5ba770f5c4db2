// Dm_Reward.cs and Dm_Position_Politics.cs compare texts with OtherLib.CompareString.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class OtherLib
    {
        public static bool CompareString(string first, string second) { return string.Equals(first ?? string.Empty, second ?? string.Empty); }
    }
}
