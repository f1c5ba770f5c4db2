/*
 * Wraps the Ofm_Work_Info_Reason table as an ObjectBase record set: the constructors either query
 * the database or adopt a supplied DataSet, and each then registers the field schema through
 * LoadFields. LoadData fetches the rows for one fr_key, sorted by wir_orders, and then lets the
 * base load related data through LoadOtherDm.
 */
using System.Collections.Generic;
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness
{
    public class Ofm_Work_Info_Reason : ObjectBase
    {
        public bool is_select;
        /// <summary>
        /// Scopes the rows LoadData fetches; it starts as Guid.Empty, so set it and call LoadData
        /// again to load the rows for another key.
        /// </summary>
        public Guid fr_key = Guid.Empty;
        public Ofm_Work_Info_Reason(GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Work_Info_Reason")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the query and leaves only the field schema registered.
        /// </summary>
        public Ofm_Work_Info_Reason(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ofm_Work_Info_Reason")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Ofm_Work_Info_Reason(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Ofm_Work_Info_Reason")
        {
            LoadFields();
        }
        public Ofm_Work_Info_Reason(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Ofm_Work_Info_Reason")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "key", DbType.Guid, true));             
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wir_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wir_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wir_orders", DbType.Int16, false));           
            ExcludedFieldList = "";
        }
        public override void LoadData()
        {
            string sql = @"select * from Ofm_Work_Info_Reason where fr_key = '" + this.fr_key + "' order by wir_orders  ";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing any table already held means a reload after fr_key changes leaves only the
            // newly queried rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}
