/*
 * Builds the permission form's function grid, user group grid, detail grid and organization tree,
 * and keeps the permission rows in step with the user group picked in the group grid.
 * InitializeGrids binds all three grids to tables of one shared DataSet and then hooks their focus
 * and double-click handlers. LoadData creates the data object on its first call. On later calls it
 * pushes the form's current group, type, active flag and module list into that object before
 * reloading. When the focused group changes, pending edits are first saved or discarded through
 * CheckPendingChanges, then the new group code and tab id are stored and ReloadPermissions runs.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System.Drawing.Printing;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors.Repository;
using CastHelpers;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        /// <summary>
        /// Each grid follows the same order: CreateGrid attaches it to a table, the Set calls
        /// declare its columns, and BindData attaches the rows. Field names come from StringTable
        /// and the column flags and DbType codes come from EmbeddedDataReader.
        /// </summary>
        private void InitializeGrids()
        {
            // The function grid takes column types from the data object's own field metadata
            // through GetFieldInfo, while the other two grids build FieldInfo objects directly.
            FunctionGrid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4759)), EmbeddedDataReader.ReadInt32(32916) != 0, EmbeddedDataReader.ReadInt32(32920) != 0);
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95563)), EmbeddedDataReader.ReadInt32(32924) != 0, EmbeddedDataReader.ReadInt32(32928) != 0);
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4782)), EmbeddedDataReader.ReadInt32(32932) != 0, EmbeddedDataReader.ReadInt32(32936) != 0);
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95590)), EmbeddedDataReader.ReadInt32(32940) != 0, EmbeddedDataReader.ReadInt32(32944) != 0);
            // This module combo is narrowed by allowedModuleIds and an embedded flag, whereas the
            // later module combo receives the unfiltered module list.
            FunctionGrid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(11517)), ModuleList.GetModuleList(GARRERIAMain, allowedModuleIds, EmbeddedDataReader.ReadInt32(32948) != 0));
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95625)), EmbeddedDataReader.ReadInt32(32952) != 0, EmbeddedDataReader.ReadInt32(32956) != 0);
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95646)), EmbeddedDataReader.ReadInt32(32960) != 0, EmbeddedDataReader.ReadInt32(32964) != 0);
            FunctionGrid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(95665)), ModuleList.GetModuleList(GARRERIAMain));
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95694)), EmbeddedDataReader.ReadInt32(32968) != 0, EmbeddedDataReader.ReadInt32(32972) != 0);
            FunctionGrid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(95721)), Sec_Permission_New_Type.GetSecPermissionNewTypeList(GARRERIAMain));

            // These fields are shown as check boxes, with no read-only or visibility flags passed.
            FunctionGrid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(4809)));
            FunctionGrid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(84864)));
            FunctionGrid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(84883)));
            FunctionGrid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(84898)));
            FunctionGrid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(4824)));

            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95752)), EmbeddedDataReader.ReadInt32(32976) != 0, EmbeddedDataReader.ReadInt32(32980) != 0);
            FunctionGrid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(95769)), EmbeddedDataReader.ReadInt32(32984) != 0, EmbeddedDataReader.ReadInt32(32988) != 0);

            FunctionGrid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(2877)));
            FunctionGrid.BindData();

            // The user group grid reads a named table of the same DataSet, so its rows share one
            // change tracking with the function data.
            userGroupGrid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[StringTable.Get(56883)], StringTable.Get(56883));
            userGroupGrid.SetTextColumn(new FieldInfo(StringTable.Get(4782), (DbType)EmbeddedDataReader.ReadInt32(32992), EmbeddedDataReader.ReadInt32(32996) != 0, EmbeddedDataReader.ReadInt32(33000) != 0), EmbeddedDataReader.ReadInt32(33004) != 0, EmbeddedDataReader.ReadInt32(33008) != 0);
            userGroupGrid.SetTextColumn(new FieldInfo(StringTable.Get(90976), (DbType)EmbeddedDataReader.ReadInt32(33012), EmbeddedDataReader.ReadInt32(33016) != 0, EmbeddedDataReader.ReadInt32(33020) != 0), EmbeddedDataReader.ReadInt32(33024) != 0, EmbeddedDataReader.ReadInt32(33028) != 0);
            userGroupGrid.SetCheckColumn(new FieldInfo(StringTable.Get(2877), (DbType)EmbeddedDataReader.ReadInt32(33032), EmbeddedDataReader.ReadInt32(33036) != 0, EmbeddedDataReader.ReadInt32(33040) != 0));
            userGroupGrid.BindData();

            // Handlers are attached only after BindData. A focus change reloads the permissions
            // for the newly chosen group, and a double-click adds a permission.
            userGroupGrid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(OnUserGroupRowChanged);
            userGroupGrid.ViewGrid.DoubleClick += new EventHandler(OnUserGroupDoubleClick);

            // The detail grid is bound to another named table of the shared DataSet.
            DetailGrid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[StringTable.Get(11390)], StringTable.Get(11390));
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(4141), (DbType)EmbeddedDataReader.ReadInt32(33044), EmbeddedDataReader.ReadInt32(33048) != 0, EmbeddedDataReader.ReadInt32(33052) != 0), EmbeddedDataReader.ReadInt32(33056) != 0, EmbeddedDataReader.ReadInt32(33060) != 0);
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(11407), (DbType)EmbeddedDataReader.ReadInt32(33064), EmbeddedDataReader.ReadInt32(33068) != 0, EmbeddedDataReader.ReadInt32(33072) != 0), EmbeddedDataReader.ReadInt32(33076) != 0, EmbeddedDataReader.ReadInt32(33080) != 0);
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(3990), (DbType)EmbeddedDataReader.ReadInt32(33084), EmbeddedDataReader.ReadInt32(33088) != 0, EmbeddedDataReader.ReadInt32(33092) != 0), EmbeddedDataReader.ReadInt32(33096) != 0, EmbeddedDataReader.ReadInt32(33100) != 0);
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(7964), (DbType)EmbeddedDataReader.ReadInt32(33104), EmbeddedDataReader.ReadInt32(33108) != 0, EmbeddedDataReader.ReadInt32(33112) != 0), EmbeddedDataReader.ReadInt32(33116) != 0, EmbeddedDataReader.ReadInt32(33120) != 0);
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(4782), (DbType)EmbeddedDataReader.ReadInt32(33124), EmbeddedDataReader.ReadInt32(33128) != 0, EmbeddedDataReader.ReadInt32(33132) != 0), EmbeddedDataReader.ReadInt32(33136) != 0, EmbeddedDataReader.ReadInt32(33140) != 0);
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(76529), (DbType)EmbeddedDataReader.ReadInt32(33144), EmbeddedDataReader.ReadInt32(33148) != 0, EmbeddedDataReader.ReadInt32(33152) != 0), EmbeddedDataReader.ReadInt32(33156) != 0, EmbeddedDataReader.ReadInt32(33160) != 0);
            DetailGrid.SetTextColumn(new FieldInfo(StringTable.Get(90976), (DbType)EmbeddedDataReader.ReadInt32(33164), EmbeddedDataReader.ReadInt32(33168) != 0, EmbeddedDataReader.ReadInt32(33172) != 0), EmbeddedDataReader.ReadInt32(33176) != 0, EmbeddedDataReader.ReadInt32(33180) != 0);
            // The items of this check-list combo come from the user group table, keyed by the same
            // two fields that the user group grid displays, so the choices follow that table's
            // current rows.
            DetailGrid.SetComboCheckList(new FieldInfo(StringTable.Get(95800), (DbType)EmbeddedDataReader.ReadInt32(33184), EmbeddedDataReader.ReadInt32(33188) != 0, EmbeddedDataReader.ReadInt32(33192) != 0), DataObject.DataSet.Tables[StringTable.Get(56883)], StringTable.Get(90976), StringTable.Get(4782), (ComboComType)EmbeddedDataReader.ReadInt32(33196), EmbeddedDataReader.ReadInt32(33200) != 0);
            DetailGrid.SetCheckColumn(new FieldInfo(StringTable.Get(2877), (DbType)EmbeddedDataReader.ReadInt32(33204), EmbeddedDataReader.ReadInt32(33208) != 0, EmbeddedDataReader.ReadInt32(33212) != 0));
            DetailGrid.BindData();

            // A double-click on a detail row goes through the same EditUser path as elsewhere.
            DetailGrid.ViewGrid.DoubleClick += new EventHandler(OnDetailGridDoubleClick);
        }

        /// <summary>
        /// Fills the organization data through the permission editor and then builds a tree over
        /// the resulting table. The two field names given to CreateTreeList are also shown as its
        /// first two text columns.
        /// </summary>
        private void LoadOrganizationTree()
        {
            permissionEditor.LoadDm_Pr_Hr_Organization("", EmbeddedDataReader.ReadInt32(33216) != 0);
            permissionTree.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(78580)], StringTable.Get(77414), StringTable.Get(95841));
            permissionTree.SetTextColumn(new FieldInfo(StringTable.Get(77414), (DbType)EmbeddedDataReader.ReadInt32(33220), EmbeddedDataReader.ReadInt32(33224) != 0, EmbeddedDataReader.ReadInt32(33228) != 0), EmbeddedDataReader.ReadInt32(33232) != 0);
            permissionTree.SetTextColumn(new FieldInfo(StringTable.Get(95841), (DbType)EmbeddedDataReader.ReadInt32(33236), EmbeddedDataReader.ReadInt32(33240) != 0, EmbeddedDataReader.ReadInt32(33244) != 0), EmbeddedDataReader.ReadInt32(33248) != 0);
            permissionTree.SetTextColumn(new FieldInfo(StringTable.Get(95892), (DbType)EmbeddedDataReader.ReadInt32(33252), EmbeddedDataReader.ReadInt32(33256) != 0, EmbeddedDataReader.ReadInt32(33260) != 0), EmbeddedDataReader.ReadInt32(33264) != 0);
            permissionTree.BindData();
        }

        /// <summary>
        /// The first branch sets permissionEditor, so every later call takes the else branch. The
        /// first call only creates and casts the data object and loads no rows itself.
        /// </summary>
        public override void LoadData()
        {
            if (permissionEditor == null)
            {
                DataObject = new Sec_Permission_New(GARRERIAMain, EmbeddedDataReader.ReadInt32(33268) != 0);
                permissionEditor = PermissionNewCast.CastToPermissionNew(DataObject);
            }
            else
            {
                // All four filter values are assigned before permissionEditor.LoadData, so the
                // reload uses the group, type, active flag and module list currently held by the
                // form.
                permissionEditor.UserGroupID = UserCode;
                permissionEditor.PermissionType = permissionType;
                permissionEditor.IsActive = isActive;
                permissionEditor.ListModule = listModule;
                permissionEditor.LoadData();
            }
        }

        private void OnDetailGridDoubleClick(object sender, EventArgs e)
        {
            EditUser(sender, e);
        }

        /// <summary>
        /// Focused row handles below an embedded threshold are ignored. Any exception from
        /// AddPermission goes to the ExceptionManager instead of leaving the event handler.
        /// </summary>
        private void OnUserGroupDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (userGroupGrid.ViewGrid.FocusedRowHandle < EmbeddedDataReader.ReadInt32(33272))
                    return;

                AddPermission(sender, e);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Three guards stop the reload: a row handle below the embedded threshold, no selected tab
        /// page (its Tag is read below), and isLoading being true.
        /// </summary>
        private void OnUserGroupRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < EmbeddedDataReader.ReadInt32(33276) || functionTypeTabs.SelectedTabPage == null)
                return;

            if (isLoading == true)
                return;
            // This runs before UserCode is overwritten, so unsaved edits are saved or discarded
            // while they still belong to the previously focused group. The returned status is not
            // used further here.
            ChangedStatus Status = CheckPendingChanges();

            // ToString is called on the cell value directly, so the group code column is expected
            // to hold a value for every focusable row.
            UserCode = (userGroupGrid.ViewGrid.GetRowCellValue(e.FocusedRowHandle, StringTable.Get(4782))).ToString();
            // The tab page's Tag is cast to an item whose Id records which function type tab is
            // active for the reload.
            selectedTabId = ItemComboboxCast2.TryCast(functionTypeTabs.SelectedTabPage.Tag).Id;

            ReloadPermissions();
        }

        /// <summary>
        /// EndEdit commits any cell still being edited, so HasChanged also sees changes the user
        /// has typed but not yet confirmed.
        /// </summary>
        private ChangedStatus CheckPendingChanges()
        {
            EndEdit();
            if (DataObject.HasChanged() == true)
            {
                DialogResult result = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(95933), StringTable.Get(95966)));
                // The dialog result is compared as an integer with an embedded code. A match saves
                // through UpdateRecord; any other answer rolls the changes back through
                // RestoreRecord. Each of the three exits returns its own ChangedStatus read from
                // embedded data.
                if ((int)result == EmbeddedDataReader.ReadInt32(33280))
                {
                    UpdateRecord();
                    return (ChangedStatus)EmbeddedDataReader.ReadInt32(33284);
                }
                RestoreRecord();
                return (ChangedStatus)EmbeddedDataReader.ReadInt32(33288);
            }
            return (ChangedStatus)EmbeddedDataReader.ReadInt32(33292);
        }
    }
}
