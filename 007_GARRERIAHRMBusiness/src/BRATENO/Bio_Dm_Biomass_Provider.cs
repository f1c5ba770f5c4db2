/*
 * Reads the Bio_Dm_Biomass_Provider table into a shared DataSet and describes its columns for the
 * ObjectBase machinery. The constructors decide whether rows are loaded and whether IsCheckId is
 * set. LoadFields fills FieldCollection, and LoadData fetches every row sorted by List_Order.
 * LoadEmptyData runs a narrowed query and then pulls in a related lookup table through
 * LoadOtherDm. All results are read into DataSet under TableName and exposed through DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Bio_Dm_Biomass_Provider : ObjectBase
    {
        /// <summary>
        /// Loads fields before data with IsCheckId off; the other two constructors turn it on and
        /// load fields after data, skipping the data when isEmpty is true.
        /// </summary>
        public Bio_Dm_Biomass_Provider(GARRERIAMain ftsmain)
            : base(ftsmain, "Bio_Dm_Biomass_Provider")
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }
        public Bio_Dm_Biomass_Provider(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Bio_Dm_Biomass_Provider")
        {
            IsCheckId = true;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form but hands NoDanhmuc to the base, and LoadOtherDm checks
        /// that flag before loading any lookup table.
        /// </summary>
        public Bio_Dm_Biomass_Provider(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Bio_Dm_Biomass_Provider", NoDanhmuc)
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
            // A new list is made on each call, so calling LoadFields again replaces the six
            // entries instead of adding them a second time.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Provider_Id", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Provider_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Provider_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "List_Order", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Actived", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            if (!(NoDanhmuc))
            {
                // The lookup table is added only when NoDanhmuc is false and the DataSet does not
                // already hold it, so repeated loads reuse the table already there.
                if (DataSet.Tables.IndexOf("Bio_Dm_Biomass_Type") < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Bio_Dm_Biomass_Type", "Bio_Dm_Provider", "Bio_Dm_Provider");
                }
            }
        }

        private string GetSelectSql()
        {
            return "select * from Bio_Dm_Biomass_Provider ";
        }

        public override void LoadEmptyData()
        {
            // Appends the clause from CommonString.QueryWhereRownum1 to the plain select. Unlike
            // LoadData, this path also calls LoadOtherDm after the fill.
            string sql = string.Format("{0} {1}", GetSelectSql(), CommonString.QueryWhereRownum1());
            var dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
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
            string sql = string.Format("{0} {1}", GetSelectSql(), " Order by List_Order");
            var dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears rows already held under TableName so that, after the fill, the table holds
            // this query's rows and not earlier ones as well.
            if (!(DataSet.Tables[TableName] == null))
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcom, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
