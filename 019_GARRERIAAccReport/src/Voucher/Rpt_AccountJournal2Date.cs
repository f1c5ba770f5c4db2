#region namespace
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;
#endregion

//Report processing.
//First step: Create a report object
//Second step: call the CalculateReport() function to calculate the report, if we have to query data in the database
//Third step: prepare for the screen printing
namespace GARRERIA.AccReport.Voucher
{
	[Serializable]
	public class Rpt_AccountJournal2Date : GARRERIAReport
    {
		///<summary>
		///Constructor of the class
		///</summary>
		///<param name="ma_baocao">Report ID</param>
		public Rpt_AccountJournal2Date(string ma_baocao,GARRERIAMain garreriaMain):base(ma_baocao,garreriaMain)
		{
			// DM_SHIFT is listed as excluded; CalculateReport reads its condition from
			// FilterStringTables and adds it to the queries itself.
			ExcludedFilterStringTables = "DM_SHIFT";
		}		

	
		///<summary>
		///This function calcules the report and stores the result to the report data container (tables from this.DataSet)
		///Params may need to be passed to this function are stored in the report properties (this.ReportProperties)
		///</summary>
		public override void CalculateReport()
		{
			String sCa = String.Empty;
			// The shift condition is appended only when non-blank, so an empty filter adds no
			// dangling "and". It can only be applied because the queries left-join POS_SHIFT.
			if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
			{
				sCa = sCa + " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
			}
			// The balance type chosen here decides how the running balances below are split into
			// debit and credit columns.
			ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

			//This is the query command
			string sSQL;
			//Debit
			sSQL = "select '02' as RECORD_TYPE, ledger_view.* " +
				", ledger_view.TRAN_NO AS TRAN_NO_DEBIT" +
				", '' AS TRAN_NO_CREDIT" +
				", ledger_view.AMOUNT AS AMOUNT_DEBIT" +
				", LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG" +
				", LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA" +
				", ledger_view.AMOUNT*0 AS AMOUNT_CREDIT" +
				", LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG" +
				", LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_DEBIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_CREDIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_DEBIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_CREDIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_DEBIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_CREDIT_BALANCE" +
				" from ledger_view " +
				" left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY " +
				" where Debit_Credit='DEB' and " + FilterString.Replace("ORGANIZATION_ID", "ledger_view.ORGANIZATION_ID") + sCa +
				" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) ;

			//Command from SQL String
			DbCommand oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
			// Both loads fill the same Template_Table_Tmp table, so debit and credit postings end
			// up in one table. Each row carries its amount on one side only; the other side and
			// all balance columns are AMOUNT*0, which gives zeros of the amount column's type,
			// filled in later.
			GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, Template_Table_Tmp);

			//Credit
			//This is the query command
			sSQL = "select '02' as RECORD_TYPE,ledger_view.* " +
				", '' AS TRAN_NO_DEBIT" +
				", ledger_view.TRAN_NO AS TRAN_NO_CREDIT" +
				", ledger_view.AMOUNT*0 AS AMOUNT_DEBIT" +
				", LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG" +
				", LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA" +
				", ledger_view.AMOUNT AS AMOUNT_CREDIT" +
				", LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG" +
				", LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_DEBIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_CREDIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_DEBIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_CREDIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_DEBIT_BALANCE" +
				", LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_CREDIT_BALANCE" +
				" from ledger_view " +
				" left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY " +
				" where Debit_Credit='CRD' and " + FilterString.Replace("ORGANIZATION_ID", "ledger_view.ORGANIZATION_ID") + sCa +
				" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

			//Command from SQL String
			oCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
			GARRERIAMain.DbMain.LoadDataSet(oCmd, DataSet, Template_Table_Tmp);

			//Add them truong tam tinh so du
			DataColumn ofont_bold = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
			// Detail rows default to 0; total rows are set to 1. This value is also a sort key.
			ofont_bold.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(ofont_bold);

