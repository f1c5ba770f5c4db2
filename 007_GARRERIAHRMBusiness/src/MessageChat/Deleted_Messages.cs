/*
 * Keeps records of messages that a user deleted. LoadData reads each record with the employee's
 * full name and, from MessageChat messages, the message's conversation id and text. It can narrow
 * results by employee name, by a single Message_Id and by Condittion, in that order, and it sorts
 * on Delete_Time. Previously loaded rows are cleared before the table under TableName is refilled.
 * LoadEmptyData returns only the schema, and AddNew stamps new rows with the current time and the
 * current user's employee and user ids.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.MessageChat
{
    public partial class Deleted_Messages : ObjectBase
    {
        /// <summary>
        /// Matched against b.Full_Name. When it is empty, no name condition is added.
        /// </summary>
        string _filterText = string.Empty;
        /// <summary>
        /// Matched against a.Message_Id to narrow results to one message. When it is empty, no
        /// condition is added.
        /// </summary>
        string _filterMessageId = string.Empty;

        /// <summary>
        /// Loads data before building the field list. The three-argument overload can skip the
        /// query through isempty but still builds the fields.
        /// </summary>
        public Deleted_Messages(GARRERIAMain ftsmain) : base(ftsmain, S("MessageChat.tbl_Deleted_Messages"))
        {
            LoadData();
            LoadFields();
        }

        public Deleted_Messages(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, S("MessageChat.tbl_Deleted_Messages"), nodanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Message_Id"), DbType.AnsiString, ReadOnlyMode == true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Employee_Id"), DbType.AnsiString, ReadOnlyMode == true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("User"), DbType.AnsiString, ReadOnlyMode == true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Delete_Time"), DbType.DateTime, ReadOnlyMode == true));
        }

        public override void LoadEmptyData()
        {
            // 1=0 is never true, so the table gets its columns but no rows. This gives AddNew a
            // table to add to without reading existing deletions.
            string query_string = S("Select * From MessageChat.tbl_Deleted_Messages Where 1=0");
            DbCommand SelCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_string);
            GARRERIAMain.DbMain.LoadDataSet(SelCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Both joins are left joins. A deletion whose employee or message row is missing still
            // comes back, with null Employee_Name, Conversation_Id or Message in place of the
            // missing data.
            string query_string = S(@"Select a.Id,a.Message_Id,a.Employee_Id,a.[User],a.Delete_Time,
                                                    b.Full_Name as 'Employee_Name',
                                                    c.Conversation_Id,c.Message
                                                    From MessageChat.tbl_Deleted_Messages a
                                                    Left Join CoreHR.tbl_Employees b on a.Employee_Id = b.Id
                                                    Left Join MessageChat.tbl_Messages c on a.Message_Id=c.Id");
            if (!string.IsNullOrEmpty(_filterText))
            {
                query_string = query_string.ConcatWhereCondition(S("b.Full_Name"), _filterText, string.Empty);
            }
            if (!string.IsNullOrEmpty(_filterMessageId))
            {
                // This filter is applied after the name filter and before Condittion, so all three
                // can narrow the same query together.
                query_string = query_string.ConcatWhereCondition(S("a.Message_Id"), _filterMessageId, string.Empty);
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                query_string = query_string.ConcatWhereCondition(Condittion);
            }
            query_string = query_string.ConcatOrderParameter(S("Delete_Time"));
            DbCommand SelCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_string);

            // Clearing first keeps a repeat call from leaving rows from an earlier filter in the
            // table.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(SelCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {

            }
        }

        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow m = base.AddNew();

            // The time comes from the local clock. The user fields come from
            // GARRERIAMain.UserInfo, so the row records whoever is logged in when AddNew runs.
            m[S("Delete_Time")] = DateTime.Now;
            m[S("Employee_Id")] = GARRERIAMain.UserInfo.EmployeeId;
            m[S("User")] = GARRERIAMain.UserInfo.UserID;

            return m;
        }
    }
}
