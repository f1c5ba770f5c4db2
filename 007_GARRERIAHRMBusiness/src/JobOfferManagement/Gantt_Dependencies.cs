/*
 * Wraps the GANTT_DEPENDENCIES table as an ObjectBase data object that stores parent/child id
 * pairs linked to a job transaction and to a row of another table. Both constructors register the
 * column list first and then load all rows unless isempty is true. LoadDataByFrkey reloads only
 * the rows whose TABLE_NAME equals TableNameRef and whose PR_KEY equals the given key, so
 * TableNameRef must be set before it is called.
 */
using System;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Gantt_Dependencies : ObjectBase
    {
        string tableRef = string.Empty;
        public Gantt_Dependencies(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.Base.Classes.TableNames.GANTT_DEPENDENCIES)
        {
            // The columns are registered in both constructors before any load, and with isempty
            // true the object keeps the column list but fetches no rows.
            LoadFields();
            if (!isempty)
                LoadData();
        }
        public Gantt_Dependencies(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, GARRERIA.Base.Classes.TableNames.GANTT_DEPENDENCIES, nodanhmuc)
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }
        /// <summary>
        /// Holds the TABLE_NAME value used by LoadDataByFrkey; it stays an empty string unless set.
        /// </summary>
        public string TableNameRef
        {
            get { return tableRef; }
            set { tableRef = value; }
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            #region [DINH DANH]
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "GANTT_DEPENDENCIES_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOB_TRANSACTION_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TABLE_NAME", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Int64, true));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PARENT_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CHILD_ID", DbType.String));
            this.ExcludedFieldList = ""; 
            #endregion
        }
        public override void LoadOtherDm()
        {
            if (base.NoDanhmuc)
                return;
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Clearing first means the table holds only the rows returned by this call, not rows
            // left from an earlier load.
            if (base.DataTable != null)
                base.DataTable.Clear();
            string strSQL = SQLString.GetSQLString(TableNames.GANTT_DEPENDENCIES, base.GARRERIAMain.WhereCommon(USER_NAME));
            // The extra filter begins with AND, so it relies on the string built on the line above
            // already containing a WHERE condition for the current user.
            strSQL += " AND TABLE_NAME =@TABLE_NAME AND PR_KEY = @PR_KEY";
            System.Data.Common.DbCommand dbcmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            base.GARRERIAMain.DbMain.AddInParameter(dbcmd, "TABLE_NAME", System.Data.DbType.String, tableRef);
            base.GARRERIAMain.DbMain.AddInParameter(dbcmd, "PR_KEY", System.Data.DbType.String, fr_key);

            base.GARRERIAMain.DbMain.LoadDataSet(dbcmd, base.DataSet, base.TableName);
            // The table reference is taken again from the DataSet after loading, so DataTable
            // points at the table that LoadDataSet filled.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
    }
}
