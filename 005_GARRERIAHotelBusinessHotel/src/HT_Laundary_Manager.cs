/*
 * Handles a hotel laundry transaction made of a header table and detail lines, both held in one
 * shared DataSet along with lookup tables that are loaded only when missing. The constructor loads
 * the lookups, builds the header and detail objects, registers them with the base manager and
 * reads the sub-class of the transaction. An edit to a field starts a chain of formula
 * recalculations driven by SYS_TRAN_CALCULATION_ORIG, a copy of the configured formulas rewritten
 * to write original-currency "_ORIG" columns. A separate pass then turns those original amounts
 * into main-currency amounts. Saving goes either to the server path or to the base update, and the
 * change is logged inside that update.
 */
namespace GARRERIA.HotelBusiness.Hotel
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.AccBusiness.Sale;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.ShareBusiness.Hotel;
    using GARRERIA.Tools;

    [Serializable]
    public class Ht_Laundary_Manager : ManagerBase
    {
        public Dm_Currency dm_currency;
        public Ht_Laundary mHt_Laundary;
        public Ht_Laundary_Detail mHt_Laundary_Detail;
        /// <summary>
        /// Created on first use in GetSalePrice; because it is NonSerialized it is null again after
        /// the manager is deserialized, and the null check there rebuilds it.
        /// </summary>
        [NonSerialized]
        private SalePriceDiscount salepricediscount;
        /// <summary>
        /// Stays empty when SYS_TRAN has no row for the transaction id.
        /// </summary>
        public string SubTranId = string.Empty;

        public Ht_Laundary_Manager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            // Must run first: the header and detail defaults, RegisterDefaultValues (DM_VAT_TAX)
            // and the SYS_TRAN lookup below all read tables that LoadDm puts into the DataSet.
            this.LoadDm();
            this.mHt_Laundary = new Ht_Laundary(ftsmain, base.DataSet, base.TranId);
            this.mHt_Laundary.LoadDefaultValue(base.TranId);
            this.mHt_Laundary_Detail = new Ht_Laundary_Detail(ftsmain, base.DataSet);
            this.mHt_Laundary_Detail.LoadDefaultValue(base.TranId, this.mHt_Laundary.TableName);
            // The header is added first, so ObjectList[0] is the header table; GetSalePrice
            // depends on this order.
            base.ObjectList.Add(this.mHt_Laundary);
            base.ObjectList.Add(this.mHt_Laundary_Detail);
            base.TranDateField = "tran_date";
            base.TranNoField = "tran_no";
            base.TranIdField = "tran_id";
            this.RegisterDefaultValues();
            // Rows.Find searches on the primary key of SYS_TRAN, so a missing key leaves SubTranId
            // empty.
            DataRow row = base.DataSet.Tables["SYS_TRAN"].Rows.Find(tran_id);
            if (row != null)
            {
                this.SubTranId = row["TRAN_SUB_CLASS"].ToString();
            }
        }

        /// <summary>
        /// Only the first header row is examined. A row that fails IsValidRow is logged as a
        /// delete, and its Original version is read because a deleted DataRow throws when its
        /// current values are read. Each entry has the form "TRAN_ID,TRAN_DATE,TRAN_NO".
        /// </summary>
        private void DoLogging()
        {
            if (this.IsLogging)
            {
                if (this.mHt_Laundary.DataTable.Rows.Count > 0)
                {
                    DataRow row = this.mHt_Laundary.DataTable.Rows[0];
                    if (this.mHt_Laundary.IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(base.GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"] + "," + row["TRAN_NO"]);
                        }
                        else
                        {
                            Logging.Log(base.GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"] + "," + row["TRAN_NO"]);
                        }
                    }
                    else
                    {
                        Logging.Log(base.GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + row["TRAN_DATE", DataRowVersion.Original] + "," + row["TRAN_NO", DataRowVersion.Original]);
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates one detail row after fieldName changed. Formulas are found with the LIKE
        /// pattern '*.FIELD.*', so field names in formulas are wrapped in dots. Each formula runs
        /// through a temporary decimal expression column: the dots are removed and colons become
        /// decimal points, so ".QUANTITY.*.UNIT_PRICE_ORIG." evaluates as
        /// "QUANTITY*UNIT_PRICE_ORIG". The result is stored in the formula's target field, and the
        /// method then recurses on every target field. The chain ends only when no formula
        /// references a changed field, so formulas that refer to each other in a loop would recurse
        /// without end.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (this.mHt_Laundary.DataTable.Rows.Count != 0)
            {
                ArrayList changedFieldIds = new ArrayList();
                foreach (DataRowView view in new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    changedFieldIds.Add(view["FIELD_ID"].ToString().Trim());
                    // The column has to sit on the detail table because the row passed in is read
                    // through it; it is removed again before the next formula, since a second
                    // "CALCULATION" column could not be added.
                    DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), view["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    this.mHt_Laundary_Detail.DataTable.Columns.Add(column);
                    // Reading row["CALCULATION"] evaluates the expression against this row's
                    // current values; SetFieldValue then rounds the result if the target is a
                    // rounded field.
                    this.SetFieldValue(row, view["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);
                    row.EndEdit();
                    this.mHt_Laundary_Detail.DataTable.Columns.Remove(column);
                }
                // Recursion runs only after all direct formulas are applied, so fields that depend
                // on those targets see the new values.
                foreach (object fieldId in changedFieldIds)
                {
                    this.ColumnValueChanged(row, fieldId.ToString());
                }
            }
        }

        /// <summary>
        /// Same chain as the single-row overload, but every formula is applied to all detail rows
        /// that are not deleted. The lowercase "formula" and "calculation" still resolve, because
        /// DataTable column lookup ignores case when there is no exact match.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (this.mHt_Laundary.DataTable.Rows.Count != 0)
            {
                ArrayList changedFieldIds = new ArrayList();
                foreach (DataRowView view in new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    changedFieldIds.Add(view["FIELD_ID"].ToString().Trim());
                    DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), view["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    this.mHt_Laundary_Detail.DataTable.Columns.Add(column);
                    foreach (DataRow row in this.mHt_Laundary_Detail.DataTable.Rows)
                    {
                        // Deleted rows are skipped because their values cannot be read or written.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            this.SetFieldValue(row, view["FIELD_ID"].ToString().Trim(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    this.mHt_Laundary_Detail.DataTable.Columns.Remove(column);
                }
                foreach (object fieldId in changedFieldIds)
                {
                    this.ColumnValueChanged(fieldId.ToString());
                }
            }
        }

        /// <summary>
        /// Turns the original-currency columns of one detail row into main-currency columns, using
        /// the header's currency and exchange rate.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            decimal exchangeRate;
            if (this.mHt_Laundary.DataTable.Rows.Count != 0)
            {
                try
                {
                    // If EXCHANGE_RATE is DBNull or is not a decimal, the cast throws and the row
                    // is left unchanged.
                    exchangeRate = (decimal) this.mHt_Laundary.DataTable.Rows[0]["EXCHANGE_RATE"];
                }
                catch
                {
                    return;
                }
                string str = this.mHt_Laundary.DataTable.Rows[0]["currency_id"].ToString();
                int decimalsAmount = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                // Foreign currency: each amount comes from Functions.GetAmount on its _ORIG value
                // and the header rate. For the main currency the _ORIG values are copied across,
                // and SetFieldValue still rounds them.
                if (str != base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        this.SetFieldValue(row, "AMOUNT", Functions.GetAmount(base.GARRERIAMain, row["AMOUNT_ORIG"], exchangeRate));
                        this.SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(base.GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchangeRate));
                        this.SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(base.GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchangeRate));
                        this.SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(base.GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchangeRate));
                        this.SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(base.GARRERIAMain, row["UNIT_PRICE_ORIG"], exchangeRate));
                    }
                }
                else if (row.RowState != DataRowState.Deleted)
                {
                    this.SetFieldValue(row, "UNIT_PRICE", row["UNIT_PRICE_ORIG"]);
                    this.SetFieldValue(row, "TOTAL_AMOUNT", row["TOTAL_AMOUNT_ORIG"]);
                    this.SetFieldValue(row, "VAT_TAX_AMOUNT", row["VAT_TAX_AMOUNT_ORIG"]);
                    this.SetFieldValue(row, "DISCOUNT_AMOUNT", row["DISCOUNT_AMOUNT_ORIG"]);
                    this.SetFieldValue(row, "AMOUNT", row["AMOUNT_ORIG"]);
                }
            }
        }

        /// <summary>
        /// Returns true when a detail row with this PR_KEY is in the database. The key is passed as
        /// a Guid parameter, and a null or DBNull scalar counts as not found.
        /// </summary>
        public static bool IsExists(GARRERIAMain ftsmain, object pr_key_item)
        {
            string sql = "select PR_KEY from HT_LAUNDARY_DETAIL where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand sqlStringCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(sqlStringCommand, "PR_KEY", DbType.Guid, pr_key_item);
            object existingKey = ftsmain.DbMain.ExecuteScalar(sqlStringCommand);
            if ((existingKey != null) && (existingKey != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each lookup is loaded only if no table of that name exists yet, so tables already placed
        /// in the shared DataSet are reused rather than reloaded.
        /// </summary>
        public override void LoadDm()
        {
            if (base.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_EXCHANGE_RATE") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_EXCHANGE_RATE", "CURRENCY_ID,EXCHANGE_RATE,VALID_DATE", "1=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + base.TranId + "' and ACTIVE=1");
                // Rebuilds the _ORIG formula copy each time the formulas are loaded, so both
                // tables hold the same set of formulas.
                this.RefreshSysCalulation();
            }
            if (base.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_PR_KEY_LINK") < 0)
            {
                // Builds the folio lookup: folios in BOOKING status within the current
                // organization filter, joined to DM_ROOM for the room name. The filter's column is
                // qualified with HT_FOLIO so it stays unambiguous in the join.
                base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_NAME,PR_DETAIL_ID", "1=1", "SELECT HT_FOLIO.PR_KEY,HT_FOLIO.ROOM_ID,HT_FOLIO.PR_DETAIL_ID,DM_ROOM.ROOM_NAME FROM HT_FOLIO INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE " + this.GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'");
            }
            if (base.DataSet.Tables.IndexOf("DM_GUEST") < 0)
            {
                base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "DM_GUEST", "GUEST_ID,ROOM_ID,LAST_NAME,FIRST_NAME", "1=0", "SELECT HT_FOLIO_GUEST.GUEST_ID,HT_FOLIO.ROOM_ID,HT_FOLIO.FIRST_NAME,HT_FOLIO.LAST_NAME FROM HT_FOLIO_GUEST INNER JOIN HT_FOLIO ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE " + this.GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "' ");
            }
            if (base.DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID ", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Replaces DM_GUEST with the guests of the folio named by the header's PR_KEY_LINK.
        /// Because of the RIGHT OUTER JOINs, a folio with no guests still returns one row, with
        /// null guest columns. Nothing happens when there is no header row.
        /// </summary>
        public void ReLoadGuest()
        {
            if (this.mHt_Laundary.DataTable.Rows.Count > 0)
            {
                if (base.DataSet.Tables.IndexOf("DM_GUEST") >= 0)
                {
                    base.DataSet.Tables["DM_GUEST"].Clear();
                }
                string guestSql = "select DM_GUEST.GUEST_ID,DM_GUEST.GUEST_FIRST_NAME + ',' + DM_GUEST.GUEST_LAST_NAME AS GUEST_NAME,DM_GUEST.GUEST_TITLE from DM_GUEST RIGHT OUTER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID RIGHT OUTER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY where HT_FOLIO.PR_KEY = " + base.GARRERIAMain.BuildParameterName("PR_KEY_FOLIO");
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(guestSql);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "PR_KEY_FOLIO", DbType.Guid, this.mHt_Laundary.DataTable.Rows[0]["PR_KEY_LINK"]);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, "DM_GUEST");
            }
        }

        /// <summary>
        /// Reloads every lookup unconditionally, unlike LoadDm, which skips tables that are already
        /// present.
        /// </summary>
        public override void RefreshDm()
        {
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "1=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_EXCHANGE_RATE", "CURRENCY_ID,EXCHANGE_RATE,VALID_DATE", "1=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + base.TranId + "' and ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_NAME,PR_DETAIL_ID", "1=1", "SELECT HT_FOLIO.PR_KEY,HT_FOLIO.ROOM_ID,HT_FOLIO.PR_DETAIL_ID,DM_ROOM.ROOM_NAME FROM HT_FOLIO INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE " + this.GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'");
            base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "DM_GUEST", "GUEST_ID,ROOM_ID,LAST_NAME,FIRST_NAME", "1=0", "SELECT HT_FOLIO_GUEST.GUEST_ID,HT_FOLIO.ROOM_ID,HT_FOLIO.FIRST_NAME,HT_FOLIO.LAST_NAME FROM HT_FOLIO_GUEST INNER JOIN HT_FOLIO ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE " + this.GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "' ");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID ", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
        }

        /// <summary>
        /// Derives SYS_TRAN_CALCULATION_ORIG from SYS_TRAN_CALCULATION. Targets and references to
        /// the five amount and price fields are redirected to their _ORIG columns, so formula
        /// chains compute in the original currency and ColumnValueChanged(DataRow) derives the
        /// main-currency values afterwards.
        /// </summary>
        private void RefreshSysCalulation()
        {
            if (base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"] != null)
            {
                base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
                // The old copy is removed first because DataSet.Tables.Add throws when a table of
                // the same name exists.
                base.DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            }
            DataTable table = base.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            table.TableName = "SYS_TRAN_CALCULATION_ORIG";
            base.DataSet.Tables.Add(table);
            foreach (DataRow row in base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // The checks are not exclusive, but a renamed id such as UNIT_PRICE_ORIG matches
                // none of the later names, so each row is renamed at most once.
                if (row["field_id"].ToString().Trim() == "UNIT_PRICE")
                {
                    row["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "AMOUNT")
                {
                    row["field_id"] = "AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    row["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    row["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    row["field_id"] = "TOTAL_AMOUNT_ORIG";
                }
                // The surrounding dots keep the replacements apart: ".AMOUNT." does not match
                // inside ".VAT_TAX_AMOUNT." or inside an already rewritten ".AMOUNT_ORIG.". So
                // ".QUANTITY.*.UNIT_PRICE." becomes ".QUANTITY.*.UNIT_PRICE_ORIG." and nothing
                // else.
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                // Accepting the changes leaves the rewritten rows Unchanged, and
                // DataViewRowState.CurrentRows in ColumnValueChanged still includes them.
                row.AcceptChanges();
            }
        }

        public override void RegisterDefaultValues()
        {
            base.DefaultHashTable.Clear();
            // Depends on DM_VAT_TAX being loaded, which the constructor ensures by calling LoadDm
            // first.
            base.DefaultHashTable.Add("VAT_TAX_ID", new GARRERIALookUp(base.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_ID", "VAT_TAX_ID"));
        }

        protected override void InsertDefaultConfigs()
        {
            // Inserts the configuration defaults for this transaction: automatic numbering off and
            // duplicate numbers not allowed.
            base.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", false);
            base.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
        }

        /// <summary>
        /// Rounds values written to main-currency fields: amounts to DECIMAL_AMOUNT places,
        /// quantity to DECIMAL_QTY and unit price to DECIMAL_PRICE. With DECIMAL_AMOUNT = 2, 12.345
        /// is passed to Functions.Round with 2. Every other field, including the _ORIG targets of
        /// the formula chain, is stored unrounded. The value must be a boxed decimal for the
        /// rounded fields, or the cast throws.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "TOTAL_AMOUNT":
                case "AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                    row[fieldname] = Functions.Round((decimal) value, (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;

                case "QUANTITY":
                    row[fieldname] = Functions.Round((decimal) value, (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;

                case "UNIT_PRICE":
                    row[fieldname] = Functions.Round((decimal) value, (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;

                default:
                    row[fieldname] = value;
                    break;
            }
        }

        public override void SetRole()
        {
            // Registers the rights function "TRAN_" + TranId under "HOTEL", and role checks for
            // this screen use it.
            base.GARRERIAFunction = new GARRERIAFunction("TRAN_" + base.TranId, "HOTEL", true, true, true, true, false);
        }

        public override void UpdateData()
        {
            // Saves through the server only when a Pfs connection exists, is ready and this
            // instance is not itself running at Pfs; otherwise the base update writes directly.
            if (((base.GARRERIAMain.Pfs != null) && base.GARRERIAMain.Pfs.Ready) && !base.GARRERIAMain.AtPfs)
            {
                base.UpdateDataServer();
            }
            else
            {
                base.UpdateData();
            }
        }

        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);
            // Logging runs after the base work and inside the same DbTransaction as the save.
            this.DoLogging();
        }

        /// <summary>
        /// Looks up the sale price through a chain: the header's PR_KEY_LINK finds the folio in
        /// DM_PR_KEY_LINK, its PR_DETAIL_ID finds the partner in DM_PR_DETAIL, and that partner
        /// gives PRICE_LEVEL_ID. A missing link leaves the partner or level empty. The header's
        /// currency and TRAN_DATE are passed on as well, and TRAN_DATE must be a DateTime or the
        /// cast throws.
        /// </summary>
        public decimal GetSalePrice(string itemid)
        {
            if (this.mHt_Laundary.IsValidRow(0))
            {
                DateTime tranDate = (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string prDetailId = string.Empty;
                DataRow row = base.DataSet.Tables["DM_PR_KEY_LINK"].Rows.Find(base.ObjectList[0].DataTable.Rows[0]["PR_KEY_LINK"]);
                if (row != null)
                {
                    prDetailId = row["PR_DETAIL_ID"].ToString();
                }
                row = base.DataSet.Tables["DM_PR_DETAIL"].Rows.Find(prDetailId);
                string priceLevelId = string.Empty;
                if (row != null)
                {
                    priceLevelId = row["PRICE_LEVEL_ID"].ToString();
                }
                if (this.salepricediscount == null)
                {
                    this.salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }
                return this.salepricediscount.GetSalePrice(base.DataSet.Tables["DM_ORGANIZATION"], prDetailId, itemid, string.Empty, priceLevelId, base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), tranDate);
            }
            // Returned when header row 0 is not valid, before any lookup is tried.
            return 0M;
        }
    }
}
