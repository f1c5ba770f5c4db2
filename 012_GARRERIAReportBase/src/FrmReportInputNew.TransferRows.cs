/*
 * Moves report column definitions from the available-columns table into the chosen-fields table,
 * either the focused grid row alone or every row at once. Each moved column is also recorded as a
 * report parameter row. The filter entry selected in the combo supplies the table key stored with
 * each column, along with the table message looked up for that key. When a current report has
 * Show_Lke_Nte set, parameter rows are created through mSys_Report_Para.AddNew; otherwise they are
 * built on the SRC_Report_Column_T2 table of the XML query dataset and appended to it.
 */
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// When mAll is true, every row of resultTable is transferred; when it is false, only the
        /// grid's focused row is.
        /// </summary>
        private void TransferRows(bool mAll)
        {
            //過濾條件

            string mFilter_Value = string.Empty;

            // The filter list comes from the current report when one is loaded, otherwise from the
            // form's own mFilter_List; in both cases the combo's selected index must be a valid
            // position in that list.
            if (this.currentReport != null)
            {
                mFilter_Value = this.currentReport.Filter_List[this.filterCombo.ComboBox.SelectedIndex];
            }
            else
            {
                mFilter_Value = this.mFilter_List[this.filterCombo.ComboBox.SelectedIndex];
            }
            
            DataTable DTNO = null;
            // DTNO is the table that receives new parameter rows in the branch where Show_Lke_Nte
            // is not in effect.
            if (this.currentReport != null && this.currentReport.Show_Lke_Nte)
            {
                DTNO = this.mSys_Report_Para.DataTable;
            }
            else
            {
                DTNO = this.GARRERIAMain.XmlQuery.Dataset.Tables["SRC_Report_Column_T2"];
            }

            // With Show_Lke_Nte set on a current report, new parameter rows are created by
            // mSys_Report_Para.AddNew instead of being added to DTNO directly.
            if (this.currentReport != null && this.currentReport.Show_Lke_Nte)
            {
                //執行更新
                if (mAll == false) //單筆
                {
                    // A negative focused handle means no data row is focused, so the single-row
                    // transfer does nothing.
                    if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        DataRow ndr = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);

                        // The object array fills fieldTable by column position, so its order
                        // (filter key, table message, column name, alias) must match fieldTable's
                        // column order.
                        DataRow drt = this.fieldTable.Rows.Add(new object[]
                        {
                            mFilter_Value,
                            this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value),
                            ndr["Column_Name"],
                            ndr["Column_Name_Alias"]
                        });

                        DataRow Ndtd = this.mSys_Report_Para.AddNew();
                        // Report_ID comes from the loaded report, falling back to the form's
                        // reportId.
                        if (this.currentReport != null)
                        {
                            Ndtd["Report_ID"] = this.currentReport.Report_ID;
                        }
                        else
                        {
                            Ndtd["Report_ID"] = this.reportId;
                        }

                        Ndtd["Filter1"] = mFilter_Value;
                        Ndtd["TableCHName"] = this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value);
                        Ndtd["Column_Name"] = ndr["Column_Name"];
                        Ndtd["Column_Name_Alias"] = ndr["Column_Name_Alias"];

                        // Removing the source row from resultTable makes this a move rather than a
                        // copy, so the column is not listed on both sides.
                        this.resultTable.Rows.Remove(ndr);
                    }
                }
                else
                {
                    // The loop only reads resultTable; the rows are cleared after it ends, because
                    // removing rows while enumerating the collection would throw.
                    foreach (DataRow dr in this.resultTable.Rows)
                    {
                        DataRow ndr = this.fieldTable.Rows.Add(new object[]
                        {
                            mFilter_Value,
                            this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value),
                            dr["Column_Name"],
                            dr["Column_Name_Alias"]
                        });

                        DataRow Ndtd = this.mSys_Report_Para.AddNew();
                        if (this.currentReport != null)
                        {
                            Ndtd["Report_ID"] = this.currentReport.Report_ID;
                        }
                        else
                        {
                            Ndtd["Report_ID"] = this.reportId;
                        }

                        Ndtd["Filter1"] = mFilter_Value;
                        Ndtd["TableCHName"] = this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value);
                        Ndtd["Column_Name"] = dr["Column_Name"];
                        Ndtd["Column_Name_Alias"] = dr["Column_Name_Alias"];
                    }

                    //執行更新
                    this.resultTable.Rows.Clear();
                }
            }
            else
            {
                //執行更新
                if (mAll == false) //單筆
                {
                    if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        DataRow ndr = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);

                        DataRow drt = this.fieldTable.Rows.Add(new object[]
                        {
                            mFilter_Value,
                            this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value),
                            ndr["Column_Name"],
                            ndr["Column_Name_Alias"]
                        });

                        // NewRow only builds a detached row with DTNO's schema; the row joins the
                        // table at Rows.Add below, once all its fields are set.
                        DataRow Ndtd = DTNO.NewRow();
                        // Without a current report, the form's reportId is used as Report_ID.
                        if (this.currentReport != null)
                        {
                            Ndtd["Report_ID"] = this.currentReport.Report_ID ;
                        }
                        else
                        {
                            Ndtd["Report_ID"] = this.reportId;
                        }

                        Ndtd["Filter1"] = mFilter_Value;
                        Ndtd["TableCHName"] = this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value);
                        Ndtd["Column_Name"] = ndr["Column_Name"];
                        Ndtd["Column_Name_Alias"] = ndr["Column_Name_Alias"];

                        DTNO.Rows.Add(Ndtd);

                        // The focused row is removed only after both target rows are filled,
                        // because its values are read from ndr up to this point.
                        this.resultTable.Rows.Remove(ndr);
                    }
                }
                else
                {
                    // Each row is handled as in the single case; for example, three rows in
                    // resultTable add three fieldTable rows and three DTNO rows, and resultTable
                    // is then emptied.
                    foreach (DataRow dr in this.resultTable.Rows)
                    {
                        DataRow ndr = this.fieldTable.Rows.Add(new object[]
                        {
                            mFilter_Value,
                            this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value),
                            dr["Column_Name"],
                            dr["Column_Name_Alias"]
                        });

                        DataRow Ndtd = DTNO.NewRow();
                        if (this.currentReport != null)
                        {
                            Ndtd["Report_ID"] = this.currentReport.Report_ID;
                        }
                        else
                        {
                            Ndtd["Report_ID"] = this.reportId;
                        }

                        Ndtd["Filter1"] = mFilter_Value;
                        Ndtd["TableCHName"] = this.GARRERIAMain.TableManager.GetTableMessage(mFilter_Value);
                        Ndtd["Column_Name"] = dr["Column_Name"];
                        Ndtd["Column_Name_Alias"] = dr["Column_Name_Alias"];

                        DTNO.Rows.Add(Ndtd);
                    }

                    //執行更新
                    this.resultTable.Rows.Clear();
                }
            }
        }
    }
}