			//Hien thi so du Nợ/Có
			LedgerManager oLdg = new LedgerManager(GARRERIAMain, null, null, null);
			decimal[] adBalance = oLdg.GetBalance(FilterString, ReportPeriod.DayStart);
			BeginningBalance = adBalance[0];
			BeginningBalanceNte = adBalance[1];
			BeginningBalanceExtra = adBalance[2];
			// This mirrors the beginning balance call at DayStart. Passing the day after DayEnd
			// gives the balance once postings dated DayEnd are counted. Index 0 is the base
			// amount, 1 the original currency, 2 the extra amount.
			adBalance = oLdg.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
			EndingBalance = adBalance[0];
			EndingBalanceNte = adBalance[1];
			EndingBalanceExtra = adBalance[2];
		
			//LK Nợ
			adBalance = oLdg.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
			LkeNo = adBalance[0];
			LkeNoNte = adBalance[1];
			LkeNoExtra = adBalance[2];
			//LK Có
			adBalance = oLdg.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
			LkeCo = adBalance[0];
			LkeCoNte = adBalance[1];
			LkeCoExtra = adBalance[2];
		

			//Merge data
			DataTable otblInput = DataSet.Tables[Template_Table_Tmp];
			//Add them cot group
			DataColumn otmpColumn = new DataColumn("group_column", Type.GetType("System.String"));
			otmpColumn.DefaultValue = "";
			otblInput.Columns.Add(otmpColumn);
			foreach (DataRow rPur in otblInput.Rows)
			{
				for (int i = 0; i < Group_Field.Length; i++)
				{
					if (Group_Field[i].Trim() != "")
					{
						try
						{
							// Each group value is padded to 50 characters with '_' before it is
							// appended, so "K1" becomes "K1" plus 48 underscores and multi-field
							// keys line up. Longer values are not cut. A missing column or
							// unconvertible value is swallowed and the row keeps whatever key it
							// had built so far.
							rPur["group_column"] = rPur["group_column"].ToString().Trim() + rPur[Group_Field[i].Trim()].ToString().Trim().PadRight(50, '_');
						}
						catch (Exception)
						{
							//ignore the minor bug, for example group by year, nhung du lieu lai chua dinh dang ngay
						}
					}
				}
			}

			//Ná sorting
			string sSort = "group_column";
			//Last step: add the sort field to the SQl query.
			//Sort by transaction date
			Sort_Field[0] = "TRAN_DATE";
			Sort_Direction[0] = "ASC";
            //Sort by font_bold, tách thành 2 lệnh con
			Sort_Field[1] = "FONT_BOLD";
			Sort_Direction[1] = "ASC";
            //Sort by transaction no
			Sort_Field[2] = "TRAN_NO_CREDIT";
			Sort_Direction[2] = "ASC";
            //Sort by transaction no
            Sort_Field[3] = "TRAN_NO";
            Sort_Direction[3] = "ASC";
			// The finished key is "group_column,TRAN_DATE ASC,FONT_BOLD ASC,TRAN_NO_CREDIT
			// ASC,TRAN_NO ASC". Debit rows carry '' in TRAN_NO_CREDIT, so within a day they sort
			// before credit rows, and detail rows (FONT_BOLD 0) sort before that day's total rows
			// (FONT_BOLD 1).
			for (int i = 0; i < 4; i++)
			{
				if (Sort_Field[i].Trim() != "")
				{
					sSort += "," + Sort_Field[i].Trim() + " " + Sort_Direction[i].Trim();
				}
			}
		
