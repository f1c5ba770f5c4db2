/*
 * Supplies values to a DevExpress shift report. The constructor passes the base TransactionOutput
 * the Ht_Shift_Manager, the Ht_Shift_Room table name, the template file name and the blank-row
 * count, then sets the data source and parameters. GetPrarameterList names the report parameters,
 * and GetParameter turns each name into a display string. Header values come from the first
 * Ht_Shift row, totals from column sums over Ht_Shift_Room plus payment and deposit lookups keyed
 * by the shift's PR_KEY, and company details from system variables. Every listed name has a
 * matching case.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
	public class Template_Shift : TransactionOutput
	{
		private System.ComponentModel.IContainer components;

		public Template_Shift()
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent creates the components container first. SetDataSource then runs
		/// before SetParameter.
		/// </summary>
		public Template_Shift(GARRERIAMain ftsmain,
			Ht_Shift_Manager manager,
			string filename,
			int numberblank)
			: base(ftsmain, manager, null, manager.Ht_Shift_Room.TableName, filename, numberblank)
		{
			InitializeComponent();
			SetDataSource();
			SetParameter();
		}

		protected override string GetParameter(string paraname)
		{
			// Casts ManagerBase back to Ht_Shift_Manager to reach the Ht_Shift and Ht_Shift_Room
			// tables.
			Ht_Shift_Manager ht_manager = (Ht_Shift_Manager)ManagerBase;
			DateTime currentDate = DateTime.Today;
			// DECIMAL_AMOUNT is read on every call, even for text parameters. It sets the
			// precision passed to Functions.Round for every money total, and this cast requires
			// the system variable to hold a boxed int.
			int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

			switch (paraname)
			{
				case "COMPANY_NAME":
					return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
				case "COMPANY_ADDRESS":
					// The address is returned untrimmed, unlike the other company values.
					return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
				case "COMPANY_PHONE":
					return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
				case "COMPANY_FAX":
					return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
				case "COMPANY_TAX_FILE_NUMBER":
					return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
				case "ORGANIZATION_ID":
					return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
				case "TRAN_NO":
					// Shift header values all read Rows[0] of Ht_Shift, so that table needs at
					// least one row whenever these cases run.
					return ht_manager.Ht_Shift.DataTable.Rows[0]["TRAN_NO"].ToString();
				case "SHIFT_ID":
					return ht_manager.Ht_Shift.DataTable.Rows[0]["SHIFT_ID"].ToString();
				case "SHIFT_NAME":
					// Finds the shift's display name by looking up SHIFT_ID in the DM_SHIFT table
					// of the manager's DataSet.
					return GARRERIAMain.TableManager.GetRowValue(ht_manager.DataSet.Tables["DM_SHIFT"],
						"DM_SHIFT",
						ht_manager.Ht_Shift.DataTable.Rows[0]["SHIFT_ID"].ToString());
				case "SHIFT_DATE":
					return Functions.ConvertDateToString((DateTime)ht_manager.Ht_Shift.DataTable.Rows[0]["SHIFT_DATE"]);
				case "STRING_SHIFT_DATE":
					// Overwrites the Today default. The result joins localized day, month and year
					// words, with day and month padded to two digits: day 5 gives "05" and month 3
					// gives "03". The year is written in full without padding.
					currentDate = (DateTime)ht_manager.Ht_Shift.DataTable.Rows[0]["SHIFT_DATE"];
					return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " +
						currentDate.Day.ToString().PadLeft(2, '0') + " " +
						GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " +
						currentDate.Month.ToString().PadLeft(2, '0') + " " +
						GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " +
						currentDate.Year;
				case "SHIFT_END_DATE":
					// The end date is not stored on the shift row. It comes from GetNextShiftDate.
					return Functions.ConvertDateToString(ht_manager.GetNextShiftDate());
				case "STRING_SHIFT_END_DATE":
					currentDate = ht_manager.GetNextShiftDate();
					return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " +
						currentDate.Day.ToString().PadLeft(2, '0') + " " +
						GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " +
						currentDate.Month.ToString().PadLeft(2, '0') + " " +
						GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " +
						currentDate.Year;
				case "COMMENTS":
					return ht_manager.Ht_Shift.DataTable.Rows[0]["COMMENTS"].ToString();
				case "SHIFT_HOUR":
					// SHIFT_HOUR and SHIFT_MINUTE must be stored as int for these casts.
					return Functions.Number2String((int)ht_manager.Ht_Shift.DataTable.Rows[0]["SHIFT_HOUR"]);
				case "SHIFT_MINUTE":
					return Functions.Number2String((int)ht_manager.Ht_Shift.DataTable.Rows[0]["SHIFT_MINUTE"]);
				case "SUM_PAYMENT":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("PAYMENT"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				// Room revenue adds daily and hourly charges and rounds the combined sum once.
				case "SUM_CHARGE_ROOM":
					return
						Functions.ConvertToString2(
							Functions.Round(
							(double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_ROOM") + (double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_HOURLY"),
							decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				// Surcharges add the CHARGE_AFTER and CHARGE_BEFORE sums from the room rows.
				case "SUM_CHARGE_OVER":
					return
						Functions.ConvertToString2(
							Functions.Round(
							(double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_AFTER") + (double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_BEFORE"),
							decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_CHARGE_PHONE":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_PHONE"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_CHARGE_RESTAURANT":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_RESTAURANT"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_CHARGE_MINIBAR":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_MINIBAR"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_CHARGE_LAUNDARY":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_LAUNDARY"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_VAT_AMOUNT":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("VAT_AMOUNT"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_DEPOSIT":
					// Unlike the column totals, deposits come from Ht_Deposit for the shift's
					// PR_KEY, with no payment-method filter.
					return
						Functions.ConvertToString2(
							Functions.Round(Ht_Deposit.GetDepositAmount(GARRERIAMain, ht_manager.Ht_Shift.DataTable.Rows[0]["PR_KEY"]), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_CHARGE_OTHER":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("CHARGE_OTHER"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_PAYMENT_MONEY":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("PAYMENT_MONEY"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_PAYMENT_DEPOSIT":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("PAYMENT_DEPOSIT"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_DEBIT":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("DEBIT"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_DEPOSIT_RETURN":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("DEPOSIT_RETURN"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_LOSS":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("LOSS"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				case "SUM_DISCOUNT_AMOUNT":
					return
						Functions.ConvertToString2(
							Functions.Round((double)ht_manager.Ht_Shift_Room.SumColumn("DISCOUNT_AMOUNT"), decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				// Transfers add three sources: the room rows' PAYMENT_TRANSFER sum, GetAmountTotal
				// for the shift key with argument 1, and deposits paid with the method held in
				// PAYMENT_METHOD_TRANSFER.
				case "SUM_PAYMENT_TRANSFER":
					return
						Functions.ConvertToString2(
							Functions.Round(
							(double)ht_manager.Ht_Shift_Room.SumColumn("PAYMENT_TRANSFER") +
								(double)Ht_PaymentManager.GetAmountTotal(GARRERIAMain, ht_manager.Ht_Shift.DataTable.Rows[0]["PR_KEY"],1) +
								(double)Ht_Deposit.GetDepositAmount(GARRERIAMain, ht_manager.Ht_Shift.DataTable.Rows[0]["PR_KEY"], GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_TRANSFER").ToString()),
							decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				// Uses the two-argument GetAmountTotal for the shift key, without the 0 or 1
				// argument used by the transfer and settlement totals.
				case "AMOUNT_TOTAL_PREVIOUS_SHIFT":
					return
						Functions.ConvertToString2(
							Functions.Round(
								Ht_PaymentManager.GetAmountTotal(GARRERIAMain, ht_manager.Ht_Shift.DataTable.Rows[0]["PR_KEY"]),
							decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				// Adds room PAYMENT_MONEY, GetAmountTotal with argument 0 and deposits paid with
				// PAYMENT_METHOD_CASH, then subtracts LOSS and DEPOSIT_RETURN. For example, 1000 +
				// 200 + 300 - 50 - 100 gives 1350 before rounding.
				case "FINAL_SETTLEMENT":
					return
						Functions.ConvertToString2(
							Functions.Round(
							(double)ht_manager.Ht_Shift_Room.SumColumn("PAYMENT_MONEY") +
								(double)Ht_PaymentManager.GetAmountTotal(GARRERIAMain, ht_manager.Ht_Shift.DataTable.Rows[0]["PR_KEY"],0) +
								(double)Ht_Deposit.GetDepositAmount(GARRERIAMain, ht_manager.Ht_Shift.DataTable.Rows[0]["PR_KEY"], GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH").ToString()) -
								(double)ht_manager.Ht_Shift_Room.SumColumn("LOSS") -
								(double)ht_manager.Ht_Shift_Room.SumColumn("DEPOSIT_RETURN"),
							decimalAmount),
							GARRERIAMain.GARRERIACultureInfo);
				// Names without a case return an empty string rather than raising an error.
				default:
					return "";
			}
		}

		/// <summary>
		/// Each name added here has a case in GetParameter. A name added here without a case there
		/// would yield an empty string.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList arrList = new ArrayList();
			//Tong renbevan
			arrList.Add("SUM_PAYMENT");
			//Tong renbevan phong
			arrList.Add("SUM_CHARGE_ROOM");
			//Tong renbevan phu phi
			arrList.Add("SUM_CHARGE_OVER");
			//Tong renbevan Phone
			arrList.Add("SUM_CHARGE_PHONE");
			//Tong renbevan Restaurang
			arrList.Add("SUM_CHARGE_RESTAURANT");
			//Tong renbevan MiniBar
			arrList.Add("SUM_CHARGE_MINIBAR");
			//Tong renbevan Laundary
			arrList.Add("SUM_CHARGE_LAUNDARY");
			//Tong renbevan Vat
			arrList.Add("SUM_VAT_AMOUNT");
			//Tong renbevan tra truoc
			arrList.Add("SUM_DEPOSIT");
			//Tong renbevan dich vu khac
			arrList.Add("SUM_CHARGE_OTHER");

			//thong tin cty
			arrList.Add("COMPANY_NAME");
			arrList.Add("COMPANY_ADDRESS");
			arrList.Add("COMPANY_PHONE");
			arrList.Add("COMPANY_FAX");
			arrList.Add("COMPANY_TAX_FILE_NUMBER");
			arrList.Add("ORGANIZATION_ID");

			// thong tin ca truc
			arrList.Add("TRAN_NO");
			arrList.Add("SHIFT_DATE");
			arrList.Add("STRING_SHIFT_DATE");
			arrList.Add("SHIFT_HOUR");
			arrList.Add("SHIFT_MINUTE");
			// ca truc
			arrList.Add("SHIFT_ID");
			arrList.Add("SHIFT_NAME");
			arrList.Add("COMMENTS");
			arrList.Add("SHIFT_END_DATE");
			arrList.Add("STRING_SHIFT_END_DATE");
			// tong thanh toan
			arrList.Add("SUM_PAYMENT_MONEY");
			arrList.Add("SUM_PAYMENT_DEPOSIT");
			arrList.Add("SUM_DEBIT");
			arrList.Add("SUM_DEPOSIT_RETURN");
			arrList.Add("SUM_LOSS");
			arrList.Add("SUM_DISCOUNT_AMOUNT");
			arrList.Add("SUM_PAYMENT_TRANSFER");
			arrList.Add("AMOUNT_TOTAL_PREVIOUS_SHIFT");
			arrList.Add("FINAL_SETTLEMENT");

			return arrList;
		}

		#region "Component Designer generated code "

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is freed only on an explicit Dispose. The base report is
			// always disposed afterwards.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This function MUST BE USED to intialize component variables
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
