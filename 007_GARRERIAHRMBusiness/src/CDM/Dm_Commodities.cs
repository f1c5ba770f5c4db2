/*
 * Three data-model classes, all built on ObjectBase, each bound to one table constant:
 * commodities, containers and countries. Each one supplies its column list in LoadFields, taking
 * every FieldInfo from GARRERIAMain.FieldManager. Their constructors either call LoadData
 * themselves or attach to a DataSet the caller passes in, and LoadFields is called last in every
 * constructor. Commodities does two more things: it adds a Package table to its DataSet, and it
 * fills in a blank short id on new rows before the base business-rule check.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.CDM
{
    /// <summary>
    /// Data model for the commodities table, with its own field list, an extra Package table and a
    /// rule for defaulting the short id.
    /// </summary>
    public class Dm_Commodities:ObjectBase
    {
        public Dm_Commodities(GARRERIAMain ftsmain):base(ftsmain, Constant.TBL_COMMODITIES)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so the object gets its field list but no rows
        /// are loaded.
        /// </summary>
        public Dm_Commodities(GARRERIAMain ftsmain, bool isempty):base(ftsmain, Constant.TBL_COMMODITIES)
        {
            if(!isempty)
                this.LoadData();
            this.LoadFields();
        }

    

        /// <summary>
        /// Works on the caller's DataSet and never calls LoadData, so its rows are whatever ds
        /// already holds.
        /// </summary>
        public Dm_Commodities(GARRERIAMain ftsmain, DataSet ds ):base(ftsmain, ds, Constant.TBL_COMMODITIES)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Hands both the caller's table name and the commodities constant to the base constructor.
        /// </summary>
        public Dm_Commodities(GARRERIAMain ftsmain, DataSet ds ,string tablename):base(ftsmain, ds, tablename, Constant.TBL_COMMODITIES)
        {
            this.LoadFields();
        }

    
        /// <summary>
        /// Builds a new list on every call, so calling it again replaces the field list instead of
        /// adding duplicates; only the COLUMN_ID entry passes the extra true argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMN_ID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNIDSHORT_COMMODITIES, DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNDESSHORT_COMMODITIES, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNDESLONG_COMMODITIES, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNREMARKS_COMMODITIES, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNSTANDARD_COMMODITIES, DbType.Byte));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNUPDATECOUNTER, DbType.Int32));
        }

        /// <summary>
        /// DataTableCollection.IndexOf returns -1 when a table is missing, so Package is loaded
        /// into the shared DataSet only once, however often this runs.
        /// </summary>
        public override void LoadOtherDm()
        {
            //*********** Load Other Data Table ****************
            if(this.DataSet.Tables.IndexOf("Package")<0)
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,"Package","smpTblPackage");

        }

        /// <summary>
        /// Only rows in the Added state are checked; modified and unchanged rows keep their short
        /// id as it is.
        /// </summary>
        public override void CheckBusinessRules()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    // DBNull.ToString() gives an empty string, so a null short id also counts as
                    // blank; for example, a new row with no short id takes the value of its
                    // COLUMN_ID column.
                    if (row[Constant.COLUMNIDSHORT_COMMODITIES].ToString() == string.Empty)
                        row[Constant.COLUMNIDSHORT_COMMODITIES] = row[Constant.COLUMN_ID];
                }
            }
            // Runs after the defaulting loop, so the base rules see the short ids that were just
            // filled in.
            base.CheckBusinessRules();
        }
    }

 
    /// <summary>
    /// Data model for the container table; it has the same four constructor forms as commodities
    /// but no extra tables or rules.
    /// </summary>
    public class Dm_Container:ObjectBase
    {
        public Dm_Container(GARRERIAMain ftsmain):base(ftsmain, Constant.TBL_CONTAINER)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Container(GARRERIAMain ftsmain, bool isempty):base(ftsmain, Constant.TBL_CONTAINER)
        {
            if(!isempty)
                this.LoadData();
            this.LoadFields();
        }

        public Dm_Container(GARRERIAMain ftsmain, DataSet ds ):base(ftsmain, ds, Constant.TBL_CONTAINER)
        {
            this.LoadFields();
        }

        public Dm_Container(GARRERIAMain ftsmain, DataSet ds ,string tablename):base(ftsmain, ds, tablename, Constant.TBL_CONTAINER)
        {
            this.LoadFields();
        }

     

        /// <summary>
        /// The key column is COLUMNIDCASE_CONTAINER, and the standard column reuses the
        /// COLUMNSTANDARD_COMMODITIES constant, typed as Byte.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNIDCASE_CONTAINER, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNDESCASE_CONTAINER, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNREMARKS_CONTAINER, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNUPDATECOUNTER, DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNSTANDARD_COMMODITIES,DbType.Byte));
        }
    }

  
    /// <summary>
    /// Data model for the country table, following the same constructor pattern as the other two
    /// classes.
    /// </summary>
    public class Dm_Country_Cdm:ObjectBase
    {
        public Dm_Country_Cdm(GARRERIAMain ftsmain):base(ftsmain, Constant.TBL_COUNTRY_CDM)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Country_Cdm(GARRERIAMain ftsmain, bool isempty):base(ftsmain, Constant.TBL_COUNTRY_CDM)
        {
            if(!isempty)
                this.LoadData();
            this.LoadFields();
        }

        public Dm_Country_Cdm(GARRERIAMain ftsmain, DataSet ds ):base(ftsmain, ds, Constant.TBL_COUNTRY_CDM)
        {
            this.LoadFields();
        }

        public Dm_Country_Cdm(GARRERIAMain ftsmain, DataSet ds ,string tablename):base(ftsmain, ds, tablename, Constant.TBL_COUNTRY_CDM)
        {
            this.LoadFields();
        }

 

        /// <summary>
        /// Unlike commodities, the short id here is a String and it is the entry that passes the
        /// extra true argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNIDSHORT_COUNTRY_CDM, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNDESSHORT_COUNTRY_CDM, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNREMARKS_COUNTRY_CDM, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNSTANDARD_COMMODITIES, DbType.Byte));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constant.COLUMNUPDATECOUNTER, DbType.Int32));
        }
    }
}