			// The running balance starts from the balance before DayStart, so each row shows the
			// balance after that posting.
			decimal dRunningBalance = BeginningBalance;
			decimal dRunningBalanceNte = BeginningBalanceNte;
			decimal dRunningBalanceExtra = BeginningBalanceExtra;

			
			DataView odvTmp = new DataView(otblInput, "1=1", sSort, DataViewRowState.CurrentRows);
			sSort = null;
			// This is only a starting value. The first row always passes through the date-change
			// branch, but pre_row is still null then, so no total row is inserted.
			DateTime pre_TranDate = new DateTime(2000, 1, 1);
			decimal dSUM_AMOUNT_DEBIT = default(decimal), dSUM_AMOUNT_CREDIT = default(decimal), dSUM_AMOUNT_DEBIT_ORIG = default(decimal), dSUM_AMOUNT_CREDIT_ORIG = default(decimal);
			decimal dSUM_AMOUNT_DEBIT2 = default(decimal), dSUM_AMOUNT_CREDIT2 = default(decimal), dSUM_AMOUNT_DEBIT_ORIG2 = default(decimal), dSUM_AMOUNT_CREDIT_ORIG2 = default(decimal);
			decimal dSUM_AMOUNT_DEBIT_EXTRA = default(decimal), dSUM_AMOUNT_CREDIT_EXTRA = default(decimal), dSUM_AMOUNT_DEBIT_EXTRA2 = default(decimal), dSUM_AMOUNT_CREDIT_EXTRA2 = default(decimal);
			//pre row
			DataRow pre_row = null;
			DataRow nrow = null;
			foreach (DataRowView orow in odvTmp)
			{
				//Kiểm tra ngày có thay đổi hay không. Nếu có chèn dòng Tổng ngày
				if (DateTime.Compare(pre_TranDate, (DateTime)orow["TRAN_DATE"]) != 0)
				{
					if (pre_row != null)
					{
						nrow = otblInput.NewRow();
						// The daily total row is cloned from the day's last detail row. It keeps
						// that row's TRAN_DATE, group_column and running balance columns, so it
						// shows the end-of-day balance; identifying text columns are blanked
						// below.
						nrow.ItemArray = (object[])pre_row.ItemArray.Clone();
						nrow["FONT_BOLD"] = 1;
						nrow["DESCRIPTION"] = "Tổng ngày " + pre_TranDate.Day + "/" + pre_TranDate.Month + "/" + pre_TranDate.Year;
						nrow["AMOUNT_DEBIT"] = dSUM_AMOUNT_DEBIT;
						nrow["AMOUNT_CREDIT"] = dSUM_AMOUNT_CREDIT;
						nrow["AMOUNT_DEBIT_ORIG"] = dSUM_AMOUNT_DEBIT_ORIG;	//added 06.09.2005
						nrow["AMOUNT_CREDIT_ORIG"] = dSUM_AMOUNT_CREDIT_ORIG;	//added 06.09.2005
						nrow["AMOUNT_DEBIT_EXTRA"] = dSUM_AMOUNT_DEBIT_EXTRA;
						nrow["AMOUNT_CREDIT_EXTRA"] = dSUM_AMOUNT_CREDIT_EXTRA;
						nrow["TRAN_NO_DEBIT"] = string.Empty;
						nrow["TRAN_NO_CREDIT"] = string.Empty;
						nrow["TRAN_NO"] = string.Empty;
						nrow["COMMENTS"] = string.Empty;
						nrow["ACCOUNT_ID_CONTRA"] = string.Empty;
						nrow["ACCOUNT_ID"] = string.Empty;
						otblInput.Rows.Add(nrow);
						// Daily sums restart only after a total row is emitted. The current row's
						// amounts are added below, after this reset.
						dSUM_AMOUNT_DEBIT = 0;
						dSUM_AMOUNT_CREDIT = 0;
						dSUM_AMOUNT_DEBIT_ORIG = 0;
						dSUM_AMOUNT_CREDIT_ORIG = 0;
						dSUM_AMOUNT_DEBIT_EXTRA = 0;
						dSUM_AMOUNT_CREDIT_EXTRA = 0;
					}
				}

				dSUM_AMOUNT_DEBIT = dSUM_AMOUNT_DEBIT + (decimal)orow["AMOUNT_DEBIT"];
				dSUM_AMOUNT_CREDIT = dSUM_AMOUNT_CREDIT + (decimal)orow["AMOUNT_CREDIT"];
				dSUM_AMOUNT_DEBIT_ORIG = dSUM_AMOUNT_DEBIT_ORIG + (decimal)orow["AMOUNT_DEBIT_ORIG"]; //added 06.09.2005
				dSUM_AMOUNT_CREDIT_ORIG = dSUM_AMOUNT_CREDIT_ORIG + (decimal)orow["AMOUNT_CREDIT_ORIG"]; //added 06.09.2005
				dSUM_AMOUNT_DEBIT_EXTRA = dSUM_AMOUNT_DEBIT_EXTRA + (decimal)orow["AMOUNT_DEBIT_EXTRA"];
				dSUM_AMOUNT_CREDIT_EXTRA = dSUM_AMOUNT_CREDIT_EXTRA + (decimal)orow["AMOUNT_CREDIT_EXTRA"];
				//Gán ngày phát sinh hiện tại cho ngày phát sinh trước
				pre_TranDate = (DateTime)orow["TRAN_DATE"];
				//Tinh so du
				dRunningBalance = dRunningBalance + (decimal)orow["AMOUNT_DEBIT"] - (decimal)orow["AMOUNT_CREDIT"];
				// DEBCRD accounts show the sign as a side: a running balance of -150 gives debit 0
				// and credit 150. DEB accounts show the raw balance in the debit column even when
				// negative. Any other type shows the negated balance in the credit column, so a
				// running value of 200 appears as credit -200.
				if (ReportDebitCredit == DebitCredit.DEBCRD)
				{
					orow.Row["AMOUNT_DEBIT_BALANCE"] = dRunningBalance >= 0 ? dRunningBalance : 0;
					orow.Row["AMOUNT_CREDIT_BALANCE"] = dRunningBalance >= 0 ? 0 : dRunningBalance * -1;
				}
				else if (ReportDebitCredit == DebitCredit.DEB)
				{
					orow.Row["AMOUNT_DEBIT_BALANCE"] = dRunningBalance;
					orow.Row["AMOUNT_CREDIT_BALANCE"] = 0;
				}
				else
				{
					orow.Row["AMOUNT_CREDIT_BALANCE"] = dRunningBalance * -1;
					orow.Row["AMOUNT_DEBIT_BALANCE"] = 0;
				}

				//Tinh so du nguyen te
				dRunningBalanceNte = dRunningBalanceNte + (decimal)orow["AMOUNT_DEBIT_ORIG"] - (decimal)orow["AMOUNT_CREDIT_ORIG"];
				if (ReportDebitCredit == DebitCredit.DEBCRD)
				{
					orow.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = dRunningBalanceNte >= 0 ? dRunningBalanceNte : 0;
					orow.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = dRunningBalanceNte >= 0 ? 0 : dRunningBalanceNte * -1;
				}
				else if (ReportDebitCredit == DebitCredit.DEB)
				{
					orow.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = dRunningBalanceNte;
					orow.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
				}
				else
				{
					orow.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = dRunningBalanceNte * -1;
					orow.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
				}

				//Tinh so du phu (extra)
				dRunningBalanceExtra = dRunningBalanceExtra + (decimal)orow["AMOUNT_DEBIT_EXTRA"] - (decimal)orow["AMOUNT_CREDIT_EXTRA"];
				if (ReportDebitCredit == DebitCredit.DEBCRD)
				{
					orow.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = dRunningBalanceExtra >=  0? dRunningBalanceExtra:	0;
					orow.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] =dRunningBalanceExtra>= 0? 0 :	dRunningBalanceExtra * -1;
				}
				else if (ReportDebitCredit == DebitCredit.DEB)
				{
					orow.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = dRunningBalanceExtra;
					orow.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;
				}
				else
				{
					orow.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = dRunningBalanceExtra * -1;
					orow.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
				}

