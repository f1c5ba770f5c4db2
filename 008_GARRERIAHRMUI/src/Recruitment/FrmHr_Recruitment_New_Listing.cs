/*
 * Lists one organization's recruitment-request records in a grid, and narrows them to a
 * creation-date range set through a period combo or two date pickers. The full constructor loads
 * the organization's rows and lookup tables into a shared DataSet, builds the field list, binds
 * the grid, and then sets the range to the current server month. Filter reruns the query for the
 * picker range and replaces the rows of the grid's table. Opening and creating records use a modal
 * editor whose RefreshList event reruns Filter; deleting uses a new manager and then calls Filter
 * itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmHr_Recruitment_New_Listing : GARRERIA.Base.Forms.FrmBase2Listing
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Filter takes its date range from these two pickers and not from the period combo.
		/// </summary>
		private GARRERIADateCom cboDateEnd;
		private GARRERIADateCom cboDateStart;
		private GARRERIASingleComboCom cboPeriod;
		private GARRERIA.Base.Controls.GARRERIAButton groupButton;
		private string _Hr_Sampling_Factory_ID = string.Empty;

		/// <summary>
		/// Only builds the controls: unlike the other constructor, it loads no data, binds no grid
		/// and sets no period.
		/// </summary>
		public FrmHr_Recruitment_New_Listing(GARRERIAMain ftsmain)
		{
			InitializeComponent();
		}
		public FrmHr_Recruitment_New_Listing(GARRERIAMain ftsmain, Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager,
			string tran_class, string tran_id,
			bool Dialog)
			: base(ftsmain, mHr_Recruitment_New_Manager, tran_class, tran_id, Dialog)
		{
			_Hr_Sampling_Factory_ID = string.Empty;
			Tran_Id = tran_id;

			InitializeComponent();

			this.TableName = mHr_Recruitment_New_Manager.TableName;

			// Upper-casing comes before Replace, and Replace is case-sensitive, so the table-name
			// constant is only substituted if it appears in that same case in the upper-cased form
			// name.
			if (!string.IsNullOrEmpty(tran_id))
			{
				this.Name = this.Name.ToUpper().Replace(TableDictionary.Table_Hr_Recruitment_New, tran_id);
			}
			else
			{
				if (!string.IsNullOrEmpty(_Hr_Sampling_Factory_ID))
				{
					this.Name = this.Name.ToUpper().Replace(TableDictionary.Table_Hr_Recruitment_New,
						_Hr_Sampling_Factory_ID);
				}
			}

			// The order matters: BindGrid needs the DataSet tables from LoadData and the field
			// metadata from LoadFields, and Filter needs the pickers that LoadReportPeriod fills.
			LoadData();
			LoadFields();
			BindGrid();
			ConfigGrid();
			LoadLayout();
			LayoutItems();

			//by defaul is this month
			DateTime dateTimeNow = Functions.GetDateTimeServer(this.GARRERIAMain);
			// Worked example: a server time on day 17 of a 30-day month gives day 1 as start; day
			// 1 of the next month minus one day gives day 30 as end.
			DateTime dateStart = new DateTime(dateTimeNow.Year, dateTimeNow.Month, 1);
			DateTime dateEnd;
			DateTime temp2 = dateStart.AddMonths(+1); //move next month
			dateEnd = temp2.AddDays(-1); //move back one day at last day of month

			// If the flag below is false, no Filter runs here, and the grid keeps LoadData's rows
			// for the whole organization with no date limit.
			LoadReportPeriod(dateStart, dateEnd);

			//if has another filter
			if ((bool)GARRERIAMain.SystemVars[TableDictionary.Table_Hr_Recruitment_New_Filter])
				this.Filter();
		}

		private void LoadReportPeriod(DateTime dateStart, DateTime dateEnd)
		{
			// The combo falls back to index 0. It moves to a period only when both its DayStart
			// and DayEnd equal the given bounds. DateTime equality includes the time, so a period
			// stored with a non-midnight time never matches.
			var reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
			cboPeriod.Set(reportPeriods);
			cboPeriod.ComboBox.SelectedIndex = 0;
			for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
			{
				ReportPeriod value = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
				if (value.DayStart == dateStart)
				{
					if (value.DayEnd == dateEnd)
					{
						cboPeriod.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}

			// The pickers are assigned last, so they hold the passed range whatever period the
			// combo ends up showing, matched or not.
			cboDateStart.DateTime.EditValue = dateStart;
			cboDateEnd.DateTime.EditValue = dateEnd;
		}

		/// <summary>
		/// Loads every row of the working organization (resolved through IdManager) into the table
		/// named TableName, then adds the lookup tables that BindGrid later reads by name.
		/// </summary>
		public override void LoadData()
		{
			this.DataSet = new DataSet();
			this.SqlQuery = string.Format(" Select * From Hr_Recruitment_New With(Nolock) ");
			this.SqlQuery = string.Format(this.SqlQuery + " Where {0}=@OrganizationID ", Hr_Recruitment_New_Fld.ORGANIZATIONID);

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@OrganizationID", DbType.String,
				this.GARRERIAMain.IdManager.GetWorkingOrganization(this.TableName, GARRERIAMain.UserInfo.OrganizationID));

			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);

			DataTable = DataSet.Tables[TableName];

			// The IndexOf checks keep a second call from adding a table with a name that is
			// already in the DataSet. The status table is added as a copy, so the table object
			// returned by LoadStatus2 is not itself attached to this DataSet.
			if (this.DataSet.Tables.IndexOf("Hr_Recruitment_New_Status") < 0)
			{
				DataTable dataTable_Status = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy();
				this.DataSet.Tables.Add(dataTable_Status);
			}

			// BindGrid looks up "Hr_Recruitment_Type" and "HRM_Department" by these exact names,
			// so a name changed here must also change there.
			if (DataSet.Tables.IndexOf("Hr_Recruitment_Type") < 0)
			{
				DataTable dataTable_Service = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Recruitment_Type",
					"Hr_Recruitment_Type_Id",
					Hr_Recruitment_New_Fld.RECRUITMENTTYPEID);
			}

			if (DataSet.Tables.IndexOf("HRM_Department") < 0)
			{
				DataTable dataTable_HRM_Department = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Department",
					"Department_ID",
					Hr_Recruitment_New_Fld.DEPARTMENTID);
			}
		}

		/// <summary>
		/// Rows are cleared first, so the grid's table holds only this query's result. The
		/// organization comes from Hr_Recruitment_ConF.OrganizationID, not from the IdManager
		/// lookup that LoadData uses.
		/// </summary>
		public override void Filter()
		{
			DataTable.Clear();

			string iOrganizationID = Hr_Recruitment_ConF.OrganizationID;

			// Style 112 turns both sides into yyyymmdd strings, so the time of day is ignored and
			// both ends are inclusive. For example, a row created late in the afternoon of the end
			// day converts to the same eight digits as the end date and is kept.
			SqlQuery = string.Format(@" Select {0}.* From {0} With(Nolock) 
                                                Where {0}.{2}='{1}'
                                                and CONVERT(VARCHAR(10),{0}. {3},112)>=CONVERT(VARCHAR(10),@Hr_Recruitment_New_FromDate,112)
                                                and CONVERT(VARCHAR(10),{0}. {3},112)<=CONVERT(VARCHAR(10),@Hr_Recruitment_New_ToDate,112)",
				TableName, iOrganizationID,
				Hr_Recruitment_New_Fld.ORGANIZATIONID,
				Hr_Recruitment_New_Fld.CREATEDDATE);

			// A null Tran_Id also passes this test; the clause is then added, and the parameter
			// below is bound to an empty string through the ?? operator.
			if (this.Tran_Id != string.Empty)
			{
				SqlQuery = string.Format(SqlQuery + " and {0}=@Tran_Id", "Hr_Recruitment_New_ID");
			}

			// Newest DateEnd values come first.
			SqlQuery = string.Format(SqlQuery + " Order By DateEnd DESC");

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);

			if (this.Tran_Id != string.Empty)
			{
				GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Tran_Id", DbType.String, this.Tran_Id ?? string.Empty);
			}

			// Convert.ToDateTime reads the pickers' current values, so whatever the user typed
			// applies even if it matches no period.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Hr_Recruitment_New_FromDate", DbType.Date,
				Convert.ToDateTime(cboDateStart.DateTime.EditValue));
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Hr_Recruitment_New_ToDate", DbType.Date,
				Convert.ToDateTime(cboDateEnd.DateTime.EditValue));

			GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);

			DataTable = DataSet.Tables[TableName];
			// Recomputes the grid's summaries for the reloaded rows.
			grid.ViewGrid.UpdateSummary();
		}

		/// <summary>
		/// BindGrid fetches each column's metadata from this list through GetFieldInfo, so any
		/// column bound there needs an entry here. The DbType given with each field is the type
		/// recorded in its metadata.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.HR_RECRUITMENT_NEW_ID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.ORGANIZATIONID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.CODE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.DATECREATE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.DATEAPPLY, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.QUANTITY, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.LOCATIONS, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.CATEGORIES, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.STATUSID, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.DATEEND, DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.RECRUITMENTTYPEID, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.NOTE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.COSTTOTAL, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.BUDGETTOTAL, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.WILLING, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.GENDER, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.EXPERIENCE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.AGE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.EDUCATION, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.RANKS, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.DATEDUTY, DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.EXPECTSALARY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.MINSALARY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.MAXSALARY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVED3, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVEDBY3, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVED, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVEDBY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVED1, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVEDBY1, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVED2, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.APPROVEDBY2, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.CREATEDBY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.CREATEDDATE, DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.MODIFIEDBY, DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.MODIFIEDDATE, DbType.Date, false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.DEPARTMENTID, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Recruitment_New_Fld.HR_RECRUITMENT_NEW_JOBOFFER_ID, DbType.String, false));
		}

		public override void BindGrid()
		{
			// The grid is created over the whole DataSet, so the lookup tables that the combo
			// columns below read by name must already be loaded.
			grid.CreateGrid(this.DataSet, DataTable, TableName);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.HR_RECRUITMENT_NEW_ID), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.ORGANIZATIONID), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.CODE), true, false);
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.DATECREATE));
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.DATEAPPLY));
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.QUANTITY), true, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.LOCATIONS), true, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.CATEGORIES), true, false);
			// Combo columns take a lookup table and two of its columns: the first is shown, and
			// the second is matched against the row's field value.
			grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.STATUSID),
				DataSet.Tables["Hr_Recruitment_New_Status"],
				Hr_Recruitment_New_Status_Fld.HR_RECRUITMENT_NEW_STATUS_CODE,
				Hr_Recruitment_New_Status_Fld.HR_RECRUITMENT_NEW_STATUS_ID);
			grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.DEPARTMENTID),
				DataSet.Tables["HRM_Department"],
				"Department_Name", "Department_ID");
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.NOTE), true, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.COSTTOTAL), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.BUDGETTOTAL), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.WILLING), true, false);
			grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.GENDER),
				Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.EXPERIENCE), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.AGE), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.EDUCATION), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.RANKS), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.DATEDUTY), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.EXPECTSALARY), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.MINSALARY), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.MAXSALARY), false, false);
			grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVED3), false, false);
			grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVEDBY3));
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVED));
			grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVEDBY));
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVED1));
			grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVEDBY1));
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVED2));
			grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.APPROVEDBY2));
			grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.MODIFIEDBY));
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.MODIFIEDDATE));
			grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.CREATEDBY));
			grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.CREATEDDATE));
			grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_New_Fld.RECRUITMENTTYPEID),
				DataSet.Tables["Hr_Recruitment_Type"],
				Hr_Recruitment_Type_Fld.HR_RECRUITMENT_TYPE_NAME, Hr_Recruitment_Type_Fld.HR_RECRUITMENT_TYPE_ID);

			grid.BindData();
		}

		/// <summary>
		/// key must be a boxed Guid, or the cast throws. The editor's RefreshList event is wired
		/// before the modal ShowDialog, so a refresh raised while it is open reloads this list
		/// through Filter.
		/// </summary>
		public override void LoadTransaction(string tranid, Object key)
		{
			FrmHr_Recruitment_New_EditDetail frm = new FrmHr_Recruitment_New_EditDetail(GARRERIAMain, Tran_Id, (Guid)key);
			frm.RefreshList += new RefreshListHandler(this.RefreshList);
			frm.Owner = this.GARRERIAMain.MainForm;
			frm.UpdateInfo();
			System.Windows.Forms.DialogResult result = frm.ShowDialog();
		}

		/// <summary>
		/// Does nothing when Tran_Id is empty. Otherwise it opens the editor on a new record, wired
		/// the same way as LoadTransaction.
		/// </summary>
		public override void NewTransaction()
		{
			if (Tran_Id != string.Empty)
			{
				FrmHr_Recruitment_New_EditDetail editList = new FrmHr_Recruitment_New_EditDetail(GARRERIAMain, Tran_Id);
				editList.RefreshList += new RefreshListHandler(this.RefreshList);
				editList.Owner = this.GARRERIAMain.MainForm;
				editList.NewRecord();
				System.Windows.Forms.DialogResult result = editList.ShowDialog();
			}
		}

		/// <summary>
		/// Runs the base refresh for the event's arguments, then requeries the list. Both exception
		/// kinds go to the same exception manager, so a failure never escapes the event handler.
		/// </summary>
		private void RefreshList(object sender, RefreshListEventArgs e)
		{
			try
			{
				RefreshList(e);
				Filter();
			}
			catch (GARRERIA.Base.Systems.GARRERIAException Error)
			{
				GARRERIAMain.ExceptionManager.ProcessException(Error);
			}
			catch (Exception Error)
			{
				GARRERIAMain.ExceptionManager.ProcessException(Error);
			}
		}

		/// <summary>
		/// Runs each time the form becomes active, so edits made elsewhere show up on return, but
		/// only while the system flag is true.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			//if has another filter
			if ((bool)GARRERIAMain.SystemVars[TableDictionary.Table_Hr_Recruitment_New_Filter])
				this.Filter();
		}

		/// <summary>
		/// Deletion needs a Yes answer. A new manager for tranid loads the record by key and
		/// deletes it only if that lookup found rows. The manager is disposed in both cases before
		/// the list is requeried.
		/// </summary>
		public override void DeleteTransaction(string tranid, Object key)
		{
			if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(MsgCode.Message001)) ==
			    GARRERIAMessageBox.ShortAnswer.YES)
			{
				Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager = new Hr_Recruitment_New_Manager(GARRERIAMain, tranid);
				mHr_Recruitment_New_Manager.LoadRecordWithPrkey(key);

				if (mHr_Recruitment_New_Manager.ObjectList[0].DataTable.Rows.Count > 0)
				{
					//delete trans
					mHr_Recruitment_New_Manager.DeleteData();
					//refresh listing
					this.Filter();
				}

				mHr_Recruitment_New_Manager.Dispose();
				mHr_Recruitment_New_Manager = null;
				this.Filter();
			}
		}

		/// <summary>
		/// Maps a table name to its edit-list form type through GetTypeDic.
		/// </summary>
		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeDic.GetTypeEditList(tablename);
		}

		private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// The period bounds are copied into the pickers before filtering, because Filter
				// reads its range from the pickers and not from the combo. Only GARRERIAException
				// is caught here.
				var period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
				cboDateStart.DateTime.EditValue = period.DayStart;
				cboDateEnd.DateTime.EditValue = period.DayEnd;
				this.Filter();
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Applies the range now in the pickers; any exception is routed to the exception manager.
		/// Editing a picker has no handler of its own, so only this button or a period change
		/// filters on the user's edits.
		/// </summary>
		private void groupButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Filter();
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer's component container when disposing is true, then lets the base
		/// form release its own resources.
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
		/// The base form's panels are put into BeginInit and SuspendLayout before the filter
		/// controls are added to groupControl, and resumed only at the end, so layout is worked out
		/// once. The period combo's ComboChange and the button's Click are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Recruitment_New_Listing));
			this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.cboDateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.cboDateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.groupButton = new GARRERIA.Base.Controls.GARRERIAButton();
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
			this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.groupControl.Controls.Add(this.groupButton);
			this.groupControl.Controls.Add(this.cboDateEnd);
			this.groupControl.Controls.Add(this.cboDateStart);
			this.groupControl.Controls.Add(this.cboPeriod);
			this.groupControl.Size = new System.Drawing.Size(217, 914);
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(1195, 45);
			// 
			// groupGrid
			// 
			this.groupGrid.Size = new System.Drawing.Size(973, 794);
			// 
			// palMain
			// 
			this.palMain.Size = new System.Drawing.Size(1195, 988);
			// 
			// palFill
			// 
			this.palFill.Location = new System.Drawing.Point(5, 0);
			this.palFill.Size = new System.Drawing.Size(973, 794);
			// 
			// groupBottom
			// 
			this.groupBottom.Location = new System.Drawing.Point(5, 794);
			this.groupBottom.Size = new System.Drawing.Size(973, 194);
			// 
			// groupBox
			// 
			this.groupBox.Size = new System.Drawing.Size(217, 988);
			// 
			// palLeft
			// 
			this.palLeft.Size = new System.Drawing.Size(222, 988);
			// 
			// cboPeriod
			// 
			this.cboPeriod.HelpText = "";
			this.cboPeriod.LabelText = "Chu kỳ";
			this.cboPeriod.Location = new System.Drawing.Point(5, 8);
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Size = new System.Drawing.Size(189, 34);
			this.cboPeriod.TabIndex = 0;
			this.cboPeriod.Text = "Chu kỳ";
			this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
			// 
			// cboDateStart
			// 
			this.cboDateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cboDateStart.HelpText = "";
			this.cboDateStart.IsChanged = true;
			this.cboDateStart.LabelText = "Từ ngày";
			this.cboDateStart.Location = new System.Drawing.Point(5, 50);
			this.cboDateStart.Name = "cboDateStart";
			this.cboDateStart.Size = new System.Drawing.Size(189, 34);
			this.cboDateStart.TabIndex = 1;
			this.cboDateStart.Text = "Từ ngày";
			// 
			// cboDateEnd
			// 
			this.cboDateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cboDateEnd.HelpText = "";
			this.cboDateEnd.IsChanged = true;
			this.cboDateEnd.LabelText = "Đến ngày";
			this.cboDateEnd.Location = new System.Drawing.Point(4, 91);
			this.cboDateEnd.Name = "cboDateEnd";
			this.cboDateEnd.Size = new System.Drawing.Size(189, 34);
			this.cboDateEnd.TabIndex = 2;
			this.cboDateEnd.Text = "Đến ngày";
			// 
			// groupButton
			// 
			this.groupButton.Appearance.Options.UseTextOptions = true;
			this.groupButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
			this.groupButton.HelpText = "";
			this.groupButton.Image = ((System.Drawing.Image)(resources.GetObject("groupButton.Image")));
			this.groupButton.Location = new System.Drawing.Point(138, 132);
			this.groupButton.Name = "groupButton";
			this.groupButton.Size = new System.Drawing.Size(56, 23);
			this.groupButton.TabIndex = 5;
			this.groupButton.Text = "Lọc";
			this.groupButton.Click += new System.EventHandler(this.groupButton_Click);
			// 
			// FrmHr_Recruitment_New_Listing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1195, 988);
			this.Name = "FrmHr_Recruitment_New_Listing";
			this.Text = "FrmHr_Recruitment_New_Listing";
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
