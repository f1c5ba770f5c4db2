/*
 * Provides the dialog for editing one employee's plan stoppage record on top of the
 * FrmDataEditDetail base form. The constructor stores the caller's employee code and name, sets
 * the new/existing flag, parent and id, and then builds the layout, bindings and combo setup. It
 * then either starts a new record or loads the existing one by id. BinControls ties each editor's
 * EditValue to a column of the DataObject table. SetControls uses myHr_Plan_Stoppage, which
 * LoadData assigns, so LoadData must have run before it.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Plan_Stoppage_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region[Khai bao bo nho]
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData, so SetControls can write Employee_ID
        /// directly on the business object.
        /// </summary>
        GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage myHr_Plan_Stoppage;
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIAComboCom combo_Plan_Unit_ID;
        private GARRERIA.Base.Controls.GARRERIAComboCom combo_Unit_ID;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericCommon_Plan_Hours;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCustom_Voucher_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCustom_End_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCustom_From_Hours;
        private GARRERIA.Base.Controls.GARRERIADateCom dateCustom_To_Hours;
        private GARRERIA.Base.Controls.GARRERIATextCom textbox_Description;
        private GARRERIA.Base.Controls.GARRERIATextCom textbox_Employee_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom textbox_Employee_ID;
        private GARRERIA.Base.Controls.GARRERIAComboCom combo_Unit_Reason_Type_ID;
        #endregion
        #region[NgayCombo]
        public FrmHr_Plan_Stoppage_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Employee code and name passed in by the caller; the employee fields are filled from
        /// these rather than typed by the user.
        /// </summary>
        string employeeCode = string.Empty;
        string _Employee_name = string.Empty;
        public FrmHr_Plan_Stoppage_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string _employee_id, string _employee_name)
            : base(ftsmain, SaveandClose, condition)
        {
            employeeCode = _employee_id;
            _Employee_name = _employee_name;
            // These must be set before LoadLayout and the load step below, because both read
            // FlagNew and IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // Save-and-New is hidden here for new and existing records alike, after whatever the
            // layout step chose.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // A new form starts an empty record, while an existing one loads its row from IdValue.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
            // Written again after the record is created or loaded, so the caller's employee shows
            // in the editors even if the bound row held other values.
            textbox_Employee_ID.Textbox.EditValue = employeeCode;
            textbox_Employee_Name.Textbox.EditValue = _Employee_name;
        }

        /// <summary>
        /// Setting this after construction changes only the field, not the text boxes or the
        /// record's Employee_ID.
        /// </summary>
        public string Employee_id
        {
            get
            {
                return employeeCode;
            }
            set
            {
                employeeCode = value;
            }
        }

        #endregion
        #region[LoadData]
        public override void LoadData()
        {
            DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage(GARRERIAMain, false);
            myHr_Plan_Stoppage = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage)(DataObject);
        }
        #endregion

        #region[BinControls]
        /// <summary>
        /// Each editor binds EditValue to a data member of the form "table.column", so a table
        /// named T gives "T.From_Hours"; the returned Binding objects are not used afterwards.
        /// </summary>
        public override void BinControls()
        {
            Binding bd_Employee_ID = textbox_Employee_ID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Employee_ID");
            Binding bd_Employee_Name = textbox_Employee_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Employee_Name");
            Binding bp_From_Hours = dateCustom_From_Hours.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "From_Hours");
            Binding bp_To_Hours = dateCustom_To_Hours.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "To_Hours");
            Binding bp_Plan_Hours = numericCommon_Plan_Hours.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Plan_Hours");
            Binding bp_Voucher_Date = dateCustom_Voucher_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Voucher_Date");
            Binding bp_Description = textbox_Description.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Description");
            Binding bp_Unit_ID = combo_Plan_Unit_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Unit_ID");
            Binding bp_Unit_Reason_Type_ID = combo_Unit_Reason_Type_ID.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Unit_Reason_Type_ID");
            Binding bp_End_Date = dateCustom_End_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "End_Date");
        }

        #endregion
        #region[SetControls]
        public override void SetControls()
        {
            // Both time editors use a day-first date with a 24-hour clock, and the same pattern is
            // kept for display when not editing.
            dateCustom_To_Hours.DateTime.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dateCustom_To_Hours.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            dateCustom_From_Hours.DateTime.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dateCustom_From_Hours.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            textbox_Employee_ID.Textbox.EditValue = employeeCode;
            textbox_Employee_Name.Textbox.EditValue = _Employee_name;
            // Throws if LoadData has not yet assigned myHr_Plan_Stoppage.
            myHr_Plan_Stoppage.Employee_ID = employeeCode;
            // Both combos are filled from named lookup tables in the same DataSet and show names
            // only.
            combo_Unit_ID.Set(GARRERIAMain, "Unit_ID",
               DataObject.DataSet, "Hr_Unit_List", "Unit_Name",
               ComboComType.NameOnly, false);
            combo_Plan_Unit_ID.Set(GARRERIAMain, "Plan_Unit_ID",
               DataObject.DataSet, "Hr_Plan_Unit_List", "Plan_Unit_Name",
               ComboComType.NameOnly, false);
            // Reason types come from the hours-based list built by the shared HR business class.
            combo_Unit_Reason_Type_ID.Set(GARRERIA.ShareBusiness.HR.Hr_Unit_Reason_Type.GetHrUnitReasonType_Hours(GARRERIAMain));
        }

        #endregion
        #region[LoadLayout]
        /// <summary>
        /// Save-and-New appears only for new records, and the employee fields are disabled because
        /// their values come from the caller.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
            if(FlagNew){
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            textbox_Employee_ID.Enabled = false;
            textbox_Employee_Name.Enabled = false;
            
        }
        #endregion
        #region[UpdateInfo]
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }
        #endregion
        #region[Ham getType]
        /// <summary>
        /// Resolves the edit form type for a dictionary table by name from the HRM lookup, while
        /// the list form type below comes from the shared lookup.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion
        /// <summary>
        /// Both From and To hours raise this handler, but it is empty, so changing either time does
        /// not update Plan hours.
        /// </summary>
        private void dateCustom_Hours_DateChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the eleven editors out 25 pixels apart at x = 10, from y = 10 to y = 260, with tab
        /// order following them top to bottom; Plan hours accepts 0 to 999999.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateCustom_To_Hours = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateCustom_From_Hours = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.numericCommon_Plan_Hours = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.textbox_Description = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateCustom_End_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.combo_Unit_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.combo_Plan_Unit_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dateCustom_Voucher_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.textbox_Employee_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textbox_Employee_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.combo_Unit_Reason_Type_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(560, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.combo_Unit_Reason_Type_ID);
            this.palMain.Controls.Add(this.combo_Plan_Unit_ID);
            this.palMain.Controls.Add(this.combo_Unit_ID);
            this.palMain.Controls.Add(this.numericCommon_Plan_Hours);
            this.palMain.Controls.Add(this.dateCustom_Voucher_Date);
            this.palMain.Controls.Add(this.dateCustom_End_Date);
            this.palMain.Controls.Add(this.dateCustom_From_Hours);
            this.palMain.Controls.Add(this.dateCustom_To_Hours);
            this.palMain.Controls.Add(this.textbox_Employee_Name);
            this.palMain.Controls.Add(this.textbox_Employee_ID);
            this.palMain.Controls.Add(this.textbox_Description);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(560, 290);
            // 
            // dateCustom_To_Hours
            // 
            this.dateCustom_To_Hours.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCustom_To_Hours.HelpText = "";
            this.dateCustom_To_Hours.IsChanged = false;
            this.dateCustom_To_Hours.LabelText = "To hours";
            this.dateCustom_To_Hours.Location = new System.Drawing.Point(10, 135);
            this.dateCustom_To_Hours.Name = "dateCustom_To_Hours";
            this.dateCustom_To_Hours.Size = new System.Drawing.Size(540, 21);
            this.dateCustom_To_Hours.TabIndex = 5;
            this.dateCustom_To_Hours.Text = "To hours";
            this.dateCustom_To_Hours.DateChanged += new System.EventHandler(this.dateCustom_Hours_DateChanged);
            // 
            // dateCustom_From_Hours
            // 
            this.dateCustom_From_Hours.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCustom_From_Hours.HelpText = "";
            this.dateCustom_From_Hours.IsChanged = false;
            this.dateCustom_From_Hours.LabelText = "From hours";
            this.dateCustom_From_Hours.Location = new System.Drawing.Point(10, 110);
            this.dateCustom_From_Hours.Name = "dateCustom_From_Hours";
            this.dateCustom_From_Hours.Size = new System.Drawing.Size(540, 21);
            this.dateCustom_From_Hours.TabIndex = 4;
            this.dateCustom_From_Hours.Text = "From hours";
            this.dateCustom_From_Hours.DateChanged += new System.EventHandler(this.dateCustom_Hours_DateChanged);
            // 
            // numericCommon_Plan_Hours
            // 
            this.numericCommon_Plan_Hours.HelpText = "";
            this.numericCommon_Plan_Hours.IsChanged = false;
            this.numericCommon_Plan_Hours.LabelText = "Plan hours";
            this.numericCommon_Plan_Hours.Location = new System.Drawing.Point(10, 160);
            this.numericCommon_Plan_Hours.Max = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numericCommon_Plan_Hours.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericCommon_Plan_Hours.Name = "numericCommon_Plan_Hours";
            this.numericCommon_Plan_Hours.Size = new System.Drawing.Size(540, 21);
            this.numericCommon_Plan_Hours.TabIndex = 6;
            this.numericCommon_Plan_Hours.Text = "Plan hours";
            // 
            // textbox_Description
            // 
            this.textbox_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textbox_Description.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textbox_Description.HelpText = "";
            this.textbox_Description.LabelText = "Description";
            this.textbox_Description.Location = new System.Drawing.Point(10, 260);
            this.textbox_Description.Name = "textbox_Description";
            this.textbox_Description.Size = new System.Drawing.Size(540, 21);
            this.textbox_Description.TabIndex = 10;
            this.textbox_Description.Text = "Description";
            // 
            // dateCustom_End_Date
            // 
            this.dateCustom_End_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCustom_End_Date.HelpText = "";
            this.dateCustom_End_Date.IsChanged = false;
            this.dateCustom_End_Date.LabelText = "End date";
            this.dateCustom_End_Date.Location = new System.Drawing.Point(10, 85);
            this.dateCustom_End_Date.Name = "dateCustom_End_Date";
            this.dateCustom_End_Date.Size = new System.Drawing.Size(540, 21);
            this.dateCustom_End_Date.TabIndex = 3;
            this.dateCustom_End_Date.Text = "End date";
            // 
            // combo_Unit_ID
            // 
            this.combo_Unit_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.combo_Unit_ID.HelpText = "";
            this.combo_Unit_ID.IsChanged = false;
            this.combo_Unit_ID.LabelText = "Unit";
            this.combo_Unit_ID.Location = new System.Drawing.Point(10, 185);
            this.combo_Unit_ID.Name = "combo_Unit_ID";
            this.combo_Unit_ID.Size = new System.Drawing.Size(540, 21);
            this.combo_Unit_ID.TabIndex = 7;
            this.combo_Unit_ID.Text = "Unit";
            // 
            // combo_Plan_Unit_ID
            // 
            this.combo_Plan_Unit_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.combo_Plan_Unit_ID.HelpText = "";
            this.combo_Plan_Unit_ID.IsChanged = false;
            this.combo_Plan_Unit_ID.LabelText = "Plan unit";
            this.combo_Plan_Unit_ID.Location = new System.Drawing.Point(10, 210);
            this.combo_Plan_Unit_ID.Name = "combo_Plan_Unit_ID";
            this.combo_Plan_Unit_ID.Size = new System.Drawing.Size(540, 21);
            this.combo_Plan_Unit_ID.TabIndex = 8;
            this.combo_Plan_Unit_ID.Text = "Plan unit";
            // 
            // dateCustom_Voucher_Date
            // 
            this.dateCustom_Voucher_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCustom_Voucher_Date.HelpText = "";
            this.dateCustom_Voucher_Date.IsChanged = false;
            this.dateCustom_Voucher_Date.LabelText = "Voucher date";
            this.dateCustom_Voucher_Date.Location = new System.Drawing.Point(10, 60);
            this.dateCustom_Voucher_Date.Name = "dateCustom_Voucher_Date";
            this.dateCustom_Voucher_Date.Size = new System.Drawing.Size(540, 21);
            this.dateCustom_Voucher_Date.TabIndex = 2;
            this.dateCustom_Voucher_Date.Text = "Voucher date";
            // 
            // textbox_Employee_ID
            // 
            this.textbox_Employee_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textbox_Employee_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textbox_Employee_ID.HelpText = "";
            this.textbox_Employee_ID.LabelText = "Employee ID";
            this.textbox_Employee_ID.Location = new System.Drawing.Point(10, 10);
            this.textbox_Employee_ID.Name = "textbox_Employee_ID";
            this.textbox_Employee_ID.Size = new System.Drawing.Size(540, 21);
            this.textbox_Employee_ID.TabIndex = 0;
            this.textbox_Employee_ID.Text = "Employee ID";
            // 
            // textbox_Employee_Name
            // 
            this.textbox_Employee_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textbox_Employee_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textbox_Employee_Name.HelpText = "";
            this.textbox_Employee_Name.LabelText = "Employee name";
            this.textbox_Employee_Name.Location = new System.Drawing.Point(10, 35);
            this.textbox_Employee_Name.Name = "textbox_Employee_Name";
            this.textbox_Employee_Name.Size = new System.Drawing.Size(540, 21);
            this.textbox_Employee_Name.TabIndex = 1;
            this.textbox_Employee_Name.Text = "Employee name";
            // 
            // combo_Unit_Reason_Type_ID
            // 
            this.combo_Unit_Reason_Type_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.combo_Unit_Reason_Type_ID.HelpText = "";
            this.combo_Unit_Reason_Type_ID.IsChanged = false;
            this.combo_Unit_Reason_Type_ID.LabelText = "Reason type";
            this.combo_Unit_Reason_Type_ID.Location = new System.Drawing.Point(10, 235);
            this.combo_Unit_Reason_Type_ID.Name = "combo_Unit_Reason_Type_ID";
            this.combo_Unit_Reason_Type_ID.Size = new System.Drawing.Size(540, 21);
            this.combo_Unit_Reason_Type_ID.TabIndex = 9;
            this.combo_Unit_Reason_Type_ID.Text = "Reason type";
            // 
            // FrmHr_Plan_Stoppage_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 321);
            this.Name = "FrmHr_Plan_Stoppage_EditDetail";
            this.Text = "FrmHr_Plan_Stoppage_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
