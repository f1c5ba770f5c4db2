/*
 * Sets up this form's grid from shared display settings, saves changed column layouts for
 * administrators, and routes toolbar and button clicks to the business object. ConfigGrid applies
 * view options, focuses the first row and then formats the banded columns. SaveLayout runs the
 * base layout save first and then writes back only those grid columns whose current state differs
 * from the stored GARRERIAGridColumnInfo. The update button runs CanProceed, which checks the lock
 * for StartDate and recalculates days through businessObject, before TryUpdateData saves. Reload
 * and search both go through ReloadData, and other handlers export to Excel, open the lock dialog
 * after a security check, or open the column-info editor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.HR;

using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.TimeKeeping.Pr_Sa_Lock_Type;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
	{
		#region Methods



		protected void ConfigGrid()
		{
			grid.ViewAdv.OptionsView.ShowGroupPanel = (SharedVariables.ShowGroupPanelInGrid);


			grid.ViewAdv.OptionsView.ShowFooter = (SharedVariables.ShowFooterInGrid);
			grid.ViewAdv.OptionsView.ShowFilterPanelMode = SharedVariables.ShowFilterPanelMode;
			grid.ViewAdv.OptionsSelection.MultiSelect = SharedVariables.GridMultiSelect;


			// Both stripe flags read the same setting, so odd and even row styling are switched on
			// or off together.
			grid.ViewAdv.OptionsView.EnableAppearanceEvenRow = SharedVariables.ShowRowStripesInGrid;
			grid.ViewAdv.OptionsView.EnableAppearanceOddRow = SharedVariables.ShowRowStripesInGrid;
			// Only the even-row colour is set here, so odd rows keep the view's default appearance
			// when striping is on.
			grid.ViewAdv.Appearance.EvenRow.BackColor = Color.WhiteSmoke;


			grid.ViewAdv.OptionsView.ShowFilterPanelMode = SharedVariables.FilterRowInGrid;
			grid.ViewAdv.OptionsView.ShowAutoFilterRow = (SharedVariables.ShowFilterRowInGrid);
			grid.ViewAdv.OptionsView.ShowFilterPanelMode = SharedVariables.FilterRowInGrid;
			grid.ViewAdv.OptionsView.AllowHtmlDrawHeaders = SharedVariables.AllowHtmlDrawHeaders;

            string strFocusColumnName = "";
            // RowCount counts the rows left after filtering, so a column filter that hides every
            // row is cleared here.
            if (grid.ViewAdv.RowCount == 0)
            {
                grid.ViewAdv.ClearColumnsFilter();
            }

            grid.ViewAdv.BorderStyle = SharedVariables.BorderStyleGrid;




            // Row handle 0 exists only when the view has rows, which is why the focus move is
            // guarded.
            if (grid.ViewAdv.RowCount > 0)
            {
                grid.ViewAdv.FocusedRowHandle = 0;
            }

            // The indicator width is sized from the row count taken after any filter has been
            // cleared above.
            grid.SetIndicatorWidth(grid.ViewAdv.RowCount);

            bool bResult= grid.Focus();

            // Banded formatting runs last, after every view option above has been applied.
            ApplyBandedColumnFormatting();

        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved before the per-column settings are written.
            base.SaveLayout(ftsmain);
            SaveColumnSettings();

        }


        /// <summary>
        /// Only administrators write column settings. For each grid column the stored info is
        /// loaded by form name, GRID layout and field name, and an update is sent only when
        /// position, editability, visibility, width, filtering, require flag, left pinning, sum
        /// flag or sum type differs.
        /// </summary>
        private void SaveColumnSettings()
        {
            if (Functions.IsAdmin(this.GARRERIAMain) == true)
            {

                int intWidth = 100;
                int intGridColumnNumber =grid.ViewAdv.Columns.Count;
                foreach (GridColumn column in grid.ViewAdv.Columns)
                {
                    IRequire requireEditor = column as IRequire;

                    bool bolRequire = false;
                    // The require flag is stored as a GARRERIAGridKey value. Columns that don't
                    // implement IRequire stay at None.
                    int intRequireVal = (int)GARRERIAGridKey.None;
                    if (requireEditor != null)
                    {
                        intRequireVal = (requireEditor.Require == true ? (int)GARRERIAGridKey.Require : (int)GARRERIAGridKey.None);
                        bolRequire = requireEditor.Require == true ? true : false;
                    }

                    string strSumType = string.Empty;
                    string strSumMember = string.Empty;

                    // Only a Sum summary counts as a sum, so any other summary type leaves IsSum
                    // false and the sum type empty.
                    bool bolIsSum = (column.SummaryItem.SummaryType ==DevExpress.Data.SummaryItemType.Sum) == true ? true : false;
                    bool bolFixColumn = (column.Fixed ==DevExpress.XtraGrid.Columns.FixedStyle.Left) == true ? true : false;
                    if (bolIsSum == true)
                    {
                        strSumType = GARRERIAMain.GridManager.GetStringSummaryType(column.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo objGridInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, ViewLayoutConst.GRID, column.FieldName);

                    if ((objGridInfo.VisibleIndex !=  column.VisibleIndex || objGridInfo.Enabled !=  column.OptionsColumn.AllowEdit
                        || objGridInfo.Visible !=  column.Visible  || objGridInfo.Width !=  column.Width
                        || objGridInfo.Filtered != column.OptionsFilter.AllowFilter) || objGridInfo.Require != bolRequire
                        || objGridInfo.FixColumn != bolFixColumn || objGridInfo.IsSum != bolIsSum
                        || (objGridInfo.SumType != strSumType))
                    {
                        intWidth = column.Width;
                        // Widths over 300 are stored as 100, so a 350-pixel column is saved as 100
                        // while a 300-pixel column stays 300.
                        if (intWidth > 300)
                        {
                            intWidth = 100;
                        }

                        // strSumMember is passed as the empty string it was set to above.
                        GARRERIAMain.GridManager.UpdateGridColumn(this.Name, ViewLayoutConst.GRID, column.FieldName, column.OptionsColumn.AllowEdit,
                            column.Visible, intWidth, column.VisibleIndex, intRequireVal, column.OptionsFilter.AllowFilter,
                            bolFixColumn, bolIsSum, strSumType, strSumMember);


                    }
                }
            }


        }

        /// <summary>
        /// Tree-list counterpart of SaveColumnSettings for administrators, keyed by TREE_LIST. It
        /// always passes false for filtering and keeps the width unclamped, and a stored entry with
        /// Enabled false is sent again on every save.
        /// </summary>
        private void SaveTreeColumnSettings()
        {
            if (Functions.IsAdmin(this.GARRERIAMain) == true)
            {

                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in treeList.Columns)
                {
                    IRequire requireEditor = column as IRequire;

                    bool bolRequire = false;
                    int intRequireVal = (int)GARRERIAGridKey.None;
                    if (requireEditor != null)
                    {
                        intRequireVal = (requireEditor.Require == true ? (int)GARRERIAGridKey.Require : (int)GARRERIAGridKey.None);
                        bolRequire = requireEditor.Require == true ? true : false;
                    }

                    string strSummaryFooter = string.Empty;
                    string strSumMember = string.Empty;

                    // A Sum footer is the only case that sets the sum flag and looks up a footer
                    // type string.
                    bool bolIsSum = (column.SummaryFooter ==DevExpress.XtraTreeList.SummaryItemType.Sum) == true ? true : false;
                    bool bolFixColumn = (column.Fixed ==DevExpress.XtraTreeList.Columns.FixedStyle.Left) == true ? true : false;
                    if (bolIsSum == true)
                    {
                        strSummaryFooter = GARRERIAMain.GridManager.GetStringSummaryType(column.SummaryFooter);
                    }

                    GARRERIAGridColumnInfo objGridInfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, ViewLayoutConst.TREE_LIST, column.FieldName);

                    if ((objGridInfo.VisibleIndex !=  column.VisibleIndex || objGridInfo.Enabled !=  column.OptionsColumn.AllowEdit
                        || objGridInfo.Visible !=  column.Visible  || objGridInfo.Width !=  column.Width
                        || objGridInfo.Enabled == false) || objGridInfo.Require != bolRequire
                        || objGridInfo.FixColumn != bolFixColumn || objGridInfo.IsSum != bolIsSum
                        || (objGridInfo.SumType != strSummaryFooter))
                    {
                        GARRERIAMain.GridManager.UpdateGridColumn(this.Name, ViewLayoutConst.TREE_LIST, column.FieldName, column.OptionsColumn.AllowEdit,
                            column.Visible, column.Width, column.VisibleIndex, intRequireVal, false,
                            bolFixColumn, bolIsSum, strSummaryFooter, string.Empty);
                    }
                }
            }
        }


        /// <summary>
        /// Update Data
        /// </summary>
        private bool TryUpdateData()
        {
            try
            {
                //hien thong bao dang luu du lieu
                WaitDialogForm objSaveResultForm = new WaitDialogForm(SharedObject.UserInfo.Language, GARRERIAMain.ResourceManager.GetString("frmsavedata", "sys_mssg", "Đang lưu dữ liệu", SharedObject.UserInfo.Language), new Size(300, 60));

                // UpdateData's return value decides the result: a positive count gives true, while
                // zero or a negative value gives false.
                int i = businessObject.UpdateData();

                objSaveResultForm.Hide();
                objSaveResultForm.Dispose();

                if (i > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                //an man hinh cho
                waitDialog.Hide();
                waitDialog.Dispose();

                return false;
            }
        }



        /// <summary>
        /// Reloads the business object's data behind a wait dialog and shows I00032 whatever
        /// ReLoadData returns. An exception closes the dialog and shows T00004 instead.
        /// </summary>
        private void ReloadData()
        {
            WaitDialogForm objWaitForm = new WaitDialogForm(SharedObject.UserInfo.Language, GARRERIAMain.MsgManager.Localize("F00102"), new Size(300, 60));


            try
            {
                // With no business object there is nothing to reload and no message is shown.
                if (businessObject != null)
                {
                    bool bolResult = businessObject.ReLoadData();

                    objWaitForm.Hide();
                    objWaitForm.Dispose();

                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("I00032"));
                }
            }
            catch
            {
                objWaitForm.Hide();
                objWaitForm.Dispose();

                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("T00004"));
            }
        }

        private void DoNothing()
        {
        }

        /// <summary>
        /// Returns true after showing H00028 when Check_LockData reports StartDate as locked.
        /// Otherwise it runs Cal_Days behind a wait dialog, returning true when that succeeds and
        /// false after showing T00004 on failure or on an exception.
        /// </summary>
        private bool CanProceed()
        {
            if (businessObject.Check_LockData(StartDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("H00028"));
                return true;
            }
            else
            {
                //hien thong bao dang luu du lieu
                WaitDialogForm objSaveResultForm = new WaitDialogForm(SharedObject.UserInfo.Language, GARRERIAMain.MsgManager.Localize("F00102"), new Size(300, 60));

                try
                {
                    if (businessObject.Cal_Days() == true)
                    {
                        objSaveResultForm.Hide();
                        objSaveResultForm.Dispose();
                        return true;
                    }
                    else
                    {

                        objSaveResultForm.Hide();
                        objSaveResultForm.Dispose();

                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("T00004"));
                    }
                }
                catch
                {
                    objSaveResultForm.Hide();
                    objSaveResultForm.Dispose();

                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("T00004"));
                    return false;
                }
                return false;

            }
        }



        #endregion

        #region Event Handlers


        /// <summary>
        /// Dispatches on the Name of the clicked control, matched against the function and grid
        /// button constants. A name that matches none of them is ignored.
        /// </summary>
        private void OnToolbarItemClick(object sender, EventArgs e)
		{
			string itemname = ((Control) sender).Name;

			if (itemname == GARRERIAFunctionButton.F_BUTTON_RELOAD)
			{
				ReloadData();
			}
			else if (itemname == GARRERIAFunctionButton.F_BUTTON_CLOSE)
			{
				this.Close();
			}
			else if (itemname == GARRERIAFunctionButton.F_BUTTON_UPDATE)
			{
				// The save runs only when CanProceed returns true, and T00004 is shown otherwise.
				if (CanProceed())
				{
					bool bResult = TryUpdateData();
					// I00042 is shown after TryUpdateData completes.
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("I00042"));
				}
				else
				{
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("T00004"));
				}

			}
			else if (itemname == GARRERIAGridButton.GRID_BUTTON_EXPORT_REPORT)
			{
				DoNothing();
			}
			else if (itemname == GARRERIAFunctionButton.F_BUTTON_SEARCH)
			{
				// Search uses the same reload path as the reload button.
				ReloadData();
			}
		}

		private void OnExportClick(object sender, EventArgs e)
		{
			// Exports the grid's contents in XLS format.
			grid.ExportToXLS();
		}

		#endregion


		private void ValidateSearchText(object sender, EventArgs e)
        {
            try
            {
                // Reads the lengths of firstText and comparisonText without changing them.
                if (firstText.Length > 0)
                {
                    int i = comparisonText.Length;

                }
            }
            catch (GARRERIAException exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// For administrators who confirm the reset prompt, the data is saved and this form is
        /// closed before the column-info editor for this form's Name opens modally.
        /// </summary>
        private void OnEditGridInfoClick(object sender, EventArgs e)
        {
            if (Functions.IsAdmin(this.GARRERIAMain) == true)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("frmCustomfield", "button", "Khôi phục lại giao diện mặc định?", SharedObject.UserInfo.Language)) == DialogResult.Yes)
                {
                    businessObject.UpdateData();
                    this.Close();

                    FrmSys_Gridinfo_EditList frm = new FrmSys_Gridinfo_EditList(this.GARRERIAMain, this.Name);
                    string strTitle = frm.Text;
                    // The editor's title is extended with this form's Name while the dialog is
                    // shown and restored after it closes.
                    frm.Text = string.Concat(strTitle, " (", this.Name);
                    DialogResult dlgResult = frm.ShowDialog();
                    frm.Text = strTitle;
                }
            }
        }

        private void OnLockDataClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception raised here or while the lock dialog is shown ends in the generic
                // message below and is passed to BackgroundProcessException.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK,
                      DataAction.ExecuteAction, string.Empty);

                // The lock window spans StartDate to EndDate and uses the HR_TIME_WORK_MANUAL lock
                // type.
                FrmPr_Sa_Lock_EditList frmLock = new FrmPr_Sa_Lock_EditList(this.GARRERIAMain, StartDate, EndDate, Pr_Sa_Lock_Type.HR_TIME_WORK_MANUAL);

                DialogResult dlgResult = frmLock.ShowDialog();
            }
            catch (Exception exc)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Unknown error has been happened, please contact System Administrator for further information", "sys_mssg", "Unknown error has been happened, please contact System Administrator for further information", SharedObject.UserInfo.Language));
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);
            }
        }

      
        }

    }
