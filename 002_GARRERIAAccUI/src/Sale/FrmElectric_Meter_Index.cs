/*
 * Handles the grid of monthly electric meter readings on this form. When a cell in the
 * ELECTRIC_INDEX_DETAIL grid is validated, the edited value is written into its row, and the
 * dependent columns are recomputed in a chain: index readings give EVERAGE, BEGIN_INDEX and
 * END_INDEX give USED_INDEX, USED_INDEX times MULTIPLIER gives RESULT, and RESULT with UNIT_PRICE
 * and the exchange rates gives the amount and VAT columns. CaculateGrid holds the per-row money
 * math, CalculateBottom is called after it, and CalculateTotalUsed sums RESULT into the total-used
 * box. All methods share header row 0 of ELECTRIC_INDEX, whose TRAN_DATE supplies the year and
 * whose MONTH the duplicate check compares against. Leaving the month box checks for a duplicate
 * record, then reloads each meter's multiplier and IS_3PHA from the previous month; saving repeats
 * the check and then recomputes every row.
 */
using System;
using System.Data;


using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmElectric_Meter_Index : FrmBase2
    {
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridColumn oColumn = gridview.FocusedColumn;
                // The grid's focused row handle is used directly as the index into the
                // ELECTRIC_INDEX_DETAIL rows, so the grid's row order must match the table's row
                // order.
                int nRowIndex = gridview.FocusedRowHandle;
                // The edited value is committed, and pending edits on the binding and on the
                // manager are ended, before the switch. The calculations below then read the new
                // value rather than the one held before the edit.
                this.Grid.SetValue(nRowIndex, oColumn.FieldName, e.Value);
                BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                electric_meter_manager.EndEdit();
                int dem;
                // Field names are compared in upper case, so the case of the column's FieldName
                // does not matter. A column with no case here skips straight to the total-used
                // step.
                switch (oColumn.FieldName.ToUpper())
                {
                    case "METER_NO":
                        {
                            // Looks up this meter's history for the chosen unit and month. The
                            // year comes from the reading's TRAN_DATE. When nothing comes back,
                            // the row keeps the indexes it already has.
                            string year = ((DateTime)ObjectManager.DataSet.Tables["ELECTRIC_INDEX"].Rows[0]["TRAN_DATE"]).Year.ToString();
                            // The month is passed as the month box's text exactly as it stands.
                            // Each assignment below runs the same query again with the same four
                            // arguments.
                            if (electric_meter_manager.GetDataWater(txtMonth.NumericTextBox.EditValue.ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["METER_NO"].ToString(), year).Rows.Count > 0)
                            {
                                // The first returned row shifts the history by one place. Its
                                // EVERAGE becomes both INDEX_1 and BEGIN_INDEX, its INDEX_1
                                // becomes INDEX_2, and its INDEX_2 becomes INDEX_3. EVERAGE,
                                // USED_INDEX and RESULT are not recomputed here; that happens only
                                // when one of those cells is edited.
                                ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"] = Convert.ToDouble(electric_meter_manager.GetDataWater(txtMonth.NumericTextBox.EditValue.ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["METER_NO"].ToString(), year).Rows[0]["EVERAGE"].ToString());
                                ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"] = Convert.ToDouble(electric_meter_manager.GetDataWater(txtMonth.NumericTextBox.EditValue.ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["METER_NO"].ToString(), year).Rows[0]["INDEX_1"].ToString());
                                ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"] = Convert.ToDouble(electric_meter_manager.GetDataWater(txtMonth.NumericTextBox.EditValue.ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["METER_NO"].ToString(), year).Rows[0]["INDEX_2"].ToString());
                                ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["BEGIN_INDEX"] = Convert.ToDouble(electric_meter_manager.GetDataWater(txtMonth.NumericTextBox.EditValue.ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["METER_NO"].ToString(), year).Rows[0]["EVERAGE"].ToString());

                            }
                            break;
                        }
                    case "INDEX_1":
                        {
                            // EVERAGE is the mean of the non-zero readings among INDEX_1, INDEX_2
                            // and INDEX_3. Zeros add nothing to the sum and are left out of the
                            // divisor. For example, INDEX_1 = 100, INDEX_2 = 0 and INDEX_3 = 140
                            // give dem = 2 and EVERAGE = 240 / 2 = 120. A negative reading counts,
                            // because the test uses its absolute value.
                            dem = 0;
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString())) > 0)
                            {
                                dem++;
                            }

                            // When all three readings are zero, EVERAGE is set to 0 instead of
                            // dividing by zero.
                            if (dem == 0)
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = 0;
                            }
                            else
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = (Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) / dem;
                            }
                            break;
                        }
                    case "INDEX_2":
                        {
                            // This is the same averaging as for INDEX_1. The formula always reads
                            // all three readings, so which one was edited does not change the
                            // result.
                            dem = 0;
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString())) > 0)
                            {
                                dem++;
                            }

                            if (dem == 0)
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = 0;
                            }
                            else
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = (Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) / dem;
                            }
                            break;
                        }
                    case "INDEX_3":
                        {
                            // This is the same averaging again: the count of non-zero readings is
                            // the divisor, and 0 is stored when none are non-zero.
                            dem = 0;
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString())) > 0)
                            {
                                dem++;
                            }

                            if (dem == 0)
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = 0;
                            }
                            else
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = (Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) / dem;
                            }
                            break;
                        }
                    case "MULTIPLIER":
                        {
                            // RESULT is the used quantity times the multiplier; for example,
                            // USED_INDEX 150 and MULTIPLIER 2 give 300. The money columns are
                            // built from RESULT, so CaculateGrid must run after this write.
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["RESULT"] = Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["USED_INDEX"].ToString()) * Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["MULTIPLIER"].ToString());
                            CaculateGrid(nRowIndex);
                            CalculateBottom();
                            break;
                        }
                    case "USED_INDEX":
                        {
                            // This uses the same RESULT formula as the MULTIPLIER case. USED_INDEX
                            // can be typed in directly here, while an edit to BEGIN_INDEX or
                            // END_INDEX overwrites it with their difference.
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["RESULT"] = Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["USED_INDEX"].ToString()) * Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["MULTIPLIER"].ToString());
                            CaculateGrid(nRowIndex);
                            CalculateBottom();
                            break;
                        }
                    case "UNIT_PRICE":
                        {
                            // UNIT_PRICE does not affect RESULT, so only the money columns and the
                            // bottom values are rebuilt.
                            CaculateGrid(nRowIndex);
                            CalculateBottom();
                            break;
                        }
                    case "BEGIN_INDEX":
                        {
                            // An edited starting reading first recomputes the index average, as in
                            // the INDEX cases, before consumption is recomputed below.
                            dem = 0;
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString())) > 0)
                            {
                                dem++;
                            }

                            if (dem == 0)
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = 0;
                            }
                            else
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = (Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) / dem;
                            }
                            // USED_INDEX = END_INDEX - BEGIN_INDEX, and the next line builds
                            // RESULT from that new value, so the two lines must stay in this
                            // order. For example, BEGIN_INDEX 1200, END_INDEX 1350 and MULTIPLIER
                            // 1 give USED_INDEX 150 and RESULT 150. An end reading below the begin
                            // reading gives a negative USED_INDEX and RESULT.
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["USED_INDEX"] = Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["END_INDEX"].ToString()) - Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["BEGIN_INDEX"].ToString());
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["RESULT"] = Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["USED_INDEX"].ToString()) * Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["MULTIPLIER"].ToString());
                            CaculateGrid(nRowIndex);
                            CalculateBottom();
                            break;
                        }
                    case "END_INDEX":
                        {
                            // END_INDEX goes through the same steps as BEGIN_INDEX: the index
                            // average, then USED_INDEX, RESULT, the money columns and the bottom
                            // values.
                            dem = 0;
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString())) > 0)
                            {
                                dem++;
                            }
                            if (Math.Abs(Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString())) > 0)
                            {
                                dem++;
                            }

                            if (dem == 0)
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = 0;
                            }
                            else
                            {
                                this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EVERAGE"] = (Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_1"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_2"].ToString()) + Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["INDEX_3"].ToString())) / dem;
                            }
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["USED_INDEX"] = Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["END_INDEX"].ToString()) - Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["BEGIN_INDEX"].ToString());
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["RESULT"] = Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["USED_INDEX"].ToString()) * Convert.ToDouble(this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["MULTIPLIER"].ToString());
                            CaculateGrid(nRowIndex);
                            CalculateBottom();
                            break;
                        }

                    case "CURRENCY_ID":
                        {

                            // The exchange rate is looked up for the trimmed currency code at the
                            // header's TRAN_DATE. Only EXCHANGE_RATE is set; EXCHANGE_RATE_EXTRA
                            // keeps its value. CaculateGrid then applies the new rate to AMOUNT,
                            // AMOUNT_VAT and TOTAL_AMOUNT.
                            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nRowIndex]["CURRENCY_ID"].ToString().Trim(), (DateTime)this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX"].Rows[0]["TRAN_DATE"]);

                            CaculateGrid(nRowIndex);
                            CalculateBottom();
                            break;
                        }
                }
                // This runs after every edit that reaches this point, including columns with no
                // case, so the total used matches the current RESULT values.
                CalculateTotalUsed();

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// Rebuilds the money columns of one detail row. Each base amount is UNIT_PRICE × RESULT
        /// scaled by a rate: 1 for AMOUNT_ORIG, EXCHANGE_RATE_EXTRA for AMOUNT_EXTRA and
        /// EXCHANGE_RATE for AMOUNT. For example, UNIT_PRICE 2, RESULT 150, EXCHANGE_RATE 1 and
        /// vat_tax_rate 10 give AMOUNT 300, AMOUNT_VAT 30 and TOTAL_AMOUNT 330.
        /// </summary>
        private void CaculateGrid(int nrow)
        {
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_ORIG"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["UNIT_PRICE"]) * Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["RESULT"]);
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_EXTRA"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["UNIT_PRICE"]) * Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["RESULT"]) * Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["EXCHANGE_RATE_EXTRA"]);
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["UNIT_PRICE"]) * Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["RESULT"]) * Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["EXCHANGE_RATE"]);
            // Each VAT column is its amount × vat_tax_rate / 100, with the same rate for all
            // three. These lines read the amounts written just above, and the totals read these
            // lines, so the order must be kept.
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_ORIG_VAT"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_ORIG"]) * Convert.ToDouble(vat_tax_rate) / 100;
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_VAT"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT"]) * Convert.ToDouble(vat_tax_rate) / 100;
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["VAT_TAX_AMOUNT_EXTRA"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_EXTRA"]) * Convert.ToDouble(vat_tax_rate) / 100;
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["TOTAL_AMOUNT_ORIG"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_ORIG"]) + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_ORIG_VAT"]);
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["TOTAL_AMOUNT"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT"]) + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_VAT"]);
            ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["TOTAL_AMOUNT_EXTRA"] = Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["AMOUNT_EXTRA"]) + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[nrow]["VAT_TAX_AMOUNT_EXTRA"]);
        }
        /// <summary>
        /// Only calls the base class; nothing is added when moving to the first record.
        /// </summary>
        public override void FirstRecord()
        {
            base.FirstRecord();
        }
        /// <summary>
        /// Sums RESULT over all detail rows into the total-used box. The box is rewritten on each
        /// pass, so it ends with the full sum. With no detail rows it is never written and keeps
        /// its previous value.
        /// </summary>
        private void CalculateTotalUsed()
        {
            double total = 0;
            for (int i = 0; i < ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count; i++)
            {
                total = total + Convert.ToDouble(ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["RESULT"].ToString());
                txtTotal_Used.NumericTextBox.EditValue = total;
            }
        }
        /// <summary>
        /// Saving is refused with an error message when two things are true: CheckDuplicate reports
        /// a record for the same txtPr_Detail_ID value and month, and the month in the box differs
        /// from the MONTH on the loaded header row. A record that keeps its own month therefore
        /// never counts as a duplicate.
        /// </summary>
        public override void UpdateRecord()
        {
            if (electric_meter_manager.electric_index.CheckDuplicate(this.txtPr_Detail_ID.txtID.EditValue.ToString().Trim(), this.txtMonth.NumericTextBox.EditValue.ToString().Trim()) && this.txtMonth.NumericTextBox.EditValue.ToString().Trim() != this.ObjectManager.DataSet.Tables[this.electric_meter_manager.electric_index.TableName].Rows[0]["MONTH"].ToString())
            {
                GARRERIAMessageBox.ShowErrorMessage("Nhập trùng dữ liệu");
            }
            else
            {
                // After the base save, the total, the money columns of every row and the bottom
                // values are recomputed. CalculateTotalUsed reads only RESULT, which CaculateGrid
                // does not change, so running it first gives the same total.
                base.UpdateRecord();
                CalculateTotalUsed();
                for (int nRowIndex = 0; nRowIndex < this.electric_meter_manager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count; nRowIndex++)
                {
                    CaculateGrid(nRowIndex);
                }
                CalculateBottom();
            }
        }
        public override void CopyRecord()
        {
            base.CopyRecord();
            // The copy gets MONTH 0 instead of the source record's month. A month must be entered
            // again, and leaving the month box then runs the duplicate check.
            this.ObjectManager.DataSet.Tables["ELECTRIC_INDEX"].Rows[0]["MONTH"] = 0;
        }
        /// <summary>
        /// If the month is a duplicate, leaving the month box shows the error and restores the
        /// saved month. Otherwise UpdateDataIndex is called with "0" and 0, and then each meter's
        /// multiplier and IS_3PHA are reloaded for the month now in the box.
        /// </summary>
        private void txtMonth_Leave(object sender, EventArgs e)
        {
            if (electric_meter_manager.electric_index.CheckDuplicate(this.txtPr_Detail_ID.txtID.EditValue.ToString().Trim(), this.txtMonth.NumericTextBox.EditValue.ToString().Trim()) && this.txtMonth.NumericTextBox.EditValue.ToString().Trim() != this.ObjectManager.DataSet.Tables[this.electric_meter_manager.electric_index.TableName].Rows[0]["MONTH"].ToString())
            {
                GARRERIAMessageBox.ShowErrorMessage("Nhập trùng dữ liệu");
                // Putting the header's saved MONTH back makes the box equal the saved month, so
                // leaving the box again passes the duplicate test.
                this.txtMonth.NumericTextBox.EditValue = this.ObjectManager.DataSet.Tables[this.electric_meter_manager.electric_index.TableName].Rows[0]["MONTH"].ToString();
            }
            else
            {
                UpdateDataIndex("0", 0);
                UpdateMultipler(this.txtMonth.NumericTextBox.EditValue.ToString());
            }
        }
        /// <summary>
        /// Copies HE_SO into MULTIPLIER, and copies IS_3PHA, from each meter's record for the
        /// previous month. The year comes from the reading's TRAN_DATE.
        /// </summary>
        private void UpdateMultipler(string month)
        {
            // The year is read once, before the loop. The loop then queries per detail row and
            // writes the returned HE_SO and IS_3PHA into that row as strings.
            int year = ((DateTime)ObjectManager.DataSet.Tables["ELECTRIC_INDEX"].Rows[0]["TRAN_DATE"]).Year;
            for (int i = 0; i < ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows.Count; i++)
            {
                // January looks back to month 12 of the previous year. Every other month looks at
                // month - 1 of the same year. The test is on the exact string "1".
                if (month == "1")
                {
                    if (electric_meter_manager.GetDataWater("12", txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["METER_NO"].ToString(), (year - 1).ToString()).Rows.Count > 0)
                    {
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["MULTIPLIER"] = electric_meter_manager.GetDataWater("12", txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["METER_NO"].ToString(), (year - 1).ToString()).Rows[0]["HE_SO"].ToString();
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["IS_3PHA"] = electric_meter_manager.GetDataWater("12", txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["METER_NO"].ToString(), (year - 1).ToString()).Rows[0]["IS_3PHA"].ToString();
                    }
                    else
                    {
                        // A meter with no record for month 12 of the previous year falls back to
                        // MULTIPLIER 1 and IS_3PHA 1.
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["MULTIPLIER"] = 1;
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["IS_3PHA"] = 1;
                    }
                }
                else
                {
                    // The previous month is computed from the month box's value converted with
                    // Convert.ToInt16, not from the month argument; the two match when this is
                    // called from txtMonth_Leave. For example, month 5 with TRAN_DATE in year Y
                    // looks up "4" in year Y.
                    if (electric_meter_manager.GetDataWater((Convert.ToInt16(this.txtMonth.NumericTextBox.EditValue.ToString()) - 1).ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["METER_NO"].ToString(), year.ToString()).Rows.Count > 0)
                    {
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["MULTIPLIER"] = electric_meter_manager.GetDataWater((Convert.ToInt16(this.txtMonth.NumericTextBox.EditValue.ToString()) - 1).ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["METER_NO"].ToString(), year.ToString()).Rows[0]["HE_SO"].ToString();
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["IS_3PHA"] = electric_meter_manager.GetDataWater((Convert.ToInt16(this.txtMonth.NumericTextBox.EditValue.ToString())-1).ToString(), txtPr_Detail_ID.txtID.EditValue.ToString(), ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["METER_NO"].ToString(), year.ToString()).Rows[0]["IS_3PHA"].ToString();
                    }
                    else
                    {
                        // The same fallback of 1 and 1 applies when the meter has no record for
                        // the previous month.
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["MULTIPLIER"] = 1;
                        ObjectManager.DataSet.Tables["ELECTRIC_INDEX_DETAIL"].Rows[i]["IS_3PHA"] = 1;
                    }
                }
            }
        }
    }
}
