/*
 * Wraps the meal item table on ObjectBase. The constructors can fetch its rows, LoadFields
 * declares seven fields keyed by the shared dynamic key constant, and LoadOtherDm adds the
 * Dm_Mealtype_Setup and Dm_Nan_Work_Setup tables to the same DataSet when they are missing. Unlike
 * the leave reason class, neither constructor passes a NoDanhmuc value to the base.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Meal_Item : ObjectBase
    {
        /// <summary>
        /// Loads the rows first, then declares the fields.
        /// </summary>
        public Dm_Meal_Item(GARRERIAMain ftsmain)
            : base(ftsmain, HRMConstants.TABLE_DM_MEAL_ITEM)
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// When isempty is true, LoadData is skipped and only the field definitions are set up.
        /// </summary>
        public Dm_Meal_Item(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HRMConstants.TABLE_DM_MEAL_ITEM)
        {
            if (!isempty)
                this.LoadData();

            this.LoadFields();
        }
        #region Function
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // The key column name comes from HRMConstants.KEY_DM_DYNAMIC rather than a literal,
            // and it is declared as Int32.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HRMConstants.KEY_DM_DYNAMIC, System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STRING_ID", System.Data.DbType.Int32, true));
            // UNIT_PRICE is declared as Int32, so this field list treats the price as a whole
            // number.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", System.Data.DbType.Int32, true));
            // FROM_DATE and TO_DATE are declared as DateTime; nothing in this class compares them.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATE", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", System.Data.DbType.DateTime, true));
        }

        /// <summary>
        /// Does nothing when NoDanhmuc is set. Otherwise each table is loaded only if IndexOf finds
        /// no table by that name, so repeated calls reuse the copy already there. Both tables are
        /// loaded with SYS_VALUE and SYS_DISPLAY.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {

                // Combo ds
                if (this.DataSet.Tables.IndexOf("Dm_Mealtype_Setup") < 0)
                {
                    DataTable ss = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Mealtype_Setup", CommonConstants.SYS_VALUE, CommonConstants.SYS_DISPLAY);
                }

                if (this.DataSet.Tables.IndexOf("Dm_Nan_Work_Setup") < 0)
                {
                    DataTable qw = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Nan_Work_Setup", CommonConstants.SYS_VALUE, CommonConstants.SYS_DISPLAY);
                }
            }
        }
        #endregion


    }
}
