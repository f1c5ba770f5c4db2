/*
 * Edits one Si_Ins_Period record through controls bound to columns of the DataObject's table, with
 * the base form supplying the toolbar and the save flow. The constructor runs a fixed order: read
 * the SI_TypeID system variable, build controls, lay them out, bind, configure the controls, then
 * create a new record or load one by IdValue. It then fills the report-period combo and, for new
 * records only, preselects the period that covers today. Choosing a period copies its start and
 * end dates into the date controls and into the business object. Several controls are enabled or
 * hidden by SystemVars permission flags.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid;
using GARRERIA.HRMBusiness.SI;
using System;
using DevExpress.XtraBars;


namespace GARRERIA.HRMUI.SI
{
	public class FrmHrm_Si_Ins_Period_Detail:GARRERIA.Base.Forms.FrmDataEditDetail
	{
		private System.ComponentModel.IContainer components = null;
		private GARRERIATextCom txtCode;
		private GARRERIATextCom txtDescription;
		private GARRERIADateCom dtpEffectiveDate;
		private GARRERIANameIDCom nidType;
		private GARRERIACheckCom cbIsEffect;
		private GARRERIAMemoCom txtRemark;
        private GARRERIADateCom dtpStartDate;
        private GARRERIADateCom dtpEndDate;
        private GARRERIAComboCom cbManageType;
        private GARRERIASingleComboCom cbReport;

        /// <summary>
        /// Reference dates for period preselection; the constructor resets both to today, so the
        /// search in LoadData(DateTime, DateTime) looks for a period that contains today.
        /// </summary>
        DateTime occurdate = System.DateTime.Today;
        DateTime nextoccurdate = System.DateTime.Today;
        private Si_Ins_Period gInsPeriod;

		private GARRERIAUpDownCom udOrder;

		/// <summary>
		/// Default of 5 keeps Save-and-New visible until the constructor overwrites it from the
		/// SI_TypeID system variable.
		/// </summary>
		private int gtypeID=5;
		public FrmHrm_Si_Ins_Period_Detail()
		{
			InitializeComponent();
		}
	
		public FrmHrm_Si_Ins_Period_Detail(GARRERIAMain ftsmain,FrmDataList frm, bool isnew, bool SaveandClose,Object id, string condition):base(ftsmain,SaveandClose,condition)
		{
            occurdate = System.DateTime.Today;
            nextoccurdate = System.DateTime.Today;
            // LoadLayout(GARRERIAMain) reads gtypeID to decide Save-and-New visibility, so the
            // system variable is read here, before any layout step runs.
            gtypeID = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(Convert.ToString(IN.SysVar.enumSysvar.SI_TypeID)));
			this.FlagNew=isnew;
			this.FrmParent=frm;
			this.IdValue = id;
			InitializeComponent();

			// Binding and SetControls read DataObject, so the record must be created or loaded
			// only after this layout and binding order has run.
			this.LoadLayout();
			LayoutItems();
			BinControls();
			SetControls();
            if(this.FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID((object)this.IdValue);
            }
            // Runs last so the period combo is filled after the record exists; this overload only
            // touches cbReport.
            LoadData(occurdate, nextoccurdate);
		}
		#region "Load Data and Set Data"

		/// <summary>
		/// Creates the business object for new or existing mode and keeps a typed alias in
		/// gInsPeriod; both fields refer to the same object, which cbReport_ComboChange later
		/// updates.
		/// </summary>
		public override void LoadData()
		{
			DataObject = new Si_Ins_Period(GARRERIAMain, FlagNew? true: false);
            gInsPeriod= (Si_Ins_Period) this.DataObject;
            //get variable
            gtypeID = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(Convert.ToString(IN.SysVar.enumSysvar.SI_TypeID)));

		}

		public override void SetControls()
		{
			// Passes the control's current Case value back to SetCase, leaving its casing as it
			// is.
			txtCode.SetCase((txtCode.Case==true?true:false));
            txtCode.SetTextLength(DataObject.GetFieldInfo((int)Si_Ins_Period.enumField.Code));
            txtDescription.SetTextLength(DataObject.GetFieldInfo((int)Si_Ins_Period.enumField.Name));
			FocusControl = txtCode;
			
			// The last argument is the inverse of nidType's current ShowStyle.
			nidType.Set(GARRERIAMain,DataObject.DataSet,(int)Si_Ins_Period.enumField.Ins_Period_Type_ID, IN.DictionaryType.Si_Ins_Period_Type,Conn_ListDatabase.ConnectionStringDefault , (nidType.ShowStyle == false ?true:false));
            // Fills the manage-type list from the description table entries for Si_Manage_Type,
            // sorted by value, with no blank line.
            cbManageType.Set(GARRERIAMain, SortType.Text, DataObject.DataSet, IN.TablesModel.cat_Description, IN.DictDescription.Si_Manage_Type.ToString(), GARRERIAComboCom.EnumSort.SortValue, GARRERIAComboCom.EnumBlankLine.NotBlank);
        }

		#endregion

		#region "Binding Data"
		/// <summary>
		/// Each binding ties a control's value to one column of DataObject.TableName in the shared
		/// DataSet. cbReport is not bound; it reaches the record only through the dates it writes.
		/// </summary>
		public override void BinControls()
		{
			//Bind information
			Binding bindTextCode = txtCode.Textbox.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.CODE);
            Binding bindtxtDescription = txtDescription.Textbox.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.NAME);
            Binding bindtxtRemark = txtRemark.Memo.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.REMARK);
            Binding bindcbIsEffect = cbIsEffect.CheckBox.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.ISACTIVE);
            Binding binddtpEffectiveDate = dtpEffectiveDate.DateTime.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.EFFECTIVE_DATE);
			
            Binding bindnidID = nidType.txtID.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.INS_PERIOD_TYPE_ID);
            Binding binddtpStartDate = dtpStartDate.DateTime.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.FROM_DATE);
            Binding binddtpEndDate = dtpEndDate.DateTime.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.TO_DATE);
            Binding bindcbManageType = cbManageType.ComboBox.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.MANAGETYPE);
            // The order up-down (range 0 to 99) is bound to the REPORT_PERIOD column.
            Binding bindReportType = udOrder.UpDown.DataBindings.Add(GARRERIASystemFieldNames.ValueMember, DataObject.DataSet, DataObject.TableName + "." + Si_Ins_Period.FTSCOLUMNNAMES.REPORT_PERIOD);
		}

		#endregion

		#region "Form Events"
        public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Save-and-New shows only when SI_TypeID equals 5.
			toolbar.SaveNewVisible = (gtypeID == 5? BarItemVisibility.Always:BarItemVisibility.Never);
            dtpStartDate.Enabled = (SystemVars.CanEditPeriodDate ? true : false);
		    dtpEndDate.Enabled= (SystemVars.CanEditPeriodDate?true : false);
            txtCode.Enabled = (SystemVars.CanEditPeriodCode ? true : false); 
		}
        
        /// <summary>
        /// Existing records need CanEditBulk to change udOrder; new records need CanEditNew.
        /// </summary>
        public override void UpdateInfo()
		{
			base.UpdateInfo();
		    if(this.FlagNew == false)
		        udOrder.Enabled = (SystemVars.CanEditBulk!=true? false : true);
		    else
                udOrder.Enabled = (SystemVars.CanEditNew != true ? false : true);

            nidType.UpdateInfo();
		}

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

		#endregion

		#region "Private"

	    /// <summary>
	    /// After a lookup, EndCurrentEdit pushes the chosen type ID into the DataSet row only when
	    /// the value changed.
	    /// </summary>
	    private void LookUpPerType(object sender, LookupEventArgs e)
	    {
	        try
	        {
	            nidType.ProcessLookup();
	            if (nidType.IsChanged)
	            {
	                BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
	            }
	        }
	        catch (GARRERIAException ex)
	        {
	            GARRERIAMain.ExceptionManager.ProcessException(ex);
	        }
	        catch (Exception ex)
	        {
	            GARRERIAMain.ExceptionManager.ProcessException(ex);
	        }
	    }
		
        /// <summary>
        /// For new records, selects the first period whose DayStart is on or before occurdate and
        /// whose DayEnd is on or after nextoccurdate. Example: periods 1 Jan–31 Mar and 1 Apr–30
        /// Jun with today 10 May select index 1. If no period matches, nothing is selected.
        /// Existing records keep no selection.
        /// </summary>
        private void LoadData(System.DateTime occurdate,System.DateTime nextoccurdate)
        {
            System.Collections.ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbReport.Set(periods);
            if (FlagNew == true)
            {
                for (int i = 0; i < cbReport.ComboBox.Properties.Items.Count; i++)
                {
                    ReportPeriod objReportPeriod = (ReportPeriod)cbReport.ComboBox.Properties.Items[i];
                    if (objReportPeriod.DayStart <= occurdate)
                    {
                        if (objReportPeriod.DayEnd >= nextoccurdate)
                        {
                            cbReport.ComboBox.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picking a period writes its dates to both date controls and to gInsPeriod. This path
        /// still sets the dates when the date fields are disabled. Only GARRERIAException is handled
        /// here.
        /// </summary>
        private void cbReport_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod objReportPeriod = (ReportPeriod)cbReport.ComboBox.SelectedItem;
                dtpStartDate.DateTime.EditValue = objReportPeriod.DayStart;
                dtpEndDate.DateTime.EditValue = objReportPeriod.DayEnd;
                // gInsPeriod must already hold the object created in LoadData(); the call updates
                // the business object directly.
                gInsPeriod.SetDatePeriod(objReportPeriod.DayStart, objReportPeriod.DayEnd);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		#endregion

		#region Create By Component Designer
		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Window Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtpEffectiveDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.nidType = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cbIsEffect = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtRemark = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.dtpStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbManageType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cbReport = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.udOrder = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(539, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.udOrder);
            this.palMain.Controls.Add(this.cbReport);
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.txtDescription);
            this.palMain.Controls.Add(this.dtpEffectiveDate);
            this.palMain.Controls.Add(this.nidType);
            this.palMain.Controls.Add(this.cbManageType);
            this.palMain.Controls.Add(this.dtpStartDate);
            this.palMain.Controls.Add(this.dtpEndDate);
            this.palMain.Controls.Add(this.txtRemark);
            this.palMain.Controls.Add(this.cbIsEffect);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(539, 398);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = 100;
            this.txtCode.LabelText = "Mã";
            this.txtCode.Location = new System.Drawing.Point(8, 8);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(520, 24);
            this.txtCode.TabIndex = 0;
            this.txtCode.Text = "Mã";
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.Transparent;
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelLength = 100;
            this.txtDescription.LabelText = "Mô tả";
            this.txtDescription.Location = new System.Drawing.Point(8, 36);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(520, 24);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.Text = "Mô tả";
            // 
            // dtpEffectiveDate
            // 
            this.dtpEffectiveDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpEffectiveDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpEffectiveDate.HelpText = "";
            this.dtpEffectiveDate.IsChanged = false;
            this.dtpEffectiveDate.LabelLength = 100;
            this.dtpEffectiveDate.LabelText = "Ngày áp dụng";
            this.dtpEffectiveDate.Location = new System.Drawing.Point(264, 64);
            this.dtpEffectiveDate.Name = "dtpEffectiveDate";
            this.dtpEffectiveDate.Size = new System.Drawing.Size(264, 24);
            this.dtpEffectiveDate.TabIndex = 5;
            this.dtpEffectiveDate.Text = "Ngày áp dụng";
            // 
            // nidType
            // 
            this.nidType.BackColor = System.Drawing.Color.Transparent;
            this.nidType.DisplayName = "";
            this.nidType.HelpText = "";
            this.nidType.IsChanged = false;
            this.nidType.LabelLength = 100;
            this.nidType.LabelText = "Loại bảng lương";
            this.nidType.Location = new System.Drawing.Point(8, 64);
            this.nidType.Name = "nidType";
            this.nidType.Size = new System.Drawing.Size(248, 24);
            this.nidType.TabIndex = 3;
            this.nidType.Text = "Loại bảng lương";
            this.nidType.TextIDLength = 50;
            this.nidType.TextNameLength = 150;
            this.nidType.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.LookUpPerType);
            // 
            // cbIsEffect
            // 
            this.cbIsEffect.BackColor = System.Drawing.Color.Transparent;
            this.cbIsEffect.HelpText = "";
            this.cbIsEffect.LabelLenght = 70;
            this.cbIsEffect.LabelText = "Kích hoạt";
            this.cbIsEffect.Location = new System.Drawing.Point(40, 376);
            this.cbIsEffect.Name = "cbIsEffect";
            this.cbIsEffect.Size = new System.Drawing.Size(408, 16);
            this.cbIsEffect.TabIndex = 10;
            this.cbIsEffect.Text = "Kích hoạt";
            // 
            // txtRemark
            // 
            this.txtRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRemark.HelpText = "";
            this.txtRemark.LabelLength = 100;
            this.txtRemark.LabelText = "Ghi chú";
            this.txtRemark.Location = new System.Drawing.Point(8, 128);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(520, 240);
            this.txtRemark.TabIndex = 8;
            this.txtRemark.Text = "Ghi chú";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpStartDate.HelpText = "";
            this.dtpStartDate.IsChanged = false;
            this.dtpStartDate.LabelLength = 100;
            this.dtpStartDate.LabelText = "Từ ngày";
            this.dtpStartDate.Location = new System.Drawing.Point(8, 92);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(248, 24);
            this.dtpStartDate.TabIndex = 6;
            this.dtpStartDate.Text = "Từ ngày";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpEndDate.HelpText = "";
            this.dtpEndDate.IsChanged = false;
            this.dtpEndDate.LabelLength = 100;
            this.dtpEndDate.LabelText = "Đến ngày";
            this.dtpEndDate.Location = new System.Drawing.Point(264, 92);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(264, 24);
            this.dtpEndDate.TabIndex = 7;
            this.dtpEndDate.Text = "Đến ngày";
            // 
            // cbManageType
            // 
            this.cbManageType.BackColor = System.Drawing.Color.Transparent;
            this.cbManageType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbManageType.HelpText = "";
            this.cbManageType.IsChanged = false;
            this.cbManageType.LabelLength = 100;
            this.cbManageType.LabelText = "Loại quản lý";
            this.cbManageType.Location = new System.Drawing.Point(8, 372);
            this.cbManageType.Name = "cbManageType";
            this.cbManageType.Size = new System.Drawing.Size(256, 24);
            this.cbManageType.TabIndex = 4;
            this.cbManageType.Text = "Loại quản lý";
            // 
            // cbReport
            // 
            this.cbReport.BackColor = System.Drawing.Color.Transparent;
            this.cbReport.HelpText = "";
            this.cbReport.LabelLength = 100;
            this.cbReport.LabelText = "Kỳ báo cáo";
            this.cbReport.Location = new System.Drawing.Point(8, 400);
            this.cbReport.Name = "cbReport";
            this.cbReport.Size = new System.Drawing.Size(272, 24);
            this.cbReport.TabIndex = 1;
            this.cbReport.Text = "Kỳ báo cáo";
            this.cbReport.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbReport_ComboChange);
            // 
            // udOrder
            // 
            this.udOrder.BackColor = System.Drawing.Color.Transparent;
            this.udOrder.HelpText = "";
            this.udOrder.IsChanged = false;
            this.udOrder.LabelText = "Thứ tự";
            this.udOrder.Location = new System.Drawing.Point(280, 400);
            this.udOrder.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.udOrder.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udOrder.Name = "udOrder";
            this.udOrder.Size = new System.Drawing.Size(248, 24);
            this.udOrder.TabIndex = 9;
            this.udOrder.Text = "Thứ tự";
            // 
            // FrmHrm_Si_Ins_Period_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 432);
            this.Name = "FrmHrm_Si_Ins_Period_Detail";
            this.Text = "FrmHrm_Si_Ins_Period_Detail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        #endregion

        /// <summary>
        /// Returns the list form type that ShareUI.Common.GetTypeDic maps to the given table name.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the edit-detail form type that ShareUI.Common.GetTypeDic maps to the given table
        /// name.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
	}
}
