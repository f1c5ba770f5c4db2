/*
 * Manages the component rows of one item in the Dm_Item_Component table, on top of ObjectBase. Set
 * ItemID first. LoadData then reads only that item's rows, ordered by ComponentID, and AddNew
 * stamps each new row with that ItemID and the next Sort number for it. LoadFields describes the
 * ten columns, and SetRole picks the permission function under the new or the old security scheme.
 * LoadOtherDm adds the Dm_Unit and Dm_Item tables to the same DataSet.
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

    public partial class Dm_Item_Component : GARRERIA.Base.Classes.ObjectBase
    {
        #region MEMBERS & CONSTUCTORS
        /// <summary>
        /// Holds the selected item; LoadData filters on it and AddNew writes it into new rows, and
        /// an empty value means no item is selected.
        /// </summary>
        private string mItemID = string.Empty;
        /// <summary>
        /// Calls the inherited LoadEmptyData instead of LoadData, then sets up the field list.
        /// </summary>
        public Dm_Item_Component(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_Component")
        {
            LoadEmptyData();
            LoadFields();
        }

        public Dm_Item_Component(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Item_Component")
        {
            // When isempty is true nothing is loaded, so only the field list is set up.
            if (isempty == false)
            {
                // ItemID cannot be set before the constructor ends, so it is still empty here and
                // this takes the base.LoadData path; to load one item's components, set ItemID and
                // call LoadData again.
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller, so no query runs; only the field list is set
        /// up.
        /// </summary>
        public Dm_Item_Component(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Item_Component")
        {
            LoadFields();
        }

        #endregion
        #region PARAMETERS
        public string ItemID
        {
            get { return mItemID; }
            set { mItemID = value; }
        }

        #endregion
        #region FUNCTIONS
        /// <summary>
        /// Rebuilds the field list from scratch on each call, one entry per table column with its
        /// DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ItemID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ComponentID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Price", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrtBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrtDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sort", DbType.Int32, true));
        }
        /// <summary>
        /// Set role for object
        /// </summary>
        public override void SetRole()
        {
			// The new security scheme uses the component-specific CRUD function, while the old
			// scheme checks the general item function DM_ITEM.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_COMPONENT;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM;
			}
        }

        public override void LoadData()
        {
            // With an item selected, only its rows are read, and ItemID goes in as a query
            // parameter rather than as part of the SQL text.
            if (ItemID != string.Empty)
            {
                string sql = ("Select * From Dm_Item_Component With (NoLock) Where ItemID = @ItemID Order by ComponentID");
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@ItemID", DbType.String, ItemID);
                LoadDataByCommand(cmd);
            }
            else
            {
                // With no item selected, the base class decides what is loaded.
                base.LoadData();
            }
        }

        /// <summary>
        /// add new line
        /// </summary>
        public override DataRow AddNew()
        {
            // Ties the new row to the selected item before its Sort is worked out.
            DataRow dr = base.AddNew();
            dr["ItemID"] = ItemID;
            // Sort is one past the highest Sort stored for this item: stored values 1, 2 and 4
            // give 5, and IsNull turns an item with no rows into 0, which gives 1.
            System.Data.Common.DbCommand cmdSort = GARRERIAMain.DbMain.GetSqlStringCommand("Select IsNull(Max(Sort),0) From Dm_Item_Component Where ItemID = @ItemID");
            GARRERIAMain.DbMain.AddInParameter(cmdSort, "@ItemID", DbType.String, ItemID);
            object oSort = GARRERIAMain.DbMain.ExecuteScalar(cmdSort);
            // If the scalar comes back null or DBNull, the row starts at Sort 1.
            if (oSort != null && oSort != DBNull.Value)
            {
                dr["Sort"] = System.Convert.ToInt32(oSort) + 1;
            }
            else
            {
                dr["Sort"] = 1;
            }
            return dr;
        }

        /// <summary>
        /// Load other table that this object used
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet lacks it, so calling this method
            // again leaves tables already loaded untouched.
            if (DataSet.Tables.IndexOf("Dm_Unit") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Unit", "Select * From Dm_Unit With (NoLock)", "Dm");

            }
            if (DataSet.Tables.IndexOf("Dm_Item") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Item", "Select * From Dm_Item With (NoLock)", "Dm");
            }
        }
        #endregion
    }

    #endregion
}
