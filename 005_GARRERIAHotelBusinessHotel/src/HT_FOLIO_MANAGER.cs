/*
 * Keeps a hotel folio, made of a header, billing lines and payment lines, in one shared DataSet,
 * and saves it as a single transaction. The constructor loads lookup tables, then builds the three
 * objects on that DataSet. ObjectList holds them in this order, and later code reads them by
 * index: 0 is the header, 1 is billing. Billing rows keep amounts in their original currency in
 * *_ORIG columns. The ColumnValueChanged overloads rerun formulas from SYS_TRAN_CALCULATION_ORIG
 * and convert the results into the main currency. On save, EndEdit prunes payments, and UpdateData
 * either defers to the base class (Folio) or runs its own numbered transaction (Billing).
 */
#region Using Directives

using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Hotel;
#endregion

namespace GARRERIA.HotelBusiness.Hotel
{
	#region Class Ht_Folio_Manager
    /// <summary>
    /// Coordinates the header, billing and payment objects. It adds two things to the base manager:
    /// organization checks on the header's first row, and a separate save path used when the
    /// manager works in Billing mode.
    /// </summary>
    public class Ht_Folio_Manager : ManagerBase
    {
        #region Constructors
        /// <summary>
        /// Header object, ObjectList[0]. Its first row is the one read by the organization checks,
        /// the transaction-number logic, logging and the price loading.
        /// </summary>
        public Ht_Folio mHt_Folio;
        /// <summary>
        /// Billing lines, ObjectList[1]. Its rows carry both the *_ORIG amounts and the converted
        /// amounts, plus the SPLIT_NO_ID that payments are matched against in EndEdit.
        /// </summary>
        public Ht_Folio_Billing mHt_Folio_Billing;
        /// <summary>
        /// Payment lines, ObjectList[2]. EndEdit deletes any payment whose SPLIT_NO_ID no longer
        /// appears on a live billing row.
        /// </summary>
        public Ht_Folio_Payment mHt_Folio_Payment;

        /// <summary>
        /// Selects how UpdateData saves and whether LoadRecordWithPrkey also loads HT_FOLIO_PRICE.
        /// Folio defers to the base save, Billing uses the custom transaction, and for any other
        /// value UpdateData saves nothing.
        /// </summary>
        HotelEnum.FolioManagerUseIn mUseIn;
        /// <summary>
        /// When true, CheckBusinessRules lets a header with active rows be saved with no billing
        /// rows. It is set through AllowDetailEmpty.
        /// </summary>
        bool mAllowDetailEmpty;
        public Ht_Folio_Manager(GARRERIAMain ftsmain, string tran_id, HotelEnum.FolioManagerUseIn usein)
            : base(ftsmain, tran_id)
        {
            mUseIn = usein;
            this.IsOrganizationFilter = true;
            // LoadDm runs before the objects are created, so the shared DataSet already holds the
            // lookup tables and SYS_TRAN_CALCULATION_ORIG when they are built on it.
            this.LoadDm();

            // All three objects share this.DataSet, so DataSet.GetChanges in UpdateData sees
            // header, billing and payment changes together.
            mHt_Folio = new Ht_Folio(ftsmain, this.DataSet, HotelEnum.FolioUseIn.Folio);
            mHt_Folio_Billing = new Ht_Folio_Billing(ftsmain, this.DataSet, HotelEnum.HtFolioBillingUseIn.Bill);
            mHt_Folio_Payment = new Ht_Folio_Payment(ftsmain, this.DataSet);
            
            // The order of these Add calls fixes the indexes used elsewhere: CheckBusinessRules
            // reads ObjectList[0] and [1], and UpdateData treats ObjectList[0] as the header.
            this.ObjectList.Add(mHt_Folio);
            this.ObjectList.Add(mHt_Folio_Billing);
            this.ObjectList.Add(mHt_Folio_Payment);

            // Column names the base manager uses for date, number and id. UpdateData reads
            // TranNoField when it swaps in a temporary number.
            this.TranDateField = "TRAN_DATE";
            this.TranNoField = "TRAN_NO";
            this.TranIdField = "TRAN_ID";

            this.RegisterDefaultValues();
        }
        #endregion Constructors
        #region Override methods
        /// <summary>
        /// Runs three checks in order. First the empty-detail check, then each object's own rules,
        /// then the organization check on the header's first row. Any failure throws a
        /// GARRERIAException with a message key.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Example: the header has 1 active row, billing has 0 and AllowDetailEmpty is false,
            // so MSG_EMPTY_DETAIL is thrown before any per-object rule runs.
            if (this.ObjectList[0].GetActiveRow() > 0 && this.ObjectList[1].GetActiveRow() == 0 && !this.mAllowDetailEmpty)
                throw new GARRERIAException("MSG_EMPTY_DETAIL");

