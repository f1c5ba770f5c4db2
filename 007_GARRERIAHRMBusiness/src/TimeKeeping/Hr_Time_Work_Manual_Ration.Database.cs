// Names Hr_Time_Work_Manual_Ration.cs reads as Database.fsDatabase.X when it builds a
// DataTable.Select filter.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Manual_Ration
    {
        private static class Database
        {
            internal static class fsDatabase
            {
                // What encloses a column name in the filter: nothing, the names are plain.
                public const string Field = "";
            }
        }
    }
}
