/*
 * Defines the status strings stored in massage_collection_status and builds a lookup table that
 * pairs each status with localized display text.
 */
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.MessageChat
{
    public class Message_Collection_Status
    {
        public static string Live = "Live";
        public static string Deleted = "Deleted";
        public static string Edited = "Edited";

        public static DataTable Status(GARRERIAMain garreRiaMain)
        {
            DataTable dt = new DataTable("Message_Collection_Status");

            DataColumn col0 = dt.Columns.Add("MessageCollectionStatusId", typeof(string));
            DataColumn col1 = dt.Columns.Add("MetaMessageCollectionStatus", typeof(string));
            // The key column lets callers find a row by status value. Rows go in as Live, Edited,
            // Deleted, and each label falls back to the English default shown when no localized
            // text is found.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["MessageCollectionStatusId"] };
            dt.Rows.Add(Message_Collection_Status.Live, garreRiaMain.ResourceManager.GetLocalizedText("LIVE", "Live"));
            dt.Rows.Add(Message_Collection_Status.Edited, garreRiaMain.ResourceManager.GetLocalizedText("EDITED", "Edited"));
            dt.Rows.Add(Message_Collection_Status.Deleted, garreRiaMain.ResourceManager.GetLocalizedText("O_DELETED", "Deleted"));

            return dt;
        }
    }
}