				//Save last row
				pre_row = orow.Row;

				//Tong phat sinh trong ky
				dSUM_AMOUNT_DEBIT2 = dSUM_AMOUNT_DEBIT2 + (decimal)orow["AMOUNT_DEBIT"];
				dSUM_AMOUNT_CREDIT2 = dSUM_AMOUNT_CREDIT2 + (decimal)orow["AMOUNT_CREDIT"];
				dSUM_AMOUNT_DEBIT_ORIG2 = dSUM_AMOUNT_DEBIT_ORIG2 + (decimal)orow["AMOUNT_DEBIT_ORIG"]; //added 06.09.2005
				dSUM_AMOUNT_CREDIT_ORIG2 = dSUM_AMOUNT_CREDIT_ORIG2 + (decimal)orow["AMOUNT_CREDIT_ORIG"]; //added 06.09.2005
				dSUM_AMOUNT_DEBIT_EXTRA2 = dSUM_AMOUNT_DEBIT_EXTRA2 + (decimal)orow["AMOUNT_DEBIT_EXTRA"];
				dSUM_AMOUNT_CREDIT_EXTRA2 = dSUM_AMOUNT_CREDIT_EXTRA2 + (decimal)orow["AMOUNT_CREDIT_EXTRA"];
			}

			//Chèn dòng Tổng ngày của ngày cuối cùng trong bảng dữ liệu
			if (pre_row != null)
			{
				nrow = otblInput.NewRow();
				nrow.ItemArray = (object[])pre_row.ItemArray.Clone();
				nrow["FONT_BOLD"] = 1;
				nrow["DESCRIPTION"] = "Tổng ngày " + pre_TranDate.Day + "/" + pre_TranDate.Month + "/" + pre_TranDate.Year;
				nrow["AMOUNT_DEBIT"] = dSUM_AMOUNT_DEBIT;
				nrow["AMOUNT_CREDIT"] = dSUM_AMOUNT_CREDIT;
				nrow["AMOUNT_DEBIT_ORIG"] = dSUM_AMOUNT_DEBIT_ORIG;//added 06.09.2005
				nrow["AMOUNT_DEBIT_EXTRA"] = dSUM_AMOUNT_DEBIT_EXTRA;
				nrow["AMOUNT_CREDIT_EXTRA"] = dSUM_AMOUNT_CREDIT_EXTRA;
				nrow["AMOUNT_CREDIT_ORIG"] = dSUM_AMOUNT_CREDIT_ORIG;	//added 06.09.2005
				nrow["TRAN_NO_DEBIT"] = string.Empty;
				nrow["TRAN_NO_CREDIT"] = string.Empty;
				nrow["TRAN_NO"] = string.Empty;
				nrow["COMMENTS"] = string.Empty;
				nrow["ACCOUNT_ID_CONTRA"] = string.Empty;
				nrow["ACCOUNT_ID"] = string.Empty;
				otblInput.Rows.Add(nrow);
			}

