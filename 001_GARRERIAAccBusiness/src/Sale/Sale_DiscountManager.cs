/*
 * Manages a sales discount document made of a header row in sale_discount and its detail rows in
 * Sale_Discount_Detail, both bound to the manager's DataSet. The constructor loads the lookup
 * tables first and then creates the header and detail objects, because validation later reads
 * those lookups through DataSet.Tables. CheckBusinessRules checks the header's date range and then
 * validates each detail row against the lookups selected by the header's ITEM_DISCOUNT_TYPE. The
 * first failure throws a GARRERIAException naming the table, the column and a row counter.
 * Sale_Discount keeps the tran id that new header rows are stamped with.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;

namespace GARRERIA.AccBusiness.Sale
{
    public class Sale_Discount : ObjectBase
    {
        /// <summary>
        /// Tran id written into every new header row by AddNew. The manager keeps it current
        /// through SetTranId when its own tran id changes.
        /// </summary>
        private string Tran_Id;
        public Sale_Discount(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "sale_discount", true)
        {
            Tran_Id = tran_id;
            LoadFields();
        }

        public void SetTranId(string tranid)
        {
            Tran_Id = tranid;
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // PR_KEY is the only field passed true. DAY_START and DAY_END are the dates
            // CheckBusinessRules compares, and ITEM_DISCOUNT_TYPE decides which detail columns are
            // validated.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_DISCOUNT_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_LEVEL_ID", DbType.String, false));
            
            //field standard
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
        }

        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            // Every new header gets the current Tran_Id and starts as an ITEM discount, so detail
            // rows are checked against DM_ITEM until the type is changed.
            newrow["tran_id"] = Tran_Id;
            newrow["ITEM_DISCOUNT_TYPE"] = ItemDiscountType.ITEM;
            newrow.EndEdit();
            return newrow;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }

    public class Sale_DiscountManager : ManagerBase
    {

        public Sale_Discount sale_discount;
        public Sale_Discount_Detail sale_discount_detail;
        public Sale_DiscountManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            // Lookups are loaded before the objects are created, and all of them live in the same
            // DataSet that both objects are given.
            LoadDm();
            sale_discount = new Sale_Discount(ftsmain, DataSet, TranId);
            // Header and detail each take their defaults for the current TranId.
            sale_discount.LoadDefaultValue(TranId);

            sale_discount_detail = new Sale_Discount_Detail(ftsmain, DataSet);
            sale_discount_detail.LoadDefaultValue(TranId);

            // The header is added to ObjectList before the detail.
            ObjectList.Add(sale_discount);
            ObjectList.Add(sale_discount_detail);

            // Maps the manager's date, number and tran id roles onto header columns. The
            // discount's start day serves as the transaction date and DISCOUNT_ID as its number.
            TranDateField = "day_start";
            TranNoField = "DISCOUNT_ID";
            TranIdField = "tran_id";

            RegisterDefaultValues();
        }

        public override void ChangeTranId()
        {
            // Does nothing while sale_discount is null, for example before the constructor has
            // created it. Otherwise it resets only the header's stored tran id and defaults,
            // re-registers default values and reloads config values.
            if (sale_discount != null)
            {
                sale_discount.SetTranId(TranId);
                sale_discount.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }

         public override void LoadDm()
         {
             // Each lookup is loaded only if absent from the DataSet. DM_PR_DETAIL uses the filter
             // 0=1, which matches no rows, so it holds no customers locally, and
             // CheckBusinessRules checks customer IDs with IsValidID instead. DM_ORGANIZATION uses
             // 1=1, so inactive organizations are included.
             if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
             }
             if (DataSet.Tables.IndexOf("DM_ITEM_CLASS") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
             }
             if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
             }
             if (DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
             }
             if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
             }
             if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
             }
             if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
             }
         }

        public override void RefreshDm()
        {
            // Reloads every lookup except DM_PR_DETAIL, regardless of whether it is already
            // present.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // These checks run only when a header row exists and is not deleted. With no header,
            // or a deleted one, only the base checks apply.
            if (sale_discount.DataTable.Rows.Count > 0 && sale_discount.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // Start must not be after end. Equal days pass, but a DAY_START of the 10th with a
                // DAY_END of the 9th compares above zero and raises MSG_INVALID_DATE_RANGE on
                // DAY_END.
                if (DateTime.Compare((DateTime)sale_discount.DataTable.Rows[0]["DAY_START"], (DateTime)sale_discount.DataTable.Rows[0]["DAY_END"]) > 0)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_DATE_RANGE", sale_discount.TableName, "DAY_END", 0);
                }

                // i counts only rows that pass IsValidRow, so the row number in an exception is a
                // position among valid rows. With rows A (rejected), B and C, an error on C
                // reports 1.
                int i = 0;
                foreach (DataRow row in sale_discount_detail.DataTable.Rows)
                {
                    if (sale_discount_detail.IsValidRow(row))
                    {
                        // Each check compares the header's ITEM_DISCOUNT_TYPE with one
                        // ItemDiscountType value, so only the matching block applies to a row.
                        // Customer IDs go through TableManager.IsValidID over all DM_PR_DETAIL
                        // rows (filter 1=1). Classes and items are looked up in the DataSet's
                        // lookup tables with Rows.Find.
                        if ((sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.CUSTOMER) &&
                            !GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", row["PR_DETAIL_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", sale_discount_detail.TableName, "PR_DETAIL_ID", i);
                        }
                        if ((sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.CUSTOMER_CLASS) && DataSet.Tables["DM_PR_DETAIL_CLASS"].Rows.Find(row["PR_DETAIL_CLASS_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_CLASS_ID", sale_discount_detail.TableName, "PR_DETAIL_CLASS_ID", i);
                        }
                        if ((sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.ITEM) && DataSet.Tables["DM_ITEM"].Rows.Find(row["ITEM_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", sale_discount_detail.TableName, "ITEM_ID", i);
                        }
                        if ((sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.ITEM_CLASS) && DataSet.Tables["DM_ITEM_CLASS"].Rows.Find(row["ITEM_CLASS_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ITEM_CLASS_ID", sale_discount_detail.TableName, "ITEM_CLASS_ID", i);
                        }
                        // Combined types check both IDs, and the item side is checked first in
                        // each. A row with two bad IDs therefore reports the item or item class
                        // column.
                        if (sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.CUSTOMER_CLASS_ITEM_CLASS)
                        {
                            if (DataSet.Tables["DM_ITEM_CLASS"].Rows.Find(row["ITEM_CLASS_ID"]) == null)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_ITEM_CLASS_ID", sale_discount_detail.TableName, "ITEM_CLASS_ID", i);
                            }
                            if (DataSet.Tables["DM_PR_DETAIL_CLASS"].Rows.Find(row["PR_DETAIL_CLASS_ID"]) == null)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_CLASS_ID", sale_discount_detail.TableName, "PR_DETAIL_CLASS_ID", i);
                            }
                        }
                        if (sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.CUSTOMER_ITEM)
                        {
                            if (DataSet.Tables["DM_ITEM"].Rows.Find(row["ITEM_ID"]) == null)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", sale_discount_detail.TableName, "ITEM_ID", i);
                            }
                            if (!GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", row["PR_DETAIL_ID"].ToString()))
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", sale_discount_detail.TableName, "PR_DETAIL_ID", i);
                            }
                        }
                        if (sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.CUSTOMER_CLASS_ITEM)
                        {
                            if (DataSet.Tables["DM_ITEM"].Rows.Find(row["ITEM_ID"]) == null)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", sale_discount_detail.TableName, "ITEM_ID", i);
                            }
                            if (DataSet.Tables["DM_PR_DETAIL_CLASS"].Rows.Find(row["PR_DETAIL_CLASS_ID"]) == null)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_CLASS_ID", sale_discount_detail.TableName, "PR_DETAIL_CLASS_ID", i);
                            }
                        }
                        if (sale_discount.DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"].ToString() == ItemDiscountType.CUSTOMER_ITEM_CLASS)
                        {
                            if (DataSet.Tables["DM_ITEM_CLASS"].Rows.Find(row["ITEM_CLASS_ID"]) == null)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_ITEM_CLASS_ID", sale_discount_detail.TableName, "ITEM_CLASS_ID", i);
                            }
                            if (!GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", row["PR_DETAIL_ID"].ToString()))
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", sale_discount_detail.TableName, "PR_DETAIL_ID", i);
                            }
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Clears DefaultHashTable and registers nothing, so the manager adds no default values of
        /// its own.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
        }

        /// <summary>
        /// Returns at once unless IsLogging is set. Only the header row is logged, as tran id,
        /// start day and discount id joined by commas.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
            {
                return;
            }
            if (sale_discount.DataTable.Rows.Count > 0)
            {
                DataRow row = sale_discount.DataTable.Rows[0];
                if (sale_discount.IsValidRow(row))
                {
                    // A newly added valid row is logged as ADD, and any other valid row as EDIT.
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + row["DAY_START"] + "," + row["DISCOUNT_ID"]);
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + row["DAY_START"] + "," + row["DISCOUNT_ID"]);
                    }
                }
                else
                {
                    // A row that IsValidRow rejects is logged as DELETE from its Original values,
                    // since ADO.NET does not allow reading Current values of a deleted row.
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + row["DAY_START", DataRowVersion.Original] + "," + row["DISCOUNT_ID", DataRowVersion.Original]);
                }
            }
        }

        protected override void InsertDefaultConfigs()
        {
            // Registers config defaults: ALLOW_DUPLICATE_TRAN_NO false, AUTO_TRAN_NO true and
            // TRAN_NO_BY_ORGANIZATION true. The number they govern is DISCOUNT_ID through
            // TranNoField.
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
        }
    }
}
