/*
 * Wraps the Dm_Item_Door table, whose rows hold a DoorTypeID with status and creation columns, on
 * top of ObjectBase. The constructors decide whether rows are read, LoadFields lists the five
 * columns, and SetRole chooses the permission function.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Acc
{
    #region CLASSES

    public class Dm_Item_Door : GARRERIA.Base.Classes.ObjectBase
    {
        #region MEMBERS & CONSTUCTORS
        /// <summary>
        /// Reads the table through the inherited LoadData, then sets up the field list.
        /// </summary>
        public Dm_Item_Door(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_Door")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Item_Door(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Item_Door")
        {
            // Rows are read only when isempty is true; with false, only the field list is
            // prepared.
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet, so no query runs here.
        /// </summary>
        public Dm_Item_Door(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Item_Door")
        {
            LoadFields();
        }

        #endregion
        #region PARAMETERS
        #endregion
        #region FUNCTIONS
        /// <summary>
        /// Rebuilds the field list on each call, one entry per column with its DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DoorTypeID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrtBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrtDate", DbType.DateTime, true));
        }
        /// <summary>
        /// Set role for object
        /// </summary>
        public override void SetRole()
        {
			// The new security scheme uses the CRUD function for this table, and the old one uses
			// DM_ITEM_DOOR.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_DOOR;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_DOOR;
			}
        }
        #endregion
    }

    #endregion
}
