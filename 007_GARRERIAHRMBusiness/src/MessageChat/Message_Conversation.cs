/*
 * Loads rows of the si_message_conversation table into the base class's DataSet and describes
 * their columns to the base class through FieldCollection. Callers set the public filter fields
 * and then call LoadData, which turns each non-empty field into an SQL condition with a matching
 * parameter and replaces any rows already loaded. AddNew fills creator, timestamp and status
 * columns on each new row. The two small status classes hold the string values stored in status
 * columns and build two-column lookup tables that pair each value with a caption from the resource
 * manager.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace GARRERIA.HRMBusiness.MessageChat {
    public class Message_Conversation : ObjectBase {
        /// <summary>
        /// When non-empty, this goes through Functions.PopulateString into an IN clause and takes
        /// precedence over fr_key_job_transaction, which is then left out of both the SQL and the
        /// parameters.
        /// </summary>
        public string pr_keys = string.Empty;
        public string fr_key_job_transaction = string.Empty;
        public string employee_id_creator = string.Empty;
        public string job_tran_id = string.Empty;
        public string conversation_status = string.Empty;
        /// <summary>
        /// The filter fields declared here are still empty while the constructor runs, so none of
        /// them narrows the first LoadData.
        /// </summary>
        public Message_Conversation(GARRERIAMain ftsmain)
            : base(ftsmain, HRMTableName.TABLE_SI_MESSAGE_CONVERSATION) {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the load, leaving the caller to set filters and call
        /// LoadData or LoadEmptyData; nodanhmuc is only handed to the base constructor.
        /// </summary>
        public Message_Conversation(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, HRMTableName.TABLE_SI_MESSAGE_CONVERSATION, nodanhmuc) {

            if (!isempty) {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// The list is rebuilt on every call and names the same columns that LoadData selects, in
        /// the same order.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "original_message", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shotten_message", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key_job_transaction", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id_creator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_tran_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "conversation_status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "creator_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_on", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updated_on", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "creator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_full_name", DbType.String, true));
            // This column is not stored; LoadData computes it with a CAST, which is why it is also
            // named in ExcludedFieldList.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_full_name_fortmat", DbType.String, false));

            ExcludedFieldList = "employee_full_name_fortmat";
        }
        /// <summary>
        /// WHERE 1&lt;&gt;1 matches no row, so the table receives only the column schema. This
        /// query leaves out employee_full_name_fortmat, unlike LoadData.
        /// </summary>
        public override void LoadEmptyData() {
            const string strSqlStr = @"
            SELECT
			message_conversation.pr_key ,
			message_conversation.original_message ,
			message_conversation.shotten_message ,
			message_conversation.fr_key_job_transaction ,
			message_conversation.employee_id_creator ,
			message_conversation.job_tran_id ,
			message_conversation.conversation_status ,
			message_conversation.creator_id ,
			message_conversation.created_on ,
			message_conversation.updated_on ,
			message_conversation.creator ,
			message_conversation.updator ,
			message_conversation.employee_full_name 
        FROM [si_message_conversation] message_conversation
         WHERE 1<>1 ";

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlStr);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData() {
            var strSqlSelectFrom =
                @"
            SELECT
			message_conversation.pr_key ,
			message_conversation.original_message ,
			message_conversation.shotten_message ,
			message_conversation.fr_key_job_transaction ,
			message_conversation.employee_id_creator ,
			message_conversation.job_tran_id ,
			message_conversation.conversation_status ,
			message_conversation.creator_id ,
			message_conversation.created_on ,
			message_conversation.updated_on ,
			message_conversation.creator ,
			message_conversation.updator ,
			message_conversation.employee_full_name ,
		CAST(message_conversation.employee_full_name AS NCHAR(20)) AS employee_full_name_fortmat
            FROM [si_message_conversation] message_conversation ";

            // Exactly one of these three branches adds the WHERE keyword, so every later filter
            // can simply append AND. For example, with pr_keys empty, fr_key_job_transaction set
            // and conversation_status set, the text ends with "WHERE ...fr_key_job_transaction =
            // @fr_key_job_transaction AND ...conversation_status = @conversation_status".
            if (!string.IsNullOrEmpty(pr_keys)) {
                strSqlSelectFrom += " Where message_conversation.pr_key in " + Functions.PopulateString(pr_keys);
            }
            else if (!string.IsNullOrEmpty(fr_key_job_transaction)) {
                strSqlSelectFrom += " WHERE message_conversation.fr_key_job_transaction = @fr_key_job_transaction";
            }
            else 
            {
                strSqlSelectFrom += " WHERE 1=1";
            }

            if (!string.IsNullOrEmpty(conversation_status))
            {
                strSqlSelectFrom += " AND message_conversation.conversation_status = @conversation_status";
            }

            if (!string.IsNullOrEmpty(job_tran_id)) {
                strSqlSelectFrom += " AND message_conversation.job_tran_id = @job_tran_id";
            }
            if (!string.IsNullOrEmpty(employee_id_creator)) {
                strSqlSelectFrom += " AND message_conversation.employee_id_creator = @employee_id_creator";
            }
            // Condittion is appended as raw SQL after "and", with every case-sensitive "Where"
            // removed; for example, "Where a = 1" becomes "and  a = 1".
            if (!string.IsNullOrEmpty(Condittion)) {
                strSqlSelectFrom += " and " + Condittion.Replace("Where", "");
            }
            // Ordering by created_on ascending returns the oldest conversation first.
            strSqlSelectFrom += @" ORDER BY message_conversation.created_on ASC";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlSelectFrom);
            // This repeats the precedence used when the WHERE clause was built, so the parameter
            // is added only when its placeholder was written into the SQL.
            if (string.IsNullOrEmpty(pr_keys) && !string.IsNullOrEmpty(fr_key_job_transaction)) {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key_job_transaction", DbType.String, fr_key_job_transaction);
            }
            // Each of these parameter blocks tests the same condition as the matching AND clause
            // above, which keeps placeholders and parameters paired.
            if (!string.IsNullOrEmpty(conversation_status)) {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "conversation_status", DbType.String, conversation_status);
            }
            if (!string.IsNullOrEmpty(job_tran_id)) {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_tran_id", DbType.String, job_tran_id);
            }
            if (!string.IsNullOrEmpty(employee_id_creator)) {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id_creator", DbType.String, employee_id_creator);
            }
            // Clearing the existing table first makes a repeated LoadData replace the previous
            // rows instead of adding to them.
            if (DataSet.Tables[TableName] != null) {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm() {
            var noDanhmuc = NoDanhmuc;

        }
        /// <summary>
        /// Both timestamps use local time. employee_id_creator and creator_id both take the current
        /// user's EmployeeId, while creator takes UserID. A new row always starts in the Created
        /// status.
        /// </summary>
        public override DataRow AddNew() {
            var dr = base.AddNew();
            dr["created_on"] = System.DateTime.Now;
            dr["updated_on"] = System.DateTime.Now;
            dr["creator_id"] = GARRERIAMain.UserInfo.EmployeeId;
            dr["employee_id_creator"] = GARRERIAMain.UserInfo.EmployeeId;
            dr["creator"] = GARRERIAMain.UserInfo.UserID;
            dr["conversation_status"] = Message_Conversation_Status.Created;
            return dr;
        }
    }

    /// <summary>
    /// The static strings are the values written to conversation_status, and AddNew uses Created as
    /// the starting value.
    /// </summary>
    public class Message_Conversation_Status {
        public Message_Conversation_Status() {
        }
        public static string Created = "Tạo mới";
        public static string Live = "Có hiệu lực";
        public static string Deleted = "Hủy bỏ";
        /// <summary>
        /// Each call builds a new table with pr_key as its primary key, holding one row per status
        /// constant and a caption looked up from the resources. Because pr_key is the key, the
        /// three constants must stay distinct for the Rows.Add calls to succeed.
        /// </summary>
        public static DataTable Conversation_Status(GARRERIAMain garreRiaMain) {
            var dt = new DataTable("conversation_status");
            var pr_key = dt.Columns.Add("pr_key", typeof(string));
            var caption = dt.Columns.Add("caption", typeof(string));
            dt.PrimaryKey = new[] { dt.Columns["pr_key"] };

            dt.Rows.Add(Created, garreRiaMain.ResourceManager.GetString("documentprojecthr.DOCUMENT_TYPE_KIND_00"));
            dt.Rows.Add(Live, garreRiaMain.ResourceManager.GetString("documentprojecthr.DOCUMENT_TYPE_KIND_01"));
            dt.Rows.Add(Deleted, garreRiaMain.ResourceManager.GetString("documentprojecthr.DOCUMENT_TYPE_KIND_02"));

            return dt;
        }
    }

    public class Message_Notification_Status {
        public Message_Notification_Status() {

        }
        public static string Allowed = "Cho Phép";
        public static string Denied = "Không Cho Phép";
        /// <summary>
        /// This follows the same pattern as Conversation_Status, but the table is named after
        /// HRMTableName.TABLE_SI_MESSAGE_NOTIFICATION and holds two rows, Allowed and Denied.
        /// </summary>
        public static DataTable Notification_Status(GARRERIAMain garreRiaMain) {
            var dt = new DataTable(HRMTableName.TABLE_SI_MESSAGE_NOTIFICATION);
            var pr_key = dt.Columns.Add("pr_key", typeof(string));
            var caption = dt.Columns.Add("caption", typeof(string));
            dt.PrimaryKey = new[] { dt.Columns["pr_key"] };

            dt.Rows.Add(Allowed, garreRiaMain.ResourceManager.GetString("documentprojecthr.DOCUMENT_TYPE_KIND_03"));
            dt.Rows.Add(Denied, garreRiaMain.ResourceManager.GetString("documentprojecthr.DOCUMENT_TYPE_KIND_04"));

           return dt;
        }
    }
}
