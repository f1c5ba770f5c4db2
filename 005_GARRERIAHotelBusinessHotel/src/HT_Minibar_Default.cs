/*
 * Wraps the HT_MINIBAR_DEFAULT table as an ObjectBase business object: each row pairs a room class
 * with an item, default and used quantities, PLUS and MINUS values and a VAT tax. Constructors set
 * the organization filter, load rows through the inherited LoadData unless asked for an empty
 * object, and declare the fields; the DataSet constructor works on a caller's DataSet. LoadOtherDm
 * adds active room class, item and VAT tax lookup tables only when they are missing, while
 * RefreshDm reloads all three.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Minibar_Default : ObjectBase
    {
        /// <summary>
        /// Function Init Table
        /// </summary>
        /// <param name="ftsmain"></param>
        public Ht_Minibar_Default(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_MINIBAR_DEFAULT")
        {
            IsOrganizationFilter = true;
            LoadData();
            // The field collection is built after LoadData, so it is in place for every
            // constructor path whether or not rows were queried.
            LoadFields();
        }

        public Ht_Minibar_Default(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_MINIBAR_DEFAULT")
        {
            IsOrganizationFilter = true;
            // With isempty true no rows are queried and only the fields are declared.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Function
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Ht_Minibar_Default(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_MINIBAR_DEFAULT", true)
        {
            // No query runs here; the rows come from the supplied DataSet.
            IsOrganizationFilter = true;
            LoadFields();
        }

        /// <summary>
        /// Function to Init Structure of tables
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // PR_KEY is the only field passed the extra true argument.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                     "ROOM_CLASS_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                     "ITEM_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String));
            // Quantities are decimals, so fractional default and used amounts are kept.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_DEFAULT", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_USE", DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLUS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MINUS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_MINIBAR_DEFAULT;
        }

        public override void CheckBusinessRules()
        {
            // Adds no rules of its own; only the base checks run.
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when absent and limited to ACTIVE=1, so inactive room
            // classes, items and taxes are not offered.
            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS",
                                                        "ROOM_CLASS_ID,ROOM_CLASS_NAME",
                                                        "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                        "ITEM_ID,ITEM_NAME",
                                                        "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX",
                                        "VAT_TAX_ID,VAT_TAX_NAME",
                                        "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            // Reloads all three lookups unconditionally, unlike LoadOtherDm, so changes made after
            // the first load are read.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS",
                                                    "ROOM_CLASS_ID,ROOM_CLASS_NAME",
                                                    "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                    "ITEM_ID,ITEM_NAME",
                                                    "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX",
                                        "VAT_TAX_ID,VAT_TAX_NAME",
                                        "ACTIVE=1");
        }
    }
}
