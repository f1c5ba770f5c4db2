/*
 * Styles each grid column from the form's configuration rows and saves the grid context menu's
 * item state with the layout. FormatGridColumns looks up a config row by upper-cased form name and
 * column field name, then sets the column's tooltip, cell colour, edit permission and numeric
 * decimal format from it. It also appends to ExtraFilterText for some "S_" columns. SaveLayout
 * runs the base save first, then stores one settings record per context menu item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form cập nhật thông tin chu kỳ sabbatical
    /// </summary>
    public partial class FrmDm_Timesheet_Year_Sabbatical_New : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void FormatGridColumns()
        {
            DataRow dr = null;

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                // Config rows use a two-part key of form name and field name; columns with no
                // matching row are left untouched.
                dr = this.businessObject.mForm_Config.DataTable.Rows.Find(new object[] { this.Name.ToUpper(), col.FieldName });
                if (dr != null)
                {
                    // Summary-style columns get a tooltip only when their Private1 note is longer
                    // than 150 characters, and the note is appended to it; every other configured
                    // column always gets the field, caption and Caption1 tooltip.
                    if ((col.Name.StartsWith("S_") && !col.Name.EndsWith("_N")) || (col.Name.Contains("_SUM_") && !col.Name.EndsWith("_N")) || (col.Name.StartsWith("SUM_") && !col.Name.EndsWith("_N")) || col.Name.StartsWith("LD_"))
                    {
                        if (dr["Private1"].ToString().Trim().Length > 150)
                        {
                            GridColumn _column = col;
                            _column.ToolTip = String.Concat(new String[] { col.FieldName, " : ", col.Caption, " : ", dr["Caption1"].ToString(), "\nNote : ", dr["Private1"].ToString().Trim() });
                        }
                    }
                    else
                    {
                        GridColumn _column = col;
                        _column.ToolTip = col.FieldName + " : " + col.Caption + " : " + dr["Caption1"].ToString();
                    }
                    if (dr["ColorF"].ToString() != String.Empty)
                    {
                        int _rgbCode = 0;
                        // A numeric ColorF is read as a packed ARGB value, so "-65536"
                        // (0xFFFF0000) gives opaque red; any other text goes through String2Color.
                        if (Int32.TryParse(dr["ColorF"].ToString(), out _rgbCode))
                        {
                            System.Drawing.Color _color = System.Drawing.Color.FromArgb(Convert.ToInt32(_rgbCode));
                            col.AppearanceCell.BackColor = _color;
                        }
                        else
                        {
                            col.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(dr["ColorF"].ToString());
                        }
                    }
                    // Both branches make "S_" columns read-only; only a blank Private1 also adds
                    // the column name plus "_N" to ExtraFilterText, joined with no separator.
                    if (col.FieldName.ToUpper().StartsWith("S_"))
                    {
                        if (dr["Private1"].ToString().Trim().Length == 0)
                        {
                            col.OptionsColumn.AllowEdit = false;

                            if (ExtraFilterText == String.Empty)
                            {
                                ExtraFilterText = col.Name + "_N";
                            }
                            else
                            {
                                ExtraFilterText = ExtraFilterText + col.Name + "_N";
                            }
                        }
                        else
                        {
                            col.OptionsColumn.AllowEdit = false;
                        }
                    }
                    if (((int)col.ColumnEdit.DisplayFormat.FormatType==(int)DevExpress.Utils.FormatType.Numeric))
                    {
                        decimal _DecLength = 0m;
                        // Length1 sets the decimal places, and values of 10 or more drop 10, so 12
                        // gives "F2", 3 gives "F3", and 0 or less gives "F0".
                        if (Convert.ToInt16(dr["Length1"])>0)
                        {
                            _DecLength = Convert.ToDecimal(Convert.ToInt16(dr["Length1"]));
                            if (_DecLength >= 10m) _DecLength = _DecLength - 10m;
                        }
                        RepositoryItemTextEdit _RepositoryItemTextEdit = col.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit and EndInit wrap the display, edit and mask changes so the
                        // editor applies all three together.
                        _RepositoryItemTextEdit.BeginInit();
                        _RepositoryItemTextEdit.DisplayFormat.FormatString = "F" + _DecLength.ToString();
                        _RepositoryItemTextEdit.EditFormat.FormatString = "F" + _DecLength.ToString();
                        _RepositoryItemTextEdit.Mask.EditMask = "F" + _DecLength.ToString();
                        _RepositoryItemTextEdit.EndInit();
                    }

                }
            }
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved before the menu item settings are written.
            base.SaveLayout(ftsmain);

            if (this.gridContextMenu != null)
            {
                ToolStripItem _toolstripitem ;

                for (int j = 0; j < this.gridContextMenu.Items.Count; j++)
                {
                    // An index is skipped when the grid's ContextMenuStrip holds a separator at
                    // that position.
                    if (this.grid.ContextMenuStrip.Items[j] is ToolStripSeparator) continue;
                    _toolstripitem = this.gridContextMenu.Items[j];
                    // Each item is stored under this form's name and the fixed "HRM_PA0019" key,
                    // with its name, visibility, width and image index.
                    this.GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "HRM_PA0019", _toolstripitem.Name, false, _toolstripitem.Available, _toolstripitem.Width, _toolstripitem.ImageIndex, 0, false, false, false, "", "");
                }
            }

        }
    }
}
