/*
 * Holds dm_prints_serie rows, each linking a print form id to a serie string, and finds the form
 * for a given serie. The constructors load rows or not, or bind to a given DataSet, then set up
 * fields; LoadOtherDm and RefreshDm add the DM_PRINTS id and name lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Khoi tao DataSet: DM_PRINTS_SERIE.
    /// </summary>
    public class Dm_Prints_Serie : ObjectBase
    {
        public Dm_Prints_Serie(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_prints_serie")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Prints_Serie(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_prints_serie")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Prints_Serie(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_prints_serie")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_SERIE", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));          
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_PRINTS_SERIE;
        }
       public string GetPrintsID(string vattranserie)
        {
           // An empty serie returns an empty string without filtering the table.
           if(vattranserie == string.Empty)
           {
               return string.Empty;
           }
           // The filter is a contains match on PRINTS_SERIE among current active rows, so "AB"
           // matches a serie "XAB01"; with no sort given, the first row of the view is returned
           // when several match, and no match gives an empty string.
           DataView dv = new DataView(DataTable, "PRINTS_SERIE LIKE '*" + vattranserie + "*' AND ACTIVE=1", string.Empty, DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return dv[0]["PRINTS_ID"].ToString(); 
            }
            return string.Empty;
        }
        /// <summary>
        /// Reloads DM_PRINTS every time, while LoadOtherDm adds it only when the DataSet lacks it.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME", "ACTIVE=1");
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME", "ACTIVE=1");
            }
        }
    }
}
