// The list step that Hr_Employee_Contract.AddAndUpdate.cs calls as IsCommon.CheckAndAdd: an employee id added to the
// separated list of the ids already collected, once.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class IsCommon
    {
        public static string CheckAndAdd(string list, string separator, string item)
        {
            if (string.IsNullOrEmpty(list))
                return item;
            if (System.Array.IndexOf(list.Split(new[] { separator }, System.StringSplitOptions.None), item) >= 0)
                return list;
            return list + separator + item;
        }
    }
}
