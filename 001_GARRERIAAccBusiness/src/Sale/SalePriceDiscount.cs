/*
 * Looks up an approved, active base unit price for an item, valid on a given date, from
 * SALE_BASE_PRICE headers joined to their detail rows, trying less and less specific filters until
 * one returns a row. Every lookup goes through GetSaleBasePrice. It picks the TRAN_ID from the
 * issue/receive direction and the one-off flag fixed at construction, clears and refills one
 * shared DataTable in mDataSet, and returns it sorted newest DAY_START first. When the
 * SALE_PRICE_BY_ORGANIZATION system variable is true, each step prefers a row of the target
 * organization, then rows of the organizations returned by
 * Dm_Organization.GetParentOrganizationList. When it is false, the first row of a step wins. A
 * lookup that finds nothing returns a zero price, which cannot be mistaken for a stored price
 * because zero prices are filtered out in SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>
    /// An instance is tied to one direction and one one-off setting for its whole life, because
    /// both are read on every query but set only in the constructors.
    /// </summary>
    public class SalePriceDiscount
    {
        #region Variables

        /// <summary>
        /// Supplies the database access, the system variables and the current user's organization
        /// that every lookup reads.
        /// </summary>
        private GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// Holds the single SALE_BASE_PRICE_VIEW table that every query reuses. Each
        /// GetSaleBasePrice call empties and refills it, so a DataTable returned earlier changes
        /// under any code that still holds it.
        /// </summary>
        private DataSet mDataSet;
        private bool mNodanhmuc;
        /// <summary>
        /// Compared with IssueReceive.ISSUE to choose the sale price list. Any other value selects
        /// one of the purchase price lists.
        /// </summary>
        private string mIssueReceive;
        /// <summary>
        /// Read only when mIssueReceive is not ISSUE. It stays false unless the four-argument
        /// constructor sets it.
        /// </summary>
        private bool mOneOffPrice;

        #endregion

        #region Contructors

        /// <summary>
        /// Leaves mOneOffPrice at false, so non-issue lookups from this instance use
        /// TranIDType.PurchaseBasePrice.
        /// </summary>
        public SalePriceDiscount(GARRERIAMain ftsmain, string issueReceive, bool nodanhmuc)
        {
            mGARRERIAMain = ftsmain;
            mDataSet = new DataSet();
            mNodanhmuc = nodanhmuc;
            mIssueReceive = issueReceive;
            LoadData();
        }

        /// <summary>
        /// Sets mOneOffPrice before LoadData runs, so the flag is in place before any query.
        /// </summary>
        public SalePriceDiscount(GARRERIAMain ftsmain, string issueReceive, bool nodanhmuc, bool oneoffprice)
        {
            mGARRERIAMain = ftsmain;
            mOneOffPrice = oneoffprice;
            mDataSet = new DataSet();
            mNodanhmuc = nodanhmuc;
            mIssueReceive = issueReceive;
            LoadData();
        }

        #endregion

        #region Private Methods

        private void LoadData()
        {
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside the quoted SQL literal it is spliced
        /// into; for example A'B becomes A''B. A null stays null, and concatenating null into a
        /// string adds nothing, so a null ID ends up as '' in the SQL and matches only rows whose
        /// column is empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs one query for the caller's WHERE fragment and returns the shared table. The caller
        /// must read what it needs from it before the next call, because the next call clears it.
        /// </summary>
        private DataTable GetSaleBasePrice(string condition)
        {
            // Loading into a table that already exists adds rows, so without this Clear the rows
            // of the previous step would stay mixed with the new ones. On the first call the table
            // does not exist yet and LoadDataSet creates it.
            if (mDataSet.Tables["SALE_BASE_PRICE_VIEW"] != null)
            {
                mDataSet.Tables["SALE_BASE_PRICE_VIEW"].Clear();
            }
            // TRAN_ID choice: an ISSUE instance reads TranIDType.SaleBasePrice. A non-issue
            // instance with mOneOffPrice true reads OneOffPurchaseBasePrice. Any other instance
            // reads PurchaseBasePrice.
            if (mIssueReceive == IssueReceive.ISSUE)
            {
                // Only headers with STATUS 'APPROVAL' and rows whose ACTIVE and DETAIL_ACTIVE are
                // both 1 qualify. Every PRICE_LEVEL_ID in the fragment is rewritten to the detail
                // table's column so it does not bind to the header's own PRICE_LEVEL_ID. ORDER BY
                // DAY_START DESC makes row 0 the price period that started most recently.
                string sql = "select ORGANIZATION_ID,UNIT_PRICE_ORIG,PR_DETAIL_ID from SALE_BASE_PRICE INNER JOIN SALE_BASE_PRICE_DETAIL ON SALE_BASE_PRICE.PR_KEY=SALE_BASE_PRICE_DETAIL.FR_KEY "
                                              + "AND TRAN_ID='" + TranIDType.SaleBasePrice + "' AND STATUS = 'APPROVAL' AND DETAIL_ACTIVE=1 AND ACTIVE=1 AND (" + condition.Replace("PRICE_LEVEL_ID", "SALE_BASE_PRICE_DETAIL.PRICE_LEVEL_ID") + ") ORDER BY DAY_START DESC";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql), mDataSet, "SALE_BASE_PRICE_VIEW");
            }
            else
            {

                // A one-off purchase list is used only for non-issue instances built with
                // oneoffprice true.
                if (mOneOffPrice)
                {
                    string sql = "select ORGANIZATION_ID,UNIT_PRICE_ORIG,PR_DETAIL_ID from SALE_BASE_PRICE INNER JOIN SALE_BASE_PRICE_DETAIL ON SALE_BASE_PRICE.PR_KEY=SALE_BASE_PRICE_DETAIL.FR_KEY "
                                              + "AND TRAN_ID='" + TranIDType.OneOffPurchaseBasePrice + "' AND STATUS = 'APPROVAL' AND DETAIL_ACTIVE=1 AND ACTIVE=1 AND (" + condition.Replace("PRICE_LEVEL_ID", "SALE_BASE_PRICE_DETAIL.PRICE_LEVEL_ID") + ") ORDER BY DAY_START DESC";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql), mDataSet, "SALE_BASE_PRICE_VIEW");
                }
                else
                {
                    string sql = "select ORGANIZATION_ID,UNIT_PRICE_ORIG,PR_DETAIL_ID from SALE_BASE_PRICE INNER JOIN SALE_BASE_PRICE_DETAIL ON SALE_BASE_PRICE.PR_KEY=SALE_BASE_PRICE_DETAIL.FR_KEY "
                                              + "AND TRAN_ID='" + TranIDType.PurchaseBasePrice + "' AND STATUS = 'APPROVAL' AND DETAIL_ACTIVE=1 AND ACTIVE=1 AND (" + condition.Replace("PRICE_LEVEL_ID", "SALE_BASE_PRICE_DETAIL.PRICE_LEVEL_ID") + ") ORDER BY DAY_START DESC";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql), mDataSet, "SALE_BASE_PRICE_VIEW");
                }
            }
            // The same DataTable object is returned on every call, holding only this query's rows.
            return mDataSet.Tables["SALE_BASE_PRICE_VIEW"];
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Resolves the price for the logged-in user's organization in four steps. The first step
        /// needs PR_DETAIL_ID, PRICE_LEVEL_ID and UNIT_ID all to match. The second drops the unit.
        /// The third needs an empty PR_DETAIL_ID with the given unit. The fourth needs an empty
        /// PR_DETAIL_ID and an empty UNIT_ID. Each step also needs the currency and item to match,
        /// and date to fall between DAY_START and DAY_END with both ends inclusive.
        /// </summary>
        public decimal GetSalePrice(DataTable dmorganization, string prdetailid, string itemid, string unitid, string pricelevelid, string currencyid, DateTime date)
        {
            decimal price;
            DataTable dt;
            // The five IDs are escaped once up front because every step splices them directly into
            // its SQL text. The date goes through Functions.ParseDate instead.
            prdetailid = EscapeSql(prdetailid);
            itemid = EscapeSql(itemid);
            unitid = EscapeSql(unitid);
            pricelevelid = EscapeSql(pricelevelid);
            currencyid = EscapeSql(currencyid);
            // lay gia ban cho theo don hang,
            if (((bool)mGARRERIAMain.SystemVars.GetSystemVar("SALE_PRICE_BY_ORGANIZATION")))
            {
                // In organization mode, each step first looks for a row of the user's own
                // organization. Only after that does it check the organizations in this list,
                // taken in the order the list returns them.
                List<string> organizations = Dm_Organization.GetParentOrganizationList(dmorganization, mGARRERIAMain.UserInfo.OrganizationID);

                //chon giá cho đơn nhập xuất cuối cùng
                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"' and UNIT_ID='" + unitid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                // Rows come newest DAY_START first, so the first match is that organization's most
                // recently started price. Example: rows (B, started March, 12), (A, started
                // February, 10), (B, started January, 11). A user in B gets 12. A user in C whose
                // list is [A] finds no own row, and the list pass returns 10.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                    {
                        // The cast never meets DBNull here, because UNIT_PRICE_ORIG <> 0 in SQL
                        // also excludes NULL prices.
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                // The outer loop runs over organizations, so an earlier list entry beats a later
                // one even when the later entry's row is newer.
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }
                // The second step drops UNIT_ID, so any unit under the same PR_DETAIL_ID and level
                // qualifies.
                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }

                // The third step moves to prices not tied to a detail ID (PR_DETAIL_ID empty) but
                // still for the requested unit and level.
                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"' and PR_DETAIL_ID = ''
							AND  DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }
                // The last step takes the generic price, with both PR_DETAIL_ID and UNIT_ID empty.
                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='' AND PR_DETAIL_ID=''
							AND PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }
                // Reached when no step had a row for the user's organization or any listed
                // organization. Rows that belong to other organizations are ignored even if they
                // exist.
                return 0;
            }
            else
            {
                // Without organization pricing, the same four steps run, but each takes row 0, the
                // newest DAY_START of any organization.
                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"' and UNIT_ID='" + unitid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                        return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                        return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and PR_DETAIL_ID='' AND CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"'
							AND  DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                        return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and PR_DETAIL_ID='' AND CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID=''
							AND PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                        return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                // A zero result means not found, because no query can return a stored zero price.
                return 0;
            }
        }

        /// <summary>
        /// Uses the same four steps and the same organization fallback as the overload above, but
        /// for the organizationid passed in rather than the logged-in user's organization.
        /// </summary>
        public decimal GetSalePrice(DataTable dmorganization, string organizationid, string prdetailid, string itemid, string unitid, string pricelevelid, string currencyid, DateTime date)
        {
            decimal price;
            DataTable dt;
            prdetailid = EscapeSql(prdetailid);
            itemid = EscapeSql(itemid);
            unitid = EscapeSql(unitid);
            pricelevelid = EscapeSql(pricelevelid);
            currencyid = EscapeSql(currencyid);
            // lay gia ban cho theo don hang,
            if (((bool)mGARRERIAMain.SystemVars.GetSystemVar("SALE_PRICE_BY_ORGANIZATION")))
            {
                // The explicit organizationid also seeds the parent list, so the whole lookup is
                // independent of UserInfo.
                List<string> organizations = Dm_Organization.GetParentOrganizationList(dmorganization, organizationid);

                // chon gia cho don giao dich gan nhat truoc
                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"' and UNIT_ID='" + unitid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    // This own-organization pass compares against the parameter, not UserInfo.
                    if (dr["ORGANIZATION_ID"].ToString() == organizationid)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }
                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == organizationid)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }

                // Here the empty PR_DETAIL_ID test comes after the currency, but the filter is the
                // same as the other overload's third step.
                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and PR_DETAIL_ID='' AND ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"'
							AND  DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == organizationid)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }
                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and PR_DETAIL_ID='' AND UNIT_ID='' AND ITEM_ID='" + itemid + @"'
							AND PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == organizationid)
                    {
                        price = (decimal)dr["UNIT_PRICE_ORIG"];
                        return price;
                    }
                }
                foreach (string organid in organizations)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == organid)
                        {
                            price = (decimal)dr["UNIT_PRICE_ORIG"];
                            return price;
                        }
                    }
                }
                // As in the other overload, rows of organizations outside the caller and its list
                // never count.
                return 0;
            }
            else
            {
                // Row 0 is the newest-starting price across all organizations, since no
                // organization filter applies in this branch.
                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"' and UNIT_ID='" + unitid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                    return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                dt = GetSaleBasePrice(@"PR_DETAIL_ID='" + prdetailid + @"' AND UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
							and PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                    return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and PR_DETAIL_ID='' AND ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"'
							AND  DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                    return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and PR_DETAIL_ID='' AND UNIT_ID='' AND ITEM_ID='" + itemid + @"'
							AND PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                if (dt.Rows.Count > 0)
                    return (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"];

                return 0;
                
            }
        }

        /// <summary>
        /// 0: prdetail id ; 1:unit price original
        /// </summary>
        /// <param name="dmorganization"></param>
        /// <param name="itemid"></param>
        /// <param name="unitid"></param>
        /// <param name="pricelevelid"></param>
        /// <param name="currencyid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public object[] GetPOPrice(DataTable dmorganization, string itemid, string unitid, string pricelevelid, string currencyid, DateTime date)
        {
            // There is no PR_DETAIL_ID input: the match uses item, unit, level and currency, and
            // the matched row's PR_DETAIL_ID is handed back with its price. price is never
            // changed, so a miss returns string.Empty with a decimal zero.
            decimal price = 0;
            DataTable dt;
            itemid = EscapeSql(itemid);
            unitid = EscapeSql(unitid);
            pricelevelid = EscapeSql(pricelevelid);
            currencyid = EscapeSql(currencyid);
            if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("SALE_PRICE_BY_ORGANIZATION"))
            {
                List<string> organizations = Dm_Organization.GetParentOrganizationList(dmorganization, mGARRERIAMain.UserInfo.OrganizationID);

                // An empty price level drops the PRICE_LEVEL_ID filter entirely, so prices of any
                // level qualify. A null pricelevelid does not equal string.Empty, so it takes this
                // branch and is compared as PRICE_LEVEL_ID=''.
                if (pricelevelid != string.Empty)
                {
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"'
                                and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                        {
                            // PR_DETAIL_ID is returned boxed as read, so it is DBNull.Value rather
                            // than a string when the column is NULL.
                            return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                        }
                    }
                    foreach (string organid in organizations)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["ORGANIZATION_ID"].ToString() == organid)
                            {
                                return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                            }
                        }
                    }
                    // The fallback keeps the level but requires UNIT_ID empty, meaning a price not
                    // tied to any unit.
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"' AND UNIT_ID=''
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                        {
                            return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                        }
                    }
                    foreach (string organid in organizations)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["ORGANIZATION_ID"].ToString() == organid)
                            {
                                return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                            }
                        }
                    }

                    return new object[] { string.Empty, price };
                }
                else
                {
                    // With no level filter, the newest matching row for the item, unit and
                    // currency wins whatever its price level.
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' 
                                 and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                        {
                            return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                        }
                    }
                    foreach (string organid in organizations)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["ORGANIZATION_ID"].ToString() == organid)
                            {
                                return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                            }
                        }
                    }
                    // The fallback again requires UNIT_ID empty, still across all price levels.
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' AND UNIT_ID=''  
                            and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["ORGANIZATION_ID"].ToString() == mGARRERIAMain.UserInfo.OrganizationID)
                        {
                            return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                        }
                    }
                    foreach (string organid in organizations)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["ORGANIZATION_ID"].ToString() == organid)
                            {
                                return new object[] { dr["PR_DETAIL_ID"], (decimal)dr["UNIT_PRICE_ORIG"] };
                            }
                        }
                    }

                    return new object[] { string.Empty, price };
                }
            }
            else
            {
                if (pricelevelid != string.Empty)
                {
                    // In this branch, row 0 is taken regardless of organization.
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"'
                                and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    if (dt.Rows.Count > 0)
                        return new object[] { dt.Rows[0]["PR_DETAIL_ID"], (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"] };

                    // This fallback leaves out the UNIT_ID condition altogether, so any unit
                    // qualifies. The organization branch instead requires UNIT_ID=''.
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and PRICE_LEVEL_ID='" + pricelevelid + @"'
							and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    if (dt.Rows.Count > 0)
                        return new object[] { dt.Rows[0]["PR_DETAIL_ID"], (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"] };

                    return new object[] { string.Empty, price };
                }
                else
                {
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"' and UNIT_ID='" + unitid + @"'
                             and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    if (dt.Rows.Count > 0)
                        return new object[] { dt.Rows[0]["PR_DETAIL_ID"], (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"] };

                    // The broadest lookup: any unit and any price level for the item and currency.
                    dt = GetSaleBasePrice(@"UNIT_PRICE_ORIG <> 0 and CURRENCY_ID='" + currencyid + @"' and ITEM_ID='" + itemid + @"'
                             and DAY_START <= " + Functions.ParseDate(date) + " and DAY_END >= " + Functions.ParseDate(date));
                    if (dt.Rows.Count > 0)
                        return new object[] { dt.Rows[0]["PR_DETAIL_ID"], (decimal)dt.Rows[0]["UNIT_PRICE_ORIG"] };

                    return new object[] { string.Empty, price };
                }

            }
        }

        /// <summary>
        /// 0: prdetailid; 1: discountofrate; 2: formula to discountofrate(01: so luong, 02: tong so luong); 3: diemdiscount
        /// </summary>
        /// <param name="prdetailid"></param>
        /// <param name="itemid"></param>
        /// <param name="currencyid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public object[] GetSaleDiscount(string prdetailid, string itemid,
       string currencyid, DateTime date)
        {
            return new object[] { 0, 0, string.Empty, 0 };
        }

        #endregion
    }
}
