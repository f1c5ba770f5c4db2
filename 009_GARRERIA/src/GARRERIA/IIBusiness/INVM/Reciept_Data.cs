/*
 * Maps the Part_Data table onto the inherited ObjectBase record model. Each constructor passes
 * that table name to the base, may call LoadData first, and always ends by calling LoadFields, so
 * the column list exists before any later call. LoadOtherDm adds two related tables to the same
 * inherited DataSet when they are not yet there. UpdateData rewrites two columns on each live row
 * of the inherited DataTable before handing the save to the base class.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.IIBusiness.INVM
{
	/// <summary>
	/// Summary description for Reciept_Data.
	/// </summary>
	/// 
	public class Reciept_Data : ObjectBase
	{
		/// <summary>
		/// Builds the object over Part_Data, calling LoadData before LoadFields.
		/// </summary>
		public Reciept_Data(GARRERIAMain ftsmain)
			: base(ftsmain, "Part_Data")
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// Works like the first constructor, except that isempty set to true skips LoadData and
		/// only the column list is registered.
		/// </summary>
		public Reciept_Data(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "Part_Data")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet the caller already holds by passing it to the base, so no LoadData call
		/// is made here and only the columns are registered.
		/// </summary>
		public Reciept_Data(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "Part_Data")
		{
			LoadFields();
		}
		public override void LoadFields()
		{
			// A new list is made on each call, so calling LoadFields again replaces the registered
			// columns instead of adding them a second time.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// Id is registered as a Guid. Id and StockNo are the only two entries in this list
			// that pass true as the last argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Guid, true));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StockNo", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INCNO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Index", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocumentNo", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocumentDate", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartureDate", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartureTime", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrCode", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OpenDocStatus", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PartNo", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProductDescription", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Make", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SubType", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hotline", DbType.String, false));
			// Weight uses the Currency type, like the price and rate columns further down, rather
			// than a string.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Weight", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VendorNo", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Barcode", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlantId", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RouteId", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromBin", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToBin", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromCost", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToCost", DbType.String, false));
			// Field26 through Field45 are registered one at a time as plain strings, and each name
			// must match its column exactly as written.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field26", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field27", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field28", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field29", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field30", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field31", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field32", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field33", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field34", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field35", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field36", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field37", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field38", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field39", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field40", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field41", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field42", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field43", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field44", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field45", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StdPrice", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Price", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PriceUsed", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POPrice", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsPrice", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurPOPrice", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrRateUsed", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrentRate", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SoNo", DbType.String, false));
			// CreateDate is registered as a string here, and UpdateData converts it to a date when
			// it copies it into DepartureDate.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateBy", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field57", DbType.String, false));

			ExcludedFieldList = "";
		}
		/// <summary>
		/// Loads RecieptDetail_Data and PO_UNIQUE_CODE_Data into this object's DataSet, each only
		/// when it is missing.
		/// </summary>
		public override void LoadOtherDm()
		{
			// IndexOf returns -1 when no table of that name is in the DataSet, so a repeated call
			// skips any table that is already loaded.
			if (DataSet.Tables.IndexOf("RecieptDetail_Data") < 0)
			{
				DataTable recieptdetailData = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "RecieptDetail_Data", "");
			}
			if (DataSet.Tables.IndexOf("PO_UNIQUE_CODE_Data") < 0)
			{
				DataTable pOUNIQUECODEData = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "PO_UNIQUE_CODE_Data", "");
			}

		}
		/// <summary>
		/// Adjusts DepartureDate and DepartureTime on every row not marked deleted, then saves
		/// through the base class.
		/// </summary>
		public override void UpdateData()
		{
			try
			{
				foreach (DataRow dr in DataTable.Rows)
				{
					// Deleted rows are skipped because reading a field of a deleted DataRow
					// throws.
					if (dr.RowState != DataRowState.Deleted)
					{
						try
						{
							// Overwrites DepartureDate with CreateDate converted to a date. If
							// CreateDate is DBNull or text that will not parse in the current
							// culture, the empty catch keeps the old DepartureDate.
							dr["DepartureDate"] = Convert.ToDateTime(dr["CreateDate"]);
						}
						catch { }

						try
						{
							// Only values shorter than seven characters are reformatted. For
							// example, "930" becomes "00930.00" and "12.5" becomes "00012.50",
							// while "1234.56", at seven characters, is left alone. DBNull turns
							// into an empty string, fails the decimal conversion, and stays
							// unchanged.
							if (dr["DepartureTime"].ToString().Length < 7)
							{
								dr["DepartureTime"] = Convert.ToDecimal(dr["DepartureTime"]).ToString("00000.00");
							}
						}
						catch { }
					}
				}

				// Runs only after every row is adjusted, so the saved rows carry the filled date
				// and padded time; any failure while saving is passed on to the caller.
				base.UpdateData();
			}
			catch (Exception ex)
			{
				// Rethrows the caught exception unchanged, with its original stack trace.
				throw;
			}
		}
	}

}
