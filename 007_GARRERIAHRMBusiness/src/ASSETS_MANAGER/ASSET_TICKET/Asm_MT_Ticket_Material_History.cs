/*
 * Provides data access for the ASM_MT_TICKET_MATERIAL_HISTORY table on top of ObjectBase. Each
 * constructor sets IsCheckId and may load data, then registers field metadata through LoadFields.
 * LoadDataByFrkey fills the object's DataSet with rows matching an FR_KEY and then adds lookup
 * tables through LoadOtherDm. LoadDataById runs the same query but returns a separate DataTable
 * instead of using DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public class Asm_MT_Ticket_Material_History : ObjectBase
    {
        public Asm_MT_Ticket_Material_History(GARRERIAMain ftsmain) : base(ftsmain, "ASM_MT_TICKET_MATERIAL_HISTORY")
        {
            IsCheckId = true;
            LoadData();
            LoadFields();
        }

        public Asm_MT_Ticket_Material_History(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, "ASM_MT_TICKET_MATERIAL_HISTORY", no_dm)
        {
            IsCheckId = true;
            // When is_empty is true, LoadData is skipped, so the object gets field metadata but no
            // rows.
            if (!is_empty)
                LoadData();
            LoadFields();
        }

        public Asm_MT_Ticket_Material_History(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, "ASM_MT_TICKET_MATERIAL_HISTORY")
        {
            IsCheckId = true;
            if (!is_empty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the list on each call, so calling it again replaces the fields rather than
        /// adding duplicates. QUANTITY is registered as Double, which allows fractional amounts.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TICKET_ID", DbType.Int64, true));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORY_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDDATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSIGNED_DATE", DbType.DateTime, true));
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet has no table of that name yet, so
            // repeated calls do not load it twice.
            if ((DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_EMPLOYEE", "ID", "NAME");
            if ((DataSet.Tables.IndexOf("MT_SETTING_TYPE") < 0)) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MT_SETTING_TYPE", "ID", "NAME");
            if ((DataSet.Tables.IndexOf("ASM_MT_SETTING_CATEGORY") < 0)) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_MT_SETTING_CATEGORY", "ID", "NAME");
        }
        public void LoadDataByFrkey(object fr_key)
        {
            string sqlText = StringUtil.AddTableToSQL("SELECT * FROM", TableName, "WHERE FR_KEY=@FR_KEY");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            // The key is bound as a string through ToString, so a null fr_key throws before any
            // query runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Points DataTable at the table just filled, so later code works on the FR_KEY rows.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public DataTable LoadDataById(object fr_key)
        {
            string sqlText = StringUtil.AddTableToSQL("SELECT * FROM", TableName, "WHERE FR_KEY=@FR_KEY");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, fr_key.ToString());
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
        }
    }
}
