/*
 * Wraps the HT_FOLIO_PRICE table, where each row holds a PRICE for one DATE and is tied to either
 * a folio (PR_KEY_HT_FOLIO) or a booking detail (PR_KEY_BOOKING_DETAIL). The constructors fill the
 * shared DataTable from the database, either through the base loading or restricted to an
 * inclusive date range, and each ends with LoadFields to register column metadata. GetPrice then
 * looks up a day's stored price in the loaded rows and falls back to a unit price supplied by the
 * caller.
 */
namespace GARRERIA.HotelBusiness.Hotel
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.Hotel;
    using System;
    using System.Data;
    using System.Data.Common;

    public class HT_Folio_Price : ObjectBase
    {
        /// <summary>
        /// Loads rows through the base LoadData with the organization filter switched on, then
        /// registers field metadata.
        /// </summary>
        public HT_Folio_Price(GARRERIAMain ftsmain) : base(ftsmain, "HT_FOLIO_PRICE")
        {
            base.IsOrganizationFilter = true;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips the database read, which leaves an empty table that still has
        /// its field metadata.
        /// </summary>
        public HT_Folio_Price(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HT_FOLIO_PRICE")
        {
            base.IsOrganizationFilter = true;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that is already filled, without querying the database.
        /// </summary>
        public HT_Folio_Price(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "HT_FOLIO_PRICE", true)
        {
            base.IsOrganizationFilter = true;
            this.LoadFields();
        }

        /// <summary>
        /// Loads only price rows whose DATE lies between daystart and dayend, with both ends
        /// inclusive. The bounds are passed as DbType.DateTime parameters rather than spliced into
        /// the SQL.
        /// </summary>
        public HT_Folio_Price(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend) : base(ftsmain, "HT_FOLIO_PRICE")
        {
            base.IsOrganizationFilter = true;
            string sql = "select * from " + base.TableNameOrig;
            // A non-empty FieldList narrows the selected columns; otherwise every column is read.
            if (base.FieldList.Length > 0)
            {
                sql = "select " + base.FieldList + " from " + base.TableNameOrig;
            }
            // Any base Condittion is ANDed ahead of the date range and the organization clause.
            if (base.Condittion.Length > 0)
            {
                if (base.IsOrganizationFilter)
                {
                    sql = sql + " where " + base.Condittion + " AND DATE >= " + base.GARRERIAMain.BuildParameterName("DAY_START") + " AND DATE <= " + base.GARRERIAMain.BuildParameterName("DAY_END") + " AND " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + base.Condittion + " AND DATE >= " + base.GARRERIAMain.BuildParameterName("DAY_START") + " AND DATE <= " + base.GARRERIAMain.BuildParameterName("DAY_END") + " AND " + base.GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else if (base.IsOrganizationFilter)
            {
                sql = sql + " where DATE >= " + base.GARRERIAMain.BuildParameterName("DAY_START") + " AND DATE <= " + base.GARRERIAMain.BuildParameterName("DAY_END") + " AND " + this.GetOrganizationFilter();
            }
            else
            {
                sql = sql + " where DATE >= " + base.GARRERIAMain.BuildParameterName("DAY_START") + " AND DATE <= " + base.GARRERIAMain.BuildParameterName("DAY_END") + " AND " + base.GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
            }
            // Ordering by IdField gives the loaded rows a fixed order.
            if (base.IdField.Length > 0)
            {
                sql = sql + " order by " + base.IdField;
            }
            // Clearing first stops a reload from appending duplicate rows into the same DataTable.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, daystart);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, dayend);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            this.LoadOtherDm();
            this.LoadFields();
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Returns the stored price for key on date; from decides whether key is matched against
        /// PR_KEY_HT_FOLIO or PR_KEY_BOOKING_DETAIL. Only rows already in the DataTable are
        /// searched, not the database.
        /// </summary>
        public decimal GetPrice(object key, DateTime date, HotelEnum.HtFolioPriceFrom from, object unitprice)
        {
            if (from == HotelEnum.HtFolioPriceFrom.HtFolio)
            {
                // The key is compared as a string, and the date goes through
                // Functions.ParseDateFilter to fit DataView filter syntax; when several rows
                // match, the first is used.
                DataView dv = new DataView(base.DataTable, "PR_KEY_HT_FOLIO ='" + key.ToString() + "' and DATE = " + Functions.ParseDateFilter(date), "DATE ASC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    return (decimal) dv[0]["PRICE"];
                }
            }
            else
            {
                DataView dv = new DataView(base.DataTable, "PR_KEY_BOOKING_DETAIL ='" + key.ToString() + "' and DATE =" + Functions.ParseDateFilter(date), "DATE ASC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    return (decimal) dv[0]["PRICE"];
                }
            }
            // When no row exists for that day, the caller's unitprice is returned, so it must hold
            // a boxed decimal, because an unboxing cast accepts no other type. For example,
            // unitprice 150m with no matching row yields 150.
            return (decimal) unitprice;
        }

        /// <summary>
        /// Field order and types here describe the table's columns: GUID keys, the DATE, a decimal
        /// PRICE and the organization.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY_HT_FOLIO", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY_BOOKING_DETAIL", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRICE", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.HT_RATE;
        }
    }
}
