/*
 * A data-entry form for editing a single employee priority or leave record, with each editor bound
 * to a column of the table held by DataObject. The full constructor loads or creates the row and
 * then configures the controls. After that, lookup and combo events keep related fields
 * consistent: choosing an employee fills in the organization, choosing an organization clears the
 * employee, and the chosen leave reason controls whether the working-hour and break-hour fields
 * are shown. Permission checks decide which pickers and fields can be edited.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Detail editor that works through the FrmDataEditDetail base, relying on its DataObject,
	/// FlagNew, IdValue and layout hooks.
	/// </summary>
	public class FrmHr_Employee_Priority_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		/// <summary>
		/// Container for designer components, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom cbTextCom1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cNameIDCom1;
        private GARRERIA.Base.Controls.GARRERIANumericCom cNumericCom1;
        private GARRERIA.Base.Controls.GARRERIANumericCom cNumericCom2;
        private GARRERIA.Base.Controls.GARRERIAComboCom cComboCom1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cNameIDCom2;
        private GARRERIA.Base.Controls.GARRERIACheckCom cbCheckCom1;
        private GARRERIA.Base.Controls.GARRERIAComboCom cComboCom2;
		private GARRERIA.Base.Controls.GARRERIACheckCom cbCheckCom2;
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData; SetControls reads its organization
        /// filter and the employee Leave handler calls its employee-id check.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Priority mHr_Employee_Priority = null;

        /// <summary>
        /// Written by both lookup handlers, holding the organization id last chosen or derived.
        /// </summary>
        private string mOrganization = string.Empty;
        /// <summary>
        /// Employee id read from the employee picker in its lookup handler and passed to the
        /// organization search; cleared when an organization is picked directly.
        /// </summary>
        private string employeeCode = string.Empty;

        private GARRERIA.Base.Controls.GARRERIADateCom cDateCom1;
        private GARRERIA.Base.Controls.GARRERIADateCom cDateCom2;
        private GARRERIA.Base.Controls.GARRERIANumericCom cNumericCom3;
        private GARRERIA.Base.Controls.GARRERIADateCom cDateCom4;
		/// <summary>
		/// Parameterless constructor that only builds the controls, with no data binding or
		/// loading.
		/// </summary>
		public FrmHr_Employee_Priority_EditDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Call order matters: BinControls reads DataObject.DataSet, so DataObject must exist by
		/// then; SetControls comes last because SetComboCheckEdit reads row 0 of the loaded or new
		/// data.
		/// </summary>
		public FrmHr_Employee_Priority_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain,GARRERIA.Base.Forms.FrmDataList frm,bool isnew, bool SaveandClose,object id, string condition):base(ftsmain,SaveandClose,condition)
		{
			FlagNew=isnew;
			FrmParent=frm;
			IdValue=id;
			InitializeComponent();
			BinControls();
			LayoutItems();
			LoadLayout();
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
                this.DataObject.LoadDataByID(IdValue);
                // Pushes the stored LEAVE_REASON_ID straight into the reason combo, alongside the
                // binding set up in BinControls.
                this.cComboCom2.ComboBox.EditValue = DataObject.GetValue("LEAVE_REASON_ID");
            }
            SetControls();
		}
        public override void LoadLayout(GARRERIAMain ftsmain)
		{			
			base.LoadLayout(ftsmain);
            // Duration is editable only when the TIME_PRIORITY_EDIT permission is not "0".
            this.cNumericCom3.Enabled = GARRERIAMain.GARRERIAPermission.GetAccessTypeEdit("TIME_PRIORITY_EDIT") != "0";
        }
		public override void NewRecord()
		{
			base.NewRecord();
		}
        public override void LoadData()
        {
            // Creates the business object and keeps a typed reference to it in
            // mHr_Employee_Priority.
            DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Priority(GARRERIAMain, false);
            mHr_Employee_Priority = (GARRERIA.HRMBusiness.HR.Hr_Employee_Priority)DataObject;
        }
        public override void BinControls()
        {
            // Each binding links an editor's EditValue to a column of DataObject.TableName in
            // DataObject.DataSet, so edits flow into the current row.
            Binding bp = this.cNameIDCom1.txtID.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".EMPLOYEE_ID");


            Binding bz = this.cNameIDCom2.txtID.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".ORGANIZATION_ID");

            Binding cj = this.cComboCom2.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".LEAVE_REASON_ID");

            Binding ct = this.cComboCom1.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,
            DataObject.TableName + ".EMPLOYEE_LEAVE_STATUS_ID");

            Binding dd = this.cbTextCom1.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".DESCRIPTION");

            Binding dn = this.cDateCom1.DateTime.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".DATETIME_BEGIN");

            Binding dx = this.cDateCom2.DateTime.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".DATETIME_END");

            Binding eh = this.cNumericCom3.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet,
            DataObject.TableName + ".DURATION");

            Binding er = this.cDateCom4.DateTime.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".CREATE_DATE");

            Binding fb = this.cbCheckCom1.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".EDIT_LOCK");

            Binding fl = this.cbCheckCom2.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
                DataObject.TableName + ".AUTO_GENERATE");

            Binding fv = this.cNumericCom2.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, 
                DataObject.TableName + ".WORKING_HOUR");

            Binding gf = this.cNumericCom1.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, 
                DataObject.TableName + ".BREAK_HOUR");
        }

        public override void SetControls()
        {

            // Employee and organization pickers both show a grid filtered by the business object's
            // organization filter; each is editable only when its VIEW_ permission is not "0".
            this.cNameIDCom1.Set(GARRERIAMain, DataObject.DataSet
                , "HR_EMPLOYEE", Base.Controls.ListType.GRID
                , mHr_Employee_Priority.mOrganizationFilter
                , this.GARRERIAMain.GARRERIAPermission.GetAccessTypeEdit("VIEW_HR_EMPLOYEE") != "0");
            this.cNameIDCom2.Set(GARRERIAMain, DataObject.DataSet
            , "PR_ORGANIZATION", Base.Controls.ListType.GRID
            , mHr_Employee_Priority.mOrganizationFilter
            , this.GARRERIAMain.GARRERIAPermission.GetAccessTypeEdit("VIEW_PR_ORGANIZATION") != "0");
            this.cComboCom1.Set(GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
            // Sets leave status to system variable "306" after the list is filled; this runs for
            // both new and loaded records, because SetControls follows both constructor branches.
            this.cComboCom1.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("306");
            this.cComboCom2.Set(GARRERIAMain, "Dm_HR_Leave_Reason", DataObject.DataSet
            , "LEAVE_REASON_ID", "LEAVE_REASON_NAME", true
            , Base.Controls.ComboComType.NameOnly
            , this.GARRERIAMain.GARRERIAPermission.GetAccessTypeEdit("LEAVE_TYPE_EDIT") != "0"
            , Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.Tab
            , false, true, true);

            // Duration shows one decimal place, for example 7.5.
            this.cNumericCom3.SetDecimalPlace(1);
            // Limits the note's length to the size defined for the DESCRIPTION field.
            this.cbTextCom1.SetTextLength(this.DataObject.GetFieldInfo("DESCRIPTION"));
            this.FocusControl = this.cNameIDCom1;
            // Runs last so that the hour fields match the reason that was just loaded.
            SetComboCheckEdit();
        }
        private void SetComboCheckEdit()
        {            
            // If row 0's reason is flagged as priority-and-override-shift in the
            // Dm_HR_Leave_Reason table, the hour fields are shown; an empty table goes to the else
            // branch. Both branches leave the fields disabled, so they can't be edited here.
            if (DataObject.DataTable.Rows.Count > 0 && Dm_Hr_Leave_Reason.LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(DataObject.DataSet.Tables["Dm_HR_Leave_Reason"], DataObject.DataTable.Rows[0]["LEAVE_REASON_ID"].ToString()) == true)
            {
                // override shift
                this.cNumericCom1.Visible = true;
                this.cNumericCom2.Visible = true;
                this.cNumericCom1.Enabled = false;
                this.cNumericCom2.Enabled = false;
            }
            else
            {          
                // Resets both bound hour values to the system default before hiding them, so hours
                // from an earlier overriding reason are not left in the row.
                this.cNumericCom1.NumericTextBox.EditValue = GARRERIAMain.SystemNumericVars.DefaultValue;
                this.cNumericCom2.NumericTextBox.EditValue = GARRERIAMain.SystemNumericVars.DefaultValue;
                this.cNumericCom1.Visible = false;
                this.cNumericCom2.Visible = false;
                this.cNumericCom1.Enabled = false;
                this.cNumericCom2.Enabled = false;
            }
        }

        private void cNameIDCom1_Lookup(object sender, Base.Controls.LookupEventArgs e)
        {
            try
            {
                // Refreshes DataObject's lookup data before the picker resolves the typed id.
                DataObject.RefreshDm();
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits pending editor values to the current row before the chosen id is
                    // read and other columns are written.
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                    employeeCode = cNameIDCom1.txtID.EditValue.ToString();
                    // Derives the organization from the employee id and the Create Date value,
                    // parsed with the application culture; the result is then written into the
                    // organization picker and committed.
                    mOrganization = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, employeeCode, Convert.ToDateTime(cDateCom4.DateTime.EditValue, GARRERIAMain.GARRERIACultureInfo));
                    cNameIDCom2.txtID.EditValue = mOrganization;
                    cNameIDCom2.EndEdit();
                    cNameIDCom2.UpdateInfo();
                    // Copies the names displayed by both pickers into the row's name columns.
                    DataObject.DataTable.Rows[0]["HR_EMPLOYEE_NAME"] = cNameIDCom1.txtName.Text;
                    DataObject.DataTable.Rows[0]["PR_ORGANIZATION_NAME"] = cNameIDCom2.txtName.Text;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex);}
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex);}
        }
        private void cNameIDCom2_Lookup(object sender, Base.Controls.LookupEventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    // Choosing an organization records it and clears the employee id, name and
                    // cached code.
                    mOrganization = cNameIDCom2.txtID.EditValue.ToString();
                    employeeCode = string.Empty;
                    cNameIDCom1.txtID.EditValue = string.Empty; 
                    cNameIDCom1.txtName.Text = string.Empty;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex);}
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex);}
        }

        private void cComboCom2_ComboChange(object sender, EventArgs e)
        {
            // Writes the new reason into the row first, because SetComboCheckEdit reads
            // LEAVE_REASON_ID from row 0.
            DataObject.SetValue("LEAVE_REASON_ID", this.cComboCom2.ComboBox.EditValue);
            SetComboCheckEdit();
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            // Resolves the list-form type for a dictionary table name through the shared helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-form type for a dictionary table name through the HRM helper.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Refreshes both pickers' displayed names after the base update. In both the new and
        /// existing case, the employee picker stays enabled only when VIEW_HR_EMPLOYEE is not "0".
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            cNameIDCom1.UpdateInfo();
            cNameIDCom2.UpdateInfo();
            if (!FlagNew)
            {
                this.cNameIDCom1.Enabled = this.GARRERIAMain.GARRERIAPermission.GetAccessTypeEdit("VIEW_HR_EMPLOYEE") != "0";
            }
            else
            {
                this.cNameIDCom1.Enabled = this.GARRERIAMain.GARRERIAPermission.GetAccessTypeEdit("VIEW_HR_EMPLOYEE") != "0";
            }
        }
        private void cNameIDCom1_Leave(object sender, EventArgs e)
        {
            // On leaving the employee picker, an id that fails ChekInvalidEmployeeId is cleared,
            // given a localized error text, and focus is sent back to the picker.
            string mtestEmp=this.cNameIDCom1.txtID.EditValue.ToString();
            if (mHr_Employee_Priority.ChekInvalidEmployeeId(mtestEmp)==false)
            {
                this.cNameIDCom1.txtID.EditValue = string.Empty;
                this.cNameIDCom1.txtID.ErrorText = GARRERIAMain.ResourceManager.GetLocalizedText("Valid_Empoyee","FRMHR_EMPLOYEE_PRIORITY_EDITDETAIL");
                this.cNameIDCom1.txtID.Focus();
            }
        }
        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout, which also wires the Lookup, Leave and ComboChange handlers; the three
		/// numeric fields accept values from 0 to 24.
		/// </summary>
		private void InitializeComponent()
		{
            this.cNameIDCom1 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cbTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cNumericCom1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cNumericCom2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cNameIDCom2 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cbCheckCom2 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cComboCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cbCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cNumericCom3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cDateCom4 = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(684, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.cDateCom1);
            this.palMain.Controls.Add(this.cDateCom2);
            this.palMain.Controls.Add(this.cNameIDCom1);
            this.palMain.Controls.Add(this.cNumericCom1);
            this.palMain.Controls.Add(this.cNumericCom2);
            this.palMain.Controls.Add(this.cbCheckCom1);
            this.palMain.Controls.Add(this.cNumericCom3);
            this.palMain.Controls.Add(this.cComboCom2);
            this.palMain.Controls.Add(this.cbCheckCom2);
            this.palMain.Controls.Add(this.cDateCom4);
            this.palMain.Controls.Add(this.cNameIDCom2);
            this.palMain.Controls.Add(this.cComboCom1);
            this.palMain.Controls.Add(this.cbTextCom1);
            this.palMain.Size = new System.Drawing.Size(688, 364);
            // 
            // cNameIDCom1
            // 
            this.cNameIDCom1.BackColor = System.Drawing.Color.Transparent;
            this.cNameIDCom1.DisplayName = "";
            this.cNameIDCom1.HelpText = "";
            this.cNameIDCom1.IsChanged = false;
            this.cNameIDCom1.LabelText = "Employee Name";
            this.cNameIDCom1.Location = new System.Drawing.Point(8, 34);
            this.cNameIDCom1.Name = "cNameIDCom1";
            this.cNameIDCom1.Size = new System.Drawing.Size(652, 24);
            this.cNameIDCom1.TabIndex = 13;
            this.cNameIDCom1.Text = "Employee Name";
            this.cNameIDCom1.TextIDLength = 95;
            this.cNameIDCom1.TextNameLength = 400;
            this.cNameIDCom1.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cNameIDCom1_Lookup);
            this.cNameIDCom1.Leave += new System.EventHandler(this.cNameIDCom1_Leave);
            // 
            // cbTextCom1
            // 
            this.cbTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.cbTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbTextCom1.HelpText = "";
            this.cbTextCom1.LabelText = "Note";
            this.cbTextCom1.Location = new System.Drawing.Point(8, 218);
            this.cbTextCom1.Name = "cbTextCom1";
            this.cbTextCom1.Size = new System.Drawing.Size(652, 23);
            this.cbTextCom1.TabIndex = 23;
            this.cbTextCom1.Text = "Note";
            // 
            // cNumericCom1
            // 
            this.cNumericCom1.BackColor = System.Drawing.Color.Transparent;
            this.cNumericCom1.HelpText = "";
            this.cNumericCom1.IsChanged = false;
            this.cNumericCom1.LabelLength = 95;
            this.cNumericCom1.LabelText = "Break Hour";
            this.cNumericCom1.Location = new System.Drawing.Point(340, 110);
            this.cNumericCom1.Max = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.cNumericCom1.Min = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.cNumericCom1.Name = "cNumericCom1";
            this.cNumericCom1.Size = new System.Drawing.Size(320, 23);
            this.cNumericCom1.TabIndex = 25;
            this.cNumericCom1.Text = "Break Hour";
            this.toolTipController.SetTitle(this.cNumericCom1, "Priority for shift");
            // 
            // cNumericCom2
            // 
            this.cNumericCom2.BackColor = System.Drawing.Color.Transparent;
            this.cNumericCom2.HelpText = "";
            this.cNumericCom2.IsChanged = false;
            this.cNumericCom2.LabelLength = 95;
            this.cNumericCom2.LabelText = "Working Hour";
            this.cNumericCom2.Location = new System.Drawing.Point(8, 110);
            this.cNumericCom2.Max = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.cNumericCom2.Min = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.cNumericCom2.Name = "cNumericCom2";
            this.cNumericCom2.Size = new System.Drawing.Size(324, 23);
            this.cNumericCom2.TabIndex = 25;
            this.cNumericCom2.Text = "Working Hour";
            this.toolTipController.SetTitle(this.cNumericCom2, "Priority for shift");
            // 
            // cComboCom1
            // 
            this.cComboCom1.BackColor = System.Drawing.Color.Transparent;
            this.cComboCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cComboCom1.HelpText = "";
            this.cComboCom1.IsChanged = false;
            this.cComboCom1.LabelText = "Leave Type";
            this.cComboCom1.Location = new System.Drawing.Point(8, 84);
            this.cComboCom1.Name = "cComboCom1";
            this.cComboCom1.Size = new System.Drawing.Size(320, 21);
            this.cComboCom1.TabIndex = 24;
            this.cComboCom1.Text = "Leave Type";
            // 
            // cNameIDCom2
            // 
            this.cNameIDCom2.BackColor = System.Drawing.Color.Transparent;
            this.cNameIDCom2.DisplayName = "";
            this.cNameIDCom2.HelpText = "";
            this.cNameIDCom2.IsChanged = false;
            this.cNameIDCom2.LabelText = "Organization";
            this.cNameIDCom2.Location = new System.Drawing.Point(8, 6);
            this.cNameIDCom2.Name = "cNameIDCom2";
            this.cNameIDCom2.Size = new System.Drawing.Size(652, 24);
            this.cNameIDCom2.TabIndex = 25;
            this.cNameIDCom2.Text = "Organization";
            this.cNameIDCom2.TextIDLength = 95;
            this.cNameIDCom2.TextNameLength = 400;
            this.cNameIDCom2.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cNameIDCom2_Lookup);
            // 
            // cbCheckCom2
            // 
            this.cbCheckCom2.BackColor = System.Drawing.Color.Transparent;
            this.cbCheckCom2.HelpText = "";
            this.cbCheckCom2.LabelLenght = 95;
            this.cbCheckCom2.LabelText = "Auto Genarate";
            this.cbCheckCom2.Location = new System.Drawing.Point(348, 265);
            this.cbCheckCom2.Name = "cbCheckCom2";
            this.cbCheckCom2.Size = new System.Drawing.Size(312, 23);
            this.cbCheckCom2.TabIndex = 37;
            this.cbCheckCom2.Text = "Auto Genarate";
            // 
            // cComboCom2
            // 
            this.cComboCom2.BackColor = System.Drawing.Color.Transparent;
            this.cComboCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cComboCom2.HelpText = "";
            this.cComboCom2.IsChanged = false;
            this.cComboCom2.LabelText = "Leave Status";
            this.cComboCom2.Location = new System.Drawing.Point(8, 164);
            this.cComboCom2.Name = "cComboCom2";
            this.cComboCom2.Size = new System.Drawing.Size(320, 21);
            this.cComboCom2.TabIndex = 38;
            this.cComboCom2.Text = "Leave Status";
            this.cComboCom2.ComboChange += new System.EventHandler(this.cComboCom2_ComboChange);
            // 
            // cbCheckCom1
            // 
            this.cbCheckCom1.BackColor = System.Drawing.Color.Transparent;
            this.cbCheckCom1.HelpText = "";
            this.cbCheckCom1.LabelLenght = 95;
            this.cbCheckCom1.LabelText = "Tran Time Locked";
            this.cbCheckCom1.Location = new System.Drawing.Point(8, 190);
            this.cbCheckCom1.Name = "cbCheckCom1";
            this.cbCheckCom1.Size = new System.Drawing.Size(324, 23);
            this.cbCheckCom1.TabIndex = 37;
            this.cbCheckCom1.Text = "Tran Time Locked";
            // 
            // cDateCom1
            // 
            this.cDateCom1.BackColor = System.Drawing.Color.Transparent;
            this.cDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cDateCom1.HelpText = "";
            this.cDateCom1.IsChanged = false;
            this.cDateCom1.LabelText = "Date Time Begin";
            this.cDateCom1.Location = new System.Drawing.Point(8, 58);
            this.cDateCom1.Name = "cDateCom1";
            this.cDateCom1.Size = new System.Drawing.Size(320, 20);
            this.cDateCom1.TabIndex = 39;
            this.cDateCom1.Text = "Date Time Begin";
            // 
            // cDateCom2
            // 
            this.cDateCom2.BackColor = System.Drawing.Color.Transparent;
            this.cDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cDateCom2.HelpText = "";
            this.cDateCom2.IsChanged = false;
            this.cDateCom2.LabelText = "Date Time End";
            this.cDateCom2.Location = new System.Drawing.Point(8, 136);
            this.cDateCom2.Name = "cDateCom2";
            this.cDateCom2.Size = new System.Drawing.Size(324, 20);
            this.cDateCom2.TabIndex = 39;
            this.cDateCom2.Text = "Date Time End";
            // 
            // cNumericCom3
            // 
            this.cNumericCom3.BackColor = System.Drawing.Color.Transparent;
            this.cNumericCom3.HelpText = "";
            this.cNumericCom3.IsChanged = false;
            this.cNumericCom3.LabelLength = 95;
            this.cNumericCom3.LabelText = "Duration";
            this.cNumericCom3.Location = new System.Drawing.Point(343, 136);
            this.cNumericCom3.Max = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.cNumericCom3.Min = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.cNumericCom3.Name = "cNumericCom3";
            this.cNumericCom3.Size = new System.Drawing.Size(312, 23);
            this.cNumericCom3.TabIndex = 40;
            this.cNumericCom3.Text = "Duration";
            // 
            // cDateCom4
            // 
            this.cDateCom4.BackColor = System.Drawing.Color.Transparent;
            this.cDateCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cDateCom4.HelpText = "";
            this.cDateCom4.IsChanged = false;
            this.cDateCom4.LabelText = "Create Date";
            this.cDateCom4.Location = new System.Drawing.Point(8, 240);
            this.cDateCom4.Name = "cDateCom4";
            this.cDateCom4.Size = new System.Drawing.Size(324, 20);
            this.cDateCom4.TabIndex = 42;
            this.cDateCom4.Text = "Create Date";
            // 
            // FrmHr_Employee_Priority_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 398);
            this.Name = "FrmHr_Employee_Priority_EditDetail";
            this.Text = "FrmHr_Employee_Priority_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
    }
}
