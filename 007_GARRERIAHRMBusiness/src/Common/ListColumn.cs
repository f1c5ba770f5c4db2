/*
 * Presents a small two-column list of LOGFILE and DESCRIPTION values, chosen by the table name
 * passed to the constructor. For hrm_login_log it runs a one-row query against dual; for any other
 * name it fills four fixed rows whose descriptions come from the resource manager. All UpdateData
 * overloads are empty, so nothing in this list is written back.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.Common
{
    #region 

    public class ListColumn : ObjectBase
    {
        /// <summary>
        /// Set by the constructor before LoadData runs, because LoadData branches on it.
        /// </summary>
        public string table_Name = string.Empty;
        public ListColumn(GARRERIAMain ftsmain, string tableName, bool isEmpty)
            : base(ftsmain, "MESBUSINESS.INFO")
        {
            table_Name = tableName;
            // Rows are loaded only when isEmpty is true; with false the object gets just its field
            // list.
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOGFILE", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, false));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void LoadEmptyData()
        {
            // Outside Vietnamese, the third alias gets an underscore and the language appended, so
            // the row number column name depends on the current language.
            string sqlStr = @"SELECT '' AS LOGFILE, '' AS DESCRIPTION, '1' AS RNUM" +
                (this.GARRERIAMain.Language != GARRERIA.Base.Systems.Language.VN ? "_" + this.GARRERIAMain.Language : "") +
                " FROM dual ";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            this.LoadDataByCommand(dbCmd);
        }
        public override void LoadData()
        {
            if (this.table_Name == "hrm_login_log")
            {
                string sqlStr = @"SELECT '' AS LOGFILE, '' AS DESCRIPTION, '1' AS RNUM" +
                (this.GARRERIAMain.Language != GARRERIA.Base.Systems.Language.VN ? "_" + this.GARRERIAMain.Language : "") +
                " FROM dual ";
                DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "i_table_name", DbType.String, this.table_Name);
                LoadDataByCommand(dbCmd);
            }
            else
            {
                DataRow newRow;
                // Each array fills LOGFILE then DESCRIPTION by position: the key string goes in
                // LOGFILE and GetLocalizedText supplies the description, with the English text
                // passed alongside its resource key.
                newRow = this.DataTable.Rows.Add(new Object[] { "menu_param", this.GARRERIAMain.ResourceManager.GetLocalizedText("DESCRIPTION01", "Menu and Function parameters") });
                newRow = this.DataTable.Rows.Add(new Object[] { "function_flag", this.GARRERIAMain.ResourceManager.GetLocalizedText("DESCRIPTION02", "Menu and Function authorization") });
                newRow = this.DataTable.Rows.Add(new Object[] { "edit_top_flag", this.GARRERIAMain.ResourceManager.GetLocalizedText("DESCRIPTION03", "Menu and Function authorization for executing only their own line") });
                newRow = this.DataTable.Rows.Add(new Object[] { "stored_param", this.GARRERIAMain.ResourceManager.GetLocalizedText("DESCRIPTION04", "Preserved function parameters") });
            }
        }

        /// <summary>
        /// All four save overloads do nothing, so changes made to these rows are never persisted
        /// through this class.
        /// </summary>
        public override void UpdateData() { }

        public override void UpdateData(DataSet ds) { }

        public override void UpdateData(DataSet ds, DbTransaction transaction) { }
        public override void UpdateData(DbTransaction tran) { }


    }
    #endregion
}
