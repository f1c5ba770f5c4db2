/*
 * Loads job-request attachment rows from the Job_Tran_Request_Attach table into the inherited
 * DataSet, either all rows, none (schema only), by id, by a comma-separated id list, or by
 * A_FR_KEY. The constructor flag decides whether FILE_ATTACH and EFFECTIVE_DATE join the field
 * list and whether FILE_ATTACH is run through AddTowStrings in the select text. Every query shares
 * one column list from GetSelectFieldsText, whose computed columns come from GetSelectCommandText.
 * LoadFields must run after the flag is stored, and all loaders except LoadDataByFrkey and
 * LoadData finish with LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Job_Tran_Request_Attach : ObjectBase
    {
        /// <summary>
        /// Read by LoadFields and GetSelectCommandText, so it must be set before either runs; it is
        /// only assigned in the constructor.
        /// </summary>
        bool _isLoad_FILE_ATTACH = false;
        /// <summary>
        /// When true, LoadDataByFrkey adds a FILE_SIGN column to its select list; no other loader
        /// reads it.
        /// </summary>
        public bool IsGetOnlyFileSign = false;
        public Job_Tran_Request_Attach(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, bool isLoad_FILE_ATTACH = false)
            : base(ftsmain, "Job_Tran_Request_Attach", nodanhmuc)
        {
            // Stored before LoadFields because LoadFields branches on this flag; when isempty is
            // false, LoadData then fills the table right away.
            _isLoad_FILE_ATTACH = isLoad_FILE_ATTACH;
            LoadFields();
            if (!isempty)
                LoadData();
        }

        #region Variable
        #endregion

        #region Method
        public override void LoadFields()
        {
            // Rebuilt on every call, so a second call replaces the list rather than adding
            // duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_JOB_REQUEST", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_JOB_REQUEST_ROW", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_ATTACH_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_ATTACHMENT_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_TYPE_OF_ATTACHMENT", DbType.String, true));
  
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_DATE_OF_ISSUE", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_VALIDITY", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_PLACE_OF_ISSUE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_CONTENT", DbType.String, true));

    
            // FILE_ATTACH is registered as binary only when the flag is set; otherwise it is added
            // to ExcludedFieldList below.
            if (_isLoad_FILE_ATTACH)
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_ATTACH", DbType.Binary, true));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_JTSIGNATURE", DbType.String, true));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_FILE_ATTACH_KEY", DbType.String, true));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_FR_KEY", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KEYR", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE_BOOK", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE_YEAR", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_TYPE", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.String, true));

            if (_isLoad_FILE_ATTACH)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.DateTime, true));
            }


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGN_CONTENT", DbType.String, true));

            // Six columns are listed here; FILE_ATTACH becomes a seventh entry only when the flag
            // is off.
            ExcludedFieldList = "A_JTSIGNATURE,A_FILE_ATTACH_KEY,A_FR_KEY,KEYR,CODE_BOOK,CODE_YEAR";

            if (!_isLoad_FILE_ATTACH)
                ExcludedFieldList = ExcludedFieldList.AddTowStrings("FILE_ATTACH");
        }

        private string GetSelectCommandText()
        {
            // Thirteen parts joined in order: a date column, a sign-status column and a CASE that
            // maps each A_JTSIGNATURE code to its display name.
            var commandsSelect = new string[13];
            // Dates that are null or in year 1900 come back as null; others as day/month/year
            // without zero padding, so 2020-03-05 gives 5/3/2020. STATUS_SIGN 0 gives an empty
            // string and any other value gives a fixed text.
            commandsSelect[0] =
                "case when (T.A_DATE_OF_ISSUE IS  null or YEAR(T.A_DATE_OF_ISSUE) ='1900') then null else convert(nvarchar(10),DATEPART(day,T.A_DATE_OF_ISSUE))+'/'+convert(nvarchar,DATEPART(month,T.A_DATE_OF_ISSUE))+'/'+convert(nvarchar,YEAR(T.A_DATE_OF_ISSUE)) end AS DATE_OF_ISSUE_FORMAT" +
                ",case T.STATUS_SIGN when 0 then '' else N'Đã hủy ký' end AS STATUS_SIGN_VAL " +
                ",case T.A_JTSIGNATURE when '";
            commandsSelect[1] = JTSignature_Status.None;
            commandsSelect[2] = "' then N'";
            // Single quotes in the display name are doubled so it stays inside the SQL literal,
            // turning ab'c into ab''c; the null-conditional leaves a null name as null, which
            // string.Concat joins as empty.
            commandsSelect[3] = JTSignature_Status.GetName(GARRERIAMain, JTSignature_Status.None)?.Replace("'", "''");
            commandsSelect[4] = "' when '";
            commandsSelect[5] = JTSignature_Status.Unsigned;
            commandsSelect[6] = "' then N'";
            commandsSelect[7] = JTSignature_Status.GetName(GARRERIAMain, JTSignature_Status.Unsigned)?.Replace("'", "''");
            commandsSelect[8] = "' when '";
            commandsSelect[9] = JTSignature_Status.Signed;
            commandsSelect[10] = "' then N'";
            commandsSelect[11] = JTSignature_Status.GetName(GARRERIAMain, JTSignature_Status.Signed)?.Replace("'", "''");
            commandsSelect[12] = "' else '' end AS A_JTSIGNATURE_VAL ";
            var commandSelect = string.Concat(commandsSelect);
            // Only with the flag set is the select text passed through AddTowStrings with
            // FILE_ATTACH.
            if (_isLoad_FILE_ATTACH)
            {
                commandSelect = commandSelect.AddTowStrings("FILE_ATTACH");
            }

            return commandSelect;
        }

        /// <summary>
        /// An empty or null argument makes it build the computed columns itself; LoadEmptyData
        /// passes its own copy, other loaders pass nothing.
        /// </summary>
        private string GetSelectFieldsText(string commandSelect = "")
        {
            if (string.IsNullOrEmpty(commandSelect))
                commandSelect = GetSelectCommandText();
            return string.Concat(
                "T.A_JOB_REQUEST,T.A_JOB_REQUEST_ROW,T.A_ATTACH_CODE,T.A_NAME,T.A_ATTACHMENT_TYPE,T.A_TYPE_OF_ATTACHMENT,T.A_DATE_OF_ISSUE,T.A_VALIDITY,T.A_PLACE_OF_ISSUE,T.A_CONTENT,T.A_JTSIGNATURE,T.A_FILE_ATTACH_KEY,T.A_FR_KEY,T.KEYR,T.CODE_BOOK,T.CODE_YEAR,T.DOCUMENT_TYPE,T.AMOUNT,T.EFFECTIVE_DATE,T.SIGN_CONTENT,",
                commandSelect, " ");
        }

        public override void LoadEmptyData()
        {
            var commandSelect = GetSelectCommandText();
            var commandText = new string[3];
            commandText[0] = "SELECT ";
            commandText[1] = GetSelectFieldsText(commandSelect);
            // WHERE 1=2 matches no row, so the fill returns the column layout with zero rows.
            commandText[2] = " FROM " + TableName + " T WHERE 1=2";

            var sCommand = string.Concat(commandText);
            var Command = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);

            // Rows from an earlier load are removed before the same DataSet table is refilled.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // Only the first three slots are filled; string.Concat treats the remaining null
            // entries as empty.
            var commandsText = new string[10];
            commandsText[0] = "SELECT ";
            commandsText[1] = GetSelectFieldsText();
            commandsText[2] = " FROM " + TableName + " T WHERE T." + IdField + "=@" + IdField + " ORDER BY T." + IdField;
            string sCommand = string.Concat(commandsText);
            var Command = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
            if (DataTable != null)
                DataTable.Clear();
            // The id is bound as a parameter using the field's own type from IdFieldType.
            GARRERIAMain.DbMain.AddInParameter(Command, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            string commandSelect = GetSelectFieldsText();
            // For "5, 7" this gives "5" and " 7", placeholders @ID0,@ID1 and values "5" and "7"
            // after trimming. An empty string still yields one placeholder bound to an empty
            // value, and a null argument throws before any query runs.
            var ids = lisIdKey.Split(',');
            var paramNames = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                paramNames[i] = "@ID" + i;
            // Placeholder count always equals the id count, so the IN list and the bound
            // parameters stay aligned.
            string commandText = "SELECT " + commandSelect + " FROM " + TableName + " T WHERE T." + IdField + " IN (" + string.Join(",", paramNames) + ")" + " ORDER BY T." + IdField;
            if (DataTable != null)
                DataTable.Clear();
            var Command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            
            // Each id in the list goes into the statement as its own string parameter.
            for (int i = 0; i < ids.Length; i++)
                GARRERIAMain.DbMain.AddInParameter(Command, "ID" + i, DbType.String, ids[i].Trim());
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
                DataTable.Clear();
            string commandSelect = String.Empty;
            // FILE_SIGN is appended without the T. prefix, straight after the shared column list.
            if (IsGetOnlyFileSign)
            {
                commandSelect = ",FILE_SIGN";
            }

            var commandsText = new string[10];
            commandsText[0] = "SELECT ";
            commandsText[1] = GetSelectFieldsText();
            commandsText[2] = commandSelect + " FROM " + TableName + " T";
            // Rows are matched on A_FR_KEY and sorted by the id column; this loader does not call
            // LoadOtherDm.
            commandsText[3] = " WHERE T.A_FR_KEY=@A_FR_KEY ORDER BY T." + IdField;
            string sCommand = string.Concat(commandsText);

            var Command = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
            // The key is bound as a string through ToString, so a null fr_key throws before the
            // query runs.
            GARRERIAMain.DbMain.AddInParameter(Command, "A_FR_KEY", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadData()
        {
            var commandText = new string[3];
            commandText[0] = "SELECT ";
            commandText[1] = GetSelectFieldsText();
            commandText[2] = " FROM " + TableName + " T ORDER BY T." + IdField;
            var sCommand = string.Concat(commandText);
            var Command = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as Unchanged, so freshly read rows start with
            // no pending edits.
            DataTable.AcceptChanges();
        }
        #endregion
    }
    
}
