/*
 * Drives the grid of a time-work editing form: the layout pass sets each column from stored
 * per-form settings, and paint, validation and focus events then style cells, write edits back and
 * react to tree navigation. The form name and the table key "Hr_Time_Work_Tmp" select the stored
 * column settings. Cell and caption lookups read the "Hr_Lv_Declare_DeclareList" and
 * "Pr_OverTime_Column_Config" tables of mHr_Time_Work's DataSet, so that data must be loaded
 * before the grid paints. Failures in events are sent to the main exception manager, except in
 * header drawing, where they are discarded.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList

    {
        protected override void LayoutGrid()
        {
            // The base layout runs first so the column settings below replace whatever it set.
            base.LayoutGrid();
            // The first pass gives each column a default position from the grid manager, using its
            // absolute index as a fallback key.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.GetDefaultVisibleIndex(Name, "Hr_Time_Work_Tmp", col.FieldName, col.AbsoluteIndex);
            }

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, "Hr_Time_Work_Tmp", col.FieldName);
                // The stored position then replaces the default set in the first pass, so a column
                // keeps a saved order when one exists.
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = !info.ReadOnly;
                col.OptionsFilter.AllowFilter = info.Filter;
                // Columns whose field starts with "SC" take their caption from the overtime column
                // config table rather than the stored display name, and the raw field name stays
                // visible as the tooltip.
                if (col.FieldName.StartsWith("SC"))
                {
                    col.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables["Pr_OverTime_Column_Config"], col.FieldName);
                    col.ToolTip = col.FieldName;
                }
                else
                    col.Caption = info.DisplayName;
                // A stored FixColumn flag pins the column to the left edge, and anything else
                // unpins it.
                col.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (info.IsSum)
                {
                    grid.SetSummary(col, info.SumType);
                }
                // Only columns that implement IRequire receive the Require flag, and required ones
                // get the system info background so they stand out.
                if (col is IRequire)
                {
                    var icol = col as IRequire;
                    icol.Require = info.Require;
                    if (icol.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao switch the grid font, and every other language keeps the font the
            // base layout set.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("MS Gothic");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Phetsarath OT");
            }
        }

        private void GridRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are DevExpress group or special rows, so they are left
                // unstyled.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "LvDeclare_Desc")
                    {
                        // The cell text is used as the primary key of the leave declaration table,
                        // and a missing row or an empty colour string leaves the default
                        // background.
                        DataRow row = mHr_Time_Work.DataSet.Tables["Hr_Lv_Declare_DeclareList"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                            if (row["Lv_Declare_Color"].ToString() != "")
                                e.Appearance.BackColor = Functions.String2Color(row["Lv_Declare_Color"].ToString());
                    }
                    else if ((e.Column.FieldName == "BreakIn1") || (e.Column.FieldName == "BreakOut1") || (e.Column.FieldName == "BreakIn2") || (e.Column.FieldName == "BreakOut2"))
                    {
                        // Break columns use the same colour lookup, so a break cell holding a
                        // leave declaration code shows that declaration's colour.
                        DataRow row = mHr_Time_Work.DataSet.Tables["Hr_Lv_Declare_DeclareList"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                            if (row["Lv_Declare_Color"].ToString() != "")
                                e.Appearance.BackColor = Functions.String2Color(row["Lv_Declare_Color"].ToString());
                    }
                    else if (e.Column.FieldName == "Lv_Declare_Code")
                    {
                        DataRow row = mHr_Time_Work.DataSet.Tables["Hr_Lv_Declare_DeclareList"].Rows.Find(e.CellValue.ToString());
                        if (row != null)
                            if (row["Lv_Declare_Color"].ToString() != "")
                                e.Appearance.BackColor = Functions.String2Color(row["Lv_Declare_Color"].ToString());
                    }
                    else if (e.Column.FieldName == "HalfDay")
                    {
                        // An empty (DBNull) cell is left uncoloured; only the value 1 marks a
                        // half day.
                        if (e.CellValue != DBNull.Value && Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                    else if (e.Column.FieldName == "HoildayType")
                    {
                        // The same rule as HalfDay applies, so an empty cell stays uncoloured and
                        // only the value 1 turns red.
                        if (e.CellValue != DBNull.Value && Convert.ToInt16(e.CellValue) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure while styling, such as a lookup error, goes to the exception manager
                // instead of escaping the paint event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes the edited value into the focused cell and commits the binding, so the data
        /// source holds it before validation moves on; only GARRERIAException is handled here, other
        /// exceptions pass to the caller.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit editor = gridview.ActiveEditor;
                // For a DateEdit whose editor carries a Tag on a real row, the value is written
                // and committed here, and then again by the unconditional steps below.
                if (gridview.ActiveEditor as LookUpEdit == null)
                {
                    if (gridview.ActiveEditor as DateEdit != null && editor != null)
                    {
                        if (editor.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    GridColumn col = gridview.FocusedColumn;
                                    int RowHandle = gridview.FocusedRowHandle;
                                    grid.SetValue(RowHandle, col.FieldName, e.Value);
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                }
                            }
                        }
                    }
                }
                // The write always uses the focused column and row, so the value lands in the cell
                // being edited whatever editor type is active.
                GridColumn col1 = gridview.FocusedColumn;
                int RowHandle1 = gridview.FocusedRowHandle;
                grid.SetValue(RowHandle1, col1.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                // The business object's EndEdit runs only after the binding has committed the row.
                mHr_Time_Work.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // Every header wraps its text, and the checks below are tested in order, so a
                    // field starting with "Lv_" is blue and bold even if it also ends with "IN" or
                    // "OUT".
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    if (e.Column.FieldName.StartsWith("Lv_"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "HoildayType")
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "HalfDay")
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == "NghiChuNgay")
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.EndsWith("IN"))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        // This changes the column's cell background, not only the header.
                        e.Column.AppearanceCell.BackColor = Color.LightGreen;
                    }
                    else if (e.Column.FieldName.EndsWith("OUT"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Column.AppearanceCell.BackColor = Color.LightPink;
                    }
                }
            }
            catch
            {
            }
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            // The base handler runs first, and then the selected node's id field is read from its
            // bound DataRowView into focusedNodeKey.
            base.FocusedNodeChanged(node);
            focusedNodeKey = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            // The indicator column is widened to fit the current row count, because the grid's
            // rows can change when the focused node changes.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        private void ShowCheckInOutDialog(object sender, SelectRowEventArgs e)
        {
            try
            {
                DataRow row = e.rowvalue;
                // Person code, name and day come from the selected row; a null date field makes
                // Convert.ToDateTime throw, which the general catch below handles.
                string Hr_Person_Code = row["Hr_Person_Code"].ToString();
                string Person_Name = row["Person_Name"].ToString();
                DateTime Date_Time = Convert.ToDateTime(row["InOut_Day"]);
                DateTime Date_Time_From2 = Convert.ToDateTime(row["Fromdate"]);
                DateTime Date_Time_To1 = Convert.ToDateTime(row["FromDate"]);
                // The focused row handle is saved so that focus can return to this row after the
                // dialog closes.
                int TimeWorkID = grid.ViewGrid.FocusedRowHandle;
                Form f = new FrmDm_Time_CheckInOut_List(GARRERIAMain, Hr_Person_Code, Person_Name, Date_Time, Date_Time_From2, Date_Time_To1);
                // The dialog is owned by the main form before being shown modally.
                f.Owner = FTSUIApp.mainForm;
                // Focus is restored only when the dialog returns OK, and any other result leaves
                // the grid as it is.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    grid.ViewGrid.FocusedRowHandle = TimeWorkID;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                // Failures of other types also go to the exception manager, so a bad row never
                // ends the click handler with an unhandled error.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list form types are resolved by the shared UI helper from the table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail form types come from the HRM-specific helper instead of the shared one.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
    }
}
