/*
 * Maps a break-time table: it declares the table's field list and loads an empty copy of the table
 * into the shared DataSet to hold new entries. Unless NoDanhmuc is set, it also fills DataSet with
 * the shift, working-time and common lookup tables, each only if it is not already there.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Rendara
{
    public partial class Dm_Break_Time : ObjectBase
    {
        /// <summary>
        /// Loads fields first and then the empty table, so every instance built this way has
        /// DataTable set.
        /// </summary>
        public Dm_Break_Time(GARRERIAMain ftsmain)
            : base(ftsmain, TableName)
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public Dm_Break_Time(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, TableName)
        {
            IsCheckId = true;
            // LoadData runs only when isEmpty is true, and before LoadFields; with isEmpty false,
            // DataTable is not loaded by this constructor.
            if (isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but passes NoDanhmuc to the base, which LoadOtherDm
        /// checks before loading any lookup table.
        /// </summary>
        public Dm_Break_Time(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, TableName, NoDanhmuc)
        {
            IsCheckId = true;
            if (isEmpty) LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this twice does not duplicate
            // entries; only the key is typed as Decimal, and every other field, the dates
            // included, is String.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PrKeyField, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IdField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, NameField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DescriptionField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShiftField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TimeField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PostedField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Created_DateField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Created_ByField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Edited_DateField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Edited_ByField, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BreakTimeField, DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, no lookup tables are loaded at all.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Dm_Shift.TableName) < 0)
                {
                    DataTable dt2;
                    dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Shift.TableName, Dm_Shift.IdField, Dm_Shift.NameField);
                }
            
                if (DataSet.Tables.IndexOf(Dm_Working_Time.TableName) < 0)
                {

                    DataTable dt2;
                    // Working-time rows are loaded through a command ordered by NoField, unlike
                    // the other lookups, which are loaded as localized tables.
                    string strOrder = Dm_Working_Time.NoField;

                    dt2 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Dm_Working_Time.TableName, Dm_Working_Time.PrKeyField, Dm_Working_Time.CodeField, strOrder);

                }

                if (DataSet.Tables.IndexOf(Hr_Common.TableName) < 0)
                {
                    DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Common.TableName, Hr_Common.PrKeyField, Hr_Common.NameField);
                }
            }
        }

        public override void LoadData()
        {
            // The condition 1=2 matches no row, so the query brings back the table's columns with
            // no data.
            string sql = @"Select *
                               From "+TableName+@" 
                               Where 1=2";
            // Clearing first drops any rows held from an earlier load, so the table is left empty.
            if (DataTable != null) DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

    }
}
