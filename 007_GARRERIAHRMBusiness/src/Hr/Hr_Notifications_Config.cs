/*
 * Exposes the HR notification settings table as an editable business object. By default the
 * constructor loads every row of the table into the shared DataSet, keyed on Code, and then
 * registers the field metadata. LoadOtherDm and LoadEmptyData add lookup tables to the same
 * DataSet: master mail servers, email templates with a generated list of template variables, and
 * notification types. On save, UpdateData first runs UpdateMasterMailServer, then stamps audit
 * columns on new and edited rows, and then hands persistence to the base class.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Notifications_Config : ObjectBase
    {
        bool _ismaster;
        public byte[] bytesImg;

        /// <summary>
        /// Loads the rows before registering the fields, so a new instance holds current data right
        /// away.
        /// </summary>
        public Hr_Notifications_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Notifications_Config")
        {

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs here and only the field metadata is registered.
        /// </summary>
        public Hr_Notifications_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Notifications_Config")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call. Each entry pairs a column of
        /// TableName with the DbType that the FieldManager is asked to use.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.Binary, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmailPoint", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmailReport", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmailPassword", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SmtpServer", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SmtpPort", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmailPOP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SecurityConnection", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PopPort", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Disable", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NumberMaxPoint", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SenderName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LDAP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LDAPPort", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Username", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Password", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BaseDN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddressUpLoad", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddressMenu", DbType.String, false));
        }


        /// <summary>
        /// Links the permission checks for this object to the notification-config CRUD function.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_NOTIFICATIONS_CONFIG;
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already hold it, so repeated
        /// calls don't query again.
        /// </summary>
        public override void LoadOtherDm()
        {
            // If the system variable is missing or can't be read as a boolean, the exception is
            // swallowed and _ismaster keeps its current value, which is false on a new instance.
            try
            {
                _ismaster = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsMasterMailServer").ToString());
            }
            catch
            {
            }

            if (DataSet.Tables.IndexOf("tblMasterMailServer") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "tblMasterMailServer", "Id");

            if (DataSet.Tables.IndexOf("tblMasterMailServer") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "tblMasterMailServer", "Id");

            // The template table and its variable table are loaded together, and only when the
            // template table is absent.
            if (DataSet.Tables.IndexOf("tblEmailSample") < 0)
            {
                string sqlst = string.Empty;
                sqlst = "SELECT ID, Name, Content FROM dbo.tblEmailSample";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlst);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "tblEmailSample");

                sqlst = "SELECT * FROM dbo.tblEmailSampleVariable";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlst);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "tblEmailSampleVariable");

                // Appends one descriptive row per template column, holding the table name, column
                // name, localized caption and .NET type name. For example, a string Content column
                // yields ("tblEmailSample", "Content", its caption, "System.String"). The values
                // fill the variable table's columns in order.
                foreach (DataColumn col in DataSet.Tables["tblEmailSample"].Columns)
                {
                    DataRowCollection rows = DataSet.Tables["tblEmailSampleVariable"].Rows;
                    DataRow row = rows.Add(
                         new object[] { "tblEmailSample",
                                       col.ColumnName, 
                                       StringUtils.GetCaption("tblEmailSample", col.ColumnName, false),
                                       col.DataType.ToString() });
                }

                // Marks the generated rows Unchanged so they don't appear as pending inserts.
                DataSet.Tables["tblEmailSampleVariable"].AcceptChanges();
            }

            // Notification types come through the localized loader, which is given the Name_2 and
            // Content columns.
            if (DataSet.Tables.IndexOf("tblHr_Notifications_Type")<0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tblHr_Notifications_Type", "Name_2", "Content");
                
        }

        /// <summary>
        /// Reloads the mail server and template tables on every call, unlike LoadOtherDm, which
        /// skips tables that are already present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "tblMasterMailServer", "Id");
            DataTable dt5 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "tblEmailSample", "Id");
            
        }

        /// <summary>
        /// Reads every row of the table. Existing rows are cleared first, so the reload starts from
        /// an empty table.
        /// </summary>
        public override void LoadData()
        {
            string sqlst = string.Empty;
            DbCommand cmd = null;

            sqlst = String.Format("SELECT * FROM {0}", TableName);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlst);

            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Makes Code the primary key so rows can be found with Rows.Find. Setting the key
            // throws if Code contains duplicates or nulls.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Code"] };
        }

        public override void LoadEmptyData()
        {

            // Matches only rows whose Id compares equal to 2. A null Id becomes 1 and so never
            // matches. The table schema is loaded either way.
            string sqlst = String.Format("SELECT * FROM {0} WHERE isnull(Id,1)=2", TableName);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlst);

            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Loads the lookup tables so they are available even when no settings rows were read.
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
        }

        public override void UpdateData()
        {

            // Mail server changes are saved before this table's rows are stamped and saved.
            UpdateMasterMailServer();

            foreach (DataRow dr in DataTable.Rows)
            {
                // Only Added and Modified rows are stamped. Deleted rows are skipped, because
                // writing to a deleted row's fields throws.
                if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
                    continue;
                // The timestamp comes from the server clock rather than the local machine.
                dr["UpdatedDate"] = Functions.GetDateTimeServer(GARRERIAMain);
                dr["UpdatedBy"] = GARRERIAMain.UserInfo.EmployeeId;
                // Ends any edit still pending on the row before the base save runs.
                dr.EndEdit();
            }

            // The base class writes the stamped rows to the database.
            base.UpdateData();

        }
    }
}
