/*
 * Wraps the HR_TIME_WORK_COLUMN_ROUND table as an ObjectBase data object whose constructors
 * optionally load data and then always build the field list. LoadOtherDm adds three lookup tables
 * to the shared DataSet, each only when it is absent: time allowances and two product unit views.
 * RefreshDm reloads a subset of these tables. AddNew closes the edit on each new row before
 * returning it.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Time_Work_Column_Round : ObjectBase
    {
        public Dm_Hr_Time_Work_Column_Round(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_TIME_WORK_COLUMN_ROUND")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped, but the fields are still defined so rows can
        /// be added later.
        /// </summary>
        public Dm_Hr_Time_Work_Column_Round(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_TIME_WORK_COLUMN_ROUND")
        {
            if (isempty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        
        /// <summary>
        /// Uses the caller's DataSet and loads no rows itself.
        /// </summary>
        public Dm_Hr_Time_Work_Column_Round(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_TIME_WORK_COLUMN_ROUND")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Only ID passes true as the last argument; the other five columns use the overload
        /// without that flag.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", System.Data.DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL", System.Data.DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LASTRUN", System.Data.DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NSTATE", System.Data.DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLIENTID", System.Data.DbType.Int32));
        }

        /// <summary>
        /// DataRow.EndEdit commits any proposed values the base call left pending on the row, so
        /// callers receive a row whose values are already current rather than one still in an edit.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dtrow = base.AddNew();
            dtrow.EndEdit();
            return dtrow;
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Each IndexOf check returns -1 when the table name is not in the DataSet. Calling this
        /// twice therefore loads each lookup table once and leaves existing tables, including any
        /// changes made to them, untouched.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("HR_EMPL_TIME_ALLOW") < 0)
            {
                string sqlcmdallow = "SELECT * FROM HR_EMPL_TIME_ALLOW ORDER BY TIMEALLOWCODE";
                DataTable dtallow = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPL_TIME_ALLOW", "TIMEALLOWCODE", sqlcmdallow);
            }

            if (this.DataSet.Tables.IndexOf("Asset_Product_Uom_View") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asset_Product_Uom_View", "PRODUCTUOMCODE", "SELECT * FROM Asset_Product_Uom_View ORDER BY PRODUCTUOMCODE");
            }

            if (this.DataSet.Tables.IndexOf("Inv_Product_UomDef_View") < 0)
            {
                DataTable dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Inv_Product_UomDef_View", "PRODUCTCODE", "SELECT * FROM Inv_Product_UomDef_View ORDER BY PRODUCTCODE");
            }

        }

        public override void RefreshDm()
        {
            // The allowance table keeps the same presence check as in LoadOtherDm, so it is loaded
            // only when missing.
            if (this.DataSet.Tables.IndexOf("HR_EMPL_TIME_ALLOW") < 0)
            {
                string sqlcmdallow = "SELECT * FROM HR_EMPL_TIME_ALLOW ORDER BY TIMEALLOWCODE";
                DataTable dtallow = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPL_TIME_ALLOW", "TIMEALLOWCODE", sqlcmdallow);
            }

                // This view is loaded on every refresh without a presence check, while
                // Asset_Product_Uom_View is not touched here at all.
                DataTable dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Inv_Product_UomDef_View", "PRODUCTCODE", "SELECT * FROM Inv_Product_UomDef_View ORDER BY PRODUCTCODE");
            
        }
        
    }
}
