/*
 * Shows employee ID-number change records for a chosen period in an editable grid, and lets the
 * user tick rows and then apply or cancel those changes in bulk. The period is held in start_date
 * and end_date. It is set from the report-period combo, or from the two date editors when
 * garreRiaButton3 is clicked. LoadData then passes it to a single Hr_Employee_Modify_Id business
 * object, which backs the grid. The two action buttons filter the grid to ticked rows, ask for
 * confirmation, call Modify_Id or Delete_Id on that object, and then call UpdateRecord.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Modify_Id_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; no period is selected and no data is loaded.
        /// </summary>
        public FrmHr_Employee_Modify_Id_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The period used for loading. It is changed by the combo handler, the apply handler or
        /// the public properties, and only takes effect on the next LoadData.
        /// </summary>
        private DateTime start_date,end_date;
        /// <summary>
        /// Created on the first LoadData as the form's DataObject; later loads reuse this same
        /// instance.
        /// </summary>
        private Hr_Employee_Modify_Id _hr_employee_modify_id_object;
        /// <summary>
        /// The grid is configured and its layout loaded before the period combo is filled and the
        /// first LoadData runs.
        /// </summary>
        public FrmHr_Employee_Modify_Id_EditList(GARRERIAMain ftsmain,DateTime _start_date,DateTime _end_date) : base(ftsmain)
        {
            start_date = _start_date;
            end_date = _end_date;

            InitializeComponent();

            ShowTextFooter = true;

            ConfigGrid();
            LoadLayout();

            LoadSelectedPeriod(start_date, end_date);
            LoadData();
        }
        /// <summary>
        /// Setting this does not reload the data; LoadData must be called afterwards.
        /// </summary>
        public DateTime Start_date
        {
            get
            {
                return start_date;
            }
            set
            {
                start_date = value;
            }
        }
        public DateTime End_date
        {
            get
            {
                return end_date;
            }
            set
            {
                end_date = value;
            }
        }
        /// <summary>
        /// Fills the combo from ReportPeriod.LoadReportPeriod and selects the first period whose
        /// DayStart and DayEnd both exactly equal the given dates. For example, if the list holds
        /// 1–31 Jan at index 3 and exactly those dates are passed, index 3 is chosen. A date that
        /// differs even in its time part matches nothing, and the first period is selected instead.
        /// </summary>
        private void LoadSelectedPeriod(DateTime _start_date, DateTime _end_date)
        {
            ArrayList a = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            comboCom1.Set(a);

            int index = 0;

            while (index < this.comboCom1.ComboBox.Properties.Items.Count)
            {
                GARRERIA.Base.Systems.ReportPeriod period =
                    (GARRERIA.Base.Systems.ReportPeriod)this.comboCom1.ComboBox.Properties.Items[index];

                if (period.DayStart == _start_date)
                {
                    if (period.DayEnd == _end_date)
                    {
                        this.comboCom1.ComboBox.SelectedIndex = index;
                        break;
                    }
                }

                index++;
            }

            if (this.comboCom1.ComboBox.SelectedIndex == -1)
            {
                this.comboCom1.ComboBox.SelectedIndex = 0;
            }
        }
        #region LoadData
        /// <summary>
        /// On the first call the business object is only constructed, and Start_date and End_date
        /// are not assigned to it. Later calls copy the current period into the object and reload
        /// it.
        /// </summary>
        public override void LoadData()
        {
            if (_hr_employee_modify_id_object == null)
            {
                DataObject = new Hr_Employee_Modify_Id(GARRERIAMain, true);
                _hr_employee_modify_id_object = (Hr_Employee_Modify_Id)DataObject;
            }
            else
            {
                _hr_employee_modify_id_object.Start_date = start_date;
                _hr_employee_modify_id_object.End_date = end_date;
                _hr_employee_modify_id_object.LoadData();
            }
        }
        #endregion
        #region BindGrid
        /// <summary>
        /// Field names must match the column names used in LoadLayout and the button handlers. The
        /// status column offers choices from Get_Employee_Modify_Status, and IsSelection is the
        /// tick column the action buttons filter on.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_Id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDNumber"), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo("Modify_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Modify_Id"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Modify_Id_Status_Id"), 
                Hr_Employee_Modify_Status.Get_Employee_Modify_Status(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsSelection"));
            grid.BindData();
        }
        #endregion
        /// <summary>
        /// Runs base.LoadLayout first so that these three columns become editable after the base
        /// layout is applied; other columns keep the settings the base gives them.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns["Modify_Date"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Modify_Id_Status_Id"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = true;
        }
        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the dictionary detail form type for a table name through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// start_date comes from garreRiaDateCom1 and end_date from garreRiaDateCom2, the same
        /// pairing comboCom1_ComboChange uses to fill them. Keep both handlers in step.
        /// </summary>
        private void periodControl1_ApplyPeriod(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue if an editor's EditValue is null.
            start_date = Convert.ToDateTime(garreRiaDateCom1.DateTime.EditValue);
            end_date = Convert.ToDateTime(garreRiaDateCom2.DateTime.EditValue);

            LoadData();
        }

        /// <summary>
        /// Applies the ticked-row changes through Modify_Id. If no row is ticked, RowCount is 0 and
        /// nothing is asked or changed.
        /// </summary>
        private void garreRiaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // With this filter on, RowCount counts only ticked rows, which is what the check
                // below relies on.
                grid.ViewGrid.Columns["IsSelection"].FilterInfo = 
                    new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[IsSelection] = 'True'");
                grid.ViewGrid.UpdateSummary();

                if (grid.ViewGrid.RowCount > 0)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(
                        GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Hr_employee_modify_id_confirm_edit")) == DialogResult.Yes)
                    {
                        string _message_id = string.Empty;
                        // Modify_Id fills _message_id; a non-empty value is shown after the
                        // generic success message.
                        _hr_employee_modify_id_object.Modify_Id(out _message_id);

                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Common_edit_success"));

                        // Runs after the business call and before any status message is shown.
                        UpdateRecord();

                        if (_message_id != string.Empty)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Hr_employee_modify_id_status"),
                               _message_id));
                        }
                    }
                }

                // Removes the temporary filter so the grid shows every row again.
                grid.ViewGrid.Columns["IsSelection"].ClearFilter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Copies the chosen period into the fields and both date editors, then reloads. Only
        /// GARRERIAException is caught here; other exception types are not handled.
        /// </summary>
        private void comboCom1_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod period =
                    (GARRERIA.Base.Systems.ReportPeriod)this.comboCom1.ComboBox.SelectedItem;

                // Both the fields and the date editors are updated, so a later click on
                // garreRiaButton3 reads back this same period.
                start_date = period.DayStart;
                end_date = period.DayEnd;

                garreRiaDateCom1.DateTime.EditValue = period.DayStart;
                garreRiaDateCom2.DateTime.EditValue = period.DayEnd;

                LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void garreRiaButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as garreRiaButton1_Click, but cancels the ticked changes through
                // Delete_Id.
                grid.ViewGrid.Columns["IsSelection"].FilterInfo = 
                    new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[IsSelection] = 'True'");
                grid.ViewGrid.UpdateSummary();

                if (grid.ViewGrid.RowCount > 0)
                {
                    // Uses its own confirmation text, but reuses the same success and status texts
                    // as garreRiaButton1_Click.
                    if (GARRERIAMessageBox.ShowYesNoMessage(
                        GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Hr_employee_modify_id_confirm_delete")) == DialogResult.Yes)
                    {
                        string _message_id = string.Empty;
                        _hr_employee_modify_id_object.Delete_Id(out _message_id);

                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Common_edit_success"));

                        UpdateRecord();

                        if (_message_id != string.Empty)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Common", "Hr_employee_modify_id_status"),
                               _message_id));
                        }
                    }
                }

                grid.ViewGrid.Columns["IsSelection"].ClearFilter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components container before handing off to the base form.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Modify_Id_EditList));
            this.garreRiaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreRiaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboCom1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreRiaButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreRiaButton4 = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(2, 124);
            this.groupGrid.Size = new System.Drawing.Size(692, 351);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(341, 444);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(20, 429);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.garreRiaButton3);
            this.groupTop.Controls.Add(this.garreRiaDateCom1);
            this.groupTop.Controls.Add(this.garreRiaDateCom2);
            this.groupTop.Controls.Add(this.comboCom1);
            this.groupTop.Controls.Add(this.garreRiaButton4);
            this.groupTop.Controls.Add(this.garreRiaButton1);
            this.groupTop.Size = new System.Drawing.Size(1032, 119);
            // 
            // garreRiaButton1
            // 
            this.garreRiaButton1.Appearance.Options.UseTextOptions = true;
            this.garreRiaButton1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreRiaButton1.HelpText = "";
            this.garreRiaButton1.Image = (System.Drawing.Image)(resources.GetObject("garreRiaButton1.Image"));
            this.garreRiaButton1.Location = new System.Drawing.Point(4, 8);
            this.garreRiaButton1.Name = "garreRiaButton1";
            this.garreRiaButton1.Size = new System.Drawing.Size(78, 105);
            this.garreRiaButton1.TabIndex = 0;
            this.garreRiaButton1.Text = "Trích lý do thay đổi";
            this.garreRiaButton1.Click += new System.EventHandler(this.garreRiaButton1_Click);
            // 
            // garreRiaDateCom1
            // 
            this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom1.HelpText = "";
            this.garreRiaDateCom1.IsChanged = false;
            this.garreRiaDateCom1.LabelLength = 70;
            this.garreRiaDateCom1.LabelText = "Từ ngày";
            this.garreRiaDateCom1.Location = new System.Drawing.Point(188, 10);
            this.garreRiaDateCom1.Name = "garreRiaDateCom1";
            this.garreRiaDateCom1.Size = new System.Drawing.Size(230, 24);
            this.garreRiaDateCom1.TabIndex = 3;
            this.garreRiaDateCom1.Text = "Từ ngày";
            // 
            // garreRiaDateCom2
            // 
            this.garreRiaDateCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom2.HelpText = "";
            this.garreRiaDateCom2.IsChanged = false;
            this.garreRiaDateCom2.LabelLength = 70;
            this.garreRiaDateCom2.LabelText = "Đến ngày";
            this.garreRiaDateCom2.Location = new System.Drawing.Point(188, 35);
            this.garreRiaDateCom2.Name = "garreRiaDateCom2";
            this.garreRiaDateCom2.Size = new System.Drawing.Size(230, 24);
            this.garreRiaDateCom2.TabIndex = 5;
            this.garreRiaDateCom2.Text = "Đến ngày";
            // 
            // comboCom1
            // 
            this.comboCom1.BackColor = System.Drawing.Color.Transparent;
            this.comboCom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCom1.HelpText = "";
            this.comboCom1.LabelLength = 70;
            this.comboCom1.LabelText = "Kỳ báo cáo";
            this.comboCom1.Location = new System.Drawing.Point(188, 59);
            this.comboCom1.Name = "comboCom1";
            this.comboCom1.Size = new System.Drawing.Size(230, 24);
            this.comboCom1.TabIndex = 2;
            this.comboCom1.Text = "Kỳ báo cáo";
            this.comboCom1.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.comboCom1_ComboChange);
            // 
            // garreRiaButton3
            // 
            this.garreRiaButton3.HelpText = "";
            this.garreRiaButton3.Image = ((System.Drawing.Image)(resources.GetObject("garreRiaButton3.Image")));
            this.garreRiaButton3.Location = new System.Drawing.Point(85, 8);
            this.garreRiaButton3.Name = "garreRiaButton3";
            this.garreRiaButton3.Size = new System.Drawing.Size(23, 24);
            this.garreRiaButton3.TabIndex = 1;
            this.garreRiaButton3.ToolTip = "Xem tất cả chứng từ";
            this.garreRiaButton3.Click += new System.EventHandler(this.periodControl1_ApplyPeriod);
            // 
            // garreRiaButton4
            // 
            this.garreRiaButton4.Appearance.Options.UseTextOptions = true;
            this.garreRiaButton4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreRiaButton4.HelpText = "";
            this.garreRiaButton4.Image = ((System.Drawing.Image)(resources.GetObject("garreRiaButton4.Image")));
            this.garreRiaButton4.Location = new System.Drawing.Point(85, 35);
            this.garreRiaButton4.Name = "garreRiaButton4";
            this.garreRiaButton4.Size = new System.Drawing.Size(76, 48);
            this.garreRiaButton4.TabIndex = 4;
            this.garreRiaButton4.Text = "Xóa chuyển";
            this.garreRiaButton4.Click += new System.EventHandler(this.garreRiaButton4_Click);
            // 
            // FrmHr_Employee_Modify_Id_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1037, 585);
            this.Name = "FrmHr_Employee_Modify_Id_EditList";
            this.Text = "Danh sách đổi số chứng minh thư";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Applies the ticked changes through Modify_Id.
        /// </summary>
        private GARRERIAButton garreRiaButton1;
        /// <summary>
        /// Start-date editor: comboCom1_ComboChange writes to it and the garreRiaButton3 handler
        /// reads from it.
        /// </summary>
        private GARRERIADateCom garreRiaDateCom1;
        /// <summary>
        /// End-date editor, paired with garreRiaDateCom1 in the same way.
        /// </summary>
        private GARRERIADateCom garreRiaDateCom2;
        /// <summary>
        /// Lists the report periods; changing the selection reloads the data.
        /// </summary>
        private GARRERIASingleComboCom comboCom1;
        /// <summary>
        /// Reloads the data using the dates typed into the two date editors.
        /// </summary>
        private GARRERIAButton garreRiaButton3;
        /// <summary>
        /// Cancels the ticked changes through Delete_Id.
        /// </summary>
        private GARRERIAButton garreRiaButton4;
    }
}
