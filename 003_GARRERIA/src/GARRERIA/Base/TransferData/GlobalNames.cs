namespace GARRERIA.Global
{
    /// <summary>
    /// Column names and defaults that part 003 reads as GARRERIA.Global.Consts.X, each column the name
    /// it states. Partial: other parts add their own members in pieces of their own.
    /// </summary>
    public static partial class Consts
    {
        public static partial class TableColumnNames
        {
            /// <summary>Columns of the backlog archive table (SystemTables.BackLog_Archive).</summary>
            public static class BackLog_Archive
            {
                public const string Id = "Id";
                public const string TableName = "TableName";
                public const string ExecuteTime = "ExecuteTime";
                public const string Value = "Value";
                public const string WorkStationSource = "WorkStationSource";
                public const string User_Id = "User_Id";
                public const string Excuted = "Excuted";
            }
        }

        /// <summary>Columns of the workstation table (SystemTables.Worksation_Data).</summary>
        public static partial class SqlNames
        {
            public const string WSTW_ID = "WSTW_ID";
            public const string WSTW_LAST_NO = "WSTW_LAST_NO";
        }

        public static partial class DefValues
        {
            /// <summary>Backlog marks written when the BACKLOG system variable is not set; the
            /// source does not state the default (0).</summary>
            public const int BackLog_Limit = 0;
        }

        public static partial class Columns
        {
            public static partial class DataType
            {
                /// <summary>Type name of a numeric DataColumn (read with Type.GetType).</summary>
                public const string Numeral = "System.Decimal";
            }
        }
    }
}

namespace GARRERIA.Global.Collections
{
    /// <summary>System table names, each the name it states. Partial: other parts add their own.</summary>
    public static partial class SystemTables
    {
        public const string BackLog_Archive = "BackLog_Archive";
        public const string Worksation_Data = "Worksation_Data";
    }
}
