/*
 * Adds up per-column subtotals for grouped report rows into one of six hashtables, chosen by the
 * cell's name, and hands those totals back to summary cells. AccumulateCellTotals runs as a cell
 * event. It reads the current row's value for the cell's bound data member and folds it into
 * FirstTotals through FifthTotals or cacheMap. GetControlTotalsResult and GetSixthTotalsResult
 * read the same tables back when a summary asks for its result, so accumulation has to run over
 * the rows before those handlers read. The file also adds full-width divider lines to detail
 * bands, and its print lifecycle handlers have empty bodies.
 */
namespace GARRERIA.ReportBase
{
    using System;
    using System.Collections;
    using System.Drawing.Printing;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using GARRERIA.Tools;
    using DevExpress.XtraReports.UI;
    using System.Drawing.Drawing2D;

    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region Please do not change the following source code of this partial class
        /// <summary>
        /// Picks the totals table from the cell name, which must be "stcGroup", a digit from 1 to
        /// 6, and then exactly the bound data member. For example, a cell named "stcGroup2Amount"
        /// bound to "Amount" adds into SecondTotals. A cell whose name matches none of these leaves
        /// ht null and only increments rowsProcessed.
        /// </summary>
        private void AccumulateCellTotals(object sender, EventArgs e)
        {
            XRTableCell cell1 = (XRTableCell)sender;

            string DataMember;
            Hashtable ht;
            object SortValue, CurValue, PrevValue;
            decimal dSubToal = 0;
            object oVal;
            decimal ldSubToal = 0;

            // Unbound cells are skipped entirely, and they do not count toward rowsProcessed.
            if (cell1.DataBindings.Count > 0)
            {
                DataMember = cell1.DataBindings[0].DataMember;

                // currentDataMember keeps the last data member seen; this method assigns it but
                // never reads it.
                if (currentDataMember != DataMember)
                {
                    currentDataMember = DataMember;

                }

                ht = null;

                if (cell1.Name == "stcGroup1" + DataMember)
                {
                    ht = this.FirstTotals;
                }
                if (cell1.Name == "stcGroup2" + DataMember)
                {
                    ht = this.SecondTotals;
                }
                if (cell1.Name == "stcGroup3" + DataMember)
                {
                    ht = this.ThirdTotals;
                }
                if (cell1.Name == "stcGroup4" + DataMember)
                {
                    ht = this.FourthTotals;
                }
                if (cell1.Name == "stcGroup5" + DataMember)
                {
                    ht = this.FifthTotals;
                }
                if (cell1.Name == "stcGroup6" + DataMember)
                {
                    ht = this.cacheMap;
                }


                if (ht != null)
                {


                    // A null or DBNull SortValue takes the first branch. Otherwise only rows whose
                    // SortValue converts to 1 add anything, and other sort values contribute
                    // nothing.
                    SortValue = this.GetCurrentColumnValue("SortValue");
                    // Any exception is swallowed by the empty catch, for example when a column
                    // holds non-numeric text. That row then adds nothing and the report keeps
                    // going.
                    try
                    {
                        CurValue = this.GetCurrentColumnValue(groupColumnName);
                        PrevValue = this.GetPreviousColumnValue(groupColumnName);
                        if (SortValue == null || SortValue == DBNull.Value)
                        {
                            oVal = this.GetCurrentColumnValue(DataMember);
                            dSubToal = 0;
                            // Null, DBNull and empty-string values count as zero instead of
                            // failing the conversion.
                            if (oVal != null && oVal != DBNull.Value)
                            {
                                if (oVal.ToString().Length > 0)
                                {
                                    dSubToal = Convert.ToDecimal(oVal);
                                }
                            }

                            // The Hashtable indexer returns null for a missing key, so the first
                            // value seen for a data member seeds its entry.
                            if (ht[DataMember] == null)
                            {
                                ht.Add(DataMember, dSubToal);
                            }
                            else
                            {
                                // For enabled fields, a value is added only on row 0 or when the
                                // group column's text differs from the previous row's, so repeated
                                // rows inside one group count once. With a fresh table and rows
                                // A(5), A(5), B(7): row 0 seeds 5, row 1 is skipped because A
                                // equals A, and row 2 adds 7, giving 12.
                                if (IsReportFieldEnabled(DataMember))
                                {
                                    if (CurValue != null)
                                    {
                                        if (this.CurrentRowIndex == 0)
                                        {
                                            // Remove followed by Add replaces the entry, because
                                            // Hashtable.Add throws on a key that already exists.
                                            dSubToal += Convert.ToDecimal(ht[DataMember]);
                                            ht.Remove(DataMember);
                                            ht.Add(DataMember, dSubToal);
                                        }
                                        else
                                        {
                                            if (PrevValue == null || !CurValue.ToString().Equals(PrevValue.ToString()))
                                            {
                                                dSubToal += Convert.ToDecimal(ht[DataMember]);
                                                ht.Remove(DataMember);
                                                ht.Add(DataMember, dSubToal);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Fields that are not enabled are summed on every row, whether
                                    // or not the group value changed.
                                    dSubToal += Convert.ToDecimal(ht[DataMember]);
                                    ht.Remove(DataMember);
                                    ht.Add(DataMember, dSubToal);
                                }

                            }



                        }
                        else
                        {
                            if (Convert.ToInt16(SortValue) == 1)
                            {
                                oVal = this.GetCurrentColumnValue(DataMember);
                                ldSubToal = 0;
                                if (oVal != null && oVal != DBNull.Value)
                                {
                                    if (oVal.ToString().Length > 0)
                                    {
                                        ldSubToal = Convert.ToDecimal(oVal);
                                    }
                                }

                                // SortValue 1 rows follow the same seeding and change-of-group
                                // rules as the branch above.
                                if (ht[DataMember] == null)
                                {
                                    ht.Add(DataMember, ldSubToal);
                                }
                                else
                                {
                                    if (IsReportFieldEnabled(DataMember))
                                    {
                                        if (this.CurrentRowIndex == 0)
                                        {
                                            ldSubToal += Convert.ToDecimal(ht[DataMember]);
                                            ht.Remove(DataMember);
                                            ht.Add(DataMember, ldSubToal);
                                        }
                                        else
                                        {
                                            if ((PrevValue == null && CurValue != null) || !CurValue.ToString().Equals(PrevValue.ToString()))
                                            {
                                                ldSubToal += Convert.ToDecimal(ht[DataMember]);
                                                ht.Remove(DataMember);
                                                ht.Add(DataMember, ldSubToal);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ldSubToal += Convert.ToDecimal(ht[DataMember]);
                                        ht.Remove(DataMember);
                                        ht.Add(DataMember, ldSubToal);
                                    }
                                }

                            }
                        }
                    }
                    catch { }
                }
                // The counter rises once per bound cell event, not once per data row. A row with
                // three bound total cells adds 3.
                this.rowsProcessed += 1;
            }

        }

        /// <summary>
        /// Returns the cacheMap entry for the cell's bound data member, or decimal zero when the
        /// key is missing. Unlike accumulation, it does not check the cell name. When cacheMap is
        /// null, neither e.Result nor e.Handled is touched.
        /// </summary>
        private void GetSixthTotalsResult(object sender, DevExpress.XtraReports.UI.SummaryGetResultEventArgs e)
        {
            XRTableCell cell1 = (XRTableCell)sender;
            string DataMember;
            decimal dSubToal = 0;

            if (cell1.DataBindings.Count > 0)
            {
                DataMember = cell1.DataBindings[0].DataMember;

                if (cacheMap != null)
                {

                    dSubToal = 0;
                    if (cacheMap[DataMember] == null)
                    {
                        e.Result = dSubToal;
                    }
                    else
                    {
                        e.Result = cacheMap[DataMember];
                    }
                    // Setting Handled makes the summary show e.Result instead of its own computed
                    // value.
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Reads back the tables that AccumulateCellTotals fills, using the same naming rule but
        /// only for groups 1 to 5. A "stcGroup6" cell gets no result here because its table is read
        /// by GetSixthTotalsResult.
        /// </summary>
        private void GetControlTotalsResult(object sender, DevExpress.XtraReports.UI.SummaryGetResultEventArgs e)
        {
            XRTableCell cell1 = (XRTableCell)sender;   

            if (cell1.DataBindings.Count > 0)
            {
                string DataMember;
                DataMember = cell1.DataBindings[0].DataMember;


                Hashtable ht = null;


                if (cell1.Name == "stcGroup1" + DataMember)
                {
                    ht = this.FirstTotals;
                }
                if (cell1.Name == "stcGroup2" + DataMember)
                {
                    ht = this.SecondTotals;
                }
                if (cell1.Name == "stcGroup3" + DataMember)
                {
                    ht = this.ThirdTotals;
                }
                if (cell1.Name == "stcGroup4" + DataMember)
                {
                    ht = this.FourthTotals;
                }
                if (cell1.Name == "stcGroup5" + DataMember)
                {
                    ht = this.FifthTotals;
                }

                if (ht != null)
                {

                    decimal dSubToal = 0;
                    // A group that has seen no rows yet reports zero rather than null.
                    if (ht[DataMember] == null)
                    {
                        e.Result = dSubToal;
                    }
                    else
                    {
                        e.Result = ht[DataMember];
                    }
                    e.Handled = true;
                }
            }

        }


        private void AddSeparatorLine(object sender, EventArgs e)
        {
            XRLine oLine = new XRLine();
            oLine.LineWidth = 1;
            // The width is the page width minus both side margins; for example, 850 minus 100 and
            // 100 gives 650.
            oLine.SizeF = new SizeF(this.PageWidth - this.Margins.Left - this.Margins.Right, 2);
            oLine.LineStyle = DashStyle.Solid;
            oLine.Location = new Point(0, headerRow.Height - 2);
            ((DetailBand)sender).Controls.Add(oLine);
        }

        /// <summary>
        /// Adds the same divider, this time anchored to the bottom, when showDividerLine is set and
        /// dividerLineAdded is false. This method reads dividerLineAdded but never sets it.
        /// </summary>
        private void AddSeparatorLineOnPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (this.showDividerLine)
            {
                if (!this.dividerLineAdded)
                {
                    XRLine oLine1 = new XRLine();
                    oLine1.LineWidth = 1;
                    oLine1.SizeF = new SizeF(this.PageWidth - this.Margins.Left - this.Margins.Right, 2);
                    oLine1.LineStyle = DashStyle.Solid;
                    // Anchoring to the bottom keeps the line at the band's lower edge if the
                    // band's height changes.
                    oLine1.AnchorVertical = VerticalAnchorStyles.Bottom;
                    oLine1.Location = new Point(0, headerRow.Height - 2);
                    ((DetailBand)sender).Controls.Add(oLine1);
                }

            }
        }

        /// <summary>
        /// The print start, page, end, cancel and finish handlers have empty bodies, so raising
        /// them has no effect.
        /// </summary>
        private void HandlePrintStart(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        private void HandlePrintPage(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void HandlePrintEnd(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void HandlePrintCancel(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        private void HandlePrintFinish(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }
        #endregion
    }
}
