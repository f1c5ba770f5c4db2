// The HR leave classes compare job statuses with SqlHelper.Equals(text, text).
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SqlHelper
    {
        public static new bool Equals(object first, object second) { return string.Equals(first as string, second as string); }
    }
}
