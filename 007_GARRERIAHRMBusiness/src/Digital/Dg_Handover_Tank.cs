/*
 * Wraps the Dg_Handover_Tank table for the ObjectBase framework. Each constructor loads data
 * first, unless the second constructor gets isEmpty true, and then builds the column list.
 * LoadOtherDm adds the localized "dvt" lookup table to the shared DataSet unless NoDanhmuc is set.
 * LoadDataByFrkey refills the same table with only the rows whose ho_so_id matches the given key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Handover_Tank : ObjectBase
    {
        public Dg_Handover_Tank(GARRERIAMain ftsmain)  
            : base(ftsmain, "Dg_Handover_Tank") 
        { 
            // Data is loaded before FieldCollection is built, the same order the other constructor
            // keeps.
            LoadData();
            LoadFields();
        }

        public Dg_Handover_Tank(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Dg_Handover_Tank", NoDanhmuc)
        {
            // Data is loaded only when isEmpty is false.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is made on each call, so calling this again replaces the fields rather
            // than appending duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ho_so_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tank_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lot_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "de_xuat_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nguoi_lap_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nguoi_xac_nhan_id", DbType.Int32, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mo_ta_hang_hoa", DbType.String, true ));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ghi_chu", DbType.String, true ));
        }
        public override void LoadOtherDm()
        {
            if(!NoDanhmuc)
            {
                // IndexOf returns -1 when no "dvt" table exists yet, so the lookup is loaded at
                // most once per DataSet; the returned table is not used here.
                if (DataSet.Tables.IndexOf("dvt") < 0) {
                 DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dvt", "dvt_id", "ten_dvt");       
                }
            }
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Old rows are removed first so that rows from a previous key do not mix with the new
            // result.
            if (DataTable != null) DataTable.Clear();
            string sql = GARRERIAMain.SqlManager.CreateSql("*", TableName,"ho_so_id = @ho_so_id" );
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);       
            // The key is passed in its string form, so a null fr_key throws here before any query
            // runs.
            GARRERIAMain.DbMain.AddInParameter(cmd, "ho_so_id", DbType.Int32, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Taken again by name so DataTable refers to the table that LoadDataSet filled, even
            // when it was null before.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
