/*
 * Styles and wires up a grid whose columns are described by rows of a form configuration table
 * that are looked up by the upper-cased form name plus a column key. ApplyColumnStyles reads each
 * column's config row to set tooltips, cell back colour, editability and numeric display/edit
 * formats. ApplyUnboundExpressions installs per-column formula expressions from the same table,
 * passes each one to the business object and applies it to the rows. SaveLayout extends the base
 * layout save by also storing the visibility, width and image index of each context menu item.
 */
using System;
using System.Windows.Forms;

using System.Drawing;





using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        /// <summary>
        /// Hàm format Grid
        /// </summary>
        private void ApplyColumnStyles()
        {

            // The config row is found by the two-part key (upper-cased form name, column
            // FieldName); columns with no matching row keep their default style.
            DataRow dr = null;
            // Apply format for Grid
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                dr = sabbaticalBusiness.mForm_Config.DataTable.Rows.Find(new object[] { Name.ToUpper(), col.FieldName });
                if (dr != null)
                {
                    // Because && binds tighter than ||, the first three clauses each exclude names
                    // ending in "1", but the last does not: "cb1" still matches while "c1" falls
                    // to the else branch.
                    if (col.Name.StartsWith("c") && (!col.Name.EndsWith("1")) || col.Name.Contains("_c") && (!col.Name.EndsWith("1")) ||
                        col.Name.StartsWith("b") && (!col.Name.EndsWith("1")) || col.Name.StartsWith("cb")
                        )
                    {
                        // Matched columns get a tooltip only when their description is longer than
                        // 50 characters; other columns always get one built from field name,
                        // caption and description.
                        if (dr["Dien_Giai"].ToString().Trim().Length > 50)
                        {
                            GridColumn mGridColumn = col;
                            mGridColumn.ToolTip = Functions.ConvertToString(new string[]{col.FieldName,                           
                        Environment.NewLine,col.Caption,Environment.NewLine,
                        dr["Dien_Giai"].ToString(),Environment.NewLine,
                        dr["Dien_Giai"].ToString().Trim()});
                        }

                    }
                    else
                    {
                        GridColumn mGridColumn = col;
                        mGridColumn.ToolTip = Functions.ConvertToString(new string[]{col.FieldName,                           
                    Environment.NewLine,col.Caption,Environment.NewLine,
                    dr["Dien_Giai"].ToString()});

                    }
                    // A numeric BackColor is read as a packed ARGB integer, so -16777216
                    // (0xFF000000) gives opaque black while 255 gives blue with zero alpha; any
                    // non-numeric text is converted by String2Color instead.
                    if (dr["BackColor"].ToString() != string.Empty)
                    {
                        int iColor = 0;
                        //Set color
                        if (int.TryParse(dr["BackColor"].ToString(), out iColor))
                        {
                            Color lvColor = Color.FromArgb(Convert.ToInt32(iColor));
                            col.AppearanceCell.BackColor = lvColor;
                        }
                        else
                        {
                            col.AppearanceCell.BackColor =
                                Functions.String2Color(dr["BackColor"].ToString());
                        }
                    }
                    // Columns whose field name starts with "C" are editable only when their
                    // description is non-blank; blank ones are locked and their names are appended
                    // to editableColumnNames, each followed by "__".
                    if (col.FieldName.ToUpper().StartsWith("C"))
                    {
                        if (dr["Dien_Giai"].ToString().Trim().Length == 0)
                        {
                            col.OptionsColumn.AllowEdit = false;
                            if (editableColumnNames == string.Empty)
                            {
                                editableColumnNames = Functions.ConvertToString(col.Name, "__");
                            }
                            else
                            {
                                editableColumnNames = Functions.ConvertToString(editableColumnNames, col.Name, "__");
                            }
                        }
                        else
                        {
                            col.OptionsColumn.AllowEdit = true;
                        }
                    }
                    // This assumes that every column reached here has a ColumnEdit; numeric
                    // editors get matching display, edit and mask formats.
                    if (col.ColumnEdit.DisplayFormat.FormatType ==
                        DevExpress.Utils.FormatType.Numeric)
                    {
                        decimal decimalPlaces = 0;
                        // The place count stays 0 unless Lam_Tron_So is positive, so a value of 2
                        // passes "f" and "2" to each format string, and 0 or a negative value
                        // passes "f" and "0".
                        if (Convert.ToInt16(dr["Lam_Tron_So"]) > 0)
                        {
                            decimalPlaces = Convert.ToInt16(dr["Lam_Tron_So"]);
                        }
                        RepositoryItemTextEdit mRepositoryItemSpinEdit = col.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit/EndInit wrap the three format changes so that the editor
                        // applies them together.
                        mRepositoryItemSpinEdit.BeginInit();
                        mRepositoryItemSpinEdit.DisplayFormat.FormatString = Functions.ConvertToString("f", decimalPlaces.ToString());
                        mRepositoryItemSpinEdit.EditFormat.FormatString = Functions.ConvertToString("f", decimalPlaces.ToString());
                        mRepositoryItemSpinEdit.Mask.EditMask = Functions.ConvertToString("f",
                            decimalPlaces.ToString());
                        mRepositoryItemSpinEdit.EndInit();
                    }
                }
            }
        }

        #region "Private methods"
        /// <summary>
        /// Sorting is disabled on every column, and columns whose names match the prefix rules get
        /// their unbound expression from the config row's Value, looked up by column Name rather
        /// than FieldName.
        /// </summary>
        private void ApplyUnboundExpressions()
        {
            try
            {
                string strMessage = string.Empty;
                string strExpression = string.Empty;
                DataRow dr = null;

                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    if ((col.Name.StartsWith("c") && (!col.Name.EndsWith("1"))) ||
                        (col.Name.Contains("_c") && (!col.Name.EndsWith("1"))) ||
                        (col.Name.StartsWith("b") && (!col.Name.EndsWith("1"))) ||
                        (col.Name.StartsWith("_") && (!col.Name.EndsWith("1"))) ||
                        (col.Name.StartsWith("v") && (!col.Name.EndsWith("1")))
                        )
                    {
                        dr = sabbaticalBusiness.mForm_Config.DataTable.Rows.Find(
                            new object[] { this.Name.ToUpper(), col.Name });

                        if (dr != null)
                        {
                            if (dr["Value"].ToString() != string.Empty)
                            {
                                try
                                {
                                    strExpression = dr["Value"].ToString();
                                    col.UnboundExpression = strExpression;
                                    sabbaticalBusiness.SetExpression(strExpression, col.Name);
                                    // If applying the expression to the rows fails, the whole
                                    // method stops at once, leaving later columns unprocessed and
                                    // skipping the error summary.
                                    if (!ApplyColumnToRows(col.Name))
                                    {
                                        return;
                                    }
                                }
                                catch (Exception)
                                {
                                    // A failing expression is recorded in the accumulated message,
                                    // cleared in the config row and removed from the column, so
                                    // that the remaining columns still get processed.
                                    strMessage = Functions.ConvertToString(strMessage, Environment.NewLine,
                                        "Column :", col.Name, ". , Error : ",
                                        dr["Value"].ToString(), "<>:",
                                         Environment.NewLine
                                        );
                                    dr["Value"] = string.Empty;
                                    dr.EndEdit();
                                    col.UnboundExpression = string.Empty;

                                }
                            }
                        }
                    }

                }
                // All per-column expression errors are shown together in one message box after the
                // loop.
                if (strMessage != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(strMessage);
                }
            }
            catch (Exception ex)
            {
                // Any other exception stops the method and its message is shown.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// After the base class saves the grid layout, each context menu item is stored through
        /// GridManager as a column setting keyed by the form name and the item name.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            //Save grid layout of localworkspace
            base.SaveLayout(ftsmain);
            //Save menu
            if (contextMenu != null)
            {
                ToolStripItem mToolStripItem;
                for (int index = 0; index < contextMenu.Items.Count; index++)
                {
                    // Separators are skipped so that only real menu items have their Available
                    // flag, width and image index saved.
                    if (grid.ContextMenuStrip.Items[index] as ToolStripSeparator == null)
                    {
                        mToolStripItem = contextMenu.Items[index];
                        base.GARRERIAMain.GridManager.SaveColumnSettings(
                            this.Name, Name, mToolStripItem.Name,
                            true, mToolStripItem.Available,
                             mToolStripItem.Width,
                            mToolStripItem.ImageIndex, 0, false, false, false,
                            Name, string.Empty
                            );
                    }
                }
            }
        }
        #endregion
    }
}
