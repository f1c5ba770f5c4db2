// The names Dm_Aiview_Facedata.cs reads through its alias U = GARRERIA.Base.Utility.
namespace GARRERIA.Base.Utility
{
    internal static class Constants
    {
        internal static class Table
        {
            public const string Dm_Aiview_Facedata = "Dm_Aiview_Facedata";
            public const string Dm_Employee = "Dm_Employee";
        }
    }

    internal static class TableManager
    {
        internal static class Alias
        {
            // The WHERE text of the company-wide lookups: every row.
            public const string Company = "1=1";
        }
    }
}
