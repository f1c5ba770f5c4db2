/*
 * Drives the department tree, salary grid, toolbar and layout of a salary editing form, and works
 * on one business object that is held both as DataObject and as salaryBusiness. Choosing a
 * department node stores two key strings for filtering the grid. Editing a cell writes the value
 * through to the data set at once, sets the accept flag on the row and asks the business object to
 * update that employee column by face ID. LoadData builds the business object on its first call
 * and reloads it with the form's filter fields on later calls. Saving checks rights, the salary
 * lock and an optional confirmation, then saves the column config before the base save.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : GARRERIA.Base.Forms.FrmDataEditList
    {   /// <summary>
        /// Load tree list
        /// </summary>
        public override void BindTreeList()
        {
            // The department table, its code field and its name field are passed in to build the
            // tree.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Pr_Vn_Department.__TableName],
                Pr_Vn_Department.__FldDepCode,
                Pr_Vn_Department.__FldVnDeptName);

            // For any one language, at most one of these three calls gets true: Vietnamese selects
            // the code column, English the name column and Other_Lang the report-to column. Any
            // other language passes false to all three.
            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Vn_Department.__FldDepCode),
                Language == LanguageType.Vietnamese ? true : false);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Vn_Department.__FldVnDeptName),
                Language == LanguageType.English ? true : false);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Vn_Department.__FldDoReportTo),
                Language == LanguageType.Other_Lang ? true : false);

            // Binding comes after the columns are set up, so it uses their settings.
            treeList.BindData();
        }

        /// <summary>
        /// Treelist click.
        /// </summary>
        /// <param name="node">Node.</param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both keys are cleared first, so that if reading the node record throws, they
                // stay empty and do not keep the previous node's values.
                focusedNodeId = string.Empty;
                departmentFilter = string.Empty;

                // The base handler runs before the keys are assigned, so anything it does during
                // this call sees empty strings.
                base.FocusedNodeChanged(node);
                //join key
                focusedNodeId = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                //where key
                departmentFilter = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();


                // Set width row header base on # rows
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                // Errors are reported under code PR_M_169 and not rethrown, so the tree stays
                // usable.
                ExceptionManager.ProcessException("PR_M_169", ex);
            }
        }

        /// <summary>
        /// Get detail form
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Looks up the detail form type for the table name through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Get list form
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Looks up the list form type for the table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Set gridview
        /// </summary>
        /// <param name="e"></param>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // The event also fires for header areas that have no column, where e.Column is
                // null.
                if (e.Column != null)
                {
                    // Centred, wrapped header text lets long salary column captions use several
                    // lines instead of being cut off.
                    e.Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException("PR_M_170", ex);
            }
        }

        /// <summary>
        /// Grid validatecell
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="e"></param>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {

                // When the month is locked, this only shows a message and returns. It does not set
                // e.Valid, so the editor's value is not rejected here.
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(Common.Lang_MsgInformation, Common.Lang_Lock_Monthpay));
                    return;
                }

                BaseEdit edit = gridview.ActiveEditor;

                try
                {
                    bool c = (bool)(edit.Tag);
                }
                catch (Exception) { }

                // In DevExpress LookUpEdit derives from TextEdit, so it is excluded before the
                // TextEdit test. Text and check editors pass only when their Tag is set.
                if (!(gridview.ActiveEditor is LookUpEdit) &&
                    ((gridview.ActiveEditor is TextEdit && edit != null) ||
                    gridview.ActiveEditor is CheckEdit))
                    if (edit.Tag != null)
                    {
                        if (gridview.FocusedColumn != null)
                        {
                            // Negative handles mark group rows and the new-item row, which have no
                            // data row to write to.
                            if (gridview.FocusedRowHandle >= 0)
                            {
                                // Lấy giá tri mới của cell

                                DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                                int r = gridview.FocusedRowHandle;

                                // The value is written and the binding and DataObject edits are
                                // ended before any later step, so the data set holds the new value
                                // when UpdateEmployeeColumn runs.
                                grid.SetValue(r, col.FieldName, e.Value);
                                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();

                                DataObject.EndEdit();
                                // Edits to the verified or accept display columns end here, so
                                // toggling them does not reset the accept flag or trigger a column
                                // update.
                                if (col.FieldName.ToUpper() == Pr_Employee_Salary_V1.__FldVerifiedByDisplayView ||
                                    col.FieldName.ToUpper() == Pr_Employee_Salary_V1.__FldAcceptByDisplayView)
                                    return;

                                // Any other accepted edit marks the row as accepted by setting the
                                // accept display column to 1.
                                grid.SetValue(r, Pr_Employee_Salary_V1.__FldAcceptByDisplayView, 1);


                                // If the face ID cell is null, ToString throws and the outer catch
                                // reports PR_M_171.
                                string faceID = gridview.GetRowCellValue(r, Pr_Cf_Syn_Employee_Syncronization.__FldFaceID).ToString();
                                // Tax-prefixed columns are never pushed. Insurance-prefixed
                                // columns are pushed only when Check_Column_IsImport is true.
                                // Columns with neither prefix always pass this test.
                                if (!col.FieldName.ToUpper().StartsWith(Pr_Cfg_TaxType.__FldPrefixCol) && (!col.FieldName.ToUpper().StartsWith(Pr_Cfg_InsType.__FldPrefixCol) || salaryBusiness.Check_Column_IsImport(col.FieldName)))
                                {
                                    // Only String, Decimal or Double columns, or columns with the
                                    // insurance-type view prefix of any type, are sent for update.
                                    if (col.ColumnType.Name == "String" || col.ColumnType.Name == "Decimal" || col.ColumnType.Name == "Double" || col.FieldName.ToUpper().StartsWith(Pr_Employee_Salary_V1.__FldPrefixInsType_ColNameView))
                                    {
                                        salaryBusiness.UpdateEmployeeColumn(faceID, col.FieldName, col.ColumnType.Name);
                                    }
                                }
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException("PR_M_171", ex);
            }
        }

        #region [Controller]
        public override void LoadData()
        {
            // On the first call the business object is created and its config is loaded with an
            // empty name, but LoadData is not called. salaryBusiness is a cast of DataObject, so
            // both names refer to the same object.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_V1(GARRERIAMain, btnNew.Visible);
                salaryBusiness = (Pr_Employee_Salary_V1)DataObject;
                salaryBusiness.LoadDataConfig(string.Empty);
            }
            else
            {
                // Later calls copy the form's filter fields into the business object before
                // reloading data and config under the form's Name.
                salaryBusiness.Condittion = condition;
                salaryBusiness.TimeKeepingType = keyFilter;
                salaryBusiness.TypeData_Base = typeDataBase;
                salaryBusiness.Time_TMP = timeFilter;
                salaryBusiness.Day_Start = endDate;
                salaryBusiness.Day_End = startDate;
                salaryBusiness.LoadData();
                salaryBusiness.LoadDataConfig(Name);
                // Accepting changes marks the freshly loaded rows as unchanged, so they are not
                // sent back as edits on the next save.
                salaryBusiness.DataSet.AcceptChanges();
            }
        }
        #endregion

        #region [Layout]
        /// <summary>
        /// Thiết lập thanh công cụ và quyền lưu
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, and the toolbar visibility set below overrides it.
            base.LoadLayout(ftsmain);

            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            base.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            base.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // With 50000 milliseconds, grid tooltips stay up for 50 seconds.
            toolTipController.AutoPopDelay = 50000;
            grid.ToolTipController = toolTipController;
            try
            {
                // CheckSecurity reports denial by throwing. Any exception hides Save and disables
                // actionButton1.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch
            {
                base.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                actionButton1.Enabled = false;
            }
        }

        private void SelectPeriodByMonth(DateTime day_Start, DateTime day_End)
        {
            // After the combo is filled, the first period whose DayEnd month equals day_End's
            // month is selected. The year is not compared, so with periods from several years the
            // earliest listed match wins. If nothing matches, the selection is left as it was.
            ArrayList arraylist = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, false);
            periodCombo.Set(arraylist);

            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[i]).DayEnd.Month == day_End.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = i; return;
                }
            }
        }

        /// <summary>
        /// Lưu layout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The salary column config is saved after the base layout. Context-menu items are then
            // saved only when a menu exists.
            base.SaveLayout(ftsmain);

            salaryBusiness.mPr_Employee_Salary_Config_V1.UpdateData();

            if (gridContextMenu != null)
            {
                ToolStripItem c = null;
                for (int i = 0; i < gridContextMenu.Items.Count; i++)
                {
                    // Each non-separator item is saved with its position as the visible index when
                    // Available, otherwise -1. For example, an available item at index 3 stores 3,
                    // and a hidden one stores -1.
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        c = gridContextMenu.Items[i];
                        GARRERIAMain.GridManager.UpdateColumnConfig(this.Name,
                                                            DevExpress.XtraTreeList.ColumnID.Auto.ToString(),
                                                            c.Name,
                                                            false,
                                                            c.Available,
                                                            c.Width,
                                                            c.Available == true ? i : -1,
                                                            0,
                                                            false,
                                                            false,
                                                            false,
                                                            DevExpress.XtraTreeList.ColumnID.Auto.ToString(),
                                                            "");
                    }
                }

                // Runs once after all items are stored, to clear config entries this form no
                // longer uses.
                GARRERIAMain.GridManager.DeleteUnusedGridConfig(this.Name);
            }
        }

        /// <summary>
        /// Thêm control vào form
        /// </summary>
        public override void SetControls()
        {
            // The period combo is shown for display only and cannot be changed by the user here.
            periodCombo.ComboBox.Enabled = false;
            calculatorEditor.Calculator.Font = new Font("Arial", 14);
            RefreshToolState();
            infoTextBox.Properties.ReadOnly = true;
        }
        #endregion

        #region [ Toolbar ]

        /// <summary>
        /// Lưu dữ liệu lương
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // Only GARRERIAException is caught and ends the save with a message. Other
                // exceptions propagate to the caller.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
                return;
            }
            // The lock is checked after rights, so a user without rights sees the rights error
            // first.
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(Common.Lang_MsgInformation, Common.Lang_Lock_Monthpay));
                return;
            }

            // A confirmation is asked only when ValidateRowsAndFilter returns true. Answering No
            // aborts, and a false result saves without asking.
            if (ValidateRowsAndFilter())
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(
                    GARRERIAMain.ResourceManager.GetString(Common.Lang_MsgAlarm, Common.Lang_MsgCalcAmountOverOrLeave))
                    == DialogResult.No)
                    return;
            }

            // The wait dialog is created before the try so that both the success and the error
            // paths can hide and dispose it.
            waitDialog = new DevExpress.Utils.WaitDialogForm("Please wait - Cập nhật lương...", GARRERIAMain.ResourceManager.GetLocalizedText("Lang_MsgAlarm", "Lang_PlsWaitting"), new Size(248, 48));
            try
            {
                // The column config is saved before the base record save. Warnings are shown only
                // when neither step throws.
                salaryBusiness.mPr_Employee_Salary_Config_V1.UpdateData();
                base.UpdateRecord();

                ShowSalaryWarnings();
                this.waitDialog.Hide();
                this.waitDialog.Dispose();
            }
            catch (Exception ex)
            {
                this.waitDialog.Hide();
                this.waitDialog.Dispose();
                // The error message shows the full exception text after the message.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + Common.NewLine + ex.ToString());
            }
        }
        #endregion
    }

}
