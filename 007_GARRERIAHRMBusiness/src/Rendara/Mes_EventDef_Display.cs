/*
 * Loads the table named by TableNameList.Mes_EventDef_Display through its own query, sorted with
 * the newest Actiontime first. It registers seven columns and can pull the Mes_EventDef table into
 * the same DataSet. Because LoadData is overridden, every constructor that loads rows uses the
 * sorted query.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_EventDef_Display : ObjectBase
    {
        #region Contructor
        /// <summary>
        /// Loads rows before building the column list, the reverse of the Dm_ classes.
        /// </summary>
        public Mes_EventDef_Display(GARRERIAMain ftsmain)
            : base(ftsmain, Convert.ToString(TableNameList.Mes_EventDef_Display))
        {
            this.LoadData();
            this.LoadFields();

        }

        /// <summary>
        /// IsCheckId is cleared before any loading, and rows load only when isempty is false.
        /// </summary>
        public Mes_EventDef_Display(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Convert.ToString(TableNameList.Mes_EventDef_Display))
        {
            this.IsCheckId = false;
            if (!isempty) this.LoadData();
            this.LoadFields();
        }
        
        #endregion //Constructor

        #region Method
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrBy", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedBy", DbType.String, true));
        }

        /// <summary>
        /// Adds Mes_EventDef to the DataSet at most once; it is skipped when NoDanhmuc is set or
        /// the table is already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableNameList.Mes_EventDef) < 0)
                {
                    DataTable tempTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMDataAccess.TableNameList.Mes_EventDef, GARRERIA.HRMDataAccess.FieldNames.Mes_EventDef.ID, GARRERIA.HRMDataAccess.FTSSQLTable.Mes_EventDef);
                }
            }
        }

         /// <summary>
         /// Appends the sort to the text from SqlRendaraList, so that query must not already end in
         /// ORDER BY and must return an Actiontime column.
         /// </summary>
         public override void LoadData()
        {
            string sql = Convert.ToString(SqlRendaraList.Mes_EventDef_Display) + " order by Actiontime desc";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Rows land in the DataSet under TableName, and DataTable is pointed at that same
            // table so both refer to one set of rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }
        #endregion
    }
}
