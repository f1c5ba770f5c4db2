/*
 * Lists device command records in a grid and reloads them for a date range picked either from a
 * report-period combo or from two date editors. The constructors build the grid and layout, put
 * today into both date editors and fill the period combo. Choosing a period copies its start and
 * end into the two fields and editors, then reloads. The Search button reads the editors back into
 * the same fields before reloading, so fields and editors stay in step on both paths.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;
namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Device_Commands_List: GARRERIA.Base.Forms.FrmDataList
	{
		/// <summary>
		/// Typed view of DataObject, set in LoadData; SearchDataDevice sets Start_day and End_day
		/// on it, so it must be assigned before any search runs.
		/// </summary>
		private GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands hr_device_commands1;
		/// <summary>
		/// Both range fields start as today, so until a period or the Search button changes them,
		/// start equals end.
		/// </summary>
		private DateTime reportOptionTwo = DateTime.Today;
		private DateTime reportPeriodDate = DateTime.Today;
		/// <summary>
		/// Form's constructor
		/// </summary>
		public FrmHr_Device_Commands_List()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Form's constructor
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain object</param>
		public FrmHr_Device_Commands_List(GARRERIAMain ftsmain):
			base(ftsmain, "Hr_Device_Commands")
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			LoadLayout();
			
			garreriaToDay.DateTime.EditValue = reportOptionTwo ;
			garreriaFromDay.DateTime.EditValue = reportPeriodDate;
			LoadPeriod_View(reportOptionTwo,reportPeriodDate);
		}
		/// <summary>
		/// Form's constructor
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain object</param>
		/// <param name="datatable">Data</param>
		public FrmHr_Device_Commands_List(GARRERIAMain ftsmain, DataTable datatable, string shift_id):
			base(ftsmain, datatable)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			// This calls the base implementation directly, bypassing this class's override, so
			// EditListVisible is not forced to Always for this view.
			base.LoadLayout(ftsmain);
			//mode view diem danh may
			toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			garreriaToDay.DateTime.EditValue = reportOptionTwo ;
			garreriaFromDay.DateTime.EditValue = reportPeriodDate;
			LoadPeriod_View(reportOptionTwo,reportPeriodDate);
		}
		/// <summary>
		/// Form's constructor
		/// </summary>
		/// <param name="ftsmain">GARRERIAMain object</param>
		public FrmHr_Device_Commands_List(GARRERIAMain ftsmain, DataSet ds, 
			string tablename, string condition, string val, bool allowempty):
			base(ftsmain, ds, "Hr_Device_Commands", condition, val, allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();			
			ConfigAction();
			LoadLayout();
			
			garreriaToDay.DateTime.EditValue = reportOptionTwo ;
			garreriaFromDay.DateTime.EditValue = reportPeriodDate;
			LoadPeriod_View(reportOptionTwo,reportPeriodDate);
		}
		#region Funtions overiding
		public override void LoadData()
		{
			// In select mode the business object is built over the form's own DataSet and
			// TableName; otherwise it gets a fresh one.
			if (Mode == FormMode.ModeSelect)
			{
				this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands(GARRERIAMain, DataSet, base.TableName);
			}
			else
			{
				this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands(GARRERIAMain);
				
			}
			hr_device_commands1=( Hr_Device_Commands)DataObject;
		}
		/// <summary>
		/// Load form's layout
		/// </summary>
		/// <param name="ftsmain">FTSmain object</param>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Always;
		}
		#region load combobox giờ
		private void LoadPeriod_View(DateTime timeStart,DateTime timeEnd)
			{
				// The combo is filled with ReportPeriod entries from the business layer, and the
				// handler below casts each selection back to ReportPeriod.
				System.Collections.ArrayList arrEntity = ReportPeriod.LoadReportPeriod(GARRERIAMain);
				Fchk_days_view.Set(arrEntity);
				//mặc định lấy kiểu hiển thị là tháng
				Fchk_days_view.ComboBox.SelectedIndex = DateTime.Today.Month ;
			}
			#endregion
		private void Fchk_days_view_ComboChange (object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
		{
			try
			{
				// A selection that is not a ReportPeriod fails this cast and is passed to
				// ProcessException, leaving fields and editors unchanged.
				ReportPeriod period = (ReportPeriod)Fchk_days_view.ComboBox.SelectedItem;
				reportOptionTwo = period.DayStart ;
				reportPeriodDate = period.DayEnd ;
				garreriaToDay.DateTime.EditValue = reportOptionTwo ;
				garreriaFromDay.DateTime.EditValue = reportPeriodDate;
				// A period whose start equals its end updates the editors but does not reload the
				// grid.
				if (reportOptionTwo.CompareTo(reportPeriodDate) != 0)
				{
                    SearchDataDevice();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void SearchDataDevice()
		{
			try
			{
				// garreriaToDay holds the start of the range and garreriaFromDay the end, whatever
				// their names say; a null EditValue converts to DateTime.MinValue here.
				hr_device_commands1.Start_day = Convert.ToDateTime(garreriaToDay.DateTime.EditValue );
				hr_device_commands1.End_day = Convert.ToDateTime(garreriaFromDay.DateTime.EditValue);
				hr_device_commands1.LoadData();
				grid.BindData();
			}
			catch (Exception ex)
			{
				// Failures here go to BackgroundProcessException, not ProcessException as in the
				// combo handler.
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
		/// <summary>
		/// Bind data to grid
		/// </summary>
		public override void BindGrid()
		{
			// The grid must be created from the data object before any column is configured, and
			// BindData runs only after all columns are set.
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);				
			grid.SetTextColumn(this.DataObject .GetFieldInfo ("id"),Visible_id, AllowEdit_id );
			
			grid.SetTextColumn(this.DataObject .GetFieldInfo ("jobid"),Visible_jobid, AllowEdit_jobid );
			
			grid.SetTextColumn(this.DataObject .GetFieldInfo ("command"),Visible_command, AllowEdit_command );
			
			// Created and sent times show a 12-hour clock with AM/PM followed by day/month/year.
			grid.SetDateTimeColumn(this.DataObject .GetFieldInfo ("create_time"),"hh:mm tt dd/MM/yyyy");
			
			grid.SetDateColumn(this.DataObject .GetFieldInfo ("begin_time"),"","");
			
			grid.SetDateTimeColumn(this.DataObject .GetFieldInfo ("sent_time"),"hh:mm tt dd/MM/yyyy");
			
			grid.SetNumberColumn(this.DataObject .GetFieldInfo ("priority"),Visible_priority );
			
			grid.SetCheckColumn(this.DataObject .GetFieldInfo ("is_sent"));
			
			grid.SetTextColumn(this.DataObject .GetFieldInfo ("sent_result"),Visible_sent_result, AllowEdit_sent_result );
			
			grid.SetCheckColumn(this.DataObject .GetFieldInfo ("is_send_infor"));
			
			grid.SetTextColumn(this.DataObject .GetFieldInfo ("description"),Visible_description, AllowEdit_description );
			
			grid.BindData();
		}
		/// <summary>
		/// Event for New button
		/// </summary>
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// Only the new case creates a detail form; for an existing id, frmDataEditDetail keeps
			// whatever it already held.
			if(isnew == true)
			{
				frmDataEditDetail = new FrmHr_Device_Commands_EditDetail(GARRERIAMain, this,isnew,AllowEmpty, id,Condition) ;
			}
		}
		/// <summary>
		/// Get type of object of the reference form
		/// </summary>
		/// <param name="tablename">Table name</param>
		/// <returns>Type</returns>
		public override  Type GetFrmDicEditList(string tablename) 
		{
			// Lookup of the editing form type is delegated to the HRM dictionary mapping by table
			// name.
			return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
		}
		/// <summary>
		/// Tìm kiếm data trên Devices
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArg</param>
		private void garreriaSimpleButton1_Click(object sender, EventArgs e)
		{
			// Unlike the combo path, this search runs even when start and end are equal.
			reportOptionTwo = Convert.ToDateTime(garreriaToDay.DateTime.EditValue );
			reportPeriodDate =Convert.ToDateTime(garreriaFromDay.DateTime.EditValue);
				SearchDataDevice();
		}
		#endregion
	}
}
