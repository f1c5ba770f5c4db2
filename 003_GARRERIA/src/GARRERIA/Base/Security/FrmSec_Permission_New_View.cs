/*
 * Shows security function records in a grid that the user narrows by function type through a combo
 * box at the top of the form, with the new, edit, delete, copy, refresh and Excel-import toolbar
 * buttons hidden. The constructor reads several user-profile flags, configures the grid, applies
 * the layout and the initial filter, and only then calls LoadData. Changing the combo rewrites the
 * grid's ActiveFilterString and calls visibleField to show or hide the flag columns. A context
 * menu copies the focused row's function ID to the clipboard, and SaveLayout stores the states of
 * the menu items from index 5 on.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// FrmSec_Permission_New_View
    /// </summary>
    public class FrmSec_Permission_New_View : FrmDataEditList
    {
        #region Variable

        /// <summary>
        /// permissionData
        /// </summary>
        private Sec_Permission_New permissionData;

        /// <summary>
        /// Combo of function types; its EditValue is the single source for both the grid filter and
        /// the column visibility in visibleField.
        /// </summary>
        private GARRERIAComboCom cbFunctionType;
        /// <summary>
        /// Grid context menu, attached in LoadLayout; its items after index 4 are also persisted by
        /// SaveLayout.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem btnbtnClipboardEntry;
        private IContainer components;
        /// <summary>
        /// Function list supplied by the caller; used only when LoadData runs again after the data
        /// object already exists.
        /// </summary>
        private List<MIRORIAFunction> ListFunction;

        #endregion

        #region Constructors

        /// <summary>
        /// FrmSec_Permission_New_View
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="listFunction"></param>
        public FrmSec_Permission_New_View(GARRERIAMain ftsmain, List<MIRORIAFunction> listFunction) : base(ftsmain)
        {
            // Child controls must exist before the grid, layout and filter steps below touch
            // cbFunctionType and contextMenuStrip1.
            InitializeComponent();
            this.MdiParent = GARRERIABaseControl.GARRERIAMain.GetMainForm();
            ListFunction = listFunction;

            // The footer text is shown only when the profile code for this setting is exactly 1;
            // any other code, including 0, hides it.
            ShowTextFooter = GARRERIABaseControl.GARRERIAMain.UserProfile.GetCode(Constants.Forms.SecUser.GetFiledName(Constants.Forms.SecUser.ALLOW_NOT_BACKUP_DAY)) == 1;

            // Grid setup, layout and control state are applied before the first LoadData, so the
            // initial filter is in place when data arrives.
            ConfigGrid();
            LoadLayout();
            SetControls();

            LoadData();
        }

        #endregion

        #region LoadData
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // The first call builds the data object and keeps a typed reference in permissionData;
            // later calls reuse it and reload by ListFunction.
            if (DataObject == null)
            {
                // The second argument is true only when the profile's personalized-view code
                // equals 1.
                DataObject = new Sec_Permission_New(GARRERIAMain, GARRERIABaseControl.GARRERIAMain.UserProfile.GetCode(Constants.Forms.SecUser.GetFiledName(Constants.Forms.SecUser.PERSONALIZED_VIEW)) == 1);
                permissionData = (Sec_Permission_New)DataObject;
            }
            else
                permissionData.LoadDataByFunctionID(ListFunction);
        }
        #endregion

        #region BindGrid

        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the data object's dataset and table; every column setup below
            // looks its field up through GetFieldInfo.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Text columns take their edit and add permissions from the user profile, so the same
            // profile can make all of them read-only at once.
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.FUNCTION_ID), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.FUNCTION_NAME), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.DESCRIPTION), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.HELPTEXT), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);

            // Both module columns use the same module list as a multi-column combo, so they show
            // module entries in place of raw IDs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.MODULE_ID), ModuleList.GetModuleList(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.FUNCTION_TYPE_ID), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.PARENT_FUNCTION_ID), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.PARENT_MODULE_ID), ModuleList.GetModuleList(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.FUNCTION_MESSAGE), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);

            // Flag fields become check columns; visibleField later shows or hides four of them and
            // ISFAVORITE by function type.
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.STAUS));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.ISSYSTEM));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.IS_PUBLIC_ACCESS));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.IS_OBJECT));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.Forms.Fields.ISFAVORITE));

            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.ISENG), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);
            grid.SetTextColumn(DataObject.GetFieldInfo(Constants.Forms.SecFunction.ENG_NAME), GARRERIABaseControl.GARRERIAMain.UserProfile.AllowEditText, GARRERIABaseControl.GARRERIAMain.UserProfile.AllowAddText);

            grid.SetCheckColumn(DataObject.GetFieldInfo(Constants.Forms.Sec_Function_New.GROUP_LICENSE));

            grid.BindData();
            // Grouping is applied after BindData, on the view's DESCRIPTION column, so rows appear
            // grouped by description.
            this.grid.ViewGrid.Columns[Constants.Forms.Fields.DESCRIPTION].Group();
        }       

        #endregion

        #region SetControls
        /// <summary>
        /// SetControls
        /// </summary>
        public override void SetControls()
        {
            cbFunctionType.Set(MIRORIAFunctionType.GetFunctionTypeList(GARRERIAMain));
            // The combo starts on the CRUD type, so the grid opens already filtered to that type.
            cbFunctionType.ComboBox.EditValue = MIRORIAFunctionType.TYPE_CRUD;
            // The filter has the form FieldName = 'value'; with a selected type X it becomes
            // FieldName = 'X', matching rows by string comparison.
            this.grid.ViewGrid.ActiveFilterString = Constants.Forms.SecFunction.GetFiledName(Constants.Forms.SecFunction.FUNCTION_TYPE_ID) + " = '" + cbFunctionType.ComboBox.EditValue.ToString() + "'";
            // visibleField indexes grid columns by field name, so those columns must already be in
            // the view when this runs.
            visibleField();
        }
        #endregion

        /// <summary>
        /// LoadLayout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Flags are set before base.LoadLayout; the context menu is enabled only when the
            // personalized-view code is 1, and groups auto-expand only when the short-key code is
            // 1.
            this.ShowContextMenu = GARRERIABaseControl.GARRERIAMain.UserProfile.GetCode(Constants.Forms.SecUser.GetFiledName(Constants.Forms.SecUser.PERSONALIZED_VIEW)) == 1;
            this.grid.ContextMenuStrip = contextMenuStrip1;
            this.grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = GARRERIABaseControl.GARRERIAMain.UserProfile.GetCode(Constants.Forms.SecUser.GetFiledName(Constants.Forms.SecUser.ALLOW_VIEW_SHORT_KEY)) == 1;

            base.LoadLayout(ftsmain);

            // These assignments follow base.LoadLayout, so the buttons stay hidden whatever
            // visibility the base layout sets.
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// SaveLayout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved first, then each context menu item is saved as a column
            // setting under this form's name.
            base.SaveLayout(ftsmain);

            if (contextMenuStrip1 != null)
            {
                var menuItem = new ToolStripMenuItem();
                // The loop starts at index 5, so the first five items are never saved; separators
                // are skipped, and each saved item records its checked, available and width state
                // with its index as position.
                for (int i = 5; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (!(contextMenuStrip1.Items[i] is ToolStripSeparator))
                    {
                        menuItem = (ToolStripMenuItem)contextMenuStrip1.Items[i];
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, Constants.Forms.Sec_Function_New.TABLE_NAME, menuItem.Name.ToUpper(), menuItem.Checked, menuItem.Available, menuItem.Width, i, 0, false, false, false, "");
                    }
                }
            }
        }

        /// <summary>
        /// contextMenuStrip1_ItemClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem menuItem = e.ClickedItem;
            string allName = menuItem.Name;
            string strCopyText;

            // Items are matched by Name, so renaming the menu item in the designer would silently
            // disable the copy action.
            if (string.Equals(allName, "btnbtnClipboardEntry"))
            {
                // Reads FUNCTION_ID from the focused row; when this yields null the handler
                // returns without touching the clipboard or showing a message.
                object cellValue = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, Constants.Forms.Fields.FUNCTION_ID);
                if (cellValue == null)
                    return;
                strCopyText = cellValue.ToString();
                System.Windows.Forms.Clipboard.SetText(strCopyText);
                // The confirmation text is chosen between the localized and English captions by
                // the resource manager.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Constants.Caption.COPIED_TO_CLIPBOARD, Constants.Caption.COPIED_TO_CLIPBOARD_ENG));
            }
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSec_Permission_New_View));
            this.cbFunctionType = new GARRERIAComboCom();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnbtnClipboardEntry = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(3, 81);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupGrid.Size = new System.Drawing.Size(1267, 520);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(1274, 603);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.split.Size = new System.Drawing.Size(1274, 564);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cbFunctionType);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupTop.Size = new System.Drawing.Size(1268, 68);
            // 
            // cbFunctionType
            // 
            this.cbFunctionType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbFunctionType.HelpText = "";
            this.cbFunctionType.IsChanged = false;
            this.cbFunctionType.LabelLength = 80;
            this.cbFunctionType.LabelText = "Loại chức năng";
            this.cbFunctionType.Location = new System.Drawing.Point(3, 17);
            this.cbFunctionType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFunctionType.Name = "cbFunctionType";
            this.cbFunctionType.Size = new System.Drawing.Size(325, 28);
            this.cbFunctionType.TabIndex = 1;
            this.cbFunctionType.Text = "Loại chức năng";
            this.cbFunctionType.ComboChange += new System.EventHandler(this.CbFunctionType_ComboChange);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnbtnClipboardEntry});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(244, 34);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // btnbtnClipboardEntry
            // 
            this.btnbtnClipboardEntry.Image = ((System.Drawing.Image)(resources.GetObject("btnbtnClipboardEntry.Image")));
            this.btnbtnClipboardEntry.Name = "btnbtnClipboardEntry";
            this.btnbtnClipboardEntry.Size = new System.Drawing.Size(243, 30);
            this.btnbtnClipboardEntry.Text = "BtnbtnClipboardEntry";
            // 
            // FrmSec_Permission_New_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1277, 639);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSec_Permission_New_View";
            this.Text = "FrmSec_Permission_New_View";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void CbFunctionType_ComboChange(object sender, EventArgs e)
        {
            // A null or empty selection leaves the previous filter and column visibility
            // unchanged; strfilter is only assigned for a real selection.
            var strfilter = string.Empty;
            if (this.cbFunctionType.ComboBox.EditValue != null)
            {
                if (!string.Equals(this.cbFunctionType.ComboBox.EditValue.ToString(), string.Empty))
                {
                    // Same filter shape as SetControls; the value is quoted so the comparison is
                    // made as text.
                    strfilter = Constants.Forms.SecFunction.GetFiledName(Constants.Forms.SecFunction.FUNCTION_TYPE_ID) + " = '" + this.cbFunctionType.ComboBox.EditValue.ToString() + "'";
                    this.grid.ViewGrid.ActiveFilterString = strfilter;

                    visibleField();
                }
            }
        }
        private void visibleField()
        {
            // Only the EXECU type hides the five flag columns; every other type shows them and
            // pins four of them to the left edge.
            if (string.Equals(this.cbFunctionType.ComboBox.EditValue.ToString(), MIRORIAFunctionType.TYPE_EXECU))
            {
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.STAUS].Visible = false;
                this.grid.ViewGrid.Columns[Constants.Forms.Fields.ISSYSTEM].Visible = false;
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.IS_PUBLIC_ACCESS].Visible = false;
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.IS_OBJECT].Visible = false;
                this.grid.ViewGrid.Columns[Constants.Forms.Fields.ISFAVORITE].Visible = false;
                // ISFAVORITE is pinned to the right here, and the else branch leaves its fixed
                // style unchanged.
                this.grid.ViewGrid.Columns[Constants.Forms.Fields.ISFAVORITE].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            }
            else
            {
                // Visibility is set explicitly in both branches, so switching back from EXECU
                // restores these columns.
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.STAUS].Visible = true;
                this.grid.ViewGrid.Columns[Constants.Forms.Fields.ISSYSTEM].Visible = true;
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.IS_PUBLIC_ACCESS].Visible = true;
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.IS_OBJECT].Visible = true;
                this.grid.ViewGrid.Columns[Constants.Forms.Fields.ISFAVORITE].Visible = true;

                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.STAUS].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.grid.ViewGrid.Columns[Constants.Forms.Fields.ISSYSTEM].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.IS_PUBLIC_ACCESS].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                this.grid.ViewGrid.Columns[Constants.Forms.SecFunction.IS_OBJECT].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            }
        }
    }
}
