/*
 * Maps the meal-type table to the business layer. Both constructors bind ObjectBase to
 * TB_DM_GROUP_MEAL_ITEM and run the inherited LoadData unless isempty is true. LoadFields then
 * registers four columns. There are no DataSet constructors, and neither SetRole nor
 * CheckBusinessRules is overridden, so both come from the base.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Dinh nghia cac phuong thuc cho loai suat an Dm_Group_Meal_Item
    /// </summary>
    public class Dm_Group_Meal_Item : GARRERIA.Base.Classes.ObjectBase
    {
        #region CTOR
        public Dm_Group_Meal_Item(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_MEAL_ITEM)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Group_Meal_Item(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_MEAL_ITEM)
        {
            // When isempty is true, the object gets its field list but LoadData is not called.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion CTOR

        #region ABSTRACT FUNCTION IMPLEMENTATION
        /// <summary>
        /// Builds a new list on each call. The time-eaten column is the only non-string column. It
        /// is registered as DbType.Double so it can hold fractional values such as 0.5.
        /// </summary>
        public override void LoadFields()
        {
            //Khoi tao cac Field Value
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            //Load field name
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_MEALTYPE,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_TIMEEATEN,
                 DbType.Double,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION_2,
                 DbType.String,
                 false));
        }
        #endregion ABSTRACT FUNCTION IMPLEMENTATION
    }
}
