/*
 * Lists recruitment requests in a grid and lets the user narrow them by status and date range. It
 * builds on a listing form base class that supplies the toolbar, grid and panels. The constructor
 * sets the table name, then loads the view and two lookup tables into one DataSet. It then
 * registers field metadata, binds the grid columns and fills the filter controls, in that order.
 * Filter replaces the query with a stored-procedure call built from the status and dates, then
 * reloads the same table; it runs on the OK button and each time the form is activated. Opening,
 * creating and deleting a request go through a separate edit form or a temporary manager, and the
 * edit form can ask this list to refresh.
 */
#region using ...


using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;

#endregion
namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Gets its grid, toolbar and the DataSet, DataTable, TableName and SqlQuery state from
    /// FrmBase2Listing, and the methods below fill and reload that shared state.
    /// </summary>
    public class FrmHr_Request_Recruitment_Listing : FrmBase2Listing
	{	
        /// <summary>
        /// Holds the first row of the first table whose first column matches the key last passed to
        /// LoadTransaction; a key with no match leaves the earlier row in place.
        /// </summary>
        private DataRow _SelectedRow;
        private IContainer components = null;
        /// <summary>
        /// Choosing a period copies its start and end dates into the two date editors below through
        /// cboReportPeriod_ComboChanged.
        /// </summary>
        private GARRERIASingleComboCom _cboReportPeriod;
        private GARRERIADateCom _dteTo;
        private GARRERIADateCom _dteFrom;
        private GARRERIAButton _btnOK;
        /// <summary>
        /// Its text value is passed to the find procedure in Filter; an empty value keeps the query
        /// SqlQuery already holds.
        /// </summary>
        private GARRERIAComboCom _cboStatus;

        #region Form Event:
        /// <summary>
        /// Builds only the designer controls; no data, fields or grid are loaded by this
        /// constructor.
        /// </summary>
        public FrmHr_Request_Recruitment_Listing()
        {			
            InitializeComponent();	
        }
		public FrmHr_Request_Recruitment_Listing(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.Recruitment.Hr_Request_Recruitment_Manager hr_recruitment_manager, string tran_class, string tran_id , bool Dialog) :
		base(ftsmain,hr_recruitment_manager , tran_class, tran_id, Dialog)
		{						
			InitializeComponent();	
			// Set TableName
            TableName = Hr_Request_Recruitment.CONST_TABLE;	
			
			//Thiết lập tên form
			if (!string.IsNullOrWhiteSpace(tran_id))
			{
				// Upper-cases the form name when the upper-cased transaction id is one of the
				// manager's tranid values; a null or blank id skips the check entirely.
				if(tran_id.ToUpper().In(Hr_Request_Recruitment_Manager.tranid)) Name = Name.ToUpper();
			}
            // TableName must already be set here because LoadData loads into it, and LoadData must
            // come before BindGrid, which builds columns over the DataSet and DataTable it fills.
            LoadData();
			LoadFields();
            BindGrid();
			ConfigGrid();
            LoadLayout();
            // Filter controls are filled last, after the grid and layout exist.
            LoadDataInit();
		}

	    /// <summary>
	    /// Hides the New button for the manager's own transaction ids or in LIST mode, otherwise
	    /// shows both New and Edit; the filter panel is made visible in either case.
	    /// </summary>
	    public override void LoadLayout(GARRERIAMain ftsmain)
	    {
			base.LoadLayout(ftsmain);

            if (Tran_Id.In(Hr_Request_Recruitment_Manager.tranid)||Mode==FindMode.LIST)
			{
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			}
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            groupControl.Visible = true;

	    }
		#endregion

		#region Method Groups:
		
		/// <summary>
		/// Khởi tạo trường dữ liệu
		/// </summary>
		public override void LoadFields()
		{
			// Builds a fresh list on each call, so calling it again drops earlier entries. Every
			// constant that BindGrid looks up is added here, and ORG_DIVISION_ID is added too but
			// gets no grid column.
			FieldCollection = new List<FieldInfo>();	
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_TABLE_TRAN_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_SNAP_UID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_REF_NO, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_TRAN_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_DESCRIPTION, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_ATTACH, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_ISAUTO, DbType.Int16, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_ORG_DIVISION_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_HR_PROPOSAL_TYPE_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_TOTAL_QTY, DbType.Int32, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_POSITION_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_CONTRACTTYPE_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_POSITION_PARAMETER_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_WF_STAGE_ID_WAITING, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_WF_STAGE_ID_COMPLETED, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_CANCEL_PERSON, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_CANCEL_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_POSSIBLE_PLAN_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_POSITION_PERSON_ID, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_SUBMIT_PERSON, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_SUBMIT_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_SUBMIT_SALARY_PERSON, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_SUBMIT_SALARY_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_SUBMIT_SALARY_COMMENT, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_FINISH_SALARY_PERSON, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_FINISH_SALARY_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_FINISH_SALARY_COMMENT, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_PUBLIC_RECPLAN_PERSON, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_PUBLIC_RECPLAN_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_PUBLIC_RECPLAN_COMMENT, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_APPROVE_RECPLAN_PERSON, DbType.String, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_APPROVE_RECPLAN_DATE, DbType.DateTime, true));		
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_APPROVE_RECPLAN_COMMENT, DbType.String, true));
		    // From here the codes and staff ids are typed as fixed-length ANSI strings, and the
		    // two date fields below use DbType.Date rather than DateTime.
		    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_WF_STAGE_ID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_WF_STATUS_ID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECREQNEWPOS_PERSON, DbType.AnsiStringFixedLength, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECREQNEWPOS_INCHARGE_PERSON, DbType.AnsiStringFixedLength, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECREQNEWPOS_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECPLAN_STATUS_ID, DbType.AnsiStringFixedLength, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECPLAN_PERSON, DbType.AnsiStringFixedLength, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECPLAN_INCHARGE_PERSON, DbType.AnsiStringFixedLength, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECPLAN_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECREQNEWPOS_INCHARGE_STAFFID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECREQNEWPOS_STAFFID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECPLAN_INCHARGE_STAFFID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Request_Recruitment.CONST_RECPLAN_STAFFID, DbType.AnsiStringFixedLength, true));

        }
		/// <summary>
		/// Định nghĩa grid
		/// </summary>
        public override void BindGrid()
        {
	        // Columns are created against the DataSet and DataTable that LoadData filled, under
	        // TableName.
	        grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_TABLE_TRAN_ID), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_SNAP_UID), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_REF_NO), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_DESCRIPTION), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_TRAN_DATE));
			// ATTACH and the comment columns pass false as the second flag; every other text
			// column passes true.
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_ATTACH), true, false);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_ISAUTO), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_HR_PROPOSAL_TYPE_ID), true, true);
			grid.SetNumberColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_TOTAL_QTY));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_POSITION_ID), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_CONTRACTTYPE_ID), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_POSITION_PARAMETER_ID), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_WF_STAGE_ID_WAITING), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_WF_STAGE_ID_COMPLETED), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_CANCEL_PERSON), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_CANCEL_DATE));
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_POSSIBLE_PLAN_DATE));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_POSITION_PERSON_ID), true, true);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_SUBMIT_PERSON), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_SUBMIT_DATE));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_SUBMIT_SALARY_PERSON), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_SUBMIT_SALARY_DATE));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_SUBMIT_SALARY_COMMENT), true, false);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_FINISH_SALARY_PERSON), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_FINISH_SALARY_DATE));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_FINISH_SALARY_COMMENT), true, false);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_PUBLIC_RECPLAN_PERSON), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_PUBLIC_RECPLAN_DATE));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_PUBLIC_RECPLAN_COMMENT), true, false);
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_APPROVE_RECPLAN_PERSON), true, true);
			grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_APPROVE_RECPLAN_DATE));
			grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_APPROVE_RECPLAN_COMMENT), true, false);
            grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_WF_STAGE_ID), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_WF_STATUS_ID), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECREQNEWPOS_PERSON), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECREQNEWPOS_INCHARGE_PERSON), true, true);
		    grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECREQNEWPOS_DATE));
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECPLAN_STATUS_ID), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECPLAN_PERSON), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECPLAN_INCHARGE_PERSON), true, true);
		    grid.SetDateColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECPLAN_DATE));
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECREQNEWPOS_INCHARGE_STAFFID), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECREQNEWPOS_STAFFID), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECPLAN_INCHARGE_STAFFID), true, true);
		    grid.SetTextColumn(GetFieldInfo(Hr_Request_Recruitment.CONST_RECPLAN_STAFFID), true, true);

            // Data is bound only after all columns are defined, then the grid summaries are
            // recalculated.
            grid.BindData();           
            grid.ViewGrid.UpdateSummary();
        }

        public override void Filter()
        {
            // Empties the rows already loaded before the query below refills the same table.
            DataTable.Clear();
            var status = _cboStatus.ComboBox.EditValue.ToString().Trim();
            // With no status chosen, SqlQuery keeps what it already held, which after construction
            // is the view query from LoadData, so the list reloads without the status and date
            // filter.
            if (status.NotIn(string.Empty))
            {
                // Arguments go to ExecStore in this order: procedure name, table name, the
                // cancel-date constant, the status, the status column name, the From date, the
                // date column name, then the To date; both dates pass through Functions.ParseDate
                // first.
                var storeArgs = new[] {Loader.Store_Hr_Request_Recruitment_Find,TableName, Hr_Request_Recruitment.CONST_CANCEL_DATE,
                    status ,"RECREQNEWPOS_STATUS_ID", Functions.ParseDate(_dteFrom.DateTime.EditValue),"RECREQNEWPOS_DATE",Functions.ParseDate(_dteTo.DateTime.EditValue)};
                SqlQuery = Loader.ExecStore(storeArgs);
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // DataTable is read again from the DataSet so it refers to the table just loaded.
            DataTable = DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();
        }
		public override void LoadData()
		{   
			// Replaces the whole DataSet, so the main table and both lookup tables are loaded
			// fresh on each call.
			DataSet = new DataSet();		
			SqlQuery = Loader.Query_GetScriptCommon(Loader.CONST.SQL_SELECT,Loader.CONST.CONS_VIEW_HR_REQUEST_RECRUITMENT,Loader.CONST.DATA_SHORT);
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
            //Load declared datatable
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Loader.CONST.CONS_TABLE_ECH_HR_TOTAL_QUIT_POSITION_DETAIL, Loader.CONST.DATA_SHORT, Loader.CONST.SQL_SELECT, Loader.CONST.CONS_VIEW_HR_TOTAL_QUIT_POSITION_DETAIL);
            // The position table goes into the same DataSet next to the main table and the
            // quit-position detail table.
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Loader.CONST.CONS_TABLE_HR_POSITION, Loader.CONST.DATA_SHORT, Loader.CONST.SQL_SELECT, Loader.CONST.CONS_VIEW_HR_POSITION);
		}
		#endregion

		#region Menu Event:
		private void LoadDataInit()
		{
            // Status choices come from the recruitment status list for this application instance.
            _cboStatus.Set(HRMBusiness.Recruitment.Hr_Request_Recruitment_Status.GetHr_Request_Recruitment_Status(GARRERIAMain));
			ArrayList reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
			_cboReportPeriod.Set(reportPeriods);
			// Selects the last period in the list; with one period that is index 0.
			_cboReportPeriod.ComboBox.SelectedIndex = reportPeriods.Count-1;
			// When the HRM_LOAD_DEFAULT_PERIOD system variable does not parse as true, the dates
			// are set to the first and last day of the current year, replacing whatever the period
			// combo put in them.
			if (!Functions.ParseBool(GARRERIAMain.SystemVars.GetSystemVar("HRM_LOAD_DEFAULT_PERIOD")))
			{
				_dteFrom.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
				_dteTo.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
			}
		}
        #endregion

        #region Utilities:
		public override void LoadTransaction(string tranid,object key)
        {
            // Scans the first table in row order and stops at the first row whose first column
            // matches the key's text.
            foreach (DataRow row in DataSet.Tables[0].Rows)
            {
                if (key.ToString().In(row[0].ToString()))
                {
                    _SelectedRow = row;
                    break;
                }
            }
            // The edit form opens only when the permission string is not empty; key must be a
            // boxed Guid because it is cast directly.
            if (Hr_Request_Recruitment.GetPermission(GARRERIAMain).NotIn(string.Empty))
            {
                FrmHr_Request_Recruitment frm = new FrmHr_Request_Recruitment(GARRERIAMain, Hr_Request_Recruitment_Manager.tranid, (Guid)key);
                // Subscribing before ShowDialog lets the modal edit form ask this list to refresh
                // through RefreshList.
                frm.RefreshList += FrmHr_Request_Recruitment_RefreshList;
                frm.MdiParent = null;
                frm.UpdateInfo();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Forwards the edit form's refresh request to the base RefreshList and hands any exception
        /// to the exception manager, so it does not propagate back into the form that raised the
        /// event.
        /// </summary>
        void FrmHr_Request_Recruitment_RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (GARRERIAException exf)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exf);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void NewTransaction()
        {
            // Needs both a non-empty Tran_Id and a non-empty permission string; otherwise nothing
            // happens.
            if (Tran_Id.NotIn(string.Empty))
            {
                if (Hr_Request_Recruitment.GetPermission(GARRERIAMain).NotIn(string.Empty))
                {
                    // The manager's tranid is passed as both the second and third argument, and
                    // NewRecord runs before the dialog is shown.
                    FrmHr_Request_Recruitment frm = new FrmHr_Request_Recruitment(GARRERIAMain, Hr_Request_Recruitment_Manager.tranid, Hr_Request_Recruitment_Manager.tranid);
                    frm.RefreshList += FrmHr_Request_Recruitment_RefreshList;
                    frm.MdiParent = null;
                    frm.NewRecord();
                    frm.ShowDialog();
                }
            }
        }
        protected override void OnActivated(EventArgs e)
        {
            // Every activation reruns Filter, so coming back to this form, including when a modal
            // dialog it opened closes, reloads the list with the current filter values.
            Filter();
        }
        public override void  DeleteTransaction(string tranid, object key)
        {
            // Deletes only after the user answers Yes to the localized delete alert.
            if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(GARRERIA.HRMBusiness.HRM.CONST.ord_MSG_DELETE_ALERT)) == (int)DialogResult.Yes)
            {
                // A separate manager for the given tranid loads the record by its key, which must
                // be a boxed Guid.
                HRMBusiness.Recruitment.Hr_Request_Recruitment_Manager tmp = new HRMBusiness.Recruitment.Hr_Request_Recruitment_Manager(GARRERIAMain, tranid);
                tmp.LoadRecordWithPrkey((Guid)key);
                
                // Deletes and refilters only when the record was found in the first object's
                // table; the temporary manager is disposed either way.
                if (tmp.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    tmp.DeleteData();
                    Filter();
                }
                tmp.Dispose();
                tmp = null;
            }
        }
	    public override Type GetFrmDicList(string tablename)
	    {
	        // Hands the mapping from a table name to its list form type to the shared GetTypeDic
	        // helper.
	        return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
	    }

	    private void cboReportPeriod_ComboChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// Copies the selected period's start and end into From and To; with no selection
				// the dates are left unchanged, and errors go to the exception manager.
				if (_cboReportPeriod != null)
				{
					if (_cboReportPeriod.ComboBox.SelectedIndex >= 0)
					{
						var item = (ReportPeriod)_cboReportPeriod.ComboBox.SelectedItem;
						_dteFrom.DateTime.EditValue = item.DayStart;
						_dteTo.DateTime.EditValue = item.DayEnd;
					}
				}
			}
			catch (GARRERIAException exf)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exf);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
        #endregion

        #region Event:
        private void btnOK_Click(object sender, EventArgs e)
        {
			DevExpress.Utils.WaitDialogForm form = null;
			try
			{
				// Filter runs only when the sender's Name is "btnOK", the name the designer gives
				// _btnOK, so renaming that control stops the button from filtering; any exception
				// from Filter is caught here and goes no further.
				if (((Control)sender).Name.ToString() == "btnOK")
				{
					Filter();
				}
			}
			catch (System.Exception)
			{
				if (form != null)
				{
					form.Hide();
					form.Dispose();
				}
			}        
		}

		/// <summary>
		/// Wired to the status combo's ComboChange and empty, so a new status takes effect only
		/// when OK is pressed or the form is activated.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{

		}

        #endregion

        #region Correct Layout
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Request_Recruitment_Listing));
            this._cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this._dteTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this._dteFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this._btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this._cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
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
            this.groupControl.Controls.Add(this._cboStatus);
            this.groupControl.Controls.Add(this._dteTo);
            this.groupControl.Controls.Add(this._dteFrom);
            this.groupControl.Controls.Add(this._btnOK);
            this.groupControl.Controls.Add(this._cboReportPeriod);
            this.groupControl.Size = new System.Drawing.Size(204, 558);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(971, 35);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(971, 599);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(971, 634);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(0, 0);
            this.palFill.Size = new System.Drawing.Size(5, 599);
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(907, 35);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Size = new System.Drawing.Size(1176, 56);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(204, 599);
            // 
            // _cboReportPeriod
            // 
            this._cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this._cboReportPeriod.HelpText = "";
            this._cboReportPeriod.LabelLength = 95;
            this._cboReportPeriod.LabelText = "Report Period";
            this._cboReportPeriod.Location = new System.Drawing.Point(15, 18);
            this._cboReportPeriod.Name = "cboReportPeriod";
            this._cboReportPeriod.Size = new System.Drawing.Size(175, 45);
            this._cboReportPeriod.TabIndex = 0;
            this._cboReportPeriod.Text = "Report Period";
            this._cboReportPeriod.ComboChange += new ComboChangedEventHandler(this.cboReportPeriod_ComboChanged);
            // 
            // _dteTo
            // 
            this._dteTo.BackColor = System.Drawing.Color.Transparent;
            this._dteTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this._dteTo.HelpText = "";
            this._dteTo.IsChanged = true;
            this._dteTo.LabelLength = 95;
            this._dteTo.LabelText = "To";
            this._dteTo.Location = new System.Drawing.Point(15, 87);
            this._dteTo.Name = "dteTo";
            this._dteTo.Size = new System.Drawing.Size(175, 45);
            this._dteTo.TabIndex = 2;
            this._dteTo.Text = "To";
            // 
            // _dteFrom
            // 
            this._dteFrom.BackColor = System.Drawing.Color.Transparent;
            this._dteFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this._dteFrom.HelpText = "";
            this._dteFrom.IsChanged = true;
            this._dteFrom.LabelLength = 95;
            this._dteFrom.LabelText = "From";
            this._dteFrom.Location = new System.Drawing.Point(15, 44);
            this._dteFrom.Name = "dteFrom";
            this._dteFrom.Size = new System.Drawing.Size(175, 45);
            this._dteFrom.TabIndex = 1;
            this._dteFrom.Text = "From";
            // 
            // _btnOK
            // 
            this._btnOK.HelpText = "";
            this._btnOK.Image = ((System.Drawing.Image)(resources.GetObject("_btnOK.Image")));
            this._btnOK.Location = new System.Drawing.Point(76, 535);
            this._btnOK.Name = "btnOK";
            this._btnOK.Size = new System.Drawing.Size(114, 28);
            this._btnOK.TabIndex = 6;
            this._btnOK.Text = "OK";
            this._btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _cboStatus
            // 
            this._cboStatus.BackColor = System.Drawing.Color.Transparent;
            this._cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this._cboStatus.HelpText = "";
            this._cboStatus.IsChanged = true;
            this._cboStatus.LabelLength = 95;
            this._cboStatus.LabelText = "Status";
            this._cboStatus.Location = new System.Drawing.Point(15, 128);
            this._cboStatus.Name = "cboStatus";
            this._cboStatus.Size = new System.Drawing.Size(175, 45);
            this._cboStatus.TabIndex = 8;
            this._cboStatus.Text = "Status";
            this._cboStatus.ComboChange += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // FrmHr_Request_Recruitment_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 634);
            this.Name = "FrmHr_Request_Recruitment_Listing";
            this.Text = "FrmHr_Request_Recruitment_Listing";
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
