/*
 * Sets the MULTIPLIER and IS_3PHA columns of one ELECTRIC_INDEX_DETAIL row by looking up the
 * previous month's record for the same meter through electric_meter_manager.GetDataWater. The
 * lookup uses the ID in txtPr_Detail_ID, the row's METER_NO, and a year taken from the
 * ELECTRIC_INDEX header's TRAN_DATE. When a record is found, its HE_SO and IS_3PHA values are
 * copied into the row; otherwise the row falls back to a multiplier of 1 and an IS_3PHA of 0.
 */
using System;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Sale;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Data;
using log4net;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmElectric_Meter_Index : FrmBase2
    {
        #region Private utility functions

        /// <summary>
        /// row is an index into ELECTRIC_INDEX_DETAIL, and month only decides whether the January
        /// branch runs.
        /// </summary>
        private void UpdateMultipler(string month, int row)
        {
            // Reads the first ELECTRIC_INDEX row, so that table needs at least one row whose
            // TRAN_DATE holds a DateTime, or the cast throws.
            int year = ((DateTime)ObjectManager.DataSet.Tables["ELECTRIC_INDEX"].Rows[0]["TRAN_DATE"]).Year;
            // Nếu kỳ hợp đồng đang là tháng 1 thì số tháng muốn lấy theo chỉ số của tháng cuối năm trước
            if (month == "1")
            {
                // January looks back to month "12" of the year before the reading's TRAN_DATE, for
                // example 2025 gives "2024".
                if (electric_meter_manager.GetDataWater("12", txtPr_Detail_ID.txtID.EditValue.ToString(),
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["METER_NO"].ToString(),
                    (year - 1).ToString()).Rows.Count > 0)
                {
                    // Each assignment calls GetDataWater again with the same arguments and reads
                    // its first row, here the HE_SO column.
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["MULTIPLIER"] =
                   electric_meter_manager.GetDataWater("12", txtPr_Detail_ID.txtID.EditValue.ToString(),
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["METER_NO"].ToString(),
                    (year - 1).ToString()).Rows[0]["HE_SO"].ToString();

                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["IS_3PHA"] =
                   electric_meter_manager.GetDataWater("12", txtPr_Detail_ID.txtID.EditValue.ToString(),
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["METER_NO"].ToString(),
                    (year - 1).ToString()).Rows[0]["IS_3PHA"].ToString();
                }
                else
                {
                    // No December record exists for that meter, so the row defaults to multiplier
                    // 1 and IS_3PHA 0.
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["MULTIPLIER"] = 1;
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["IS_3PHA"] = 0;
                }
            }
            else
            {
                // Outside January the lookup month is txtMonth's value minus one, taken from the
                // control rather than the month argument, in the same year; for example, 5 gives
                // "4".
                if (electric_meter_manager.GetDataWater((Convert.ToInt16(txtMonth.NumericTextBox.EditValue.ToString()) - 1).ToString(),
                    txtPr_Detail_ID.txtID.EditValue.ToString(),
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["METER_NO"].ToString(),
                    year.ToString()).Rows.Count > 0)
                {
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["MULTIPLIER"] =
                    electric_meter_manager.GetDataWater((Convert.ToInt16(txtMonth.NumericTextBox.EditValue.ToString()) - 1).ToString(),
                    txtPr_Detail_ID.txtID.EditValue.ToString(),
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["METER_NO"].ToString(),
                    year.ToString()).Rows[0]["HE_SO"].ToString();

                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["IS_3PHA"] =
                    electric_meter_manager.GetDataWater((Convert.ToInt16(txtMonth.NumericTextBox.EditValue.ToString()) - 1).ToString(),
                    txtPr_Detail_ID.txtID.EditValue.ToString(),
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["METER_NO"].ToString(),
                    year.ToString()).Rows[0]["IS_3PHA"].ToString();
                }
                else
                {
                    // This is the same fallback as in the January branch, used when no
                    // earlier-month record exists.
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["MULTIPLIER"] = 1;
                    ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[row]["IS_3PHA"] = 0;
                }
            }
        }

        #endregion

    }
}
