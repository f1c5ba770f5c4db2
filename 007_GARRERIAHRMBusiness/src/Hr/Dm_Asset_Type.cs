/*
 * Defines a data object over one table. Each constructor hands ObjectBase a name from StringStore,
 * may run LoadData to fill the shared DataSet from a query, and always ends with LoadFields.
 * LoadData replaces the rows of DataTable in place and then calls the LoadOtherDm hook. LoadFields
 * rebuilds FieldCollection from scratch on every call, so the field list does not depend on
 * whether rows were loaded.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Asset_Type : GARRERIA.Base.Classes.ObjectBase
    {           
        public bool is_select;
        public Guid fr_key = Guid.Empty;
        /// <summary>
        /// Queries the rows right away and then describes the fields; use the isempty overload to
        /// skip the query.
        /// </summary>
        public Dm_Asset_Type(GARRERIAMain ftsmain)
             : base(ftsmain, Obfuscation.StringStore.Get(5211728))
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and the object starts with only its field list; false
        /// behaves like the one-argument constructor.
        /// </summary>
        public Dm_Asset_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Obfuscation.StringStore.Get(5211728))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works over a DataSet the caller already holds, so no query runs here; the columns are
        /// still described.
        /// </summary>
        public Dm_Asset_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Obfuscation.StringStore.Get(5211728))
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, but also hands the caller's table name to the base class
        /// alongside the stored name.
        /// </summary>
        public Dm_Asset_Type(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Obfuscation.StringStore.Get(5211728))
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on each call, so calling LoadFields twice does not duplicate entries.
            this.FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column name with a DbType and a flag; the flag is true for any
            // nonzero stored number, so 2 counts the same as 1.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(421757), (DbType)Obfuscation.NumberStore.Get(421060), Obfuscation.NumberStore.Get(421064) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(421784), (DbType)Obfuscation.NumberStore.Get(421068), Obfuscation.NumberStore.Get(421072) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5211561), (DbType)Obfuscation.NumberStore.Get(421076), Obfuscation.NumberStore.Get(421080) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(5211598), (DbType)Obfuscation.NumberStore.Get(421084), Obfuscation.NumberStore.Get(421088) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(36292), (DbType)Obfuscation.NumberStore.Get(421092), Obfuscation.NumberStore.Get(421096) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(427536), (DbType)Obfuscation.NumberStore.Get(421100), Obfuscation.NumberStore.Get(421104) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(153666), (DbType)Obfuscation.NumberStore.Get(421108), Obfuscation.NumberStore.Get(421112) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(12435), (DbType)Obfuscation.NumberStore.Get(421116), Obfuscation.NumberStore.Get(421120) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Obfuscation.StringStore.Get(11982), (DbType)Obfuscation.NumberStore.Get(421124), Obfuscation.NumberStore.Get(421128) != 0));
            this.ExcludedFieldList = "";
        }

        public override void LoadData()
        {
            string sql = Obfuscation.StringStore.Get(5211641);
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // On a reload the old rows are cleared first, so the table ends up holding only this
            // query's result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
            // Read back from the DataSet because DataTable is still null before the first load
            // creates the table there.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Runs only after DataTable holds the fresh rows, so the hook sees current data.
            this.LoadOtherDm();
        }
    }
}
