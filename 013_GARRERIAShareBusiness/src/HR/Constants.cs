using System.IO;

namespace GARRERIA.ShareBusiness
{
    /// <summary>
    /// Names the HR lists share: the file names of the documents Lan_Manager stores
    /// (FirstProfile) and the statements of the lists (SQL.List.NAME, each ending where the
    /// caller appends its parameter).
    /// </summary>
    internal static class Constants
    {
        internal static class FirstProfile
        {
            /// <summary>The separator between the folders of a stored document's path.</summary>
            public static readonly string SubFolder = Path.DirectorySeparatorChar.ToString();

            /// <summary>The part of a stored document's name between its id and its extension (none).</summary>
            public const string Software = "";
        }

        internal static class SQL
        {
            internal static class Dm_Hrm_Scale_Of_Civil
            {
                public const string SELECT_WHERE_Scale_Of_Civil_Id = "SELECT * FROM Dm_Hrm_Scale_Of_Civil WHERE \"Scale_Of_Civil_Id\" = ";
            }
        }
    }
}
