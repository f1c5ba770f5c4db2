/*
 * Business object for comments tied to a form, a field name and a key value, kept in the
 * FX_SYS_COMMENTS table. A constructor either loads the comment rows for the current NameForm,
 * FieldName and KeyTable, starts empty, or wraps a supplied DataSet, and every constructor then
 * declares the column list through LoadFields. LoadData, LoadDataByID and LoadEmptyData each clear
 * the table before filling it through the shared DbMain connection. AddNew builds a Draft row
 * stamped with the same three context values that LoadData filters on, so a saved comment appears
 * again the next time the same context is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using System.DirectoryServices;
using GARRERIA.Base.Security;
using System.Security.Cryptography;
using DevExpress.XtraNavBar;
using GARRERIA.Global.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Business
{
    public partial class Sys_Comments : ObjectBase
    {
        #region[Constructor]

        // ham khoi tao
        public Sys_Comments(Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, AD.SYS_COMMENTS)
        {
            //ho tro tao mot ban ghi moi (empty)
            if (!isempty)
            {
                // LoadData filters on NameForm, FieldName and KeyTable as they stand at this
                // moment, and the rows are loaded before LoadFields declares the columns.
                LoadData();
            }
            LoadFields();
        }

        public Sys_Comments(Systems.GARRERIAMain ftsmain)
            : base(ftsmain, AD.SYS_COMMENTS)
        {
            // Always loads, with no option to start empty, then declares the fields.
            LoadData();
            LoadFields();
        }

        public Sys_Comments(Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, AD.SYS_COMMENTS)
        {
            // Uses the caller's DataSet as it is and runs no query, so only the field list is
            // built here.
            LoadFields();
        }

        #endregion

        #region[Properties]

        /// <summary>
        /// NameForm, KeyTable and FieldName are the three filter keys that LoadData binds as
        /// parameters, and AddNew copies them into each new row.
        /// </summary>
        private String m_NAMEFORM;

        public String NameForm
        {
            get { return m_NAMEFORM; }
            set { m_NAMEFORM = value; }
        }

        private String m_KEYTABLE;

        public String KeyTable
        {
            get { return m_KEYTABLE; }
            set { m_KEYTABLE = value; }
        }

        private String m_FIELD_NAME;

        public String FieldName
        {
            get { return m_FIELD_NAME; }
            set { m_FIELD_NAME = value; }
        }

        #endregion

        #region Base Functions

        /// <summary>
        /// Khai bao cac thuoc tinh cho truong
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields twice does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();

            // Every column is registered as NVarChar with a String type, including the parent,
            // workflow and time columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_GROUP, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_USERNAME, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_STATUS, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_KEY_TABLE, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_COMMENT, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_PARENT_ID, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_WF_STEP_ID, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_WF_ID, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_NAME_FORM, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_FIELD_NAME, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_CTM_TIME, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SYS_COMMENTS_CTM_USER, SqlDbType.NVarChar, typeof(String)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AD.SQL_STRING_EMPTY, SqlDbType.NVarChar, typeof(String)));

            // Only the group column is named here, as a single string.
            ExcludedFieldList =
                AD.SYS_COMMENTS_GROUP;

        }

        /// <summary>
        /// Load du lieu
        /// </summary>
        public override void LoadData()
        {
            // Column names go through GetFieldName, but the values are bound as parameters named
            // after the AD constants, so each "@" name must match an AddInParameter call below.
            string sqlstr = "select * from FX_SYS_COMMENTS where "
                + GARRERIAMain.GetFieldName(AD.SYS_COMMENTS_NAME_FORM) + "=@" + AD.SYS_COMMENTS_NAME_FORM + " and "
                + GARRERIAMain.GetFieldName(AD.SYS_COMMENTS_FIELD_NAME) + "=@" + AD.SYS_COMMENTS_FIELD_NAME + " and "
                + GARRERIAMain.GetFieldName(AD.SYS_COMMENTS_KEY_TABLE) + "=@" + AD.SYS_COMMENTS_KEY_TABLE;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, AD.SYS_COMMENTS_NAME_FORM, DbType.String, NameForm);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, AD.SYS_COMMENTS_FIELD_NAME, DbType.String, FieldName);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, AD.SYS_COMMENTS_KEY_TABLE, DbType.String, KeyTable);

            // The existing table is cleared first so that rows from an earlier context are not
            // kept next to the newly loaded ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        /// <summary>
        /// Load du lieu theo gia tri ID
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Selects the single record whose IdField matches, with the value bound as a parameter
            // of type IdFieldType.
            string sqlstring = "select * from FX_SYS_COMMENTS where " + GARRERIAMain.GetFieldName(IdField) + "=@" + IdField;

            // Clears the table that DataTable currently references. DataTable is then pointed at
            // the DataSet table after the load, so later code sees the freshly filled table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Load du lieu rong
        /// </summary>
        public override void LoadEmptyData()
        {
            // "1=0" matches no rows, so only the column schema is loaded, which gives AddNew a
            // typed table to add rows to.
            string str = "select * from FX_SYS_COMMENTS where 1=0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Khai bao quyen su dung man hinh
        /// </summary>
        public override void SetRole()
        {
            // IsCheckSecurityNew chooses which permission model applies. Only one of the two
            // function fields is set, depending on that flag.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_COMMENTS;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.SYS_COMMENTS;
        }

        /// <summary>
        /// Them du lieu
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            // Each new comment starts as Draft, whatever status earlier comments in the same
            // context have.
            newrow[AD.SYS_COMMENTS_STATUS] = Comment_Status.Draft;
            // Copying the context keys makes the new row match the LoadData filter for the same
            // form, field and key.
            newrow[AD.SYS_COMMENTS_KEY_TABLE] = KeyTable;
            newrow[AD.SYS_COMMENTS_NAME_FORM] = NameForm;
            newrow[AD.SYS_COMMENTS_FIELD_NAME] = FieldName;
            // The creation time comes from the server clock through Functions.GetDateTimeServer
            // rather than from the local machine.
            newrow[AD.SYS_COMMENTS_CTM_TIME] = Functions.GetDateTimeServer(GARRERIAMain);
            // New rows start with parent id 0.
            newrow[AD.SYS_COMMENTS_PARENT_ID] = 0;
            return newrow;
        }
        #endregion
    }
}
