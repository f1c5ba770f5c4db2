/*
 * Describes the service-line lookup table for the shared ObjectBase machinery. Its constructors
 * run the inherited loading, and LoadFields registers five columns through FieldManager, in the
 * same layout as the other lookup classes here.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Service_Line : GARRERIA.Base.Classes.ObjectBase
    {
        #region Initial
        /// <summary>
        /// LoadData runs before LoadFields, so FieldCollection is replaced only after loading.
        /// </summary>
        public Dm_Service_Line(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Service_Line")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData but still builds the field list.
        /// </summary>
        public Dm_Service_Line(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Service_Line")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion Initial
        #region Load Fields

        /// <summary>
        /// Each call assigns a new list, so repeated calls do not stack entries. Only Active is
        /// Int32.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Service_Line_ID", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Service_Line_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Active", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Attr_Name", System.Data.DbType.String, true));
        }

        #endregion
    }
}
