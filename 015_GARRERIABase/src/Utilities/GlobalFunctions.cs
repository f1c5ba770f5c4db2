using System;
using System.Data;
using BaseFunctions = GARRERIA.Base.Utilities.Functions;

// The same helpers under the other names the parts call them by; each hands on to
// GARRERIA.Base.Utilities.Functions.

namespace GARRERIA.Base.Utilities
{
    /// <summary>Counters and lists (see Functions).</summary>
    public static class FunctionsBase
    {
        public static decimal GetPr_key(string tablename, GARRERIA.Base.Systems.GARRERIAMainBase ftsmain) { return BaseFunctions.GetPr_key(tablename, ftsmain); }
        public static string[] ParseString(string list) { return BaseFunctions.ParseString(list); }
    }
}

namespace GARRERIA.Global.Utilities
{
    /// <summary>
    /// Serialization and row/object copies of the multi-site transfer (see
    /// GARRERIA.Base.Utilities.Functions).
    /// </summary>
    public static class Functions
    {
        public static string Zip(this string text) { return BaseFunctions.Zip(text); }
        public static string UnZip(string data) { return BaseFunctions.UnZip(data); }
        public static string UnZip(byte[] data) { return BaseFunctions.UnZip(data); }
        public static string UnZip(object data) { return BaseFunctions.UnZip(data); }
        public static string ToXml(this object obj) { return BaseFunctions.ToXml(obj); }
        public static object FromXml(string xml, Type type) { return BaseFunctions.FromXml(xml, type); }
        public static void CopyObjectFromDataRow(this DataRow row, object obj) { BaseFunctions.CopyObjectFromDataRow(row, obj); }
        public static void CopyObjectFromDataRowDeleted(this DataRow row, object obj) { BaseFunctions.CopyObjectFromDataRowDeleted(row, obj); }
        public static void CopyObjectToDataRow(this DataRow row, object obj) { BaseFunctions.CopyObjectToDataRow(row, obj); }
        public static object GetNewIdValue(object obj, string idField, object idValue) { return BaseFunctions.GetNewIdValue(obj, idField, idValue); }
        public static DataTable DeCompressDataTableGlobal(byte[] data) { return BaseFunctions.DeCompressDataTableGlobal(data); }
        public static string ToString(object value) { return BaseFunctions.ToString(value); }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Global.Utilities
{
    /// <summary>
    /// List tests and conversions (see GARRERIA.Base.Utilities.Functions).
    /// </summary>
    public static class Functions
    {
        public static bool InList(string value, string list) { return BaseFunctions.InList(value, list); }
        public static bool InList(string value, string item1, string item2, params string[] items) { return BaseFunctions.InList(value, item1, item2, items); }
        public static string[] ParseString(string list) { return BaseFunctions.ParseString(list); }
        public static int ConvertToInt(object value) { return BaseFunctions.ConvertToInt(value); }
        public static decimal Round(decimal value, int decimals) { return BaseFunctions.Round(value, decimals); }
    }
}
