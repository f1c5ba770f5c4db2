/*
 * Loads and filters the rows behind a Kaizen summary screen, built on ObjectBase, using the
 * DataSet, DataTable and TableName that it inherits. The constructor sets up the field list and
 * then runs LoadData, which fills the table for one optional asset and a start and end date.
 * GetAssetByFilter and LoadEmptyData fill the same table under TableName with other queries, so
 * whichever runs last decides what DataTable holds. LoadOtherDm adds lookup tables to the DataSet
 * beside the main table, but only after LoadEmptyData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Kaizen
{
    public class Hr_Kaizen_Summary_Screen : ObjectBase
    {
        /// <summary>
        /// Optional asset filter for LoadData; when null or empty, no asset condition is added to
        /// the query.
        /// </summary>
        public string Assets_ID;
        public string monthDate;
        public string yearDate;
        /// <summary>
        /// Optional group and type filters read only by GetAssetByFilter; either one may be empty
        /// on its own.
        /// </summary>
        public string Assets_group_id;
        public string Assets_type_id;
        /// <summary>
        /// Date range that LoadData always formats into its query, whether or not it has been set.
        /// </summary>
        public DateTime start_date;
        public DateTime end_date;
        /// <summary>
        /// LoadFields runs before LoadData so the field list exists before any rows load. At this
        /// point Assets_ID is still null and both dates are still DateTime.MinValue, so the first
        /// load has no asset condition and a range from MinValue to MinValue.
        /// </summary>
        public Hr_Kaizen_Summary_Screen(GARRERIAMain ftsmain) : base(ftsmain, AZ.Text(3871253))
        {
            IsCheckId = AZ.ToInt32(350948) != 0;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so fields are never added twice. Each
        /// entry takes a name, a DbType and a flag from the field manager for TableName.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(419440), (DbType)AZ.ToInt32(350700), AZ.ToInt32(350704) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3864947), (DbType)AZ.ToInt32(350708), AZ.ToInt32(350712) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3864962), (DbType)AZ.ToInt32(350716), AZ.ToInt32(350720) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3864969), (DbType)AZ.ToInt32(350724), AZ.ToInt32(350728) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3864996), (DbType)AZ.ToInt32(350732), AZ.ToInt32(350736) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865003), (DbType)AZ.ToInt32(350740), AZ.ToInt32(350744) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865012), (DbType)AZ.ToInt32(350748), AZ.ToInt32(350752) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865041), (DbType)AZ.ToInt32(350756), AZ.ToInt32(350760) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865052), (DbType)AZ.ToInt32(350764), AZ.ToInt32(350768) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865063), (DbType)AZ.ToInt32(350772), AZ.ToInt32(350776) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865074), (DbType)AZ.ToInt32(350780), AZ.ToInt32(350784) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865085), (DbType)AZ.ToInt32(350788), AZ.ToInt32(350792) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865096), (DbType)AZ.ToInt32(350796), AZ.ToInt32(350800) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865107), (DbType)AZ.ToInt32(350804), AZ.ToInt32(350808) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865118), (DbType)AZ.ToInt32(350812), AZ.ToInt32(350816) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865129), (DbType)AZ.ToInt32(350820), AZ.ToInt32(350824) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865140), (DbType)AZ.ToInt32(350828), AZ.ToInt32(350832) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865151), (DbType)AZ.ToInt32(350836), AZ.ToInt32(350840) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865162), (DbType)AZ.ToInt32(350844), AZ.ToInt32(350848) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865173), (DbType)AZ.ToInt32(350852), AZ.ToInt32(350856) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865188), (DbType)AZ.ToInt32(350860), AZ.ToInt32(350864) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865203), (DbType)AZ.ToInt32(350868), AZ.ToInt32(350872) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865218), (DbType)AZ.ToInt32(350876), AZ.ToInt32(350880) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865233), (DbType)AZ.ToInt32(350884), AZ.ToInt32(350888) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865248), (DbType)AZ.ToInt32(350892), AZ.ToInt32(350896) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(179732), (DbType)AZ.ToInt32(350900), AZ.ToInt32(350904) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865263), (DbType)AZ.ToInt32(350908), AZ.ToInt32(350912) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AZ.Text(3865284), (DbType)AZ.ToInt32(350916), AZ.ToInt32(350920) != 0));
            // Columns listed here are kept apart from the normal field handling by the base class.
            ExcludedFieldList = AZ.Text(3865301);
        }
        /// <summary>
        /// Nothing is loaded when NoDanhmuc is set. IndexOf gives -1 when the DataSet has no table
        /// of that name, and each lookup table loads only when that result is below its bound. This
        /// keeps a second call from loading a table that is already there.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(AZ.Text(420066)) < AZ.ToInt32(350924))
                {
                    DataTable grdAssets = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AZ.Text(420066), AZ.Text(5553), AZ.Text(273831));
                }
                if (DataSet.Tables.IndexOf(AZ.Text(3865487)) < AZ.ToInt32(350928))
                {
                    DataTable grdMonth = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AZ.Text(3865487), AZ.Text(5553), AZ.Text(273831));
                }

                if (DataSet.Tables.IndexOf(AZ.Text(422778)) < AZ.ToInt32(350932))
                {
                    DataTable ht_Assets_GroupDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AZ.Text(422778), AZ.Text(5553), AZ.Text(273831));
                }
                if (DataSet.Tables.IndexOf(AZ.Text(3865526)) < AZ.ToInt32(350936))
                {
                    // The last two lookups pass a different third argument from the first three.
                    DataTable ht_Assets_TreeDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AZ.Text(3865526), AZ.Text(5553), AZ.Text(3370111));
                }
                if (DataSet.Tables.IndexOf(AZ.Text(428514)) < AZ.ToInt32(350940))
                {
                    DataTable ht_Asset_KindDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, AZ.Text(428514), AZ.Text(5553), AZ.Text(3370111));
                }

            }
        }
        /// <summary>
        /// Creates a row in the current DataTable, fills in default values and adds it to the table
        /// before returning it, so the caller gets a row that is already attached.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = DataTable.NewRow();
            newRow[AZ.Text(419440)] = newRow[AZ.Text(419440)];
            // One column gets the current timestamp. The next gets an integer made from the
            // current date, and int.Parse throws a FormatException if that formatted text is not a
            // whole number.
            newRow[AZ.Text(3864962)] = DateTime.Now;
            newRow[AZ.Text(3864947)] = int.Parse(DateTime.Now.ToString(AZ.Text(1835420)));
            DataTable.Rows.Add(newRow);
            return newRow;
        }
        /// <summary>
        /// Clears rows already held, reloads the table under TableName, and then loads the lookup
        /// tables. This is the only shown path that calls LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = AZ.Text(3865567);
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Builds the summary query in steps, runs it, and replaces any rows held under TableName.
        /// </summary>
        public override void LoadData()
        {
            string sql = AZ.Text(3867137);
            if (!string.IsNullOrEmpty(Assets_ID))
            {
                // Single quotes in the id are doubled so the value stays inside a quoted SQL
                // literal. For example, A'1 becomes A''1.
                sql = sql.And(AZ.Text(3870545), Assets_ID.Replace("'", "''"), AZ.Text(3870596));
            }
            // The two dates are placed into the query text by string.Format, so their text form
            // follows the current culture.
            sql = sql.And(string.Format(AZ.Text(3870649), start_date, end_date));
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first stops the new result from being merged onto rows left from an earlier
            // load.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Loads into the same TableName as LoadData, so after this call DataTable holds this
        /// query's rows in place of the summary. Group and type conditions are added on their own,
        /// so giving only one of them narrows by that one alone.
        /// </summary>
        public void GetAssetByFilter()
        {
            string sql = AZ.Text(3870732);
            if (!string.IsNullOrEmpty(Assets_group_id))
            {
                // Both filters use the same quote doubling as LoadData and share the same closing
                // text.
                sql = sql.And(AZ.Text(3871074), Assets_group_id.Replace("'", "''"), AZ.Text(3871137));
            }
            if (!string.IsNullOrEmpty(Assets_type_id))
            {
                sql = sql.And(AZ.Text(3871192), Assets_type_id.Replace("'", "''"), AZ.Text(3871137));
            }
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
