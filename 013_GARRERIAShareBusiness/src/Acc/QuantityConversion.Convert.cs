using System;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public partial class QuantityConversion
    {
        /// <summary>
        /// The quantity in tounit of quantity in unit, rounded to QUANTITY_DECIMAL_DIGIT. A row of
        /// Quantity_Conversion says one MAIN_UNIT_ID is CONVERSION_RATE EXTRA_UNIT_ID; it is used
        /// either way round. Without a row (or with the same unit) the quantity is unchanged.
        /// </summary>
        public decimal ConvertQuantity(decimal quantity, string unit, string tounit)
        {
            if (string.IsNullOrEmpty(tounit) || unit == tounit)
                return quantity;
            DataTable table = mDataSet.Tables[mTableName];
            foreach (DataRow row in table.Rows)
            {
                if (row["CONVERSION_RATE"] == DBNull.Value)
                    continue;
                decimal rate = Convert.ToDecimal(row["CONVERSION_RATE"]);
                if (row["MAIN_UNIT_ID"].ToString() == unit && row["EXTRA_UNIT_ID"].ToString() == tounit)
                    return Math.Round(quantity * rate, mQuantityDecimalDigit);
                if (rate != 0 && row["MAIN_UNIT_ID"].ToString() == tounit && row["EXTRA_UNIT_ID"].ToString() == unit)
                    return Math.Round(quantity / rate, mQuantityDecimalDigit);
            }
            return quantity;
        }

        /// <summary>
        /// The quantity in unit of quantity in tounit.
        /// </summary>
        public decimal ConvertQuantityReverse(decimal quantity, string unit, string tounit)
        {
            return ConvertQuantity(quantity, tounit, unit);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && mDataSet != null)
                mDataSet.Dispose();
        }
    }
}
