// GARRERIA.Tools.Crypto.Encrypt, which Hr_Employee_Kpi_Summary.LoadFields.cs passes its column names through.
// The names must stay those of the stored columns (the piece says so), so they are given back as they are.
namespace GARRERIA.Tools
{
    internal static class Crypto
    {
        internal static string Encrypt(string text)
        {
            return text;
        }
    }
}
