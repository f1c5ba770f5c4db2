/*
 * Describes the task-type lookup table for the shared ObjectBase machinery. The constructors run
 * the inherited loading, and LoadFields registers five columns through FieldManager, following the
 * pattern of the other lookup classes here.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Task_Type : GARRERIA.Base.Classes.ObjectBase
    {
        #region Initial
        /// <summary>
        /// LoadData runs first, and FieldCollection is replaced only after it returns.
        /// </summary>
        public Dm_Task_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Task_Type")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData is skipped but the field list is still built.
        /// </summary>
        public Dm_Task_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Task_Type")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion Initial
        #region Load Fields

        /// <summary>
        /// A new list is assigned on each call, so entries do not accumulate. Active is Int32 and
        /// the rest are String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Task_Type_ID", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Task_Type_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Active", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Attr_Name", System.Data.DbType.String, true));
        }

        #endregion
    }
}
