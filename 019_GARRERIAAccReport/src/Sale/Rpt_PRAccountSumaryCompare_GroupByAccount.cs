/*
 * Builds a receivables comparison report that sets, for each company and four account groups,
 * period-end balances, average month-end balances, average daily debit turnover and their ratio,
 * each beside the matching figures a year earlier. CalculateReport drives the work: it reads four
 * account filters from report config, then calls GetPRAccountBalanceList and GetPRAccount many
 * times, and each call runs SQL over BALANCE_VIEW and LEDGER_VIEW and appends the rows through
 * LoadTemplateTable into one shared working table. Every appended row carries a DATA_TYPE group
 * code and a DATE_MONTH label. Two grouping passes then fold the rows, first by those labels into
 * period columns and then by PARENT_ID and DATA_TYPE. Finally a bold total row per company is
 * added and totalled with SumField, and the detail rows under it are captioned, numbered and given
 * averages.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.AccBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace GARRERIA.AccReport.Sale
{
	/// <summary>
	/// Report over receivable balances and turnover, compared with the same dates one year back;
	/// all work happens in CalculateReport on the inherited DataSet table named by
	/// Template_Table_Tmp.
	/// </summary>
	[Serializable]
	public class Rpt_PrAccountSumaryCompare_GroupByAccount : GARRERIAReport
	{
		/// <summary>
		/// Active companies loaded in the constructor; CalculateReport walks them to emit one total
		/// row each, in the order the view returns them.
		/// </summary>
		private DataTable mDmOrganization;

		/// <summary>
		/// Column list spliced into the SELECT and GROUP BY of every query, so it must hold a valid
		/// column list before the first query is built; CalculateReport sets it before the loop and
		/// changes it only after all queries have run.
		/// </summary>
		private string fieldlist = string.Empty;

		private string result = string.Empty;

		private string[] date_month = new string[13];

		/// <summary>
		/// Loads the company list once per report instance, keeping only rows with ACTIVE=1 and the
		/// COMPANY organization type.
		/// </summary>
		public Rpt_PrAccountSumaryCompare_GroupByAccount(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
		{
			base.ExcludedFilterStringTables = "DM_ORGANIZATION";
			this.mDmOrganization = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", string.Concat(new string[]
			{
				"ACTIVE=1 AND ORGANIZATION_TYPE = '",
				OrganizationType.COMPANY,
				"'"
			}));
		}
		/// <summary>
		/// Overloaded calculation
		/// <para>This function will prepares report's data</para>
		/// </summary>
		public override void CalculateReport()
		{
			// Must be set here, before the query loop below, because every query builder reads
			// this field for its SELECT and GROUP BY.
			this.fieldlist = "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
			GARRERIAMainBase garreriaMainBase = (GARRERIAMainBase)base.GARRERIAMain;
			DateTime dayStartOfCurrentYear = garreriaMainBase.DayStartOfCurrentYear;
			string reportPeriod_DayStart = base.ReportPeriod.DayStart.ToShortDateString();
			string reportPeriod_DayEnd = base.ReportPeriod.DayEnd.ToShortDateString();
			string dayEnd_LastYear = base.ReportPeriod.DayEnd.AddYears(-1).ToShortDateString();
			string dayStart_LastYear = base.ReportPeriod.DayStart.AddYears(-1).ToShortDateString();
			// These defaults survive only when reading a config value throws; an empty config
			// value is replaced by " 1=1 " inside the try, so either way the group adds no account
			// restriction.
			string gasRoiFilter = " 1 = 1";
			string gasBinhFilter = " 1 = 1";
			string shellFilter = " 1 = 1";
			string otherFilter = " 1 = 1";
			try
			{
				// A non-empty config value becomes an IN clause on ACCOUNT_ID built by
				// Functions.PopulateString; the same pattern repeats for the other three groups
				// below.
				gasBinhFilter = base.Sys_Report_Config.GetConfigValue("ACCOUNT_ID_GAS_BINH").ToString().Trim();
				if (gasBinhFilter.ToString().Trim() != string.Empty)
				{
					gasBinhFilter = " ACCOUNT_ID in " + Functions.PopulateString(gasBinhFilter);
				}
				else
				{
					gasBinhFilter = " 1=1 ";
				}
			}
			catch (Exception)
			{
			}
			try
			{
				gasRoiFilter = base.Sys_Report_Config.GetConfigValue("ACCOUNT_ID_GAS_ROI").ToString().Trim();
				if (gasRoiFilter.ToString().Trim() != string.Empty)
				{
					gasRoiFilter = " ACCOUNT_ID in " + Functions.PopulateString(gasRoiFilter);
				}
				else
				{
					gasRoiFilter = " 1=1 ";
				}
			}
			catch (Exception)
			{
			}
			try
			{
				shellFilter = base.Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB").ToString().Trim();
				if (shellFilter.ToString().Trim() != string.Empty)
				{
					shellFilter = " ACCOUNT_ID in " + Functions.PopulateString(shellFilter);
				}
				else
				{
					shellFilter = " 1=1 ";
				}
			}
			catch (Exception)
			{
			}
			try
			{
				otherFilter = base.Sys_Report_Config.GetConfigValue("ACCOUNT_ID_KHAC").ToString().Trim();
				if (otherFilter.ToString().Trim() != string.Empty)
				{
					otherFilter = " ACCOUNT_ID in " + Functions.PopulateString(otherFilter);
				}
				else
				{
					otherFilter = " 1=1 ";
				}
			}
			catch (Exception)
			{
			}
			// The order of this view decides the numbering in LIST_ORDER: the first company gets
			// "1", the second "2", and so on.
			DataView organizationView = new DataView(this.mDmOrganization, "ORGANIZATION_TYPE = '" + OrganizationType.COMPANY + "'", string.Empty, DataViewRowState.CurrentRows);
			// A non-empty currency makes every query add CURRENCY_ID=@CURRENCY_ID and bind it; an
			// empty value takes the branches without that condition.
			string currencyId = garreriaMainBase.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim();
			// Parallel arrays: index 0 pairs the first filter with "GB", index 1 with "GR", index
			// 2 with "GVB" and index 3 with "KHAC", so their order must stay matched.
			string[] accountFilters = new string[] { gasBinhFilter, gasRoiFilter, shellFilter, otherFilter };
			string[] dataTypes = new string[] { "GB", "GR", "GVB", "KHAC" };
			for (int index = 0; index < dataTypes.Length; index++)
			{
				string filterAcc = accountFilters[index];
				string type = dataTypes[index];
				// Opening balance for the report, taken as of the day before DayStart but labelled
				// with the DayStart date string so the spread loop below can find it.
				this.GetPRAccountBalanceList(currencyId, base.ReportPeriod.DayStart.AddDays(-1.0), this.FilterString, reportPeriod_DayStart, filterAcc, type);
				this.GetPRAccountBalanceList(currencyId, base.ReportPeriod.DayEnd, this.FilterString, reportPeriod_DayEnd, filterAcc, type);
				// Same two point balances one year earlier, labelled with the last-year date
				// strings.
				this.GetPRAccountBalanceList(currencyId, base.ReportPeriod.DayStart.AddYears(-1).AddDays(-1.0), this.FilterString, dayStart_LastYear, filterAcc, type);
				this.GetPRAccountBalanceList(currencyId, base.ReportPeriod.DayEnd.AddYears(-1), this.FilterString, dayEnd_LastYear, filterAcc, type);
				// Seeds each of the four running labels with the balance on the day before the
				// year starts; the month loops below add further month-end balances under the same
				// label, so grouping later sums them.
				this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddDays(-1.0), this.FilterString, "DAYSTART", filterAcc, type);
				this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddDays(-1.0), this.FilterString, "DAYEND", filterAcc, type);
				this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddYears(-1).AddDays(-1.0), this.FilterString, "DAYSTART_LASTYEAR", filterAcc, type);
				this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddYears(-1).AddDays(-1.0), this.FilterString, "DAYEND_LASTYEAR", filterAcc, type);
				// Adds month-end balances before the report month. With a year start of January 1
				// and DayStart of April 1, month runs 1 to 3, giving January 31, end of February
				// and March 31, so DAYSTART holds four balances with the seed.
				for (int month = dayStartOfCurrentYear.Month; month < base.ReportPeriod.DayStart.Month; month++)
				{
					this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddMonths(month).AddDays(-1.0), this.FilterString, "DAYSTART", filterAcc, type);
				}
				// Inclusive bound: with DayEnd on April 30, month runs 1 to 4, so DAYEND gets
				// January through April month ends plus the seed, five balances in all.
				for (int month = dayStartOfCurrentYear.Month; month <= base.ReportPeriod.DayEnd.Month; month++)
				{
					this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddMonths(month).AddDays(-1.0), this.FilterString, "DAYEND", filterAcc, type);
				}
				for (int month = dayStartOfCurrentYear.Month; month < base.ReportPeriod.DayStart.Month; month++)
				{
					this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddYears(-1).AddMonths(month).AddDays(-1.0), this.FilterString, "DAYSTART_LASTYEAR", filterAcc, type);
				}
				for (int month = dayStartOfCurrentYear.Month; month <= base.ReportPeriod.DayEnd.Month; month++)
				{
					this.GetPRAccountBalanceList(currencyId, dayStartOfCurrentYear.AddYears(-1).AddMonths(month).AddDays(-1.0), this.FilterString, "DAYEND_LASTYEAR", filterAcc, type);
				}
				// Debit and credit turnover from the year start to each cutoff, under the same
				// labels as the running balances; these rows carry zero AMOUNT and feed only the
				// PS columns.
				this.GetPRAccount(currencyId, dayStartOfCurrentYear, base.ReportPeriod.DayStart.AddDays(-1.0), this.FilterString, filterAcc, "DAYSTART", type);
				this.GetPRAccount(currencyId, dayStartOfCurrentYear, base.ReportPeriod.DayEnd, this.FilterString, filterAcc, "DAYEND", type);
				this.GetPRAccount(currencyId, dayStartOfCurrentYear.AddYears(-1), base.ReportPeriod.DayStart.AddYears(-1).AddDays(-1.0), this.FilterString, filterAcc, "DAYSTART_LASTYEAR", type);
				this.GetPRAccount(currencyId, dayStartOfCurrentYear.AddYears(-1), base.ReportPeriod.DayEnd.AddYears(-1), this.FilterString, filterAcc, "DAYEND_LASTYEAR", type);
			}
			// Added after all queries ran, with default 0, so each row already in the table gets a
			// zero that the decimal casts and assignments below rely on.
			string[] amountColumns = new string[]
			{
				"AMOUNT_DAYEND_LASTYEAR",
				"AMOUNT_DAYSTART_LASTYEAR",
				"AMOUNT_DAYSTART",
				"AMOUNT_DAYEND",
				"TOTAL_AMOUNT_DAYSTART",
				"TOTAL_AMOUNT_DAYEND",
				"TOTAL_AMOUNT_DAYSTART_LASTYEAR",
				"TOTAL_AMOUNT_DAYEND_LASTYEAR",
				"TOTAL_AMOUNT_PS_DAYSTART",
				"TOTAL_AMOUNT_PS_DAYEND",
				"TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR",
				"TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"
			};
			foreach (string columnName in amountColumns)
			{
				DataColumn amountColumn = new DataColumn(columnName, typeof(decimal));
				amountColumn.DefaultValue = 0;
				base.DataSet.Tables[Template_Table_Tmp].Columns.Add(amountColumn);
			}
			base.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
			// The cast throws if this system variable is not a boolean; the choice decides whether
			// the first grouping keys on ORGANIZATION_ID or on the derived PARENT_ID.
			bool groupByOrganization = (bool)garreriaMainBase.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION");
			if (groupByOrganization)
			{
				this.fieldlist = "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
			}
			else
			{
				this.fieldlist = "PARENT_ID,ACCOUNT_ID,PR_DETAIL_ID";
			}
			// First grouping uses DATA_TYPE, DATE_MONTH and the field list as keys, so balance
			// rows and turnover rows sharing a label and account land together and their amounts
			// are totalled.
			Functions.GroupTable(base.DataSet, Template_Table_Tmp, Template_Table_Tmp, "DATA_TYPE,DATE_MONTH," + this.fieldlist, "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG");
			foreach (DataRow templateRow in base.DataSet.Tables[Template_Table_Tmp].Rows)
			{
				string dateMonth = templateRow["DATE_MONTH"].ToString().Trim();
				// Only a positive total is copied; a zero or credit balance leaves the column at
				// its default 0.
				if (dateMonth == reportPeriod_DayStart && (decimal)templateRow["AMOUNT"] > 0m)
				{
					templateRow["AMOUNT_DAYSTART"] = templateRow["AMOUNT"];
				}
				if (dateMonth == reportPeriod_DayEnd && (decimal)templateRow["AMOUNT"] > 0m)
				{
					templateRow["AMOUNT_DAYEND"] = templateRow["AMOUNT"];
				}
				if (dateMonth == dayStart_LastYear && (decimal)templateRow["AMOUNT"] > 0m)
				{
					templateRow["AMOUNT_DAYSTART_LASTYEAR"] = templateRow["AMOUNT"];
				}
				if (dateMonth == dayEnd_LastYear && (decimal)templateRow["AMOUNT"] > 0m)
				{
					templateRow["AMOUNT_DAYEND_LASTYEAR"] = templateRow["AMOUNT"];
				}
				// For the running labels the positivity test applies to the sum of all month-end
				// balances for that key, not to each balance separately.
				if (dateMonth == "DAYSTART")
				{
					if ((decimal)templateRow["AMOUNT"] > 0m)
					{
						templateRow["TOTAL_AMOUNT_DAYSTART"] = templateRow["AMOUNT"];
					}
					// Turnover total is copied without a sign test; only debit turnover is used,
					// the credit turnover columns are not read here.
					templateRow["TOTAL_AMOUNT_PS_DAYSTART"] = templateRow["AMOUNT_DEBIT_PS"];
				}
				if (dateMonth == "DAYEND")
				{
					if ((decimal)templateRow["AMOUNT"] > 0m)
					{
						templateRow["TOTAL_AMOUNT_DAYEND"] = templateRow["AMOUNT"];
					}
					templateRow["TOTAL_AMOUNT_PS_DAYEND"] = templateRow["AMOUNT_DEBIT_PS"];
				}
				if (dateMonth == "DAYSTART_LASTYEAR")
				{
					if ((decimal)templateRow["AMOUNT"] > 0m)
					{
						templateRow["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] = templateRow["AMOUNT"];
					}
					templateRow["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] = templateRow["AMOUNT_DEBIT_PS"];
				}
				if (dateMonth == "DAYEND_LASTYEAR")
				{
					if ((decimal)templateRow["AMOUNT"] > 0m)
					{
						templateRow["TOTAL_AMOUNT_DAYEND_LASTYEAR"] = templateRow["AMOUNT"];
					}
					templateRow["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] = templateRow["AMOUNT_DEBIT_PS"];
				}
			}
			string columns = "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DAYSTART,AMOUNT_DAYEND,AMOUNT_DAYSTART_LASTYEAR,AMOUNT_DAYEND_LASTYEAR,TOTAL_AMOUNT_DAYSTART,TOTAL_AMOUNT_DAYEND,TOTAL_AMOUNT_DAYSTART_LASTYEAR,TOTAL_AMOUNT_DAYEND_LASTYEAR,TOTAL_AMOUNT_PS_DAYSTART,TOTAL_AMOUNT_PS_DAYEND,TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR,TOTAL_AMOUNT_PS_DAYEND_LASTYEAR";
			// Second grouping folds everything to one row per PARENT_ID and DATA_TYPE, totalling
			// the amount and period columns listed above across accounts, details and labels.
			Functions.GroupTable(base.DataSet, Template_Table_Tmp, Template_Table_Tmp, "PARENT_ID,DATA_TYPE", columns);

			DataColumn commentsColumn = new DataColumn("COMMENTS", typeof(string));
			commentsColumn.DefaultValue = string.Empty;
			base.DataSet.Tables[Template_Table_Tmp].Columns.Add(commentsColumn);
			string[] averageColumns = new string[]
			{
				"AMOUNT_PS_DAYSTART_AVERAGE",
				"AMOUNT_PS_DAYEND_AVERAGE",
				"AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE",
				"AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE",
				"AMOUNT_DAYSTART_AVERAGE",
				"AMOUNT_DAYEND_AVERAGE",
				"AMOUNT_DAYSTART_LASTYEAR_AVERAGE",
				"AMOUNT_DAYEND_LASTYEAR_AVERAGE",
				"DAYS_DAYSTART_AVERAGE",
				"DAYS_DAYEND_AVERAGE",
				"DAYS_DAYSTART_LASTYEAR_AVERAGE",
				"DAYS_DAYEND_LASTYEAR_AVERAGE"
			};
			foreach (string columnName in averageColumns)
			{
				DataColumn averageColumn = new DataColumn(columnName, typeof(decimal));
				averageColumn.DefaultValue = 0;
				base.DataSet.Tables[Template_Table_Tmp].Columns.Add(averageColumn);
			}
			DataColumn listOrderColumn = new DataColumn("LIST_ORDER", typeof(string));
			listOrderColumn.DefaultValue = string.Empty;
			base.DataSet.Tables[Template_Table_Tmp].Columns.Add(listOrderColumn);
			// Number of balances averaged. With a year start in January and DayStart on April 1,
			// the day before is in March, so 3 - 1 + 2 = 4, matching the seed plus three month
			// ends.
			int monthsDayStart = base.ReportPeriod.DayStart.AddDays(-1.0).Month - dayStartOfCurrentYear.Month + 2;
			// With DayEnd in April, 4 - 1 + 2 = 5, matching the seed plus four month ends.
			int monthsDayEnd = base.ReportPeriod.DayEnd.Month - dayStartOfCurrentYear.Month + 2;
			// Inclusive day counts from the year start. For January 1 and DayStart April 1 in a
			// non-leap year, March 31 minus January 1 is 89 days, plus 1 gives 90; DayEnd April 30
			// gives 120.
			int daysDayStart = (base.ReportPeriod.DayStart.AddDays(-1.0) - dayStartOfCurrentYear).Days + 1;
			int daysDayEnd = (base.ReportPeriod.DayEnd - dayStartOfCurrentYear).Days + 1;
			int daysDayStartLastYear = (base.ReportPeriod.DayStart.AddYears(-1).AddDays(-1.0) - dayStartOfCurrentYear.AddYears(-1)).Days + 1;
			int daysDayEndLastYear = (base.ReportPeriod.DayEnd.AddYears(-1) - dayStartOfCurrentYear.AddYears(-1)).Days + 1;
			DataTable templateTable = base.DataSet.Tables[Template_Table_Tmp];
			string[] sumColumns = columns.Split(new char[]
			{
				','
			});
			int organizationOrder = 0;
			// One bold total row per company, followed by its detail rows; rows whose PARENT_ID
			// matches no company ID get no total and no numbering.
			foreach (DataRowView organizationRow in organizationView)
			{
				organizationOrder++;
				DataRow totalRow = templateTable.NewRow();
				// Fills every column by type so the new row holds no DBNull, since later casts to
				// decimal would fail on one.
				foreach (DataColumn templateColumn in templateTable.Columns)
				{
					if (templateColumn.DataType == typeof(string))
					{
						totalRow[templateColumn.ColumnName] = string.Empty;
					}
					else if (templateColumn.DataType == typeof(DateTime))
					{
						totalRow[templateColumn.ColumnName] = DateTime.Today;
					}
					else if (templateColumn.DataType == typeof(Guid))
					{
						totalRow[templateColumn.ColumnName] = Guid.NewGuid();
					}
					else
					{
						totalRow[templateColumn.ColumnName] = 0;
					}
				}
				totalRow["ORGANIZATION_ID"] = organizationRow["ORGANIZATION_ID"];
				// PARENT_ID equals the company ID so the detail view below, which filters on
				// PARENT_ID, also returns this total row.
				totalRow["PARENT_ID"] = organizationRow["ORGANIZATION_ID"];
				totalRow["FONT_BOLD"] = 1;
				totalRow["LIST_ORDER"] = organizationOrder.ToString();
				totalRow["COMMENTS"] = organizationRow["ORGANIZATION_NAME"];
				foreach (string sumColumn in sumColumns)
				{
					// Totals are taken before the row is added, so the total row is not counted in
					// its own sums.
					totalRow[sumColumn] = this.SumField(sumColumn, organizationRow["ORGANIZATION_ID"].ToString().Trim());
				}
				templateTable.Rows.Add(totalRow);
				// Sorted by DATA_TYPE, so the total row with its empty DATA_TYPE comes first, then
				// GB, GR, GVB and KHAC in that order.
				DataView detailView = new DataView(templateTable, "PARENT_ID = '" + organizationRow["ORGANIZATION_ID"] + "'", "DATA_TYPE", DataViewRowState.CurrentRows);
				int detailOrder = 0;
				foreach (DataRowView detailRow in detailView)
				{
					// The empty DATA_TYPE marks the total row, which is skipped for numbering and
					// captions but still gets averages below.
					if (detailRow["DATA_TYPE"].ToString().Trim() != string.Empty)
					{
						detailOrder++;
						// A fixed caption per DATA_TYPE is set only when COMMENTS is blank, which
						// holds for every grouped row because the column was added with an empty
						// default.
						if (detailRow["COMMENTS"].ToString().Trim() == string.Empty)
						{
							if (detailRow["DATA_TYPE"].ToString().Trim() == "GB")
							{
								detailRow["COMMENTS"] = "Công nợ gas bình";
							}
							if (detailRow["DATA_TYPE"].ToString().Trim() == "GR")
							{
								detailRow["COMMENTS"] = "Công nợ gas rời";
							}
							if (detailRow["DATA_TYPE"].ToString().Trim() == "GVB")
							{
								detailRow["COMMENTS"] = "Công nợ vỏ bình gas";
							}
							if (detailRow["DATA_TYPE"].ToString().Trim() == "KHAC")
							{
								detailRow["COMMENTS"] = "Công nợ hàng hóa khác";
							}
						}
						// Two-level numbering: for the second company with all four groups
						// present, GB becomes "2.1", GR "2.2", GVB "2.3" and KHAC "2.4".
						detailRow["LIST_ORDER"] = organizationOrder.ToString().Trim() + "." + detailOrder.ToString().Trim();
					}
					// GVB rows keep all average columns at their default 0.
					if (detailRow["DATA_TYPE"].ToString().Trim() != "GVB")
					{
						// Average daily debit turnover, using the inclusive day counts above; a
						// zero divisor yields 0.
						detailRow["AMOUNT_PS_DAYSTART_AVERAGE"] = ((daysDayStart != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_PS_DAYSTART"] / daysDayStart) : decimal.Zero);
						detailRow["AMOUNT_PS_DAYEND_AVERAGE"] = ((daysDayEnd != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_PS_DAYEND"] / daysDayEnd) : decimal.Zero);
						detailRow["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] = ((daysDayStartLastYear != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] / daysDayStartLastYear) : decimal.Zero);
						detailRow["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] = ((daysDayEndLastYear != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] / daysDayEndLastYear) : decimal.Zero);
						// Average balance over the month-end balances; last-year averages reuse
						// this year's month counts.
						detailRow["AMOUNT_DAYSTART_AVERAGE"] = ((monthsDayStart != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_DAYSTART"] / monthsDayStart) : decimal.Zero);
						detailRow["AMOUNT_DAYEND_AVERAGE"] = ((monthsDayEnd != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_DAYEND"] / monthsDayEnd) : decimal.Zero);
						detailRow["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] = ((monthsDayStart != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] / monthsDayStart) : decimal.Zero);
						detailRow["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] = ((monthsDayEnd != 0) ? ((decimal)detailRow["TOTAL_AMOUNT_DAYEND_LASTYEAR"] / monthsDayEnd) : decimal.Zero);
						// Balance held per day of turnover: average balance divided by average
						// daily turnover. A 500 total over 5 balances is 100, a 1200 turnover over
						// 120 days is 10, giving 10; zero turnover gives 0.
						detailRow["DAYS_DAYSTART_AVERAGE"] = ((decimal)detailRow["AMOUNT_PS_DAYSTART_AVERAGE"] != decimal.Zero) ? ((decimal)detailRow["AMOUNT_DAYSTART_AVERAGE"] / (decimal)detailRow["AMOUNT_PS_DAYSTART_AVERAGE"]) : decimal.Zero;
						detailRow["DAYS_DAYEND_AVERAGE"] = ((decimal)detailRow["AMOUNT_PS_DAYEND_AVERAGE"] != decimal.Zero) ? ((decimal)detailRow["AMOUNT_DAYEND_AVERAGE"] / (decimal)detailRow["AMOUNT_PS_DAYEND_AVERAGE"]) : decimal.Zero;
						detailRow["DAYS_DAYSTART_LASTYEAR_AVERAGE"] = ((decimal)detailRow["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] != decimal.Zero) ? ((decimal)detailRow["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] / (decimal)detailRow["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"]) : decimal.Zero;
						detailRow["DAYS_DAYEND_LASTYEAR_AVERAGE"] = ((decimal)detailRow["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] != decimal.Zero) ? ((decimal)detailRow["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] / (decimal)detailRow["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"]) : decimal.Zero;
					}
				}
			}
			templateTable.AcceptChanges();
		}
		/// <summary>
		/// Get data from transactions
		/// </summary>
		///
		/// <param name="currencyid">Currency id</param>
		/// <param name="todate">Date</param>
		/// <param name="filter">Condition</param>
		/// <param name="strdatemonth">Identified String</param>
		public void GetPRAccountBalanceList(string currencyid, DateTime todate, string filter, string strdatemonth, string filterAcc, string type)
		{
			GARRERIAMainBase garreriaMainBase = (GARRERIAMainBase)base.GARRERIAMain;
			// Non-empty currency filters every query on CURRENCY_ID; LoadTemplateTable binds the
			// parameter under the same test.
			if (currencyid != string.Empty)
			{
				// PARENT_ID keeps the first character of ORGANIZATION_ID and pads it with '00000',
				// so "A12345" rolls up to "A00000". This query adds debit amounts as positive.
				string select_command = string.Concat(new string[]
				{
					"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
					type,
					"' as DATA_TYPE, 0 as FONT_BOLD, ",
					this.fieldlist,
					",'",
					strdatemonth,
					"' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='",
					DebitCredit.DEB,
					"' AND CURRENCY_ID=@CURRENCY_ID AND ",
					filter,
					" AND ",
					filterAcc,
					" AND TRAN_DATE <= ",
					Functions.ParseDate(garreriaMainBase.DayStartOfFirstYear),
					" GROUP BY ",
					this.fieldlist,
					",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
				});
				this.LoadTemplateTable(select_command, currencyid);
				// Credit amounts are multiplied by -1, so after grouping the four queries net to
				// debit minus credit.
				select_command = string.Concat(new string[]
				{
					"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
					type,
					"' as DATA_TYPE, 0 as FONT_BOLD, ",
					this.fieldlist,
					",'",
					strdatemonth,
					"' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='",
					DebitCredit.CRD,
					"' AND CURRENCY_ID=@CURRENCY_ID AND ",
					filter,
					" AND ",
					filterAcc,
					" AND TRAN_DATE <= ",
					Functions.ParseDate(garreriaMainBase.DayStartOfFirstYear),
					" GROUP BY ",
					this.fieldlist,
					",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
				});
				this.LoadTemplateTable(select_command, currencyid);
				// Ledger rows are taken from DayStartOfFirstYear through todate, with both ends
				// inclusive.
				select_command = string.Concat(new string[]
				{
					"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
					type,
					"' as DATA_TYPE, 0 as FONT_BOLD, ",
					this.fieldlist,
					",'",
					strdatemonth,
					"' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
					DebitCredit.DEB,
					"' AND CURRENCY_ID=@CURRENCY_ID AND ",
					filter,
					" AND ",
					filterAcc,
					" AND TRAN_DATE >= ",
					Functions.ParseDate(garreriaMainBase.DayStartOfFirstYear),
					" AND TRAN_DATE <=",
					Functions.ParseDate(todate),
					" GROUP BY ",
					this.fieldlist,
					",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
				});
				this.LoadTemplateTable(select_command, currencyid);
				select_command = string.Concat(new string[]
				{
					"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
					type,
					"' as DATA_TYPE, 0 as FONT_BOLD, ",
					this.fieldlist,
					",'",
					strdatemonth,
					"' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
					DebitCredit.CRD,
					"'AND CURRENCY_ID=@CURRENCY_ID AND ",
					filter,
					" AND ",
					filterAcc,
					" AND TRAN_DATE >= ",
					Functions.ParseDate(garreriaMainBase.DayStartOfFirstYear),
					" AND TRAN_DATE <= ",
					Functions.ParseDate(todate),
					" GROUP BY ",
					this.fieldlist,
					",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
				});
				this.LoadTemplateTable(select_command, currencyid);
				// Stops here so the no-currency queries below do not also run.
				return;
			}
			// Without a currency the CURRENCY_ID condition is left out and the BALANCE_VIEW cutoff
			// is DayStartOfCurrentYear; the ledger range still starts at DayStartOfFirstYear.
			string select_command2 = string.Concat(new string[]
			{
				"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
				type,
				"' as DATA_TYPE, 0 as FONT_BOLD, ",
				this.fieldlist,
				",'",
				strdatemonth,
				"' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='",
				DebitCredit.DEB,
				"' AND ",
				filter,
				" AND ",
				filterAcc,
				" AND TRAN_DATE <= ",
				Functions.ParseDate(garreriaMainBase.DayStartOfCurrentYear),
				" GROUP BY ",
				this.fieldlist,
				",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
			});
			this.LoadTemplateTable(select_command2, currencyid);
			select_command2 = string.Concat(new string[]
			{
				"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
				type,
				"' as DATA_TYPE, 0 as FONT_BOLD, ",
				this.fieldlist,
				",'",
				strdatemonth,
				"' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from BALANCE_VIEW WHERE DEBIT_CREDIT='",
				DebitCredit.CRD,
				"'AND ",
				filter,
				" AND ",
				filterAcc,
				" AND TRAN_DATE <= ",
				Functions.ParseDate(garreriaMainBase.DayStartOfCurrentYear),
				" GROUP BY ",
				this.fieldlist,
				",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
			});
			this.LoadTemplateTable(select_command2, currencyid);
			select_command2 = string.Concat(new string[]
			{
				"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
				type,
				"' as DATA_TYPE, 0 as FONT_BOLD, ",
				this.fieldlist,
				",'",
				strdatemonth,
				"' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
				DebitCredit.DEB,
				"' AND ",
				filter,
				" AND ",
				filterAcc,
				" AND TRAN_DATE >= ",
				Functions.ParseDate(garreriaMainBase.DayStartOfFirstYear),
				" AND TRAN_DATE <=",
				Functions.ParseDate(todate),
				" GROUP BY ",
				this.fieldlist,
				",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
			});
			this.LoadTemplateTable(select_command2, currencyid);
			select_command2 = string.Concat(new string[]
			{
				"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
				type,
				"' as DATA_TYPE, 0 as FONT_BOLD, ",
				this.fieldlist,
				",'",
				strdatemonth,
				"' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
				DebitCredit.CRD,
				"' AND ",
				filter,
				" AND ",
				filterAcc,
				" AND TRAN_DATE >= ",
				Functions.ParseDate(garreriaMainBase.DayStartOfFirstYear),
				" AND TRAN_DATE <= ",
				Functions.ParseDate(todate),
				" GROUP BY ",
				this.fieldlist,
				",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
			});
			this.LoadTemplateTable(select_command2, currencyid);
		}
		/// <summary>
		/// Get data from balance and ledger table
		/// </summary>
		///
		/// <param name="currencyid">Currency id</param>
		/// <param name="fromdate">From Date</param>
		/// <param name="todate">Date</param>
		/// <param name="filter">Condition</param>
		/// <param name="strdatemonth">Identified String</param>
		/// <param name="filterAcc">Account Filter</param>
		public void GetPRAccount(string currencyid, DateTime fromdate, DateTime todate, string filter, string filterAcc, string strdatemonth, string type)
		{
			if (currencyid != string.Empty)
			{
				// Debit turnover with the currency condition; the amount goes to AMOUNT_DEBIT_PS,
				// which CalculateReport copies into the TOTAL_AMOUNT_PS columns.
				string select_command = string.Concat(new string[]
				{
					"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
					type,
					"' as DATA_TYPE, 0 as FONT_BOLD, ",
					this.fieldlist,
					",'",
					strdatemonth,
					"' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
					DebitCredit.DEB,
					"' AND CURRENCY_ID=@CURRENCY_ID AND ",
					filter,
					" AND ",
					filterAcc,
					" AND TRAN_DATE >= ",
					Functions.ParseDate(fromdate),
					" AND TRAN_DATE <=",
					Functions.ParseDate(todate),
					" and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY ",
					this.fieldlist,
					",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
				});
				this.LoadTemplateTable(select_command, currencyid);
				// Credit turnover goes to AMOUNT_CREDIT_PS with the debit columns zeroed.
				select_command = string.Concat(new string[]
				{
					"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
					type,
					"' as DATA_TYPE, 0 as FONT_BOLD, ",
					this.fieldlist,
					",'",
					strdatemonth,
					"' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG, SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG,  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
					DebitCredit.CRD,
					"' AND CURRENCY_ID=@CURRENCY_ID AND ",
					filter,
					" AND ",
					filterAcc,
					" AND TRAN_DATE >= ",
					Functions.ParseDate(fromdate),
					" AND TRAN_DATE <=",
					Functions.ParseDate(todate),
					" GROUP BY ",
					this.fieldlist,
					",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
				});
				this.LoadTemplateTable(select_command, currencyid);
				return;
			}
			// Same debit turnover query without the currency condition, used when the currency
			// system variable is empty.
			string select_command2 = string.Concat(new string[]
			{
				"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
				type,
				"' as DATA_TYPE, 0 as FONT_BOLD, ",
				this.fieldlist,
				",'",
				strdatemonth,
				"' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_DEBIT_ORIG) AS AMOUNT_PS_ORIG,  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
				DebitCredit.DEB,
				"' AND ",
				filter,
				" AND ",
				filterAcc,
				" AND TRAN_DATE >= ",
				Functions.ParseDate(fromdate),
				" AND TRAN_DATE <=",
				Functions.ParseDate(todate),
				" and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY ",
				this.fieldlist,
				",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
			});
			this.LoadTemplateTable(select_command2, currencyid);
			// Same credit turnover query without the currency condition.
			select_command2 = string.Concat(new string[]
			{
				"select SUBSTRING(ORGANIZATION_ID,1,1) + '00000' as PARENT_ID,'",
				type,
				"' as DATA_TYPE, 0 as FONT_BOLD, ",
				this.fieldlist,
				",'",
				strdatemonth,
				"' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_DEBIT_ORIG*0) AS AMOUNT_PS_ORIG,  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG  from LEDGER_VIEW WHERE DEBIT_CREDIT='",
				DebitCredit.CRD,
				"' AND ",
				filter,
				" AND ",
				filterAcc,
				" AND TRAN_DATE >= ",
				Functions.ParseDate(fromdate),
				" AND TRAN_DATE <=",
				Functions.ParseDate(todate),
				" GROUP BY ",
				this.fieldlist,
				",SUBSTRING(ORGANIZATION_ID,1,1) + '00000'"
			});
			this.LoadTemplateTable(select_command2, currencyid);
		}
		/// <summary>
		/// Runs a query and appends its rows to the report's working table
		/// </summary>
		///
		/// <param name="select_command">Query text</param>
		/// <param name="currencyid">Currency id bound to @CURRENCY_ID</param>
		private void LoadTemplateTable(string select_command, string currencyid)
		{
			// Every query result lands in the same table, so rows from all calls accumulate there
			// until CalculateReport groups them.
			GARRERIAMainBase garreriaMainBase = (GARRERIAMainBase)base.GARRERIAMain;
			DbCommand command = garreriaMainBase.DbMain.GetSqlStringCommand(select_command);
			// The parameter is added only when the query text names @CURRENCY_ID, which the
			// callers ensure by using the same empty-currency test.
			if (currencyid != string.Empty)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@CURRENCY_ID";
				parameter.Value = currencyid;
				command.Parameters.Add(parameter);
			}
			garreriaMainBase.DbMain.LoadDataSet(command, base.DataSet, Template_Table_Tmp);
		}
		/// <summary>
		/// Get sum count value
		/// </summary>
		///
		/// <param name="fieldname">Field name</param>
		/// <param name="organization_id">Organization Id</param>
		private decimal SumField(string fieldname, string organization_id)
		{
			// Totals one column across rows whose PARENT_ID matches; an empty organization_id
			// totals every row. Each value must be a decimal, since a DBNull would fail the cast,
			// and decimal overflow throws.
			decimal result = default(decimal);
			checked
			{
				foreach (DataRow templateRow in base.DataSet.Tables[Template_Table_Tmp].Rows)
				{
					if (organization_id != string.Empty)
					{
						if (templateRow["PARENT_ID"].ToString().Trim() == organization_id)
						{
							result += (decimal)templateRow[fieldname];
						}
					}
					else
					{
						result += (decimal)templateRow[fieldname];
					}
				}
				return result;
			}
		}
	}
}
