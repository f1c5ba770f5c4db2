/*
 * A business object maps the rows of WATERMETER_INDEX_DETAIL, the reading lines of a water meter
 * index record. LoadFields declares the typed columns: meter readings, currency and amounts, and
 * VAT. CheckBusinessRules rejects added or changed rows that have no meter number. AddNew fills a
 * new line with default unit, currency, VAT code and today's exchange rate. Everage combines three
 * readings and a begin/end pair into one figure.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using System.Collections.Generic;
using System.Data.Common;

using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>Business object</summary>
    public class Water_Meter_Index_Detail : ObjectBase
    {
        /// <summary>
        /// The constructor calls LoadFields, so the field list is ready as soon as the object
        /// exists.
        /// </summary>
        public Water_Meter_Index_Detail(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "WATERMETER_INDEX_DETAIL", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on every call rather than extended. PR_KEY is the only field
            // passed true; FR_KEY, also a Guid, links each line to its parent record.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDEX_1", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDEX_2", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDEX_3", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BEGIN_INDEX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_INDEX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "METER_NO", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVERAGE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DAMAGE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USED_INDEX", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_VAT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG_VAT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "METER_ID", DbType.String, false));
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The counter i goes up only for added or modified rows. The error therefore gives a
            // position among changed rows, not the row's index in the table. For example, with one
            // unchanged row followed by an added row that lacks METER_NO, the error reports 0.
            int i = 0;
            foreach (DataRow dr in DataSet.Tables["WATERMETER_INDEX_DETAIL"].Rows)
            {
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    // Convert.ToString turns DBNull into empty text, so a missing database value
                    // fails this check just like an empty one.
                    if (Convert.ToString(dr["METER_NO"]) == "" || Convert.ToString(dr["METER_NO"]) == string.Empty)
                    {
                        // The first failing row throws, so rows after it are not checked.
                        throw new GARRERIAException(null, "MSG_INVALID_METER_NO", TableName, "METER_NO", i);
                    }
                    i++;
                }
            }
        }

        public override DataRow AddNew()
        {
            Water_Meter_IndexManager sm = new Water_Meter_IndexManager(GARRERIAMain, "WAT");

            // The defaults are written after the base row is created. The meter number is the
            // table's row count at this point, and today's VND exchange rate is looked up for
            // every new line.
            DataRow ndr = base.AddNew();

            ndr["UNIT_ID"] = "M3";
            ndr["METER_NO"] = DataTable.Rows.Count;

            ndr["CURRENCY_ID"] = "VND";
            ndr["VAT_TAX_ID"] = "00";
            ndr["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, "VND", DateTime.Today);

            // EndEdit commits the default values to the row before it is returned.
            ndr.EndEdit();

            return ndr;
        }

        public double Everage(double index1, double index2, double index3, double begin_index, double end_index)
        {
            // The mean of the three indexes and the end-minus-begin difference are each rounded by
            // Functions.Round and then added. For example, readings 10, 12 and 14 average to 12;
            // begin 130 and end 150 differ by 20; the result is 32.
            return Functions.Round((index1 + index2 + index3) / 3) + Functions.Round(end_index - begin_index);
        }
    }
}
