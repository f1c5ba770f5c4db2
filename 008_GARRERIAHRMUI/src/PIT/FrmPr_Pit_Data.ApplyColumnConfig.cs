/*
 * Applies per-column settings from the PIT data configuration table to the form's grid. Each grid
 * column is looked up in pitData.Pr_Data_Config by the key (upper-cased form Name, -255, column
 * FieldName), and the matching row sets the column's editing, color, tooltip and numeric format.
 * Columns whose names appear in configRow's COLUMNS list are then hidden whether or not a row
 * matched. Import-editable column names are appended to the shared columnImport field, and
 * IsFieldEditable reads the IMPORT flag through the same key, including flags the apply methods
 * reset to ZERO.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraDataLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Base;

using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using DevExpress.XtraEditors.Repository;
using GARRERIA.HRMBusiness.PR;



namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        /// <summary>
        /// Format dữ liệu
        /// </summary>
        private void ApplyColumnConfig()
        {
            
            decimal dec = 0;
            // Comma-style list of column names, tested with InList at the end of every iteration.
            string strNameHide = configRow[GlobalVariable.COLUMNS].ToString();
            // With form-level IMPORT false the view is set non-editable, so cells stay read-only
            // even where the loop below sets a column's AllowEdit to true.
            if (Convert.ToBoolean(configRow[GlobalVariable.IMPORT]) == false)
            {
                firstActionButton.Enabled = false;
                copyButton.Enabled = false;
                fifthActionButton.Enabled = false;
                closeButton.Enabled = false;
                exportButton.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            

            //Load tiêu đề
            foreach (GridColumn gcItem in grid.ViewGrid.Columns)
            {
                // DataRowCollection.Find needs a primary key of three columns in this order, or it
                // throws.
                DataRowCollection drc = pitData.Pr_Data_Config.DataTable.Rows;
                DataRow dr1 = null;
                dr1 = drc.Find(new object[] { Name.ToUpper(), -255, gcItem.FieldName });

                // A column with no config row keeps its designer settings; only the hide check
                // below applies to it.
                if (dr1 != null)
                {
                    // AllowEdit set from Enabled here is overwritten by the IMPORT branch below,
                    // so the column-level IMPORT flag decides final editability.
                    GARRERIAGridColumnInfo info = Pr_Data_Config.LoadUpdateConfigGrid(dr1);
                    gcItem.VisibleIndex = info.VisibleIndex;
                    gcItem.Visible = info.Visible;
                    gcItem.Width = info.Width;
                    gcItem.OptionsColumn.AllowEdit = info.Enabled;
                    gcItem.OptionsFilter.AllowFilter = info.Filtered;
                    gcItem.Caption = info.DisplayName;
                    DevExpress.XtraGrid.Columns.GridColumn c = gcItem;

                    // Tooltip is FieldName, DASH, the caption just loaded, NEW_LINE, then the
                    // row's COMMENTS.
                    string[] strs = new string[] { c.FieldName, GlobalVariable.DASH, c.Caption, GlobalVariable.NEW_LINE, dr1[GARRERIA.Base.Classes.ObjectBase.COMMENTS].ToString() };
                    c.ToolTip = string.Concat(strs);

                    gcItem.Fixed = info.FixColumn == true ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                    if (info.IsSum == true)
                    {
                        grid.SetSummary(gcItem, info.SumType);
                    }

                    // Only columns implementing IRequire get the required highlight. A COLOR value
                    // below runs later and replaces this background.
                    IRequire iRequire = gcItem as IRequire;
                    if (iRequire != null)
                    {
                        iRequire.Require = info.Require;
                        if (iRequire.Require == true)
                        {
                            gcItem.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            gcItem.AppearanceCell.Options.UseBackColor = true;
                        }
                    }

                    // The initial 16777215 is never used, because TryParse always assigns iColor.
                    // A numeric string goes to Color.FromArgb(int), whose high byte is alpha:
                    // "255" gives alpha 0, blue 255. Non-numeric text goes to String2Color.
                    if (dr1[GARRERIA.Base.Classes.ObjectBase.COLOR].ToString() != string.Empty)
                    {
                        int iColor = 16777215;
                        if (int.TryParse(dr1[GARRERIA.Base.Classes.ObjectBase.COLOR].ToString(), out iColor))
                        {
                            Color colorColumn = Color.FromArgb(Convert.ToInt32(iColor));
                            gcItem.AppearanceCell.BackColor = colorColumn;
                        }
                        else
                        {
                            gcItem.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)dr1[GARRERIA.Base.Classes.ObjectBase.COLOR]);
                        }
                    }
                    // Formula- and estimate-prefixed fields can't be import-edited. Their config
                    // row is reset to ZERO and committed, so a later IsFieldEditable call reads
                    // the reset value.
                    if (Convert.ToBoolean(dr1[GARRERIA.Base.Classes.ObjectBase.IMPORT]) == true)
                    {
                        if (gcItem.FieldName.ToUpper().StartsWith(GARRERIA.Base.Classes.ObjectBase.PRE_FORMULA) == false && gcItem.FieldName.ToUpper().StartsWith(GARRERIA.Base.Classes.ObjectBase.PRE_ESTIMATE) == false)
                        {
                            gcItem.OptionsColumn.AllowEdit = true;
                            // columnImport stays comma-terminated: after columns a then b it holds
                            // a, COMMA, b, COMMA. Both branches yield the same text, and nothing
                            // here clears it first.
                            if (columnImport == string.Empty)
                            {
                                columnImport = gcItem.Name + GlobalVariable.COMMA;
                            }
                            else
                            {
                                columnImport = string.Concat(columnImport, gcItem.Name, GlobalVariable.COMMA);
                            }
                        }
                        else
                        {
                            dr1[GARRERIA.Base.Classes.ObjectBase.IMPORT] = GlobalVariable.ZERO;
                            dr1.EndEdit();
                            gcItem.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else
                    {
                            gcItem.OptionsColumn.AllowEdit = false;
                    }
                    // Expects every configured column to have a ColumnEdit, and numeric ones to be
                    // a RepositoryItemTextEdit, since ri is used without a null check.
                    if (gcItem.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        // Reset per column so one column's decimals don't carry over to the next.
                        dec = 0;
                        // Only a positive DECIMAL_STORE counts; zero or negative gives no
                        // decimals. Example: 2 sets display, edit and mask to F followed by 2.
                        if (Convert.ToInt16(dr1[GARRERIA.Base.Classes.ObjectBase.DECIMAL_STORE]) > 0)
                        {
                            dec = Int64.Parse(Convert.ToInt16(dr1[GARRERIA.Base.Classes.ObjectBase.DECIMAL_STORE]).ToString());
                        }
                        RepositoryItemTextEdit ri = gcItem.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit/EndInit group the three format changes into one update of the
                        // repository item.
                        ri.BeginInit();
                        ri.DisplayFormat.FormatString = string.Concat(GlobalVariable.F, dec.ToString());
                        ri.EditFormat.FormatString = string.Concat(GlobalVariable.F, dec.ToString());
                        ri.Mask.EditMask = string.Concat(GlobalVariable.F, dec.ToString());
                        ri.EndInit();

                    }

                }
                // Runs after the config Visible value, so the hide list wins; hiding it from the
                // customization form keeps users from showing it again there.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gcItem.Name, strNameHide) == true)
                {
                    gcItem.Visible = false;

                    gcItem.OptionsColumn.ShowInCustomizationForm = false;
                }
               
            }

        }
         
        /// <summary>
        /// Format dữ liệu
        /// </summary>
        private void ApplyColumnConfigWithCaptions()
        {
            // Unlike ApplyColumnConfig, sets no visible index, width, caption, filter, fixing,
            // summary or required highlight. It handles only the tooltip, color, editability,
            // numeric format and hiding.
            string strNameHide = configRow[GlobalVariable.COLUMNS].ToString();
            if (Convert.ToBoolean(configRow[GlobalVariable.IMPORT]) == false)
            {
                firstActionButton.Enabled = false;
                copyButton.Enabled = false;
                fifthActionButton.Enabled = false;
                closeButton.Enabled = false;
                exportButton.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            foreach (GridColumn gcItem in grid.ViewGrid.Columns)
            {
                DataRowCollection drc = pitData.Pr_Data_Config.DataTable.Rows;
                DataRow dr1 = null;
                dr1 = drc.Find(new object[] { Name.ToUpper(), -255, gcItem.FieldName });

                if (dr1 != null)
                {
                    // Built from the column's current caption, since this method does not reassign
                    // captions. A non-blank TOOLTIP is appended between BRACES_OPEN and
                    // BRACES_CLOSE.
                    string strToolip = string.Concat(gcItem.FieldName, GlobalVariable.DASH, gcItem.Caption);

                    if (dr1[GARRERIA.Base.Classes.ObjectBase.TOOLTIP].ToString().Trim().Length > GlobalVariable.ZERO)
                    {
                        strToolip = string.Concat(strToolip, GlobalVariable.BRACES_OPEN, dr1[GARRERIA.Base.Classes.ObjectBase.TOOLTIP].ToString(), GlobalVariable.BRACES_CLOSE);
                    }

                    // For an unbound column, each FORMULA_START + FieldName + SQUARE_BRACKET_CLOSE
                    // token in the expression is replaced by that column's caption, so the tooltip
                    // shows the formula in captions. Example: a token for field X becomes X's
                    // caption.
                    if (gcItem.UnboundExpression.ToString() != string.Empty)
                    {
                        string strExpression = gcItem.UnboundExpression.ToString();
                        foreach (DevExpress.XtraGrid.Columns.GridColumn v in grid.ViewGrid.Columns)
                        {
                            strExpression = strExpression.Replace(string.Concat(GARRERIA.Base.Classes.ObjectBase.FORMULA_START, v.FieldName, GlobalVariable.SQUARE_BRACKET_CLOSE), v.Caption);
                        }
                        strToolip = string.Concat(strToolip, GlobalVariable.NEW_LINE, strExpression, GlobalVariable.BRACES_CLOSE);
                    }

                    // COMMENTS go on their own line after the tooltip text and any formula.
                    if (dr1[GARRERIA.Base.Classes.ObjectBase.COMMENTS].ToString().Trim().Length > GlobalVariable.ZERO)
                    {
                        strToolip = string.Concat(strToolip, GlobalVariable.NEW_LINE, dr1[GARRERIA.Base.Classes.ObjectBase.COMMENTS].ToString());
                    }
                    gcItem.ToolTip = strToolip;
                    if (dr1[GARRERIA.Base.Classes.ObjectBase.COLOR].ToString() != string.Empty)
                    {
                        // As above, TryParse always overwrites this initial value.
                        int iColor = 16777215;
                        if (int.TryParse(dr1[GARRERIA.Base.Classes.ObjectBase.COLOR].ToString(), out iColor))
                        {
                            Color colorColumn = Color.FromArgb(Convert.ToInt32(iColor));
                            gcItem.AppearanceCell.BackColor = colorColumn;
                        }
                        else
                        {
                            gcItem.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)dr1[GARRERIA.Base.Classes.ObjectBase.COLOR]);
                        }
                    }
                    // Only the formula prefix blocks import editing here; estimate-prefixed fields
                    // stay editable when flagged.
                    if (Convert.ToBoolean(dr1[GARRERIA.Base.Classes.ObjectBase.IMPORT]) == true)
                    {
                        if (gcItem.FieldName.ToUpper().StartsWith(GARRERIA.Base.Classes.ObjectBase.PRE_FORMULA) == false)
                        {
                            gcItem.OptionsColumn.AllowEdit = true;
                            if (columnImport == string.Empty)
                            {
                                columnImport = gcItem.Name + GlobalVariable.COMMA;
                            }
                            else
                            {
                                columnImport = string.Concat(columnImport, gcItem.Name, GlobalVariable.COMMA);
                            }
                        }
                        else
                        {
                            // Resets the stored flag, so IsFieldEditable then reads the reset
                            // value for this field.
                            dr1[GARRERIA.Base.Classes.ObjectBase.IMPORT] = GlobalVariable.ZERO;
                            dr1.EndEdit();
                            gcItem.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else if (gcItem.FieldName == GlobalVariable.PIT_NAME)
                    {
                        gcItem.OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        gcItem.OptionsColumn.AllowEdit = false;
                    }
                    if (gcItem.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        // Declared per iteration, so each numeric column starts from zero
                        // decimals.
                        decimal dec = 0;
                        if (Convert.ToInt16(dr1[GARRERIA.Base.Classes.ObjectBase.DECIMAL_STORE]) > 0)
                        {
                            dec = Int64.Parse(Convert.ToInt16(dr1[GARRERIA.Base.Classes.ObjectBase.DECIMAL_STORE]).ToString());
                        }
                        // Same precondition as the first method: a numeric column must use a
                        // RepositoryItemTextEdit.
                        RepositoryItemTextEdit ri = gcItem.ColumnEdit as RepositoryItemTextEdit;
                        ri.BeginInit();
                        ri.DisplayFormat.FormatString = string.Concat(GlobalVariable.F, dec.ToString());
                        ri.EditFormat.FormatString = string.Concat(GlobalVariable.F, dec.ToString());
                        ri.Mask.EditMask = string.Concat(GlobalVariable.F, dec.ToString());
                        ri.EndInit();

                    }

                }
                // Applied to every grid column after its config, so listed columns end hidden
                // whatever the row said.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gcItem.Name, strNameHide) == true)
                {
                    gcItem.Visible = false;
                    gcItem.OptionsColumn.ShowInCustomizationForm = false;
                }
            }
        }
       
        /// <summary>
        /// Check xem có được sửa hay không
        /// </summary>
        private bool IsFieldEditable(String strFind)
        {
            // Returns the stored IMPORT flag for strFind under the same three-part key, false when
            // no row matches. Any exception shows the error and returns false, for example a
            // missing primary key in Find, or a DBNull flag that Convert.ToBoolean can't cast.
            try
            {
                DataRowCollection drc = pitData.Pr_Data_Config.DataTable.Rows;
                DataRow dr = drc.Find(new object[] { Name.ToUpper(), -255, strFind });
                if (dr != null)
                {
                    return Convert.ToBoolean(dr[GARRERIA.Base.Classes.ObjectBase.IMPORT]);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

    }
}
