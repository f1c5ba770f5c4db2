/*
 * Loads rows of the Message_Collection table into the inherited DataSet and describes their
 * columns to the base ObjectBase machinery. Each constructor optionally loads rows and then
 * registers the field list. LoadData builds one SELECT: it filters by the pr_keys list, or else by
 * conversation key, or else not at all, then adds the optional employee, status and Condittion
 * clauses, newest first. The public filter fields must be set before LoadData is called. AddNew
 * fills new rows with timestamps, the current user's employee id and Live status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.MessageChat
{
    public class Message_Collection : ObjectBase
    {
        public Message_Collection(GARRERIAMain ftsmain) : base(ftsmain, "Message_Collection")
        {
            // Field initialisers run before this body, so pr_keys, fr_key_conversation,
            // employee_id and message_status are still empty here and this load applies none of
            // those filters.
            LoadData();
            LoadFields();
        }

        public Message_Collection(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Message_Collection", nodanhmuc)
        {
            // With isempty true no query runs, and only the field list is set up.
            if (!isempty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "message_collection_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "message_collection_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "image_link_collection_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "massage_collection_status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key_conversation", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modify_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modify_employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modify_employee_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserId", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reply_collection_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "href_type", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "href_id", DbType.String, true));

            ExcludedFieldList = "message_collection_name";

        }

        public override void LoadEmptyData()
        {
            // 1=2 is never true, so this yields zero rows and only the table's column layout.
            string strsql = "select * from Message_Collection where 1=2";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string strsql = @"Select * from Message_Collection";

            // pr_keys wins over fr_key_conversation. It is pasted into the text as is, so it must
            // already be a SQL list such as 'a','b', giving in ('a','b' ).
            if (!string.IsNullOrEmpty(pr_keys))
            {
                strsql = strsql + " where Message_Collection_ID in (" + pr_keys + " ) ";
            }
            else if (!string.IsNullOrEmpty(fr_key_conversation))
            {
                strsql = strsql + " where fr_key_conversation = @fr_key_conversation ";
            }
            else
            {
                // 1=1 gives the following "and" clauses a WHERE to attach to when neither key
                // filter applies.
                strsql += " where 1=1 ";
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                strsql = strsql + " and employee_id = @employee_id ";
            }
            if (!string.IsNullOrEmpty(message_status))
            {
                strsql = strsql + " and massage_collection_status = @message_status ";
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // No leading space is needed because every earlier fragment ends with one.
                strsql = strsql + "and " + Condittion + " ";
            }

            strsql += " order by create_date DESC";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // This repeats the branch choice above, so @fr_key_conversation is bound only when it
            // appears in the SQL text.
            if (string.IsNullOrEmpty(pr_keys) && !string.IsNullOrEmpty(fr_key_conversation))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@fr_key_conversation", DbType.String, fr_key_conversation);
            if (!string.IsNullOrEmpty(employee_id))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@employee_id", DbType.String, employee_id);
            if (!string.IsNullOrEmpty(message_status))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@message_status", DbType.String, message_status);
            // Clearing existing rows first makes a reload with new filters replace the previous
            // result instead of adding to it.
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
        }

        public override DataRow AddNew()
        {
            // The base class creates the row, and the defaults below set both timestamps to now,
            // record the current user and start the message as Live.
            DataRow dr = base.AddNew();
            dr["create_date"] = DateTime.Now;
            dr["modify_date"] = DateTime.Now;
            dr["employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
            dr["employee_name"] = GARRERIAMain.UserInfo.UserID;
            dr["massage_collection_status"] = Message_Collection_Status.Live;
            return dr;
        }
        /// <summary>
        /// These are filters read by LoadData, and an empty string means that filter is skipped.
        /// </summary>
        public string pr_keys = string.Empty;
        public string fr_key_conversation = string.Empty;
        public string employee_id = string.Empty;
        public string message_status = string.Empty;

    }
}
