/*
 * Wraps the dm_prints_serie table, which links print IDs to print series and VAT transaction
 * series. Each constructor declares the field list, and it loads rows first unless the caller asks
 * for an empty object or supplies a DataSet. GetPrintsID searches the loaded rows for a VAT
 * transaction series. RefreshDm and LoadOtherDm put the localized dm_prints table into the same
 * DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{   
    public class Dm_Prints_Serie : ObjectBase
    {
        public Dm_Prints_Serie(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_prints_serie")
        {
            // Rows are loaded before the field list is built.
            this.LoadData();
            this.LoadFields();
        }
        
        public Dm_Prints_Serie(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_prints_serie")
        {
            // When isempty is true only the field definitions are set and no rows are read.
            if (isempty == false)
                this.LoadData();
            this.LoadFields();
        }
        
        /// <summary>
        /// Uses the caller's DataSet as it is, so no load happens here.
        /// </summary>
        public Dm_Prints_Serie(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_prints_serie")
        {
            this.LoadFields();
        }
        
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "prints_id", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "prints_serie", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "prints_serialdata", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "vattran_serie", DbType.String, true));
        }
        
        public override void SetRole()
        {
            // The IsCheckSecurityNew flag decides whether the new CRUD function or the older
            // function ID is assigned.
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_PRINTS_SERIE;
            }
            else
            {
                this.GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_PRINTS_SERIE;
            }
        }
        
        public string GetPrintsID(string vattranserie)
        {
            // A null series is not caught here: concatenation turns it into the filter
            // vattran_serie=''.
            if (vattranserie == string.Empty)
                return string.Empty;
            else
            {
                //create view
                DataView dvResult = new DataView(this.DataTable, "vattran_serie='" + vattranserie + "'", string.Empty, DataViewRowState.CurrentRows);
                // Only the first matching row counts, so with duplicates the rest are ignored. No
                // match returns an empty string, the same as empty input.
                if (dvResult.Count > 0)
                    return dvResult[0]["prints_id"].ToString();
                else
                    return string.Empty;
            }
        }
        
        public override void RefreshDm()
        {
            DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_prints", "dm_prints", "prints_id");
        }

        public override void LoadOtherDm()
        {
            // Loads dm_prints only if the DataSet lacks it, so repeated calls do not load it
            // again, unlike RefreshDm.
            if (DataSet.Tables.IndexOf("dm_prints")<0)
            {
                DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_prints", "dm_prints", "prints_id");
            }
        }
    }
}
