/*
 * Defines a form for choosing an employee and a monthly report period; it records the employee ID,
 * the employee's organization and the period's start and end dates. LoadData limits the employee
 * lookup to the rows returned by Hr_Organization_Manage_Check for the logged-in user's employee
 * ID. SetControls then binds the lookup to that condition. Choosing a period updates the stored
 * dates and the two date editors. Looking up an employee stores its ID and resolves its
 * organization as of the stored start date.
 */
namespace GARRERIA.HRMUI.EVALUATION
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraCharts;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Mask;
	using DevExpress.XtraPrinting;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.HRMBusiness;
	using GARRERIA.HRMBusiness.EVALUATION;
	using GARRERIA.HRMBusiness.HR;
	using GARRERIA.ShareUI.Common;
	using GARRERIA.Tools.Classes;

	/// <summary>
	/// Summary description for FrmHr_Employee_Control.
	/// </summary>
	public class FrmHr_Employee_Control : FrmDataEditDetail
	{
		// Private declaration
		private DateTime startDate;
		/// <summary>
		/// Start and end of the selected period; both default to today until a period is chosen.
		/// </summary>
		private DateTime endDate;
		/// <summary>
		/// Set by the third constructor and replaced whenever the lookup changes.
		/// </summary>
		private string employeeId;
		/// <summary>
		/// Organization as of startDate when the employee was looked up; changing the period
		/// afterwards does not refresh it.
		/// </summary>
		private string orgId;
		private bool isKpi;
		public Hr_Employee_Infor pHr_Info;
		private System.ComponentModel.IContainer components = null;
		private GARRERIANameIDCom cmbEmployee;
		private GARRERIASingleComboCom cmbPeriod;
		private GARRERIADateCom txtFromDate;
		private GARRERIADateCom txtToDate;
		/// <summary>
		/// Constructor
		/// </summary>
		public FrmHr_Employee_Control()
		{
			this.startDate = System.DateTime.Today;
			this.endDate = System.DateTime.Today;
			this.employeeId = string.Empty;
			this.orgId = string.Empty;
			this.isKpi = true;
			InitializeComponent();
		}
		/// <summary>
		/// Overloaded constructor.
		/// Init data with GARRERIAMain, frmParent, flagnew, flagsaveandclose variables.
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain instance.</param>
		/// <param name="frm">A frmData instance.</param>
		/// <param name="isnew">Indicate is create or edit.</param>
		/// <param name="SaveandClose">Indicate save and close.</param>
		public FrmHr_Employee_Control(GARRERIAMain ftsmain, FrmDataList frm,
			bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
		{
			this.startDate = System.DateTime.Today;
			this.endDate = System.DateTime.Today;
			this.employeeId = string.Empty;
			this.orgId = string.Empty;
			this.isKpi = true;

			// The edit-detail path: the form opens either empty or on the record for the given id,
			// depending on isnew.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;

			InitializeComponent();
			this.LoadLayout();
			this.LayoutItems();
			this.BinControls();
			this.SetControls();

			if (this.FlagNew == true)
				this.NewRecord();
			else
				this.DataObject.LoadDataByID(this.IdValue);
		}
		/// <summary>
		/// Overloaded constructor.
		/// Init data with GARRERIAMain, frmParent, flagnew, flagsaveandclose variables.
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain instance.</param>
		public FrmHr_Employee_Control(GARRERIAMain ftsmain, string employee_id, bool iscontrol, bool is_KPI)
		{
			this.startDate = System.DateTime.Today;
			this.endDate = System.DateTime.Today;
			this.employeeId = string.Empty;
			this.orgId = string.Empty;
			this.isKpi = true;

			this.isKpi = is_KPI ;

			//define employee code for employee controllor
			this.employeeId = employee_id;

			this.GARRERIAMain = ftsmain;
			InitializeComponent();
			this.LoadLayout();
			this.LayoutItems();

			// LoadData must run before BinControls and SetControls because SetControls reads the
			// DataObject and Condition that LoadData creates.
			this.LoadData();
			this.BinControls();
			this.SetControls();

			// Both bounds are today, so the first monthly period whose range contains today is
			// preselected.
			this.LoadReportPeriods(System.DateTime.Today, System.DateTime.Today);

			// When not used as a control, the toolbar is hidden and every navigation and save
			// action is suppressed.
			if (iscontrol == false)
			{
				//Set visible toolbars
				this.toolbar.Visible = false;
				this.toolbar.NewVisible = BarItemVisibility.Never;
				this.toolbar.NextVisible = BarItemVisibility.Never;
				this.toolbar.PreviousVisible = BarItemVisibility.Never;
				this.toolbar.GoItemVisible = BarItemVisibility.Never;
				this.toolbar.CopyVisible = BarItemVisibility.Never;
				this.toolbar.RefreshVisible = BarItemVisibility.Never;
				this.toolbar.HelpVisible = BarItemVisibility.Never;
				this.toolbar.UndoVisible = BarItemVisibility.Never;

				this.toolbar.SaveVisible = BarItemVisibility.Never;
				this.toolbar.DeleteVisible = BarItemVisibility.Never;
				this.toolbar.SaveNewVisible = BarItemVisibility.Never;
				this.toolbar.SaveCloseVisible = BarItemVisibility.Never;
			}
			else
				this.toolbar.Visible = true;
		}
		/// <summary>
		/// Properties over the shared fields, so callers can read the chosen dates, employee and
		/// organization after the form closes.
		/// </summary>
		public DateTime Start_date
		{
			get { return this.startDate; }
			set { this.startDate = value; }
		}
		public DateTime End_date
		{
			get { return this.endDate; }
			set { this.endDate = value; }
		}
		public string Employee_ID
		{
			get { return this.employeeId; }
			set { this.employeeId = value; }
		}
		public string Ogr_id
		{
			get { return this.orgId; }
			set { this.orgId = value; }
		}		
		/// <summary>
		/// Load data with table name, condition, column ID and column Name
		/// </summary>
		public override void LoadData()
		{
			this.DataObject = new Hr_Employee_Infor(base.GARRERIAMain);
			string tmpCond = string.Empty;
			string tmpEmpID = base.GARRERIAMain.UserInfo.EmployeeId;
			// The returned list is inserted verbatim into an SQL IN clause on RowID.
			string tmpStr = Hr_Organization_Manage_Check.GetList_Employee_ID_Evaluation(base.GARRERIAMain, tmpEmpID);
			if (tmpStr != string.Empty)
            {
				this.Condition = string.Format("RowID IN ({0})", tmpStr);
            }
			else
            {
				// An always-false condition, so a user with no evaluable employees gets an empty
				// lookup rather than an unfiltered one.
				this.Condition = "1=2";
            }
		}
		public override void SetControls()
		{
			#region Employee info
			this.cmbEmployee.SetCase(false);
			this.cmbEmployee.SetTextLength(this.DataObject.GetFieldInfo("ID"));
			// Fills the lookup from the employee_infor_list source as a grid, filtered by the
			// Condition built in LoadData.
			this.cmbEmployee.Set(base.GARRERIAMain, this.DataObject.DataSet,
				"employee_infor_list", ListType.GRID, this.Condition, true);
			#endregion

			#region Set focused control
			this.FocusControl = this.cmbEmployee;
			#endregion
		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);

			// A new record hides Save-and-New; an existing record shows it.
			if (this.FlagNew == true)
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			else
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
		}
		public override void UpdateInfo()
		{
			base.UpdateInfo();
		}
		// Processing event.
		public override System.Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}
		// GetFrmDicEditDetail
		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}
		private void cmbEmployee_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIAControl)sender).ProcessLookup();
				// Work is done only when the lookup actually changed its value.
				if (((GARRERIAControl)sender).IsChanged == true)
				{
					// Commits the pending edit on the bound table before the ID is read from the
					// lookup.
					this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
					this.employeeId = this.cmbEmployee.txtID.EditValue.ToString();
					// The organization is resolved as of the current startDate, so it depends on
					// the period chosen before the lookup.
					this.orgId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(base.GARRERIAMain, this.employeeId, this.startDate);
				}
			}
			catch (GARRERIAException garreria)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(garreria);
			}
			catch (System.Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void LoadReportPeriods(DateTime fromDate, DateTime toDate)
		{
			ArrayList ArrayDate = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
			this.cmbPeriod.Set(ArrayDate);
			// Index 0 is the fallback when no period covers the range. The loop returns at the
			// first match, so with overlapping periods the earliest listed one wins.
			this.cmbPeriod.ComboBox.SelectedIndex = 0;
			for (int i = 0; i < this.cmbPeriod.ComboBox.Properties.Items.Count; i++)
			{
				ReportPeriod period = (ReportPeriod)this.cmbPeriod.ComboBox.Properties.Items[i];
				// Example: for fromDate and toDate both the 15th, a period running from the 1st to
				// the 31st of that month matches, because it starts on or before the 15th and ends
				// on or after it.
				if (System.DateTime.Compare(period.DayStart, fromDate) <= 0
				&& System.DateTime.Compare(period.DayEnd, toDate) >= 0)
				{
					this.cmbPeriod.ComboBox.SelectedIndex = i; return;
				}
			}
		}
		private void cmbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// The selected item is cast to ReportPeriod, so the combo must only hold the items
				// loaded by LoadReportPeriods.
				ReportPeriod period = (ReportPeriod)this.cmbPeriod.ComboBox.SelectedItem;
				this.startDate = period.DayStart;
				this.endDate = period.DayEnd;
				((DevExpress.XtraEditors.DateEdit)this.txtFromDate.DateTime).EditValue = this.startDate;
				((DevExpress.XtraEditors.DateEdit)this.txtToDate.DateTime).EditValue = this.endDate;
			}
			catch (GARRERIAException garreria)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(garreria);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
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
			this.cmbEmployee = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.cmbPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.txtFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(569, 28);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.cmbPeriod);
			this.palMain.Controls.Add(this.txtFromDate);
			this.palMain.Controls.Add(this.txtToDate);
			this.palMain.Controls.Add(this.cmbEmployee);
			this.palMain.NoBorderColor = false;
			this.palMain.Size = new System.Drawing.Size(576, 380);
			// 
			// cmbEmployee
			// 
			this.cmbEmployee.BackColor = System.Drawing.Color.Transparent;
			this.cmbEmployee.HelpText = "";
			this.cmbEmployee.IsChanged = false;
			this.cmbEmployee.LabelText = "Mã nhân viên";
			this.cmbEmployee.Location = new System.Drawing.Point(36, 4);
			this.cmbEmployee.Name = "cmbEmployee";
			this.cmbEmployee.Size = new System.Drawing.Size(516, 25);
			this.cmbEmployee.TabIndex = 0;
			this.cmbEmployee.Text = "Mã nhân viên";
			this.cmbEmployee.TextIDLength = 90;
			this.cmbEmployee.TextNameLength = 159;
			this.cmbEmployee.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cmbEmployee_Lookup);
			// 
			// cmbPeriod
			// 
			this.cmbPeriod.BackColor = System.Drawing.Color.Transparent;
			this.cmbPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPeriod.HelpText = "";
			this.cmbPeriod.LabelLength = 100;
			this.cmbPeriod.LabelText = "Thời gian";
			this.cmbPeriod.Location = new System.Drawing.Point(4, 32);
			this.cmbPeriod.Name = "ID11";
			this.cmbPeriod.Size = new System.Drawing.Size(253, 25);
			this.cmbPeriod.TabIndex = 1;
			this.cmbPeriod.Text = "Thời gian";
			this.cmbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmbPeriod_ComboChange);
			// 
			// txtFromDate
			// 
			this.txtFromDate.BackColor = System.Drawing.Color.Transparent;
			this.txtFromDate.HelpText = "";
			this.txtFromDate.IsChanged = false;
			this.txtFromDate.LabelLength = 100;
			this.txtFromDate.LabelText = "Từ ngày";
			this.txtFromDate.Location = new System.Drawing.Point(256, 32);
			this.txtFromDate.Name = "FromDate";
			this.txtFromDate.Size = new System.Drawing.Size(252, 25);
			this.txtFromDate.TabIndex = 2;
			this.txtFromDate.Text = "Từ ngày";
			// 
			// txtToDate
			// 
			this.txtToDate.BackColor = System.Drawing.Color.Transparent;
			this.txtToDate.HelpText = "";
			this.txtToDate.IsChanged = false;
			this.txtToDate.LabelLength = 125;
			this.txtToDate.LabelText = "Đến Ngày";
			this.txtToDate.Location = new System.Drawing.Point(256, 63);
			this.txtToDate.Name = "ToDate";
			this.txtToDate.Size = new System.Drawing.Size(252, 25);
			this.txtToDate.TabIndex = 3;
			this.txtToDate.Text = "Đến Ngày";
			// 
			// FrmHr_Employee_Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 380);
			this.Name = "FrmHr_Employee_Control";
			this.Text = "Danh sách nhân viên";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}		
		#endregion		
	}
}
