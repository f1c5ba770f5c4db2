/*
 * Styles the time-keeping grid's columns from rows in the column-configuration table and lets the
 * user edit that configuration. ApplyColumnSettings walks every grid column and, for each one with
 * a matching config row, sets a composed tooltip, the cell back colour, whether it is editable and
 * the numeric format. EditConfig refuses to run while data for dayStart is locked; otherwise it
 * saves the layout, persists the configuration, opens the configuration dialog with the current
 * column list, then reloads the configuration and calls ApplyColumnSettings again so the grid
 * reflects any changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        /// <summary>
        /// Columns whose field name has no config row are left exactly as they are; nothing is
        /// reset, so this can be called again after a reload without clearing settings on
        /// unconfigured columns.
        /// </summary>
        private void ApplyColumnSettings()
        {
            IEnumerator columnEnumerator = ((System.Collections.CollectionBase)((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).Columns).GetEnumerator();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn;
            try
            {
                while (columnEnumerator.MoveNext())
                {
                    gridColumn = (DevExpress.XtraGrid.Columns.GridColumn)columnEnumerator.Current;
                    // The lookup key has two values, the constant "NO" and the column's field
                    // name, so it only works if the config table's primary key has two matching
                    // columns in that order.
                    DataRow configRow = timeWork.mHr_Time_Work_Config.DataTable.Rows.Find(new object[] { "NO", gridColumn.FieldName });
                    if (configRow != null)
                    {
                        // The tooltip is built in order: field name and caption, then optional
                        // sort number, readable formula, and description, each appended only when
                        // its source is non-empty.
                        string toolTipText = gridColumn.FieldName + "Tên cột" + gridColumn.Caption;
                        if (configRow["SORT_NO"].ToString().Trim().Length > 0)
                        {
                            toolTipText = toolTipText + "Thứ tự" + configRow["SORT_NO"].ToString() + ". ";
                        }
                        if (gridColumn.UnboundExpression.ToString() != string.Empty)
                        {
                            string readableExpression = gridColumn.UnboundExpression.ToString();
                            // A second pass over all columns turns field references in the unbound
                            // formula into captions.
                            IEnumerator otherColumnEnumerator = ((System.Collections.CollectionBase)((DevExpress.XtraGrid.Views.Base.ColumnView)this.grid.ViewGrid).Columns).GetEnumerator();
                            try
                            {
                                while (otherColumnEnumerator.MoveNext())
                                {
                                    DevExpress.XtraGrid.Columns.GridColumn otherColumn = (DevExpress.XtraGrid.Columns.GridColumn)otherColumnEnumerator.Current;
                                    // Each reference is matched with its label prefix and one
                                    // trailing space. For example, with field OT captioned
                                    // Overtime, the prefix plus "OT + 1" becomes "Overtime+ 1", so
                                    // the space after the field name is consumed.
                                    readableExpression = readableExpression.Replace("Cột " + otherColumn.FieldName + " ", otherColumn.Caption);
                                }
                            }
                            finally
                            {
                                IDisposable disposable = otherColumnEnumerator as System.IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }

                            toolTipText = toolTipText + "Diễn giải" + readableExpression + ". ";
                        }
                        if (configRow["DESCRIPTION"].ToString().Trim().Length > 0)
                        {
                            toolTipText = toolTipText + "Hướng dẫn sử dụng thông tin báo cáo" + configRow["DESCRIPTION"].ToString();
                        }
                        gridColumn.ToolTip = toolTipText;
                        if (configRow["BACK_COLOR"].ToString() != string.Empty)
                        {
                            int BackColor;
                            // A purely numeric BACK_COLOR is read as a packed ARGB integer. For
                            // example, -256 is 0xFFFFFF00, which gives opaque yellow. Any other
                            // text is handed to Functions.String2Color.
                            if (int.TryParse(configRow["BACK_COLOR"].ToString(), out BackColor))
                            {
                                Color clClolor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(BackColor));
                                gridColumn.AppearanceCell.BackColor = clClolor;
                            }
                            else
                            {
                                gridColumn.AppearanceCell.BackColor = Functions.String2Color((string)configRow["BACK_COLOR"]);
                            }
                        }

                        // Person info and crew description columns are always read-only. Columns
                        // named with the C_D prefix follow the WORKDAY_OPTION flag, and every
                        // other configured column is read-only.
                        if (gridColumn.Name == "PERSON_INFO" || gridColumn.FieldName == "PERSON_INFO" || (gridColumn.FieldName == "CREW_DESC"))
                        {
                            gridColumn.OptionsColumn.AllowEdit = false;
                        }
                        else if (gridColumn.Name.StartsWith("C_D"))
                        {
                            if (System.Convert.ToBoolean(configRow["WORKDAY_OPTION"]))
                            {
                                gridColumn.OptionsColumn.AllowEdit = true;
                            }
                            else
                            {
                                gridColumn.OptionsColumn.AllowEdit = false;
                            }
                        }
                        else
                        {
                            gridColumn.OptionsColumn.AllowEdit = false;
                        }
                        // Only columns whose editor already shows a numeric format are
                        // reformatted. The display format, edit format and mask all get the same
                        // "n" pattern so shown and typed values agree.
                        if (gridColumn.ColumnEdit != null && gridColumn.ColumnEdit.DisplayFormat.FormatType == FormatType.Numeric)
                        {
                            decimal Decimals = new decimal();
                            // DECIMALS values of zero or below leave the count at 0, giving "n0".
                            // A value of 2 gives "n2".
                            if (System.Convert.ToInt16(configRow["DECIMALS"]) > 0)
                            {
                                Decimals = System.Convert.ToInt16(configRow["DECIMALS"]);
                            }
                            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEdit = gridColumn.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
                            // BeginInit and EndInit batch the three format changes into one update
                            // of the repository item.
                            riTextEdit.BeginInit();
                            riTextEdit.DisplayFormat.FormatString = "n" + Decimals.ToString();
                            riTextEdit.EditFormat.FormatString = "n" + Decimals.ToString();
                            riTextEdit.Mask.EditMask = "n" + Decimals.ToString();
                            riTextEdit.EndInit();
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = columnEnumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        private void EditConfig(object sender, EventArgs e)
        {
            try
            {
                if (timeWork.Check_LockData(dayStart))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERR_LOCK_DATA", "Data is locked."));
                }
                else
                {
                    // The layout is saved and pending config edits are written before the dialog
                    // opens, so the dialog works from stored data.
                    SaveGridLayout();
                    timeWork.mHr_Time_Work_Config.UpdateData();
                    List<ItemCombobox> Columns = new List<ItemCombobox>();
                    IEnumerator columnEnumerator = ((System.Collections.CollectionBase)((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns).GetEnumerator();
                    try
                    {
                        while (columnEnumerator.MoveNext())
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gridColumn = (DevExpress.XtraGrid.Columns.GridColumn)columnEnumerator.Current;
                            // An empty caption falls back to the column name, so every entry in
                            // the dialog's column list has a visible label.
                            Columns.Add(new ItemCombobox(gridColumn.Name, gridColumn.Caption == string.Empty ? gridColumn.Name : gridColumn.Caption));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = columnEnumerator as System.IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }

                    // The dialog result is not checked. The config is reloaded and reapplied
                    // whether the user saved or cancelled.
                    DialogResult nRet = new FrmHr_Time_Work_Config_EditList(GARRERIAMain, Columns, Name.ToUpper(), employeeCode).ShowDialog(this);

                    timeWork.mHr_Time_Work_Config.LoadData();
                    ApplyColumnSettings();
                }
            }
            catch (Exception Ex)
            {
                // Any failure in the lock check, saving, the dialog or reapplying goes to the
                // application's exception manager instead of propagating out of the event handler.
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the designer's component container before the base form's disposal, and
                // only on an explicit dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
