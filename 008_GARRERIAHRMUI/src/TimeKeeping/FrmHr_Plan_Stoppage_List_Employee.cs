/*
 * Provides a dialog that loads employees into a grid, either for one day or for one employee
 * across a monthly report period, and hands the loaded table back to the caller. The constructor
 * stores the period bounds and builds the organization tree and grid over a Hr_Plan_Stoppage
 * business object. It also applies toolbar and grid switches read from SystemParam, then selects
 * the matching month in reportPeriodCom. The Load button validates the inputs and calls the
 * business object's loaders, which fill its DataTable. OK copies that table into tblEmployee and
 * closes with DialogResult.OK. reportOptionTwo and reportPeriodDate are the shared period bounds:
 * the load checks read them, and LoadData pushes them into the business object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmHr_Plan_Stoppage_List_Employee: GARRERIA.Base.Forms.FrmDataList
	{
		/// <summary>
		/// Start of the working period. Set from the constructor and from
		/// ReportPeriodCom_ValueChanged, it is the inclusive lower bound for a by-day load and the
		/// range start for a by-employee load.
		/// </summary>
		DateTime reportOptionTwo = DateTime.Today;
		/// <summary>
		/// End of the working period, paired with reportOptionTwo; its month also picks the initial
		/// report period in LoadReportPeriod.
		/// </summary>
		DateTime reportPeriodDate = DateTime.Today;
		List<FieldInfo> pNoInputFields;
		DataSet pCurDataSet;
		private DataTable pCurDataTable;
        public string mOrganization_ID = string.Empty;
		private DateTime DateCreate = DateTime.Today;
        public DataTable tblList_Employee = null;
        /// <summary>
        /// Typed alias of DataObject, created on the first LoadData call; the grid, the employee
        /// picker and the Load button all work on its DataSet and DataTable.
        /// </summary>
        private GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage pcur_hr_Plan_Stoppage = null;
        /// <summary>
        /// Result handed to the caller; btnOK_Click sets it only when the loaded table has rows, so
        /// it stays null if nothing was loaded.
        /// </summary>
        public DataTable tblEmployee = null;
        private bool is_out_late = false;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btnOK;
        private GARRERIA.Base.Controls.GARRERIADateCom empDateCom;
        private GARRERIA.Base.Controls.GARRERIANameIDCom employeeCom;
        private GARRERIA.Base.Controls.GARRERIACheckCom is_out_late_cb;
        private GARRERIA.Base.Controls.GARRERIARadioButton empCom;
        private GARRERIA.Base.Controls.GARRERIARadioButton empRad;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Choice_Implement;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom reportPeriodCom;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboCom;
		public FrmHr_Plan_Stoppage_List_Employee()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The steps run in a fixed order: LoadData creates the DataObject that BindGrid and
		/// SetControls read, and LoadReportPeriod runs last, once the combo exists.
		/// </summary>
		public FrmHr_Plan_Stoppage_List_Employee(GARRERIAMain ftsmain, DateTime date_create, DateTime date_start, DateTime date_end, bool Is_Out_Late) : base( ftsmain, "FrmHr_Plan_Stoppage_List_Employee_TK",
            SystemParam.GetValue("HR_005_SHOW_BUTTON_SORT")!=0)
		{
			DateCreate = date_create;
			reportOptionTwo = date_start;
			reportPeriodDate = date_end;
            is_out_late = Is_Out_Late;
            // These three names match the key columns BindTreeList gives to CreateTreeList,
            // linking the organization tree to grid rows.
            RelTreeListIdField = "Organization_ID";
            RelGridIdField = "Organization_ID";
            ParentRelGridIdField = "ParentOrganization_ID";
			InitializeComponent();
            ShowTreeList = SystemParam.GetValue("HR_005_SHOW_TREELIST") != 0;
            
                
            BindTreeList();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
            // The parameter is an index into the tree's top-level nodes and picks which node
            // starts focused.
            treeList.SetFocusedNode(treeList.Nodes[SystemParam.GetValue("HR_005_TREELIST_ROOTINDEX")]);
            grid.ViewGrid.OptionsBehavior.Editable = SystemParam.GetValue("HR_005_ALLOWEDITGRID") != 0;
            // Each SystemParam value is cast straight to the DevExpress BarItemVisibility enum, so
            // the stored number is used as the enum's raw value.
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_NEW");
            toolbar.EditListVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_EDITLIST");
            toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_EDITDETAIL");
            toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_DELETE");
            toolbar.ChoiceVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_CHOICE");
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_NEW");
            // NewVisible was already assigned twice above; this assignment, from
            // HR_005_SHOW_BUTTON_NEWLIST, is the one that remains.
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)SystemParam.GetValue("HR_005_SHOW_BUTTON_NEWLIST");
            SetControls();
            LoadReportPeriod(reportOptionTwo, reportPeriodDate);
		}

		#region FrmDataList Members

		/// <summary>
		/// Only the first call creates the business object and stores it in both DataObject and
		/// pcur_hr_Plan_Stoppage, and the period dates are not copied then. Later calls keep the
		/// same object and push the current period bounds into Start_day and End_day.
		/// </summary>
		public override void LoadData()
		{
            if (pcur_hr_Plan_Stoppage == null)
            {
                DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage(GARRERIAMain, SystemParam.GetValue("HR_007_LOADCHANGELANGUAGE") != 0);
                pcur_hr_Plan_Stoppage = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage)DataObject;
            }
            else
            {
                pcur_hr_Plan_Stoppage.Start_day = reportOptionTwo;
                pcur_hr_Plan_Stoppage.End_day = reportPeriodDate;
            }
        }
        /// <summary>
        /// Fills the combo with monthly periods and preselects the first. It then scans from the
        /// second item for the first period whose DayEnd month equals p_end_day's month and selects
        /// it. Only the month is compared, so a period ending in March of any year matches a March
        /// end date; if none matches, index 0 stays selected.
        /// </summary>
        private void LoadReportPeriod(DateTime p_start_day, DateTime p_end_day)
        {
            System.Collections.ArrayList arrReportPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            reportPeriodCom.Set(arrReportPeriod);
            reportPeriodCom.ComboBox.SelectedIndex = 0;
            int i = 1;
            while (i < reportPeriodCom.ComboBox.Properties.Items.Count)
            {
                if (((ReportPeriod)reportPeriodCom.ComboBox.Properties.Items[i]).DayEnd.Month == p_end_day.Month)
                {
                    reportPeriodCom.ComboBox.SelectedIndex = i;
                    break;
                }
                i += 1;
            }
        }
        /// <summary>
        /// Copies the chosen period's bounds into the shared fields, so later Load checks and
        /// LoadData use the new month. Only GARRERIAException is handled here; other exceptions
        /// propagate.
        /// </summary>
        private void ReportPeriodCom_ValueChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod curReportPeriod = (ReportPeriod)reportPeriodCom.ComboBox.SelectedItem;
                reportOptionTwo = curReportPeriod.DayStart;
                reportPeriodDate = curReportPeriod.DayEnd;
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

		/// <summary>
		/// Builds the organization tree from hr_Eva_Organization using the child and parent key
		/// pair; any failure is shown in a message box instead of being thrown.
		/// </summary>
		public override void BindTreeList()
		{
			try
			{
				treeList.CreateTreeList(DataObject.DataSet.Tables["hr_Eva_Organization"],"Organization_ID","ParentOrganization_ID");
				treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_ID"),false);
				treeList.SetTextColumn(DataObject.GetFieldInfo("ParentOrganization_ID"),false);
				treeList.SetTextColumn(DataObject.GetFieldInfo("OrganizationName"),false);
				treeList.BindData();
			}
			catch (Exception exc)
			{
				GARRERIAMessageBox.ShowErrorMessage(exc.Message);
			}
		}
		
		/// <summary>
		/// Creates the grid columns over the business object's table. These include the IsSelected
		/// check column, which LayoutGrid moves to the front, and lookup combos fed from reference
		/// tables in the same DataSet. Errors show the full exception text, stack trace included.
		/// </summary>
		public override void BindGrid()
		{
			try
			{
				grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
				//check header
				grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("IsSelected"));
				//Text Column
				grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID"),false);
				grid.SetLookupTextColumn(DataObject.GetFieldInfo("Employee_Name"), false);
				grid.SetTextColumn(DataObject.GetFieldInfo("Position_ID"),false);
				grid.SetTextColumn(DataObject.GetFieldInfo("Organization_ID"));
				grid.SetTextColumn(DataObject.GetFieldInfo("Position_Name"),false);
				grid.SetTextColumn(DataObject.GetFieldInfo("OrganizationName"),false);
				grid.SetTextColumn(DataObject.GetFieldInfo("Empl_Plan_Status_ID"),false);
				grid.SetTextColumn(DataObject.GetFieldInfo("Plan_Type_ID"),false);
				//Lookup Column
				grid.SetLookupTextColumn(DataObject.GetFieldInfo("Organization_ID"));
				grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_ID"), DataObject.DataSet.Tables[TablePhysicNames.Hr_Organization], 
										 OrganizationFields.Organization_ID,
										 OrganizationFields.OrganizationName, ComboComType.NameOnly);
				grid.SetComboMultiColumn(DataObject.GetFieldInfo("Type_ID"), DataObject.DataSet.Tables[TablePhysicNames.Hr_Type], 
					TypeFields.Type_ID,
					TypeFields.TypeName, ComboComType.NameOnly);
					
				grid.SetDateColumn(DataObject.GetFieldInfo("Wd_Date"),"", "");
				grid.SetDateTimeColumn(DataObject.GetFieldInfo("Start_Time"),"hh:mm","HH:mm");
				grid.SetDateTimeColumn(DataObject.GetFieldInfo("End_time"),"hh:mm","HH:mm");
				grid.SetTextColumn(DataObject.GetFieldInfo("TotalHours"));
				grid.SetTextColumn(DataObject.GetFieldInfo("Note"),false);
				grid.SetComboMultiColumn(DataObject.GetFieldInfo("Unit_Reason_ID"), DataObject.DataSet.Tables[TablePhysicNames.Hr_Unit_Reason_Type], 
					Hr_Unit_Reason_TypeFields.Unit_Reason_ID,
					Hr_Unit_Reason_TypeFields.Unit_Reason_Name, ComboComType.NameOnly);
                // Unlike the other combos, Reason_ID gets its list from a separate call rather
                // than from a table in DataObject's DataSet.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Reason_ID"), GARRERIA.ShareBusiness.HR.Hr_Unit_Reason_Type.GetHrUnitReasonType_Hours(GARRERIAMain));
				grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Is_Lock"));
				//Text Column
				grid.SetTextColumn(DataObject.GetFieldInfo("LockedUserId"),false);
                grid.SetDateTimeColumn(DataObject.GetFieldInfo("DateLock")); 
				grid.BindData();
			}
			catch(Exception exc)
			{
				GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
			}
		}

		/// <summary>
		/// Prepares the filter panel: it chooses the employee picker's filter, starts in empRad
		/// mode with the period combo disabled, and binds employeeCom to the "Employee" table of
		/// the business object's DataSet.
		/// </summary>
		public void SetControls()
		{
			try
			{
                string filterString = string.Empty;
				if(GARRERIAMain.IsMultiOrganization)
				{
                    filterString = pcur_hr_Plan_Stoppage.mOrganizationFilter;
				}
				else
				{
					// With a single organization, the literal condition 1=2, which is never true,
					// is passed as the picker's filter.
					filterString = "1=2";
				}
				// When this changes the state, it raises empRad_CheckedChanged, which disables
				// empDateCom and enables employeeCom.
				this.empRad.Checked = true;
                this.reportPeriodCom.ComboBox.Enabled = false;
                this.employeeCom.Set(this.GARRERIAMain, pcur_hr_Plan_Stoppage.DataSet, "Employee", ListType.GRID, filterString, true);
			}
			catch(GARRERIAException GARRERIAExc)
			{
				GARRERIAMessageBox.ShowErrorMessage(GARRERIAExc.Message);
			}
		}
		/// <summary>
		/// Left empty, like the overload below; GetFrmDicEditList returns null, so this form
		/// supplies no detail or list editor of its own.
		/// </summary>
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
		}

		public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
		{
		}
	
		public override Type GetFrmDicEditList(string tablename)
		{
			return null;
		}

		/// <summary>
		/// The move of the IsSelected check column to position 0 comes after base.LayoutGrid, so it
		/// is the last position applied.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid();
            grid.ViewGrid.Columns["IsSelected"].VisibleIndex = 0;
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hands the loaded table back only when it holds rows; setting DialogResult then closes a
		/// modally shown dialog with that result.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if(pcur_hr_Plan_Stoppage.DataTable.Rows.Count>0)
			{
                tblEmployee = pcur_hr_Plan_Stoppage.DataTable;  
			}
			DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// In empRad mode the Load button needs a non-empty date inside
		/// reportOptionTwo..reportPeriodDate, both ends included, and loads by that day. In empCom
		/// mode it needs a non-empty employee ID and loads that employee over the whole period.
		/// Both loads take the current state of is_out_late_cb, not the is_out_late field, and if
		/// neither radio is checked nothing happens.
		/// </summary>
		private void btn_Choice_Implement_Click(object sender, EventArgs e)
		{
            if (this.empRad.Checked)
            {
                if (empDateCom.DateTime.EditValue != null)
                {
                    if (empDateCom.DateTime.EditValue.ToString() != string.Empty)
                    {
                        // Any conversion or load error in this branch is caught and dropped
                        // without a message, unlike in the employee branch.
                        try
                        {
                            // Example: with a period running from the 1st to the 30th, a date on
                            // the 31st shows the Date_Wrong_Month message and refocuses the date
                            // editor.
                            if (Convert.ToDateTime(empDateCom.DateTime.EditValue) >= reportOptionTwo && Convert.ToDateTime(empDateCom.DateTime.EditValue) <= reportPeriodDate)
                            {
                                pcur_hr_Plan_Stoppage.Load_Employee_By_Day(this.is_out_late_cb.CheckBox.Checked, Convert.ToDateTime(empDateCom.DateTime.EditValue));
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ERROR_DATE_RANGE", "Date_Wrong_Month"));
                                bool boolTemp = empDateCom.Focus();
                            }
                        }
                        catch (Exception exc) { }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Notication","NotChoosePosition"));
                        bool boolTemp = empDateCom.Focus();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Notication", "NotChoosePosition"));
                    bool boolTemp = empDateCom.Focus();
                }
            }
            else if (this.empCom.Checked)
            {
                if (employeeCom.txtID.EditValue != null)
                {
                    if (employeeCom.txtID.EditValue.ToString() != string.Empty)
                    {
                        try
                        {
                            pcur_hr_Plan_Stoppage.Load_Employee_By_Employee(this.is_out_late_cb.CheckBox.Checked, employeeCom.txtID.EditValue.ToString(), reportOptionTwo, reportPeriodDate);
                        }
                        catch (Exception exc) { GARRERIAMessageBox.ShowErrorMessage(exc.Message); }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Notication", "NotChooseEmployee"));
                        bool boolTemp = employeeCom.Focus();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Notication", "NotChooseEmployee"));
                    bool boolTemp = employeeCom.Focus();
                }
            }
		}

		/// <summary>
		/// Wired to employeeCom's Leave event. After ProcessMa, if the control reports a change,
		/// EndCurrentEdit commits the pending edit of the current row bound to the business
		/// object's table.
		/// </summary>
		private void employeeCom_Validated(object sender, EventArgs e)
		{
            try
            {
                ((NameIDCom)sender).ProcessMa();
                if (((NameIDCom)sender).IsChanged)
                {
                    this.BindingContext[pcur_hr_Plan_Stoppage.DataSet, pcur_hr_Plan_Stoppage.TableName].EndCurrentEdit();
                }    
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
		}
		
		/// <summary>
		/// Runs the same commit step as employeeCom_Validated, but after ProcessLookup when the
		/// picker's lookup is used.
		/// </summary>
		private void employeeCom_Lookup(object sender, EventArgs e)
		{
			           try
			{
				((NameIDCom)sender).ProcessLookup();
                if (((NameIDCom)sender).IsChanged)
                {
                    this.BindingContext[pcur_hr_Plan_Stoppage.DataSet, pcur_hr_Plan_Stoppage.TableName].EndCurrentEdit();
                }    
			}
			catch(GARRERIAException GARRERIAExc)
			{
				GARRERIAMain.ExceptionManager.ProcessException(GARRERIAExc);
			}
			catch(Exception exc)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exc);
			}
		}
		
		private void employeePaint(object sender, PaintEventArgs e)
		{
		}

		private void is_out_late_cb_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Enables one input at a time: with empRad checked only employeeCom is enabled, otherwise
		/// only empDateCom. Only empRad's CheckedChanged is wired here; empCom's goes to the empty
		/// empDateRad_CheckedChanged.
		/// </summary>
		private void empRad_CheckedChanged(object sender, EventArgs e)
		{
            if (empRad.Checked)
            {
                this.empDateCom.Enabled = false;
                this.employeeCom.Enabled = true;
            }
            else
            {
                this.empDateCom.Enabled = true;
                this.employeeCom.Enabled = false;
            }
		}

		private void empDateRad_CheckedChanged(object sender, EventArgs e)
		{
		}

        #endregion
        #region common infomation
        #endregion
        #region Dynamic Methods
        #endregion
        #region Instruction to use COMBO with information detail of a NAME,CODE in REFERENCE TABLE
        /// <summary>
        /// Resolves the dictionary list form type for a reference table name through the shared
        /// helper; GetFrmDicEditDetail does the same for the detail editor through the HRM helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// Releases the designer components before the base form disposes its own resources.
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

        /// <summary>
        /// Builds the designer layout. All filter controls sit in the bottom panel palBottom, and
        /// the events wired here connect the buttons, the employee picker and the radios to the
        /// handlers above. employeeCom's Leave event is routed to employeeCom_Validated.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Plan_Stoppage_List_Employee));
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.empDateCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.is_out_late_cb = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.empCom = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.empRad = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.employeeCom = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btn_Choice_Implement = new GARRERIA.Base.Controls.GARRERIAButton();
            this.reportPeriodCom = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.comboCom = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(784, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new Point(0, 26);
            this.palMain.Size = new Size(784, 440);
            // 
            // split
            // 
            this.split.Size = new Size(784, 4);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palBottom.Controls.Add(this.comboCom);
            this.palBottom.Controls.Add(this.btn_Choice_Implement);
            this.palBottom.Controls.Add(this.reportPeriodCom);
            this.palBottom.Controls.Add(this.btnOK);
            this.palBottom.Controls.Add(this.is_out_late_cb);
            this.palBottom.Controls.Add(this.empRad);
            this.palBottom.Controls.Add(this.employeeCom);
            this.palBottom.Controls.Add(this.empCom);
            this.palBottom.Controls.Add(this.empDateCom);
            this.palBottom.Dock = DockStyle.Bottom;
            this.palBottom.Location = new Point(0, 466);
            this.palBottom.Size = new Size(784, 90);
            // 
            // palRight
            // 
            this.palRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palRight.Location = new Point(584, 0);
            this.palRight.Size = new Size(200, 440);
            // 
            // splitRight
            // 
            this.splitRight.Location = new Point(580, 0);
            this.splitRight.Size = new Size(4, 440);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new Point(690, 58);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // empDateCom
            // 
            this.empDateCom.DisableBackColor = Color.WhiteSmoke;
            this.empDateCom.HelpText = "";
            this.empDateCom.IsChanged = false;
            this.empDateCom.LabelText = "Date";
            this.empDateCom.Location = new Point(10, 32);
            this.empDateCom.Name = "empDateCom";
            this.empDateCom.Size = new Size(230, 20);
            this.empDateCom.TabIndex = 2;
            this.empDateCom.Text = "Date";
            // 
            // is_out_late_cb
            // 
            this.is_out_late_cb.HelpText = "";
            this.is_out_late_cb.LabelLenght = 120;
            this.is_out_late_cb.LabelText = "Out late";
            this.is_out_late_cb.Location = new Point(10, 58);
            this.is_out_late_cb.Name = "is_out_late_cb";
            this.is_out_late_cb.Size = new Size(150, 20);
            this.is_out_late_cb.TabIndex = 5;
            this.is_out_late_cb.Text = "Out late";
            this.is_out_late_cb.Click += new System.EventHandler(this.is_out_late_cb_Click);
            this.is_out_late_cb.Paint += new PaintEventHandler(this.employeePaint);
            // 
            // empCom
            // 
            this.empCom.HelpText = "";
            this.empCom.Location = new Point(250, 6);
            this.empCom.Name = "empCom";
            this.empCom.RightToLeft = RightToLeft.Yes;
            this.empCom.Size = new Size(110, 20);
            this.empCom.TabIndex = 3;
            this.empCom.TabStop = true;
            this.empCom.Text = "By employee";
            this.empCom.TextAlign = ContentAlignment.MiddleRight;
            this.empCom.UseVisualStyleBackColor = true;
            this.empCom.CheckedChanged += new System.EventHandler(this.empDateRad_CheckedChanged);
            // 
            // empRad
            // 
            this.empRad.HelpText = "";
            this.empRad.Location = new Point(10, 6);
            this.empRad.Name = "empRad";
            this.empRad.RightToLeft = RightToLeft.Yes;
            this.empRad.Size = new Size(110, 20);
            this.empRad.TabIndex = 1;
            this.empRad.TabStop = true;
            this.empRad.Text = "By date";
            this.empRad.TextAlign = ContentAlignment.MiddleRight;
            this.empRad.UseVisualStyleBackColor = true;
            this.empRad.CheckedChanged += new System.EventHandler(this.empRad_CheckedChanged);
            // 
            // employeeCom
            // 
            this.employeeCom.DisplayName = "";
            this.employeeCom.HelpText = "";
            this.employeeCom.IsChanged = false;
            this.employeeCom.LabelText = "Employee";
            this.employeeCom.Location = new Point(250, 32);
            this.employeeCom.Name = "employeeCom";
            this.employeeCom.Size = new Size(420, 20);
            this.employeeCom.TabIndex = 4;
            this.employeeCom.Text = "Employee";
            this.employeeCom.TextIDLength = 100;
            this.employeeCom.TextNameLength = 200;
            this.employeeCom.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.employeeCom_Lookup);
            this.employeeCom.Leave += new System.EventHandler(this.employeeCom_Validated);
            // 
            // btn_Choice_Implement
            // 
            this.btn_Choice_Implement.HelpText = "";
            this.btn_Choice_Implement.Image = ((Image)(resources.GetObject("btn_Choice_Implement.Image")));
            this.btn_Choice_Implement.Location = new Point(690, 29);
            this.btn_Choice_Implement.Name = "btn_Choice_Implement";
            this.btn_Choice_Implement.Size = new Size(85, 25);
            this.btn_Choice_Implement.TabIndex = 6;
            this.btn_Choice_Implement.Text = "Load";
            this.btn_Choice_Implement.Click += new System.EventHandler(this.btn_Choice_Implement_Click);
            // 
            // reportPeriodCom
            // 
            this.reportPeriodCom.BackColor = Color.Transparent;
            this.reportPeriodCom.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.reportPeriodCom.HelpText = "";
            this.reportPeriodCom.LabelText = "Report period";
            this.reportPeriodCom.Location = new Point(450, 6);
            this.reportPeriodCom.Name = "reportPeriodCom";
            this.reportPeriodCom.Size = new Size(220, 20);
            this.reportPeriodCom.TabIndex = 0;
            this.reportPeriodCom.Text = "Report period";
            // 
            // comboCom
            // 
            this.comboCom.DisableBackColor = Color.WhiteSmoke;
            this.comboCom.HelpText = "";
            this.comboCom.IsChanged = false;
            this.comboCom.LabelText = "Type";
            this.comboCom.Location = new Point(250, 58);
            this.comboCom.Name = "comboCom";
            this.comboCom.Size = new Size(420, 20);
            this.comboCom.TabIndex = 8;
            this.comboCom.Text = "Type";
            // 
            // FrmHr_Plan_Stoppage_List_Employee
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 556);
            this.Name = "FrmHr_Plan_Stoppage_List_Employee";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Employee list";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
