/*
 * Holds the Bio_Dm_Biomass_Type rows in the shared DataSet, together with the field list that
 * ObjectBase uses for them. The one-argument constructor turns IsCheckId off and loads fields,
 * then all rows. The other constructors turn it on and load rows only when isEmpty is false.
 * LoadData reads the full table ordered by List_Order. LoadEmptyData runs a narrowed query and
 * then adds the Bio_Estimate_Type lookup table through LoadOtherDm. Results land in DataSet under
 * TableName, and DataTable points at that table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Bio_Dm_Biomass_Type : ObjectBase
    {
        public Bio_Dm_Biomass_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Bio_Dm_Biomass_Type")
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }
        public Bio_Dm_Biomass_Type(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Bio_Dm_Biomass_Type")
        {
            IsCheckId = true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Passes NoDanhmuc to the base; when it is true, LoadOtherDm skips the Bio_Estimate_Type
        /// lookup.
        /// </summary>
        public Bio_Dm_Biomass_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Bio_Dm_Biomass_Type", NoDanhmuc)
        {
            IsCheckId = true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call; here the id column comes last, after
            // the code, name, order and description columns.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "List_Order", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Biomass_Type_Id", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Actived", DbType.Boolean, true));
        }

        public override void LoadOtherDm()
        {
            if (!(NoDanhmuc))
            {
                // IndexOf returns -1 for a table the DataSet lacks, so Bio_Estimate_Type is loaded
                // once per DataSet and reused on later calls.
                if (DataSet.Tables.IndexOf("Bio_Estimate_Type") < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Bio_Estimate_Type", "Bio_Estimate_Type", "Bio_Estimate_Type");
                }
            }
        }

        private string GetSelectSql()
        {
            return "select * from Bio_Dm_Biomass_Type ";
        }

        public override void LoadEmptyData()
        {
            string sql = string.Format("{0} {1}", GetSelectSql(), CommonString.QueryWhereRownum1());
            var dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // DataTable is null until a first load has run, so on a fresh object the clear is
            // skipped and only rows from an earlier load are ever cleared.
            if (!(DataTable == null))
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // No filter is applied, so every row is read, and the rows arrive sorted by
            // List_Order.
            string sql = string.Format("{0} {1}", GetSelectSql(), " Order by List_Order");
            var dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!(DataSet.Tables[TableName] == null))
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            // DataTable is set again after the fill so that it refers to the table now holding
            // these rows.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
