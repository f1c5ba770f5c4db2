/*
 * Manages barcode rows of the DM_ITEM_BARCODE table, optionally narrowed to one item through
 * ItemID. A caller sets ItemID and then calls LoadData, which turns it into an escaped filter
 * condition; AddNew then stamps that same ItemID on every new row. InsertDefaultBarcode builds on
 * AddNew: it adds and saves an EAN13 row only when the barcode is not already among the current
 * rows. Before saving, CheckBusinessRules rejects added or modified rows whose barcode is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System.ComponentModel;
using GARRERIA.Tools;


namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// Summary description for Dm_Item_Barcode.
	/// </summary>
    public class Dm_Item_Barcode : ObjectBase
	{
        /// <summary>
        /// An empty value means "no item": LoadData then applies no item filter and AddNew stamps
        /// an empty ITEM_ID.
        /// </summary>
        private string mItemID = string.Empty;

		/// <summary>
        /// Constructor Dm_Item_Barcode
		/// </summary>
		/// <param name="ftsmain"></param>
        public Dm_Item_Barcode(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ITEM_BARCODE")
        {
			// Starts with an empty table instead of loading rows, so the caller can set ItemID and
			// call LoadData afterwards.
			LoadEmptyData();
			LoadFields();
		}

		/// <summary>
        /// Constructor Dm_Item_Barcode
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="isempty"></param>
        public Dm_Item_Barcode(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_ITEM_BARCODE")
        {
			if(isempty!=true)
			{
				// ItemID is still empty at this point, so this loads rows without an item filter.
				LoadData();
			}

			LoadFields();
		}

		/// <summary>
        /// Constructor Dm_Item_Barcode
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="ds"></param>
        public Dm_Item_Barcode(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ITEM_BARCODE")
        {
			// Rows come from the supplied DataSet, so only field metadata is set up here.
			LoadFields();
		}

        /// <summary>
        /// ItemID
        /// </summary>
        [Browsable(false)]
        public string ItemID
        {
            get { return mItemID; }
            set { mItemID = value; }
        }

		/// <summary>
		///  Set Properties for fields
		/// </summary>
		public override void LoadFields()
		{
			// A fresh list on each call keeps repeated calls from stacking duplicate field
			// entries.
			FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GARRERIA_INDEX", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BARCODE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UOM", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BARCODE_TYPE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_USER", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_TIME", System.Data.DbType.DateTime, false));
        }

		/// <summary>
		/// Set the function for this particular DM
		/// This value will affect to value of LocationGroup and UserGroup 
		/// </summary>
		public override void SetRole()
		{
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_BARCODE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_BARCODE;
            }
		}

        /// <summary>
        /// Load Barcode by Item ID
        /// </summary>
        public override void LoadData()
        {
            // This branch leaves Condittion as it already is.
            if (this.ItemID == string.Empty) 
            {
                base.LoadData();
            }
            else
            {
                // Quotes are doubled before embedding, e.g. ItemID A'1 gives the filter ITEM_ID =
                // 'A''1'.
                this.Condittion = "ITEM_ID = '" + EscapeFilterValue(this.ItemID) + "'";
                base.LoadData();
            }
        }

        public override DataRow AddNew()
        {
 	        DataRow newRow = base.AddNew();
            // Uses ItemID as it is at call time, so it must be set before rows are added.
            newRow["ITEM_ID"] = this.ItemID;
            return newRow;
        }

        /// <summary>
        /// When new Item is created, System will call this function to insert the default barcode for this item
        /// </summary>
        /// <param name="barcode"></param>
        public void InsertDefaultBarcode(string barcode)
        {
            // Only current rows are checked, so a deleted row with the same barcode does not block
            // a new one, and rows that were never loaded are not seen.
            DataView dv = new DataView(DataTable, "BARCODE = '" + EscapeFilterValue(barcode) + "'", "", DataViewRowState.CurrentRows);
            if (dv.Count == 0)
            {
                DataRow newRow = AddNew();
                newRow["BARCODE"] = barcode;
                newRow["BARCODE_TYPE"] = BarcodeType.EAN13;
                // The new row is saved at once, inside this call.
                UpdateData();
            }
        }

        /// <summary>
        /// Added or modified rows must have a barcode
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Error position starts at SaveChange_Br and advances once per changed row, e.g. the
            // third added or modified row reports SaveChange_Br + 2.
            int i = GARRERIAErrors.SaveChange_Br;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // Only an exactly empty string fails; a barcode of spaces passes this check.
                    if (row["BARCODE"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, GARRERIAErrors.BarcodeDuplicated, TableName, "BARCODE", i);
                    }
                    i = i + 1;
                }
            }

        }

        /// <summary>
        /// Load other DataManager that is used in this DM
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so a shared DataSet is not
            // reloaded.
            if (DataSet.Tables.IndexOf("DM_ITEM_CLASS") < 0)
            {
                DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID", "DM_ITEM_CLASS");
            }
            if (DataSet.Tables.IndexOf("DM_UNIT_OF_MEASURE") < 0)
            {
                DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT_OF_MEASURE", "UOM", "DM_UNIT_OF_MEASURE");
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted filter literal; null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

	}
}
