// Value tests that the HR classes call as StaticClass.X; null and DBNull count as empty.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class StaticClass
    {
        public static bool IsNullOrEmpty(object value) { return value == null || value == System.DBNull.Value || value.ToString().Length == 0; }

        public static bool IsNotNullOrEmpty(object value) { return !IsNullOrEmpty(value); }
    }
}
