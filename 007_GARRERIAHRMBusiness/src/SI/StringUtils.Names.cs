// What Hr_Insurance_History.cs reads as StringUtils.Instance: the text comparer it calls
// Equals(a, b) on.
namespace GARRERIA.HRMBusiness.SI
{
    internal sealed partial class StringUtils
    {
        public static readonly StringUtils Instance = new StringUtils();

        /// <summary>Ordinal comparison of the two texts.</summary>
        public bool Equals(string first, string second)
        {
            return string.Equals(first, second);
        }
    }
}
