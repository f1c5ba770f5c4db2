using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Exchange rates of the currencies (DM_EXCHANGE_RATE): the rate of CURRENCY_ID to the home
    /// currency from VALID_DATE on.
    /// </summary>
    public class Dm_Exchange_Rate : ObjectBase
    {
        public Dm_Exchange_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_EXCHANGE_RATE")
        {
            LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.DateTime, true));
        }

        /// <summary>
        /// The rate of currencyid valid on date: the one with the latest VALID_DATE not after it;
        /// 1 when the currency has none.
        /// </summary>
        public static decimal GetExchangeRate(GARRERIAMain ftsmain, string currencyid, DateTime date)
        {
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT EXCHANGE_RATE FROM DM_EXCHANGE_RATE WHERE CURRENCY_ID = "
                + ftsmain.BuildParameterName("CURRENCY_ID") + " AND VALID_DATE <= " + ftsmain.BuildParameterName("VALID_DATE")
                + " ORDER BY VALID_DATE DESC");
            ftsmain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            ftsmain.DbMain.AddInParameter(cmd, "VALID_DATE", DbType.DateTime, date);
            DataTable table = ftsmain.DbMain.LoadDataTable(cmd, "DM_EXCHANGE_RATE");
            if (table.Rows.Count == 0 || table.Rows[0]["EXCHANGE_RATE"] == DBNull.Value)
                return 1;
            return Convert.ToDecimal(table.Rows[0]["EXCHANGE_RATE"]);
        }

        /// <summary>
        /// How many units of tocurrencyid one unit of fromcurrencyid is worth on date.
        /// </summary>
        public static decimal GetExchangeRateConversion(GARRERIAMain ftsmain, string fromcurrencyid, string tocurrencyid, DateTime date)
        {
            if (fromcurrencyid == tocurrencyid)
                return 1;
            decimal to = GetExchangeRate(ftsmain, tocurrencyid, date);
            return to == 0 ? 0 : GetExchangeRate(ftsmain, fromcurrencyid, date) / to;
        }
    }

    /// <summary>
    /// The second (extra) rate of the books (DM_EXCHANGE_RATE_EXTRA), from VALID_DATE on.
    /// </summary>
    public class Dm_Exchange_Rate_Extra : ObjectBase
    {
        public Dm_Exchange_Rate_Extra(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_EXCHANGE_RATE_EXTRA")
        {
            LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, true));
        }

        /// <summary>
        /// The extra rate valid on date (latest VALID_DATE not after it); 1 when there is none.
        /// </summary>
        public static decimal GetExchangeRateExtra(GARRERIAMain ftsmain, DateTime date)
        {
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT EXCHANGE_RATE_EXTRA FROM DM_EXCHANGE_RATE_EXTRA WHERE VALID_DATE <= "
                + ftsmain.BuildParameterName("VALID_DATE") + " ORDER BY VALID_DATE DESC");
            ftsmain.DbMain.AddInParameter(cmd, "VALID_DATE", DbType.DateTime, date);
            DataTable table = ftsmain.DbMain.LoadDataTable(cmd, "DM_EXCHANGE_RATE_EXTRA");
            if (table.Rows.Count == 0 || table.Rows[0]["EXCHANGE_RATE_EXTRA"] == DBNull.Value)
                return 1;
            return Convert.ToDecimal(table.Rows[0]["EXCHANGE_RATE_EXTRA"]);
        }
    }
}
