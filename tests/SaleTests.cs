using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Sales: the second-currency amount of a quotation line in the second currency
	/// (SBOManager.SetHomeValue, run when the user edits a foreign amount), and the online
	/// transaction of a payment allocation (SalePaymentManager.UpdatePayment) that fails.
	/// The objects are made without their constructors, which read tables the test database lacks.
	/// </summary>
	public class SaleTests
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		static T Make<T>() { return (T)FormatterServices.GetUninitializedObject(typeof(T)); }

		[Fact]
		public void ForeignVatGivesTheSecondCurrencyTheVatItself()
		{
			GARRERIAMain main = new GARRERIAMain();
			main.MainCurrency = "VND";
			main.SecondCurrency = "USD";
			SBOManager manager = Make<SBOManager>();
			typeof(ManagerBase).GetField("mGARRERIAMain", Private).SetValue(manager, main);
			manager.sbo = Make<SBO>();
			manager.sbo.DataTable = new DataTable();
			manager.sbo.DataTable.Columns.Add("CURRENCY_ID");
			manager.sbo.DataTable.Columns.Add("EXCHANGE_RATE", typeof(decimal));
			manager.sbo.DataTable.Columns.Add("EXCHANGE_RATE_EXTRA", typeof(decimal));
			manager.sbo.DataTable.Rows.Add("USD", 25000m, 1m);
			DataTable detail = new DataTable();
			foreach (string name in new[] { "AMOUNT_ORIG", "VAT_TAX_AMOUNT_ORIG", "VAT_TAX_AMOUNT", "VAT_TAX_AMOUNT_EXTRA" })
				detail.Columns.Add(name, typeof(decimal));
			// A line of 100 USD whose VAT was just entered as 10 USD.
			DataRow row = detail.Rows.Add(100m, 10m, 0m, 0m);
			typeof(SBOManager).GetMethod("SetHomeValue", Private).Invoke(manager, new object[] { row, "VAT_TAX_AMOUNT_ORIG" });
			Assert.Equal(250000m, row["VAT_TAX_AMOUNT"]);
			Assert.Equal(10m, row["VAT_TAX_AMOUNT_EXTRA"]);
		}

		[Fact]
		public void FailedPaymentUpdateRollsBackTheOnlineTransaction()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			SalePaymentManager manager = Make<SalePaymentManager>();
			manager.GARRERIAMain = main;
			manager.Sale_Payment = Make<Sale_Payment>();
			manager.Sale_Payment.DataTable = new DataTable();
			manager.Sale_Payment.DataTable.Columns.Add("TRAN_ID");
			manager.Sale_Payment.DataTable.Columns.Add("PAYMENT_AMOUNT", typeof(decimal));
			// A payment line whose amount is empty: reading it fails.
			manager.Sale_Payment.DataTable.Rows.Add("PT", DBNull.Value);
			main.DbMain.WorkingMode = WorkingMode.Online;
			try
			{
				Assert.Throws<InvalidCastException>(() => manager.UpdatePayment());
				Assert.Null(main.DbMain.CurrentTransaction);
			}
			finally
			{
				main.DbMain.WorkingMode = WorkingMode.Offline;
			}
		}

		[Fact]
		public void AdjustmentDifferenceIsActualAmountLessBookAmount()
		{
			DataTable detail = new DataTable();
			foreach (string name in new[] { "BOOK_UNIT_PRICE", "BOOK_AMOUNT", "ACTUAL_AMOUNT", "DIFF_AMOUNT" })
				detail.Columns.Add(name, typeof(decimal));
			// 10 on the books at 5 (50); the count was valued at 60.
			DataRow row = detail.Rows.Add(5m, 50m, 60m, 0m);
			Make<GARRERIA.AccBusiness.Warehouse.Adjustment>().CaculDiffAmount(row);
			Assert.Equal(10m, row["DIFF_AMOUNT"]);
		}
	}
}
