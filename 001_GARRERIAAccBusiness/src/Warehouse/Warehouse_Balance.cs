/*
 * Edits the warehouse balance rows of one warehouse that are dated at a single year-start date, on
 * top of the ObjectBase load/edit/save cycle. The caller sets WarehouseID (directly or through
 * SetParameter) and IsCurrentYear. LoadData then fetches the rows for that warehouse and date,
 * joined with item names and units, and LoadOtherDm adds the lookup tables the editing code and
 * RefreshFixedPrice use. AddNew stamps new rows with the same warehouse and date, DataChanged
 * keeps AMOUNT and AMOUNT_EXTRA in step with quantity and price, and CheckBusinessRules checks the
 * lock for that date. GetCheckExitsWarehouseBalanceRow is a separate existence query against the
 * table.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Warehouse
{
    public class Warehouse_Balance : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Stays null until WarehouseID or SetParameter assigns it; LoadData binds it as the
        /// WAREHOUSE_ID parameter and AddNew copies it into new rows.
        /// </summary>
        private String mWarehouseId;
        /// <summary>
        /// Selects the year-start date used by every query, new row and lock check: false (the
        /// default) means DayStartOfFirstYear, true means DayStartOfCurrentYear. Set it before
        /// LoadData so that loaded rows, added rows and the lock check all refer to the same date.
        /// </summary>
        public Boolean IsCurrentYear;

        public Warehouse_Balance(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Warehouse_Balance")
        {
            this.LoadFields();
        }

        public String WarehouseID { get { return mWarehouseId; } set { mWarehouseId = value; } }

        /// <summary>
        /// Registers the table's columns with their database types. PR_KEY is the only column
        /// passed true, and quantities, prices, amounts and dimensions use DbType.Currency.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_STATUS_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_ACTUAL", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_EXTRA", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_EXTRA", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOT_NO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANU_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRE_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_HEIGHT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_WIDTH", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_DEPTH", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SIZE", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_LOCATION", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO1", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO2", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_GRADE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_GRADE1_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", System.Data.DbType.String, false));
            // UNIT_ID, UNIT_ID_EXTRA and ITEM_NAME are not balance-table columns; LoadData and
            // LoadEmptyData pull them from DM_ITEM through the join, so they are listed as
            // excluded.
            this.ExcludedFieldList = "UNIT_ID,UNIT_ID_EXTRA,ITEM_NAME";
        }

        /// <summary>
        /// Both branches build the same SELECT and differ only in the date. Each reads all balance
        /// columns plus three DM_ITEM columns for the chosen warehouse, where TRAN_DATE equals the
        /// year-start date picked by IsCurrentYear. The date is written into the SQL text through
        /// ParseDate, while the warehouse ID goes in as a bound parameter.
        /// </summary>
        public override void LoadData()
        {
            String sql;
            // The LEFT JOIN keeps balance rows whose ITEM_ID has no DM_ITEM match; for those rows
            // UNIT_ID, UNIT_ID_EXTRA and ITEM_NAME come back as DBNull.
            if (!IsCurrentYear)
                sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID,DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.ITEM_NAME "
                        + " from " + this.TableNameOrig
                        + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID"
                        + " WHERE TRAN_DATE = " + Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
            else
                sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID,DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.ITEM_NAME "
                        + " from " + this.TableNameOrig
                        + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID"
                        + " WHERE TRAN_DATE = " + Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
            // The organization filter is added only in multi-organization mode, and only when the
            // user has an organization; otherwise rows of all organizations for the warehouse are
            // returned.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != String.Empty)
                sql += " AND " + this.GetOrganizationFilter();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, WarehouseID);
            this.LoadDataByCommand(cmd);
        }
        /// <summary>
        /// WHERE 1=0 returns no rows but the same column set as LoadData, giving an empty table
        /// shaped for new entries without reading existing balances.
        /// </summary>
        public override void LoadEmptyData()
        {
            String sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID,DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.ITEM_NAME"
                        + " from " + this.TableNameOrig
                        + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID"
                        + " WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold it, so repeated
        /// calls reuse the first load. Most lists are limited to ACTIVE=1, and accounts are further
        /// limited to IS_PARENT=0 and IS_OOB=0. DM_ITEM is loaded without a column list, and
        /// DM_ORGANIZATION is loaded in full with its parent and type columns.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            if (this.DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            if (this.DataSet.Tables.IndexOf("DM_ITEM_STATUS") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ITEM", "ACTIVE=1");
            if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME",
                                                    "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            if (this.DataSet.Tables.IndexOf("DM_UNIT") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME",
													"ACTIVE=1");
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME",
                                                    "ACTIVE=1");
			// RefreshFixedPrice passes this table to the price lookup, so this method has to run
			// before it.
			if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE",
													"1=1");
        }

        /// <summary>
        /// Only stores the warehouse ID and does not reload anything, so LoadData must be called
        /// afterwards for the new warehouse's rows to appear.
        /// </summary>
        public void SetParameter(String warehouseid)
        {
            this.WarehouseID = warehouseid;
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.WAREHOUSE_BALANCE;
        }

        /// <summary>
        /// Creates a row through the base class, then fills the keys that define this balance set.
        /// Both TRAN_DATE and RECEIVE_DATE get the year-start date LoadData uses, and the row also
        /// gets the current warehouse and the user's organization. EndEdit commits those values
        /// before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            // A WarehouseID equal to String.Empty raises MSG_EMPTY_WAREHOUSE_ID instead of adding
            // a row.
            if (mWarehouseId != String.Empty)
            {
                DataRow row = base.AddNew();
                if (!this.IsCurrentYear)
                {
                    row["TRAN_DATE"] = this.GARRERIAMain.DayStartOfFirstYear;
                    row["RECEIVE_DATE"] = this.GARRERIAMain.DayStartOfFirstYear;
                }
                else
                {
                    row["TRAN_DATE"] = this.GARRERIAMain.DayStartOfCurrentYear;
                    row["RECEIVE_DATE"] = this.GARRERIAMain.DayStartOfCurrentYear;
                }
                row["WAREHOUSE_ID"] = this.WarehouseID;
                row["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
				row.EndEdit();
                return row;
            }
            else
            {
                throw new Base.Systems.GARRERIAException("MSG_EMPTY_WAREHOUSE_ID");
            }
        }

		/// <summary>
		/// Recomputes derived amounts after one field of a row is edited; edits to any other field
		/// only end the edit. The casts need QUANTITY, UNIT_PRICE and TRAN_DATE to hold real
		/// values, because DBNull in any of them makes the cast throw InvalidCastException.
		/// </summary>
		public void DataChanged(DataRow row, String fieldname)
		{
			// Sets the decimal places for AMOUNT. The system variable must hold a boxed int, or
			// this unboxing cast fails.
			int BaseDecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

			if (fieldname == "QUANTITY" || fieldname == "UNIT_PRICE")
			{
				// AMOUNT = round(QUANTITY × UNIT_PRICE, DECIMAL_AMOUNT); for example 4 × 2.3333 =
				// 9.3332, which becomes 9.33 at 2 decimals.
				row["AMOUNT"] = Base.Utilities.Functions.Round((decimal)row["QUANTITY"] * (decimal)row["UNIT_PRICE"], BaseDecimal);
				// The extra-currency amount uses the rate for the row's TRAN_DATE, which AddNew
				// sets to the year-start date.
				decimal exchangeRateExtra =
					Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, (DateTime)row["TRAN_DATE"]);

				row["AMOUNT_EXTRA"] = Base.Utilities.Functions.GetAmountExtra(this.GARRERIAMain, this.GARRERIAMain.MainCurrency,
																			  row["AMOUNT"], row["AMOUNT"],
																			  exchangeRateExtra);
			}
			// A direct edit of AMOUNT leaves UNIT_PRICE as it is and only recomputes AMOUNT_EXTRA,
			// so AMOUNT may then differ from QUANTITY × UNIT_PRICE.
			if (fieldname == "AMOUNT")
			{
				decimal exchangeRateExtra =
					Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, (DateTime)row["TRAN_DATE"]);

				row["AMOUNT_EXTRA"] = Base.Utilities.Functions.GetAmountExtra(this.GARRERIAMain, this.GARRERIAMain.MainCurrency,
																			  row["AMOUNT"], row["AMOUNT"],
																			  exchangeRateExtra);
			}

			row.EndEdit();
		}

        /// <summary>
        /// Before the base save, every Unchanged row gets WAREHOUSE_ID assigned to itself. In
        /// ADO.NET any column assignment moves an Unchanged row to Modified, so all loaded rows
        /// reach base.UpdateData as changed, not only those that were edited.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Unchanged)
                {
                    row["WAREHOUSE_ID"] = row["WAREHOUSE_ID"];
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Reprices every row at the fixed price level. It builds a SalePriceDiscount in issue
        /// mode, reads the level ID from FIXED_PRICE_LEVEL_ID, and asks for each row's price in the
        /// main currency as of DayStartOfFirstYear, whatever IsCurrentYear says.
        /// </summary>
        public void RefreshFixedPrice()
        {
            Sale.SalePriceDiscount price = new Sale.SalePriceDiscount(this.GARRERIAMain, IssueReceive.ISSUE, true);
            String fixedPriceLevel = this.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();

            foreach (DataRow row in this.DataTable.Rows)
            {
                // A row with no actual unit takes the item's UNIT_ID from the DM_ITEM join, and
                // that value is written back into the row before the price lookup.
                if (row["UNIT_ID_ACTUAL"].ToString() == String.Empty)
                    row["UNIT_ID_ACTUAL"] = row["UNIT_ID"];
            
                decimal unitPrice = price.GetSalePrice(DataSet.Tables["DM_ORGANIZATION"], row["ORGANIZATION_ID"].ToString(), String.Empty, row["ITEM_ID"].ToString(), row["UNIT_ID_ACTUAL"].ToString(), fixedPriceLevel, GARRERIAMain.MainCurrency, this.GARRERIAMain.DayStartOfFirstYear);

                // Only rows whose price differs are written, so rows already at the fixed price
                // keep their RowState. Here AMOUNT is rounded with TPSTVND decimals rather than
                // the DECIMAL_AMOUNT setting DataChanged uses, and only UNIT_PRICE and AMOUNT are
                // assigned.
                if ((decimal)row["UNIT_PRICE"] != unitPrice)
                {
                    row["UNIT_PRICE"] = unitPrice;
                    row["AMOUNT"] = Base.Utilities.Functions.Round(unitPrice * (decimal)row["QUANTITY"], this.GARRERIAMain.TPSTVND);
                }
            }
        }

        /// <summary>
        /// Checks the BALANCE lock for the same year-start date IsCurrentYear selects for loading,
        /// before the base rules run.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (!IsCurrentYear)
                GARRERIAMain.Sys_Lock.CheckLock("BALANCE", this.GARRERIAMain.DayStartOfFirstYear);
            else
                GARRERIAMain.Sys_Lock.CheckLock("BALANCE", this.GARRERIAMain.DayStartOfCurrentYear);
            base.CheckBusinessRules();
        }


        /// <summary>
        /// Returns true when WAREHOUSE_BALANCE has at least one row on todate matching all eight
        /// values: organization, warehouse, item, item source, actual unit, unit price, item status
        /// and grade. It queries the table directly and does not use this object's DataSet,
        /// WarehouseID or IsCurrentYear.
        /// </summary>
        public bool GetCheckExitsWarehouseBalanceRow(DateTime todate, String organizationID, String warehouseID, String itemId, String ItemSourceID, String unitIdActual, decimal uniPrice, String itemStatusId, String ItemGradeId)
        {
            // todate is written into the SQL text through ParseDate, while the other eight filters
            // are bound parameters. Under SQL equality a NULL column never equals a parameter, so
            // such rows never match.
            String sql = "SELECT 'TRUE' FROM WAREHOUSE_BALANCE WHERE TRAN_DATE = " + Base.Utilities.Functions.ParseDate(todate) +
                         " AND ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " AND WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " +
                         " ITEM_ID = " + GARRERIAMain.BuildParameterName("ITEM_ID") + " AND ITEM_SOURCE_ID = " + GARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " AND UNIT_ID_ACTUAL = " + GARRERIAMain.BuildParameterName("UNIT_ID_ACTUAL") +
                         " AND UNIT_PRICE = " + GARRERIAMain.BuildParameterName("UNIT_PRICE") + " AND ITEM_STATUS_ID = " + GARRERIAMain.BuildParameterName("ITEM_STATUS_ID") + " AND ITEM_GRADE_ID = " + GARRERIAMain.BuildParameterName("ITEM_GRADE_ID");

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, organizationID);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouseID);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, itemId);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_SOURCE_ID", DbType.String, ItemSourceID);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "UNIT_ID_ACTUAL", DbType.String, unitIdActual);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "UNIT_PRICE", DbType.Currency, uniPrice);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_STATUS_ID", DbType.String, itemStatusId);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_GRADE_ID", DbType.String, ItemGradeId);
            // ExecuteScalar yields the first column of the first row, or null when no row matches;
            // both null and DBNull count as not found.
            Object result = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
