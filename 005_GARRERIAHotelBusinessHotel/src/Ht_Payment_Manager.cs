/*
 * Coordinates a payment transaction made of one header (Ht_Payment) and its detail lines
 * (Ht_Payment_Detail), both working on the manager's shared DataSet. It also keeps a side list of
 * UnboundFields holding per-line totals and remaining balances that have no column of their own.
 * For a new payment, LoadPayment reads the PAYMENT rows for a PR_DETAIL_ID and adds one detail
 * line for each payment with a balance still above zero. For a saved payment, LoadRecordWithPrkey
 * loads the record and then rebuilds the side list from the stored lines. Static helpers run
 * parameterised sums over HT_PAYMENT_VIEW and HT_PAYMENT and return 0 when nothing matches.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_PaymentManager : ManagerBase
    {
        Ht_Payment mHt_Payment;
        Ht_Payment_Detail mHt_Payment_Detail;
        /// <summary>
        /// Holds UnboundFields objects added in the same loops that create or read the detail rows,
        /// so entries follow detail row order; it is cleared at the start of each reload.
        /// </summary>
        ArrayList mUnboundFieldList = new ArrayList();

        public Ht_PaymentManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Both objects receive base.DataSet, so their tables live in one DataSet. The header
            // is added to ObjectList first because AddNewData treats ObjectList[0] as the header
            // and ObjectList[1] as the detail.
            mHt_Payment = new Ht_Payment(base.GARRERIAMain, base.DataSet, base.TranId);
            mHt_Payment_Detail = new Ht_Payment_Detail(base.GARRERIAMain, base.DataSet);

            base.ObjectList.Add(mHt_Payment);
            base.ObjectList.Add(mHt_Payment_Detail);

            base.TranDateField = "TRAN_DATE";
            base.TranNoField = "TRAN_NO";
            base.TranIdField = "TRAN_ID";

            LoadDm();

        }

        public override void LoadDm()
        {
            // Loads the DM_PR_DETAIL lookup of ACTIVE=1 rows only when the DataSet lacks it, so
            // repeated calls do not reload it; RefreshDm below reloads it without this check.
            if (base.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL",
                    "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID,IS_NONE_VAT ", "ACTIVE=1");

        }

        public override void RefreshDm()
        {
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL",
                "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID,IS_NONE_VAT ", "ACTIVE=1");

        }

        public override void AddNewData()
        {
            // Both tables are emptied before the new header row is added, so a new transaction
            // starts with no detail lines.
            base.ObjectList[0].Clear();
            base.ObjectList[1].Clear();

            DataRow row = base.ObjectList[0].AddNew();

            // When AUTO_TRAN_NO is on, the number field gets the DF_EMPTY_TRANS_NO system value
            // instead of a typed number; the length check skips this when no number field is
            // named.
            if ((bool)base.GetConfigValue("AUTO_TRAN_NO") && base.TranNoField.Length > 0)
            {
                row[base.TranNoField] = base.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                row.EndEdit();
            }


            EndEdit();
        }


        /// <summary>
        /// Sums AMOUNT in HT_PAYMENT_VIEW for one PR_DETAIL_ID with TRAN_DATE on or after date. No
        /// matching row gives a NULL sum, which returns 0, and the cast expects the provider to
        /// return the sum as decimal.
        /// </summary>
        public static decimal GetHtPaymentAmount(GARRERIAMain ftsmain, string prdetailid, DateTime date)
        {
            string sqlstr = "select sum(AMOUNT) as AMOUNT from HT_PAYMENT_VIEW where PR_DETAIL_ID =" + ftsmain.BuildParameterName("PR_DETAIL_ID")
                        + " and TRAN_DATE >=" + ftsmain.BuildParameterName("TRAN_DATE");
            DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlstr);
            ftsmain.DbMain.AddInParameter(dbcmd, "PR_DETAIL_ID", System.Data.DbType.String, prdetailid);
            ftsmain.DbMain.AddInParameter(dbcmd, "TRAN_DATE", System.Data.DbType.Date, date);
            object result = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (result == null || result == DBNull.Value)
                return 0;
            return (decimal)result;

        }

        /// <summary>
        /// Returns how much of one payment (PR_KEY_PAYMENT) has been paid for a PR_DETAIL_ID, as
        /// the sum of AMOUNT in HT_PAYMENT_VIEW, or 0 when nothing matches. LoadPayment and
        /// LoadRecordPayment subtract it from AMOUNT_TOTAL to get the remaining balance.
        /// </summary>
        public static decimal GetPartiallyPaid(GARRERIAMain ftsmain, string prdetailid, object prkeypayment)
        {
            string sqlstr = "select sum(AMOUNT) as AMOUNT from HT_PAYMENT_VIEW where PR_DETAIL_ID =" + ftsmain.BuildParameterName("PR_DETAIL_ID")
                        + " and PR_KEY_PAYMENT = " + ftsmain.BuildParameterName("PR_KEY_PAYMENT");
            DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlstr);
            ftsmain.DbMain.AddInParameter(dbcmd, "PR_DETAIL_ID", System.Data.DbType.String, prdetailid);
            ftsmain.DbMain.AddInParameter(dbcmd, "PR_KEY_PAYMENT", System.Data.DbType.Guid, prkeypayment);
            object result = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (result == null || result == DBNull.Value)
                return 0;
            return (decimal)result;

        }

        public void LoadPayment(string pr_detail_id)
        {
            // Ht_Folio_Payment.LoadPayment is called first because the loop below reads the
            // PAYMENT table of the shared DataSet, so that table must exist by then.
            Ht_Folio_Payment.LoadPayment(base.GARRERIAMain, base.DataSet, pr_detail_id);
            // The side list and the detail lines are cleared together so they are rebuilt in step.
            mUnboundFieldList.Clear();
            mHt_Payment_Detail.Clear();
            foreach (DataRow row in base.DataSet.Tables["PAYMENT"].Rows)
            {
                // Runs one query per payment row. For example, AMOUNT_TOTAL 500 with 200 already
                // paid leaves 300, so a line is added; with 500 paid the difference is 0 and the
                // payment is skipped.
                decimal paid_amount = GetPartiallyPaid(base.GARRERIAMain, pr_detail_id, row["PR_KEY"]);
                if ((decimal)row["AMOUNT_TOTAL"] - paid_amount > 0)
                {
                    DataRow mrow = AddNewDetail(1);
                    mrow["BILLING_NO"] = row["TRAN_NO"];
                    mrow["BILLING_DATE"] = row["TRAN_DATE"];
                    mrow["PR_KEY_PAYMENT"] = row["PR_KEY"];
                    mrow.EndEdit();
                    // In the example the side entry records the total 500 and the remaining 300,
                    // with the paid amount and check both 0 for a fresh line. ROOM_ID, ARRIVE_DATE
                    // and DEPART_DATE are cast directly, so a DBNull in any of them throws.
                    mUnboundFieldList.Add(new UnboundFields((decimal)row["AMOUNT_TOTAL"], (decimal)row["AMOUNT_TOTAL"] - paid_amount, 0, 0,
                        (string)row["ROOM_ID"], (DateTime)row["ARRIVE_DATE"], (DateTime)row["DEPART_DATE"]));
                }
            }
        }

        private void LoadRecordPayment()
        {
            // Reads PR_DETAIL_ID from the first header row, so a header row must already be
            // loaded; an empty header table makes Rows[0] throw.
            Ht_Folio_Payment.LoadPayment(base.GARRERIAMain, base.DataSet, mHt_Payment.DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim());
            mUnboundFieldList.Clear();
            // Pairs each stored detail line with the PAYMENT row whose PR_KEY equals its
            // PR_KEY_PAYMENT. Entries are added in detail row order, one per matched pair, and a
            // DBNull key in either row makes the Guid cast throw.
            foreach (DataRow detail in base.DataSet.Tables[mHt_Payment_Detail.TableName].Rows)
            {
                foreach (DataRow row in base.DataSet.Tables["PAYMENT"].Rows)
                {
                    if ((Guid)detail["PR_KEY_PAYMENT"] == (Guid)row["PR_KEY"])
                    {
                        // Unlike LoadPayment, the paid amount comes from the saved detail AMOUNT
                        // and check is 1. The remaining amount is again AMOUNT_TOTAL minus
                        // GetPartiallyPaid, queried once per match.
                        mUnboundFieldList.Add(new UnboundFields((decimal)row["AMOUNT_TOTAL"],
                            ((decimal)row["AMOUNT_TOTAL"] - GetPartiallyPaid(base.GARRERIAMain, mHt_Payment.DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim(), row["PR_KEY"])),
                            (decimal)detail["AMOUNT"], 1,
                            (string)row["ROOM_ID"], (DateTime)row["ARRIVE_DATE"], (DateTime)row["DEPART_DATE"]));
                    }
                }
            }
        }

        public override void LoadRecordWithPrkey(object pr_key)
        {
            // The base load must run first because LoadRecordPayment reads the loaded header and
            // detail rows.
            base.LoadRecordWithPrkey(pr_key);

            LoadRecordPayment();
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.HT_PAYMENT;
        }

        public Ht_Payment Ht_Payment
        {
            get { return mHt_Payment; }
        }
        public Ht_Payment_Detail Ht_Payment_Detail
        {
            get { return mHt_Payment_Detail; }
        }
        public ArrayList UnboundFieldList
        {
            get { return mUnboundFieldList; }
        }

        /// <summary>
        /// Sums AMOUNT_TOTAL of the HT_PAYMENT rows that have both the given HT_SHIFT_PR_KEY and
        /// the given IS_TRANSFER value; returns 0 when no row matches and the sum is NULL.
        /// </summary>
        public static decimal GetAmountTotal(GARRERIAMain ftsmain, object shiftkey, short istransfer)
        {
            string sqlstr = "SELECT SUM(AMOUNT_TOTAL) AS AMOUNT_TOTAL FROM HT_PAYMENT WHERE HT_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY")
                + " AND IS_TRANSFER = " + ftsmain.BuildParameterName("IS_TRANSFER");
            DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlstr);
            ftsmain.DbMain.AddInParameter(dbcmd, "HT_SHIFT_PR_KEY", System.Data.DbType.Guid, shiftkey);
            ftsmain.DbMain.AddInParameter(dbcmd, "IS_TRANSFER", System.Data.DbType.Int16, istransfer);

            object result = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (result != null && result != DBNull.Value)
                return (decimal)result;
            return 0;
        }

        /// <summary>
        /// Computes the same shift sum without the IS_TRANSFER filter, so rows of every IS_TRANSFER
        /// value are counted.
        /// </summary>
        public static decimal GetAmountTotal(GARRERIAMain ftsmain, object shiftkey)
        {
            string sqlstr = "SELECT SUM(AMOUNT_TOTAL) AS AMOUNT_TOTAL FROM HT_PAYMENT WHERE HT_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY");
            DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlstr);
            ftsmain.DbMain.AddInParameter(dbcmd, "HT_SHIFT_PR_KEY", System.Data.DbType.Guid, shiftkey);

            object result = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (result != null && result != DBNull.Value)
                return (decimal)result;
            return 0;
        }
    }

    /// <summary>
    /// Carries per-line values kept outside the detail table. The manager creates each entry with
    /// the paid amount and check both 0 on a new load, and with the saved AMOUNT and check 1 on a
    /// reload of a stored record.
    /// </summary>
    public class UnboundFields
    {
        decimal amount_total;
        decimal remain_amount;
        decimal paid_amount;
        short check;
        string room_id;
        DateTime arrive_date;
        DateTime depart_date;

        public UnboundFields(decimal amount_total, decimal remain_amount, decimal paid_amount, short check, string room_id,
            DateTime arrive_date, DateTime depart_date)
        {
            this.amount_total = amount_total;
            this.remain_amount = remain_amount;
            this.paid_amount = paid_amount;
            this.check = check;
            this.room_id = room_id;
            this.arrive_date = arrive_date;
            this.depart_date = depart_date;
        }

        public decimal AmountTotal
        {
            get { return amount_total; }
            set { amount_total = value; }
        }

        public decimal RemainAmount
        {
            get { return remain_amount; }
            set { remain_amount = value; }
        }
        public short Check
        {
            get { return check; }
            set { check = value; }
        }

        public string RoomId
        {
            get { return room_id; }
            set { room_id = value; }
        }

        public DateTime ArriveDate
        {
            get { return arrive_date; }
            set { arrive_date = value; }
        }

        public DateTime DepartDate
        {
            get { return depart_date; }
            set { depart_date = value; }
        }
    }
}
