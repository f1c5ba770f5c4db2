/*
 * Keeps the payment rows of one point-of-sale order, sale or refund in the POS_PAYMENT table of a
 * DataSet. A constructor records the order key, sale key, detail id and payment type, then
 * LoadData picks a query by payment type and calls LoadOtherDm to add the currency and
 * payment-method lookup tables. BeginInitPayment then adds the missing rows: cash rows per
 * currency, main-currency rows for other payment methods, and a debit row, each stamped with the
 * current shift key by AddNew or InsertRecord. ColumnValueChanged keeps AMOUNT in step with
 * AMOUNT_ORIG, and EndInitPayment deletes rows whose AMOUNT is still zero.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using static GARRERIA.ShareBusiness.POS.PosEnum;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;


namespace GARRERIA.POSBusiness.Payment
{
    /// <summary>
    /// Business object over the POS_PAYMENT table, built on ObjectBase, which supplies the DataSet,
    /// DataTable, query parts and row helpers used below.
    /// </summary>
    public class Pos_Payment : ObjectBase
    {
        /// <summary>
        /// Refund is the default, so the constructor without keys leaves this value and LoadData
        /// runs the empty "where 1 = 0" query.
        /// </summary>
        private PosPaymentType mPosPaymentType = PosPaymentType.Refund;
        /// <summary>
        /// These three values are the query parameters in LoadData and are copied into every row
        /// that BeginInitPayment adds.
        /// </summary>
        private Object mPr_Key_Sale = null;
        private Object mPr_Key_So = null;
        /// <summary>
        /// Copied as given into REC_PR_DETAIL_ID of each added row, whatever the payment type.
        /// </summary>
        private Object mRec_Pr_Detail_Id = null;
        
        /// <summary>
        /// With no keys given, the type stays Refund, so the object starts with an empty payment
        /// table.
        /// </summary>
        public Pos_Payment(GARRERIAMain ftsmain) : base(ftsmain,"POS_PAYMENT")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        
        public Pos_Payment(GARRERIAMain ftsmain,
            Object pr_key_so,
            Object pr_key_sale,
            Object rec_pr_detail_id,
            PosPaymentType pospaymenttype)
            : base(ftsmain,"POS_PAYMENT")
        {
            IsOrganizationFilter = true;
            this.mPr_Key_So = pr_key_so;
            this.mPr_Key_Sale = pr_key_sale;
            this.mRec_Pr_Detail_Id = rec_pr_detail_id;
            this.mPosPaymentType = pospaymenttype;
            LoadData();
            LoadFields();
        }
        
        /// <summary>
        /// Works inside a DataSet the caller already holds, so lookup tables already in it are kept
        /// and LoadOtherDm does not reload them.
        /// </summary>
        public Pos_Payment(GARRERIAMain ftsmain,
            DataSet ds,
            Object pr_key_so,
            Object pr_key_sale,
            Object rec_pr_detail_id,
            PosPaymentType pospaymenttype)
            : base(ftsmain,ds,"POS_PAYMENT", true)
        {
            IsOrganizationFilter = true;
            this.mPr_Key_So = pr_key_so;
            this.mPr_Key_Sale = pr_key_sale;
            this.mRec_Pr_Detail_Id = rec_pr_detail_id;
            this.mPosPaymentType = pospaymenttype;
            LoadData();
            LoadFields();
        }
        
        /// <summary>
        /// Registers the thirteen columns with the field manager; PR_KEY is the only one passed
        /// true as the last argument. EXCHANGE_RATE, AMOUNT_ORIG and AMOUNT are Currency, which
        /// matches the decimal casts in ColumnValueChanged and EndInitPayment.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_KEY", DbType.Guid,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_KEY_SALE", DbType.Guid,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_KEY_SO", DbType.Guid,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"POS_PAYMENT_TYPE", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REC_PR_DETAIL_ID", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"POS_SHIFT_PR_KEY", DbType.Guid,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PAYMENT_METHOD_ID", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PAYMENT_METHOD_NAME", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CURRENCY_ID", DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EXCHANGE_RATE", DbType.Currency,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AMOUNT_ORIG", DbType.Currency,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AMOUNT", DbType.Currency,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ORGANIZATION_ID", DbType.String,false));
        }

        /// <summary>
        /// Each lookup table is loaded only if it is missing, so a shared DataSet is not queried
        /// again. Currencies are limited to ACTIVE=1, while payment methods use "1=1", which
        /// matches every row. BeginInitPayment reads both tables, so they must exist before it
        /// runs.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "1=1");
            }
        }
        
        /// <summary>
        /// Unlike LoadOtherDm, this reloads both lookup tables even when they are already present.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "1=1");
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.POS_PAYMENT;
        }
        
        /// <summary>
        /// Adds no payment-specific rules; only the base checks run.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// A new payment row needs an open shift: an empty shift key throws MSG_INVALID_SHIFT_KEY
        /// before any row is created. The shift key is then written into the row and the edit is
        /// ended.
        /// </summary>
        public override DataRow AddNew()
        {
            if (this.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            DataRow row = base.AddNew();

            row["POS_SHIFT_PR_KEY"] = this.GARRERIAMain.UserInfo.POSShiftKey;
            row.EndEdit();
            return row;
        }
        
        /// <summary>
        /// Same shift rule as AddNew, but the row is placed at pos. BeginInitPayment uses this to
        /// keep cash rows and other-method rows in their own groups.
        /// </summary>
        public override DataRow InsertRecord(int pos)
        {
            if (this.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            DataRow row = base.InsertRecord(pos);
            row["POS_SHIFT_PR_KEY"] = this.GARRERIAMain.UserInfo.POSShiftKey;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Builds and runs one query per payment type, then loads the lookup tables. Each branch
        /// clears the table before LoadDataSet, so a reload replaces the rows held instead of
        /// adding to them.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Empty;
            switch (mPosPaymentType)
            {
                case PosPaymentType.So:
                    strSql = "select * from " + this.TableNameOrig;
                    // An empty FieldList keeps "select *"; otherwise only the listed columns are
                    // read.
                    if (this.FieldList.Length != 0)
                    {
                        strSql = "select " + this.FieldList + " from " + this.TableNameOrig;
                    }

                    // The base Condittion, when set, is joined with the key filter by "and". For
                    // example, Condittion "A=1" with IdField "ID" gives "select * from T where A=1
                    // and PR_KEY_SO = <param> order by ID".
                    if (this.Condittion.Length != 0)
                    {
                        strSql = strSql + " where " + this.Condittion + " and PR_KEY_SO = " +
                                 GARRERIAMain.BuildParameterName("PR_KEY_SO");
                    }
                    else
                    {
                        strSql = strSql + " where PR_KEY_SO = " + GARRERIAMain.BuildParameterName("PR_KEY_SO");
                    }

                    if (this.IdField.Length != 0)
                    {
                        strSql = strSql + " order by " + this.IdField;
                    }

                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }

                    DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    // The order key is bound as a Guid parameter under the name built by
                    // BuildParameterName, not pasted into the SQL text.
                    GARRERIAMain.DbMain.AddInParameter(cm, "PR_KEY_SO", DbType.Guid, mPr_Key_So);
                    GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);
                    break;
                // For a sale, payments are looked up by the order key first. Only if that returns
                // nothing are they looked up by the sale key.
                case PosPaymentType.Sale:
                    strSql = "select * from " + this.TableNameOrig;
                    if (this.FieldList.Length != 0)
                    {
                        strSql = "select " + this.FieldList + " from " + this.TableNameOrig;
                    }

                    if (this.Condittion.Length != 0)
                    {
                        strSql = strSql + " where " + this.Condittion + " and PR_KEY_SO = " +
                                 GARRERIAMain.BuildParameterName("PR_KEY_SO");
                    }
                    else
                    {
                        strSql = strSql + " where PR_KEY_SO = " + GARRERIAMain.BuildParameterName("PR_KEY_SO");
                    }

                    if (this.IdField.Length != 0)
                    {
                        strSql = strSql + " order by " + this.IdField;
                    }

                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }

                    // The command variable declared in the So branch is reused here, since all
                    // switch sections share one scope.
                    cm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.AddInParameter(cm, "PR_KEY_SO", DbType.Guid, mPr_Key_So);
                    GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);

                    // Zero rows by order key triggers the second query. For example, a sale whose
                    // payments were saved with PR_KEY_SO finds them at once, while one saved only
                    // with PR_KEY_SALE gets 0 rows first and is then loaded by the sale key.
                    if (this.DataSet.Tables[this.TableName].Rows.Count == 0)
                    {
                        strSql = "select * from " + this.TableNameOrig;
                        if (this.FieldList.Length != 0)
                        {
                            strSql = "select " + this.FieldList + " from " + this.TableNameOrig;
                        }

                        if (this.Condittion.Length != 0)
                        {
                            strSql = strSql + " where " + this.Condittion + " and PR_KEY_SALE = " +
                                     GARRERIAMain.BuildParameterName("PR_KEY_SALE");
                        }
                        else
                        {
                            strSql = strSql + " where PR_KEY_SALE = " + GARRERIAMain.BuildParameterName("PR_KEY_SALE");
                        }

                        if (this.IdField.Length != 0)
                        {
                            strSql = strSql + " order by " + this.IdField;
                        }

                        if (this.DataTable != null)
                        {
                            this.DataTable.Clear();
                        }

                        cm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.AddInParameter(cm, "PR_KEY_SALE", DbType.Guid, mPr_Key_Sale);
                        GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);
                    }

                    break;
                // "where 1 = 0" matches no row but still gives the table its columns, so a refund
                // starts empty and BeginInitPayment fills it.
                case PosPaymentType.Refund:
                    strSql = "select * from " + this.TableNameOrig + " where 1 = 0";
                    if (this.FieldList.Length != 0)
                    {
                        strSql = "select " + this.FieldList + " from " + this.TableNameOrig + " where 1 =0 ";
                    }

                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }

                    cm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.TableName);

                    break;
            }
            // Runs after every branch, so the currency and payment-method tables exist before
            // BeginInitPayment reads them.
            LoadOtherDm();
        }
        
        #region column value change
        /// <summary>
        /// Recomputes AMOUNT from AMOUNT_ORIG. A row whose currency is not the MAIN_CURRENCY system
        /// value is converted with Functions.GetAmount at the row's own rate. A main-currency row
        /// copies AMOUNT_ORIG as is. Both results pass through SetFieldValue, which rounds AMOUNT.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            decimal exchange_rate = (decimal)row["EXCHANGE_RATE"];
            
            if((string)row["CURRENCY_ID"] != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                // Deleted rows are left unchanged.
                if(row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "AMOUNT", Functions.GetAmount(this.GARRERIAMain, row["AMOUNT_ORIG"], exchange_rate)); 
                }
            }
            else 
            {
                if(row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "AMOUNT", row["AMOUNT_ORIG"]);
                }
            }
            
        }

        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            // The name test is case-insensitive through ToUpper, so "amount" is rounded too. The
            // value is unboxed to decimal, so it must be a boxed decimal.
            if (fieldname.ToUpper() == "AMOUNT")
            {
                // Only AMOUNT is rounded, to GARRERIAMain.TPSTVND places. All other fields are
                // stored unchanged.
                row[fieldname] = Functions.Round((decimal)value, GARRERIAMain.TPSTVND);
            }
            else
            {
                row[fieldname] = value;
            }
        }
        #endregion

        /// <summary>
        /// Adds missing placeholder rows in three passes over the lookup tables: cash rows per
        /// currency, main-currency rows for each other method except debit, then one debit row.
        /// Existing rows are matched first, so calling this again adds no duplicates.
        /// </summary>
        public void BeginInitPayment()
        {
            string cashcode = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH");
            // First pass: every live currency row gets one cash row in that currency, unless a
            // cash row with that currency already exists.
            foreach (DataRow rowcur in DataSet.Tables["DM_CURRENCY"].Rows)
            {
                if (rowcur.RowState != DataRowState.Deleted)
                {
                    int pos = -1;
                    int j = -1;
                    bool existrow = false;
                    // j counts live payment rows, and pos keeps the index of the last cash row
                    // seen, so a new cash row can go right after the cash group. A match ends the
                    // scan early.
                    foreach (DataRow row in DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            j++;
                            if ((string)row["PAYMENT_METHOD_ID"] == cashcode)
                            {
                                pos = j; 
                                if ((string)row["CURRENCY_ID"] == (string)rowcur["CURRENCY_ID"])
                                {
                                    existrow = true;
                                    break;
                                }
                            }
                        }
                    }

                    // With no cash row yet, pos goes from -1 to 0 and the row goes first. For
                    // example, live rows [cash VND, cash USD, card] and currency EUR give pos 1,
                    // so EUR is inserted at 2, just after cash USD. These positions count only
                    // non-deleted rows.
                    if (!existrow)
                    {
                        pos++;
                        DataRow row = InsertRecord(pos);
                        // Order and sale keys are set as the type needs. Refund rows get neither
                        // key, only their type text.
                        switch (this.mPosPaymentType)
                        {
                            case PosPaymentType.So:
                                row["PR_KEY_SO"] = this.mPr_Key_So;
                                row["POS_PAYMENT_TYPE"] = PosPaymentType.So.ToString();
                                break;
                            case PosPaymentType.Sale:
                                row["PR_KEY_SO"] = this.mPr_Key_So;
                                row["PR_KEY_SALE"] = this.mPr_Key_Sale;
                                row["POS_PAYMENT_TYPE"] = PosPaymentType.Sale.ToString();
                                break;
                            case PosPaymentType.Refund:
                                row["POS_PAYMENT_TYPE"] = PosPaymentType.Refund.ToString();
                                break;
                        }

                        row["REC_PR_DETAIL_ID"] = this.mRec_Pr_Detail_Id;
                        row["PAYMENT_METHOD_ID"] = cashcode;
                        row["CURRENCY_ID"] = rowcur["CURRENCY_ID"];
                        // The rate for a foreign-currency cash row is looked up for today's date.
                        row["EXCHANGE_RATE"] = GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRate(
                                                                this.GARRERIAMain,
                                                                (string)rowcur["CURRENCY_ID"],
                                                                DateTime.Today);
                        row.EndEdit();
                    }
                }
            }

            // Second pass: each payment method other than debit gets one row in the main currency.
            // Cash is skipped at the insert test because the first pass already handled it.
            string debitcode = (string)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
            foreach(DataRow rowpaymethod in DataSet.Tables["DM_PAYMENT_METHOD"].Rows)
            {
                if (rowpaymethod.RowState != DataRowState.Deleted &&
                    (string)rowpaymethod["PAYMENT_METHOD_ID"] != debitcode)
                {
                    int pos = -1;
                    int j = -1;
                    bool existrow = false;
                    // Here j counts live rows that are not debit, and pos keeps the index of the
                    // last row that is neither cash nor debit, so new methods join that group.
                    foreach (DataRow row in DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if ((string) row["PAYMENT_METHOD_ID"] != debitcode)
                            {
                                j++;
                            }

                            if ((string)row["PAYMENT_METHOD_ID"] != cashcode &&
                                (string) row["PAYMENT_METHOD_ID"] != debitcode)
                            {
                                pos = j;
                                if ((string) row["PAYMENT_METHOD_ID"] == (string) rowpaymethod["PAYMENT_METHOD_ID"])
                                {
                                    existrow = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!existrow && (string)rowpaymethod["PAYMENT_METHOD_ID"] != cashcode)
                    {
                        // When no such row exists yet, pos falls back to j, the last non-debit row
                        // counted. For example, rows [cash VND, cash USD, debit] give j 1, so pos
                        // becomes 1 and then 2, placing the row after the two cash rows.
                        if (pos == -1)
                        {
                            pos = j;
                        }

                        pos++;
                        DataRow row = InsertRecord(pos);
                        switch (this.mPosPaymentType)
                        {
                            case PosPaymentType.So:
                                row["PR_KEY_SO"] = this.mPr_Key_So;
                                row["POS_PAYMENT_TYPE"] = PosPaymentType.So.ToString();
                                break;
                            case PosPaymentType.Sale:
                                row["PR_KEY_SO"] = this.mPr_Key_So;
                                row["PR_KEY_SALE"] = this.mPr_Key_Sale;
                                row["POS_PAYMENT_TYPE"] = PosPaymentType.Sale.ToString();
                                break;
                            case PosPaymentType.Refund:
                                row["POS_PAYMENT_TYPE"] = PosPaymentType.Refund.ToString();
                                break;
                        }

                        row["REC_PR_DETAIL_ID"] = this.mRec_Pr_Detail_Id;
                        row["PAYMENT_METHOD_ID"] = rowpaymethod["PAYMENT_METHOD_ID"];
                        // Non-cash methods are always in the main currency, so the rate is fixed
                        // at 1.
                        row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                        row["EXCHANGE_RATE"] = 1;
                        row.EndEdit();
                    }
                }
            }

            // Third pass: the debit row is added only when PAYMENT_METHOD_DEBIT is set. It goes
            // through AddNew, not at a computed position.
            if(debitcode != string.Empty)
            {
                bool existrow = false;
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (string) row["PAYMENT_METHOD_ID"] == debitcode)
                    {
                        existrow = true;
                        break;
                    }
                }

                if (!existrow)
                {
                    DataRow row = AddNew();
                    switch (this.mPosPaymentType)
                    {
                        case PosPaymentType.So:
                            row["PR_KEY_SO"] = this.mPr_Key_So;
                            row["POS_PAYMENT_TYPE"] = PosPaymentType.So.ToString();
                            break;
                        case PosPaymentType.Sale:
                            row["PR_KEY_SO"] = this.mPr_Key_So;
                            row["PR_KEY_SALE"] = this.mPr_Key_Sale;
                            row["POS_PAYMENT_TYPE"] = PosPaymentType.Sale.ToString();
                            break;
                        case PosPaymentType.Refund:
                            row["POS_PAYMENT_TYPE"] = PosPaymentType.Refund.ToString();
                            break;
                    }

                    row["REC_PR_DETAIL_ID"] = this.mRec_Pr_Detail_Id;
                    row["PAYMENT_METHOD_ID"] = debitcode;
                    row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                    row["EXCHANGE_RATE"] = 1;
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Removes placeholder rows that were never filled: every live row with AMOUNT 0 is
        /// deleted. Rows are collected first because deleting an added row removes it from Rows,
        /// and changing the collection during the foreach would throw.
        /// </summary>
        public void EndInitPayment()
        {
            List<DataRow> lstrow = new List<DataRow>();
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (decimal)row["AMOUNT"] == 0)
                {
                    lstrow.Add(row);
                }
            }

            foreach (DataRow row in lstrow)
            {
                // A row added since the last accept leaves the table at once. A row loaded from
                // the database is only marked Deleted, so a later save can remove it.
                row.Delete();
            }
        }
    }
}
