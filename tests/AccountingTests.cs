using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.AccBusiness.Asset;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Accounting: a depreciation save that fails in online mode, the amount of a contract entry
	/// and of a contract's job line, and the credit limit by item class under day-based terms.
	/// </summary>
	public class AccountingTests
	{
		// The program started on a fresh database to which sql has added its rows.
		static GARRERIAMain Started(string sql)
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand(sql, cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			return main;
		}

		// A business object over the table, made without its constructor, which reads tables the
		// test database lacks.
		static T Make<T>(GARRERIAMain main, DataTable table) where T : ObjectBase
		{
			T obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
			obj.GARRERIAMain = main;
			obj.DataSet = new DataSet();
			obj.DataSet.Tables.Add(table);
			typeof(ObjectBase).GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(obj, table.TableName);
			return obj;
		}

		static DataTable Amounts(string name, params string[] columns)
		{
			DataTable table = new DataTable(name);
			table.Columns.Add("CURRENCY_ID");
			foreach (string column in columns)
				table.Columns.Add(column, typeof(decimal));
			return table;
		}

		[Fact]
		public void FailedOnlineDepreciationSaveRollsBackItsTransaction()
		{
			GARRERIAMain main = Started("select 1");
			List<string> messages = new List<string>();
			Action<string> shown = text => messages.Add(text);
			GARRERIAMessageBox.Shown += shown;
			main.DbMain.WorkingMode = WorkingMode.Online;
			try
			{
				// The tools' depreciation transaction id is not set: the ledger step says so and
				// fails.
				Assert.ThrowsAny<Exception>(() => Make<Asset_Dep>(main, new DataTable("asset_dep")).UpdateData());
				Assert.NotEmpty(messages);
				Assert.Null(main.DbMain.CurrentTransaction);
			}
			finally
			{
				main.DbMain.WorkingMode = WorkingMode.Offline;
				GARRERIAMessageBox.Shown -= shown;
			}
		}

		[Fact]
		public void ContractEntryRoundsTheOriginalAmountToItsOwnDecimals()
		{
			GARRERIAMain main = Started("insert into system_var values ('DECIMAL_EXCHANGE_RATE', '4', 'System.Integer')");
			DataTable table = Amounts("CONTRACT_IMPLEMENTATION", "QUANTITY", "UNIT_PRICE_ORIG", "UNIT_PRICE", "EXCHANGE_RATE", "EXCHANGE_RATE_EXTRA", "AMOUNT_ORIG", "AMOUNT", "AMOUNT_EXTRA");
			table.Rows.Add("USD", 3m, 12.345m, 0m, 1m, 0m, 0m, 0m, 0m);
			Make<Contract_Implementation>(main, table).UnitPriceOrigChanged();
			Assert.Equal(37.04m, table.Rows[0]["AMOUNT_ORIG"]);
		}

		[Fact]
		public void JobLineWithAnEmptyPriceGetsAZeroAmount()
		{
			GARRERIAMain main = Started("select 1");
			DataTable table = Amounts("Contract_Job", "QUANTITY", "UNIT_PRICE_ORIG", "AMOUNT_ORIG");
			table.Rows.Add("USD", 3m, DBNull.Value, 0m);
			Make<Contract_Job>(main, table).DataChanged(table.Rows[0]);
			Assert.Equal(0m, table.Rows[0]["AMOUNT_ORIG"]);
		}

		[Fact]
		public void ZeroItemClassLimitUnderDayTermsIsNotChecked()
		{
			GARRERIAMain main = Started("create table SBO (PR_KEY INT, STATUS TEXT, APPROVE_DATE DATETIME, RELEASE_DATE DATETIME, PR_DETAIL_ID TEXT);"
				+ "create table SBO_DETAIL (FR_KEY INT, ITEM_ID TEXT, CREDIT_LIMIT DECIMAL, PAYMENT_TERM_ID TEXT);"
				+ "create table DM_ITEM (ITEM_ID TEXT, ITEM_CLASS1_ID TEXT);"
				+ "create table DM_PAYMENT_TERM (PAYMENT_TERM_ID TEXT, DUE_DATE_TYPE TEXT, DUE_DAYS INT);"
				+ "insert into SBO values (1, 'OPEN', '2026-01-01 00:00:00', '2026-12-31 00:00:00', 'KH1');"
				+ "insert into SBO_DETAIL values (1, 'SP1', 0, 'N30');"
				+ "insert into DM_ITEM values ('SP1', 'NH1');"
				+ "insert into DM_PAYMENT_TERM values ('N30', 'D', 30)");
			Assert.Equal(-1m, LedgerManager.GetCreditLimitByItemClass1(main, string.Empty, "131", "KH1", "NH1", new DateTime(2026, 6, 1)));
		}
	}
}
