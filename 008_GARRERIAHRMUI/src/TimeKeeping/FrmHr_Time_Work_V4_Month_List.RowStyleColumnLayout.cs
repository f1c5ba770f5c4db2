/*
 * Styles and lays out the monthly time-work grid from time-work config rows, and handles the
 * organization picker and lookup. ApplyColumnLayout reads one row of mHr_Time_Work_Config per grid
 * column and sets that column's visibility, order, width, caption, pinning, summary, tooltip,
 * colour, editability and number format. OnRowCellStyle runs as each cell is drawn and colours
 * cells from the Hr_Time_Work_Config table in the business DataSet, so that table must be loaded
 * before the grid paints. Colours applied while painting are also passed to
 * grid.AddListItemCellColor along with the cell's display text. SelectOrganization and
 * OnLookupChanged keep the organization keyword box and the lookup combo in step with the bound
 * data.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_List : FrmDataList
    {
        #region Event_Without_Zero
        //Event_Without_Zero
        void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Any exception while styling a cell, such as a failed conversion of an unexpected
            // cell value, goes to the exception manager and does not leave the handler.
            try
            {
                // Negative row handles belong to group, filter and other non-data rows, so only
                // real data rows are styled.
                if (e.RowHandle >= 0)
                {
                    #region Load Work Regularial, Overtime, OffPaid
                    //Load Work Regularial, Overtime, OffPaid
                    if (e.Column.FieldName == "WorkRegularial")
                    {
                        // The cell value, as a string, is looked up as the primary key of the
                        // config table, so Rows.Find needs a primary key set on that table. A
                        // matching row with a non-empty Color colours the cell; a missing row or a
                        // blank colour leaves the default appearance.
                        DataRow mrData = timeWorkBusiness.DataSet.Tables["Hr_Time_Work_Config"].Rows.Find(e.CellValue.ToString());
                        if (mrData != null)
                        {
                            if (mrData["Color"].ToString() != "")
                            {
                                e.Appearance.BackColor = Functions.String2Color(mrData["Color"].ToString());
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(mrData["Color"].ToString()));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "WorkOverTime")
                    {
                        // Uses the same colour lookup as WorkRegularial, applied to the overtime
                        // column.
                        DataRow mrData = timeWorkBusiness.DataSet.Tables["Hr_Time_Work_Config"].Rows.Find(e.CellValue.ToString());
                        if (mrData != null)
                        {
                            if (mrData["Color"].ToString() != "")
                            {
                                e.Appearance.BackColor = Functions.String2Color(mrData["Color"].ToString());
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(mrData["Color"].ToString()));
                            }
                        }
                    }
                    else if (e.Column.FieldName == "WorkOffPaid")
                    {
                        // Uses the same colour lookup again, for the paid-off column.
                        DataRow mrData = timeWorkBusiness.DataSet.Tables["Hr_Time_Work_Config"].Rows.Find(e.CellValue.ToString());
                        if (mrData != null)
                        {
                            if (mrData["Color"].ToString() != "")
                            {
                                e.Appearance.BackColor = Functions.String2Color(mrData["Color"].ToString());
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(mrData["Color"].ToString()));
                            }
                        }
                    }
                    #endregion
                    #region Hide Lable of Holiday
                    else if (e.Column.FieldName.StartsWith("D_"))
                    {
                        // Day columns hold a DateTime, and only hour and minute are checked. A
                        // value of 08:30 stays visible, but 00:00 (or 00:00:30) is drawn with its
                        // text colour equal to its background, so it reads as an empty cell while
                        // the value stays in the row.
                        if (Convert.ToDateTime(e.CellValue).Hour == 0)
                        {
                            if (Convert.ToDateTime(e.CellValue).Minute == 0)
                            {
                                e.Appearance.ForeColor = e.Appearance.BackColor;
                            }
                        }
                    }
                    #endregion
                    #region Highlight holiday flags
                    else if (e.Column.FieldName == "IsLE")
                    {
                        // IsLE and IsWO are flag columns. Only the value 1 turns the cell red; 0
                        // or any other number keeps the default colour.
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.FieldName == "IsWO")
                    {
                        if (Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Columns without a config row keep their designer settings. The lookup key pairs 0 with
        /// the field name, so the table's primary key must have two columns in that order.
        /// </summary>
        void ApplyColumnLayout()
        {
            foreach (GridColumn mGridView in grid.ViewGrid.Columns)
            {
                GridColumn grcol = mGridView;
                DataRow mrData = timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { 0, grcol.FieldName });
                if (mrData != null)
                {
                    grcol.Visible = Convert.ToBoolean(mrData["IsActivated"]);
                    grcol.VisibleIndex = Convert.ToInt32(mrData["VisibleIndex"]);
                    grcol.Width = Convert.ToInt32(mrData["GridWidth"]);
                    grcol.Caption = mrData["WorkName"].ToString();
                    // When IsFix is true, the column is pinned to the left edge, so it stays in
                    // view while the other columns scroll sideways.
                    grcol.Fixed = Convert.ToBoolean(mrData["IsFix"])
                    ? DevExpress.XtraGrid.Columns.FixedStyle.Left
                    : DevExpress.XtraGrid.Columns.FixedStyle.None;
                    // Only columns flagged CalItem get a summary, with TotalItem passed as text to
                    // grid.SetSummary.
                    if (Convert.ToBoolean(mrData["CalItem"]))
                    {
                       grid.SetSummary(grcol, mrData["TotalItem"].ToString());
                    }
                    //Language
                    string mTooltip = grcol.FieldName + "Language_ID" + grcol.Caption;
                    // The tooltip is built by appending: WorkDescription when it has
                    // non-whitespace text, then the translated unbound expression, then the
                    // Description column, each after its own label.
                    if (mrData["WorkDescription"].ToString().Trim().Length > 0)
                    {
                        mTooltip = mTooltip + "Description: " + mrData["WorkDescription"].ToString() + "";
                    }
                    // In the unbound expression, each token made of Column_ID, a field name and a
                    // colon is replaced by that column's caption. Captions are set in this same
                    // outer loop, so columns not yet reached still show their designer caption.
                    if (grcol.UnboundExpression.ToString() != string.Empty)
                    {
                        //Translate unbound Expression
                        string mExpression = grcol.UnboundExpression.ToString();
                        foreach (GridColumn grName in grid.ViewGrid.Columns)
                        {
                            mExpression = mExpression.Replace("Column_ID" + grName.FieldName + ":", grName.Caption);
                        }
                        mTooltip = mTooltip + "Expression: " + mExpression + "";
                    }
                    if (mrData["Description"].ToString().Trim().Length > 0)
                    {
                        mTooltip = mTooltip + "Expression: " + mrData["Description"].ToString();
                    }
                    grcol.ToolTip = mTooltip;
                    #region set color
                    // Color_ID accepts two forms. A whole number is taken as a packed 32-bit ARGB
                    // value through Color.FromArgb; for example, -65536 (0xFFFF0000) gives opaque
                    // red. Any other text goes to Functions.String2Color.
                    if (mrData["Color_ID"].ToString() != String.Empty)
                    {
                        int mFromOleColor;
                        if (int.TryParse(mrData["Color_ID"].ToString(), out mFromOleColor))
                        {
                            Color mc = System.Drawing.Color.FromArgb(Convert.ToInt32(mFromOleColor));
                            grcol.AppearanceCell.BackColor = mc;
                        }
                        else
                        {
                            grcol.AppearanceCell.BackColor = Functions.String2Color(mrData["Color_ID"].ToString());
                        }
                    }
                    #endregion
                    #region Read Only
                    // Editing is off by default. The employee key and all non-day columns are
                    // read-only, and a day column is editable only when its config row has
                    // IsHideDate set. The day test here uses the column Name, while cell styling
                    // uses FieldName.
                    if (grcol.FieldName == "Pr_Employee_KEY")
                    {
                        grcol.OptionsColumn.AllowEdit = false;
                    }
                    else if (grcol.Name.StartsWith("D_"))
                    {
                        if (Convert.ToBoolean(mrData["IsHideDate"]))
                        {
                            grcol.OptionsColumn.AllowEdit = true;
                        }
                        else
                        {
                            grcol.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else
                    {
                        grcol.OptionsColumn.AllowEdit = false;
                    }
                    #endregion
                    #region Custom format number
                    // This cast assumes every numeric-format column uses a RepositoryItemTextEdit.
                    // A column with no ColumnEdit is skipped.
                    if (grcol.ColumnEdit != null && grcol.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        // NumberRoundNumber sets the decimal places only when it exceeds 2; values
                        // of 2 or less fall back to zero. For example, 3 gives n3 (1234.567 shown
                        // as 1,234.567 in an English culture), while 2 gives n0 (1,235).
                        decimal curNumber = 0;
                        if (Convert.ToInt16(mrData["NumberRoundNumber"]) > 2)
                        {
                            curNumber = Convert.ToInt16(mrData["NumberRoundNumber"]);
                        }

                        RepositoryItemTextEdit cu = (RepositoryItemTextEdit)grcol.ColumnEdit;
                        // BeginInit and EndInit bracket the changes so the repository item applies
                        // them together. The display format, edit format and edit mask share one
                        // pattern, so typed and displayed values agree.
                        cu.BeginInit();
                        cu.DisplayFormat.FormatString = "n" + curNumber.ToString();
                        cu.EditFormat.FormatString = "n" + curNumber.ToString();
                        cu.Mask.EditMask = "n" + curNumber.ToString();
                        cu.EndInit();
                    }
                    #endregion

                }
            }
        }
        #endregion

        #region Organization

        /// <summary>
        /// Opens the organization picker, seeded with the current keyword text (empty when nothing
        /// is entered) and the business layer's organization filter. Only an OK result writes the
        /// chosen list back into the keyword box, so cancelling keeps the previous value.
        /// </summary>
        private void SelectOrganization(object sender, EventArgs e)
        {
            try
            {
                string mSelectStr;
                if (keywordEdit.Textbox.EditValue == null)
                {
                    mSelectStr = string.Empty;
                }
                else
                {
                    mSelectStr = keywordEdit.Textbox.EditValue.ToString();
                }
                FrmDm_Hr_Organization_List mfrmDm_Pr_Organization_List = new FrmDm_Hr_Organization_List(GARRERIAMain, true, mSelectStr, timeWorkBusiness.GetPrOrganizationFilter());
                if (mfrmDm_Pr_Organization_List.ShowDialog(this) == DialogResult.OK)
                {
                    keywordEdit.Textbox.EditValue = mfrmDm_Pr_Organization_List.Pr_Organizaiton_List;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Organization Lookup

        /// <summary>
        /// The organization table is loaded and the combo is bound only on first use, detected by
        /// the table being absent from the DataSet; later changes reuse the same data.
        /// </summary>
        private void OnLookupChanged(object sender, EventArgs e)
        {
            try
            {
                //in case it hasnot been loaded
                if (timeWorkBusiness.DataSet.Tables.IndexOf(HRMConstant.TABLE_DM_PR_ORGANIZATION) < 0)
                {
                    timeWorkBusiness.LoadOtherDm(HRMConstant.TABLE_DM_PR_ORGANIZATION);
                    lookupCombo.SetTextLength(DataObject.GetFieldInfo("Length_ID"));
                    lookupCombo.Set(GARRERIAMain, timeWorkBusiness.DataSet, HRMConstant.TABLE_DM_PR_ORGANIZATION, ListType.GRID, true);
                }

                // The sender is cast to GARRERIAControlBase, so this handler must be attached only
                // to such controls; any other sender throws and is routed to the exception
                // manager.
                GARRERIAControlBase o = (GARRERIAControlBase)sender;
                o.ProcessLookup();

                if (o.IsChanged)
                {
                    // When the lookup changed the value, ending the current edit commits it to the
                    // bound row of DataObject's table right away, without waiting for focus to
                    // leave the row.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
