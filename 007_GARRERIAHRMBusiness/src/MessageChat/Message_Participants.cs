/*
 * Data object for the "message_participants" table, plus two classes of string constants that also
 * build small localized lookup tables. Before LoadData runs, the public fields employee_id,
 * fr_key_conversation and participants_status narrow its query. The one-argument constructor loads
 * at once, while those fields are still empty, so only the fallback clauses apply there. AddNew
 * stamps each new row with timestamps, the current user and default codes from
 * Message_Participant_Status and Message_Notification_Status. The lookup builders pair each stored
 * code with localized display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using MimeKit;

namespace GARRERIA.HRMBusiness.MessageChat
{
    public class Message_Participants : GARRERIA.Base.Classes.ObjectBase
    {        
        /// <summary>
        /// These three fields are query filters read by LoadData. They must be set before it runs,
        /// and an empty string means no filter.
        /// </summary>
        public string employee_id = string.Empty;
        public string fr_key_conversation = string.Empty;
        public string participants_status = string.Empty;

        public Message_Participants(GARRERIAMain ftsmain) : base(ftsmain, "message_participants")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips the query, so a caller can set the filter fields first and
        /// then call LoadData itself. nodanhmuc goes to the base and is read back through
        /// NoDanhmuc.
        /// </summary>
        public Message_Participants(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "message_participants", nodanhmuc)
        {
            if (!isempty) { LoadData(); }
            LoadFields();
        }

        public override void LoadFields()
        {

            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key_conversation", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "participants_status", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "added_when", DbType.DateTime));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "notification_status", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_read", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_when", DbType.DateTime));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.String));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "table_id", DbType.String));

            base.ExcludedFieldList = "table_id";
            

        }
        
        
        /// <summary>
        /// Uses the fixed "message_participants_whereclause00" command with no filter fields
        /// appended, then calls LoadOtherDm, which LoadData does not call.
        /// </summary>
        public override void LoadEmptyData()
        {
            string viewname = "message_participants_whereclause00";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(viewname);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            string viewname = "message_participants_load00";

            // employee_id applies only inside the conversation branch. For example,
            // fr_key_conversation "" with employee_id "E1" appends just "whereclause00", and the
            // employee filter is ignored.
            if (!string.IsNullOrEmpty(fr_key_conversation))
            {
                viewname = viewname.AddWhereClause("fr_key_conversation", fr_key_conversation, "@");
                if (!string.IsNullOrEmpty(employee_id))
                {
                    viewname = viewname.AddWhereClause("employee_id", employee_id, "@");
                }
            }
            else
            {
                viewname = viewname.AddWhereClause("whereclause00");
            }
            // participants_status and any Condittion text are appended whether or not a
            // conversation was given. "whereclause" always goes on last.
            if (!string.IsNullOrEmpty(participants_status))
            {
                viewname = viewname.AddWhereClause("participants_status", participants_status, "@");
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                viewname = viewname.AddWhereClause(Condittion);
            }
            viewname = viewname.AddWhereClause("whereclause");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(viewname);
            // Rows from an earlier load are cleared first, so the table holds only this query's
            // result. On the first call no such table exists and the step is skipped.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            bool nodanhmuc = NoDanhmuc;
        }

        /// <summary>
        /// The base creates the row, and this method fills the defaults. The two DateTime.Now calls
        /// are separate, so added_when and modified_when can differ by a tick. Status starts as
        /// Added and notification as Allowed.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            dr[Message_Participants_Fields.Added_When] = DateTime.Now;
            dr[Message_Participants_Fields.Modified_When] = DateTime.Now;
            dr[Message_Participants_Fields.Modified_By] = GARRERIAMain.UserInfo.UserID;
            dr[Message_Participants_Fields.PARTICIPANTS_STATUS] = Message_Participant_Status.Added;
            dr[Message_Participants_Fields.NOTIFICATION_STATUS] = Message_Notification_Status.Allowed;
            


            return dr;
        }
    }


    /// <summary>
    /// These are the codes stored in participants_status, and they need not match the member names.
    /// For example, Leaved stores "messages_status_leave".
    /// </summary>
    public class Message_Participant_Status
    {
        public static string Added = "messages_status_added";
        public static string Joined = "messages_status_joined";
        public static string Removed = "messages_status_removed";
        public static string Leaved = "messages_status_leave";
        public Message_Participant_Status()
        {
        }

        /// <summary>
        /// The table's primary key is participant_status, so the four constants must stay distinct,
        /// or Rows.Add throws a ConstraintException. Display text is fetched from ResourceManager
        /// with the English word passed as both arguments.
        /// </summary>
        public static DataTable Participant_Status(GARRERIAMain garreRiaMain)
        {
            DataTable loaiDM = new DataTable("Message_Participant_Status");
            DataColumn col;

            col = loaiDM.Columns.Add("participant_status", System.Type.GetType("System.String"));
            col = loaiDM.Columns.Add("participant_status_name", System.Type.GetType("System.String"));
            loaiDM.PrimaryKey = new DataColumn[] { loaiDM.Columns["participant_status"] };


            DataRow newRow;
            newRow = loaiDM.Rows.Add(new object[] { Added,garreRiaMain.ResourceManager.GetLocalizedText("Added","Added") });
            newRow = loaiDM.Rows.Add(new object[] { Joined, garreRiaMain.ResourceManager.GetLocalizedText("Joined", "Joined") });
            newRow = loaiDM.Rows.Add(new object[] { Removed, garreRiaMain.ResourceManager.GetLocalizedText("Removed", "Removed") });
            newRow = loaiDM.Rows.Add(new object[] { Leaved, garreRiaMain.ResourceManager.GetLocalizedText("Leaved", "Leaved") });

            return loaiDM;

        }

    }
    /// <summary>
    /// Here each stored message type code equals its English label, unlike the prefixed participant
    /// status codes.
    /// </summary>
    public class Message_Type
    {
        public Message_Type()
        {
        }

        public static string Text = "Text";
        public static string Image = "Image";
        public static string Audio = "Audio";


        /// <summary>
        /// Builds the same two-column keyed shape as Participant_Status, one row per type. The
        /// constant itself is passed as the second argument to GetLocalizedText.
        /// </summary>
        public static DataTable Type(GARRERIAMain garreRiaMain)
        {
            DataTable loaiDM = new DataTable("Message_Type");
            DataColumn col;

            col = loaiDM.Columns.Add("message_type", System.Type.GetType("System.String"));
            col = loaiDM.Columns.Add("message_type_name", System.Type.GetType("System.String"));
            loaiDM.PrimaryKey = new DataColumn[] { loaiDM.Columns["message_type"] };

            
            DataRow newRow;
            newRow = loaiDM.Rows.Add(new object[] { Text, garreRiaMain.ResourceManager.GetLocalizedText("Text", Text) });
            newRow = loaiDM.Rows.Add(new object[] { Image, garreRiaMain.ResourceManager.GetLocalizedText("Image", Image) });
            newRow = loaiDM.Rows.Add(new object[] { Audio, garreRiaMain.ResourceManager.GetLocalizedText("Audio", Audio) });

            return loaiDM;
        }
    }
}
