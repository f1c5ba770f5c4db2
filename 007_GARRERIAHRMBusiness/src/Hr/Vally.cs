// Hr_Certification_View tests its cells with Vally.String.Check(value, empty): whether the value is set,
// that is other than the given empty value.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Vally
    {
        internal static class String
        {
            public static bool Check(string value, string empty) { return !string.Equals(value, empty); }
        }
    }
}
