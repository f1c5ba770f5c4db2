/*
 * Lists rotation asset records in a grid. LoadData reads every record, joined to its lookup name,
 * into a fresh DataSet and adds localized lookup, department, employee and department type tables
 * that back the grid's combo columns. Filter reloads the records by status and effective date
 * range. It runs on activation, from the view button, when the status changes, and after a detail
 * dialog closes. The _register flag, taken from tran_id, shows or hides the filter bar, chooses
 * which report periods load and sets the last argument passed to the detail form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI;

namespace GARRERIA.HRMUI.ASM
{
	/// <summary>
	/// Summary description for FrmHr_Rotation_Assets_Listing.
	/// </summary>
	public class FrmHr_Rotation_Assets_Listing : FrmBase2Listing
	{
		#region private variables

		/// <summary>
		/// True when the first three characters of tran_id, read as a number, differ from
		/// constAppVersion.ReviewedYearOld; stays false when tran_id is empty.
		/// </summary>
		private bool _register = false;
		/// <summary>
		/// Set by LoadTransaction to the row whose code matches the opened key; stays null if no
		/// row matches.
		/// </summary>
		private DataRow _currentData = null;
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom sccReportPeriod;
		private GARRERIA.Base.Controls.GARRERIADateCom dtimeTo;
		private GARRERIA.Base.Controls.GARRERIADateCom dtimeFromdate;
		private GARRERIA.Base.Controls.GARRERIAButton btnView;
		private GARRERIA.Base.Controls.GARRERIAComboCom cboRotationAssetStatus;

		#endregion private variables

		public FrmHr_Rotation_Assets_Listing()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FrmHr_Rotation_Assets_Listing(GARRERIAMain ftsmain, Hr_Rotation_Assets_Manager hr_rotation_assets_manager,
			string tran_class, string tran_id, bool Dialog)
			: base(
				ftsmain, hr_rotation_assets_manager, tran_class, tran_id, Dialog)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// TableName is set first because the Name rewrite, LoadData, LoadFields and every
			// query below read it.
			this.TableName = "Hr_Rotation_Assets";

			//For master form use
			if (!string.IsNullOrEmpty(tran_id) && tran_id != string.Empty)
			{
				// Example: "FrmHr_Rotation_Assets_Listing" upper-cases to
				// "FRMHR_ROTATION_ASSETS_LISTING", and with tran_id "101X" becomes
				// "FRM101X_LISTING".
				this.Name = this.Name.ToUpper().Replace(this.TableName.ToUpper(), tran_id);
				// Substring throws when tran_id has fewer than three characters, and int.Parse
				// throws when those characters are not digits.
				_register = int.Parse(tran_id.Substring(0, 3)) != constAppVersion.ReviewedYearOld;
			}

			// LoadData must run before BindGrid, because the combo columns read the tables it adds
			// to DataSet. LoadControls runs last and fills the filter controls and date range.
			LoadData();
			LoadFields();
			BindGrid();
			ConfigGrid();
			LoadLayout();

			LoadControls();
		}

		#region Load

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// New is hidden with no tran id or in list mode. Otherwise New and Edit are both
			// forced visible.
			if (string.IsNullOrEmpty(Tran_Id) || Mode == FindMode.LIST)
			{
				toolbar.NewVisible = BarItemVisibility.Never;
			}
			else
			{
				toolbar.NewVisible = BarItemVisibility.Always;
				toolbar.EditVisible = BarItemVisibility.Always;
			}

			// The filter bar is shown only in register mode.
			groupControl.Visible = _register == true;

		}

		public override void LoadFields()
		{
			//Config field infomation for the manager class
			FieldCollection = new List<FieldInfo>();
			// This list is what GetFieldInfo reads in BindGrid. Status_Comment, Damage,
			// Damage_Comment and Movement_Dept are registered here but get no column of their own
			// below.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.AnsiString, _isUpper));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, _isUnicode));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lookup", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Lookup_Name", DbType.String, _isUpper));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Effective_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rotation_Asset_Status", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Date", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Specification", DbType.String, _isUnicode));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Comment", DbType.String, _isUnicode));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Damage", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Damage_Comment", DbType.String, _isUnicode));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Movement_Dept", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Movement_Dept_Type", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Movement_Dept_Name", DbType.String, _isUpper));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Entry_By", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Entry_Date", DbType.DateTime, false));
		}

		public override void BindGrid()
		{
			// The grid is built over the DataTable that LoadData assigned; Filter later refills
			// that same table by name.
			grid.CreateGrid(DataSet, DataTable, TableName);

			grid.SetTextColumn(GetFieldInfo("Code"), true, false);
			grid.SetTextColumn(GetFieldInfo("Description"), false, false);
			grid.SetTextColumn(GetFieldInfo("Lookup"), false, false);
			grid.SetDateColumn(GetFieldInfo("Effective_Date"));
			// Lookup_Name is matched against M_Dic_Lookup with LOOKUP_VALUE as both key and shown
			// value.
			grid.SetComboMultiColumn(GetFieldInfo("Lookup_Name"), DataSet.Tables["M_Dic_Lookup"], M_Dic_Lookup.LOOKUP_VALUE,
				M_Dic_Lookup.LOOKUP_VALUE, ComboComType.NameOnly, false);
			// Uses the same status list that LoadControls puts in the filter combo.
			grid.SetComboMultiColumn(GetFieldInfo("Rotation_Asset_Status"), Hr_Rotation_Asset_Status.GetRotationAssetStatus(GARRERIAMain));
			grid.SetDateColumn(GetFieldInfo("Status_Date"));
			grid.SetComboMultiColumn(GetFieldInfo("Movement_Dept"), DataSet.Tables["Hr_Department"], Hr_Department.DEPARTMENT_CODE, Hr_Department.DEPARTMENT_NAME,
				ComboComType.NameOnly, false);
			grid.SetComboMultiColumn(GetFieldInfo("Movement_Dept_Type"), DataSet.Tables["Hr_Department_Type"], Hr_Department_Type.DEPT_TYPE_CODE, Hr_Department_Type.DEPT_TYPE_NAME,
				ComboComType.NameOnly, false);
			grid.SetTextColumn(GetFieldInfo("Movement_Dept_Name"), false, false);
			// Entry_By is matched against Pay_Employee with EMP_CODE as both key and shown value.
			grid.SetComboMultiColumn(GetFieldInfo("Entry_By"), DataSet.Tables["Pay_Employee"], Pay_Employee.EMP_CODE, Pay_Employee.EMP_CODE, ComboComType.NameOnly, false);
			grid.SetTextColumn(GetFieldInfo("Specification"), false, false);
			grid.SetDateColumn(GetFieldInfo("Entry_Date"));

			grid.BindData();
			grid.ViewGrid.UpdateSummary();
		}

		public override void Filter()
		{
			// The old rows are cleared first, so the fill below does not keep the previous
			// result's rows.
			DataTable.Clear();
			// An empty status selects the second query, which filters by date only.
			string code = cboRotationAssetStatus.ComboBox.EditValue.ToString().Trim();

			if (!string.IsNullOrEmpty(code))
			{
				// Both branches build the same select and join and differ only in the status
				// condition. All values go in as parameters, and BETWEEN includes both end dates.
				string[] dollars ={
					" Select ra.*, ln.lookup_name from ", TableName,
					" (nolock) ra left join m_dic_lookup (nolock) ln on ln.lookup_value = ra.lookup Where ra.Rotation_Asset_Status = ", GARRERIAMain.BuildParameterName("Rotation_Asset_Status"),
					" and ra.Effective_Date between ", GARRERIAMain.BuildParameterName("FromDate"), " and ", GARRERIAMain.BuildParameterName("ToDate")
				};

				SqlQuery = string.Concat(dollars);
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
				// The status text is sent with DbType.Int16, so the provider converts it to a
				// number.
				GARRERIAMain.DbMain.AddInParameter(cmd, "Rotation_Asset_Status", DbType.Int16, code);
				GARRERIAMain.DbMain.AddInParameter(cmd, "FromDate", DbType.DateTime, dtimeFromdate.DateTime.EditValue);
				GARRERIAMain.DbMain.AddInParameter(cmd, "ToDate", DbType.DateTime, dtimeTo.DateTime.EditValue);
				GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

				// Reassigned so DataTable refers to the table LoadDataSet filled under TableName.
				DataTable = DataSet.Tables[TableName];
			}
			else
			{
				string[] dollars ={
					" Select ra.*, ln.lookup_name from ", TableName,
					" (nolock) ra left join m_dic_lookup (nolock) ln on ln.lookup_value = ra.lookup Where ra.Effective_Date between ", GARRERIAMain.BuildParameterName("FromDate"), " and ", GARRERIAMain.BuildParameterName("ToDate")
				};

				SqlQuery = string.Concat(dollars);
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
				GARRERIAMain.DbMain.AddInParameter(cmd, "FromDate", DbType.DateTime, dtimeFromdate.DateTime.EditValue);
				GARRERIAMain.DbMain.AddInParameter(cmd, "ToDate", DbType.DateTime, dtimeTo.DateTime.EditValue);
				GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

				DataTable = DataSet.Tables[TableName];
			}

			grid.ViewGrid.UpdateSummary();
		}

		public override void LoadData()
		{
			// A new DataSet replaces any earlier one and all its tables.
			DataSet = new DataSet();

            // No status or date condition here, so every record loads until Filter narrows them.
            SqlQuery = " Select ra.*, ln.lookup_name from " + TableName + " (nolock) ra left join m_dic_lookup (nolock) ln on ln.lookup_value = ra.lookup ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);

			DataTable = DataSet.Tables[TableName];

			// Each localized table is added to DataSet under its own table name, which is how
			// BindGrid finds it.
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, M_Dic_Lookup.TABLENAME, M_Dic_Lookup.LOOKUP_VALUE, M_Dic_Lookup.COMPULSORY_FIELD_1);

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Department.TABLENAME, Hr_Department.DEPARTMENT_CODE, Hr_Department.DEPARTMENT_NAME);

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pay_Employee.TABLE_NAME, Pay_Employee.EMP_CODE, Pay_Employee.EMP_NAME);

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Department_Type.TABLENAME, Hr_Department_Type.DEPT_TYPE_CODE, Hr_Department_Type.DEPT_TYPE_NAME);
		}

		#endregion 

		#region Load Control

		private void LoadControls()
		{
			cboRotationAssetStatus.Set(Hr_Rotation_Asset_Status.GetRotationAssetStatus(GARRERIAMain));

			// The periods offered depend on _register, and the first one is selected.
			ArrayList sources = ReportPeriod.LoadReportPeriod(GARRERIAMain, _register);
			sccReportPeriod.Set(sources);
			sccReportPeriod.ComboBox.SelectedIndex = 0;

			//Date range
			if (bool.Parse(GARRERIAMain.SystemVars.GetSystemVar(SysParValCollection.DEFAULT_YEAR).ToString()))
			{
				dtimeFromdate.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
				dtimeTo.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
			}
			else
			{
				dtimeFromdate.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
				dtimeTo.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
			}
		}

		#endregion

		#region Event Handlers

		public override void LoadTransaction(string tranid, object key)
		{
			// A linear scan comparing string forms of the key and each row's code; the first match
			// wins.
			foreach (DataRow dr in DataSet.Tables[TableName].Rows)
			{
				if (key.ToString() == dr[Hr_Rotation_Assets.ROTATION_ASSET_CODE].ToString())
				{
					_currentData = dr;
					break;
				}
			}

			FrmHr_Rotation_Assets detailform;
			// The key must be a boxed int or the cast throws. The last argument is false in
			// register mode and true otherwise.
			if (_register)
				detailform = new FrmHr_Rotation_Assets(this.GARRERIAMain, "Hr_Rotation_Assets", (int)key, false) { MdiParent = null };
			else
				detailform = new FrmHr_Rotation_Assets(this.GARRERIAMain, "Hr_Rotation_Assets", (int)key, true) { MdiParent = null };
			// ShowDialog blocks until the detail form closes, and Filter then reloads so edits
			// show in the grid.
			detailform.UpdateInfo();
			detailform.ShowDialog();

			Filter();
		}

		public override void NewTransaction()
		{
			// Matches LoadLayout, which hides New when Tran_Id is empty.
			if (!string.IsNullOrEmpty(Tran_Id))
			{
				FrmHr_Rotation_Assets detailform = new FrmHr_Rotation_Assets
					(this.GARRERIAMain, "Hr_Rotation_Assets", "Hr_Rotation_Assets") { MdiParent = null };

				detailform.NewRecord();
				detailform.ShowDialog();
				Filter();
			}
		}

		public override void DeleteTransaction(string tranid, object key)
		{
			// Nothing is deleted unless the user confirms.
			if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("C3E001")) == DialogResult.Yes)
			{
				Hr_Rotation_Assets_Manager advamanager = new Hr_Rotation_Assets_Manager(GARRERIAMain, tranid);
				// The delete happens only if the key loads at least one row. The manager is
				// disposed in both cases.
				advamanager.LoadRecordWithPrkey((int)key);
				if (advamanager.ObjectList["Hr_Rotation_Assets"].DataTable.Rows.Count > 0)
				{
					advamanager.DeleteData();
					Filter();
				}
				advamanager.Dispose();
				advamanager = null;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Filter();
		}

		/// <summary>
		/// Both GARRERIA and general exceptions from RefreshList go to the exception manager
		/// instead of escaping the handler.
		/// </summary>
		private void detailForm_RefreshList(object sender, RefreshListEventArgs e)
		{
			try
			{
				RefreshList(e);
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
		/// Reloads with the current filter values each time the form is activated.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			Filter();
		}

		#region override events

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		#endregion override events

        /// <summary>
        /// Copies the chosen period's start and end into the date pickers. It does not call Filter,
        /// so the grid changes only on the next reload.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (sccReportPeriod != null)
                {
                    if (sccReportPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod report = (ReportPeriod)sccReportPeriod.ComboBox.SelectedItem;
                        dtimeFromdate.DateTime.EditValue = report.DayStart;
                        dtimeTo.DateTime.EditValue = report.DayEnd;
                    }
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

        private void ccmbRotationAssetStatus_ComboChange(object sender, System.EventArgs e)
		{
			Filter();
		}

		/// <summary>
		/// Runs only when a grid row is focused. It then reloads every record whose entry_date
		/// falls in the picker range and saves each through its own manager. Any exception shows
		/// one generic error and stops the loop, and records already saved stay saved.
		/// </summary>
		private void btnReport_Click(object sender, EventArgs e)
		{
			try
			{
				if (grid.ViewGrid.FocusedRowHandle >= 0)
				{
					DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
					string code = row[Hr_Rotation_Assets.ROTATION_ASSET_CODE].ToString();
					object key = row[PrKeyTranField];

					// The parameters are copied into smalldatetime variables, which hold values to
					// the minute, before the BETWEEN comparison.
					string strSQL = string.Concat("Declare @datefrom smalldatetime = ", GARRERIAMain.BuildParameterName(Hr_Rotation_Assets.DATE_ENTRY_FROM), " ",
																		"Declare @dateto smalldatetime = ", GARRERIAMain.BuildParameterName(Hr_Rotation_Assets.DATE_ENTRY_TO), " ",
																		"Select * from ", Hr_Rotation_Assets.TABLENAME, "(nolock) ",
																		"Where entry_date BETWEEN @datefrom AND @dateto");

					DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
					GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Rotation_Assets.DATE_ENTRY_FROM, DbType.DateTime, dtimeFromdate.DateTime.EditValue);
					GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Rotation_Assets.DATE_ENTRY_TO, DbType.DateTime, dtimeTo.DateTime.EditValue);
					DataTable dtable = GARRERIAMain.DbMain.LoadDataTable(cmd, Hr_Rotation_Assets.TABLENAME);

					foreach (DataRow dr in dtable.Rows)
					{
						// Rows in the freshly loaded table are checked for Deleted state before
						// use.
						if (dr.RowState != DataRowState.Deleted)
						{
							code = dr[Hr_Rotation_Assets.ROTATION_ASSET_CODE].ToString();
							key = dr[Hr_Rotation_Assets.ROTATION_ASSET_ID];
							// A separate manager per record, keyed by that record's code, loads
							// and saves only that record.
							Hr_Rotation_Assets_Manager advamanager = new Hr_Rotation_Assets_Manager(GARRERIAMain, code);
							advamanager.LoadRecordWithPrkey((int)key);
							advamanager.UpdateData();
						}
					}

					// The success message appears only after every record in the range has been
					// saved.
					GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("S0001"));
				}
			}
			catch
			{
				GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("E0101"));
			}
		}

		#endregion event handlers

		/// <summary>
		/// Disposes the designer container and then lets the base form release its own resources.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Rotation_Assets_Listing));
            this.sccReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dtimeFromdate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtimeTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboRotationAssetStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.cboRotationAssetStatus);
            this.groupControl.Controls.Add(this.dtimeTo);
            this.groupControl.Controls.Add(this.dtimeFromdate);
            this.groupControl.Controls.Add(this.btnView);
            this.groupControl.Controls.Add(this.sccReportPeriod);
            this.groupControl.Size = new System.Drawing.Size(1260, 26);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1259, 14);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(1259, 499);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1259, 585);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(0, 30);
            this.palFill.Size = new System.Drawing.Size(1259, 566);
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(1266, 86);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Size = new System.Drawing.Size(1266, 600);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(6, 600);
            // 
            // sccReportPeriod
            // 
            this.sccReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.sccReportPeriod.HelpText = "";
            this.sccReportPeriod.LabelLength = 70;
            this.sccReportPeriod.LabelText = "Kỳ báo cáo";
            this.sccReportPeriod.Location = new System.Drawing.Point(590, 4);
            this.sccReportPeriod.Name = "sccReportPeriod";
            this.sccReportPeriod.Size = new System.Drawing.Size(180, 26);
            this.sccReportPeriod.TabIndex = 99;
            this.sccReportPeriod.Text = "Kỳ báo cáo";
            this.sccReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // dtimeFromdate
            // 
            this.dtimeFromdate.BackColor = System.Drawing.Color.Transparent;
            this.dtimeFromdate.HelpText = "";
            this.dtimeFromdate.IsChanged = false;
            this.dtimeFromdate.LabelLength = 35;
            this.dtimeFromdate.LabelText = "Từ ngày";
            this.dtimeFromdate.Location = new System.Drawing.Point(313, 4);
            this.dtimeFromdate.Name = "dtimeFromdate";
            this.dtimeFromdate.Size = new System.Drawing.Size(165, 26);
            this.dtimeFromdate.TabIndex = 100;
            this.dtimeFromdate.Text = "Từ ngày";
            // 
            // dtimeTo
            // 
            this.dtimeTo.BackColor = System.Drawing.Color.Transparent;
            this.dtimeTo.HelpText = "";
            this.dtimeTo.IsChanged = false;
            this.dtimeTo.LabelLength = 50;
            this.dtimeTo.LabelText = "Đến ngày";
            this.dtimeTo.Location = new System.Drawing.Point(480, 4);
            this.dtimeTo.Name = "dtimeTo";
            this.dtimeTo.Size = new System.Drawing.Size(178, 26);
            this.dtimeTo.TabIndex = 101;
            this.dtimeTo.Text = "Đến ngày";
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(864, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(89, 26);
            this.btnView.TabIndex = 104;
            this.btnView.Text = "Xem";
            this.btnView.Click += new System.EventHandler(this.button1_Click);
            // 
            // cboRotationAssetStatus
            // 
            this.cboRotationAssetStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboRotationAssetStatus.HelpText = "";
            this.cboRotationAssetStatus.IsChanged = false;
            this.cboRotationAssetStatus.LabelLength = 130;
            this.cboRotationAssetStatus.LabelText = "Tình trạng thiết bị luân chuyển";
            this.cboRotationAssetStatus.Location = new System.Drawing.Point(8, 4);
            this.cboRotationAssetStatus.Name = "cboRotationAssetStatus";
            this.cboRotationAssetStatus.Size = new System.Drawing.Size(302, 26);
            this.cboRotationAssetStatus.TabIndex = 114;
            this.cboRotationAssetStatus.Text = "Tình trạng thiết bị luân chuyển";
            this.cboRotationAssetStatus.ComboChange += new System.EventHandler(this.ccmbRotationAssetStatus_ComboChange);
            // 
            // FrmHr_Rotation_Assets_Listing
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1291, 610);
            this.Name = "FrmHr_Rotation_Assets_Listing";
            this.Text = "FrmHr_Rotation_Assets_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
