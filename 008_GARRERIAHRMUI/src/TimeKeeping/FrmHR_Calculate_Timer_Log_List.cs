/*
 * Shows the saved time-calculation log rows in a grid, filtered by a date range and a device
 * service type, and also runs a manual attendance-and-timesheet pass from a button. The main
 * constructor builds the grid over the object that LoadData creates, puts today into both date
 * editors and fills the report-period list. Choosing a period, or pressing the Calendar button,
 * copies the dates into the log object and reloads the grid through update_data. The Calculate
 * button works through its stages one after another: stop-service notice, device pull for today,
 * recalculating yesterday and today, and notifications. It writes a log row after each stage
 * through its own log instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.ShareUI;
using GARRERIA.Tools.Utilities.Excel;
using GARRERIAMain = GARRERIA.Base.Systems.GARRERIAMain;

namespace GARRERIA.HRMUI.TimeKeeping
{
	/// <summary>
	/// List form over Hr_Calculate_Timer_Log rows; LoadLayout hides the toolbar's new, edit,
	/// edit-list and delete items.
	/// </summary>
	public class FrmHr_Calculate_Timer_Log_List : FrmDataList
	{
		/// <summary>
		/// Typed alias of DataObject, created once in LoadData; BindGrid and update_data read it,
		/// so LoadData must have run before either.
		/// </summary>
		private Hr_Calculate_Timer_Log objHr_Calculate_Timer_Log;
		private IContainer components;
		private GARRERIAGroupBox groupBox1;
		private GARRERIASingleComboCom lookUpEditReportPeriod;
		private GARRERIADateCom dateTimerFrom;
		private GARRERIADateCom dateTimerTo;
		private GARRERIAButton btn_Calculate_Timer;
		private GARRERIAButton btnConnect_Device;
		private GARRERIAButton btnCalendar;

		/// <summary>
		/// Filled with device types in LoadLayout; its EditValue becomes the service_type filter
		/// each time update_data runs.
		/// </summary>
		private GARRERIAComboCom cbo_Service_Type;
		/// <summary>
		/// Start of the shown range; it begins as today and is overwritten by a period choice or
		/// the Calendar button.
		/// </summary>
		private DateTime m_start_day = DateTime.Today;

		private DateTime m_end_day = DateTime.Today;
		public FrmHr_Calculate_Timer_Log_List()
		{
			InitializeComponent();		
		}

		/// <summary>
		/// Binds and configures the grid first, then seeds both date editors with today and fills
		/// the period list.
		/// </summary>
		public FrmHr_Calculate_Timer_Log_List(GARRERIAMain ftsmain)
			: base(ftsmain, GARRERIA.Tools.Utilities.GARRERIAMessage.GetString(TimeKeepingMessage.FRM_HR_CALCULATE_TIMER_LOG_LIST))
		{
			InitializeComponent();
			
			BindGrid();
			ConfigGrid();
			LoadLayout();

			dateTimerFrom.DateTime.EditValue = m_start_day;
			dateTimerTo.DateTime.EditValue = m_end_day;
			// changeDateTime ignores both arguments; it only reloads the period list and selects
			// an entry by the current month.
			changeDateTime(m_start_day, m_end_day);
		}

		/// <summary>
		/// Passes the dataset and filter condition to the base form and calls ConfigAction. It does
		/// not seed the date editors or fill the period list.
		/// </summary>
		public FrmHr_Calculate_Timer_Log_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, GARRERIA.Tools.Utilities.GARRERIAMessage.GetString(TimeKeepingMessage.FRM_HR_CALCULATE_TIMER_LOG_LIST), condition, val, allowempty)
		{
			InitializeComponent();
			
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout(); 
		}

		/// <summary>
		/// Cấu hình Layout, Resource... có thể override ở đây
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{			
			base.LoadLayout(ftsmain);
			// With these four items hidden, rows cannot be added, edited or deleted from the
			// toolbar.
			toolbar.EditListVisible = BarItemVisibility.Never;
			toolbar.NewVisible = BarItemVisibility.Never;
			toolbar.EditVisible = BarItemVisibility.Never;
			toolbar.DeleteVisible = BarItemVisibility.Never;

			cbo_Service_Type.Set(Service_Type.GetDeviceType(ftsmain), false);			
		}

		public override void LoadData()
		{
			// Creates the object only on the first call, so later calls keep the same instance
			// that the grid is bound to.
			if (objHr_Calculate_Timer_Log == null)
			{
				DataObject = new Hr_Calculate_Timer_Log(GARRERIAMain);
				objHr_Calculate_Timer_Log = (Hr_Calculate_Timer_Log)DataObject;
			}
		}

		/// <summary>
		/// Định dạng lưới... có thể override ở đây
		/// </summary>
		public override void BindGrid()
		{
			// The grid is built over the log object's own DataSet and table; the start and end
			// days show in day-month format.
			grid.CreateGrid(objHr_Calculate_Timer_Log.DataSet, objHr_Calculate_Timer_Log.DataTable, objHr_Calculate_Timer_Log.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_CALCULATE_TIMER_LOG_ID), true, false);
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(TimeKeepingTable.FIELD_START_DAY), GARRERIAConstant.FORMAT_DATE_DM);
			grid.SetDateTimeColumn(DataObject.GetFieldInfo(TimeKeepingTable.FIELD_END_DAY), GARRERIAConstant.FORMAT_DATE_DM);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_TIME_SEND), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_USER_NAME), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_IP_ADDRESS), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_LOGS_INFO), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_MACHINE_NAME), true, false);
			grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Systems.Hr_Calculate_Timer_Log.FIELD_TYPE_TEST), true, false);

			grid.BindData();
		}

		private void changeDateTime(DateTime day1, DateTime day2)
		{
			// The period list is reloaded on every call, replacing any earlier items.
			ArrayList report = ReportPeriod.LoadReportPeriod(GARRERIAMain);
			lookUpEditReportPeriod.Set(report);
			// The index is the month number: in March, Month is 3, so index 3 is selected,
			// whatever period sits at that position in the loaded list.
			lookUpEditReportPeriod.ComboBox.SelectedIndex = DateTime.Today.Month;
		}

		private void lookUpEditReportPeriod_SelectIndexChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// If no item is selected, the cast gives null and the next line throws;
				// ProcessException handles it.
				ReportPeriod reportPeriod = (ReportPeriod)lookUpEditReportPeriod.ComboBox.SelectedItem;

				m_start_day = reportPeriod.DayStart;
				m_end_day = reportPeriod.DayEnd;
				dateTimerFrom.DateTime.EditValue = m_start_day;
				dateTimerTo.DateTime.EditValue = m_end_day;

				// Reloads only when the period spans more than one instant. A period whose
				// DayStart equals DayEnd fills the editors but leaves the grid unchanged.
				if (m_start_day.CompareTo(m_end_day) != 0)
				{
					update_data();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void update_data()
		{
			try
			{
				// Reads the editors rather than m_start_day and m_end_day; a null EditValue
				// converts to DateTime.MinValue.
				objHr_Calculate_Timer_Log.Start_day = Convert.ToDateTime(dateTimerFrom.DateTime.EditValue);
				objHr_Calculate_Timer_Log.End_day = Convert.ToDateTime(dateTimerTo.DateTime.EditValue);
				// If no service type is chosen, EditValue is null, ToString throws, and the error
				// goes to BackgroundProcessException without a reload.
				objHr_Calculate_Timer_Log.service_type = cbo_Service_Type.ComboBox.EditValue.ToString();
				objHr_Calculate_Timer_Log.LoadData();
				grid.BindData();

			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
		private void btnCalendar_Click(object sender, EventArgs e)
		{
			// Unlike a period change, this reloads even when both dates are equal.
			m_start_day = Convert.ToDateTime(dateTimerFrom.DateTime.EditValue);
			m_end_day = Convert.ToDateTime(dateTimerTo.DateTime.EditValue);
			update_data();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The detail form receives this list form and the list's Condition.
			frmDataEditDetail = new FrmHr_Calculate_Timer_Log_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditList(tablename);
		}

		private void btn_Calculate_Timer_Click(object sender, EventArgs e)
		{
			try
			{
				// Never set to false, so the calculation region below always runs.
				bool is_create_thread = true;
				string err = string.Empty;
				// Server time, not the client clock, stamps every log row in this run.
				DateTime last_time = Functions.GetDateTimeServer(GARRERIAMain);
				// Both values come from one server reading. At 14:37:52, this_day_at_00 is
				// 00:00:00 that day and this_day_at_0000 is 14:37:00. The second is the start
				// stamp of every row written.
				DateTime this_day_at_00 = new DateTime(last_time.Year, last_time.Month, last_time.Day);
				DateTime this_day_at_0000 = new DateTime(last_time.Year, last_time.Month, last_time.Day, last_time.Hour, last_time.Minute, 0);
				// This local hides the form's field, so all logging goes through a separate
				// instance and the grid is not refreshed by this handler.
				Hr_Calculate_Timer_Log objHr_Calculate_Timer_Log = null;
				// If the notice mail throws, this default text is logged instead of the mail
				// result.
				string err_log = Hr_Calculate_Timer_Log.FIELD_ERROR_MESSAGE_SMS;

				#region "Gửi mail thông báo dừng dịch vụ"
				objHr_Calculate_Timer_Log = new Hr_Calculate_Timer_Log(GARRERIAMain, false);
				try
				{
					err_log = objHr_Calculate_Timer_Log.Sent_Email_Notice_Service(Hr_Calculate_Timer_Log.LB_STOP_SERVICE, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, last_time);
				}
				catch { }
				// Logging and UpdateData both run before the confirmation, so answering No still
				// leaves the stop-service row saved.
				objHr_Calculate_Timer_Log.Logging(this_day_at_0000, last_time, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, Hr_Calculate_Timer_Log.LB_STOP_SERVICE, "", "", err_log);
				objHr_Calculate_Timer_Log.UpdateData();
				#endregion

				if(GARRERIAMessageBox.ShowYesNoMessage("Bạn có chắc chắn sử dụng thời gian bộ nhớ để chạy dữ liệu hay không?")!=System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}

				err_log = string.Empty;
				err = string.Empty;
				string work_log = string.Empty;
				string err_err = string.Empty;
				string device_type = "";
				int device_id = 0;
				int using_type = 0;

				// Each variable is parsed with Convert.ToBoolean. Text other than true or false
				// throws, skips the inner stages and is rethrown from the outer catch.
				bool is_work_log = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarVars.IS_USING_THREAD].ToString());
				bool is_deivce_log = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarVars.CALCULATE_TIMER_IS_TURN].ToString());
				bool unlock_value = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarVars.IS_UNLOCK_UPLOAD_DEVICE].ToString());
				bool thread_value = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarVars.IS_SEND_MAIL_TIMESHEET].ToString());

				try
				{
					try
					{
						#region "Lấy dữ liệu device và đồng bộ lấy dữ liệu"
						if (objHr_Calculate_Timer_Log == null)
							objHr_Calculate_Timer_Log = new Hr_Calculate_Timer_Log(GARRERIAMain, false);

						try
						{
							// Loads the configured time devices; every row that is not deleted
							// adds one entry to err_log.
							GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Device dt_0 = new Dm_Time_Device(GARRERIAMain);

							foreach (DataRow row in dt_0.DataTable.Rows)
							{
								string value_show = "";
								// Only device rows whose RowState is not Deleted are scanned.
								if (row.RowState != DataRowState.Deleted)
								{
									try
									{
										// device_id and device_type are not reset per row, so a
										// row whose ID conversion fails is reported with the
										// previous row's ID and type.
										device_id = Convert.ToInt32(row[TimeKeepingTable.FIELD_DEVICE_ID]);
										device_type = row[TimeKeepingTable.FIELD_DEVICE_TYPE].ToString();
										using_type = 0;

										// Attendance is pulled only for rows with Is_Disable not equal
										// to 1. Other rows are logged with the Wrong_Device text.
										if (Convert.ToInt16(row["Is_Disable"]) != 1 && (err.Length == 0 || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(device_id.ToString(), err)))
										{
											// err changes only after the loop ends, so here it is
											// always empty and only Is_Disable decides. The pull
											// covers today by the client clock, and value_show
											// receives the device's result text.
											ConnectDeviceNew_SDK.GetAttLogPeriod(GARRERIAMain, row, DateTime.Today, DateTime.Today, ref value_show, true, is_work_log);
										}
										else
										{
											value_show = GARRERIAMain.ResourceManager.GetLocalizedText("vi-vn", "TimeKeeperTimerLog.RowList.Notification.Wrong_Device");
										}
									}
									catch { }
									finally
									{
										// Runs even when the pull throws. A device with ID 5 adds
										// the Company_ID text, "5", the FIELD_DEVICE_NAME
										// constant, the type, the Message_After text, value_show,
										// the Err_Count text and "0".
										err_log = err_log
											+ GARRERIAMain.ResourceManager.GetLocalizedText("vi-vn", "TimeKeeperTimerLog.RowList.Notification.Company_ID")
											+ device_id.ToString()
											+ TimeKeepingTable.FIELD_DEVICE_NAME
											+ device_type
											+ GARRERIAMain.ResourceManager.GetLocalizedText("vi-vn", "TimeKeeperTimerLog.RowList.Notification.Message_After")
											+ value_show
											+ GARRERIAMain.ResourceManager.GetLocalizedText("vi-vn", "TimeKeeperTimerLog.RowList.Notification.Err_Count")
											+ using_type.ToString()
											+ ". ";
									}
								}
							}
						}
						catch (Exception
							 ex)
						{
							// Reached only when loading the device table or iterating it fails,
							// since per-row errors are swallowed inside.
							err = ex.Message;
						}
						finally
						{
							last_time = Functions.GetDateTimeServer(GARRERIAMain);
							// Empty err means the stage succeeded; err is cleared after logging so
							// the next stage starts clean.
							if (err == string.Empty) err = CommonUI.ExceptionSuccessful;
							objHr_Calculate_Timer_Log.Logging(this_day_at_0000, last_time, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, err, err_log, "", "");
							err = string.Empty;
							objHr_Calculate_Timer_Log.UpdateData();
						}
						#endregion

						#region "Tính giờ vào ra cho nhân viên"
						if (is_create_thread)
						{
							#region "Tính giờ cho ngày hôm qua"
							try
							{
								// A one-day range for yesterday by server date: on the 10th, both
								// ends are the 9th.
								GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V3 objHR = new Hr_Time_Work_V3(GARRERIAMain, this_day_at_00.AddDays(-1), this_day_at_00.AddDays(-1));
								// Is_diff_row is set true only around LoadData and UpdateData and
								// is false during the calculation.
								objHR.Is_diff_row = true;
								objHR.LoadData();
								objHR.Is_diff_row = false;
								// Rows are saved, and mail is considered, only when the
								// calculation reports true; work_log is passed by reference to
								// both days.
								if (objHR.GetAllDataLogTimeAndCalculate(true, null, ref work_log))
								{
									objHR.Is_diff_row = true;
									objHR.UpdateData();
									objHR.Is_diff_row = false;
									// Yesterday's timesheet mail needs both
									// CALCULATE_TIMER_IS_TURN and IS_UNLOCK_UPLOAD_DEVICE to be
									// true.
									if (is_deivce_log && unlock_value)
									{
										string result_sent = string.Empty;
										string err_message = string.Empty;
										int company_id = 0;
										FrmOption_Send_TimeSheet_Print func = new FrmOption_Send_TimeSheet_Print(GARRERIAMain, objHR);
										result_sent = func.Sent_Email(ref err_message
												, ref company_id
												, objHR
												, this_day_at_00.AddDays(-1)
												, true
												, true
												, string.Empty
												, string.Empty
												, false);
										err_err = "Company ID: " + company_id.ToString() + ". " + err_message + result_sent;
									}
									else
									{
										err_err = "No process printout and send mail";
									}
								}
							}
							catch (Exception ex)
							{
								err = ex.ToString();
							}
							finally
							{
								last_time = Functions.GetDateTimeServer(GARRERIAMain);
								// On success the row records the DATA_UPDATE_USE_CPU text followed
								// by yesterday's short date.
								if (err == string.Empty) err = TimeKeepingMessage.DATA_UPDATE_USE_CPU.GetString() + this_day_at_00.AddDays(-1).ToShortDateString();
								objHr_Calculate_Timer_Log.Logging(this_day_at_0000, last_time, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, err, "", work_log, err_err);
								err = string.Empty;
								objHr_Calculate_Timer_Log.UpdateData();
							}
							#endregion

							#region "Tính giờ cho hôm nay"
							try
							{
								// Same steps as for yesterday, over today's single day.
								GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V3 objHR = new Hr_Time_Work_V3(GARRERIAMain, this_day_at_00, this_day_at_00);
								objHR.Is_diff_row = true;
								objHR.LoadData();
								objHR.Is_diff_row = false;
								if (objHR.GetAllDataLogTimeAndCalculate(true, null, ref work_log))
								{
									objHR.Is_diff_row = true;
									objHR.UpdateData();
									objHR.Is_diff_row = false;
									// Today's mail needs CALCULATE_TIMER_IS_TURN and
									// IS_SEND_MAIL_TIMESHEET, not the unlock flag.
									if (is_deivce_log && thread_value)
									{
										string result_sent = string.Empty;
										string err_message = string.Empty;
										int company_id = 0;
										FrmOption_Send_TimeSheet_Print func = new FrmOption_Send_TimeSheet_Print(GARRERIAMain, objHR);
										result_sent = func.Sent_Email(ref err_message
																	, ref company_id
																	, objHR
																	, this_day_at_00
																	, true
																	, true
																	, string.Empty
																	, string.Empty
																	, false);
										err_err = "Company ID: " + company_id.ToString() + ". " + err_message + result_sent;
									}
									else
									{
										err_err = "No process printout and send mail";
									}
								}
							}
							catch (Exception ex)
							{
								err = ex.ToString();
							}
							finally
							{
								last_time = Functions.GetDateTimeServer(GARRERIAMain);
								if (err == string.Empty) err = TimeKeepingMessage.DATA_UPDATE_USE_CPU.GetString() + this_day_at_00.ToShortDateString();
								objHr_Calculate_Timer_Log.Logging(this_day_at_0000, last_time, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, err, "", work_log, err_err);
								err = string.Empty;
								objHr_Calculate_Timer_Log.UpdateData();
							}
							#endregion
						}
						#endregion
					}
					catch (Exception ex)
					{
						// Catches anything the stage-level finally blocks raise, such as a failing
						// Logging or UpdateData call.
						err = ex.ToString();
					}
				}
				finally
				{
					if (err == string.Empty) err = CommonUI.ExceptionSuccessful;
					// Goes to the application error log, not to a Hr_Calculate_Timer_Log row.
					GARRERIAMain.ExceptionManager.LogError(TimeKeepingMessage.Hr_Calculate_Timer_Log__CalculateTimer_Start.GetString() + err);
					err = string.Empty;
				}
				err = string.Empty;
				// These placeholders fill the detail fields of the final notification row, since
				// that stage has no device or work text.
				err_log = Hr_Calculate_Timer_Log.LB_NOT_YET_LOG;
				work_log = Hr_Calculate_Timer_Log.LB_NOT_YET_LOG;
				err_err = Hr_Calculate_Timer_Log.LB_NOT_YET_LOG;
				try
				{
					#region "Gửi thông báo"
					Hr_Notifications_Config Notifications_Config = new Hr_Notifications_Config(GARRERIAMain);
					string mess_check = string.Empty;
					// A non-empty reply from Send_Notification is treated as the stage's message.
					mess_check = Notifications_Config.Send_Notification(string.Empty);
					if (mess_check != string.Empty)
					{
						err = mess_check;
					}
					#endregion
				}
				catch (Exception ex)
				{
					err = ex.ToString();
				}
				finally
				{
					last_time = Functions.GetDateTimeServer(GARRERIAMain);
					// With no reply and no exception, the row records "No information".
					if (err == string.Empty) err = "No information";
					objHr_Calculate_Timer_Log.Logging(this_day_at_0000, last_time, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, err, err_log, work_log, err_err);
					objHr_Calculate_Timer_Log.UpdateData();
					GARRERIAMain.ExceptionManager.LogError(TimeKeepingMessage.Hr_Calculate_Timer_Log__GARRERIAProgress_ScansRun.GetString() + err);
					err = string.Empty;
				}
			}
			catch (Exception ex)
			{
				// Any exception not caught inside, for example from parsing the system variables,
				// leaves the click handler here.
				throw ex;
			}
		}

		private void btnConnect_Device_Click(object sender, EventArgs e)
		{
			try
			{
				// All the work happens in the constructor; the instance is not used afterward.
				GARRERIA.HRMBusiness.TimeKeeping.Device_Remote_Connections_New dv = new Device_Remote_Connections_New(GARRERIAMain);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Empty, so changing the service type does not reload; the new value takes effect on the
		/// next update_data.
		/// </summary>
		private void cbo_Service_Type_ComboChange(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, then lets the base form
			// release its own resources.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Calculate_Timer_Log_List));
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cbo_Service_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnConnect_Device = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Calculate_Timer = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCalendar = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateTimerTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateTimerFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.lookUpEditReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(567, 27);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(1, 30);
            this.palMain.Size = new System.Drawing.Size(3, 271);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(566, 13);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.groupBox1);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Right;
            this.palBottom.Location = new System.Drawing.Point(0, 27);
            this.palBottom.Size = new System.Drawing.Size(567, 66);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(0, 0);
            this.palRight.Size = new System.Drawing.Size(0, 0);
            this.splitRight.Location = new System.Drawing.Point(0, 0);
            this.splitRight.Size = new System.Drawing.Size(0, 13);
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox1.Controls.Add(this.cbo_Service_Type);
            this.groupBox1.Controls.Add(this.btnConnect_Device);
            this.groupBox1.Controls.Add(this.btn_Calculate_Timer);
            this.groupBox1.Controls.Add(this.btnCalendar);
            this.groupBox1.Controls.Add(this.dateTimerTo);
            this.groupBox1.Controls.Add(this.dateTimerFrom);
            this.groupBox1.Controls.Add(this.lookUpEditReportPeriod);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 66);
            this.groupBox1.TabIndex = 8;
            // 
            // cbo_Service_Type
            // 
            this.cbo_Service_Type.BackColor = System.Drawing.Color.Transparent;
            this.cbo_Service_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_Service_Type.HelpText = "";
            this.cbo_Service_Type.IsChanged = false;
            this.cbo_Service_Type.LabelLength = 40;
            this.cbo_Service_Type.LabelText = "Hệ thống";
            this.cbo_Service_Type.Location = new System.Drawing.Point(228, 39);
            this.cbo_Service_Type.Name = "cbo_Service_Type";
            this.cbo_Service_Type.Size = new System.Drawing.Size(278, 22);
            this.cbo_Service_Type.TabIndex = 8;
            this.cbo_Service_Type.Text = "Hệ thống";
            this.cbo_Service_Type.ComboChange += new System.EventHandler(this.cbo_Service_Type_ComboChange);
            // 
            // btnConnect_Device
            // 
            this.btnConnect_Device.HelpText = "";
            this.btnConnect_Device.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect_Device.Image")));
            this.btnConnect_Device.Location = new System.Drawing.Point(170, 39);
            this.btnConnect_Device.Name = "btnConnect_Device";
            this.btnConnect_Device.Size = new System.Drawing.Size(52, 22);
            this.btnConnect_Device.TabIndex = 5;
            this.btnConnect_Device.Text = "Kết nối";
            this.btnConnect_Device.ToolTip = "Kết nối";
            this.btnConnect_Device.Click += new System.EventHandler(this.btnConnect_Device_Click);
            // 
            // btn_Calculate_Timer
            // 
            this.btn_Calculate_Timer.HelpText = "";
            this.btn_Calculate_Timer.Image = ((System.Drawing.Image)(resources.GetObject("btn_Calculate_Timer.Image")));
            this.btn_Calculate_Timer.Location = new System.Drawing.Point(112, 39);
            this.btn_Calculate_Timer.Name = "btn_Calculate_Timer";
            this.btn_Calculate_Timer.Size = new System.Drawing.Size(52, 22);
            this.btn_Calculate_Timer.TabIndex = 6;
            this.btn_Calculate_Timer.Text = "Tính lại";
            this.btn_Calculate_Timer.ToolTip = "Tính lại giờ";
            this.btn_Calculate_Timer.Click += new System.EventHandler(this.btn_Calculate_Timer_Click);
            // 
            // btnCalendar
            // 
            this.btnCalendar.HelpText = "";
            this.btnCalendar.Image = ((System.Drawing.Image)(resources.GetObject("btnCalendar.Image")));
            this.btnCalendar.Location = new System.Drawing.Point(512, 13);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(38, 22);
            this.btnCalendar.TabIndex = 5;
            this.btnCalendar.Text = "Đồng ý";
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            // 
            // dateTimerTo
            // 
            this.dateTimerTo.BackColor = System.Drawing.Color.Transparent;
            this.dateTimerTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateTimerTo.HelpText = "";
            this.dateTimerTo.IsChanged = false;
            this.dateTimerTo.LabelLength = 25;
            this.dateTimerTo.LabelText = "Đến";
            this.dateTimerTo.Location = new System.Drawing.Point(364, 13);
            this.dateTimerTo.Name = "dateTimerTo";
            this.dateTimerTo.Size = new System.Drawing.Size(142, 22);
            this.dateTimerTo.TabIndex = 4;
            this.dateTimerTo.Text = "Đến";
            // 
            // dateTimerFrom
            // 
            this.dateTimerFrom.BackColor = System.Drawing.Color.Transparent;
            this.dateTimerFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateTimerFrom.HelpText = "";
            this.dateTimerFrom.IsChanged = false;
            this.dateTimerFrom.LabelLength = 35;
            this.dateTimerFrom.LabelText = "Từ ngày";
            this.dateTimerFrom.Location = new System.Drawing.Point(217, 13);
            this.dateTimerFrom.Name = "dateTimerFrom";
            this.dateTimerFrom.Size = new System.Drawing.Size(142, 22);
            this.dateTimerFrom.TabIndex = 3;
            this.dateTimerFrom.Text = "Từ ngày";
            // 
            // lookUpEditReportPeriod
            // 
            this.lookUpEditReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lookUpEditReportPeriod.Font = new System.Drawing.Font("Times New Roman", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lookUpEditReportPeriod.HelpText = "";
            this.lookUpEditReportPeriod.LabelLength = 50;
            this.lookUpEditReportPeriod.LabelText = "Kỳ";
            this.lookUpEditReportPeriod.Location = new System.Drawing.Point(3, 13);
            this.lookUpEditReportPeriod.Name = "lookUpEditReportPeriod";
            this.lookUpEditReportPeriod.Size = new System.Drawing.Size(206, 22);
            this.lookUpEditReportPeriod.TabIndex = 2;
            this.lookUpEditReportPeriod.Text = "Kỳ";
            this.lookUpEditReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.lookUpEditReportPeriod_SelectIndexChanged);
            // 
            // FrmHr_Calculate_Timer_Log_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 359);
            this.Name = "FrmHr_Calculate_Timer_Log_List";
            this.Text = "FrmHr_Calculate_Timer_Log_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