            foreach (ObjectBase obj in ObjectList)
            {
                obj.CheckBusinessRules();
            }

            // The organization check applies only while the organization filter is on and the user
            // may not create records for other organizations. It inspects only the header's first
            // row.
            if (this.IsOrganizationFilter && !this.AllowCreateOtherOrg)
            {
                ObjectBase obj = this.ObjectList[0];
                if (obj.IsValidRow(0))
                {
                    // For a new row only the chosen organization is checked. It must be the user's
                    // own organization or one that Dm_Organization.IsDependentChild accepts
                    // relative to it.
                    if (obj.DataTable.Rows[0].RowState == DataRowState.Added) //Row them moi
                    {
                        string newOrgID = obj.GetValue("ORGANIZATION_ID").ToString();

                        if (newOrgID != GARRERIAMain.UserInfo.OrganizationID &&
                            !Dm_Organization.IsDependentChild(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), newOrgID, GARRERIAMain.UserInfo.OrganizationID))
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                    }
                    else
                    {
                        // For an edited row both the current and the original ORGANIZATION_ID must
                        // pass. This stops a folio from being moved into, or out of, an
                        // organization outside the user's scope.
                        string newOrgID = obj.GetValue("ORGANIZATION_ID").ToString();
                        string oldOrgID = obj.DataTable.Rows[0]["ORGANIZATION_ID", DataRowVersion.Original].ToString();

                        if ((newOrgID != GARRERIAMain.UserInfo.OrganizationID &&
                            !Dm_Organization.IsDependentChild(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), newOrgID, GARRERIAMain.UserInfo.OrganizationID)) ||
                            (oldOrgID != GARRERIAMain.UserInfo.OrganizationID &&
                            !Dm_Organization.IsDependentChild(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), oldOrgID, GARRERIAMain.UserInfo.OrganizationID)))
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                    }
                }
                else if(obj.DataTable.Rows.Count > 0 && obj.DataTable.Rows[0].RowState == DataRowState.Deleted) //Xoa
                {
                    // A deleted row has no current version to read, so only the Original version
                    // of ORGANIZATION_ID is checked.
                    string oldOrgID = obj.DataTable.Rows[0]["ORGANIZATION_ID", DataRowVersion.Original].ToString();

                    if (oldOrgID != GARRERIAMain.UserInfo.OrganizationID &&
                        !Dm_Organization.IsDependentChild(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), oldOrgID, GARRERIAMain.UserInfo.OrganizationID))
                        throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");

                }
            }
        }

        /// <summary>
        /// AUTO_TRAN_NO defaults to false. UpdateData reads it to decide whether a placeholder
        /// number is swapped for a temporary one before saving.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", false);
        }

        /// <summary>
        /// Each table is loaded only when it is not already in the DataSet, so repeated calls reuse
        /// what is there. RefreshDm is the method that reloads unconditionally.
        /// </summary>
        public override void LoadDm()
        {
            //kiem tra neu chua co trong Bo nho thi moi load
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");

            if (this.DataSet.Tables.IndexOf("DM_GUEST") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_GUEST", "GUEST_ID,GUEST_FIRST_NAME,GUEST_LAST_NAME", "1=1");

            if (this.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");

            if (this.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");

            if (this.DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
            
            if (this.DataSet.Tables.IndexOf("DM_ROOM") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,PHONE_EXTENSION", "1=1");
           
            // DM_SERVICE and DM_PAYMENT_METHOD are loaded through LoadTableByFilter with no column
            // list, unlike the other lookups, which name their columns.
            if (this.DataSet.Tables.IndexOf("DM_SERVICE") < 0)
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_SERVICE", "1=1");

            if (this.DataSet.Tables.IndexOf("SEC_USER") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SEC_USER", "USER_ID,USER_NAME", "1=1");

            if (this.DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_PAYMENT_METHOD", "1=1");

            //Load FOLIO_IN_HOUSE
            if (this.DataSet.Tables.IndexOf("FOLIO_IN_HOUSE") < 0)
            {
                // FOLIO_IN_HOUSE holds the folios in the user's organization filter whose STATUS
                // equals the CHECKIN enum name, with their room, class, departure date and booking
                // detail key.
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,ROOM_ID,ROOM_CLASS_ID,DEPART_DATE,PR_KEY_BOOKING_DETAIL from HT_FOLIO where " + GetOrganizationFilter() + " AND STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'"), this.DataSet, "FOLIO_IN_HOUSE");
                // The primary key is set after loading so rows can be located by PR_KEY.
                this.DataSet.Tables["FOLIO_IN_HOUSE"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["FOLIO_IN_HOUSE"].Columns["PR_KEY"] };
            }
            
            if (this.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            
            if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Only the formulas for this manager's TranId with ACTIVE=1 are loaded.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");

                // The copy becomes a second formula set that targets the *_ORIG columns.
                // ColumnValueChanged(row, fieldName) evaluates this set, so recalculation happens
                // in the original currency.
                DataTable tbl = this.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                tbl.TableName = "SYS_TRAN_CALCULATION_ORIG";
                this.DataSet.Tables.Add(tbl);

                foreach (DataRow row in this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                {
                    // The comparison trims, but the whole value is replaced. For example, a
                    // FIELD_ID of "AMOUNT" becomes "AMOUNT_ORIG", and fields not listed here keep
                    // their id.
                    if (row["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
                        row["FIELD_ID"] = "UNIT_PRICE_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "AMOUNT")
                        row["FIELD_ID"] = "AMOUNT_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
                        row["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
                        row["FIELD_ID"] = "DISCOUNT_AMOUNT_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
                        row["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";


                    // Formulas write field names as dot-delimited tokens. For example,
                    // ".UNIT_PRICE.*.QUANTITY." becomes ".UNIT_PRICE_ORIG.*.QUANTITY.". Because of
                    // the leading dot, ".AMOUNT." cannot match inside ".VAT_TAX_AMOUNT.", where
                    // the preceding character is an underscore.
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");

                    // Keeps the rewritten rows Unchanged, so DataSet.GetChanges in UpdateData does
                    // not report edits to this in-memory table.
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Reloads every lookup table unconditionally, then rebuilds FOLIO_IN_HOUSE and the formula
        /// copy.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_GUEST", "GUEST_ID,GUEST_FIRST_NAME,GUEST_LAST_NAME", "1=1");
            
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
            
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,PHONE_EXTENSION", "1=1");
           
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_SERVICE", "1=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SEC_USER", "USER_ID,USER_NAME", "1=1");

            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_PAYMENT_METHOD", "1=1");

            //Load FOLIO_IN_HOUSE
            if (this.DataSet.Tables.IndexOf("FOLIO_IN_HOUSE") >= 0)
                this.DataSet.Tables["FOLIO_IN_HOUSE"].Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,ROOM_ID,ROOM_CLASS_ID,DEPART_DATE,PR_KEY_BOOKING_DETAIL from HT_FOLIO where " + this.GetOrganizationFilter() + " AND STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'"), this.DataSet, "FOLIO_IN_HOUSE");
            this.DataSet.Tables["FOLIO_IN_HOUSE"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["FOLIO_IN_HOUSE"].Columns["PR_KEY"] };

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");

            // Reloads the formulas and then rebuilds the ORIG copy with the same renaming as
            // LoadDm.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");

            // Relies on LoadDm, which the constructor calls, having already created
            // SYS_TRAN_CALCULATION_ORIG. The old copy is removed so a fresh copy can be added
            // under the same name.
            this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            this.DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            DataTable tbl = this.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            tbl.TableName = "SYS_TRAN_CALCULATION_ORIG";
            this.DataSet.Tables.Add(tbl);

            foreach (DataRow row in this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                if (row["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
                    row["FIELD_ID"] = "UNIT_PRICE_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "AMOUNT")
                    row["FIELD_ID"] = "AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
                    row["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
                    row["FIELD_ID"] = "DISCOUNT_AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
                    row["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";

                row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");


                row.AcceptChanges();
            }
        }
        /// <summary>
        /// Reloads only the in-house table, keyed by PR_KEY, without touching the other lookups. It
        /// selects PR_KEY, ROOM_ID, ROOM_CLASS_ID and DEPART_DATE.
        /// </summary>
        public void RefreshFolioInHouse()
        {
            if (this.DataSet.Tables.IndexOf("FOLIO_IN_HOUSE") >= 0)
                this.DataSet.Tables["FOLIO_IN_HOUSE"].Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,ROOM_ID,ROOM_CLASS_ID,DEPART_DATE from HT_FOLIO where " + this.GetOrganizationFilter() + " AND STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'"), this.DataSet, "FOLIO_IN_HOUSE");
            this.DataSet.Tables["FOLIO_IN_HOUSE"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["FOLIO_IN_HOUSE"].Columns["PR_KEY"] };
        }
        /// <summary>
        /// Recomputes the converted amounts of every non-deleted billing row from its *_ORIG
        /// columns. It does nothing when there is no header row.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (mHt_Folio.DataTable.Rows.Count == 0) return;

            foreach (DataRow row in mHt_Folio_Billing.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Rows in a currency other than the MAIN_CURRENCY system variable are
                    // converted with Functions.GetAmount and the row's own EXCHANGE_RATE.
                    // Main-currency rows copy the ORIG values directly and ignore the rate.
                    if ((string)row["CURRENCY_ID"] != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {
                        decimal exchange_rate = (decimal)row["EXCHANGE_RATE"];

                        // SetFieldValue rounds each result. UNIT_PRICE uses TPDGVND digits, and
                        // the amount fields use TPSTVND digits.
                        SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchange_rate));
                        SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchange_rate));
                    }
                    else
                    {
                        SetFieldValue(row, "UNIT_PRICE", row["UNIT_PRICE_ORIG"]);
                        SetFieldValue(row, "AMOUNT", row["AMOUNT_ORIG"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT", row["VAT_TAX_AMOUNT_ORIG"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT", row["DISCOUNT_AMOUNT_ORIG"]);
                        SetFieldValue(row, "TOTAL_AMOUNT", row["TOTAL_AMOUNT_ORIG"]);
                    }
                }
            }
        }

        /// <summary>
        /// Cascades one field change through the formulas. Every ORIG formula that mentions the
        /// field is evaluated, its result is stored, and then the method recurses for each field it
        /// just set. Example: changing QUANTITY recomputes a formula like AMOUNT_ORIG, and the
        /// recursion then reruns any formula that references AMOUNT_ORIG.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (mHt_Folio.DataTable.Rows.Count == 0) return;

            ArrayList fieldChangeds = new ArrayList();
            // The filter is built from the upper-cased, trimmed field name. Surrounding it with
            // dots means "QUANTITY" matches only the ".QUANTITY." token.
            foreach (DataRowView transRow in new DataView(this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows))
            {
                fieldChangeds.Add(transRow["FIELD_ID"].ToString().Trim());

                // The formula becomes a DataColumn expression: dots are removed, colons become
                // decimal points, and "SYSTEM.INT32" is restored to the type-name casing. For
                // example, ".AMOUNT_ORIG.*0:1" becomes "AMOUNT_ORIG*0.1". The column is added to
                // the billing table, so the row must belong to that table.
                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), transRow["FORMULA"].ToString().Replace(".", "").Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                this.mHt_Folio_Billing.DataTable.Columns.Add(col);

                // The target FIELD_IDs are the renamed *_ORIG names. These fall into
                // SetFieldValue's default branch and are stored unrounded.
                SetFieldValue(row, transRow["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);

                // Ends the edit before the temporary column is removed.
                row.EndEdit();

                // Removing the column frees the name CALCULATION for the next formula in the loop
                // and leaves the billing table's schema unchanged.
                this.mHt_Folio_Billing.DataTable.Columns.Remove(col);
            }

            // Recursion starts only after all formulas for this field have run, so each level is
            // complete before its dependents are evaluated.
            foreach (object fieldChanged in fieldChangeds)
            {
                ColumnValueChanged(row, fieldChanged.ToString());
            }
        }

        /// <summary>
        /// Converts a single billing row from its *_ORIG columns using that row's EXCHANGE_RATE.
        /// Unlike the all-rows overload, it also sets SERVICE_AMOUNT.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (mHt_Folio.DataTable.Rows.Count == 0) return;

            decimal exchange_rate = (decimal)row["EXCHANGE_RATE"];

            if ((string)row["CURRENCY_ID"] != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {

                    SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchange_rate));
                    SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchange_rate));
                    SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchange_rate));
                    SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchange_rate));
                    SetFieldValue(row, "SERVICE_AMOUNT", Functions.GetAmount(GARRERIAMain, row["SERVICE_AMOUNT_ORIG"], exchange_rate));
                    SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchange_rate));
                }
            }
            else
            {
                if (row.RowState != DataRowState.Deleted)
                {

                    SetFieldValue(row, "UNIT_PRICE", row["UNIT_PRICE_ORIG"]);
                    SetFieldValue(row, "AMOUNT", row["AMOUNT_ORIG"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT", row["VAT_TAX_AMOUNT_ORIG"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT", row["DISCOUNT_AMOUNT_ORIG"]);
                    SetFieldValue(row, "SERVICE_AMOUNT", row["SERVICE_AMOUNT_ORIG"]);
                    SetFieldValue(row, "TOTAL_AMOUNT", row["TOTAL_AMOUNT_ORIG"]);
                }
            }


        }

        /// <summary>
        /// Rounds by field. DISCOUNT, VAT_TAX, TOTAL and AMOUNT use TPSTVND digits, UNIT_PRICE uses
        /// TPDGVND, and QUANTITY uses the DECIMAL_QTY system variable. Every other field, including
        /// SERVICE_AMOUNT and the *_ORIG columns, is stored as given. The rounded cases cast value
        /// to decimal.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "DISCOUNT_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "TOTAL_AMOUNT":
                case "AMOUNT":
                    row[fieldname] = Functions.Round((decimal)value, this.GARRERIAMain.TPSTVND);
                    break;
                case "QUANTITY":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                case "UNIT_PRICE":
                    row[fieldname] = Functions.Round((decimal)value, this.GARRERIAMain.TPDGVND);
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Deletes payments that point to a split with no remaining billing line, then runs the
        /// base EndEdit. Example: live billing rows use splits 1 and 2, so a payment on split 3 is
        /// deleted.
        /// </summary>
        public override void EndEdit()
        {
            // Keyed by SPLIT_NO_ID. When several rows share a split, the first row's SPLIT_NO_NAME
            // is kept, and only the keys are used afterward.
            Hashtable splitNo = new Hashtable();

            foreach (DataRow row in mHt_Folio_Billing.DataTable.Rows)
            {
                if(row.RowState != DataRowState.Deleted)
                    if (!splitNo.ContainsKey(row["SPLIT_NO_ID"]))
                        splitNo.Add(row["SPLIT_NO_ID"], row["SPLIT_NO_NAME"]);
            }

            // Rows are collected first and deleted afterward because deleting an Added row removes
            // it from Rows, which would change the collection during the foreach.
            List<DataRow> delRows = new List<DataRow>();
            foreach (DataRow row in mHt_Folio_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    if (!splitNo.ContainsKey(row["SPLIT_NO_ID"]))
                        delRows.Add(row);                    
            }

            foreach (DataRow row in delRows)
            {
                row.Delete();
            }


            base.EndEdit();
        }

        /// <summary>
        /// Passes straight through to the billing object's split id.
        /// </summary>
        public short Split_No_Id
        {
            get { return mHt_Folio_Billing.Split_No_Id; }
            set { mHt_Folio_Billing.Split_No_Id = value; }
        }

        /// <summary>
        /// Write-only pass-through to the billing object's Comments.
        /// </summary>
        public string Comments
        {
            set { mHt_Folio_Billing.Comments = value; }
        }
        /// <summary>
        /// Pass-through to the billing object's IsGetTranNo flag. UpdateData resets it to false in
        /// its finally block.
        /// </summary>
        public bool IsGetTranNoBilling
        {
            get { return mHt_Folio_Billing.IsGetTranNo; }
            set { mHt_Folio_Billing.IsGetTranNo = value; }
        }
        #region Properties
        public Ht_Folio Ht_Folio
        {
            get { return mHt_Folio; }
        }

        public Ht_Folio_Billing Ht_Folio_Billing
        {
            get { return mHt_Folio_Billing; }
        }

        public Ht_Folio_Payment Ht_Folio_Payment
        {
            get { return mHt_Folio_Payment; }
        }
        #endregion

        /// <summary>
        /// In Billing mode the save steps run in order: permission check, lock check, EndEdit,
        /// removal of empty rows, business rules, and then a transaction that writes every object.
        /// The header's transaction number may be swapped for a temporary value during the
        /// transaction and is restored if the save fails.
        /// </summary>
        public override void UpdateData()
        {
            //neu su dung cho Folio
            if (mUseIn == HotelEnum.FolioManagerUseIn.Folio)
            {
                base.UpdateData();
                return;
            }

            //neu su dung cho Billing
            if (mUseIn == HotelEnum.FolioManagerUseIn.Billing)
            {
                string strOldTranNoBilling = string.Empty;
                string strOldTranNoTmp = string.Empty;
                DbTransaction tran = null;
                try
                {
                    //checking permission
                    if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION")))
                    {
                        if (ObjectList[0].DataTable.Rows.Count > 0)
                        {
                            if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, GetOrganizationID());
                            else if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, GetOrganizationID());
                            else
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, GetOrganizationID());
                        }
                    }
                    else
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, GetOrganizationID());
                    }

                    // EndEdit and RemoveEmptyRows run before CheckBusinessRules, so orphaned
                    // payments and empty rows are not validated.
                    this.CheckLock();

                    //remove empty row
                    EndEdit();
                    RemoveEmptyRows();

                    //check business rule
                    CheckBusinessRules();

                    //udpating data
                    DataSet chgDataSet = DataSet.GetChanges();
                    // When nothing has changed, no connection work is done and the method returns
                    // after the finally block.
                    if (chgDataSet != null)
                    {
                        #region Using Transaction
                        using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // Offline, a transaction is opened on this connection and passed as
                            // tran. Online, DbMain holds the transaction itself and tran stays
                            // null.
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                            {
                                connection.Open();
                                tran = connection.BeginTransaction();
                            }
                            else
                                GARRERIAMain.DbMain.BeginTransactionOnline();

                            // With AUTO_TRAN_NO on, a live header whose number equals
                            // DF_EMPTY_TRANS_NO gets a temporary number. The placeholder is
                            // remembered so the failure paths can put it back, and GetTranNo sets
                            // the final number after the writes.
                            if (Convert.ToBoolean(GetConfigValue("AUTO_TRAN_NO")) && TranNoField.Length > 0 && ObjectList[0].DataTable.Rows.Count > 0 && ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                            {
                                strOldTranNoBilling = ObjectList[0].DataTable.Rows[0][TranNoField].ToString();
                                if (strOldTranNoBilling == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                    ObjectList[0].DataTable.Rows[0][TranNoField] = GetTranNoTemp(tran);
                            }

                            // Lets the billing object assign its own numbers inside the same
                            // transaction.
                            mHt_Folio_Billing.SetTranNo(tran);

                            // Returns the previous value that RestoreOtherTranNo needs if the save
                            // is abandoned.
                            strOldTranNoTmp = UpdateOtherTranNo(tran);

                            // Changes are taken again because the numbering steps above modified
                            // rows.
                            chgDataSet = DataSet.GetChanges();
                            if (chgDataSet != null)
                            {
                                //udpate data of ALL tables of object
                                foreach (ObjectBase obj in ObjectList)
                                {
                                    // Each object writes its own tables from the change set within
                                    // the same transaction.
                                    obj.UpdateData(chgDataSet, tran);
                                }

                                //update others
                                UpdateOtherData(tran);

                                //Cap nhat chinh thuc so chungtu
                                if (strOldTranNoBilling == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                    GetTranNo(tran);

                                // Commit happens only after every object, UpdateOtherData (which
                                // also logs) and the final numbering have succeeded.
                                if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                                    tran.Commit();
                                else
                                    GARRERIAMain.DbMain.CommitTransactionOnline();

                                // Accepting after the commit marks the in-memory rows as saved.
                                chgDataSet.AcceptChanges();
                                AcceptChanges();
                            }
                            else
                            {
                                // The second change check found nothing, so the placeholder and
                                // other numbers are restored and the open transaction is rolled
                                // back.
                                if (strOldTranNoBilling == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                                    ObjectList[0].DataTable.Rows[0][TranNoField] = strOldTranNoBilling;
                                RestoreOtherTranNo(strOldTranNoTmp);


                                try
                                {
                                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                                        tran.Rollback();
                                    else
                                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                                }
                                catch (Exception)
                                { }
                            }
                        }
                        #endregion

                    }
                }
                catch (GARRERIAException)
                {
                    // A GARRERIAException restores the numbers, rolls back and is rethrown
                    // unchanged. Errors raised by the rollback itself are swallowed so the
                    // original exception is the one reported.
                    if (strOldTranNoBilling == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        ObjectList[0].DataTable.Rows[0][TranNoField] = strOldTranNoBilling;
                    RestoreOtherTranNo(strOldTranNoTmp);

                    try
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                            tran.Rollback();
                        else
                            GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                    catch (Exception)
                    { }

                    throw;
                }
                catch (Exception ex)
                {
                    // Any other exception gets the same restore and rollback and is then wrapped
                    // in a GARRERIAException.
                    if (strOldTranNoBilling == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        ObjectList[0].DataTable.Rows[0][TranNoField] = strOldTranNoBilling;
                    RestoreOtherTranNo(strOldTranNoTmp);
                    try
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                            tran.Rollback();
                        else
                            GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                    catch (Exception)
                    {
                    }
                    throw new GARRERIAException(ex);
                }
                finally
                {
                    // Runs on every exit from the Billing path, so the next save starts with
                    // billing numbering off unless it is set again.
                    mHt_Folio_Billing.IsGetTranNo = false;
                }
            }
        }

        #region Logging
        /// <summary>
        /// Logs only the header's first row, as "TRAN_ID,TRAN_DATE,TRAN_NO". A row that IsValidRow
        /// rejects is logged as a delete using its Original values.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
                return;

            if (this.mHt_Folio.DataTable.Rows.Count > 0)
            {
                DataRow logRow = this.mHt_Folio.DataTable.Rows[0];
                if (mHt_Folio.IsValidRow(logRow))
                {
                    if (logRow.RowState == DataRowState.Added)
                        Logging.Log(GARRERIAMain, ActionType.ADD, logRow["TRAN_ID"].ToString() + "," + logRow["TRAN_DATE"] + "," + logRow["TRAN_NO"]);
                    else
                        Logging.Log(GARRERIAMain, ActionType.EDIT, logRow["TRAN_ID"].ToString() + "," + logRow["TRAN_DATE"] + "," + logRow["TRAN_NO"]);
                }
                else
                    Logging.Log(GARRERIAMain, ActionType.DELETE, logRow["TRAN_ID", DataRowVersion.Original].ToString() + "," + logRow["TRAN_DATE", DataRowVersion.Original] + "," + logRow["TRAN_NO", DataRowVersion.Original]);
            }
        }

        /// <summary>
        /// Runs inside the open transaction after the objects have written their data, so a logging
        /// failure rolls the save back.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);

            DoLogging();
        }
        #endregion Logging

        #region Others
        /// <summary>
        /// Sets the security function id "HT_BILLING" in module "HOTEL". The save path reads
        /// GARRERIAFunction when it calls CheckSecurity.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = new GARRERIAFunction("HT_BILLING", "HOTEL", true, true, true, true, false);
        }
        #endregion

        public bool AllowDetailEmpty
        {
            get { return this.mAllowDetailEmpty; }
            set { this.mAllowDetailEmpty = value; }
        }

        /// <summary>
        /// Copies FR_KEY into FR_KEY_ORIG as soon as the detail is created, then ends the edit so
        /// the copy is committed to the row.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);
            //Colum  FR_KEY_ORIG: this column use for restore Primary key of detail
            row["FR_KEY_ORIG"] = row["FR_KEY"];
            row.EndEdit();

            return row;
        }

        /// <summary>
        /// After the base load, in Billing mode with a valid header, this reloads HT_FOLIO_PRICE
        /// filtered by the organization. It matches prices on the folio's own PR_KEY when
        /// PR_KEY_BOOKING_DETAIL is Guid.Empty, and on the booking detail key otherwise.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            base.LoadRecordWithPrkey(key);

            //neu su dung cho Billing
            if (mUseIn == HotelEnum.FolioManagerUseIn.Billing && mHt_Folio.IsValidRow(0))
            {
                // Cleared so prices from a previously loaded record do not remain beside the new
                // ones.
                if (this.DataSet.Tables.IndexOf("HT_FOLIO_PRICE") >= 0)
                    this.DataSet.Tables["HT_FOLIO_PRICE"].Clear();

                string strSql = "select * from HT_FOLIO_PRICE ";
                DbCommand cmd = null;

                if ((Guid)mHt_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                {
                    // The key is passed as a Guid parameter, and the organization filter is
                    // appended to the WHERE clause.
                    strSql += " where PR_KEY_HT_FOLIO = " + GARRERIAMain.BuildParameterName("PR_KEY_HT_FOLIO") + " AND " + this.GetOrganizationFilter();
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, mHt_Folio.DataTable.Rows[0]["PR_KEY"]);
                }
                else
                {
                    strSql += " where PR_KEY_BOOKING_DETAIL = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING_DETAIL") + " AND " + this.GetOrganizationFilter();
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_BOOKING_DETAIL", DbType.Guid, mHt_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"]);
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "HT_FOLIO_PRICE"); 
            }
        }
    }
    #endregion Class Ht_Folio_Manager
}
