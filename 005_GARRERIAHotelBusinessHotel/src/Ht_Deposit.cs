/*
 * Manages deposit rows in HT_DEPOSIT. Each row is tied by PR_KEY_LINK and DEPOSIT_TYPE to a folio
 * or a group booking and is stamped with the POS shift that took it. Instances load rows under the
 * organization filter and fill lookup tables for currency, payment method, room and linkable folio
 * into the same DataSet. AddNew refuses to create a row unless the current user has a shift key,
 * then fills in the currency, rate and shift. The static methods sum saved DEPOSIT_AMOUNT values
 * straight from the database, by folio, by group booking, or by shift with or without a payment
 * method.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Deposit : ObjectBase
    {
        /// <summary>
        /// Loads rows at construction, with the organization filter already on.
        /// </summary>
        public Ht_Deposit(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_DEPOSIT")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true builds the field list without fetching rows.
        /// </summary>
        public Ht_Deposit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_DEPOSIT")
        {
            IsOrganizationFilter = true;
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Uses the given DataSet and performs no load.
        /// </summary>
        public Ht_Deposit(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "HT_DEPOSIT")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            // PR_KEY_LINK holds a folio key or a booking key depending on DEPOSIT_TYPE, as
            // GetAmountFolio and GetAmountGroup show. HT_SHIFT_PR_KEY ties the row to a shift for
            // the per-shift totals.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_LINK", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_TYPE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_AMOUNT_ORIG", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_AMOUNT", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HT_SHIFT_PR_KEY", System.Data.DbType.Guid, false));
        }

        public override void LoadOtherDm()
        {
            // DM_CURRENCY here takes every currency with 1=1, not only the active ones. Each
            // lookup is skipped if a table of that name already exists.
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "1=1");
            // The payment method lookup is limited to the two ids held in the system variables
            // PAYMENT_METHOD_CASH and PAYMENT_METHOD_TRANSFER.
            if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID = '" + GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH").ToString() + "' OR PAYMENT_METHOD_ID = '" + GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_TRANSFER").ToString() + "'");
            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
            // DM_PR_KEY_LINK lists folios whose status is CHECKIN or CHECKOUT, joined to DM_ROOM
            // to pick up the room name. Folios in any other status are left out.
            if (DataSet.Tables.IndexOf("DM_PR_KEY_LINK") < 0)
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_NAME", "1=1", "SELECT HT_FOLIO.PR_KEY,HT_FOLIO.ROOM_ID,DM_ROOM.ROOM_NAME FROM HT_FOLIO INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "' OR HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.CHECKOUT + "'");
        }

        public override void RefreshDm()
        {
            // Reloads all four lookups unconditionally, with the same filters and query as
            // LoadOtherDm.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID = '" + GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH").ToString() + "' OR PAYMENT_METHOD_ID = '" + GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_TRANSFER").ToString() + "'");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_NAME", "1=1", "SELECT HT_FOLIO.PR_KEY,HT_FOLIO.ROOM_ID,DM_ROOM.ROOM_NAME FROM HT_FOLIO INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "' OR HT_FOLIO.STATUS = '" + HotelEnum.FolioStatus.CHECKOUT + "'");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_DEPOSIT;
        }

        public override DataRow AddNew()
        {
            // Every deposit must carry a shift, so an empty POSShiftKey stops the add with
            // MSG_INVALID_SHIFT_KEY before any row is created.
            if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            DataRow newRow = base.AddNew();
            // Sets the main currency with its exchange rate for today as the row's starting
            // values.
            newRow["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            newRow["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, GARRERIAMain.MainCurrency, System.DateTime.Today);
            newRow["HT_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;
            // EndEdit closes the edit on the new row once the defaults are written, and the row is
            // then returned to the caller.
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// Totals DEPOSIT_AMOUNT for Foio-type deposits linked to one folio key. SUM over no
        /// matching rows gives NULL, which arrives as DBNull and maps to 0. For example, deposits
        /// of 100 and 250 on the folio return 350. The match uses only the link key and the type.
        /// </summary>
        public static decimal GetAmountFolio(GARRERIAMain ftsmain, object pr_key_folio)
        {
            string sql = "select sum(DEPOSIT_AMOUNT) as DEPOSIT_AMOUNT from HT_DEPOSIT where DEPOSIT_TYPE = '" + HotelEnum.DepositType.Foio.ToString() + "' and PR_KEY_LINK = " + ftsmain.BuildParameterName("PR_KEY_LINK");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY_LINK", System.Data.DbType.Guid, pr_key_folio);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            if (val != null && val != DBNull.Value)
                return Convert.ToDecimal(val);
            else
                return 0;
        }

        /// <summary>
        /// Works like GetAmountFolio for Group-type deposits, where PR_KEY_LINK holds a booking
        /// key. With no matches it returns 0.
        /// </summary>
        public static decimal GetAmountGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string sql = "select sum(DEPOSIT_AMOUNT) as DEPOSIT_AMOUNT from HT_DEPOSIT where DEPOSIT_TYPE = '" + HotelEnum.DepositType.Group.ToString() + "' and PR_KEY_LINK = " + ftsmain.BuildParameterName("PR_KEY_LINK");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY_LINK", System.Data.DbType.Guid, pr_key_booking);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            if (val != null && val != DBNull.Value)
                return Convert.ToDecimal(val);
            else
                return 0;
        }

        /// <summary>
        /// Totals the deposits taken in one shift with one payment method, such as the cash id from
        /// PAYMENT_METHOD_CASH. It returns 0 if the shift has no deposit in that method.
        /// </summary>
        public static decimal GetDepositAmount(GARRERIAMain ftsmain, object shiftkey, string paymentmethodid)
        {
            string sql = "SELECT SUM(DEPOSIT_AMOUNT) AS DEPOSIT_AMOUNT FROM HT_DEPOSIT WHERE HT_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY") + " AND PAYMENT_METHOD_ID = " + ftsmain.BuildParameterName("PAYMENT_METHOD_ID");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "HT_SHIFT_PR_KEY", System.Data.DbType.Guid, shiftkey);
            ftsmain.DbMain.AddInParameter(cmd, "PAYMENT_METHOD_ID", System.Data.DbType.String, paymentmethodid);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            if (val != null && val != DBNull.Value)
                return (decimal)(val);
            else
                return 0;
        }

        /// <summary>
        /// Totals every deposit of the shift regardless of payment method or deposit type. For
        /// example, 200 in cash plus 300 by transfer in the shift gives 500, and a shift with no
        /// deposits gives 0.
        /// </summary>
        public static decimal GetDepositAmount(GARRERIAMain ftsmain, object shiftkey)
        {
            string sql = "SELECT SUM(DEPOSIT_AMOUNT) AS DEPOSIT_AMOUNT FROM HT_DEPOSIT WHERE HT_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "HT_SHIFT_PR_KEY", System.Data.DbType.Guid, shiftkey);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            if (val != null && val != DBNull.Value)
                return (decimal)(val);
            else
                return 0;
        }
    }
}
