/*
 * Sets up and drives the permission form's toolbar, tab pages and grids. SetControls hides most
 * toolbar buttons, defaults the function type to CRUD, and builds two hidden tab sets: module tabs
 * in functionTypeTabs, limited to allowedModuleIds, and project tabs in detailTabs, limited to the
 * user's projects unless the user is an admin. ReloadPermissions looks up the current user's
 * permission row, derives listModule from it, shows only the module tabs in that list, selects the
 * first tab and reloads data and access rules. OnGridTabChanged records the chosen tab and
 * refreshes permission data for the account tab. The customization form and layout saving cover
 * the form's three grids and its tree.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.CriteriaEditor;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Filter;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.Tools;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        #region Protected Method
        /// <summary>
        /// Every tab page created here starts hidden; ReloadPermissions decides later which module
        /// tabs become visible.
        /// </summary>
        public override void SetControls()
        {
            // Every toolbar button set in this block is hidden, including save, refresh and print.
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // The combo lists all function types, and both its edit value and the FunctionType
            // field are set to TYPE_CRUD so they start out in agreement.
            this.companyCombo.Set(MIRORIAFunctionType.GetFunctionTypeAllList(GARRERIAMain));
            this.companyCombo.ComboBox.EditValue = MIRORIAFunctionType.TYPE_CRUD;
            FunctionType = MIRORIAFunctionType.TYPE_CRUD;
            // Both tab controls are emptied before pages are added, so calling this again rebuilds
            // the tabs instead of adding duplicates.
            this.detailTabs.TabPages.Clear();
            this.functionTypeTabs.TabPages.Clear();
            DevExpress.XtraTab.XtraTabPage xtra;

            // The module list gets two extra entries, the common-new item and the project-account
            // item. Any entry becomes a tab only if InListAbsolute finds its Id in
            // allowedModuleIds.
            List<ItemCombobox> moduleList = ModuleList.GetModuleList(GARRERIAMain);
            moduleList.Add(new ItemCombobox(FTSIDCommon.COMMON_NEW, GARRERIAMain.MsgManager.Localize(GARRERIAMsgInfo.TabName_New)));
            moduleList.Add(new ItemCombobox(FTSIDCommon.PROJECT_ACCOUNT, GARRERIAMain.MsgManager.Localize(GARRERIAMsgInfo.TabName_HR_Account)));
            foreach (ItemCombobox item in moduleList)
            {
                if (Functions.InListAbsolute(item.Id, allowedModuleIds))
                {
                    xtra = new DevExpress.XtraTab.XtraTabPage();
                    xtra.Text = item.Name;
                    xtra.Tag = item;
                    xtra.Height = functionTypeTabs.Height - 50;
                    // Colours alternate by the number of pages already added: the first page
                    // (count 0) is Brown, the second (count 1) DarkBlue, the third Brown again.
                    if (functionTypeTabs.TabPages.Count % 2 == 0)
                    {
                        xtra.BackColor = Color.Brown;
                    }
                    else
                    {
                        xtra.BackColor = Color.DarkBlue;
                    }
                    xtra.ForeColor = Color.White;
                    // The page stays hidden until ReloadPermissions finds its module Id in
                    // listModule.
                    xtra.PageVisible = false;
                    this.functionTypeTabs.TabPages.Add(xtra);
                }
            }
            foreach (ItemCombobox item in ProjectList.GetProjectList(GARRERIAMain))
            {
                // Admins get a tab for every project. Other users get one only for projects listed
                // in GARRERIAMain.ProjectID.
                if (Functions.IsAdmin(GARRERIAMain))
                {
                    xtra = new DevExpress.XtraTab.XtraTabPage();
                    xtra.Text = item.Name;
                    xtra.Tag = item;
                    xtra.Height = detailTabs.Height - 50;
                    if (detailTabs.TabPages.Count % 2 == 0)
                    {
                        xtra.BackColor = Color.Brown;
                    }
                    else
                    {
                        xtra.BackColor = Color.DarkBlue;
                    }
                    xtra.ForeColor = Color.White;
                    xtra.PageVisible = false;
                    this.detailTabs.TabPages.Add(xtra);
                }
                else
                {
                    // This is a linear scan of the user's project ids. The break stops at the
                    // first match, so a project id listed twice still yields only one tab.
                    for (int i = 0; i < GARRERIAMain.ProjectID.Count; i += 1)
                    {
                        if (GARRERIAMain.ProjectID[i] == item.Id)
                        {
                            xtra = new DevExpress.XtraTab.XtraTabPage();
                            xtra.Text = item.Name;
                            xtra.Tag = item;
                            xtra.Height = detailTabs.Height - 50;
                            if (detailTabs.TabPages.Count % 2 == 0)
                            {
                                xtra.BackColor = Color.Brown;
                            }
                            else
                            {
                                xtra.BackColor = Color.DarkBlue;
                            }
                            xtra.ForeColor = Color.White;
                            xtra.PageVisible = false;
                            this.detailTabs.TabPages.Add(xtra);
                            break;
                        }
                    }
                }
            }
            // Group rows in the function grid open expanded instead of collapsed.
            this.FunctionGrid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;
            this.closeButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAMsgInfo.CRUD_OneTable, GARRERIAMsgInfo.CRUD_OneTableDesc);
            this.cancelButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAMsgInfo.Other1, GARRERIAMsgInfo.Other1Desc);
            this.exportButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAMsgInfo.Other2, GARRERIAMsgInfo.Other2Desc);
            this.permissionButton1.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAMsgInfo.Other3, GARRERIAMsgInfo.Other3Desc);
            this.permissionButton3.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAMsgInfo.Config_Child, GARRERIAMsgInfo.Config_ChildDesc);

            // The admin-only and collapse buttons are visible only when IsAdmin is true for the
            // current main object.
            if (Functions.IsAdmin(GARRERIAMain))
            {
                this.adminOnlyButton.Visible = true;
                this.collapseButton.Visible = true;
            }
            else
            {
                this.adminOnlyButton.Visible = false;
                this.collapseButton.Visible = false;
            }
            // The checkbox starts from the isChecked field, which ReloadPermissions also reads to
            // choose its branch.
            this.checkOption.CheckBox.Checked = isChecked;
        }

        /// <summary>
        /// Any change of page in the control wired to this handler reloads the whole permission
        /// state.
        /// </summary>
        private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            ReloadPermissions();
        }

        private void ReloadPermissions()
        {
            DataRow row;
            // The row is looked up by primary key with UserCode. If the user has no row, the
            // method returns at once and the tabs, data and rules stay as they were.
            row = permissionEditor.DataSet.Tables[GARRERIASecurityDTableName.SEC_PERMISSION_NEW].Rows.Find(UserCode);
            if (row == null)
            {
                return;
            }
            // listModule is the row's ProjectIds text with a fixed suffix appended. It then serves
            // as the membership list for the module tabs and for the module lookup further down.
            listModule = row[GARRERIASecurityColumnName.ProjectIds].ToString() + "[unreadable]";
            // Loads the organization data for the row's group id, passing true.
            permissionEditor.LoadDm_Pr_Hr_Organization(row[GARRERIASecurityColumnName.GroupID].ToString(), true);

            // Every module tab is hidden first, so tabs shown for an earlier user do not stay
            // visible.
            foreach (DevExpress.XtraTab.XtraTabPage xtra in this.functionTypeTabs.TabPages)
            {
                xtra.PageVisible = false;
            }
            // In both branches a module tab is shown exactly when its Id is in listModule. When
            // isActive is set, the project-account tab is shown and the loop moves straight on to
            // the next page.
            if (isChecked)
            {
                foreach (DevExpress.XtraTab.XtraTabPage xtra in this.functionTypeTabs.TabPages)
                {
                    if (Functions.InListAbsolute(((ItemCombobox)xtra.Tag).Id, listModule))
                    {
                        if (isActive)
                        {
                            if (((ItemCombobox)xtra.Tag).Id == FTSIDCommon.PROJECT_ACCOUNT)
                            {
                                xtra.PageVisible = true;
                                continue;
                            }
                        }
                        if (((ItemCombobox)xtra.Tag).Id == FTSIDCommon.COMMON_NEW)
                        {
                            xtra.PageVisible = true;
                        }
                        else
                        {
                            xtra.PageVisible = true;
                        }
                    }
                }
            }
            else
            {
                foreach (DevExpress.XtraTab.XtraTabPage xtra in this.functionTypeTabs.TabPages)
                {
                    if (Functions.InListAbsolute(((ItemCombobox)xtra.Tag).Id, listModule))
                    {
                        if (isActive)
                        {
                            if (((ItemCombobox)xtra.Tag).Id == FTSIDCommon.PROJECT_ACCOUNT)
                            {
                                xtra.PageVisible = true;
                                continue;
                            }
                        }
                        xtra.PageVisible = true;
                    }
                }
            }
            // The first page is selected, and selectedTabId is taken from that page's Tag before
            // LoadData runs.
            this.functionTypeTabs.SelectedTabPageIndex = 0;
            selectedTabId = ((ItemCombobox)this.functionTypeTabs.SelectedTabPage.Tag).Id;
            // After loading, the module column's lookup is rebound to the module list filtered by
            // listModule. Access rules are then applied and the tree is fully expanded.
            LoadData();
            ((RepositoryItemLookUpEditBase)this.FunctionGrid.ViewGrid.Columns[GARRERIADataCommon.ModuleID].ColumnEdit).DataSource = ModuleList.GetModuleList(GARRERIAMain, listModule, true);
            ApplyAccessRules();
            permissionTree.ExpandAll();
        }

        /// <summary>
        /// A tab change is ignored while no row is focused in userGroupGrid (focused handle below
        /// zero). In that case selectedTabId keeps its previous value.
        /// </summary>
        private void OnGridTabChanged(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            if (userGroupGrid.ViewGrid.FocusedRowHandle < 0)
            {
                return;
            }
            selectedTabId = ((ItemCombobox)e.Page.Tag).Id;
            // Only the project-account tab reloads permission data for UserCode, with a wait
            // dialog shown before LoadData and hidden after it. Any other tab only reapplies the
            // access rules.
            if (selectedTabId == FTSIDCommon.PROJECT_ACCOUNT)
            {
                ChangedStatus changedStatus = CheckPendingChanges();
                GARRERIAMain.WaitDialogShow(GARRERIAMsgCRUD.GetData, "", 0, 1000);
                permissionEditor.LoadData(true, UserCode, "", "");
                GARRERIAMain.WaitDialogHide();
            }
            ApplyAccessRules();
        }

        /// <summary>
        /// The customization form receives the detail, function and user-group grids plus the
        /// permission tree, so the user can customize all four.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            List<GARRERIADataGrid> listGarreriaGrid = new List<GARRERIADataGrid>(1);
            listGarreriaGrid.Add(DetailGrid);
            listGarreriaGrid.Add(FunctionGrid);
            listGarreriaGrid.Add(userGroupGrid);
            List<GARRERIATreeList> listGarreriaTreeList = new List<GARRERIATreeList>();
            listGarreriaTreeList.Add(permissionTree);
            return new CustomizationForm(this, listGarreriaGrid, listGarreriaTreeList, ftsmain);
        }

        /// <summary>
        /// The base layout is saved first, then the grid layouts.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            SaveGridLayout();
        }
        #endregion
    }
}
