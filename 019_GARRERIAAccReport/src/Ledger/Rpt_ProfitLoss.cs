using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.AccReport.Voucher;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_ProfitLoss : GARRERIAReport
    {
        public Rpt_ProfitLoss(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            string strSelect;
            //doanh thu .. giam no
            #region "01a"
            strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * -1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='"+ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
			
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            //chi ..tang no
            #region "01b"
            strSelect =  "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect = "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            //chi..tang no
            #region "02"
			strSelect = "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect =  "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //thu nhap khac
            #region "03"
			strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            //chi phi khac
            #region "04"
			strSelect =  "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect = "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            
            //--------------------------Lay gia tri Nam Truoc tuong ung-------------------------------
            //doanh thu... giam no
            #region "01a"
			strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT * -1) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //chi.. tang no 
            #region "02"
			strSelect =  "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect =  "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //chi.. tang no
            #region "03"
			strSelect =  "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect =  "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //thu khac
            #region "04"
			strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //chi phi khac... tang no
            #region "05"
			strSelect =  "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect =  "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_TYPE,ACCOUNT_ID", "AMOUNT,LAST_AMOUNT");
            DataColumn colBudget = new DataColumn("BUDGET", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            DataTable tblBudget = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select * from BUDGET WHERE  DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd)), "BUDGET");
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DataView viewData = new DataView(tblBudget, "ACCOUNT_ID='" + row["ACCOUNT_ID"] + "'",
                                                       "", DataViewRowState.CurrentRows);
                if (viewData.Count > 0)
                {
                    row["BUDGET"] = viewData[0]["AMOUNT"];
                }
            }
            colBudget = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("FONT_UNDERLINE", Type.GetType("System.Int16"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("DESCRIPTION", Type.GetType("System.String"));
            colBudget.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            DataRow newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow["DESCRIPTION"] = "    Total Income";
            newRow["TRAN_TYPE"] = "01a";
            newRow["ACCOUNT_ID"] = string.Empty;
            newRow["AMOUNT"] = 0;
            newRow["LAST_AMOUNT"] = 0;
            newRow["BUDGET"] = 0;
            newRow["FONT_BOLD"] = 1;
            newRow["FONT_UNDERLINE"] = 1;
            DataRow newRow2 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow2["DESCRIPTION"] = "    Total COGS";
            newRow2["TRAN_TYPE"] = "02a";
            newRow2["ACCOUNT_ID"] = string.Empty;
            newRow2["AMOUNT"] = 0;
            newRow2["LAST_AMOUNT"] = 0;
            newRow2["BUDGET"] = 0;
            newRow2["FONT_BOLD"] = 1;
            newRow2["FONT_UNDERLINE"] = 1;
            DataRow newRow3 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow3["DESCRIPTION"] = "    Gross Profit";
            newRow3["TRAN_TYPE"] = "02b";
            newRow3["ACCOUNT_ID"] = string.Empty;
            newRow3["AMOUNT"] = 0;
            newRow3["LAST_AMOUNT"] = 0;
            newRow3["BUDGET"] = 0;
            newRow3["FONT_BOLD"] = 1;
            newRow3["FONT_UNDERLINE"] = 1;
            DataRow newRow4 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow4["DESCRIPTION"] = "    Total Expense";
            newRow4["TRAN_TYPE"] = "03a";
            newRow4["ACCOUNT_ID"] = string.Empty;
            newRow4["LAST_AMOUNT"] = 0;
            newRow4["BUDGET"] = 0;
            newRow4["AMOUNT"] = 0;
            newRow4["FONT_BOLD"] = 1;
            newRow4["FONT_UNDERLINE"] = 1;
            DataRow newRow5 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow5["DESCRIPTION"] = "    Net Ordinary Income";
            newRow5["TRAN_TYPE"] = "03b";
            newRow5["ACCOUNT_ID"] = string.Empty;
            newRow5["LAST_AMOUNT"] = 0;
            newRow5["BUDGET"] = 0;
            newRow5["AMOUNT"] = 0;
            newRow5["FONT_BOLD"] = 1;
            newRow5["FONT_UNDERLINE"] = 1;
            DataRow newRow6 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow6["DESCRIPTION"] = "    Total Other Income";
            newRow6["TRAN_TYPE"] = "04a";
            newRow6["ACCOUNT_ID"] = string.Empty;
            newRow6["LAST_AMOUNT"] = 0;
            newRow6["BUDGET"] = 0;
            newRow6["AMOUNT"] = 0;
            newRow6["FONT_BOLD"] = 1;
            newRow6["FONT_UNDERLINE"] = 1;
            DataRow newRow7 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow7["DESCRIPTION"] = "    Total Other Expense";
            newRow7["TRAN_TYPE"] = "05a";
            newRow7["ACCOUNT_ID"] = string.Empty;
            newRow7["LAST_AMOUNT"] = 0;
            newRow7["BUDGET"] = 0;
            newRow7["AMOUNT"] = 0;
            newRow7["FONT_BOLD"] = 1;
            newRow7["FONT_UNDERLINE"] = 1;
            DataRow newRow8 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow8["DESCRIPTION"] = "    Other Net Income";
            newRow8["TRAN_TYPE"] = "05b";
            newRow8["ACCOUNT_ID"] = string.Empty;
            newRow8["LAST_AMOUNT"] = 0;
            newRow8["BUDGET"] = 0;
            newRow8["AMOUNT"] = 0;
            newRow8["FONT_BOLD"] = 1;
            newRow8["FONT_UNDERLINE"] = 1;
            DataRow newRow9 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow9["DESCRIPTION"] = "    Net Income";
            newRow9["TRAN_TYPE"] = "05c";
            newRow9["ACCOUNT_ID"] = string.Empty;
            newRow9["LAST_AMOUNT"] = 0;
            newRow9["BUDGET"] = 0;
            newRow9["AMOUNT"] = 0;
            newRow9["FONT_BOLD"] = 1;
            newRow9["FONT_UNDERLINE"] = 1;
            foreach (DataRow row2 in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                string left = row2["TRAN_TYPE"].ToString();

                if (@left != null)
                {
                    if (@left == "010")
                    {
                        newRow["AMOUNT"] = (decimal)newRow["AMOUNT"] + (decimal)row2["AMOUNT"];
                        newRow["LAST_AMOUNT"] = (decimal)newRow["LAST_AMOUNT"] + (decimal)row2["LAST_AMOUNT"];
                        newRow["BUDGET"] = (decimal)newRow["BUDGET"] + (decimal)row2["BUDGET"];
                    }
                    else if (@left == "020")
                    {
                        newRow2["AMOUNT"] = (decimal)newRow2["AMOUNT"] + (decimal)row2["AMOUNT"];
                        newRow2["LAST_AMOUNT"] = (decimal)newRow2["LAST_AMOUNT"] + (decimal)row2["LAST_AMOUNT"];
                        newRow2["BUDGET"] = (decimal)newRow2["BUDGET"] + (decimal)row2["BUDGET"];
                    }
                    else if (@left == "030")
                    {
                        newRow4["AMOUNT"] = (decimal)newRow4["AMOUNT"] + (decimal)row2["AMOUNT"];
                        newRow4["LAST_AMOUNT"] = (decimal)newRow4["LAST_AMOUNT"] + (decimal)row2["LAST_AMOUNT"];
                        newRow4["BUDGET"] = (decimal)newRow4["BUDGET"] + (decimal)row2["BUDGET"];
                    }
                    else if (@left == "040")
                    {
                        newRow6["AMOUNT"] = (decimal)newRow6["AMOUNT"] + (decimal)row2["AMOUNT"];
                        newRow6["LAST_AMOUNT"] = (decimal)newRow6["LAST_AMOUNT"] + (decimal)row2["LAST_AMOUNT"];
                        newRow6["BUDGET"] = (decimal)newRow6["BUDGET"] + (decimal)row2["BUDGET"];
                    }
                    else if (@left == "050")
                    {
                        newRow7["AMOUNT"] = (decimal)newRow7["AMOUNT"] + (decimal)row2["AMOUNT"];
                        newRow7["LAST_AMOUNT"] = (decimal)newRow7["LAST_AMOUNT"] + (decimal)row2["LAST_AMOUNT"];
                        newRow7["BUDGET"] = (decimal)newRow7["BUDGET"] + (decimal)row2["BUDGET"];
                    }
                }
            }
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow2);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow3);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow4);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow5);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow6);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow7);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow8);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow9);
            newRow3["AMOUNT"] = (decimal)newRow["AMOUNT"] - (decimal)newRow2["AMOUNT"];
            newRow5["AMOUNT"] = (decimal)newRow3["AMOUNT"] - (decimal)newRow4["AMOUNT"];
            newRow8["AMOUNT"] = (decimal)newRow6["AMOUNT"] - (decimal)newRow7["AMOUNT"];
            newRow9["AMOUNT"] = (decimal)newRow8["AMOUNT"] + (decimal)newRow5["AMOUNT"];
            newRow3["LAST_AMOUNT"] = (decimal)newRow["LAST_AMOUNT"] - (decimal)newRow2["LAST_AMOUNT"];
            newRow5["LAST_AMOUNT"] = (decimal)newRow3["LAST_AMOUNT"] - (decimal)newRow4["LAST_AMOUNT"];
            newRow8["LAST_AMOUNT"] = (decimal)newRow6["LAST_AMOUNT"] - (decimal)newRow7["LAST_AMOUNT"];
            newRow9["LAST_AMOUNT"] = (decimal)newRow8["LAST_AMOUNT"] + (decimal)newRow5["LAST_AMOUNT"];
            newRow3["BUDGET"] = (decimal)newRow["BUDGET"] - (decimal)newRow2["BUDGET"];
            newRow5["BUDGET"] = (decimal)newRow3["BUDGET"] - (decimal)newRow4["BUDGET"];
            newRow8["BUDGET"] = (decimal)newRow6["BUDGET"] - (decimal)newRow7["BUDGET"];
            newRow9["BUDGET"] = (decimal)newRow8["BUDGET"] + (decimal)newRow5["BUDGET"];
            DataTable dtAccount = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
            colBudget = new DataColumn("PARENT_ACCOUNT_ID", Type.GetType("System.String"));
            colBudget.DefaultValue = "";
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            foreach (DataRow row3 in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DataRow dataRow = dtAccount.Rows.Find(row3["ACCOUNT_ID"]);
                if (dataRow != null && row3["ACCOUNT_ID"].ToString() != string.Empty)
                {
                    row3["DESCRIPTION"] = "        " + row3["ACCOUNT_ID"] + " - " + dataRow["ACCOUNT_NAME"];
                    row3["PARENT_ACCOUNT_ID"] = dataRow["PARENT_ACCOUNT_ID"];
                }
            }
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataRow newRow10 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow10["DESCRIPTION"] = "    Income";
            newRow10["TRAN_TYPE"] = "01";
            newRow10["ACCOUNT_ID"] = string.Empty;
            newRow10["AMOUNT"] = 0;
            newRow10["LAST_AMOUNT"] = 0;
            newRow10["BUDGET"] = 0;
            newRow10["FONT_BOLD"] = 1;
            DataRow newRow11 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow11["DESCRIPTION"] = "    COGS";
            newRow11["TRAN_TYPE"] = "02";
            newRow11["ACCOUNT_ID"] = string.Empty;
            newRow11["AMOUNT"] = 0;
            newRow11["LAST_AMOUNT"] = 0;
            newRow11["BUDGET"] = 0;
            newRow11["FONT_BOLD"] = 1;
            DataRow newRow12 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow12["DESCRIPTION"] = "    Expense";
            newRow12["TRAN_TYPE"] = "03";
            newRow12["ACCOUNT_ID"] = string.Empty;
            newRow12["LAST_AMOUNT"] = 0;
            newRow12["BUDGET"] = 0;
            newRow12["AMOUNT"] = 0;
            newRow12["FONT_BOLD"] = 1;
            DataRow newRow13 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow13["DESCRIPTION"] = "    Other Income";
            newRow13["TRAN_TYPE"] = "04";
            newRow13["ACCOUNT_ID"] = string.Empty;
            newRow13["LAST_AMOUNT"] = 0;
            newRow13["BUDGET"] = 0;
            newRow13["AMOUNT"] = 0;
            newRow13["FONT_BOLD"] = 1;
            DataRow newRow14 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            newRow14["DESCRIPTION"] = "    Other Expense";
            newRow14["TRAN_TYPE"] = "05";
            newRow14["ACCOUNT_ID"] = string.Empty;
            newRow14["LAST_AMOUNT"] = 0;
            newRow14["BUDGET"] = 0;
            newRow14["AMOUNT"] = 0;
            newRow14["FONT_BOLD"] = 1;
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow10);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow11);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow12);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow13);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow14);
            DataTable dataTable = this.DataSet.Tables[Template_Table_Tmp].Copy();
            foreach (DataRow row4 in dtAccount.Rows)
            {
                DataView viewData = new DataView(dataTable, "PARENT_ACCOUNT_ID = '" + row4["ACCOUNT_ID"] + "'", "ACCOUNT_ID",
                                                        DataViewRowState.CurrentRows);
                if (viewData.Count > 0)
                {
                    DataRow dataRow2 = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                    dataRow2["account_id"] = row4["account_id"];
                    dataRow2["FONT_BOLD"] = 0;
                    dataRow2["DESCRIPTION"] = "        " + row4["ACCOUNT_ID"] + " - " + row4["ACCOUNT_NAME"];
                    dataRow2["AMOUNT"] = 0;
                    dataRow2["LAST_AMOUNT"] = 0;
                    dataRow2["BUDGET"] = 0;
                    foreach (DataRowView dataRowView in viewData)
                    {
                        dataRow2["TRAN_TYPE"] = dataRowView["TRAN_TYPE"];
                        dataRow2["AMOUNT"] = (decimal)dataRow2["AMOUNT"] + (decimal)dataRowView["AMOUNT"];
                        dataRow2["LAST_AMOUNT"] = (decimal)dataRow2["LAST_AMOUNT"] + (decimal)dataRowView["LAST_AMOUNT"];
                        dataRow2["BUDGET"] = (decimal)dataRow2["BUDGET"] + (decimal)dataRowView["BUDGET"];
                        DataView dataView = new DataView(this.DataSet.Tables[Template_Table_Tmp], "ACCOUNT_ID='" + dataRowView["ACCOUNT_ID"] + "'", "", DataViewRowState.CurrentRows);
                        foreach (DataRowView dataRowView2 in dataView)
                        {
                            dataRowView2.Row["DESCRIPTION"] = "    " + dataRowView2.Row["DESCRIPTION"];
                        }
                    }
                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(dataRow2);
                }
            }
            colBudget = new DataColumn("AMOUNT_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("PERCENT_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("BUDGET_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("BUDGET_PERCENT_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            foreach (DataRow row5 in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                row5["AMOUNT_DIFF"] = (decimal)row5["AMOUNT"] - (decimal)row5["LAST_AMOUNT"];
                if ((decimal)row5["LAST_AMOUNT"] != 0)
                {
                    row5["PERCENT_DIFF"] = Functions.Round((decimal)row5["AMOUNT_DIFF"] / (decimal)row5["LAST_AMOUNT"] * 100, 2);
                }
                row5["BUDGET_DIFF"] = (decimal)row5["AMOUNT"] - (decimal)row5["BUDGET"];
                if ((decimal)row5["BUDGET"] != 0)
                {
                    row5["BUDGET_PERCENT_DIFF"] = Functions.Round((decimal)row5["BUDGET_DIFF"] / (decimal)row5["BUDGET"] * 100, 2);
                }
            }
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(DataRow row)
        {
            if(row == null)
                return;
            string accountID = row["ACCOUNT_ID"].ToString();
            if(accountID == string.Empty)
                return;
            string maBaoCao = "RPT_ACCOUNTJOURNAL";
            DataTable dtAccount = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
            GARRERIAReport garreriaReport = new Rpt_AccountJournal(maBaoCao, this.GARRERIAMain);
            garreriaReport.ReportPeriod = this.ReportPeriod;
            garreriaReport.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", accountID, row["DESCRIPTION"].ToString());
            garreriaReport.FilterString = "ACCOUNT_ID in " + Functions.GetSubAccount(GARRERIAMain, accountID);
            garreriaReport.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT") + ": " + accountID + " - " + GARRERIAMain.TableManager.GetRowValue(dtAccount, "DM_ACCOUNT", accountID);
            ReportManager reportManager = new ReportManager(garreriaReport, this.GARRERIAMain);
            reportManager.RunWithoutPrompt();
        }
    }
}
