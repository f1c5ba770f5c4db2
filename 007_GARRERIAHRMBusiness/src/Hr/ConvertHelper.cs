using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>The array and type steps the leave and productivity-salary classes build their SQL with.</summary>
    internal static class ConvertHelper
    {
        public static string[] ArrayMaker(int count) { return Enumerable.Repeat(string.Empty, count).ToArray(); }

        public static string StringArrayToString(string[] parts) { return string.Concat(parts); }

        public static bool CDataType(Type type, Type expected) { return type == expected; }

        public static int ToInt32(decimal value) { return Convert.ToInt32(value); }
    }
}
