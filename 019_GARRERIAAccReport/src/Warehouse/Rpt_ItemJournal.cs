/*
 * Totals debit-side ledger postings for the period by item operation and account pair.
 * CalculateReport loads the ledger rows, then loads the ITEM_OP_ID of each purchase and sale
 * transaction into a side table. It tags each ledger row with the operation it matches by
 * transaction id, number and date, and with that operation's name. Finally it groups the amounts
 * and clears the side and catalogue tables.
 */
using System;
using System.Data;
using GARRERIA.Base ;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms ;
using GARRERIA.Base.Utilities ;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable ]
    public class Rpt_ItemJournal : GARRERIAReport
    {
        public Rpt_ItemJournal(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {

            // Only DEB rows are taken: ACCOUNT_ID becomes the debit account and ACCOUNT_ID_CONTRA
            // the credit account.
            string sqlstr =
                "select TRAN_ID,TRAN_DATE,TRAN_NO,ACCOUNT_ID as ACCOUNT_ID_DEBIT, ACCOUNT_ID_CONTRA as ACCOUNT_ID_CREDIT, AMOUNT, AMOUNT_ORIG, AMOUNT_EXTRA from ledger_view  where Debit_Credit='DEB' and " + FilterString +
            " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            System.Data.Common.DbCommand CmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(CmdSelect, DataSet, Template_Table_Tmp);


            // Purchase and sale rows both load into the ITEM_OP table. Neither query applies
            // FilterString, only the period.
            sqlstr = "select TRAN_ID,TRAN_DATE,TRAN_NO,ITEM_OP_ID from PURCHASE_ALL_VIEW where  tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            CmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(CmdSelect, DataSet, "ITEM_OP");

            sqlstr = "select TRAN_ID,TRAN_DATE,TRAN_NO,ITEM_OP_ID from SALE_ALL_VIEW where  tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            CmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(CmdSelect, DataSet, "ITEM_OP");

            DataColumn col = new DataColumn("ITEM_OP_ID", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("ITEM_OP_NAME", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            

            DataTable dt_danhmuc = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM_OP");
            DataView view = null;
            DataRow row = null;
            foreach (DataRow rw in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The first ITEM_OP row with the same TRAN_ID, TRAN_NO and TRAN_DATE gives the
                // operation. With no match, the id is set to an empty string.
                view = new DataView(DataSet.Tables["ITEM_OP"], "TRAN_ID = '" + rw["TRAN_ID"].ToString().Trim () + "' and TRAN_NO = '" + rw["TRAN_NO"].ToString().Trim() + "' and TRAN_DATE = '" + rw["TRAN_DATE"].ToString() + "'", "", DataViewRowState.CurrentRows);
                if (view.Count != 0)
                {
                    rw["ITEM_OP_ID"] = view[0]["ITEM_OP_ID"];
                }
                else
                {
                    rw["ITEM_OP_ID"] = string.Empty;
                }

                // Rows.Find searches by the catalogue table's primary key. Rows with an empty id
                // keep ITEM_OP_NAME as DBNull.
                if (rw["ITEM_OP_ID"].ToString().Trim() != string.Empty)
                {
                    row = dt_danhmuc.Rows.Find(rw["ITEM_OP_ID"]);
                    if (row != null)
                    {
                        rw["ITEM_OP_NAME"] = row["ITEM_OP_NAME"];
                    }
                    else
                    {
                        rw["ITEM_OP_NAME"] = string.Empty;
                    }
                }
            }
            // Groups into the same table name, keyed by operation, debit account and credit
            // account, with AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA as the value columns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_OP_ID,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT", "AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.Tables["ITEM_OP"].Clear();
            dt_danhmuc.Clear();
        }
    }
}