			//Tạo dòng Tổng cộng
			nrow = otblInput.NewRow();
			if (pre_row != null)
			{
				nrow.ItemArray = (object[])pre_row.ItemArray.Clone();
			}
			nrow["FONT_BOLD"] = 1;
			nrow["DESCRIPTION"] = "Tổng cộng";
			nrow["AMOUNT_DEBIT"] = dSUM_AMOUNT_DEBIT2;
			nrow["AMOUNT_CREDIT"] = dSUM_AMOUNT_CREDIT2;
			nrow["AMOUNT_DEBIT_ORIG"] = dSUM_AMOUNT_DEBIT_ORIG2; //added 06.09.2005
			nrow["AMOUNT_CREDIT_ORIG"] = dSUM_AMOUNT_CREDIT_ORIG2; //added 06.09.2005
			nrow["AMOUNT_DEBIT_EXTRA"] = dSUM_AMOUNT_DEBIT_EXTRA2;
			nrow["AMOUNT_CREDIT_EXTRA"] = dSUM_AMOUNT_CREDIT_EXTRA2;
			//set so chenh lech de truong="0" de khong tinh vao Tong stt
			nrow["AMOUNT_DEBIT_BALANCE"] = 0;
			nrow["AMOUNT_CREDIT_BALANCE"] = 0;
			nrow["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;	//added
			nrow["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;	//added
			nrow["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;	//added
			nrow["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;	//added
			nrow["TRAN_NO_DEBIT"] = string.Empty;
			nrow["TRAN_NO_CREDIT"] = string.Empty;
			nrow["TRAN_NO"] = string.Empty;
			nrow["COMMENTS"] = string.Empty;
			nrow["ACCOUNT_ID_CONTRA"] = string.Empty;
			nrow["ACCOUNT_ID"] = string.Empty;
			otblInput.Rows.Add(nrow);

			//GHi du lieu
			otblInput.AcceptChanges();

			//Release memory
			otblInput = null;
			
			//In tai khoan ULS
			if (PrintULSAccount)
			{
				// Rows.Find needs a primary key on this table. Account ids without a match,
				// including the blank ones on total rows, are left as they are.
				DataTable otblAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS", "1=1");
				foreach(DataRow orow in DataSet.Tables[Template_Table_Tmp].Rows)
				{
					DataRow row = otblAccount.Rows.Find(orow["ACCOUNT_ID"]);
					if ( row != null )
					{
						orow["ACCOUNT_ID"] = row["ACCOUNT_ID_ULS"];
						orow.EndEdit();
					}
					
					row = otblAccount.Rows.Find(orow["ACCOUNT_ID_CONTRA"]);
					if ( row != null )
					{
						orow["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_ULS"];
						orow.EndEdit();
					}
				}
			}
			// Accepts the ULS account edits as well, since the earlier AcceptChanges ran before
			// them.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}


		///<summary>
		///This function prepare report style, fields, etc for printing and viewing
		///</summary>
		public override void Prepare()
		{
			//Prepare an empty table for printing
			base.Prepare();

            //Sort by transaction date
            Sort_Field[0] = "TRAN_DATE";
            Sort_Direction[0] = "ASC";
            //Sort by font_bold, tách thành 2 lệnh con
            Sort_Field[1] = "FONT_BOLD";
            Sort_Direction[1] = "ASC";
            //Sort by transaction no
            Sort_Field[2] = "TRAN_NO_CREDIT";
            Sort_Direction[2] = "ASC";
            //Sort by transaction no
            Sort_Field[3] = "TRAN_NO";
            Sort_Direction[3] = "ASC";

            //Now set the group field
			Group_Field[0] = string.Empty;
			Group_Field[1] = string.Empty;
			Group_Field[2] = string.Empty;
			Group_Field[3] = string.Empty;
			Group_Field[4] = string.Empty;
			
			//Cot so du khong duoc Sum vi so du khong co y nghia khi sum
			foreach(DataRow row in sys_reportfield.DataTable.Rows)
			{
				//8.4.3 USER OUTSTANDING BALANCE, DO NOT SUM (USER can uncheck this in the report template, in case of user needs to sum the outstanding balance column)
				if (row["FIELD_ID"].ToString() == "AMOUNT_DEBIT_BALANCE"	
					||row["FIELD_ID"].ToString() == "AMOUNT_CREDIT_BALANCE"
					|| row["FIELD_ID"].ToString() == "AMOUNT_ORIG_DEBIT_BALANCE"
					|| row["FIELD_ID"].ToString() == "AMOUNT_ORIG_CREDIT_BALANCE"
					|| row["FIELD_ID"].ToString() == "AMOUNT_EXTRA_DEBIT_BALANCE"
					|| row["FIELD_ID"].ToString() == "AMOUNT_EXTRA_CREDIT_BALANCE")
				{
					row["IS_SUM"] = 0;
					row.EndEdit();
				}
			}
			// This unboxing cast requires the stored system variable to be an int.
			int decimalDgt = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalNteDgt = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			DataRow rowTmp = sys_reportfield.GetRow("AMOUNT_DEBIT");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_CREDIT");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_DEBIT_BALANCE");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_CREDIT_BALANCE");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_ORIG_DEBIT_BALANCE");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_ORIG_CREDIT_BALANCE");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}
			// Extra amounts use the original-currency digit count, not DECIMAL_AMOUNT.
			rowTmp = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_EXTRA_DEBIT_BALANCE");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}

			rowTmp = sys_reportfield.GetRow("AMOUNT_EXTRA_CREDIT_BALANCE");
			if (rowTmp != null)
			{
				rowTmp["DECIMAL_DIGIT"] = decimalNteDgt;
			}
			
			//Temporary update, without the business layer
			sys_reportfield.UpdateData();
			
			//Now fill the data
			this.UpdateReport();
		}

		public override void DrillDown(DataRow row)
		{
			// Daily total rows are cloned from a detail row and keep RECORD_TYPE '02', TRAN_ID and
			// PR_KEY, so they pass this check too and open the day's last transaction. The grand
			// total row does the same when any detail row exists.
			if (Print_Style == "DETAIL")
			{
				if (row["RECORD_TYPE"].ToString() == "02")
				{
					// RECORD_TYPE '02' is set by both ledger queries, so any row loaded from the
					// database opens its transaction here.
					GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
				}
			}
		}
	}
}
