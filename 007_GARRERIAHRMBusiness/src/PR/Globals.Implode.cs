// Joins a value onto a separated list, as the payroll classes call it through Globals.Implode.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Globals
    {
        public static string Implode(string list, string separator, string value)
        {
            return string.IsNullOrEmpty(list) ? value : list + separator + value;
        }
    }
}
