/*
 * Builds an employee KPI evaluation screen that hosts three embedded forms: an employee picker in
 * the top group box, and a KPI list and a rules list in the two split-container panels. Toolbar
 * clicks are routed by item name to save, close, confirm-and-delete, or discard actions, all of
 * which act on whichever list instances the three form fields currently hold. The date button
 * copies the picked employee and date range into both lists' data objects and reloads them.
 * RecreateLists replaces the list fields, so every handler must read the fields at call time
 * rather than keep its own references.
 */
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmHr_Evaluation_KPI : GARRERIAForm
    {
        #region Private Properties

        private string _Employee_ID;
        private string _Organization_ID;
        private int _Status;
        private string _Employee_Fullname;        
        /// <summary>
        /// Main application object; localizes message texts and processes every exception caught in
        /// this form.
        /// </summary>
        private GARRERIAMain _GARRERIAMain;
        /// <summary>
        /// Decides which DialogResult CloseForm sets before closing.
        /// </summary>
        private bool _isDialog;
        private string _Organization;
        /// <summary>
        /// Embedded forms; the two list fields are replaced by RecreateLists, and each instance is
        /// shown inside its group box by GARRERIABase_ShowUserControlInTouchData.
        /// </summary>
        private FrmHr_Employee_Control _frmHr_Employee_Control;
        private FrmHr_Employee_Kpi_EditList _frmHr_Employee_Kpi_EditList;
        private FrmHr_Employee_Rules_EditList _frmHr_Employee_Rules_EditList;
        private bool _IsEdit;
        private string _UserID;

        private System.ComponentModel.IContainer components = null;
        private GARRERIAEditFormToolbar garreriaEditFormToolbar1;
        private GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIAGroupBox sgrFilter;
        private GARRERIAGroupBox sgcKpi;
        private GARRERIAGroupBox sgcRules;
        private GARRERIAGroupBox sgrCategoryDetail;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GARRERIANumericCom garreriaNumericCom1;
        private GARRERIANumericCom garreriaNumericCom2;
        private GARRERIANumericCom garreriaNumericCom3;
        private GARRERIAButton btnAddStartDate;

        /// <summary>
        /// Reads and writes _UserID; _Organization_ID is not touched by this property.
        /// </summary>
        public string ORGANIZATION_ID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
            }
        }

        #endregion Private Properties

        #region "Contructor"

        /// <summary>
        /// InitializeComponent must run before the embedding below, because the group boxes used as
        /// parents are created there. The employee picker starts with an empty ID, while both lists
        /// receive employee_id.
        /// </summary>
        public FrmHr_Evaluation_KPI(GARRERIAMain garreriaMain, string employee_id, bool isdlg)
        {
            _Employee_ID = string.Empty;
            _Organization_ID = string.Empty;
            _Employee_Fullname = string.Empty;
            _Organization = string.Empty;
            _UserID = string.Empty;
            _Employee_ID = employee_id;
            _GARRERIAMain = garreriaMain;
            _isDialog = isdlg;
            InitializeComponent();
            // The fields are still null in a new instance, so each of the three branches runs once
            // here.
            if (_frmHr_Employee_Control == null)
            {
                _frmHr_Employee_Control = new FrmHr_Employee_Control(_GARRERIAMain, "", true, false);
                GARRERIABase_ShowUserControlInTouchData(_frmHr_Employee_Control, sgrCategoryDetail);
                if (_IsEdit)
                {
                    sgrCategoryDetail.Enabled = true;
                }
            }
            if (_frmHr_Employee_Kpi_EditList == null)
            {
                _frmHr_Employee_Kpi_EditList = new FrmHr_Employee_Kpi_EditList(_GARRERIAMain, _Employee_ID, true, false);
                GARRERIABase_ShowUserControlInTouchData(_frmHr_Employee_Kpi_EditList, sgcKpi);
                if (_IsEdit)
                {
                    sgcKpi.Enabled = true;
                }
            }
            if (_frmHr_Employee_Rules_EditList == null)
            {
                _frmHr_Employee_Rules_EditList = new FrmHr_Employee_Rules_EditList(_GARRERIAMain, _Employee_ID, true, false);
                GARRERIABase_ShowUserControlInTouchData(_frmHr_Employee_Rules_EditList, sgcRules);
                if (_IsEdit)
                {
                    sgcRules.Enabled = true;
                }
            }

        }

        #endregion "Contructor"

        #region Button Toolbar

        /// <summary>
        /// Dispatches on the clicked item's name, and only the first matching constant acts. An
        /// exception from any branch is passed to the ExceptionManager, so a failed save leaves the
        /// form open and skips the success message.
        /// </summary>
        private void garreriaEditFormToolbar1_ItemClick(object sender, GARRERIA.Base.Controls.ItemClickEventArgs e)
        {
            try
            {
                string tmpName = e.Name;
                if (tmpName.Equals(GARRERIAToolbarEditFormConstant.BACK))
                {
                    CloseForm();
                }

                else if (tmpName.Equals(GARRERIAToolbarEditFormConstant.APPLY))
                {
                    // Saves both lists and keeps the form open; the message appears only after
                    // both UpdateData calls return.
                    AfterSave();
                    GARRERIAMessageBox.ShowInfoMessage(_GARRERIAMain.MsgManager.Localize(GARRERIAMsgConstant.MSG_ON_UPDATE_SUCCESSFULL));

                }

                else if (tmpName.Equals(GARRERIAToolbarEditFormConstant.SAVE))
                {
                    // Saves both lists, then closes the form.
                    DoDataOnApply();

                }

                else if (tmpName.Equals(GARRERIAToolbarEditFormConstant.CANCEL))
                {
                    // Throws away unsaved edits by disposing and rebuilding both lists.
                    DoDataOnCancel();
                    GARRERIAMessageBox.ShowInfoMessage(_GARRERIAMain.MsgManager.Localize(GARRERIAMsgConstant.MSG_ON_UPDATE_SUCCESSFULL));
                }

                else if (tmpName.Equals(GARRERIAToolbarEditFormConstant.UNDO))
                {
                    // Runs the confirm-then-delete-all path.
                    DoDataOnSave();

                }
            }
            catch (GARRERIAException ex)
            {
                _GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                _GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// A caller that shows this form as a dialog gets Yes when it was opened with isdlg true,
        /// and No otherwise.
        /// </summary>
        private void CloseForm()
        {
            if (_isDialog)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
            Close();

        }

        /// <summary>
        /// Hàm dùng tiện ích cho việc UPDATE lại cj lên CSDL
        /// </summary>
        private void AfterSave()
        {
            // Rules are saved before KPIs. If the rules UpdateData throws, the KPI list is not
            // saved, and the exception goes up to the toolbar handler.
            try
            {
                if (_frmHr_Employee_Rules_EditList != null)
                {
                    _frmHr_Employee_Rules_EditList.pHr_Employee_Rules.UpdateData();
                }
                if (_frmHr_Employee_Kpi_EditList != null)
                {
                    _frmHr_Employee_Kpi_EditList.pHr_Employee_Kpi.UpdateData();
                }

            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }

        private void DoDataOnApply()
        {
            AfterSave();
            CloseForm();
        }

        /// <summary>
        /// Answering No to the confirmation changes nothing. A list that is null is created without
        /// being hosted, only so DeleteAllRecord can run on it; AfterClear then replaces both
        /// lists.
        /// </summary>
        private void DoDataOnSave()
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(_GARRERIAMain.MsgManager.Localize(GARRERIAMsgConstant.MSG_ON_ASK_RESET_CONFIRN)) == DialogResult.Yes)
                {
                    #region DataCategory
                    if (_frmHr_Employee_Rules_EditList == null)
                    {
                        _frmHr_Employee_Rules_EditList = new FrmHr_Employee_Rules_EditList(_GARRERIAMain, _Employee_ID, true, false);
                    }
                    _frmHr_Employee_Rules_EditList.DeleteAllRecord();
                    #endregion DataCategory
                    #region Data KPI
                    if (_frmHr_Employee_Kpi_EditList == null)
                    {
                        _frmHr_Employee_Kpi_EditList = new FrmHr_Employee_Kpi_EditList(_GARRERIAMain, _Employee_ID, true, false);
                    }
                    _frmHr_Employee_Kpi_EditList.DeleteAllRecord();
                    #endregion Data KPI
                    AfterClear();
                }
            }
            catch (GARRERIAException ex)
            {
                _GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                _GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Both embedded lists are closed and disposed, then replaced with fresh instances hosted
        /// in their group boxes.
        /// </summary>
        private void AfterClear()
        {
            DisposeForm(_frmHr_Employee_Kpi_EditList);
            DisposeForm(_frmHr_Employee_Rules_EditList);
            RecreateLists();
        }

        /// <summary>
        /// Does the same as AfterClear but deletes nothing first, so the rebuilt lists drop
        /// in-memory edits only.
        /// </summary>
        private void DoDataOnCancel()
        {
            DisposeForm(_frmHr_Employee_Kpi_EditList);
            DisposeForm(_frmHr_Employee_Rules_EditList);
            RecreateLists();
        }

        /// <summary>
        /// The new instances are built from the constructor's _Employee_ID. An employee or date
        /// range applied earlier through btnAddStartDate is not reapplied here, so the button has
        /// to be pressed again.
        /// </summary>
        private void RecreateLists()
        {
            _frmHr_Employee_Kpi_EditList = new FrmHr_Employee_Kpi_EditList(_GARRERIAMain, _Employee_ID, true, false);
            GARRERIABase_ShowUserControlInTouchData(_frmHr_Employee_Kpi_EditList, sgcKpi);
            _frmHr_Employee_Rules_EditList = new FrmHr_Employee_Rules_EditList(_GARRERIAMain, _Employee_ID, true, false);
            GARRERIABase_ShowUserControlInTouchData(_frmHr_Employee_Rules_EditList, sgcRules);
        }

        /// <summary>
        /// Null-safe: closes, then disposes, a form that may never have been created.
        /// </summary>
        private void DisposeForm(Form frm)
        {
            if (frm != null)
            {
                frm.Close();
                frm.Dispose();
            }
        }

        /// <summary>
        /// TopLevel must be false before Parent is set, because WinForms refuses a top-level form
        /// as a child control. Size is first copied from the group box's client area, then Dock
        /// Fill keeps the form matched to the group box when it resizes.
        /// </summary>
        private void GARRERIABase_ShowUserControlInTouchData(Form frm, GARRERIAGroupBox ctl)
        {
            if (frm != null)
            {
                frm.Location = new System.Drawing.Point(0, 0);
                frm.TopLevel = false;
                frm.TopMost = false;
                frm.ControlBox = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.Size = ctl.ClientSize;
                frm.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.Parent = ctl;
                frm.AutoScroll = false;
                frm.Visible = true;

            }

        }
        #endregion Button Toolbar
        
        #region Control Event Handler
        /// <summary>
        /// Loads both lists only when an employee is picked and the start and end dates differ. For
        /// example, start and end both on the same moment make Compare return 0, so the info
        /// message is shown instead. The return skips that message on success.
        /// </summary>
        private void btnAddStartDate_Click(object sender, EventArgs e)
        {
            if (_frmHr_Employee_Control.Employee_ID != string.Empty)
            {
                if (_frmHr_Employee_Control.Employee_ID != "")
                {
                    if (System.DateTime.Compare(_frmHr_Employee_Control.Start_date, _frmHr_Employee_Control.End_date) != 0)
                    {

                        // The employee and both dates are set on each data object before its
                        // LoadData call, rules first, then KPI.
                        _frmHr_Employee_Rules_EditList.pHr_Employee_Rules.EMPLOYEE_ID = _frmHr_Employee_Control.Employee_ID;
                        _frmHr_Employee_Rules_EditList.pHr_Employee_Rules.Start_date = _frmHr_Employee_Control.Start_date;
                        _frmHr_Employee_Rules_EditList.pHr_Employee_Rules.End_date = _frmHr_Employee_Control.End_date;
                        _frmHr_Employee_Rules_EditList.pHr_Employee_Rules.LoadData();

                        _frmHr_Employee_Kpi_EditList.pHr_Employee_Kpi.EMPLOYEE_ID = _frmHr_Employee_Control.Employee_ID;
                        _frmHr_Employee_Kpi_EditList.pHr_Employee_Kpi.Start_date = _frmHr_Employee_Control.Start_date;
                        _frmHr_Employee_Kpi_EditList.pHr_Employee_Kpi.End_date = _frmHr_Employee_Control.End_date;
                        _frmHr_Employee_Kpi_EditList.pHr_Employee_Kpi.LoadData();
                        return;
                    }
                }
            }
            GARRERIAMessageBox.ShowInfoMessage("Vui lòng chọn còn nhân viên");
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container. The embedded forms are children of the group boxes, so
        /// they are disposed through the control tree along with this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four top-level controls are docked in reverse order of adding: toolbar (32 px),
        /// shadow panel (60 px), and category detail (120 px) stack from the top, reaching y = 212.
        /// The split container fills the remaining 438 px of the 650 px client height, with KPI
        /// above rules at a splitter distance of 210. The three numeric inputs are limited to
        /// 0–100.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaEditFormToolbar1 = new GARRERIA.Base.Forms.GARRERIAEditFormToolbar();
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.sgrFilter = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaNumericCom1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericCom2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericCom3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.sgcKpi = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.sgcRules = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.sgrCategoryDetail = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnAddStartDate = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sgrFilter)).BeginInit();
            this.sgrFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sgcKpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgrCategoryDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // garreriaEditFormToolbar1
            // 
            this.garreriaEditFormToolbar1.ComboboxEnable = false;
            this.garreriaEditFormToolbar1.ConfigEnable = false;
            this.garreriaEditFormToolbar1.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.CopyEnable = false;
            this.garreriaEditFormToolbar1.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaEditFormToolbar1.EditEnable = false;
            this.garreriaEditFormToolbar1.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.ExportExcelEnable = false;
            this.garreriaEditFormToolbar1.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.FilterEnable = false;
            this.garreriaEditFormToolbar1.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.Location = new System.Drawing.Point(0, 0);
            this.garreriaEditFormToolbar1.Name = "garreriaEditFormToolbar1";
            this.garreriaEditFormToolbar1.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.RefreshEnable = false;
            this.garreriaEditFormToolbar1.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.garreriaEditFormToolbar1.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.garreriaEditFormToolbar1.ShowEditButton = false;
            this.garreriaEditFormToolbar1.Size = new System.Drawing.Size(1000, 32);
            this.garreriaEditFormToolbar1.TabIndex = 0;
            this.garreriaEditFormToolbar1.UndoEnable = true;
            this.garreriaEditFormToolbar1.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.garreriaEditFormToolbar1.ItemClick += new GARRERIA.Base.Controls.ItemClickEventHandler(this.garreriaEditFormToolbar1_ItemClick);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.sgrFilter);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 32);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(1000, 60);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 1;
            // 
            // sgrFilter
            // 
            this.sgrFilter.Controls.Add(this.btnAddStartDate);
            this.sgrFilter.Controls.Add(this.garreriaNumericCom1);
            this.sgrFilter.Controls.Add(this.garreriaNumericCom2);
            this.sgrFilter.Controls.Add(this.garreriaNumericCom3);
            this.sgrFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgrFilter.Location = new System.Drawing.Point(0, 0);
            this.sgrFilter.Name = "sgrFilter";
            this.sgrFilter.Size = new System.Drawing.Size(1000, 60);
            this.sgrFilter.TabIndex = 0;
            this.sgrFilter.Text = "";
            // 
            // garreriaNumericCom1
            // 
            this.garreriaNumericCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaNumericCom1.HelpText = "";
            this.garreriaNumericCom1.IsChanged = false;
            this.garreriaNumericCom1.LabelLength = 100;
            this.garreriaNumericCom1.LabelText = "";
            this.garreriaNumericCom1.Location = new System.Drawing.Point(10, 28);
            this.garreriaNumericCom1.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.garreriaNumericCom1.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.garreriaNumericCom1.Name = "garreriaNumericCom1";
            this.garreriaNumericCom1.Size = new System.Drawing.Size(230, 21);
            this.garreriaNumericCom1.TabIndex = 0;
            this.garreriaNumericCom1.Text = "";
            // 
            // garreriaNumericCom2
            // 
            this.garreriaNumericCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaNumericCom2.HelpText = "";
            this.garreriaNumericCom2.IsChanged = false;
            this.garreriaNumericCom2.LabelLength = 100;
            this.garreriaNumericCom2.LabelText = "";
            this.garreriaNumericCom2.Location = new System.Drawing.Point(250, 28);
            this.garreriaNumericCom2.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.garreriaNumericCom2.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.garreriaNumericCom2.Name = "garreriaNumericCom2";
            this.garreriaNumericCom2.Size = new System.Drawing.Size(230, 21);
            this.garreriaNumericCom2.TabIndex = 1;
            this.garreriaNumericCom2.Text = "";
            // 
            // garreriaNumericCom3
            // 
            this.garreriaNumericCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreriaNumericCom3.HelpText = "";
            this.garreriaNumericCom3.IsChanged = false;
            this.garreriaNumericCom3.LabelLength = 100;
            this.garreriaNumericCom3.LabelText = "";
            this.garreriaNumericCom3.Location = new System.Drawing.Point(490, 28);
            this.garreriaNumericCom3.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.garreriaNumericCom3.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.garreriaNumericCom3.Name = "garreriaNumericCom3";
            this.garreriaNumericCom3.Size = new System.Drawing.Size(230, 21);
            this.garreriaNumericCom3.TabIndex = 2;
            this.garreriaNumericCom3.Text = "";
            // 
            // sgcKpi
            // 
            this.sgcKpi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgcKpi.FireScrollEventOnMouseWheel = true;
            this.sgcKpi.Location = new System.Drawing.Point(0, 0);
            this.sgcKpi.Name = "sgcKpi";
            this.sgcKpi.Size = new System.Drawing.Size(1000, 210);
            this.sgcKpi.TabIndex = 0;
            this.sgcKpi.Text = "";
            // 
            // sgcRules
            // 
            this.sgcRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sgcRules.FireScrollEventOnMouseWheel = true;
            this.sgcRules.Location = new System.Drawing.Point(0, 0);
            this.sgcRules.Name = "sgcRules";
            this.sgcRules.Size = new System.Drawing.Size(1000, 224);
            this.sgcRules.TabIndex = 0;
            this.sgcRules.Text = "";
            // 
            // sgrCategoryDetail
            // 
            this.sgrCategoryDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sgrCategoryDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.sgrCategoryDetail.FireScrollEventOnMouseWheel = true;
            this.sgrCategoryDetail.Location = new System.Drawing.Point(0, 92);
            this.sgrCategoryDetail.Name = "sgrCategoryDetail";
            this.sgrCategoryDetail.Size = new System.Drawing.Size(1000, 120);
            this.sgrCategoryDetail.TabIndex = 2;
            this.sgrCategoryDetail.Text = "";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 212);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.sgcKpi);
            this.splitContainer1.Panel2.Controls.Add(this.sgcRules);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 438);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 3;
            // 
            // btnAddStartDate
            // 
            this.btnAddStartDate.HelpText = "";
            this.btnAddStartDate.Location = new System.Drawing.Point(740, 26);
            this.btnAddStartDate.Name = "btnAddStartDate";
            this.btnAddStartDate.Size = new System.Drawing.Size(100, 25);
            this.btnAddStartDate.TabIndex = 3;
            this.btnAddStartDate.Text = "";
            this.btnAddStartDate.Click += new System.EventHandler(this.btnAddStartDate_Click);
            // 
            // FrmHr_Evaluation_KPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.sgrCategoryDetail);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.Controls.Add(this.garreriaEditFormToolbar1);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = false;
            this.Name = "FrmHr_Evaluation_KPI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sgrFilter)).EndInit();
            this.sgrFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sgcKpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgrCategoryDetail)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
