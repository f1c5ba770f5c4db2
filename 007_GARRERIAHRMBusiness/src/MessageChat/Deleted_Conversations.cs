/*
 * Keeps records of conversations that a user deleted, read together with the employee's full name
 * through a left join on CoreHR employees. LoadData appends an optional name filter, then any
 * Condittion, then ordering on Delete_Time. It clears previously loaded rows and refills the table
 * under TableName. LoadEmptyData fetches the column layout with no rows, and AddNew stamps each
 * new row with the delete time and the current user's employee and user ids.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.MessageChat
{
    public partial class Deleted_Conversations : ObjectBase
    {
        /// <summary>
        /// Matched against b.Full_Name, the joined employee name. When it is empty, no name
        /// condition is added.
        /// </summary>
        string _filterText = string.Empty;

        /// <summary>
        /// Data is loaded first and the field list is built after it. The overload with isempty
        /// true skips the query but still builds the fields.
        /// </summary>
        public Deleted_Conversations(GARRERIAMain ftsmain) : base(ftsmain, S("MessageChat.tbl_Deleted_Conversations"))
        {
            LoadData();
            LoadFields();
        }

        public Deleted_Conversations(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, S("MessageChat.tbl_Deleted_Conversations"), nodanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Conversation_Id"), DbType.AnsiString, ReadOnlyMode == true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Employee_Id"), DbType.AnsiString, ReadOnlyMode == true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("User"), DbType.AnsiString, ReadOnlyMode == true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Delete_Time"), DbType.DateTime, ReadOnlyMode == true));
        }

        public override void LoadEmptyData()
        {
            // 1=0 is never true, so only the column schema comes back. The result is an empty
            // table ready for AddNew.
            string query_string = S("Select * From MessageChat.tbl_Deleted_Conversations Where 1=0");
            DbCommand SelCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_string);
            GARRERIAMain.DbMain.LoadDataSet(SelCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The left join keeps a deletion even when its Employee_Id has no employee row;
            // Employee_Name is then null. User is bracketed because it is a SQL reserved word.
            string query_string = S(@"Select a.Id,a.Conversation_Id,a.Employee_Id,a.[User],a.Delete_Time,
                                                    b.Full_Name as 'Employee_Name' 
                                                    From MessageChat.tbl_Deleted_Conversations a
                                                    Left Join CoreHR.tbl_Employees b on a.Employee_Id = b.Id");
            if(!string.IsNullOrEmpty(_filterText))
            {
                // The name filter is added first and Condittion after it. Both pass through
                // ConcatWhereCondition on the same query string.
                query_string = query_string.ConcatWhereCondition(S("b.Full_Name"),_filterText, string.Empty);
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                query_string = query_string.ConcatWhereCondition(Condittion);
            }
            query_string = query_string.ConcatOrderParameter(S("Delete_Time"));
            DbCommand SelCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_string);

            // Removing earlier rows makes a reload replace the table's contents instead of adding
            // to them.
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

            // DateTime.Now reads the local clock of the running process, not the database server's
            // time.
            m[S("Delete_Time")] = DateTime.Now;
            m[S("Employee_Id")] = GARRERIAMain.UserInfo.EmployeeId;
            m[S("User")] = GARRERIAMain.UserInfo.UserID;
            
            return m;
        }
    }
}
