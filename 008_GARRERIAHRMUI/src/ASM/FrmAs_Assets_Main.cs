/*
 * Hosts an asset editor made of four embedded child forms, one per tab: the asset detail, the
 * component list, the component maintenance list and the software list. The constructor creates
 * all four and docks each into its tab's group box. The shared asset number in mpAssets_No flows
 * from the detail form's business object to the three dependent lists whenever a non-detail tab is
 * selected. When the form is opened without an asset number, mNeedNewAssets marks the asset as
 * new, and the dependent tabs stay disabled until the detail form holds a number. Saving calls
 * UpdateRecord on each child in a fixed order. Closing in dialog mode first asks each child
 * whether it has unsaved edits.
 */
using DevExpress.XtraTab;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// A tabbed container form that owns the four child forms and coordinates saving, deleting and
    /// closing across them through the base form's record hooks.
    /// </summary>
    public class FrmAs_Assets_Main : FrmDataEditDetail
    {
        /// <summary>
        /// Asset number shared with every child form. It starts as the constructor argument, is
        /// replaced by the detail form's first row when that argument is empty, and is re-read from
        /// the detail form on every switch to a dependent tab.
        /// </summary>
        private string mpAssets_No;
        private GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// Chooses the closing behaviour: when true, OnClosing prompts about unsaved edits and
        /// SaveAndClose reports OK; when false, closing reports OK without any prompt.
        /// </summary>
        private bool mIsdlg;
        private string morg_name;
        /// <summary>
        /// Set to true once a delete-line confirmation leads to a save, and reset to false if that
        /// save throws; callers read it through Is_open_detail.
        /// </summary>
        private bool mis_open_detail;
        /// <summary>
        /// Child forms embedded in the tab group boxes; most methods below expect all four to be
        /// non-null.
        /// </summary>
        FrmAs_Assets_Editdetail_Layout mFrmAs_Assets_Editdetail_Layout;
        FrmAs_Assets_Component_EditList mFrmAs_Assets_Component_EditList;
        FrmAs_Assets_Component_Maintain_EditList mFrmAs_Assets_Component_Maintain_EditList;
        FrmAs_Assets_Software_EditList mFrmAs_Assets_Software_EditList;
        /// <summary>
        /// True only when the constructor received an empty asset number; nothing shown here resets
        /// it, so it lasts for the life of the form.
        /// </summary>
        bool mNeedNewAssets;
        private string mORGANIZATION_ID;
        public string Pr_org_name
        {
            get { return morg_name; }
        }
        public bool Is_open_detail
        {
            get { return mis_open_detail; }
        }
        public string ORGANIZATION_ID
        {
            get
            {
                return mORGANIZATION_ID;
            }

            set
            {
                mORGANIZATION_ID = value;
            }
        }
        public string Pr_key_Candidates_Position;

        List<object> mlst_Editlist;
        /// <summary>
        /// The order matters: InitializeComponent must run first so the group boxes exist before
        /// the child forms are parented into them.
        /// </summary>
        public FrmAs_Assets_Main(GARRERIAMain garreriaMain, string assetNo, bool isdlg) : base(garreriaMain, false)
        {

            mpAssets_No = assetNo;
            mGARRERIAMain = garreriaMain;
            mIsdlg = isdlg;
            InitializeComponent();
            LoadLayout();
            // The field is still null at this point because nothing before it assigns it, so all
            // four child forms are always built here.
            if (mFrmAs_Assets_Editdetail_Layout == null)
            {
                mFrmAs_Assets_Editdetail_Layout = new FrmAs_Assets_Editdetail_Layout(mGARRERIAMain, mpAssets_No, true);
                set_child_into_panel(mFrmAs_Assets_Editdetail_Layout, groupControl_AssetList);
                groupControl_AssetList.Dock = DockStyle.Fill;
                // An empty asset number means a new asset. The number is then taken from the
                // detail form's business table, which requires that table to already hold at least
                // one row; with zero rows, Rows[0] throws.
                if (mpAssets_No == "")
                {                    
                    mNeedNewAssets = true;
                    // From here on, mpAssets_No holds the row's value, so the `mpAssets_No ==
                    // string.Empty` argument passed further down tests this value and not the
                    // original argument.
                    mpAssets_No = mFrmAs_Assets_Editdetail_Layout.pAs_Assets.DataTable.Rows[0]["Assets_No"].ToString();
                }
                if (mFrmAs_Assets_Component_EditList == null)
                {
                    mFrmAs_Assets_Component_EditList = new FrmAs_Assets_Component_EditList(mGARRERIAMain, mpAssets_No, true, true);
                    set_child_into_panel(mFrmAs_Assets_Component_EditList, groupControl_ComponentList);
                    if (mNeedNewAssets)
                    {
                        // For a new asset, the component tab is disabled so no rows can be entered
                        // before the asset itself exists.
                        groupControl_ComponentList.Enabled = false;
                    }
                }
                if (mFrmAs_Assets_Component_Maintain_EditList == null)
                {
                    mFrmAs_Assets_Component_Maintain_EditList = new FrmAs_Assets_Component_Maintain_EditList(mGARRERIAMain, mpAssets_No, false, true, mpAssets_No == string.Empty);
                    set_child_into_panel(mFrmAs_Assets_Component_Maintain_EditList, groupControl_Maintain);
                    if (mNeedNewAssets)
                    {
                        groupControl_Maintain.Enabled = false;
                    }
                }
                if (mFrmAs_Assets_Software_EditList == null)
                {
                    mFrmAs_Assets_Software_EditList = new FrmAs_Assets_Software_EditList(mGARRERIAMain, mpAssets_No, false, true);
                    set_child_into_panel(mFrmAs_Assets_Software_EditList, groupControl_Software);
                    if (mNeedNewAssets)
                    {
                        groupControl_Maintain.Enabled = false;
                    }
                }
            }
            // The toolbar layout is loaded only after every child form has been embedded.
            toolbar.LoadLayout(mGARRERIAMain);

            // Each group box caption is localized by passing the control's Name together with its
            // designer Text.
            groupControl_Maintain.Text = mGARRERIAMain.ResourceManager.GetLocalizedText(groupControl_Maintain.Name, groupControl_Maintain.Text);
            groupControl_AssetList.Text = mGARRERIAMain.ResourceManager.GetLocalizedText(groupControl_AssetList.Name, groupControl_AssetList.Text);
            groupControl_ComponentList.Text = mGARRERIAMain.ResourceManager.GetLocalizedText(groupControl_ComponentList.Name, groupControl_ComponentList.Text);

        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Sets DialogResult to OK in dialog mode and Cancel otherwise; with a form shown through
        /// ShowDialog, setting DialogResult ends the modal loop. Only grid and layout state is
        /// saved here, not records. All four child fields must be non-null, or the SaveLayout calls
        /// throw.
        /// </summary>
        void SaveAndClose()
        {
            if (mIsdlg)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            mFrmAs_Assets_Editdetail_Layout.SaveLayout(GARRERIAMain);
            mFrmAs_Assets_Component_Maintain_EditList.SaveLayout(GARRERIAMain);
            mFrmAs_Assets_Software_EditList.SaveLayout(GARRERIAMain);
            mFrmAs_Assets_Component_EditList.SaveLayout(GARRERIAMain);
        }
        /// <summary>
        /// Returns true at the first child that reports edits, checking them in this order: detail,
        /// component, maintenance, software. Null children are skipped, so with no children created
        /// the result is false.
        /// </summary>
        private bool IsEdit()
        {
            if (mFrmAs_Assets_Editdetail_Layout != null)
            {
                if (mFrmAs_Assets_Editdetail_Layout.Check_Edit_Main())
                {
                    return true;
                }
            }
            if (mFrmAs_Assets_Component_EditList != null)
            {
                if (mFrmAs_Assets_Component_EditList.Check_Edit_Main())
                {
                    return true;
                }
            }
            if (mFrmAs_Assets_Component_Maintain_EditList != null)
            {
                if (mFrmAs_Assets_Component_Maintain_EditList.Check_Edit_Main())
                {
                    return true;
                }
            }
            if (mFrmAs_Assets_Software_EditList != null)
            {
                if (mFrmAs_Assets_Software_EditList.Check_Edit_Main())
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The prompt only appears in dialog mode, and only when IsEdit finds pending edits. Yes
        /// saves and closes, Cancel keeps the form open, and No closes with a Cancel result without
        /// saving.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (mIsdlg)
            {
                if (IsEdit())
                {
                    DialogResult dlgRes = GARRERIAMessageBox.ShowYesNoCancelMessage(mGARRERIAMain.MsgManager.Localize("HU0033"));
                    if (dlgRes == DialogResult.Yes)
                    {
                        try
                        {
                            // DialogResult is set to Abort before the save and to OK only after it
                            // succeeds, so a save that fails with the framework's exception leaves
                            // Abort and keeps the form open through e.Cancel.
                            DialogResult = DialogResult.Abort;
                            Update_record_();

                            GARRERIAMessageBox.ShowInfoMessage(mGARRERIAMain.MsgManager.Localize("SY0080"));
                            DialogResult = DialogResult.OK;
                            base.OnClosing(e);
                        }
                        catch (GARRERIAException ex)
                        {
                            mGARRERIAMain.ExceptionManager.ProcessException(ex);
                            // Only GARRERIAException is caught here. Any other exception thrown
                            // while saving propagates out of OnClosing.
                            e.Cancel = true;
                        }
                    }
                    else if (dlgRes == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                        base.OnClosing(e);
                        return;
                    }
                }
                else
                {
                    // With no edits, the method returns before base.OnClosing, so the base Closing
                    // event is not raised on this path.
                    DialogResult = DialogResult.Cancel;
                    return;
                }

            }
            
            else
            {
                // Outside dialog mode, the form closes with OK and no edit check.
                DialogResult = DialogResult.OK;
                base.OnClosing(e);
            }
        }
        /// <summary>
        /// After confirmation, any missing dependent list is created so its DeleteAllRecord can
        /// run. The three dependent lists are cleared before the detail record is deleted. The form
        /// then returns to the detail tab, closes the children and saves layouts. Both exception
        /// kinds go to the exception manager, and after a failure no further steps run.
        /// </summary>
        private void tb_Delete_Click()
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(mGARRERIAMain.MsgManager.Localize("PCUI0059")) == DialogResult.Yes)
                {
                    if (mFrmAs_Assets_Component_Maintain_EditList == null)
                    {
                        mFrmAs_Assets_Component_Maintain_EditList = new FrmAs_Assets_Component_Maintain_EditList(mGARRERIAMain, mpAssets_No, true, true, mpAssets_No == string.Empty);
                    }
                    mFrmAs_Assets_Component_Maintain_EditList.DeleteAllRecord();
                    if (mFrmAs_Assets_Software_EditList == null)
                    {
                        mFrmAs_Assets_Software_EditList = new FrmAs_Assets_Software_EditList(mGARRERIAMain, mpAssets_No, true, true);
                    }
                    mFrmAs_Assets_Software_EditList.DeleteAllRecord();
                    if (mFrmAs_Assets_Component_EditList == null)
                    {
                        mFrmAs_Assets_Component_EditList = new FrmAs_Assets_Component_EditList(mGARRERIAMain, mpAssets_No, true, true);
                    }
                    mFrmAs_Assets_Component_EditList.DeleteAllRecord();
                    if (mFrmAs_Assets_Editdetail_Layout != null)
                    {
                        mFrmAs_Assets_Editdetail_Layout.DeleteRecord();
                    }
                    xtraTabControl_Assets.SelectedTabPage = xtraTabPage_AssetList;
                    tbDel();
                    SaveAndClose();
                }
            }
            catch (GARRERIAException ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// The base form's save hook, routed to the shared save sequence.
        /// </summary>
        public override void UpdateRecord()
        {
            Update_record_();
        }
        /// <summary>
        /// Saves detail, component, maintenance and software, in that order. An exception stops the
        /// later saves without undoing the earlier ones and propagates to the caller. The toolbar
        /// message appears only after all four succeed. All four children must be non-null.
        /// </summary>
        private void Update_record_()
        {
            mFrmAs_Assets_Editdetail_Layout.UpdateRecord();
            mFrmAs_Assets_Component_EditList.UpdateRecord();
            mFrmAs_Assets_Component_Maintain_EditList.UpdateRecord();
            mFrmAs_Assets_Software_EditList.UpdateRecord();

            ShowToolBarMSG(mGARRERIAMain.MsgManager.Localize("SY0080"));
        }
        /// <summary>
        /// Persists records first and layouts second; if the record save throws, SaveAndClose is
        /// skipped.
        /// </summary>
        private void Save_and_hide()
        {
            Update_record_();
            SaveAndClose();
        }

        /// <summary>
        /// Closes and disposes each child form, starting with the dependent lists and ending with
        /// the detail form.
        /// </summary>
        private void tbDel()
        {
            Close_Form(mFrmAs_Assets_Component_Maintain_EditList);
            Close_Form(mFrmAs_Assets_Software_EditList);
            Close_Form(mFrmAs_Assets_Component_EditList);
            Close_Form(mFrmAs_Assets_Editdetail_Layout);
        }

        /// <summary>
        /// Tạo mới
        /// </summary>
        private void tbNew()
        {
            // Selects the detail tab, saves pending edits, has the detail form start a new record,
            // and then closes every child form.
            xtraTabControl_Assets.SelectedTabPage = xtraTabPage_AssetList;
            Update_record_();
            mFrmAs_Assets_Editdetail_Layout.NewRecord();
            tbDel();
        }
        /// <summary>
        /// A null form is ignored; otherwise the form is closed and then disposed.
        /// </summary>
        private void Close_Form(Form pForm)
        {
            if (pForm != null)
            {
                pForm.Close();
                pForm.Dispose();
                pForm = null;
            }
        }

        /// <summary>
        /// Turns a standalone form into a borderless child control filling the group box. TopLevel
        /// must be false before Parent is assigned, because WinForms rejects a top-level form as a
        /// child control. A null child is ignored.
        /// </summary>
        private void set_child_into_panel(Form frmChild, GARRERIAGroupBox grb_obj)
        {
            if (frmChild != null)
            {
                frmChild.Location = new Point(0, 0);
                frmChild.TopLevel = false;
                frmChild.TopMost = false;
                frmChild.ControlBox = false;
                frmChild.FormBorderStyle = FormBorderStyle.None;
                frmChild.StartPosition = FormStartPosition.CenterScreen;
                frmChild.Size = grb_obj.ClientSize;
                frmChild.Dock = DockStyle.Fill;
                frmChild.Parent = grb_obj;
                frmChild.AutoScroll = false;
                frmChild.Visible = true;
            }
        }
        /// <summary>
        /// Lazily creates the form for the selected tab. Before any dependent tab is shown, it
        /// pushes the detail form's current asset number into every existing child. Both exception
        /// kinds go to the exception manager, and the tab switch itself is not undone.
        /// </summary>
        private void xtraTabControl_Employees_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                if (xtraTabControl_Assets.SelectedTabPage == xtraTabPage_AssetList)
                {
                    if (mFrmAs_Assets_Editdetail_Layout == null)
                    {
                        mFrmAs_Assets_Editdetail_Layout = new FrmAs_Assets_Editdetail_Layout(mGARRERIAMain, mpAssets_No, true);
                        set_child_into_panel(mFrmAs_Assets_Editdetail_Layout, groupControl_AssetList);
                    }
                }
                else
                {

                    // The detail form must exist here. Its business object is the single source of
                    // the asset number for the dependent lists.
                    mpAssets_No = mFrmAs_Assets_Editdetail_Layout.pAs_Assets.Assets_No;
                    if (mFrmAs_Assets_Component_Maintain_EditList != null)
                    {
                        mFrmAs_Assets_Component_Maintain_EditList.pAs_Assets_Component_Detail.Assets_No = mpAssets_No;
                    }
                    if (mFrmAs_Assets_Software_EditList != null)
                    {
                        mFrmAs_Assets_Software_EditList.pAs_Assets_Software.Assets_No = mpAssets_No;
                    }
                    if (mFrmAs_Assets_Component_EditList != null)
                    {
                        mFrmAs_Assets_Component_EditList.pAs_Assets_Component.Assets_No = mpAssets_No;
                    }
                    // For an existing asset, only the form for the selected tab is created, and
                    // only if it does not exist yet.
                    if (!mNeedNewAssets)
                    {
                        if (xtraTabControl_Assets.SelectedTabPage == xtraTabPage_ComponentList)
                        {
                            if (mFrmAs_Assets_Component_EditList == null)
                            {
                                mFrmAs_Assets_Component_EditList = new FrmAs_Assets_Component_EditList(mGARRERIAMain, mpAssets_No, true, true);
                                set_child_into_panel(mFrmAs_Assets_Component_EditList, groupControl_ComponentList);
                                if (mNeedNewAssets)
                                {
                                    groupControl_ComponentList.Enabled = false;
                                }
                            }
                        }
                        else if (xtraTabControl_Assets.SelectedTabPage == xtraTabPage_MaintainList)
                        {
                            if (mFrmAs_Assets_Component_Maintain_EditList == null)
                            {
                                mFrmAs_Assets_Component_Maintain_EditList = new FrmAs_Assets_Component_Maintain_EditList(mGARRERIAMain, mpAssets_No, true, true, mpAssets_No == string.Empty);
                                set_child_into_panel(mFrmAs_Assets_Component_Maintain_EditList, groupControl_Maintain);
                                if (mNeedNewAssets)
                                {
                                    if (mFrmAs_Assets_Editdetail_Layout.pAs_Assets.Assets_No.Trim() != string.Empty)
                                    {
                                        groupControl_Maintain.Enabled = true;
                                    }
                                    else
                                    {
                                        groupControl_Maintain.Enabled = false;
                                    }
                                    //neu form goi chi tiet la form nhap moi thi copy tu danh muc linh kien
                                    if (mFrmAs_Assets_Component_EditList?.pAs_Assets_Component?.DataTable.Rows.Count > 0)
                                    {
                                        mFrmAs_Assets_Component_Maintain_EditList.pAs_Assets_Component_Detail.AddNewFromCompoment(this.mFrmAs_Assets_Component_EditList.pAs_Assets_Component.DataTable);
                                    }
                                }
                            }
                            else
                            {
                                //neu form goi chi tiet la form nhap moi thi copy tu danh muc linh kien
                                if (mNeedNewAssets && mFrmAs_Assets_Component_EditList?.pAs_Assets_Component?.DataTable.Rows.Count > 0)
                                {
                                    mFrmAs_Assets_Component_Maintain_EditList.pAs_Assets_Component_Detail.AddNewFromCompoment(this.mFrmAs_Assets_Component_EditList.pAs_Assets_Component.DataTable);
                                }
                            }
                        }
                        else if (xtraTabControl_Assets.SelectedTabPage == xtraTabPage_SoftwareList)
                        {
                            if (mFrmAs_Assets_Software_EditList == null)
                            {
                                mFrmAs_Assets_Software_EditList = new FrmAs_Assets_Software_EditList(mGARRERIAMain, mpAssets_No, true, mpAssets_No == string.Empty);
                                set_child_into_panel(mFrmAs_Assets_Software_EditList, groupControl_Software);
                            }
                        }
                    }
                    else
                    {
                        // For a new asset, this branch runs on every switch to any dependent tab.
                        // The maintenance group is enabled only when the detail form's trimmed
                        // asset number is non-empty; for example, "  " keeps it disabled.
                        // Component rows are passed to AddNewFromCompoment again on each such
                        // switch: with three component rows, each visit to the software tab passes
                        // those same three rows again.
                        if (mFrmAs_Assets_Component_Maintain_EditList != null)
                        {
                            mFrmAs_Assets_Component_Maintain_EditList.pAs_Assets_Component_Detail.Assets_No = mpAssets_No;
                            if (mNeedNewAssets)
                            {
                                if (mFrmAs_Assets_Editdetail_Layout.pAs_Assets.Assets_No.Trim() != string.Empty)
                                {
                                    groupControl_Maintain.Enabled = true;
                                }
                                else
                                {
                                    groupControl_Maintain.Enabled = false;
                                }
                                //neu form goi chi tiet la form nhap moi thi copy tu danh muc linh kien
                                if (mFrmAs_Assets_Component_EditList?.pAs_Assets_Component?.DataTable.Rows.Count > 0)
                                {
                                    mFrmAs_Assets_Component_Maintain_EditList.pAs_Assets_Component_Detail.AddNewFromCompoment(this.mFrmAs_Assets_Component_EditList.pAs_Assets_Component.DataTable);
                                }
                            }
                        }
                        // The component and software lists receive the asset number again, after
                        // the maintenance list has been handled.
                        if (mFrmAs_Assets_Component_EditList != null)
                        {
                            mFrmAs_Assets_Component_EditList.pAs_Assets_Component.Assets_No = mpAssets_No;
                        }
                        if (mFrmAs_Assets_Software_EditList != null)
                        {
                            mFrmAs_Assets_Software_EditList.pAs_Assets_Software.Assets_No = mpAssets_No;
                        }
                    }
                }

            }
            catch (GARRERIAException ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After confirmation, the flag is raised and all children are saved. If the save fails,
        /// the flag is cleared, the exception is processed and OnError is raised; any exception
        /// that is not the framework's own type is wrapped in that type first.
        /// </summary>
        private void new_record_delete_line_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hu_Emp_TaxIncome_Detail_Main", "Xóa hàng")) == DialogResult.Yes)
                {
                    mis_open_detail = true;
                    Update_record_();
                }
            }
            catch (GARRERIAException ex)
            {
                mis_open_detail = false;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                mis_open_detail = false;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent; it closes all four children, so each of
        /// them must be non-null when the form closes.
        /// </summary>
        private void FrmHu_EmpTaxIncome_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            mFrmAs_Assets_Editdetail_Layout.Close();
            this.mFrmAs_Assets_Component_EditList.Close();
            this.mFrmAs_Assets_Component_Maintain_EditList.Close();
            this.mFrmAs_Assets_Software_EditList.Close();
        }
        /// <summary>
        /// Disposes only the designer components container; the child forms are released through
        /// Close_Form or FormClosing instead.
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
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support -
        /// do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl_Assets = new GARRERIA.Base.Controls.GARRERIATabControl();
            this.xtraTabPage_AssetList = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl_AssetList = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.xtraTabPage_ComponentList = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl_ComponentList = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.xtraTabPage_MaintainList = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl_Maintain = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.xtraTabPage_SoftwareList = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl_Software = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Assets)).BeginInit();
            this.xtraTabControl_Assets.SuspendLayout();
            this.xtraTabPage_AssetList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_AssetList)).BeginInit();
            this.xtraTabPage_ComponentList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ComponentList)).BeginInit();
            this.xtraTabPage_MaintainList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Maintain)).BeginInit();
            this.xtraTabPage_SoftwareList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Software)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1073, 29);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.xtraTabControl_Assets);
            this.palMain.Size = new System.Drawing.Size(1073, 469);
            // 
            // xtraTabControl_Assets
            // 
            this.xtraTabControl_Assets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Assets.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Assets.Name = "xtraTabControl_Assets";
            this.xtraTabControl_Assets.SelectedTabPage = this.xtraTabPage_AssetList;
            this.xtraTabControl_Assets.Size = new System.Drawing.Size(1073, 469);
            this.xtraTabControl_Assets.TabIndex = 0;
            this.xtraTabControl_Assets.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_AssetList,
            this.xtraTabPage_ComponentList,
            this.xtraTabPage_MaintainList,
            this.xtraTabPage_SoftwareList});
            this.xtraTabControl_Assets.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_Employees_SelectedPageChanged);
            // 
            // xtraTabPage_AssetList
            // 
            this.xtraTabPage_AssetList.Controls.Add(this.groupControl_AssetList);
            this.xtraTabPage_AssetList.Name = "xtraTabPage_AssetList";
            this.xtraTabPage_AssetList.Size = new System.Drawing.Size(1070, 440);
            this.xtraTabPage_AssetList.Text = "Thông tin tài sản";
            // 
            // groupControl_AssetList
            // 
            this.groupControl_AssetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_AssetList.Location = new System.Drawing.Point(0, 0);
            this.groupControl_AssetList.Name = "groupControl_AssetList";
            this.groupControl_AssetList.ShowCaption = false;
            this.groupControl_AssetList.Size = new System.Drawing.Size(1070, 440);
            this.groupControl_AssetList.TabIndex = 0;
            this.groupControl_AssetList.Text = "Chi tiết";
            // 
            // xtraTabPage_ComponentList
            // 
            this.xtraTabPage_ComponentList.Controls.Add(this.groupControl_ComponentList);
            this.xtraTabPage_ComponentList.Name = "xtraTabPage_ComponentList";
            this.xtraTabPage_ComponentList.Size = new System.Drawing.Size(1071, 440);
            this.xtraTabPage_ComponentList.Text = "Cấu hình thiết bị";
            // 
            // groupControl_ComponentList
            // 
            this.groupControl_ComponentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_ComponentList.Location = new System.Drawing.Point(0, 0);
            this.groupControl_ComponentList.Name = "groupControl_ComponentList";
            this.groupControl_ComponentList.ShowCaption = false;
            this.groupControl_ComponentList.Size = new System.Drawing.Size(1071, 440);
            this.groupControl_ComponentList.TabIndex = 1;
            this.groupControl_ComponentList.Text = "Chi tiết";
            // 
            // xtraTabPage_MaintainList
            // 
            this.xtraTabPage_MaintainList.Controls.Add(this.groupControl_Maintain);
            this.xtraTabPage_MaintainList.Name = "xtraTabPage_MaintainList";
            this.xtraTabPage_MaintainList.Size = new System.Drawing.Size(1070, 440);
            this.xtraTabPage_MaintainList.Text = "xtraTabPage_MaintainList";
            // 
            // groupControl_Maintain
            // 
            this.groupControl_Maintain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Maintain.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Maintain.Name = "groupControl_Maintain";
            this.groupControl_Maintain.ShowCaption = false;
            this.groupControl_Maintain.Size = new System.Drawing.Size(1070, 440);
            this.groupControl_Maintain.TabIndex = 1;
            this.groupControl_Maintain.Text = "Chi tiết";
            // 
            // xtraTabPage_SoftwareList
            // 
            this.xtraTabPage_SoftwareList.Controls.Add(this.groupControl_Software);
            this.xtraTabPage_SoftwareList.Name = "xtraTabPage_SoftwareList";
            this.xtraTabPage_SoftwareList.Size = new System.Drawing.Size(1070, 440);
            this.xtraTabPage_SoftwareList.Text = "xtraTabPage_SoftwareList";
            // 
            // groupControl_Software
            // 
            this.groupControl_Software.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Software.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Software.Name = "groupControl_Software";
            this.groupControl_Software.ShowCaption = false;
            this.groupControl_Software.Size = new System.Drawing.Size(1070, 440);
            this.groupControl_Software.TabIndex = 1;
            this.groupControl_Software.Text = "Chi tiết";
            // 
            // FrmAs_Assets_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1073, 498);
            this.Name = "FrmAs_Assets_Main";
            this.Text = "FrmAs_Assets_Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHu_EmpTaxIncome_Main_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Assets)).EndInit();
            this.xtraTabControl_Assets.ResumeLayout(false);
            this.xtraTabPage_AssetList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_AssetList)).EndInit();
            this.xtraTabPage_ComponentList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ComponentList)).EndInit();
            this.xtraTabPage_MaintainList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Maintain)).EndInit();
            this.xtraTabPage_SoftwareList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Software)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The tab control holding the detail, component, maintenance and software pages in that
        /// order; its SelectedPageChanged event drives the lazy creation and asset-number
        /// propagation above.
        /// </summary>
        private GARRERIATabControl xtraTabControl_Assets;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_AssetList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_ComponentList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_SoftwareList;
        private GARRERIAGroupBox groupControl_AssetList;
        private GARRERIAGroupBox groupControl_ComponentList;
        /// <summary>
        /// Its Enabled state is toggled by the new-asset logic so that maintenance rows can be
        /// entered only once the detail form holds an asset number.
        /// </summary>
        private GARRERIAGroupBox groupControl_Maintain;
        private GARRERIAGroupBox groupControl_Software;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_MaintainList;
        #endregion
    }
}
