/*
 * Lists, for one date range, the rows held by a Pr_Production_Step_Emp_SA business object in a
 * grid: employee, department, shift, dates and many hour columns. The two date editors are the
 * shared state: the month combo sets them, and the load, refresh and create paths copy them into
 * the business object's FromDate/ToDate before calling it. The Create EmpSA button runs the
 * object's CreateNewProductionStepEmpSA_SP for that range and then reloads. The first LoadData
 * call only creates the business object; data is loaded on a later call, once the object exists.
 */
using System;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness;
using DevExpress.XtraGrid;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.Utils;
using GARRERIA.Base;

namespace GARRERIA.HRMUI.PR_ITEM
{
	///<summary>
	/// Productions Step Emp And Subcontractor EditList
	///</summary>
	public	class	FrmPr_Production_Step_Emp_SA_EditList :GARRERIA.Base.Forms.FrmDataEditList
	{
		#region Fields

		/// <summary>
		/// Typed alias of DataObject, assigned only in LoadData's creation branch; the event
		/// handlers use it and would fail on null if they ran before that branch.
		/// </summary>
		private GARRERIA.HRMBusiness.PR_ITEM.Pr_Production_Step_Emp_SA  _dataObj;

		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAButton btnCreateEmpSA;
		private GARRERIA.Base.Controls.GARRERIADateCom dateEndDate;
		private GARRERIA.Base.Controls.GARRERIADateCom dateBeginDate;
		private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom cboMonth;

		#endregion Fields

		#region Constructors

        /// <summary>
        /// Builds the controls only; no grid, combo or data is set up on this path.
        /// </summary>
        public FrmPr_Production_Step_Emp_SA_EditList()
			: base()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The month combo must be filled before LoadData, because LoadData reads its dates from
        /// the editors that InitCboMonth fills; LoadLayout comes last so it can lock columns of a
        /// grid that already exists.
        /// </summary>
        public FrmPr_Production_Step_Emp_SA_EditList(GARRERIAMain ftsmain, DateTime dateStart, DateTime dateEnd)
            : base(ftsmain)
		{
			InitializeComponent();
            ShowTextFooter = false;

            #region ==== Grid =====
            ConfigGrid();
            #endregion === Grid =====

            InitCboMonth(dateStart, dateEnd);

            SetControls();
            LoadData();

            LoadLayout();
		}

		#endregion Constructors

		#region Methods

		#region Override

		/// <summary>
		/// When DataObject is null, this creates the business object, keeps a typed reference in
		/// _dataObj and returns without loading any rows.
		/// </summary>
		public override void LoadData()
		{
			#region Check DataObject
            if (this.DataObject == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Production_Step_Emp_SA(this.GARRERIAMain, false);
                _dataObj = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Production_Step_Emp_SA)DataObject;
                return;
            }
			#endregion Check DataObject

