/*
 * Describes the sub-service-line lookup table, which links each row to a parent service line. The
 * constructors run the inherited loading, LoadFields registers six columns, and LoadOtherDm adds
 * the Dm_Service_Line table to the same DataSet so parent IDs have a matching table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Sub_Service_Line : GARRERIA.Base.Classes.ObjectBase
    {
        #region Initial
        /// <summary>
        /// LoadData runs before LoadFields, so FieldCollection is replaced only after loading.
        /// </summary>
        public Dm_Sub_Service_Line(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Sub_Service_Line")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Setting isempty to true skips LoadData, and the fields are still registered.
        /// </summary>
        public Dm_Sub_Service_Line(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Sub_Service_Line")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion Initial
        #region Load Fields

        /// <summary>
        /// A new list is assigned each time, so repeat calls do not duplicate fields. Only Active
        /// is Int32.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Sub_Service_Line_ID", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Sub_Service_Line_Name", System.Data.DbType.String, true));
            // Holds the key of the parent row in Dm_Service_Line.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Service_Line_ID", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Active", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Attr_Name", System.Data.DbType.String, true));
        }

        #endregion
        #region Load other DataTable
        public override void LoadOtherDm()
        {
            // IndexOf yields -1 for a missing name, so the loader is skipped when Dm_Service_Line
            // is already present.
            if (this.DataSet.Tables.IndexOf("Dm_Service_Line") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    "Dm_Service_Line",
                    "GARRERIA.HRMBusiness.TR.Dm_Service_Line",
                    "GARRERIA.HRMBusiness.TR.IDm_Service_Line");
            }
        }
        #endregion
    }
}
