/*
 * Describes one meter row of an electricity reading, stored in ELECTRIC_INDEX_DETAIL, which
 * belongs to a header row through FR_KEY. LoadFields declares the columns, and AddNew fills a new
 * row with a default unit, meter number, currency, tax code and the exchange rate for today.
 * CheckBusinessRules rejects added or changed rows that have no meter number. Everage combines
 * three readings with a begin/end difference to give a usage figure.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public class Electric_Index_Detail : ObjectBase
    {
        public Electric_Index_Detail(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "ELECTRIC_INDEX_DETAIL", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();

            #region Fields

            // PR_KEY is the only field passed true in the fourth argument; FR_KEY is the field
            // that links the row to its header.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDEX_1", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDEX_2", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDEX_3", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BEGIN_INDEX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_INDEX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "METER_NO", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EVERAGE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DAMAGE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_3PHA", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USED_INDEX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MULTIPLIER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESULT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_VAT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG_VAT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "METER_ID", DbType.String, false));

            #endregion
        }

        /// <summary>
        /// Base rules run first. Only added or modified rows are checked, and the first one with an
        /// empty METER_NO stops the check with an exception. Convert.ToString turns a DBNull into
        /// an empty string, so a missing value also fails.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int index = 0;
            foreach (DataRow row in base.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    if (Convert.ToString(row["METER_NO"]) == "" || Convert.ToString(row["METER_NO"]) == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_METER_NO", this.TableName, "METER_NO", index);
                    }

                    // index counts only the added or modified rows that passed, so the number
                    // reported is the failing row's position among those rows, not within the
                    // whole table.
                    index++;
                }
            }
        }

        public override DataRow AddNew()
        {
            Electric_IndexManager Electric_IndexManager = new Electric_IndexManager(base.GARRERIAMain, "ELEC");

            DataRow row = base.AddNew();
            row["UNIT_ID"] = "KWH";
            // The meter number is set to the table's current row count, so when the table already
            // holds three rows the new row is numbered 3.
            row["METER_NO"] = base.DataTable.Rows.Count;
            row["MULTIPLIER"] = 1;
            row["CURRENCY_ID"] = "VND";
            row["VAT_TAX_ID"] = "00";
            // The rate is looked up for today's date, not for the transaction date.
            row["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, "VND", DateTime.Today);
            // EndEdit commits the default values to the row before it is returned.
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Usage is computed as the rounded average of the three readings plus the rounded
        /// difference end_index minus begin_index. With readings 10, 20 and 30, begin 100 and end
        /// 150, and rounding keeping these whole values, that gives 20 + 50 = 70. Only when heso is
        /// exactly "60" is the result multiplied by 60, giving 4200. Any other heso, including
        /// null, returns 70 unscaled.
        /// </summary>
        public double Everage(double index1, double index2, double index3, double begin_index, double end_index, string heso)
        {
            if (heso == "60")
            {
                return (Functions.Round((index1 + index2 + index3) / 3) + Functions.Round(end_index - begin_index)) * Convert.ToDouble(heso);
            }
            else
            {
                return Functions.Round((index1 + index2 + index3) / 3) + Functions.Round(end_index - begin_index);
            }
        }
    }
}