            #region === ParaSQL ===
            // The SQL parameter table is built only once, while FormName is still empty; after
            // that only FromDate/ToDate are refreshed here, and cboMonth_ComboChange updates the
            // parameters.
            if (_dataObj.FormName.Equals(String.Empty))
            {
                _dataObj.FormName = this.Name;

                _dataObj.ParaSQL = new Hashtable();
                // Dates are passed as text in the form "yyyy-MM-dd HH:mm:ss"; for example, 1 March
                // at midnight of some year Y becomes "Y-03-01 00:00:00".
                _dataObj.ParaSQL.Add("@FromDate", (Convert.ToDateTime(dateBeginDate.DateTime.EditValue)).ToString("yyyy-MM-dd HH:mm:ss"));
                _dataObj.ParaSQL.Add("@ToDate", (Convert.ToDateTime(dateEndDate.DateTime.EditValue)).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            #endregion === ParaSQL ===

            _dataObj.FromDate = Convert.ToDateTime(dateBeginDate.DateTime.EditValue);
            _dataObj.ToDate = Convert.ToDateTime(dateEndDate.DateTime.EditValue);
			DataObject.LoadData();
		}

		public override void BindGrid()
		{
			#region Grid

			// The grid is rebuilt from the business object's DataSet and table, and each column is
			// then typed by its field info.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			//Thêm công nhân gia công ngoài
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DepartmentID"), false, false);
            // The GroupShiftID lookup reads the Hrm_Gp_Shift_Ind table from the same DataSet and
            // uses GroupShiftID as both value and display, so that table must be loaded with the
            // main data.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("GroupShiftID"), DataObject.DataSet.Tables["Hrm_Gp_Shift_Ind"],
				"GroupShiftID", "GroupShiftID", ComboComType.NameOnly, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("FromDate"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("ToDate"), "", "");
            // The Quantity and hour columns are number columns, each configured with the argument
            // 0.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Quantity"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("ManHours"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_KHCN"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_KHXQC"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_KHKCS"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_QAM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_IQCM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_IPQCM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_OQCM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_FQCM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_PCM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_WH_TBPRODM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_IEM"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_MMB_KT2BP"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_TORM_KT2BP"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_QHSE"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hours_ENVC_MT"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATED_BY"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("UPDATED_BY"), false, false);
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsActive"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Notes"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("CREATED_DATE"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("UPDATED_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("WareHouseLocationTo_SA"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("WareHouseLocationFrom_SA"), false, false);
			#endregion Grid

			//Bind Grid
			grid.BindData();
		}

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base restores the saved layout first; the edit locks below are applied
            // afterwards so the restored layout cannot turn them back on.
            base.LoadLayout(ftsmain);
            // These identity, date, location and note columns are read-only, while Quantity, the
            // hour columns and IsActive stay editable.
            this.grid.ViewGrid.Columns["EmployeeID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["EmployeeName"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DepartmentID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["GroupShiftID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["FromDate"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ToDate"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["CREATED_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["UPDATED_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["WareHouseLocationTo_SA"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["WareHouseLocationFrom_SA"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Notes"].OptionsColumn.AllowEdit = false;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // List forms for lookup tables come from the shared UI resolver, while the edit-list
            // and edit-detail forms below come from the HRM resolver.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

		public override void SetControls()
		{
			// Both editors are disabled in the designer, so these masks only affect display, and
			// the month combo is the only way the user can change the range.
			dateBeginDate.DateTime.Properties.EditMask = "dd/MM/yyyy";
            this.dateEndDate.DateTime.Properties.EditMask = "dd/MM/yyyy";

            // The New command is disabled and hidden; new rows come only from the Create EmpSA
            // button.
            this.ToolBar.NewEnable = false;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		#endregion Override
		
		#region Event

        private void btnCreateEmpSA_Click(object sender, EventArgs e)
        {
            try
            {
                // Before calling the procedure, the handler copies the current editor dates into
                // the business object so the procedure uses the displayed range.
                this.GARRERIAMain.WaitDialogShow("", "", "Carefully check the data, make sure the data is correct. Please wait...");

                _dataObj.FromDate = Convert.ToDateTime(dateBeginDate.DateTime.EditValue);
                _dataObj.ToDate = Convert.ToDateTime(dateEndDate.DateTime.EditValue);

                string msg;
                _dataObj.CreateNewProductionStepEmpSA_SP(out msg);
                // An empty msg means success: a toolbar message is shown and the data is reloaded.
                // Any text is treated as an error to show the user.
                if (String.IsNullOrEmpty(msg))
                {
                    ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("M20300076"));
                    _dataObj.LoadData();
                }
                else
                {
                    // The wait dialog is hidden before the message box so the error is not shown
                    // behind it; the finally block hides it again in every case.
                    this.GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowErrorMessage(msg);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                this.GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Fills the combo with monthly report periods and selects the first one whose DayStart is
        /// on or before beginDate and whose DayEnd is on or after endDate. For example, a range
        /// from the 5th to the 20th of a month selects that month's period. If no period covers the
        /// range, the combo selection is not changed.
        /// </summary>
        private void InitCboMonth(DateTime beginDate, DateTime endDate)
        {
            ArrayList al = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cboMonth.Set(al);

            for (int i = 0; i < cboMonth.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod currentRP = (ReportPeriod)cboMonth.ComboBox.Properties.Items[i];
                if (currentRP.DayStart <= beginDate)
                {
                    if (currentRP.DayEnd >= endDate)
                    {
                        cboMonth.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            // The editors always receive the constructor's dates, even when the selected period is
            // wider than the range.
            dateBeginDate.DateTime.EditValue = beginDate;
            this.dateEndDate.DateTime.EditValue = endDate;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.WaitDialogShow("", "", "Refresh. Please wait...");
                // Refresh updates FromDate/ToDate but not ParaSQL; the two stay in step only
                // because the editors can change only through the combo handler, which updates
                // both.
                _dataObj.FromDate = Convert.ToDateTime(dateBeginDate.DateTime.EditValue);
                _dataObj.ToDate = Convert.ToDateTime(dateEndDate.DateTime.EditValue);
                DataObject.LoadData();
                this.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                this.GARRERIAMain.WaitDialogHide();
            }
        }

        private void cboMonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                this.GARRERIAMain.WaitDialogShow("", "", "Get. Please wait...");
                // The selected period's start and end replace the editor dates, and from there
                // they reach both FromDate/ToDate and, when present, the SQL parameters.
                ReportPeriod rp = ((ReportPeriod)cboMonth.ComboBox.SelectedItem);

                this.dateBeginDate.DateTime.EditValue = rp.DayStart;
                this.dateEndDate.DateTime.EditValue = rp.DayEnd;

                _dataObj.FromDate = Convert.ToDateTime(dateBeginDate.DateTime.EditValue);
                _dataObj.ToDate = Convert.ToDateTime(dateEndDate.DateTime.EditValue);

                // ParaSQL is null until LoadData has passed its first-load branch, so the
                // parameters are only overwritten once they exist.
                if (_dataObj.ParaSQL != null)
                {
                    _dataObj.ParaSQL["@FromDate"] = (Convert.ToDateTime(dateBeginDate.DateTime.EditValue)).ToString("yyyy-MM-dd HH:mm:ss");
                    _dataObj.ParaSQL["@ToDate"] = (Convert.ToDateTime(dateEndDate.DateTime.EditValue)).ToString("yyyy-MM-dd HH:mm:ss");
                }

                DataObject.LoadData();
                this.GARRERIAMain.WaitDialogHide();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                this.GARRERIAMain.WaitDialogHide();
            }
        }

		#endregion Event

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only for an explicit Dispose, not during
			// finalization, and the base form then releases its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Production_Step_Emp_SA_EditList));
            this.btnCreateEmpSA = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateBeginDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 112);
            this.groupGrid.Size = new System.Drawing.Size(1037, 535);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 647);
            this.groupBox.Size = new System.Drawing.Size(1037, 80);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1037, 8);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cboMonth);
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.dateEndDate);
            this.groupTop.Controls.Add(this.dateBeginDate);
            this.groupTop.Controls.Add(this.btnCreateEmpSA);
            this.groupTop.Size = new System.Drawing.Size(1037, 112);
            // 
            // btnCreateEmpSA
            // 
            this.btnCreateEmpSA.Appearance.Options.UseTextOptions = true;
            this.btnCreateEmpSA.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCreateEmpSA.HelpText = "";
            this.btnCreateEmpSA.Image = global::GARRERIA.HRMUI.Properties.Resources.checklist;
            this.btnCreateEmpSA.Location = new System.Drawing.Point(285, 69);
            this.btnCreateEmpSA.Name = "btnCreateEmpSA";
            this.btnCreateEmpSA.Size = new System.Drawing.Size(167, 29);
            this.btnCreateEmpSA.TabIndex = 20;
            this.btnCreateEmpSA.Text = "Create EmpSA";
            this.btnCreateEmpSA.Click += new System.EventHandler(this.btnCreateEmpSA_Click);
            // 
            // dateEndDate
            // 
            this.dateEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEndDate.Enabled = false;
            this.dateEndDate.HelpText = "";
            this.dateEndDate.IsChanged = false;
            this.dateEndDate.LabelText = "End Date";
            this.dateEndDate.Location = new System.Drawing.Point(285, 44);
            this.dateEndDate.Name = "dateEndDate";
            this.dateEndDate.Size = new System.Drawing.Size(166, 21);
            this.dateEndDate.TabIndex = 19;
            this.dateEndDate.Text = "End Date";
            // 
            // dateBeginDate
            // 
            this.dateBeginDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateBeginDate.Enabled = false;
            this.dateBeginDate.HelpText = "";
            this.dateBeginDate.IsChanged = false;
            this.dateBeginDate.LabelText = "Begin Date";
            this.dateBeginDate.Location = new System.Drawing.Point(285, 19);
            this.dateBeginDate.Name = "dateBeginDate";
            this.dateBeginDate.Size = new System.Drawing.Size(166, 21);
            this.dateBeginDate.TabIndex = 18;
            this.dateBeginDate.Text = "Begin Date";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Options.UseTextOptions = true;
            this.btnRefresh.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = global::GARRERIA.HRMUI.Properties.Resources.actions_refresh_sml;
            this.btnRefresh.Location = new System.Drawing.Point(458, 69);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(94, 29);
            this.btnRefresh.TabIndex = 21;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboMonth
            // 
            this.cboMonth.HelpText = "";
            this.cboMonth.LabelText = "Month";
            this.cboMonth.Location = new System.Drawing.Point(285, 1);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(167, 21);
            this.cboMonth.TabIndex = 22;
            this.cboMonth.Text = "Month";
            this.cboMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboMonth_ComboChange);
            // 
            // FrmPr_Production_Step_Emp_SA_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1038, 744);
            this.Name = "FrmPr_Production_Step_Emp_SA_EditList";
            this.Text = "FrmPr_Production_Step_Emp_SA_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		#endregion Methods
	}
}
