/*
 * Lists shift-switch plan records in a grid for a date range the user picks, either from a list of
 * report periods or from two date pickers. The range lives in two DateTime fields. The period
 * combo and the refresh button write to those fields and to the pickers. LoadData or the refresh
 * path then copies the range onto the business object and asks it to reload. The full constructor
 * binds the grid, selects a period, loads data, configures the grid and restores the layout, in
 * that order. The edit-detail override shows a detail list for the given id in a modal dialog.
 */
using System;
using System.Data;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Switch_Shift_Plan_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region Property
        /// <summary>
        /// A typed reference to the same object as DataObject. It stays null until the first
        /// LoadData call creates it, and that null check is what picks LoadData's branch.
        /// </summary>
        private GARRERIA.HRMBusiness.TimeKeeping.Hr_Switch_Shift_Plan qhr_switch_shift;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton cmd_Refesh;
        private GARRERIA.Base.Controls.GARRERIADateCom dpk_day_end;
        private GARRERIA.Base.Controls.GARRERIADateCom dpk_day;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbo_day;
        /// <summary>
        /// Start of the selected range. Both range fields begin at today, so the first LoadPeriod
        /// looks for a period that starts and ends today.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the selected range. It is paired with reportOptionTwo and kept in step with the
        /// end-date picker by the combo handler, the refresh button and LoadData.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        #endregion

        #region Contructor
        /// <summary>
        /// Builds the controls only. It binds no grid, loads no period list or data, and leaves
        /// qhr_switch_shift null.
        /// </summary>
        public FrmHr_Switch_Shift_Plan_List()
        {
            InitializeComponent();
        }
        public FrmHr_Switch_Shift_Plan_List(GARRERIAMain ftsmain)
            : base(ftsmain, "138009")
        {
            InitializeComponent();
            BindGrid();
            // Both range fields still hold today here. The combo therefore lands on a period whose
            // start and end are both today, or otherwise on its first item.
            LoadPeriod(reportOptionTwo, reportPeriodDate);
            LoadData();
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region Load data
        //load du lieu trong class object
        public override void LoadData()
        {

            // On the first call the business object is only constructed. No range or config flags
            // are copied to it, and its LoadData is not called in this branch.
            if (qhr_switch_shift == null)
            {
                DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Switch_Shift_Plan(GARRERIAMain, GARRERIAMain.Config.IsWorkMode);
                qhr_switch_shift = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Switch_Shift_Plan)DataObject;
            }
            else
            {
                // Each reload copies the current period fields and the config flags onto the
                // business object, so a change in GARRERIAMain.Config takes effect on the next
                // LoadData without rebuilding the object.
                qhr_switch_shift.Day_Start = Convert.ToDateTime(reportOptionTwo);
                qhr_switch_shift.Day_End = Convert.ToDateTime(reportPeriodDate);
                qhr_switch_shift.isManager = GARRERIAMain.Config.IsManager;
                qhr_switch_shift.diff_cancel = GARRERIAMain.Config.Diff_Cancel;
                qhr_switch_shift.diff_approved = GARRERIAMain.Config.Diff_Approved;
                qhr_switch_shift.IsShowByStep = GARRERIAMain.Config.IsReqShowByApprovalStep;
                qhr_switch_shift.IsNotShowByStep = GARRERIAMain.Config.IsReqNotShowByApprovalStep;
                qhr_switch_shift.LoadData();
            }
            // Both branches end by writing the stored range into the pickers. This overwrites any
            // picker edit that was never saved by the refresh button.
            dpk_day.DateTime.EditValue = reportOptionTwo;
            dpk_day_end.DateTime.EditValue = reportPeriodDate;
        }
        //load du lieu trong Grid
        public override void BindGrid()
        {
            // The grid is created from the data object's set and table before any column is
            // configured. BindData runs only after every column call below.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // For most columns, the two config values from GARRERIAMain.Config are passed with each
            // column. Changing one of those config entries changes only its own column.
            grid.SetTextColumn(DataObject.GetFieldInfo("Dich_Vu_Ma"), GARRERIAMain.Config.Diff_DV, GARRERIAMain.Config.HiddenColumnDV);
            grid.SetTextColumn(DataObject.GetFieldInfo("Dich_Vu_Ten"), GARRERIAMain.Config.Diff_DVTen, GARRERIAMain.Config.HiddenColumnDVTen);
            grid.SetTextColumn(DataObject.GetFieldInfo("Chuc_Danh_Ma"), GARRERIAMain.Config.Diff_ChucDanh, GARRERIAMain.Config.HiddenColumnChucDanh);
            grid.SetTextColumn(DataObject.GetFieldInfo("Chuc_Danh_Ten"), GARRERIAMain.Config.Diff_ChucDanhTen, GARRERIAMain.Config.HiddenColumnChucDanhTen);
            grid.SetTextColumn(DataObject.GetFieldInfo("Nhan_Vien_Ma"), GARRERIAMain.Config.Diff_NhanVien, GARRERIAMain.Config.HiddenColumnNhanVien);
            // A few columns, such as this one, get fixed true/false arguments instead of config
            // values, so config cannot change them.
            grid.SetTextColumn(DataObject.GetFieldInfo("Nhan_Vien_Ten"), true, false);
            // Date columns are set up with two empty strings instead of config values.
            grid.SetDateColumn(DataObject.GetFieldInfo("Ng_Sinh"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Ngay_Vao_Lam"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("But_Toan"), GARRERIAMain.Config.Diff_bt, GARRERIAMain.Config.HiddenColumnbt);
            grid.SetTextColumn(DataObject.GetFieldInfo("Bt_Ten"), GARRERIAMain.Config.Diff_bt_ten, GARRERIAMain.Config.HiddenColumnbt_ten);
            grid.SetTextColumn(DataObject.GetFieldInfo("Tl"), GARRERIAMain.Config.Diff_tl, GARRERIAMain.Config.HiddenColumntl);
            grid.SetTextColumn(DataObject.GetFieldInfo("Tl_Ten"), GARRERIAMain.Config.Diff_tltl_ten, GARRERIAMain.Config.HiddenColumntl_ten);
            grid.SetTextColumn(DataObject.GetFieldInfo("Don_Vi_Tinh"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Gio"), GARRERIAMain.Config.Diff_Gio, GARRERIAMain.Config.HiddenColumnGio);
            grid.SetTextColumn(DataObject.GetFieldInfo("Bu"), GARRERIAMain.Config.Diff_bu, GARRERIAMain.Config.HiddenColumnbu);
            grid.SetTextColumn(DataObject.GetFieldInfo("Vang"), GARRERIAMain.Config.Diff_vang, GARRERIAMain.Config.HiddenColumnvang);
            grid.SetTextColumn(DataObject.GetFieldInfo("Thanh_Renbevan"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Ghi_Chu"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), GARRERIAMain.Config.Diff_bt_Note, GARRERIAMain.Config.HiddenColumntl_bt_Note);
            grid.SetTextColumn(DataObject.GetFieldInfo("Ma_TB"), GARRERIAMain.Config.Diff_Ma_TB, GARRERIAMain.Config.HiddenColumnma_TB);
            grid.SetTextColumn(DataObject.GetFieldInfo("Loai_TB"), GARRERIAMain.Config.Diff_Loai_TB, GARRERIAMain.Config.HiddenColumnLoai_TB);
            grid.SetTextColumn(DataObject.GetFieldInfo("Trang_Thai"), GARRERIAMain.Config.Diff_tthai, GARRERIAMain.Config.HiddenColumntthai);
            grid.SetTextColumn(DataObject.GetFieldInfo("CalIn_Type"), GARRERIAMain.Config.Diff_CalIn_Type, GARRERIAMain.Config.HiddenColumnCalIn_Type);
            grid.SetTextColumn(DataObject.GetFieldInfo("CalIn_TypeName"), GARRERIAMain.Config.Diff_CalIn_Type_Ten, GARRERIAMain.Config.HiddenColumnCalIn_Type_Ten);
            grid.SetTextColumn(DataObject.GetFieldInfo("CalOut_Type"), GARRERIAMain.Config.Diff_CalOut_Type, GARRERIAMain.Config.HiddenColumnCalOut_Type);
            grid.SetTextColumn(DataObject.GetFieldInfo("CalOut_TypeName"), GARRERIAMain.Config.Diff_CalOut_Type_Ten, GARRERIAMain.Config.HiddenColumnCalOut_Type_Ten);
            grid.SetTextColumn(DataObject.GetFieldInfo("Shift_Id"), GARRERIAMain.Config.Diff_Shift_Id, GARRERIAMain.Config.HiddenColumnShift_Id);
            grid.SetTextColumn(DataObject.GetFieldInfo("Shift_Name"), GARRERIAMain.Config.Diff_Shift_Name, GARRERIAMain.Config.HiddenColumnShift_Name);
            grid.SetDateColumn(DataObject.GetFieldInfo("Swap_Datetime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DayNew"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("SwapCreate"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("IsSend"), GARRERIAMain.Config.Diff_IsSend, GARRERIAMain.Config.HiddenColumnIsSend);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsApprove"), GARRERIAMain.Config.Diff_IsApprove, GARRERIAMain.Config.HiddenColumnIsApprove);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsReject"), GARRERIAMain.Config.Diff_IsReject, GARRERIAMain.Config.HiddenColumnIsReject);
            grid.SetTextColumn(DataObject.GetFieldInfo("RejectReasonId"), GARRERIAMain.Config.Diff_RejectReasonId, GARRERIAMain.Config.HiddenColumnRejectReasonId);
            grid.SetTextColumn(DataObject.GetFieldInfo("RejectReason"), GARRERIAMain.Config.Diff_RejectReason, GARRERIAMain.Config.HiddenColumnRejectReason);
            grid.SetDateColumn(DataObject.GetFieldInfo("Confirm_Datetime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Send_OK_Datetime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Approved_Datetime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Date_Rq_Start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Date_Rq_End"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Sys_Status_Day"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Request_Datetime"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Request_ByName"), GARRERIAMain.Config.Diff_Request_ByName, GARRERIAMain.Config.HiddenColumnRequest_ByName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Approved_ByName"), GARRERIAMain.Config.Diff_Approved_ByName, GARRERIAMain.Config.HiddenColumnApproved_ByName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Sys_Status"), GARRERIAMain.Config.Diff_Sys_Status, GARRERIAMain.Config.HiddenColumnSys_Status);
            grid.SetTextColumn(DataObject.GetFieldInfo("Request_ById"), GARRERIAMain.Config.Diff_Request_ById, GARRERIAMain.Config.HiddenColumnRequest_ById);
            grid.SetTextColumn(DataObject.GetFieldInfo("Approved_By"), GARRERIAMain.Config.Diff_Approved_By, GARRERIAMain.Config.HiddenColumnApproved_By);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProcessStep_Approved"), GARRERIAMain.Config.Diff_ProcessStep_Approved, GARRERIAMain.Config.HiddenColumnProcessStep_Approved);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProcessStepName_Approved"), GARRERIAMain.Config.Diff_ProcessStepName_Approved, GARRERIAMain.Config.HiddenColumnProcessStepName_Approved);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProcessStepApproved_ById"), GARRERIAMain.Config.Diff_ProcessStepApproved_ById, GARRERIAMain.Config.HiddenColumnProcessStepApproved_ById);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProcessStepApproved_ByName"), GARRERIAMain.Config.Diff_ProcessStepApproved_ByName, GARRERIAMain.Config.HiddenColumnProcessStepApproved_ByName);
            grid.SetDateColumn(DataObject.GetFieldInfo("ProcessStep_ApprovedTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("CreateTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("WorkFlowTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("WorkFlowPosTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("WorkFlowDepTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("IsGroup_ApprTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("IsGroupCap3_ApprTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("IsGroupCap2_ApprTime"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("IsGroupCap1_ApprTime"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Note_Workflow"), GARRERIAMain.Config.Diff_Note_Workflow, GARRERIAMain.Config.HiddenColumnNote_Workflow);
            grid.SetTextColumn(DataObject.GetFieldInfo("Workflow"), GARRERIAMain.Config.Diff_Workflow, GARRERIAMain.Config.HiddenColumnWorkflow);
            grid.SetTextColumn(DataObject.GetFieldInfo("Workflow_Name"), GARRERIAMain.Config.Diff_Workflow_Name, GARRERIAMain.Config.HiddenColumnWorkflow_Name);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pos_Workflow"), GARRERIAMain.Config.Diff_Pos_Workflow, GARRERIAMain.Config.HiddenColumnPos_Workflow);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pos_Workflow_Name"), GARRERIAMain.Config.Diff_Pos_Workflow_Name, GARRERIAMain.Config.HiddenColumnPos_Workflow_Name);
            grid.SetTextColumn(DataObject.GetFieldInfo("Dep_Workflow"), GARRERIAMain.Config.Diff_Dep_Workflow, GARRERIAMain.Config.HiddenColumnDep_Workflow);
            grid.SetTextColumn(DataObject.GetFieldInfo("Dep_Workflow_Name"), GARRERIAMain.Config.Diff_Dep_Workflow_Name, GARRERIAMain.Config.HiddenColumnDep_Workflow_Name);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsGroup_Appr"), GARRERIAMain.Config.Diff_IsGroup_Appr, GARRERIAMain.Config.HiddenColumnIsGroup_Appr);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsGroupCap3_Appr"), GARRERIAMain.Config.Diff_IsGroupCap3_Appr, GARRERIAMain.Config.HiddenColumnIsGroupCap3_Appr);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsGroupCap2_Appr"), GARRERIAMain.Config.Diff_IsGroupCap1_Appr, GARRERIAMain.Config.HiddenColumnIsGroupCap2_Appr);
            grid.SetTextColumn(DataObject.GetFieldInfo("IsGroupCap1_Appr"), GARRERIAMain.Config.Diff_IsGroupCap1_Appr, GARRERIAMain.Config.HiddenColumnIsGroupCap1_Appr);
            // Binding comes last, so every column setting above is in place when the data is
            // shown.
            grid.BindData();
        }

        /// <summary>
        /// isnew is not used. The id must be non-null, because calling ToString on a null reference
        /// throws NullReferenceException.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            FrmHr_Switch_Shift_Plan_Detail_List frmHr_Shift_dtl = new FrmHr_Switch_Shift_Plan_Detail_List(GARRERIAMain, id.ToString());
            // Blocks until the detail form closes. Nothing here reloads the list afterwards,
            // whatever the dialog result.
            DialogResult dr = frmHr_Shift_dtl.ShowDialog(this);
        }
        #endregion

        #region Event

        private void LoadPeriod(DateTime dayStart, DateTime dayEnd)
        {
            System.Collections.ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cbo_day.Set(periods);
            // Index 0 is the fallback when no period matches both dates in the loop below.
            cbo_day.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cbo_day.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod reportPeriod = (ReportPeriod)cbo_day.ComboBox.Properties.Items[i];
                // The comparison is exact DateTime equality, so the time parts must match too. For
                // example, a period starting today at 00:00 matches DateTime.Today, but one
                // starting today at 08:00 does not.
                if (reportPeriod.DayStart == dayStart)
                {
                    if (reportPeriod.DayEnd == dayEnd)
                    {
                        cbo_day.ComboBox.SelectedIndex = i;
                        // Stops at the first match, so if two periods share the same start and
                        // end, the earlier one is selected.
                        break;
                    }
                }
            }

            // The pickers get the passed dates even when no period matched. They can then differ
            // from the combo's fallback item.
            dpk_day.DateTime.EditValue = dayStart;
            dpk_day_end.DateTime.EditValue = dayEnd;
        }

        /// <summary>
        /// Copies the chosen period into the range fields and the pickers but does not reload data.
        /// The grid changes only after the refresh button or a LoadData call.
        /// </summary>
        private void cbo_day_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod selectedPeriod = (ReportPeriod)cbo_day.ComboBox.SelectedItem;
                reportOptionTwo = selectedPeriod.DayStart;
                reportPeriodDate = selectedPeriod.DayEnd;
                dpk_day.DateTime.EditValue = reportOptionTwo;
                dpk_day_end.DateTime.EditValue = reportPeriodDate;
            }
            catch (GARRERIAException err)
            {
                // Only GARRERIAException is caught here. Any other exception, such as a failed
                // cast of the selected item, propagates out of the handler.
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }

        /// <summary>
        /// Reads the range from the pickers, not from the fields, and reloads the business object.
        /// Unlike LoadData, it does not re-copy the config flags. If a picker's EditValue is null,
        /// Convert.ToDateTime returns DateTime.MinValue.
        /// </summary>
        private void RefeshComboDate()
        {
            try
            {
                qhr_switch_shift.Day_Start = Convert.ToDateTime(dpk_day.DateTime.EditValue);
                qhr_switch_shift.Day_End = Convert.ToDateTime(dpk_day_end.DateTime.EditValue);
                qhr_switch_shift.LoadData();
            }
            catch (Exception ex)
            {
                // Failures are passed to the background handler and not rethrown, so a bad reload
                // leaves the form open with its previous data.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void cmd_Refesh_Click(object sender, EventArgs e)
        {
            // Saves the picker values into the range fields first, so a later LoadData reuses this
            // same range. The combo selection is not updated to match.
            reportOptionTwo = Convert.ToDateTime(dpk_day.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(dpk_day_end.DateTime.EditValue);
            RefeshComboDate();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer
        /// <summary>
        /// Creates the refresh button, the two date pickers and the period combo, places them on
        /// the bottom panel, and wires the button click and the combo change handlers. Sizes,
        /// positions, names and texts come from lookup tables by key. BeginInit and SuspendLayout
        /// at the top are paired with EndInit and ResumeLayout at the end, so the layout is applied
        /// once after all settings are made.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Switch_Shift_Plan_List));
            this.cmd_Refesh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dpk_day_end = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dpk_day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbo_day = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687780), global::Lookups.IntConstants.Get(687784));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = global::Lookups.IntConstants.Get(687788) != 0;
            this.palMain.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687792), global::Lookups.IntConstants.Get(687796));
            this.palMain.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687800), global::Lookups.IntConstants.Get(687804));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687808), global::Lookups.IntConstants.Get(687812));
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = global::Lookups.IntConstants.Get(687816) != 0;
            this.palBottom.Controls.Add(this.cmd_Refesh);
            this.palBottom.Controls.Add(this.dpk_day_end);
            this.palBottom.Controls.Add(this.dpk_day);
            this.palBottom.Controls.Add(this.cbo_day);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687824), global::Lookups.IntConstants.Get(687828));
            this.palBottom.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687832), global::Lookups.IntConstants.Get(687836));
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687840), global::Lookups.IntConstants.Get(687844));
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687848), global::Lookups.IntConstants.Get(687852));
            // 
            // cmd_Refesh
            // 
            this.cmd_Refesh.HelpText = "";
            this.cmd_Refesh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Lookups.StringTable.Get(32917))));
            this.cmd_Refesh.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687856), global::Lookups.IntConstants.Get(687860));
            this.cmd_Refesh.Name = global::Lookups.StringTable.Get(11111);
            this.cmd_Refesh.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687864), global::Lookups.IntConstants.Get(687868));
            this.cmd_Refesh.TabIndex = global::Lookups.IntConstants.Get(687872);
            this.cmd_Refesh.Text = global::Lookups.StringTable.Get(30460);
            this.cmd_Refesh.Click += new System.EventHandler(this.cmd_Refesh_Click);
            // 
            // dpk_day_end
            // 
            this.dpk_day_end.BackColor = System.Drawing.Color.Transparent;
            this.dpk_day_end.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dpk_day_end.HelpText = "";
            this.dpk_day_end.IsChanged = global::Lookups.IntConstants.Get(687876) != 0;
            this.dpk_day_end.LabelLength = global::Lookups.IntConstants.Get(687880);
            this.dpk_day_end.LabelText = global::Lookups.StringTable.Get(188184);
            this.dpk_day_end.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687884), global::Lookups.IntConstants.Get(687888));
            this.dpk_day_end.Name = global::Lookups.StringTable.Get(285818);
            this.dpk_day_end.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687892), global::Lookups.IntConstants.Get(687896));
            this.dpk_day_end.TabIndex = global::Lookups.IntConstants.Get(687900);
            this.dpk_day_end.Text = global::Lookups.StringTable.Get(188184);
            // 
            // dpk_day
            // 
            this.dpk_day.BackColor = System.Drawing.Color.Transparent;
            this.dpk_day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dpk_day.HelpText = "";
            this.dpk_day.IsChanged = global::Lookups.IntConstants.Get(687904) != 0;
            this.dpk_day.LabelLength = global::Lookups.IntConstants.Get(687908);
            this.dpk_day.LabelText = global::Lookups.StringTable.Get(188169);
            this.dpk_day.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687912), global::Lookups.IntConstants.Get(687916));
            this.dpk_day.Name = global::Lookups.StringTable.Get(285837);
            this.dpk_day.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687920), global::Lookups.IntConstants.Get(687924));
            this.dpk_day.TabIndex = global::Lookups.IntConstants.Get(687928);
            this.dpk_day.Text = global::Lookups.StringTable.Get(188169);
            // 
            // cbo_day
            // 
            this.cbo_day.BackColor = System.Drawing.Color.Transparent;
            this.cbo_day.Font = new System.Drawing.Font(global::Lookups.StringTable.Get(2050), global::Lookups.IntConstants.FloatResources(687932), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(global::Lookups.IntConstants.Get(687944))));
            this.cbo_day.HelpText = "";
            this.cbo_day.LabelLength = global::Lookups.IntConstants.Get(687948);
            this.cbo_day.LabelText = global::Lookups.StringTable.Get(11269);
            this.cbo_day.Location = new System.Drawing.Point(global::Lookups.IntConstants.Get(687952), global::Lookups.IntConstants.Get(687956));
            this.cbo_day.Name = global::Lookups.StringTable.Get(11292);
            this.cbo_day.Size = new System.Drawing.Size(global::Lookups.IntConstants.Get(687960), global::Lookups.IntConstants.Get(687964));
            this.cbo_day.TabIndex = global::Lookups.IntConstants.Get(687968);
            this.cbo_day.Text = global::Lookups.StringTable.Get(11269);
            this.cbo_day.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbo_day_ComboChange);
            // 
            // FrmHr_Switch_Shift_Plan_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::Lookups.IntConstants.FloatResources(687972), global::Lookups.IntConstants.FloatResources(687976));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(global::Lookups.IntConstants.Get(687984), global::Lookups.IntConstants.Get(687988));
            this.Name = global::Lookups.StringTable.Get(1746099);
            this.Text = global::Lookups.StringTable.Get(1746156);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(global::Lookups.IntConstants.Get(687992) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(global::Lookups.IntConstants.Get(687996) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(global::Lookups.IntConstants.Get(688000) != 0);
        }
        #endregion

    }
}
