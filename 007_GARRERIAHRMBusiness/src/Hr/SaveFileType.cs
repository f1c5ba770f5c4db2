/*
 * Converts in both directions between integer storage codes and the four storage-name constants.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class SaveFileType
    {
        public const string WEB_SERVER = "WEB_SERVER";
        public const string API_SERVER = "API_SERVER";
        public const string FTP_SERVER = "FTP_SERVER";
        public const string DATABASE_SERVER = "DATABASE_SERVER";
        public SaveFileType() { }
        /// <summary>
        /// Maps 0 to 3 onto the web, API, FTP and database server names in that order; any other
        /// number, negative or too large, falls back to DATABASE_SERVER.
        /// </summary>
        public static string GetSaveFileTypeName(int storageInt)
        {
            switch (storageInt)
            {
                case 0:
                    {
                        return WEB_SERVER;
                    }
                case 1:
                    {
                        return API_SERVER;
                    }
                case 2:
                    {
                        return FTP_SERVER;
                    }
                case 3:
                    {
                        return DATABASE_SERVER;
                    }
                default:
                    {
                        return DATABASE_SERVER;
                    }
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive. An unknown or null name returns 4, which
        /// GetSaveFileTypeName turns back into DATABASE_SERVER. For example, "FTP_SERVER" gives 2,
        /// and 2 gives "FTP_SERVER" again.
        /// </summary>
        public static int GetSaveFileTypeID(string storageName)
        {
            if (storageName == WEB_SERVER)
            {
                return 0;
            }
            if (storageName == API_SERVER)
            {
                return 1;
            }
            if (storageName == FTP_SERVER)
            {
                return 2;
            }
            if (storageName == DATABASE_SERVER)
            {
                return 3;
            }
            return 4;
        }
    }
}
