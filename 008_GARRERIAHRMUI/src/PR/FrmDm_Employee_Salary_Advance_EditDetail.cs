/*
 * A Windows Forms editor for one employee salary advance record: the employee, the advance amount,
 * the number of repayment months, the monthly repayment, the amount already repaid, a note and a
 * closed flag. The constructor records the new/edit mode and the record ID, then builds the layout
 * and binds each control to a column of the data object's table. It then either starts a blank
 * record or loads the record by ID. The employee lookup fills the amount already repaid from the
 * domain object.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Utilities;
using GARRERIABaseLookupCom = GARRERIA.Base.Controls.GARRERIAControl;

namespace GARRERIA.HRMUI.PR
{
	public class FrmDm_Employee_Salary_Advance_EditDetail : FrmDataEditDetail
	{
		/// <summary>
		/// Typed reference to the same object as DataObject, used to call the salary-advance
		/// specific FindS_A1.
		/// </summary>
		private Dm_Employee_Salary_Advance m_DomainObject;
		private string m_Fullname;
		private System.ComponentModel.Container components = null;
		private GARRERIANameIDCom cboEmployee;
		private GARRERIACheckCom chkClosed;
		private GARRERIANumericCom txtSalaryAdvanceAmount;
		private GARRERIAMemoCom memNote;
		private GARRERIANumericCom txtRepaymentMonths;
		private GARRERIANumericCom txtRepaymentAmount;
		private GARRERIANumericCom txtRepaymentAmountByMonth;

		public FrmDm_Employee_Salary_Advance_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Employee_Salary_Advance_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
		: base(ftsmain, SaveandClose, condition)
		{
			// Mode and ID are stored before the layout is built and before loading, which later
			// steps read.
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;
			InitializeComponent();
			base.LoadLayout();			
			this.LayoutItems();
			// Controls are bound before NewRecord or LoadDataByID runs, so the new or loaded row
			// is shown through these bindings.
			this.BinControls();
			this.SetControls();
			if(this.FlagNew)
			{
				this.NewRecord();
			}
			else
			{
				this.DataObject.LoadDataByID(this.IdValue);
			}
		}

		public override void BinControls()
		{
			// Each binding targets the inner editor's EditValue and uses a "Table.Column" path
			// into the data object's DataSet, so edits flow into the current row of that table.
			Binding bindingID                            = this.cboEmployee.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Employee_ID");
			Binding bindingRepaymentMonths               = this.txtRepaymentMonths.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Repayment_Months");
			Binding bindingRepaymentAmountByMonth        = this.txtRepaymentAmountByMonth.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Repayment_Amount_By_Month");
			Binding bindingNote                          = this.memNote.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Note");
			Binding bindingSalaryAdvanceAmount           = this.txtSalaryAdvanceAmount.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Salary_Advance_Amount");
			Binding bindingFlagClosed                    = this.chkClosed.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Flag_Closed");
			Binding bindingRepaymentAmount               = this.txtRepaymentAmount.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Repayment_Amount");
		}

		public override void LoadData()
		{
			// The data object is created here, and BinControls and SetControls depend on its
			// DataSet.
			this.DataObject                              = new GARRERIA.HRMBusiness.PR.Dm_Employee_Salary_Advance(this.GARRERIAMain, true);
			this.m_DomainObject                          = (GARRERIA.HRMBusiness.PR.Dm_Employee_Salary_Advance)this.DataObject;

		}

		public override void SetControls()
		{

			// In multi-organization mode, employees are limited through func_GetParentOrganization
			// using the user's organization list. If that list is empty, the single OrganizationID
			// is used instead. Otherwise every organization is listed, ordered by ID.
			string sOrganizations = this.GARRERIAMain.IsMultiOrganization ? "SELECT ID, Code, Name, ParentID FROM dbo.func_GetParentOrganization(" + Functions.PopulateString((this.GARRERIAMain.UserInfo.ListOrganizationID == string.Empty ? this.GARRERIAMain.UserInfo.OrganizationID : this.GARRERIAMain.UserInfo.ListOrganizationID)) + ")" : "SELECT ID, Code, Name, ParentID FROM dbo.Dm_Organization ORDER BY ID";
			// This loads "Dm_Employee" into the same DataSet, and SetName searches that table.
			this.cboEmployee.Set(this.GARRERIAMain, this.DataObject.DataSet, "Dm_Employee", ListType.GRID, sOrganizations, true);
			this.FocusControl = this.cboEmployee;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			
			if (this.FlagNew)
			{
				// "Save and new" is shown only when a new record is being created.
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}


		public override void UpdateInfo()
		{
			base.UpdateInfo();
			if (!this.FlagNew)
			{
				this.cboEmployee.Enabled  = true;
				// For an existing record the name box is filled from the bound employee ID,
				// because the binding only sets the ID part.
				this.SetName(this.cboEmployee.txtID.EditValue.ToString());
			}
			else
			{
				this.cboEmployee.Enabled  = true;
			}
		}

		private void SetName(string ID)
		{
			//===Tao kha nang tim kiem
			this.DataObject.DataSet.Tables["Dm_Employee"].PrimaryKey	 = new DataColumn[]{this.DataObject.DataSet.Tables["Dm_Employee"].Columns["ID"]};
			this.cboEmployee.txtName.Text = this.DataObject.DataSet.Tables["Dm_Employee"].Rows.Find(ID)?["Full_Name"]?.ToString() ?? string.Empty;
		}

		public override Type GetFrmDicList(string tablename)
		{
			// Resolves the list form type for a dictionary table through the shared resolver,
			// while edit-detail forms come from the HRM resolver below.
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		#region ==============================================Events==============================================

		private void cboEmployee_Lookup(object sender, EventArgs e)
		{
			try
			{
				(sender as GARRERIABaseLookupCom).ProcessLookup();
				if((sender as GARRERIABaseLookupCom).IsChanged)
				{
					// Commits the new employee ID into the bound row so other logic sees it before
					// the form is saved.
					this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
				}

				// Runs after every lookup, changed or not, and overwrites the repaid amount with
				// the value FindS_A1 returns for the current employee ID.
				this.txtRepaymentAmount.NumericTextBox.EditValue = this.m_DomainObject.FindS_A1(this.cboEmployee.txtID.EditValue);
			}
			catch(GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch(Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		private void cboEmployee_Leave(object sender, EventArgs e)
		{
			try
			{
				(sender as GARRERIABaseLookupCom).ProcessMa();
				if((sender as GARRERIABaseLookupCom).IsChanged)
				{
					this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
				}
			}
			catch(GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch(Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#endregion end Events

		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing; base cleanup always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region ==============================================Windows Form Designer generated code============================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cboEmployee = new GARRERIANameIDCom();
			this.txtRepaymentAmount = new GARRERIANumericCom();
			this.txtRepaymentMonths = new GARRERIANumericCom();
			this.memNote = new GARRERIAMemoCom();
			this.txtRepaymentAmountByMonth = new GARRERIANumericCom();
			this.chkClosed = new GARRERIACheckCom();
			this.txtSalaryAdvanceAmount = new GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(2);
			this.toolbar.Size = new System.Drawing.Size(1280, 28);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtRepaymentAmount);
			this.palMain.Controls.Add(this.cboEmployee);
			this.palMain.Controls.Add(this.txtRepaymentMonths);
			this.palMain.Controls.Add(this.txtRepaymentAmountByMonth);
			this.palMain.Controls.Add(this.memNote);
			this.palMain.Controls.Add(this.txtSalaryAdvanceAmount);
			this.palMain.Controls.Add(this.chkClosed);
			this.palMain.Margin = new System.Windows.Forms.Padding(2);
			this.palMain.Size = new System.Drawing.Size(1280, 470);
			// 
			// cboEmployee
			// 
			this.cboEmployee.DisplayName = "";
			this.cboEmployee.HelpText = "";
			this.cboEmployee.IsChanged = false;
			this.cboEmployee.LabelText = "Nhân viên";
			this.cboEmployee.Location = new System.Drawing.Point(9, 9);
			this.cboEmployee.Name = "cboEmployee";
			this.cboEmployee.Size = new System.Drawing.Size(419, 26);
			this.cboEmployee.TabIndex = 0;
			this.cboEmployee.Text = "Nhân viên";
			this.cboEmployee.TextIDLength = 6;
			this.cboEmployee.Lookup += new LookupEventHandler(this.cboEmployee_Lookup);
			this.cboEmployee.Leave += new System.EventHandler(this.cboEmployee_Leave);
			// 
			// txtRepaymentAmount
			// 
			this.txtRepaymentAmount.HelpText = "";
			this.txtRepaymentAmount.IsChanged = false;
			this.txtRepaymentAmount.LabelText = "Số tiền đã hoàn ứng";
			this.txtRepaymentAmount.Location = new System.Drawing.Point(647, 40);
			this.txtRepaymentAmount.Max = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.txtRepaymentAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRepaymentAmount.Name = "txtRepaymentAmount";
			this.txtRepaymentAmount.Size = new System.Drawing.Size(419, 26);
			this.txtRepaymentAmount.TabIndex = 4;
			this.txtRepaymentAmount.Text = "Số tiền đã hoàn ứng";
			// 
			// txtRepaymentMonths
			// 
			this.txtRepaymentMonths.HelpText = "";
			this.txtRepaymentMonths.IsChanged = false;
			this.txtRepaymentMonths.LabelLength = 120;
			this.txtRepaymentMonths.LabelText = "Số tháng hoàn ứng";
			this.txtRepaymentMonths.Location = new System.Drawing.Point(9, 40);
			this.txtRepaymentMonths.Max = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.txtRepaymentMonths.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRepaymentMonths.Name = "txtRepaymentMonths";
			this.txtRepaymentMonths.Size = new System.Drawing.Size(419, 26);
			this.txtRepaymentMonths.TabIndex = 1;
			this.txtRepaymentMonths.Text = "Số tháng hoàn ứng";
			// 
			// txtRepaymentAmountByMonth
			// 
			this.txtRepaymentAmountByMonth.HelpText = "";
			this.txtRepaymentAmountByMonth.IsChanged = false;
			this.txtRepaymentAmountByMonth.LabelLength = 120;
			this.txtRepaymentAmountByMonth.LabelText = "Số tiền hoàn ứng theo tháng";
			this.txtRepaymentAmountByMonth.Location = new System.Drawing.Point(647, 9);
			this.txtRepaymentAmountByMonth.Max = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.txtRepaymentAmountByMonth.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRepaymentAmountByMonth.Name = "txtRepaymentAmountByMonth";
			this.txtRepaymentAmountByMonth.Size = new System.Drawing.Size(419, 26);
			this.txtRepaymentAmountByMonth.TabIndex = 2;
			this.txtRepaymentAmountByMonth.Text = "Số tiền hoàn ứng theo tháng";
			// 
			// memNote
			// 
			this.memNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.memNote.HelpText = "";
			this.memNote.LabelText = "Diễn giải";
			this.memNote.Location = new System.Drawing.Point(9, 73);
			this.memNote.Name = "memNote";
			this.memNote.Size = new System.Drawing.Size(1057, 57);
			this.memNote.TabIndex = 5;
			this.memNote.Text = "Diễn giải";
			// 
			// txtSalaryAdvanceAmount
			// 
			this.txtSalaryAdvanceAmount.HelpText = "";
			this.txtSalaryAdvanceAmount.IsChanged = false;
			this.txtSalaryAdvanceAmount.LabelText = "Số tiền tạm ứng";
			this.txtSalaryAdvanceAmount.Location = new System.Drawing.Point(441, 134);
			this.txtSalaryAdvanceAmount.Max = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.txtSalaryAdvanceAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSalaryAdvanceAmount.Name = "txtSalaryAdvanceAmount";
			this.txtSalaryAdvanceAmount.Size = new System.Drawing.Size(625, 26);
			this.txtSalaryAdvanceAmount.TabIndex = 3;
			this.txtSalaryAdvanceAmount.Text = "Số tiền tạm ứng";
			// 
			// chkClosed
			// 
			this.chkClosed.HelpText = "";
			this.chkClosed.LabelLenght = 110;
			this.chkClosed.LabelText = "Đã tất toán";
			this.chkClosed.Location = new System.Drawing.Point(9, 134);
			this.chkClosed.Name = "chkClosed";
			this.chkClosed.Size = new System.Drawing.Size(419, 26);
			this.chkClosed.TabIndex = 2;
			this.chkClosed.Text = "Đã tất toán";
			// 
			// FrmDm_Employee_Salary_Advance_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1280, 470);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FrmDm_Employee_Salary_Advance_EditDetail";
			this.Text = "FrmDm_Employee_Salary_Advance_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
