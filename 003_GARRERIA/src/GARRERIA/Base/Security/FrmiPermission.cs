/*
 * Shows a permission editor built on the DevExpress tree, grid and tab controls. The menu tree is
 * filled from Sec_Menu. Each focus change there reloads the user groups (Sec_User_Group) whose
 * GroupPermissions contain the focused menu id, keeping only groups in the current user's
 * organization subtree. The project combo and the module tabs pick which module and project
 * PermissionData.UpdatePermissionModuleChange works on. The SelectNegative flag stops
 * FocusedNodeChanged from sending that update while tabs or tree cells are being rebuilt. Buttons
 * add, edit and delete users and menu groups through dialogs, then reload the affected tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CastHelpers;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// The menu tree (treeList), the grid and the toolbar come from FrmDataEditList. This class
    /// adds the user-group tree, the project combo and the module tabs.
    /// </summary>
    public class FrmiPermission : FrmDataEditList
    {
        /// <summary>
        /// While true, FocusedNodeChanged skips UpdatePermissionModuleChange. The constructor
        /// leaves it true after swapping tree cells, and moduleChoice sets it back to false before
        /// its own explicit update.
        /// </summary>
        bool SelectNegative = false;
        /// <summary>
        /// Holds the same object as DataObject, typed as PermissionData. LoadData sets it and
        /// btnReload_Click uses it.
        /// </summary>
        PermissionData menu;

        #region "WinForm Designer"

        private System.ComponentModel.IContainer components;

        GARRERIAComboCom garreriaProject;
        private GARRERIATreeList OrganizationTree;
        private GARRERIAButton btnAddGroup;
        private GARRERIAButton btnEditGroup;
        private GARRERIAButton btnDeleteGroup;
        private GARRERIAButton btnAddMenuGroup;
        private GARRERIAButton btnDeleteMenuGroup;
        private GARRERIAButton btnEditMenuGroup;
        private GARRERIAShadowPanel panel3;
        private GARRERIAButton btnMenuMapping;
        private GARRERIATabControl tabGroup;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private GARRERIAButton btnViewMenuGroup;
        private System.Windows.Forms.ContextMenuStrip ctxIPermissionList;
        private System.Windows.Forms.ToolStripMenuItem accessMenu;
        private GARRERIAButton btnReload;

        #endregion

        #region "Contruct"

        /// <summary>
        /// Builds the designer controls only. No data object, tabs or bindings are set up here.
        /// </summary>
        public FrmiPermission() :base()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Order matters. The relation id fields are set before the controls exist. The grid and
        /// both trees are bound before LoadLayout. SetControls needs Sec_Menu and Sec_User_Group
        /// already in DataObject.DataSet.
        /// </summary>
        public FrmiPermission(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
        {
            RelTreeListIdField = "MenuId";
            RelGridIdField = "MenuId";

            InitializeComponent();
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;

            ShowTextFooter = false;


            ConfigGrid();
            ShowTreeList = false;
            ClearFilter = false;
            BindTreeList();
            ConfigTreeList();


            LoadLayout();


            SetControls();

            // Subscribing only after SetControls means the ItemIndex assignment inside SetControls
            // happens with no handler attached. The first moduleChoice run is made explicitly at
            // the end of the constructor instead.
            garreriaProject.ComboChange += new EventHandler(moduleChoice);

            SelectNegative = false;
            
            // Exchanges the ParentId and MenuId cell values of each node in treeList.Nodes. For
            // example, ParentId "A" and MenuId "B" become ParentId "B" and MenuId "A". Every later
            // read of node["MenuId"] therefore gets the former ParentId value. The same loop runs
            // again after each Sec_Menu reload in the menu-group handlers.
            for (int i = 0; i < treeList.Nodes.Count; i++)
            {
                string id;

                    id = Functions.ConvertToString( treeList.Nodes[i]["ParentId"] );
                    treeList.Nodes[i]["ParentId"] = treeList.Nodes[i]["MenuId"];
                    treeList.Nodes[i]["MenuId"] = id;
                
                SelectNegative = true;
            }
            SelectNegative = true;
            treeList.OptionsBehavior.Editable = true;
            treeList.OptionsBehavior.EnableFiltering = true;

            // Clears the parent field that BindTreeList set to GroupName, so the user groups show
            // as a flat list.
            OrganizationTree.ParentFieldName = "";

            OrganizationTree.OptionsBehavior.EnableFiltering = true;
            // Selects the first project and runs moduleChoice directly so the module tabs are
            // shown and the first update is sent. moduleChoice ends with SelectNegative false.
            garreriaProject.ComboBox.ItemIndex = 0;
            moduleChoice(garreriaProject, new EventArgs());

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
        }


        #endregion
        #region "Layout"

        /// <summary>
        /// Lays out tabGroup with a FlowLayout: no top, bottom or near margin, no vertical gap and
        /// 5 pixels between items, aligned to the near side.
        /// </summary>
        public override void LayoutItems()
        {

            FlowLayout ctlLayout = new FlowLayout();
            ctlLayout.ContainerControl = tabGroup;
            ctlLayout.TopMargin = 0;
            ctlLayout.BottomMargin = 0;
            ctlLayout.HorzNearMargin = 0;
            ctlLayout.VGap = 0;
            ctlLayout.HGap = 5;
            ctlLayout.AutoLayout = true;
            ctlLayout.Alignment = FlowAlignment.Near;

        }


        #endregion
        #region "Events Controls"

        /// <summary>
        /// Hides every module tab, then shows only those whose module Id is in the user's
        /// ModuleList with "9999" appended. For example, ModuleList "INV,SAL" becomes
        /// "INV,SAL,9999", and Functions.InListAbsolute decides membership. Then it selects the
        /// first tab and pushes the focused menu, the tab's module and the project to
        /// UpdatePermissionModuleChange.
        /// </summary>
        private void moduleChoice(object sender, EventArgs e)
        {
            // Raised while the tab pages change visibility and selection, so FocusedNodeChanged
            // does not send its own update during the rebuild.
            SelectNegative = true;

            foreach (DevExpress.XtraTab.XtraTabPage tabGroupPage in tabGroup.TabPages)
            {
                tabGroupPage.PageVisible = false;
            }

            string allModul = GARRERIAMain.UserInfo.ModuleList + ",9999";

            foreach (DevExpress.XtraTab.XtraTabPage tabGroupPage in tabGroup.TabPages)
            {
                // Every tab page added by SetControls carries its ItemCombobox in Tag, which
                // supplies the module Id.
                if (Functions.InListAbsolute((tabGroupPage.Tag as ItemCombobox).Id, allModul))
                {
                    tabGroupPage.PageVisible = true;
                }
            }

                tabGroup.SelectedTabPageIndex = 0;

            SelectNegative = false;
            
            // The update is sent only when a tab is selected and a menu node has focus.
            if (tabGroup.SelectedTabPage!=null)
                if (treeList.FocusedNode!=null)
            ((PermissionData)DataObject).UpdatePermissionModuleChange(treeList.FocusedNode["MenuId"].ToString(), (tabGroup.SelectedTabPage.Tag as ItemCombobox).Id,garreriaProject.ComboBox.EditValue.ToString());
        }

        /// <summary>
        /// Records the menu id on PermissionData and reloads the user groups that reference it.
        /// Groups outside the current user's organization subtree are dropped. The module update is
        /// then sent unless SelectNegative is set. ReloadUserGroup repeats the same loading steps.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            ((PermissionData)DataObject).MenuId = treeList.Nodes[node.Id]["MenuId"].ToString();
            object menuId = treeList.Nodes[node.Id]["MenuId"];
            // Matching is by substring of GroupPermissions. For example, id "12" matches "3,12,7".
            // EscapeQuote doubles any single quote so the filter literal stays well formed.
            DataTable userGroups = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "Sec_User_Group", "", "GroupPermissions like '%" + EscapeQuote(menuId == null ? null : menuId.ToString()) + "%'");
            // Rows are gathered first and deleted afterwards. Deleting while enumerating Rows
            // would change the collection under the foreach.
            List<DataRow> rowDeletes = new List<DataRow>();
            foreach (DataRow row in DataObject.DataSet.Tables["Sec_User_Group"].Rows)
            {
                // Dm_Organization.IsChildOrSame is checked against V_Sys_Organization, with the
                // current user's OrganizationID and the row's OrganizationID as arguments.
                if (!Dm_Organization.IsChildOrSame(DataObject.DataSet.Tables["V_Sys_Organization"], GARRERIAMain.UserInfo.OrganizationID, row["OrganizationID"].ToString()))
                    rowDeletes.Add(row);
            }

            foreach (DataRow row in rowDeletes)
            {
               row.Delete();
            }
            // AcceptChanges turns the deletions into removals, so the table holds only the visible
            // groups and has no pending deletes to save.
            DataObject.DataSet.Tables["Sec_User_Group"].AcceptChanges();

            if (!SelectNegative) {
                if (tabGroup.SelectedTabPage != null)
                    ((PermissionData)DataObject).UpdatePermissionModuleChange(node["MenuId"].ToString(), (tabGroup.SelectedTabPage.Tag as ItemCombobox).Id, garreriaProject.ComboBox.EditValue.ToString());
                }
        }

        /// <summary>
        /// Fills the project combo and rebuilds the module tabs. An admin gets one tab per module.
        /// Any other user gets tabs only for modules whose Id appears in the GroupPermissions of
        /// the Sec_Menu row found by their UserGroupID. Every tab starts hidden until moduleChoice
        /// shows it.
        /// </summary>
        public override void SetControls()
        {
            LayoutItems();

            garreriaProject.Set(ProjectList.GetProjectList(GARRERIAMain));

            garreriaProject.ComboBox.ItemIndex = 0;

            DevExpress.XtraTab.XtraTabPage tabGroupPage;
            // A counter that alternates tab colours. The first module gets 10001, which is odd, so
            // DarkBlue; the second gets 10002, which is even, so Brown.
            int i = 10000;

            // Removes the designer's placeholder pages before the module pages are added.
            tabGroup.TabPages.Clear();

            // Sec_Menu is keyed on ParentId only for this lookup, so Rows.Find can locate the row
            // for the user's group. The key is restored to MenuId right after, because every later
            // Rows.Find on Sec_Menu in this form looks up by MenuId. A missing row makes userGroupMenuRow
            // null and the next line throws.
            DataObject.DataSet.Tables["Sec_Menu"].PrimaryKey = new DataColumn[] { DataObject.DataSet.Tables["Sec_Menu"].Columns["ParentId"] };

            DataRow userGroupMenuRow = DataObject.DataSet.Tables["Sec_Menu"].Rows.Find(GARRERIAMain.UserInfo.UserGroupID);
            string moduleGroups = userGroupMenuRow["GroupPermissions"].ToString();
            // For example, "INV,SAL" splits into "INV" and "SAL". Each part is compared to a
            // module Id by exact string equality below.
            string[] ArrGroups = moduleGroups.Split(',');

            DataObject.DataSet.Tables["Sec_Menu"].PrimaryKey = new DataColumn[] { DataObject.DataSet.Tables["Sec_Menu"].Columns["MenuId"] };


            foreach (ItemCombobox itemModule in ModuleList.GetModuleList(GARRERIAMain))
            {
                i++;
                // Functions.IsAdmin is evaluated once per module. Admins skip the GroupPermissions
                // check entirely.
                if (Functions.IsAdmin(GARRERIAMain))
                {
                    tabGroupPage = new DevExpress.XtraTab.XtraTabPage();
                    tabGroupPage.Text = itemModule.Name;
                    tabGroupPage.Tag = itemModule;
                    tabGroupPage.Height = tabGroup.Height - 3;
                    if (i % 2 == 0)
                    {
                        tabGroupPage.BackColor = Color.Brown;
                    }
                    else
                    {
                        tabGroupPage.BackColor = Color.DarkBlue;
                    }
                    tabGroupPage.ForeColor = Color.White;
                    tabGroupPage.PageVisible = false;

                    tabGroup.TabPages.Add(tabGroupPage);
                }
                else
                {
                    for (int j = 0; j < ArrGroups.Length; j++)
                    {
                        if (ArrGroups[j] == itemModule.Id)
                        {
                            tabGroupPage = new DevExpress.XtraTab.XtraTabPage();
                            tabGroupPage.Text = itemModule.Name;
                            tabGroupPage.Tag = itemModule;
                            tabGroupPage.Height = tabGroup.Height - 3;
                            if (i % 2 == 0)
                            {
                                tabGroupPage.BackColor = Color.Brown;
                            }
                            else
                            {
                                tabGroupPage.BackColor = Color.DarkBlue;
                            }
                            tabGroupPage.ForeColor = Color.White;
                            tabGroupPage.PageVisible = false;

                            tabGroup.TabPages.Add(tabGroupPage);
                            // Stops at the first match, so a module listed twice in
                            // GroupPermissions still gets one tab.
                            break;
                        }
                    }
                }
            }

            // Groups the grid rows by Permission and keeps every group expanded.
            grid.ViewGrid.Columns["Permission"].Group();
            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).OptionsBehavior.AutoExpandAllGroups = true;
        }

        /// <summary>
        /// Sends the newly selected page's module, the focused menu id and the project to
        /// UpdatePermissionModuleChange. Unlike FocusedNodeChanged, this handler does not check
        /// SelectNegative.
        /// </summary>
        private void tabGroup_Selected(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            ((PermissionData)DataObject).UpdatePermissionModuleChange(treeList.FocusedNode["MenuId"].ToString(), (e.Page.Tag as ItemCombobox).Id, garreriaProject.ComboBox.EditValue.ToString());

        }


        /// <summary>
        /// Attaches the form's own context menu after the base layout, so the base settings do not
        /// replace it.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            ShowContextMenu = true;

            grid.ContextMenuStrip = ctxIPermissionList;

        }

        #endregion

        #region "Binding Dataset and Layout"

        /// <summary>
        /// Creates the permission data object. menu keeps a typed reference to the same instance.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new PermissionData(GARRERIAMain);
            menu = (PermissionData)DataObject;
        }

        /// <summary>
        /// Six text columns and six check columns are bound. Permission is the only text column
        /// whose third SetTextColumn argument is true. It is also the column SetControls groups by.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("MenuId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NameVN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ParentId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Permission"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Module"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Type"), false, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo("OpenForm"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ViewList"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Print"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Import"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Export"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Active"));

            grid.BindData();
        }

        /// <summary>
        /// The menu tree is keyed by MenuId with ParentId as its parent. The user-group tree is
        /// keyed by Id with GroupName as parent field, until the constructor clears that parent
        /// field. The Id column is then shown first under the caption "GroupMenu".
        /// </summary>
        public override void BindTreeList()
        {
            
            treeList.CreateTreeList(DataObject.DataSet.Tables["Sec_Menu"], "MenuId", "ParentId");
            treeList.SetTextColumn(new FieldInfo("ParentId", DbType.String, false, false), false);
            treeList.SetTextColumn(new FieldInfo("MenuId", DbType.String, false, false), false);
            treeList.SetTextColumn(new FieldInfo("ParentId", DbType.String, false, false), false);
            treeList.BindData();

            OrganizationTree.CreateTreeList(DataObject.DataSet.Tables["Sec_User_Group"], "Id", "GroupName");
            OrganizationTree.SetTextColumn(new FieldInfo("Id", DbType.String, false, false), false);
            OrganizationTree.SetTextColumn(new FieldInfo("GroupName", DbType.String, false, false), false);
            OrganizationTree.SetTextColumn(new FieldInfo("Id", DbType.String, false, false), false);
            OrganizationTree.BindData();
            OrganizationTree.Columns["Id"].VisibleIndex =0;
            OrganizationTree.Columns["Id"].Caption = "GroupMenu";
            OrganizationTree.Columns["Id"].Visible = true;


        }

        #endregion

        #region "Events"

        /// <summary>
        /// Sets one value into the current grid column for all selected rows, using the value
        /// returned by FrmAdd_Value_Column_Permission. A column that does not allow editing gets an
        /// error message instead. Only GARRERIAException is caught here.
        /// </summary>
        private void accessMenu_Click(object sender, EventArgs e)
        {
            try
            {
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                string columnName = grid.CurrentColumnName;
                bool allowEdit = grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                if (allowEdit)
                {
                    ToolStripMenuItem item = sender as ToolStripMenuItem;
                    if (item.Name == "accessMenu")
                    {
                        if (selectedRows.Length != 0)
                        {
                            List<DataRow> rows = new List<DataRow>();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                // Negative handles, such as grouping rows in the
                                // Permission-grouped view, have no DataRow and are skipped.
                                if (selectedRows[i] >= 0)
                                    rows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                            }
                            GridColumn column = grid.ViewGrid.Columns[columnName];
                            FrmAdd_Value_Column_Permission frmValue = new FrmAdd_Value_Column_Permission(GARRERIAMain, column);
                            frmValue.ShowDialog();
                            if (frmValue.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // BeginUpdate and EndUpdate are paired through finally, so the
                                    // view resumes drawing even if a row assignment throws.
                                    grid.ViewGrid.BeginUpdate();
                                    foreach (DataRow row in rows)
                                    {
                                        row[columnName] = frmValue.value;
                                        row.EndEdit();
                                    }
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgColumnNotEdit", "This column can not be edited!"));
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens FrmAdminUser in add mode, with empty fields and the flags true then false. On OK
        /// it writes a new Sec_User row and saves it through UpdateData. The password passes
        /// through Functions.Encrypt before it is stored. The group list is then reloaded.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                FrmAdminUser ctlView = new FrmAdminUser(GARRERIAMain, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, false, DataObject.DataSet.Tables["Sec_User_Group"]);
                ctlView.ShowDialog();
                if (ctlView.DialogResult == DialogResult.OK)
                {
                    Sec_User user = new Sec_User(GARRERIAMain);
                    DataRow row = user.AddNew();
                    row["UserId"] = ctlView.UserId;
                    row["UserName"] = ctlView.UserName;
                    row["UserGroup"] = ctlView.UserGroup;
                    row["OrganizationID"] = ctlView.OrganizationID;
                    row["EmployeeID"] = ctlView.EmployeeID;
                    row["PassWord"] = Functions.Encrypt(ctlView.PassWord);
                    row["Active"] = ctlView.Active;
                    row["FirstLogin"] = ctlView.FirstLogin;
                    row["ChangePassDate"] = ctlView.ChangePassDate;
                    row["RoleID"] = ctlView.RoleID;
                    user.UpdateData();

                    ReloadUserGroup();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Edits the user behind the focused user-group node. The node's Id is used to find a row
        /// in Sec_Menu_Permission, whose primary key is set to Id here. The dialog is prefilled
        /// from that row, with the password passed through Functions.Decrypt. On OK it looks up
        /// Sec_User by the dialog's UserId against the Id key. If no row is found nothing is saved,
        /// but the reload still happens.
        /// </summary>
        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (OrganizationTree.FocusedNode == null)
                    return;

                if (OrganizationTree.Nodes[OrganizationTree.FocusedNode.Id]["Id"] == null)
                    return;
                string id = OrganizationTree.Nodes[OrganizationTree.FocusedNode.Id]["Id"].ToString();

                DataTable dataDetail = DataObject.DataSet.Tables["Sec_Menu_Permission"];
                DataColumn[] cols = new DataColumn[1];

                cols[0] = DataObject.DataSet.Tables["Sec_Menu_Permission"].Columns["Id"];
                dataDetail.PrimaryKey = cols;

                DataRow userRow = DataObject.DataSet.Tables["Sec_Menu_Permission"].Rows.Find(id);
                if (userRow != null)
                {
                    FrmAdminUser ctlView = new FrmAdminUser(GARRERIAMain, userRow["UserId"].ToString(), userRow["UserName"].ToString(), userRow["UserGroup"].ToString(), userRow["OrganizationID"].ToString(), userRow["EmployeeID"].ToString(), Functions.Decrypt(userRow["PassWord"].ToString()), Convert.ToBoolean(userRow["Active"]), true, DataObject.DataSet.Tables["Sec_Menu_Permission"]);
                    ctlView.ShowDialog();
                    if (ctlView.DialogResult == DialogResult.OK)
                    {
                        Sec_User user = new Sec_User(GARRERIAMain);
                        user.DataTable.PrimaryKey = new DataColumn[] { user.DataTable.Columns["Id"] };
                        DataRow row = user.DataTable.Rows.Find(ctlView.UserId);
                        if (row != null)
                        {
                            row["UserId"] = ctlView.UserId;
                            row["UserName"] = ctlView.UserName;
                            row["UserGroup"] = ctlView.UserGroup;
                            row["OrganizationID"] = ctlView.OrganizationID;
                            row["EmployeeID"] = ctlView.EmployeeID;
                            row["PassWord"] = Functions.Encrypt(ctlView.PassWord);
                            row["Active"] = ctlView.Active;
                            row["FirstLogin"] = ctlView.FirstLogin;
                            row["ChangePassDate"] = ctlView.ChangePassDate;
                            row["RoleID"] = ctlView.RoleID;
                            user.UpdateData();
                        }

                        ReloadUserGroup();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the Sec_User row whose Id matches the focused group
        /// node. The group list is reloaded even when no row was found.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {

                if (OrganizationTree.FocusedNode == null)
                    return;

                DialogResult dlgResult = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgDeleteUser", "Do you want to delete this user?"));
                if (dlgResult != DialogResult.Yes)
                    return;

                string id = OrganizationTree.Nodes[OrganizationTree.FocusedNode.Id]["Id"].ToString();
                Sec_User user = new Sec_User(GARRERIAMain);
                user.DataTable.PrimaryKey = new DataColumn[] { user.DataTable.Columns["Id"] };
                DataRow row = user.DataTable.Rows.Find(id);
                if (row != null)
                {
                    row.Delete();
                    user.UpdateData();
                }

                ReloadUserGroup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Double-clicking a group behaves like the edit button.
        /// </summary>
        private void OrganizationTree_DoubleClick(object sender, EventArgs e)
        {
            btnEditGroup_Click(btnEditGroup, new EventArgs());
        }

        /// <summary>
        /// Opens the group-detail dialog with the offered modules and the focused menu row's
        /// GroupPermissions. On OK, LayOutDataTree gets the ParentId from the dialog's first row
        /// and Sec_Menu is reloaded. The swap loop below runs after the dialog whatever its result.
        /// </summary>
        private void btnAddMenuGroup_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSec_User_Group_EditDetail ctlView = new FrmSec_User_Group_EditDetail(GARRERIAMain, (FrmDataList)null, true, true, null, "", GetModuleItems(),
                    DataObject.DataSet.Tables["Sec_Menu"].Rows.Find(treeList.Nodes[treeList.FocusedNode.Id]["MenuId"].ToString())["GroupPermissions"].ToString());

                DialogResult dlgResult = ctlView.ShowDialog();

                if (ctlView.DialogResult == DialogResult.OK)
                {
                    ((PermissionData)DataObject).LayOutDataTree(ctlView.DataObject.DataTable.Rows[0]["ParentId"].ToString());
                    DataTable un = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "Sec_Menu", "", "");
                }

                for (int i = 0; i < treeList.Nodes.Count; i++)
                {
                    string id;

                    id = Functions.ConvertToString(treeList.Nodes[i]["ParentId"]);
                    treeList.Nodes[i]["ParentId"] = treeList.Nodes[i]["MenuId"];
                    treeList.Nodes[i]["MenuId"] = id;
                }
                SelectNegative = false;

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Needs a focused menu node. Like the add handler, it calls LayOutDataTree, now also
        /// passing the focused MenuId. Sec_Menu is reloaded and the cells are re-swapped, but only
        /// when the dialog returns OK.
        /// </summary>
        private void btnEditMenuGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeList.FocusedNode == null)
                {
                    GARRERIAMessageBox.ShowInfoMessage("ChooseOneRow");
                    return;
                }

                DataRow menuRow = DataObject.DataSet.Tables["Sec_Menu"].Rows.Find(treeList.Nodes[treeList.FocusedNode.Id]["MenuId"].ToString());
                if (menuRow != null)
                {
                    FrmSec_User_Group_EditDetail ctlView = new FrmSec_User_Group_EditDetail(GARRERIAMain, (FrmDataList)null, true, true, null, "", GetModuleItems(), menuRow["GroupPermissions"].ToString());

                    DialogResult dlgResult = ctlView.ShowDialog();

                    if (ctlView.DialogResult == DialogResult.OK)
                    {
                        ((PermissionData)DataObject).LayOutDataTree(ctlView.DataObject.DataTable.Rows[0]["ParentId"].ToString(), treeList.Nodes[treeList.FocusedNode.Id]["MenuId"].ToString());

                        DataTable un = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "Sec_Menu", "", "");

                        for (int i = 0; i < treeList.Nodes.Count; i++)
                        {
                            string id;

                            id = Functions.ConvertToString(treeList.Nodes[i]["ParentId"]);
                            treeList.Nodes[i]["ParentId"] = treeList.Nodes[i]["MenuId"];
                            treeList.Nodes[i]["MenuId"] = id;
                        }

                        SelectNegative = false;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Menu id "1" cannot be deleted. After the OK/Cancel confirmation, the id is removed
        /// through Sec_User_Group.DeleteInData and PermissionData.DeletePermission. Then Sec_Menu
        /// is reloaded and the tree cells are swapped again.
        /// </summary>
        private void btnDeleteMenuGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeList.FocusedNode == null)
                    return;

                string MenuId = treeList.Nodes[treeList.FocusedNode.Id]["MenuId"].ToString();

                if (MenuId == "1")
                {
                    MessageBox.Show("Can not delete this column " + MenuId + "?", "Question - Caution");
                    return;
                }

                if (MessageBox.Show("Are you really want to delete this column " + MenuId + "?", "Question - Caution", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    Sec_User_Group userGroup = new Sec_User_Group(GARRERIAMain);

                    userGroup.DeleteInData(treeList.Nodes[treeList.FocusedNode.Id]["MenuId"]);
                    ((PermissionData)DataObject).DeletePermission(treeList.Nodes[treeList.FocusedNode.Id]["MenuId"].ToString());
                    DataTable un = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "Sec_Menu", "", "");

                    for (int i = 0; i < treeList.Nodes.Count; i++)
                    {
                        string id;

                        id = Functions.ConvertToString(treeList.Nodes[i]["ParentId"]);
                        treeList.Nodes[i]["ParentId"] = treeList.Nodes[i]["MenuId"];
                        treeList.Nodes[i]["MenuId"] = id;
                    }
                    SelectNegative = false;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// With no focused grid row, the menu-mapping list opens unfiltered. Otherwise it is
        /// filtered on MenuId, the selected tab's ModuleId and the project's ProjectId, with quotes
        /// doubled. For example, MenuId O'X gives "MenuId = 'O''X'". Errors are shown as a message
        /// box.
        /// </summary>
        private void btnMenuMapping_Click(object sender, EventArgs e)
        {
            try
            {

                if (grid.ViewGrid.GetFocusedDataRow() == null)
                {
                    new FrmSys_Menu_Mapping_EditList(GARRERIAMain).Show();
                }
                else
                {
                    string strId,strUserGroupId,strMenuId;

                    strId = "MenuId = '" + EscapeQuote(grid.ViewGrid.GetFocusedDataRow()["MenuId"]?.ToString()) + "'";
                    strUserGroupId = "ModuleId = '" + EscapeQuote((tabGroup.SelectedTabPage.Tag as ItemCombobox).Id) + "'";
                    strMenuId = "ProjectId = '" + EscapeQuote(garreriaProject.ComboBox.EditValue?.ToString()) + "'";

                    FrmSys_Menu_Mapping_EditList lst2 = new FrmSys_Menu_Mapping_EditList(GARRERIAMain, strId + " and " + strUserGroupId + " and " + strMenuId);
                    lst2.Grid.BindData();
                    lst2.Grid.RefreshDataSource();
                    lst2.Show();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the group-detail dialog for the focused menu id, with no GroupPermissions string.
        /// The dialog result is not used.
        /// </summary>
        private void btnViewMenuGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeList.FocusedNode == null)
                {
                    GARRERIAMessageBox.ShowInfoMessage("ChooseOneRow");
                    return;
                }

                FrmSec_User_Group_EditDetail ctlView = new FrmSec_User_Group_EditDetail(GARRERIAMain,
                    (FrmDataList)null, true, true, treeList.Nodes[treeList.FocusedNode.Id]["MenuId"], "", GetModuleItems(), "");

                DialogResult dlgResult = ctlView.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Clears the data object's permissions through ClearPermission, then confirms with a
        /// localized message.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            menu.ClearPermission();
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgMenuReloaded", "Menu reloaded"));
        }

        #endregion

        /// <summary>
        /// Empties Sec_User_Group first, then reloads it with the same filter and organization
        /// pruning as FocusedNodeChanged. It needs a focused menu node.
        /// </summary>
        private void ReloadUserGroup()
        {
            DataObject.DataSet.Tables["Sec_User_Group"].Clear();
            object menuId = treeList.Nodes[treeList.FocusedNode.Id]["MenuId"];
            DataTable userGroups = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "Sec_User_Group", "", "GroupPermissions like '%" + EscapeQuote(menuId == null ? null : menuId.ToString()) + "%'");
            List<DataRow> rowDeletes = new List<DataRow>();
            foreach (DataRow row in DataObject.DataSet.Tables["Sec_User_Group"].Rows)
            {
                if (!Dm_Organization.IsChildOrSame(DataObject.DataSet.Tables["V_Sys_Organization"], GARRERIAMain.UserInfo.OrganizationID, row["OrganizationID"].ToString()))
                    rowDeletes.Add(row);
            }

            foreach (DataRow row in rowDeletes)
            {
                row.Delete();
            }
            DataObject.DataSet.Tables["Sec_User_Group"].AcceptChanges();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted filter literal. For example,
        /// "it's" becomes "it''s". Null is returned as null.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Lists the modules the editor dialog may offer: modules whose first Id part is in
        /// GARRERIAMain.ProjectID, then SYS always, then SYS_REPORT only when ShowSystemReport is
        /// on.
        /// </summary>
        private List<ItemCombobox> GetModuleItems()
        {
            List<ItemCombobox> items = new List<ItemCombobox>();
            // Builds a comma-wrapped list. For example, ProjectID "INV" and "SAL" give
            // ",INV,SAL,".
            string[] modulesForUser = GARRERIAMain.ProjectID.ToArray();
            string allModul = string.Empty;
            allModul = ",";
            for (int i = 0; i < modulesForUser.Length; i++)
            {
                allModul = allModul + modulesForUser[i] + ",";
            }

            foreach (ItemCombobox itemModule in ModuleList.GetModuleList(GARRERIAMain))
            {
                // Only the part of the module Id before the first comma is compared. "aspReport"
                // is compared as "InventoryMaster". The added item still keeps the full Id.
                string[] modulIdArray = itemModule.Id.Split(',');
                string modulId = modulIdArray[0];
                if (modulId == "aspReport")
                {
                    modulId = "InventoryMaster";
                }
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(modulId, allModul))
                {
                    items.Add(new ItemCombobox(itemModule.Id, GARRERIAMain.MsgManager.Localize("Module" + itemModule.Id)));
                }
            }

            items.Add(new ItemCombobox(ModuleList.SYS, GARRERIAMain.MsgManager.Localize("Module" + ModuleList.SYS)));
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("ShowSystemReport"))
            {
                items.Add(new ItemCombobox(ModuleList.SYS_REPORT, GARRERIAMain.MsgManager.Localize("Module" + ModuleList.SYS_REPORT)));
            }
            return items;
        }

        #region "Layout"


        /// <summary>
        /// Passes the grid and both trees, so the customization form covers the user-group tree as
        /// well as the menu tree.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            List<GARRERIADataGrid> grids = new List<GARRERIADataGrid>();
            grids.Add(grid);
            List<GARRERIATreeList> treeLists = new List<GARRERIATreeList>();
            treeLists.Add(treeList);
            treeLists.Add(OrganizationTree);
            return new CustomizationForm(this, grids, treeLists, ftsmain);
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the Click handlers, tabGroup.Selected and
        /// OrganizationTree.DoubleClick. The two placeholder tab pages added here are removed by
        /// SetControls.
        /// </summary>
        private void  InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmiPermission));
            this.garreriaProject = new GARRERIAComboCom();
            this.OrganizationTree = new GARRERIATreeList();
            this.btnAddGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnEditGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDeleteGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAddMenuGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDeleteMenuGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnEditMenuGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.panel3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnMenuMapping = new GARRERIA.Base.Controls.GARRERIAButton();
            this.tabGroup = new GARRERIA.Base.Controls.GARRERIATabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.btnViewMenuGroup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ctxIPermissionList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.accessMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReload = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrganizationTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabGroup)).BeginInit();
            this.tabGroup.SuspendLayout();
            this.ctxIPermissionList.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupGrid.Location = new System.Drawing.Point(173, 178);
            this.groupGrid.Size = new System.Drawing.Size(693, 417);
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.btnReload);
            this.groupBox.Controls.Add(this.btnViewMenuGroup);
            this.groupBox.Controls.Add(this.btnEditMenuGroup);
            this.groupBox.Controls.Add(this.btnDeleteMenuGroup);
            this.groupBox.Controls.Add(this.btnAddMenuGroup);
            this.groupBox.Controls.Add(this.btnDeleteGroup);
            this.groupBox.Controls.Add(this.btnEditGroup);
            this.groupBox.Controls.Add(this.btnAddGroup);
            this.groupBox.Controls.Add(this.garreriaProject);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(170, 178);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(3, 557);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(1164, 38);
            // 
            // garreriaProject
            // 
            this.garreriaProject.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaProject.HelpText = "";
            this.garreriaProject.IsChanged = false;
            this.garreriaProject.LabelText = "";
            this.garreriaProject.Location = new System.Drawing.Point(0, 0);
            this.garreriaProject.Name = "garreriaProject";
            this.garreriaProject.Size = new System.Drawing.Size(170, 38);
            this.garreriaProject.TabIndex = 17;
            this.garreriaProject.Text = "";
            // 
            // OrganizationTree
            // 
            this.OrganizationTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OrganizationTree.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.OrganizationTree.Appearance.EvenRow.Options.UseBackColor = true;
            this.OrganizationTree.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.OrganizationTree.Appearance.FocusedCell.Options.UseForeColor = true;
            this.OrganizationTree.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.OrganizationTree.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.OrganizationTree.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.OrganizationTree.Appearance.OddRow.Options.UseBackColor = true;
            this.OrganizationTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.OrganizationTree.Location = new System.Drawing.Point(0, 116);
            this.OrganizationTree.Name = "TreeGroup";
            this.OrganizationTree.OptionsBehavior.Editable = false;
            this.OrganizationTree.OptionsBehavior.EnterMovesNextColumn = false;
            this.OrganizationTree.OptionsMenu.EnableColumnMenu = false;
            this.OrganizationTree.OptionsMenu.EnableFooterMenu = false;
            this.OrganizationTree.OptionsView.EnableAppearanceEvenRow = true;
            this.OrganizationTree.OptionsView.EnableAppearanceOddRow = true;
            this.OrganizationTree.Size = new System.Drawing.Size(170, 60);
            this.OrganizationTree.TabIndex = 0;
            this.OrganizationTree.DoubleClick += new System.EventHandler(this.OrganizationTree_DoubleClick);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddGroup.HelpText = "";
            this.btnAddGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.add_user));
            this.btnAddGroup.Location = new System.Drawing.Point(0, 38);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(170, 22);
            this.btnAddGroup.TabIndex = 2;
            this.btnAddGroup.Text = "GARRERIAButton1";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnEditGroup.HelpText = "";
            this.btnEditGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.user_blue_edit));
            this.btnEditGroup.Location = new System.Drawing.Point(0, 60);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(170, 22);
            this.btnEditGroup.TabIndex = 3;
            this.btnEditGroup.Text = "GARRERIAButton2";
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDeleteGroup.HelpText = "";
            this.btnDeleteGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.user1_delete));
            this.btnDeleteGroup.Location = new System.Drawing.Point(0, 82);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(170, 22);
            this.btnDeleteGroup.TabIndex = 4;
            this.btnDeleteGroup.Text = "GARRERIAButton3";
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // btnAddMenuGroup
            // 
            this.btnAddMenuGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddMenuGroup.HelpText = "";
            this.btnAddMenuGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.add_group));
            this.btnAddMenuGroup.Location = new System.Drawing.Point(0, 104);
            this.btnAddMenuGroup.Name = "btnAddMenuGroup";
            this.btnAddMenuGroup.Size = new System.Drawing.Size(170, 22);
            this.btnAddMenuGroup.TabIndex = 5;
            this.btnAddMenuGroup.Text = "GARRERIAButton4";
            this.btnAddMenuGroup.ToolTip = "Add menu group";
            this.btnAddMenuGroup.ToolTipTitle = "Information";
            this.btnAddMenuGroup.Click += new System.EventHandler(this.btnAddMenuGroup_Click);
            // 
            // btnDeleteMenuGroup
            // 
            this.btnDeleteMenuGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDeleteMenuGroup.HelpText = "";
            this.btnDeleteMenuGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.delete_group));
            this.btnDeleteMenuGroup.Location = new System.Drawing.Point(0, 126);
            this.btnDeleteMenuGroup.Name = "btnDeleteMenuGroup";
            this.btnDeleteMenuGroup.Size = new System.Drawing.Size(170, 22);
            this.btnDeleteMenuGroup.TabIndex = 6;
            this.btnDeleteMenuGroup.Text = "GARRERIAButton5";
            this.btnDeleteMenuGroup.ToolTip = "Delete menu group";
            this.btnDeleteMenuGroup.ToolTipTitle = "Information";
            this.btnDeleteMenuGroup.Click += new System.EventHandler(this.btnDeleteMenuGroup_Click);
            // 
            // btnEditMenuGroup
            // 
            this.btnEditMenuGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnEditMenuGroup.HelpText = "";
            this.btnEditMenuGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.group_go));
            this.btnEditMenuGroup.Location = new System.Drawing.Point(0, 148);
            this.btnEditMenuGroup.Name = "btnEditMenuGroup";
            this.btnEditMenuGroup.Size = new System.Drawing.Size(170, 22);
            this.btnEditMenuGroup.TabIndex = 7;
            this.btnEditMenuGroup.Text = "GARRERIAButton6";
            this.btnEditMenuGroup.ToolTip = "Edit menu group";
            this.btnEditMenuGroup.ToolTipTitle = "Question - Caution";
            this.btnEditMenuGroup.Click += new System.EventHandler(this.btnEditMenuGroup_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Appearance.Options.UseBackColor = true;
            this.panel3.BorderColor = System.Drawing.Color.Empty;
            this.panel3.Controls.Add(this.btnMenuMapping);
            this.panel3.Controls.Add(this.tabGroup);
            this.panel3.Location = new System.Drawing.Point(352, 86);
            this.panel3.Name = "panel3";
            this.panel3.NoBorderColor = false;
            this.panel3.ShowCaption = false;
            this.panel3.Size = new System.Drawing.Size(807, 417);
            this.panel3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panel3.TabIndex = 9;
            // 
            // btnMenuMapping
            // 
            this.btnMenuMapping.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuMapping.HelpText = "";
            this.btnMenuMapping.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.group_go));
            this.btnMenuMapping.Location = new System.Drawing.Point(0, 0);
            this.btnMenuMapping.Name = "btnMenuMapping";
            this.btnMenuMapping.Size = new System.Drawing.Size(807, 22);
            this.btnMenuMapping.TabIndex = 2;
            this.btnMenuMapping.Text = "GARRERIAButton7";
            this.btnMenuMapping.ToolTip = "Edit menu group";
            this.btnMenuMapping.ToolTipTitle = "Question - Caution";
            this.btnMenuMapping.Click += new System.EventHandler(this.btnMenuMapping_Click);
            // 
            // tabGroup
            // 
            this.tabGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabGroup.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.tabGroup.Location = new System.Drawing.Point(180, 0);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.SelectedTabPage = this.xtraTabPage1;
            this.tabGroup.Size = new System.Drawing.Size(800, 380);
            this.tabGroup.TabIndex = 1;
            this.tabGroup.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.tabGroup.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.tabGroup_Selected);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(798, 350);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(798, 350);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // btnViewMenuGroup
            // 
            this.btnViewMenuGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnViewMenuGroup.HelpText = "";
            this.btnViewMenuGroup.Image = ((System.Drawing.Image)(GARRERIA.Base.Properties.Resources.user_blue_edit));
            this.btnViewMenuGroup.Location = new System.Drawing.Point(0, 170);
            this.btnViewMenuGroup.Name = "btnViewMenuGroup";
            this.btnViewMenuGroup.Size = new System.Drawing.Size(170, 22);
            this.btnViewMenuGroup.TabIndex = 8;
            this.btnViewMenuGroup.Text = "GARRERIAButton8";
            this.btnViewMenuGroup.ToolTip = "View menu group";
            this.btnViewMenuGroup.ToolTipTitle = "Information";
            this.btnViewMenuGroup.Click += new System.EventHandler(this.btnViewMenuGroup_Click);
            // 
            // ctxIPermissionList
            // 
            this.ctxIPermissionList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accessMenu});
            this.ctxIPermissionList.Name = "ctxInterestGroup";
            this.ctxIPermissionList.Size = new System.Drawing.Size(182, 26);
            // 
            // accessMenu
            // 
            this.accessMenu.Image = ((System.Drawing.Image)(resources.GetObject("accessMenu.Image")));
            this.accessMenu.Name = "accessMenu";
            this.accessMenu.Size = new System.Drawing.Size(181, 22);
            this.accessMenu.Tag = "accessmenu";
            this.accessMenu.Text = "accessMenu";
            this.accessMenu.Click += new System.EventHandler(this.accessMenu_Click);
            // 
            // btnReload
            // 
            this.btnReload.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnReload.HelpText = "";
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(0, 192);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(170, 22);
            this.btnReload.TabIndex = 10;
            this.btnReload.Text = "GARRERIAButton9";
            this.btnReload.ToolTip = "Reload menu";
            this.btnReload.ToolTipTitle = "Information";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // FrmiPermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1164, 595);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.OrganizationTree);
            this.Name = "FrmiPermission";
            this.Controls.SetChildIndex(this.OrganizationTree, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrganizationTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabGroup)).EndInit();
            this.tabGroup.ResumeLayout(false);
            this.ctxIPermissionList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
