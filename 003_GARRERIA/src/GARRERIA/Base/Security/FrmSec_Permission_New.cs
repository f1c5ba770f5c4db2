/*
 * Builds an MDI child form for editing permissions. It reads a user code from the first Sec_Assets
 * row and derives a module id and a restricted list from system variables. Between progress
 * updates it builds the controls, loads permission data, the tree, the grids, the layout and the
 * control states, then selects the user's grid row. Any exception hides the wait dialog and goes
 * to the exception manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        #region Parameter
        private Sec_Permission_New permissionEditor;
        private string UserCode;
        private string selectedTabId;
        private string FunctionType;
        private string permissionType;
        protected FrmTranPrint mFrmTranPrint;

        private bool isActive;
        private bool isChecked;

        #region Constant
        private bool isLoading;

        private const string ViewAllKey = "VIEW_ALL";
        private const string ViewListKey = "VIEW_LIST";

        private string allowedModuleIds;
        private string listModule;
        private string RestrictedUserList;
        #endregion

        #endregion

        #region New()
        public FrmSec_Permission_New(GARRERIAMain ftsmain)
            : base(ftsmain, CheckRole: true)
        {
            try
            {
                // The form is placed inside the main application window.
                this.MdiParent = (Form)GARRERIAMainForm.ApplicationMainWindow;
                GARRERIAMain = ftsmain;
                if (permissionEditor.DataSet.Tables["Sec_Assets"].Rows.Count > 0)
                {
                    // Only the first Sec_Assets row supplies the user code; if there are no rows,
                    // UserCode stays null.
                    UserCode = permissionEditor.DataSet.Tables["Sec_Assets"].Rows[0]["code"].ToString();
                }
                // For example, MenuId "A.App.B" becomes "A.Screen.B.txtgroup"; every ".App."
                // occurrence is replaced.
                allowedModuleIds = GARRERIAMain.SystemVars["MenuId"].ToString().Replace(".App.", ".Screen.") + ".txtgroup";
                RestrictedUserList = GARRERIAMain.SystemVars["SaRight"].ToString();
                // Opens the progress dialog; later calls advance it through steps 1, 2 and 5 of
                // 10.
                GARRERIAMain.WaitDialogShow("", "", 0, 15);
                //
                InitializeComponent();
                //
                LoadDefaultValue();
                GARRERIAMain.WaitDialogShow("Permission Master", "", 1, 10);

                // Load Data
                permissionEditor.CreateDataPermission("", true);
                //
                GARRERIAMain.WaitDialogShow("Permission Master", "", 2, 10);
                LoadOrganizationTree();
                InitializeGrids();
                //

                LoadLayout();
                SetControls();
                //
                GARRERIAMain.WaitDialogShow("Permission Master", "", 5, 10);
                // Finds the grid row whose code matches UserCode.
                int permrow = this.userGroupGrid.ViewGrid.LocateByValue("code", UserCode);
                // Only when that row is already focused are LoadData and ApplyAccessRules called
                // here; otherwise the focus is moved to it.
                if (this.userGroupGrid.ViewGrid.FocusedRowHandle != permrow)
                {
                    this.userGroupGrid.ViewGrid.FocusedRowHandle = permrow;
                }
                else
                {
                    LoadData();
                    ApplyAccessRules();
                }

                if (this.permissionTree.Nodes.Count > 0)
                {
                    var node = this.permissionTree.SetFocusedNode(this.permissionTree.Nodes[0]);
                }

                // Loading ends only after all setup steps have run.
                isLoading = false;
                GARRERIAMain.WaitDialogHide();
                FunctionGrid.ViewGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            }
            catch (Exception e)
            {
                // Hides the dialog first so it does not stay open after a failure.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }
        #endregion
    }
}
