/*
 * Wraps the export item detail rows as an ObjectBase: it declares their Int64 column metadata and
 * loads rows plus lookup tables into one shared DataSet. Every constructor ends by building the
 * field list. Before that, a constructor either loads data, skips loading when isempty is true, or
 * wraps a DataSet the caller passes in. Both load methods select the columns from GetStringField
 * and fill the TableName table. They then point DataTable at that table and call LoadOtherDm,
 * which adds any lookup tables still missing unless NoDanhmuc is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Export_Items_Detail : ObjectBase
    {
        public Dg_Export_Items_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Export_Items_Detail")
        {
            LoadData();
            LoadFields();
        }
        public Dg_Export_Items_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dg_Export_Items_Detail")
        {
            // When isempty is true, no rows are loaded and only the field metadata is set up.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dg_Export_Items_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Dg_Export_Items_Detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// The caller's DataSet is used as given, with no query run here.
        /// </summary>
        public Dg_Export_Items_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dg_Export_Items_Detail")
        {
            LoadFields();
        }
        public Dg_Export_Items_Detail(GARRERIAMain ftsmain, DataSet ds, String tablename) : base(ftsmain, ds, tablename, "Dg_Export_Items_Detail")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the entries
            // rather than adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dg_Export_Items_Id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Export_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Export_Items_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Export_Type", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Brandcode_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sale_Manager_Id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Export_Transfer_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dg_Export_ID", DbType.Int64, false));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only when the DataSet has no table of that name yet.
                // LoadOtherDm runs after every load, so this check keeps repeated loads from
                // fetching the same lookups again.
                if (DataSet.Tables.IndexOf("Dg_Dm_Export_Items") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Dm_Export_Items", "Export_Items_ID", "Export_Items_Name");
                }
                if (DataSet.Tables.IndexOf("Dg_Dm_Export_Transfer") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Dm_Export_Transfer", "Export_Transfer_ID", "Export_Transfer_Code");
                }
                if (DataSet.Tables.IndexOf("Dg_Dm_General") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Dm_General", "Gen_ID", "Gen_Code");
                }
                if (DataSet.Tables.IndexOf("Dg_Dm_Gender") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Dm_Gender", "Dg_Gender_ID", "Dg_Gender_Name");
                }
                if (DataSet.Tables.IndexOf("Dg_Dm_Gift") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Dm_Gift", "Dg_Dm_Gift_ID", "Dg_Gift_Name");
                }
                if (DataSet.Tables.IndexOf("Dg_Dm_Export_Type") < 0)
                {
                    // The export type lookup is built by Dg_Export_Type.Dg_Dm_Export and added to
                    // the DataSet here, while the other lookups all go through LoadLocalizedTable.
                    DataSet.Tables.Add(Dg_Export_Type.Dg_Dm_Export(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Dg_Dm_Others_Type") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dg_Dm_Others_Type", "Dg_Others_Type_ID", "Dg_Others_Type_Name");
                }
            }
        }
        public String GetStringField()
        {
            // Both load methods splice this comma-separated list straight into their SQL, so any
            // name added here must be a real column of Dg_Export_Items_Detail.
            return "Dg_Export_Items_Detail_ID, Dg_Export_Items_Id, Export_ID, Export_Items_ID, Export_Type, Employee_ID, Brandcode_ID, Sale_Manager_Id, Export_Transfer_ID, Dg_Export_ID, Dg_Dm_Export_Items_Id";
        }
        public override void LoadDataByID(object idvalue)
        {
            // For example, with an IdField of Dg_Export_Items_Detail_ID and a ParaPrefix of "@",
            // the joined text reads "select <columns> from Dg_Export_Items_Detail where
            // Dg_Export_Items_Detail_ID = @Dg_Export_Items_Detail_ID". The id value itself goes in
            // only as a parameter.
            String[] SelectList = new String[] {
        "select ",
        GetStringField(),
        " from Dg_Export_Items_Detail where ",
        IdField,
        " = ",
        GARRERIAMain.DbMain.ParaPrefix + IdField
        };
            String m_CommandText = String.Concat(SelectList);
            // Rows from an earlier id are cleared so they don't mix with the new result. DataTable
            // is null before the first load, which is why it is checked first.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand SqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(m_CommandText);
            GARRERIAMain.DbMain.AddInParameter(SqlCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(SqlCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public void LoadDataByFrkey(string fr_key)
        {
            // This method does not clear DataTable first, so any rows already loaded stay next to
            // the rows matching this Dg_Export_ID. The parameter is written with a literal "@"
            // rather than ParaPrefix.
            String m_CommandText = GARRERIAMain.TableManager.GenSelectTableCommandText("Dg_Export_Items_Detail", GetStringField(), @"Dg_Export_ID = @Dg_Export_ID");
            DbCommand SqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(m_CommandText);
            // The string key is bound as an Int64 parameter for Dg_Export_ID.
            GARRERIAMain.DbMain.AddInParameter(SqlCommand, "Dg_Export_ID", DbType.Int64, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(SqlCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}
