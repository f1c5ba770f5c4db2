/*
 * Builds a detailed ledger report for the accounts matched by the report filter over the report
 * period. CalculateReport loads the period's debit and credit movements, grouped by transaction
 * and contra account, into the template table. It then appends bold summary rows for the whole
 * selection: opening balance, period movement, year-to-date movement and closing balance. For each
 * account that has movement, it adds a total row, an opening row and a closing row. When
 * PrintULSAccount is on, the displayed account ids are swapped for their ACCOUNT_ID_ULS values,
 * while balance queries still use the original ids. Prepare sets the amount precision and the sort
 * keys before UpdateReport.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Ledger;
namespace GARRERIA.AccReport
{
    /// <summary>
    /// Sổ chi tiết các tài khoản
    /// <para><strong>Tham số:</strong></para>
    /// + ACCOUNT_ID</br>
    /// </summary>
    [Serializable]
    public class Rpt_Scctgs : GARRERIAReport
    {
        #region Contructor

        /// <summary>
        /// Passes the report code and the system object straight to the base report; no extra state
        /// is set up here.
        /// </summary>
        public Rpt_Scctgs(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        #endregion

        #region Function

        /// <summary>
        /// Fills the template table in a fixed order: detail rows, then the distinct account list,
        /// then summary rows, ULS substitution and per-account rows. Each later step relies on the
        /// earlier ones having run.
        /// </summary>
        public override void CalculateReport()
        {
            /*{SỬA-START}*/
            #region 001. ReportDebitCredit
            ReportDebitCredit = Dm_Account.GetBalanceType(this.GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));
            #endregion
            #region 003. Get thông tin kết chuyển
            // Debit-side movements in the period, summed per transaction, account and contra
            // account. The credit column is fixed at zero so these rows line up with the columns
            // of the credit query.
            string strSQL = @"select '02' as RECORD_TYPE,'04' as LIST_ORDER,
                            TRAN_ID ,REGISTER_DATE,REGISTER_NO, 
                            ACCOUNT_ID,ACCOUNT_name,
                            account_id_contra,account_name_contra,
                            cast(0 as money)  amount_credit, 
                            sum(amount) as amount_debit
                            from ledger_view 
                            where Debit_Credit='DEB' and " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @"
                            group by TRAN_ID, REGISTER_DATE,REGISTER_NO, 
                            ACCOUNT_ID,ACCOUNT_name,
                            account_id_contra,account_name_contra ";
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, Template_Table_Tmp);

            // Credit-side counterpart of the query above: amounts land in amount_credit and the
            // debit column is zero. Both results are appended to the same template table.
            strSQL = @"select '02' as RECORD_TYPE,'04' as LIST_ORDER,
                      TRAN_ID,REGISTER_DATE,REGISTER_NO,
                        ACCOUNT_ID,ACCOUNT_name,
                        account_id_contra,account_name_contra,
                        sum(amount) as amount_credit,
                        cast(0 as money)  amount_debit 
                        from ledger_view 
                        where Debit_Credit='CRD' and " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                      "group by TRAN_ID, REGISTER_DATE,REGISTER_NO, ACCOUNT_ID,ACCOUNT_name,account_id_contra,account_name_contra ";
            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, Template_Table_Tmp);
            DataView templateView = new DataView(DataSet.Tables[Template_Table_Tmp]);
            // Distinct ACCOUNT_ID values are taken before any summary rows are added and before
            // ULS substitution, so the list holds only the original ids of accounts with movement
            // in the period. An account that has a balance but no movement in the period gets no
            // per-account rows.
            DataTable dtDic = templateView.ToTable(true, new string[] { "ACCOUNT_ID" });
            // Added after the queries have loaded, so the default fills every detail row already
            // in the table; summary rows later set it to 1.
            DataColumn newColumn = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            newColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            // TT starts empty on all rows; only the per-account total rows fill it, with the
            // original account id.
            newColumn = new DataColumn("TT", System.Type.GetType("System.String"));
            newColumn.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            #endregion
            #region 004. Lấy giá trị và tạo dòng số dư
            LedgerManager mngLedger = new LedgerManager(this.GARRERIAMain, null, null, null);
            // Only the first element of the returned array is used, here and in every later
            // balance or accumulation call. The balance at DayStart serves as the opening balance.
            decimal[] d = mngLedger.GetBalance(FilterString, ReportPeriod.DayStart);
            BeginningBalance = d[0];
            // The same call as the opening balance, but taken at the day after DayEnd, so the
            // closing balance covers the period's last day.
            d = mngLedger.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            EndingBalance = d[0];

            //Lũy kế
            d = mngLedger.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = d[0];
            d = mngLedger.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = d[0];

            DataRow drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
            drNew["RECORD_TYPE"] = "01";
            drNew["FONT_BOLD"] = 1;
            drNew["ACCOUNT_NAME_CONTRA"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
            // Split rule, repeated for every balance row. For DEBCRD accounts the sign picks the
            // side: -500 gives debit 0 and credit 500, and 800 gives debit 800. For DEB accounts
            // the balance stays on the debit side even when negative. For any other type it goes
            // to credit with its sign flipped, so -300 gives credit 300.
            drNew["AMOUNT_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                    (BeginningBalance >= 0 ? BeginningBalance : 0) :
                                    ReportDebitCredit == DebitCredit.DEB ? BeginningBalance : 0;
            drNew["AMOUNT_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                    (BeginningBalance >= 0 ? 0 : BeginningBalance * -1) :
                                    ReportDebitCredit == DebitCredit.DEB ? 0 : BeginningBalance * -1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
            //  Tổng phát sinh
            d = mngLedger.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            decimal[] c = mngLedger.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
            drNew["RECORD_TYPE"] = "04";
            drNew["FONT_BOLD"] = 1;
            drNew["ACCOUNT_NAME_CONTRA"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
            drNew["AMOUNT_DEBIT"] = d[0];
            drNew["AMOUNT_CREDIT"] = c[0];
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
            drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
            drNew["RECORD_TYPE"] = "05";
            drNew["FONT_BOLD"] = 1;
            drNew["ACCOUNT_NAME_CONTRA"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH_LKE");
            drNew["AMOUNT_DEBIT"] = LkeNo;
            drNew["AMOUNT_CREDIT"] = LkeCo;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
            drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
            drNew["RECORD_TYPE"] = "06";
            drNew["FONT_BOLD"] = 1;
            drNew["ACCOUNT_NAME_CONTRA"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
            drNew["AMOUNT_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                    (EndingBalance >= 0 ? EndingBalance : 0) :
                                    ReportDebitCredit == DebitCredit.DEB ? EndingBalance : 0;
            drNew["AMOUNT_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                    (EndingBalance >= 0 ? 0 : EndingBalance * -1) :
                                    ReportDebitCredit == DebitCredit.DEB ? 0 : EndingBalance * -1;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
            #endregion
            #region 005. Doi tai khoan ULS
            // Loaded even when ULS printing is off, because section 006 also reads account names
            // from it. Rows.Find is searched with account ids.
            DataTable dtAccountUls = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME", "1=1");
            if (PrintULSAccount)
            {
                // Rewrites both the account id and the contra account id on every row present so
                // far, detail and overall summary rows alike; an id with no match in DM_ACCOUNT is
                // kept.
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    DataRow drULS = dtAccountUls.Rows.Find(dr["ACCOUNT_ID"]);
                    if (drULS != null)
                    {
                        dr["ACCOUNT_ID"] = drULS["ACCOUNT_ID_ULS"];
                        dr.EndEdit();
                    }
                    drULS = dtAccountUls.Rows.Find(dr["ACCOUNT_ID_CONTRA"]);
                    if (drULS != null)
                    {
                        dr["ACCOUNT_ID_CONTRA"] = drULS["ACCOUNT_ID_ULS"];
                        dr.EndEdit();
                    }
                }
            }
            #endregion
            #region 006. Tong phat sinh theo tai khoan
            // Per-account rows come from the list taken before substitution, so balances and
            // movements are queried with the original id while the displayed ACCOUNT_ID uses
            // accId.
            foreach (DataRow dr in dtDic.Rows)
            {
                DataRow dr01 = dtAccountUls.Rows.Find(dr["ACCOUNT_ID"]);
                // accId is the ULS id only when ULS printing is on and the account was found;
                // otherwise the original id is shown.
                string accId = PrintULSAccount && dr01 != null ? dr01["ACCOUNT_ID_ULS"].ToString() : dr["ACCOUNT_ID"].ToString();
                // Single quotes in the id are doubled before it is placed in the filter text.
                d = mngLedger.GetBalance("ACCOUNT_ID = '" + dr["ACCOUNT_ID"].ToString().Replace("'", "''") + "'", ReportPeriod.DayStart);
                BeginningBalance = d[0];
                d = mngLedger.GetBalance("ACCOUNT_ID = '" + dr["ACCOUNT_ID"].ToString().Replace("'", "''") + "'", ReportPeriod.DayEnd.AddDays(1));
                EndingBalance = d[0];
                //Số dư đầu kỳ
                drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                // LIST_ORDER is the last sort key set in Prepare. The per-account rows use 01 for
                // the total, 02 for opening and 03 for closing, while the detail rows carry 04.
                drNew["RECORD_TYPE"] = "02";
                drNew["ACCOUNT_ID"] = accId;
                drNew["LIST_ORDER"] = "02";
                drNew["ACCOUNT_NAME_CONTRA"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                drNew["AMOUNT_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                        (BeginningBalance >= 0 ? BeginningBalance : 0) :
                                        ReportDebitCredit == DebitCredit.DEB ? BeginningBalance : 0;
                drNew["AMOUNT_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                    (BeginningBalance >= 0 ? 0 : BeginningBalance * -1) :
                                    ReportDebitCredit == DebitCredit.DEB ? 0 : BeginningBalance * -1;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
                //Số dư cuối kỳ
                drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                drNew["RECORD_TYPE"] = "02";
                drNew["ACCOUNT_ID"] = accId;
                drNew["LIST_ORDER"] = "03";
                drNew["ACCOUNT_NAME_CONTRA"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                drNew["AMOUNT_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                        (EndingBalance >= 0 ? EndingBalance : 0) :
                                        ReportDebitCredit == DebitCredit.DEB ? EndingBalance : 0;
                drNew["AMOUNT_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD ?
                                    (EndingBalance >= 0 ? 0 : EndingBalance * -1) :
                                    ReportDebitCredit == DebitCredit.DEB ? 0 : EndingBalance * -1;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
                //Lay phat sinh no va co
                d = mngLedger.GetAccumulation(DebitCredit.DEB, "ACCOUNT_ID = '" + dr["ACCOUNT_ID"].ToString().Replace("'", "''") + "'", ReportPeriod.DayStart, ReportPeriod.DayEnd);
                c = mngLedger.GetAccumulation(DebitCredit.CRD, "ACCOUNT_ID = '" + dr["ACCOUNT_ID"].ToString().Replace("'", "''") + "'", ReportPeriod.DayStart, ReportPeriod.DayEnd);
                // Tổng phát sinh
                drNew = DataSet.Tables[Template_Table_Tmp].NewRow();
                drNew["RECORD_TYPE"] = "02";
                drNew["FONT_BOLD"] = 1;
                drNew["ACCOUNT_ID"] = accId;
                drNew["LIST_ORDER"] = "01";
                // TT keeps the original account id even when ACCOUNT_ID shows the ULS id.
                drNew["TT"] = dr["ACCOUNT_ID"].ToString();
                if (dr01 != null)
                {
                    // The account's name from DM_ACCOUNT fills the contra-name column of the total
                    // row; an account that is not found gets an empty name.
                    drNew["ACCOUNT_NAME_CONTRA"] = dr01["ACCOUNT_NAME"];
                    dr.EndEdit();
                }
                else
                {
                    drNew["ACCOUNT_NAME_CONTRA"] = string.Empty;
                }
                drNew["AMOUNT_DEBIT"] = d[0];
                drNew["AMOUNT_CREDIT"] = c[0];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNew);
            }
            #endregion
            #region 007. AcceptChanges()
            // Commits every added and edited row, so the table ends with no pending row changes.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            #endregion
            /*{SỬA-END}*/
        }

        /// <summary>
        /// Xử lý các thông tin cần thiết
        /// </summary>
        public override void Prepare()
        {
            // Base preparation runs first; the field settings below change rows of
            // sys_reportfield.
            base.Prepare();
            //Lấy số chữ số thập phân phần tiền ghi sổ và phần tiền gốc
            int DecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            //Format lại số lẻ
            DataRow drField = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmount;
            drField = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmount;
            drField = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            drField = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            drField = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            drField = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            // Called once, after all six fields have been adjusted.
            sys_reportfield.UpdateData();

            
            // Sort keys in priority order: record type, account, contra account, then LIST_ORDER.
            // UpdateReport is called only after all four are set.
            this.Sort_Field[0] = "RECORD_TYPE";
            this.Sort_Direction[0] = "ASC";
            this.Sort_Field[1] = "ACCOUNT_ID";
            this.Sort_Direction[1] = "ASC";
            this.Sort_Field[2] = "ACCOUNT_ID_CONTRA";
            this.Sort_Direction[2] = "ASC";
            this.Sort_Field[3] = "LIST_ORDER";
            this.Sort_Direction[3] = "ASC";
            
            this.UpdateReport();                  
        }

        #endregion
    }
}
