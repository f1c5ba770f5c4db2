/*
 * Duplicates one transaction definition under a new code the user types into this dialog. The
 * constructor shows the source ItemTranId. OK validates the new code and name, checks that the
 * code is not yet used, then copies the matching rows of the TRANS_* and VOUCH_* tables in memory,
 * putting in the new code and fresh UUID keys. It writes all of them in one transaction, local in
 * OFFLINE mode and through the online calls otherwise, then sets caption resources and, for four
 * VOUCH_MAP SK values, calls CopyAttachment to repeat the TRANS_* copy under a group key.
 * NewTranId hands the copied map entry back to the caller.
 */
using CastHelpers;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
    public partial class FrmCopyTran : FrmBaseForm
    {
        /// <summary>
        /// Source transaction whose rows are copied; set only by the two-argument constructor and
        /// read throughout btnOK_Click for both its bare code (TranId) and its OutputForm prefix.
        /// </summary>
        ItemTranId tranId;
        /// <summary>
        /// Result built from the copied VOUCH_MAP row; written only in btnOK_Click and exposed
        /// through NewTranId.
        /// </summary>
        ItemTranId newTranId;

        /// <summary>
        /// Builds the controls only and leaves tranId null; btnOK_Click reads tranId.OutputForm and
        /// tranId.TranId, so a copy can only run on a form built with the other constructor.
        /// </summary>
        public FrmCopyTran()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the main application object, which the base form keeps as GARRERIAMain and which
        /// every database, table and resource call below goes through, plus the transaction to
        /// copy.
        /// </summary>
        public FrmCopyTran(GARRERIAMain garreriaMain, ItemTranId tranId)
            : base(garreriaMain, true)
        {
            this.tranId = tranId;
            // Must run before the text boxes are touched below, since InitializeComponent is what
            // creates them.
            InitializeComponent();

            // Fills the source code and name read-outs from the ItemTranId passed in; the copy
            // itself reads tranId, not these boxes.
            garreriaTextCtrlTranId.Textbox.Text = this.tranId.TranId;
            garreriaTextCtrlTranName.Textbox.Text = this.tranId.TranName;
            garreriaTextCtrlTranId.Textbox.Enabled = true;
            garreriaTextCtrlTranName.Textbox.Enabled = true;

            // Starts both new-value boxes as empty strings rather than null, so the (string) casts
            // and Trim calls in btnOK_Click work even before the user types.
            garreriaTextCtrlNewTranId.Textbox.EditValue = string.Empty;
            garreriaTextCtrlNewTranName.Textbox.EditValue = string.Empty;

            garreriaTextCtrlNewTranId.SetCase(true);
        }

        /// <summary>
        /// Null until OK succeeds and the copied transaction has a VOUCH_MAP row.
        /// </summary>
        public ItemTranId NewTranId
        {
            get
            {
                return newTranId;
            }
        }

        /// <summary>
        /// Runs the whole copy: validate input, check uniqueness, stage copied rows in memory,
        /// write them in one transaction, then update resources and attachments. On any exception
        /// the error goes to ExceptionManager and DialogResult is left unchanged; only a run that
        /// reaches the end sets it to OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stays null unless the database is in OFFLINE mode, where a local DbTransaction is
            // opened; the catch blocks below rely on this variable for rollback.
            DbTransaction trans = null;

            try
            {
                // Whitespace-only input counts as empty because each value is trimmed before the
                // comparison; either empty field aborts before any database access.
                if (((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim() == string.Empty
                    || ((string)garreriaTextCtrlNewTranName.Textbox.EditValue).Trim() == string.Empty)
                {
                    throw new GARRERIAException("Valus cannot be null");
                }

                // Case-insensitive match on the upper-cased, trimmed code, with quotes doubled.
                // The check counts TRANS_INFO, VOUCH_MAP and TRANS_INPUT, so a code already used in
                // any of them fails this check.
                string strSql = "SELECT COUNT(*) FROM TRANS_INFO WHERE TRANS_INFO.TRAN_ID = '"
                    + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper().Replace("'", "''") + "'";
                object val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(strSql));
                // Starts the running total of existing uses of the new code; the two counts below
                // are added to it.
                int usedCount = Convert.ToInt32(val);
                // Normalised new code, e.g. input " ab " becomes "AB"; the VOUCH_MAP check is
                // bound to this value as a parameter.
                string newCode = ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                DbCommand usedCommand = GARRERIAMain.DbMain.GetSqlStringCommand(
                    "SELECT COUNT(*) FROM VOUCH_MAP WHERE VOUCH_MAP.TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID"));
                GARRERIAMain.DbMain.AddInParameter(usedCommand, "TRAN_ID", DbType.String, newCode);
                usedCount += Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(usedCommand));
                usedCommand = GARRERIAMain.DbMain.GetSqlStringCommand(
                    "SELECT COUNT(*) FROM TRANS_INPUT WHERE TRANS_INPUT.TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID"));
                // TRANS_INPUT keys rows by the compound "OUTPUTFORM.CODE", so with OutputForm
                // "frm1" and new code "ab" the value checked is "FRM1.AB".
                GARRERIAMain.DbMain.AddInParameter(usedCommand, "TRAN_ID", DbType.String, tranId.OutputForm.Trim().ToUpper() + "." + newCode);
                usedCount += Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(usedCommand));
                // Any non-zero total, from any of the three tables, stops the copy before anything
                // is loaded or written.
                if (usedCount > 0)
                {
                    throw new GARRERIAException("Cannot create new transaction name because the tranId had exist in system.");
                }

                // Loads the TRANS_INPUT table with the "ALL" filter; copies are appended to this
                // table, and it is what UpdateTable later writes.
                DataTable dtTransInput = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_INPUT", "ALL");
                // Selects the source rows by the compound key, e.g. "TRAN_ID = 'FRM1.OLD'", with
                // quotes in either part doubled by EscapeFilterValue.
                DataTable dtTransInputSk = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_INPUT",
                    string.Concat(new string[] {
                        "TRAN_ID = '", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper())
                        , ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "'"}));
                // Each source row yields one new row; with no source rows nothing is added and the
                // later insert for this table has no new rows to write.
                foreach (DataRow row in dtTransInputSk.Rows)
                {
                    DataRow newRow = dtTransInput.NewRow();
                    // Clones the source values as an object array and assigns them to the new row,
                    // so every column starts equal to the source row and only the overrides below
                    // differ.
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    // New compound key, e.g. OutputForm "frm1" and typed " ab " give "FRM1.AB";
                    // TRANS_INPUT copies get no new UUID, only this key change.
                    newRow["TRAN_ID"] = tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow.EndEdit();
                    // Adding the row to the loaded table marks it as an added row, which is what
                    // the insert command built later writes out.
                    dtTransInput.Rows.Add(newRow);
                }

                DataTable dtTransProcess = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_PROCESS", "ALL");
                DataTable dtTransProcessSk = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_PROCESS",
                    string.Concat(new string[] {
                        "TRAN_ID = '", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper())
                        , ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "'"}));
                foreach (DataRow row in dtTransProcessSk.Rows)
                {
                    DataRow newRow = dtTransProcess.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    // A fresh key is drawn for every copied row from the named sequence, so three
                    // source rows consume three keys even if the write later fails.
                    newRow["UUID"] = DecimalLookup.GetNewKey("TRANS_PROCESS_SEQ", GARRERIAMain);
                    newRow["TRAN_ID"] = tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow.EndEdit();
                    dtTransProcess.Rows.Add(newRow);
                }

                // TRANS_HEAD is copied the same way as TRANS_PROCESS: compound key filter, new
                // UUID per row, compound new TRAN_ID.
                DataTable dtTransHead = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_HEAD", "ALL");
                DataTable dtTransHeadSk = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_HEAD",
                    string.Concat(new string[] {
                        "TRAN_ID = '", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper())
                        , ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "'"}));
                foreach (DataRow row in dtTransHeadSk.Rows)
                {
                    DataRow newRow = dtTransHead.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["UUID"] = DecimalLookup.GetNewKey("TRANS_HEAD_SEQ", GARRERIAMain);
                    newRow["TRAN_ID"] = tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow.EndEdit();
                    dtTransHead.Rows.Add(newRow);
                }

                DataTable dtVouchMap = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_MAP", "ALL");
                // VOUCH_MAP, unlike the TRANS_* tables, stores the bare code, so the filter is
                // just "TRAN_ID = 'OLD'" without the OutputForm prefix.
                DataTable dtVouchMapSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_MAP",
                    "TRAN_ID = '" + EscapeFilterValue(tranId.TranId.Trim().ToUpper()) + "'");
                // Remains empty when the source has no VOUCH_MAP row, which makes the switch after
                // the commit match no case and skip attachment copying.
                string vouchMapSk = string.Empty;
                DataRow newMapRow = null;
                if (dtVouchMapSk.Rows.Count > 0)
                {
                    // Only the first matching row's SK is kept; it later selects which attachment
                    // group, if any, is copied.
                    vouchMapSk = dtVouchMapSk.Rows[0]["SK"].ToString();
                }
                foreach (DataRow row in dtVouchMapSk.Rows)
                {
                    DataRow newRow = dtVouchMap.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    // The copied map row gets the bare upper-cased code and the trimmed new name;
                    // OUTPUT_FORM, INPUT_FORM, MODULE_ID, TRAN_TYPE, SORT_ORDER and SK stay as in
                    // the source.
                    newRow["TRAN_ID"] = ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow["TRAN_NAME"] = ((string)garreriaTextCtrlNewTranName.Textbox.EditValue).Trim();
                    newRow.EndEdit();
                    dtVouchMap.Rows.Add(newRow);
                    newMapRow = newRow;
                    // Runs once per matching VOUCH_MAP row, each time with the same key
                    // "TRAN_NAME.CODE" and value, and before any table is written to the database.
                    GARRERIAMain.ResourceManager.UpdateResource("TRAN_NAME." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper(),
                        ((string)garreriaTextCtrlNewTranName.Textbox.EditValue).Trim());
                }
                // newTranId describes the last VOUCH_MAP row added above. It stays null when the
                // source had no VOUCH_MAP rows. The SORT_ORDER cast throws if that column is DBNull
                // or is not stored as an int.
                if (newMapRow != null)
                {
                    newTranId = new ItemTranId(
                        newMapRow["TRAN_ID"].ToString(),
                        newMapRow["TRAN_NAME"].ToString(),
                        newMapRow["OUTPUT_FORM"].ToString(),
                        newMapRow["INPUT_FORM"].ToString(),
                        newMapRow["MODULE_ID"].ToString(),
                        newMapRow["TRAN_TYPE"].ToString(),
                        (int)newMapRow["SORT_ORDER"]);
                }

                // VOUCH_HEAD, VOUCH_HEAD_MAST, VOUCH_DETAIL and VOUCH_PAYMENT all follow one
                // pattern: bare-code filter, bare new code in TRAN_ID, and a new UUID from that
                // table's own sequence.
                DataTable dtVouchHead = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_HEAD", "ALL");
                DataTable dtVouchHeadSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_HEAD",
                    "TRAN_ID = '" + EscapeFilterValue(tranId.TranId.Trim().ToUpper()) + "'");
                foreach (DataRow row in dtVouchHeadSk.Rows)
                {
                    DataRow newRow = dtVouchHead.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["TRAN_ID"] = ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_HEAD_SEQ", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchHead.Rows.Add(newRow);
                }

                DataTable dtVouchHeadMast = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_HEAD_MAST", "ALL");
                DataTable dtVouchHeadMastSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_HEAD_MAST",
                    "TRAN_ID = '" + EscapeFilterValue(tranId.TranId.Trim().ToUpper()) + "'");
                foreach (DataRow row in dtVouchHeadMastSk.Rows)
                {
                    DataRow newRow = dtVouchHeadMast.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["TRAN_ID"] = ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_HEAD_MAST_SEQ", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchHeadMast.Rows.Add(newRow);
                }

                DataTable dtVouchDetail = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_DETAIL", "ALL");
                DataTable dtVouchDetailSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_DETAIL",
                    "TRAN_ID = '" + EscapeFilterValue(tranId.TranId.Trim().ToUpper()) + "'");
                foreach (DataRow row in dtVouchDetailSk.Rows)
                {
                    DataRow newRow = dtVouchDetail.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["TRAN_ID"] = ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_DETAIL_SEQ", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchDetail.Rows.Add(newRow);
                }

                DataTable dtVouchPayment = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_PAYMENT", "ALL");
                DataTable dtVouchPaymentSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_PAYMENT",
                    "TRAN_ID = '" + EscapeFilterValue(tranId.TranId.Trim().ToUpper()) + "'");
                foreach (DataRow row in dtVouchPaymentSk.Rows)
                {
                    DataRow newRow = dtVouchPayment.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["TRAN_ID"] = ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_PAYMENT_SEQ", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchPayment.Rows.Add(newRow);
                }

                DataTable dtVouchInv = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_INV", "ALL");
                // VOUCH_INV rows are not keyed by TRAN_ID; they are found when CONTENT contains
                // "OUTPUTFORM.CODE" anywhere, e.g. "%FRM1.OLD%".
                DataTable dtVouchInvSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_INV",
                    string.Concat(new string[] {
                        "CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%' OR CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%'"}));
                foreach (DataRow row in dtVouchInvSk.Rows)
                {
                    DataRow newRow = dtVouchInv.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    // Rewrites references inside CONTENT, e.g. "LABEL.FRM1.OLD" becomes
                    // "LABEL.FRM1.NEW"; String.Replace is case-sensitive and replaces every
                    // occurrence, so only upper-case references in this exact form change.
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    // Same rewrite for menu references, e.g. "MENU.FRM1.OLD" becomes
                    // "MENU.FRM1.NEW"; text with neither prefix is copied unchanged.
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    // Key drawn with the name "VOUCH_INV"; the next four tables likewise use their
                    // own table names as the key name.
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_INV", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchInv.Rows.Add(newRow);
                }

                // VOUCH_ADJUST, VOUCH_TAX, VOUCH_COST, VOUCH_DISCOUNT and VOUCH_EXPENSE repeat the
                // VOUCH_INV steps: CONTENT match, LABEL and MENU rewrite, new UUID.
                DataTable dtVouchAdjust = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_ADJUST", "ALL");
                DataTable dtVouchAdjustSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_ADJUST",
                    string.Concat(new string[] {
                        "CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%' OR CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%'"}));
                foreach (DataRow row in dtVouchAdjustSk.Rows)
                {
                    DataRow newRow = dtVouchAdjust.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_ADJUST", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchAdjust.Rows.Add(newRow);
                }

                DataTable dtVouchTax = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_TAX", "ALL");
                DataTable dtVouchTaxSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_TAX",
                    string.Concat(new string[] {
                        "CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%' OR CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%'"}));
                foreach (DataRow row in dtVouchTaxSk.Rows)
                {
                    DataRow newRow = dtVouchTax.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_TAX", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchTax.Rows.Add(newRow);
                }

                DataTable dtVouchCost = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_COST", "ALL");
                DataTable dtVouchCostSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_COST",
                    string.Concat(new string[] {
                        "CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%' OR CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%'"}));
                foreach (DataRow row in dtVouchCostSk.Rows)
                {
                    DataRow newRow = dtVouchCost.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_COST", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchCost.Rows.Add(newRow);
                }

                DataTable dtVouchDiscount = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_DISCOUNT", "ALL");
                DataTable dtVouchDiscountSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_DISCOUNT",
                    string.Concat(new string[] {
                        "CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%' OR CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%'"}));
                foreach (DataRow row in dtVouchDiscountSk.Rows)
                {
                    DataRow newRow = dtVouchDiscount.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_DISCOUNT", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchDiscount.Rows.Add(newRow);
                }

                DataTable dtVouchExpense = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_EXPENSE", "ALL");
                DataTable dtVouchExpenseSk = GARRERIAMain.TableManager.LoadTableWithFilter("VOUCH_EXPENSE",
                    string.Concat(new string[] {
                        "CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%' OR CONTENT LIKE '%", EscapeFilterValue(tranId.OutputForm.Trim().ToUpper()), ".", EscapeFilterValue(tranId.TranId.Trim().ToUpper())
                        , "%'"}));
                foreach (DataRow row in dtVouchExpenseSk.Rows)
                {
                    DataRow newRow = dtVouchExpense.NewRow();
                    newRow.ItemArray = (object[])row.ItemArray.Clone();
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "LABEL." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["CONTENT"] = newRow["CONTENT"].ToString().Replace(
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + tranId.TranId.Trim().ToUpper(),
                        "MENU." + tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper());
                    newRow["UUID"] = DecimalLookup.GetNewKey("VOUCH_EXPENSE", GARRERIAMain);
                    newRow.EndEdit();
                    dtVouchExpense.Rows.Add(newRow);
                }

                // All staging above is in memory; nothing reaches the database until this block,
                // so a failure during staging leaves the tables untouched.
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // OFFLINE opens this connection and a local transaction that is passed to each
                    // UpdateTable; in other modes the transaction is begun through DbMain and
                    // trans stays null.
                    if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.OFFLINE)
                    {
                        conn.Open();
                        trans = conn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // Each table is written with only an insert command built from its table name
                    // and columns; the fourteen writes run in a fixed order, TRANS_* tables first,
                    // then VOUCH_MAP, then the VOUCH_* tables.
                    int x1 = GARRERIAMain.DbMain.UpdateTable(dtTransInput,
                        GARRERIAMain.DbMain.CreateInsertCommand("TRANS_INPUT", dtTransInput),
                        null, null, trans);

                    int x2 = GARRERIAMain.DbMain.UpdateTable(dtTransProcess,
                        GARRERIAMain.DbMain.CreateInsertCommand("TRANS_PROCESS", dtTransProcess),
                        null, null, trans);

                    int x3 = GARRERIAMain.DbMain.UpdateTable(dtTransHead,
                        GARRERIAMain.DbMain.CreateInsertCommand("TRANS_HEAD", dtTransHead),
                        null, null, trans);

                    int x4 = GARRERIAMain.DbMain.UpdateTable(dtVouchMap,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_MAP", dtVouchMap),
                        null, null, trans);

                    int x5 = GARRERIAMain.DbMain.UpdateTable(dtVouchHead,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_HEAD", dtVouchHead),
                        null, null, trans);

                    int x6 = GARRERIAMain.DbMain.UpdateTable(dtVouchHeadMast,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_HEAD_MAST", dtVouchHeadMast),
                        null, null, trans);

                    int x7 = GARRERIAMain.DbMain.UpdateTable(dtVouchDetail,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_DETAIL", dtVouchDetail),
                        null, null, trans);

                    int x8 = GARRERIAMain.DbMain.UpdateTable(dtVouchPayment,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_PAYMENT", dtVouchPayment),
                        null, null, trans);

                    int x9 = GARRERIAMain.DbMain.UpdateTable(dtVouchInv,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_INV", dtVouchInv),
                        null, null, trans);

                    int x10 = GARRERIAMain.DbMain.UpdateTable(dtVouchAdjust,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_ADJUST", dtVouchAdjust),
                        null, null, trans);

                    int x11 = GARRERIAMain.DbMain.UpdateTable(dtVouchTax,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_TAX", dtVouchTax),
                        null, null, trans);

                    int x12 = GARRERIAMain.DbMain.UpdateTable(dtVouchCost,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_COST", dtVouchCost),
                        null, null, trans);

                    int x13 = GARRERIAMain.DbMain.UpdateTable(dtVouchDiscount,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_DISCOUNT", dtVouchDiscount),
                        null, null, trans);

                    int x14 = GARRERIAMain.DbMain.UpdateTable(dtVouchExpense,
                        GARRERIAMain.DbMain.CreateInsertCommand("VOUCH_EXPENSE", dtVouchExpense),
                        null, null, trans);

                    // Commit uses the same mode test as the begin above, so each mode ends the
                    // transaction it started.
                    if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.OFFLINE)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }

                // Built after the commit, so the caption resource is set only when every insert
                // succeeded.
                string strTranIdNew = tranId.OutputForm.Trim().ToUpper() + "." + ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).Trim().ToUpper();
                // Key repeats the compound code twice, e.g. "LABEL.FRM1.AB.FRM1.AB.CAPTION"; the
                // value is the name as typed, not trimmed, unlike TRAN_NAME in VOUCH_MAP.
                GARRERIAMain.ResourceManager.UpdateResource(
                    string.Concat(new string[] {
                        "LABEL.", strTranIdNew, ".", strTranIdNew, ".CAPTION" }),
                        ((string)garreriaTextCtrlNewTranName.Textbox.EditValue).ToString());

                // The SK copied from the source's first VOUCH_MAP row picks one attachment group
                // id; any other SK, or an empty one, copies no attachments.
                switch (vouchMapSk)
                {
                    case "35204":
                        // Passes the source's bare code and the new code as typed, without the
                        // Trim and ToUpper applied elsewhere in this method.
                        CopyAttachment("COPY_FORM_1", tranId.TranId, ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).ToString());
                        break;
                    case "36126":
                        CopyAttachment("COPY_FORM_2", tranId.TranId, ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).ToString());
                        break;
                    case "30974":
                        CopyAttachment("COPY_FORM_3", tranId.TranId, ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).ToString());
                        break;
                    case "43074":
                        CopyAttachment("COPY_FORM_4", tranId.TranId, ((string)garreriaTextCtrlNewTranId.Textbox.EditValue).ToString());
                        break;
                }

                // Reached only when nothing above threw; CopyAttachment handles its own
                // exceptions, so a failure there still ends here with OK.
                DialogResult = DialogResult.OK;
            }
            catch (GARRERIAException ex)
            {
                // Application errors such as the empty-value and already-used checks are reported
                // first, then any local transaction is rolled back.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                // The inner try keeps a failing rollback, including one on a null trans outside
                // OFFLINE mode, from escaping after the error has been reported.
                try
                {
                    trans.Rollback();
                }
                catch (Exception)
                { }
            }
            catch (Exception ex)
            {
                // Same handling for all other exceptions, e.g. a cast error on SORT_ORDER or a
                // database failure during the inserts.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                try
                {
                    trans.Rollback();
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Copies the TRANS_INPUT, TRANS_PROCESS and TRANS_HEAD rows keyed "group.oldCode" to
        /// "group.newCode" in one transaction, then updates attachment and caption resources.
        /// Errors are handled and reported here and never passed back to btnOK_Click.
        /// </summary>
        private void CopyAttachment(string groupId, string oldTranId, string newTranId)
        {
            DbTransaction trans = null;
            try
            {
                // With groupId "COPY_FORM_1" and codes "OLD" and "NEW" the keys are
                // "COPY_FORM_1.OLD" and "COPY_FORM_1.NEW"; the codes are used exactly as passed
                // in.
                string strTranIdOld = groupId + "." + oldTranId;
                string strTranIdNew = groupId + "." + newTranId;

                // Same stage-then-insert pattern as btnOK_Click: filtered source rows are cloned
                // into the table loaded with "ALL", with TRAN_ID replaced and, for the process and
                // head tables, a new UUID drawn.
                DataTable dtTransInput = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_INPUT", "ALL");
                DataTable dtTransInputSk = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_INPUT", "TRAN_ID = '" + EscapeFilterValue(strTranIdOld) + "'");
                foreach (DataRow dr in dtTransInputSk.Rows)
                {
                    DataRow newRow = dtTransInput.NewRow();
                    newRow.ItemArray = (object[])dr.ItemArray.Clone();
                    newRow["TRAN_ID"] = strTranIdNew;
                    newRow.EndEdit();
                    dtTransInput.Rows.Add(newRow);
                }

                DataTable dtTransProcess = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_PROCESS", "ALL");
                DataTable dtTransProcessSk = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_PROCESS", "TRAN_ID = '" + EscapeFilterValue(strTranIdOld) + "'");
                foreach (DataRow dr in dtTransProcessSk.Rows)
                {
                    DataRow newRow = dtTransProcess.NewRow();
                    newRow.ItemArray = (object[])dr.ItemArray.Clone();
                    newRow["UUID"] = DecimalLookup.GetNewKey("TRANS_PROCESS_SEQ", GARRERIAMain);
                    newRow["TRAN_ID"] = strTranIdNew;
                    newRow.EndEdit();
                    dtTransProcess.Rows.Add(newRow);
                }

                DataTable dtTransHead = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_HEAD", "ALL");
                DataTable dtTransHeadSk = GARRERIAMain.TableManager.LoadTableWithFilter("TRANS_HEAD", "TRAN_ID = '" + EscapeFilterValue(strTranIdOld) + "'");
                foreach (DataRow dr in dtTransHeadSk.Rows)
                {
                    DataRow newRow = dtTransHead.NewRow();
                    newRow.ItemArray = (object[])dr.ItemArray.Clone();
                    newRow["UUID"] = DecimalLookup.GetNewKey("TRANS_HEAD_SEQ", GARRERIAMain);
                    newRow["TRAN_ID"] = strTranIdNew;
                    newRow.EndEdit();
                    dtTransHead.Rows.Add(newRow);
                }

                // Opens its own connection and transaction, separate from the one btnOK_Click has
                // already committed, so a failure here cannot undo the main copy.
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.OFFLINE)
                    {
                        conn.Open();
                        trans = conn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    int x1 = GARRERIAMain.DbMain.UpdateTable(dtTransInput,
                        GARRERIAMain.DbMain.CreateInsertCommand("TRANS_INPUT", dtTransInput),
                        null, null, trans);

                    int x2 = GARRERIAMain.DbMain.UpdateTable(dtTransProcess,
                        GARRERIAMain.DbMain.CreateInsertCommand("TRANS_PROCESS", dtTransProcess),
                        null, null, trans);

                    int x3 = GARRERIAMain.DbMain.UpdateTable(dtTransHead,
                        GARRERIAMain.DbMain.CreateInsertCommand("TRANS_HEAD", dtTransHead),
                        null, null, trans);

                    if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.OFFLINE)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }

                // Walks the whole TRANS_PROCESS table loaded with "ALL", copies included, calling
                // UpdateAttachmentTranId once per row with its tran_key.
                foreach (DataRow dt1 in dtTransProcess.Rows)
                {
                    // DataRow lookup by column name is case-insensitive when only one column
                    // matches, so "tran_key" finds a column named TRAN_KEY.
                    string tranKey = dt1["tran_key"].ToString().Trim();
                    GARRERIAMain.ResourceManager.UpdateAttachmentTranId(strTranIdOld, strTranIdNew, tranKey);
                }

                // Sets the same style of caption key as btnOK_Click, here for the group code, e.g.
                // "LABEL.COPY_FORM_1.NEW.COPY_FORM_1.NEW.CAPTION".
                GARRERIAMain.ResourceManager.UpdateResource(
                    string.Concat(new string[] {
                        "LABEL.", strTranIdNew, ".", strTranIdNew, ".CAPTION" }),
                        ((string)garreriaTextCtrlNewTranName.Textbox.EditValue).ToString());

                // Walks every row of the loaded TRANS_HEAD table, copies included, using the
                // four-argument UpdateAttachmentTranId with that row's TRAN_ID and TRAN_KEY.
                foreach (DataRow dr in dtTransHead.Rows)
                {
                    GARRERIAMain.ResourceManager.UpdateAttachmentTranId(strTranIdOld, strTranIdNew,
                        dr["TRAN_ID"].ToString().Trim(), dr["TRAN_KEY"].ToString().Trim());
                }
            }
            catch (GARRERIAException ex)
            {
                // Here the rollback is tried before the error is reported; the empty catch absorbs
                // a failing rollback, including one on a null trans.
                try
                {
                    trans.Rollback();
                }
                catch (Exception)
                { }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                // The null check skips rollback outside OFFLINE mode and when the failure came
                // before the transaction began.
                if (trans != null)
                {
                    trans.Rollback();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted filter literal, e.g. "O'K"
        /// becomes "O''K"; a null value is returned as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog as cancelled without touching the database, so NewTranId stays
            // null.
            DialogResult = DialogResult.Cancel;
        }
    }
}
