/*
 * Wraps the shift group catalogue table as an ObjectBase subclass bound to
 * DMObjects.DM_SHIFT_GROUP. Each constructor lets the base bind the table first, then may call
 * LoadData, and always ends with LoadFields, so the field list is built after any data load.
 * AddNew stamps the current user as creator on every new row. SetRole assigns the CRUD function
 * constant for this catalogue.
 */
namespace GARRERIA.ShareBusiness.HR
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    public class Dm_Shift_Group : ObjectBase
    {
        #region Constructors
        public Dm_Shift_Group(GARRERIAMain ftsmain)
            : base(ftsmain, DMObjects.DM_SHIFT_GROUP)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Shift_Group(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DMObjects.DM_SHIFT_GROUP)
        {
            // Passing isempty as true skips LoadData, which leaves an object that has its field
            // list but no rows loaded by this constructor.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses a DataSet the caller already holds, so LoadData is not called here; the trailing
        /// true is passed to the base as given.
        /// </summary>
        public Dm_Shift_Group(GARRERIAMain ftsmain, DataSet dataset)
            : base(ftsmain, dataset, DMObjects.DM_SHIFT_GROUP, true)
        {
            LoadFields();
        }

        #endregion

        #region Methods
        public override void LoadFields()
        {
            // Each call assigns a new list instead of appending to the old one, so calling
            // LoadFields twice does not duplicate entries.
            base.FieldCollection = new List<FieldInfo>();
            //Public fields
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.DESCRIPTION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, META_FIELD.CREATED_BY, DbType.String, false));
        }
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Set after base.AddNew has built the row, so the creator is the logged-in user's ID
            // at the moment the row is created.
            dr[META_FIELD.CREATED_BY] = GARRERIAMain.UserInfo.UserID;
            return dr;
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SHIFT_GROUP;
        }
        public override void LoadData()
        {
            base.LoadData();
        }

        #endregion
    }
}
