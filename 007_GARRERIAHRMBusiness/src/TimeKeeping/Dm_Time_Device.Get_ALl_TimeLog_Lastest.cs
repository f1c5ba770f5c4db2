/*
 * Pulls attendance records from a time-clock device over TCP and stages them in an
 * Hr_Device_All_Log list for saving. It finds the device row, reads a start time from the
 * database, connects, disables the device and asks it to load its logs. It then walks the records
 * with a reader chosen by machine type, keeping those that fall between the start time and the
 * current server minute. Afterwards it re-enables and disconnects, saves when the count is
 * positive, and sets a localized status. Exceptions land in the outer catch, which re-enables,
 * disconnects and returns the message.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    //Lớp dữ liệu thiết bị máy chấm công
    public partial class Dm_Time_Device : ObjectBase
    {
		#region--Collections--

		/// <summary>
		/// Lấy các bản ghi chấm công mới nhất từ máy chấm công
		/// </summary>
		public bool Get_ALl_TimeLog_Lastest(int Machine_Id, int is_getNew, bool is_clean, ref string status, ref int num_new_log)
		{
			try
			{
				string msg_time = string.Empty;
				string userid = "";

				int vtid = 0;
				int vVerifyMode = 0;
				int vYear = 0;
				int vMonth = 0;
				int vDay = 0;
				int vHour = 0;
				int vMinute = 0;
				int vSecond = 0;
				int vWorkCode = 0;
				int io_InOutMode = 0;
				int vReserved = 0;

				string Param_Name = string.Empty;
				// Server time, not local time, anchors both ends of the accepted window.
				DateTime time_start = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
				// Default lower bound is today's midnight; it is replaced by the database value or
				// moved back one month below.
				DateTime time_end = new DateTime(time_start.Year, time_start.Month, time_start.Day, 0, 0, 0);
				// Upper bound is truncated to the minute: at 14:37:52 it is 14:37:00, so a record
				// at 14:37:10 (seconds dropped to 14:37) is still kept.
				DateTime last_time_Device = new DateTime(time_start.Year, time_start.Month, time_start.Day, time_start.Hour, time_start.Minute, 0);

				DataRow mRowDevice = null;
				// Rows.Find looks up by the table's primary key; null here means the device is
				// unknown and ends in NO_DEVICE.
				mRowDevice = this.DataTable.Rows.Find(Machine_Id);
				if (mRowDevice != null)
				{
					Param_Name = Dm_Param_Name.THOI_GIAN_QUET;
					// The SQL template is completed with the schema code, then bound to
					// Machine_Id.
					Param_Name = string.Format(Param_Name, Security.SchemaCode);
					string sql = Param_Name;
					DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					this.GARRERIAMain.DbMain.AddInParameter(dbCommand, Dm_Time_Device.c_Machine_Id, DbType.Int32, Machine_Id);
					object objTimeScan = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
					if (objTimeScan != null && objTimeScan != DBNull.Value)
					{
						time_end = Convert.ToDateTime(objTimeScan);
					}
					else
					{
						// No stored scan time: start from midnight one month back, e.g. the 15th
						// gives the previous month's 15th; AddMonths clamps a 31st to the shorter
						// month's last day.
						time_end = time_end.AddMonths(-1);
					}

					// chèn dữ liệu vào bảng Hr_Device_All_Log
					Hr_Device_All_Log hr_Device_All_Log = new Hr_Device_All_Log(this.GARRERIAMain, time_end);
					hr_Device_All_Log.Edit_list = true;

					// Only TCP devices are read; any other connect type returns TCP_ERROR.
					if (mRowDevice[Dm_Time_Device.c_Connect_Type].ToString() == Dm_Connect_Type_List.TCP)
					{
						//Kết nối TCP

						// lấy ip
						string str_ip = string.Empty;
						str_ip = mRowDevice[Dm_Time_Device.c_IP_Address].ToString();
						// lấy tên server
						string aServiceName = string.Empty;
						aServiceName = mRowDevice[Dm_Time_Device.c_Server_Name].ToString();
						// lấy port

						int port = int.Parse("0");
						port = Convert.ToInt32(mRowDevice[Dm_Time_Device.c_IP_Port]);

						// With the server-name flag set, an IP value longer than four characters
						// replaces the server name as the host.
						if (Convert.ToBoolean(mRowDevice[Dm_Time_Device.c_IS_Server_Name]))
						{
							if (str_ip.Length > 4)
							{
								aServiceName = str_ip;
							}
						}

						// lấy key
						int aKeyWord = Convert.ToInt32(mRowDevice[Dm_Time_Device.c_Pass_Word]);


						// kết nối đến thiết bị
						if (this.ConnectToDevice(aServiceName, port, aKeyWord))
						{
							// disable device
							bool is_disableDevice = Device.EnableDevice(Machine_Id, false);

							bool Test = false;

							// Try the incremental read from the start time first, falling back to
							// a full general-log read; either success allows iteration.
							if (Device.ReadLastestLogData(Machine_Id, is_getNew, time_end.Year, time_end.Month, time_end.Day, time_end.Hour, time_end.Minute, 0))
							{
								Test = true;
							}
							else if (Device.ReadGeneralLogData(Machine_Id))
							{
								Test = true;
							}


							// số lần chấm
							int time_value = 0;
							// time_value counts every record read, including skipped ones, and
							// feeds the "@1" slot of the status text.
							if (Test)
							{
								if (this.Device.IsTFTMachine(Machine_Id))
								{
									// loại Arithmetic_9 dùng GetGeneralExtLogData, các loại khác dùng SSR_GetGeneralLogData
									if (mRowDevice[Dm_Time_Device.c_DEVICE_TYPE].ToString() == Device_Type.Arithmetic_9)
									{
										// Each call overwrites the ref variables with the next
										// record and returns false when none remain.
										while (this.Device.GetGeneralExtLogData(Machine_Id, ref vtid, ref vVerifyMode, ref io_InOutMode, ref vYear, ref vMonth, ref vDay, ref vHour,
													 ref vMinute, ref vSecond, ref vWorkCode, ref vReserved))
										{
											// Seconds are dropped so the record compares at minute
											// precision with both bounds.
											DateTime io_datetime = new DateTime(vYear, vMonth, vDay, vHour, vMinute, 0);
											time_value += 1;
											if (io_datetime.CompareTo(time_end) >= 0)
											{
												// Records with a user id of zero or less are
												// ignored.
												if (io_datetime.CompareTo(last_time_Device) <= 0 && vtid > 0)
												{
													DataRow mRow = hr_Device_All_Log.AddNew();
													mRow[Dm_Time_Device.c_Machine_Id] = Machine_Id;
													mRow[Hr_Device_All_Log.c_TIMELOG_TIME] = io_datetime;
													mRow[Hr_Device_All_Log.c_TIMELOG_DATE] = new DateTime(vYear, vMonth, vDay);
													mRow[Hr_Device_All_Log.c_WORKCODE] = io_InOutMode;
													mRow[Dm_Time_Device.c_USER_ID] = vtid;
													// Only this reader writes an empty device-time
													// value.
													mRow[Hr_Device_All_Log.c_TIMELOG_DEVTIME] = "";
													mRow.EndEdit();
													num_new_log += 1;
												}
											}
										}
									}
									else
									{
										// This reader returns the user id as a string.
										while (Device.SSR_GetGeneralLogData(Machine_Id, ref userid, ref vVerifyMode, ref io_InOutMode, ref vYear, ref vMonth, ref vDay, ref vHour, ref vMinute, ref vSecond, ref vWorkCode))
										{
											try
											{
												time_value += 1;
												int tmp = 1;

												// Non-numeric ids are counted but never stored.
												if (int.TryParse(userid, out tmp))
												{
													DateTime io_datetime1 = new DateTime(vYear, vMonth, vDay, vHour, vMinute, 0);
													if (io_datetime1.CompareTo(time_end) >= 0)
													{
														if (io_datetime1.CompareTo(last_time_Device) <= 0 && tmp > 0)
														{
															DataRow mRow = hr_Device_All_Log.AddNew();
															mRow[Dm_Time_Device.c_Machine_Id] = Machine_Id;
															mRow[Hr_Device_All_Log.c_TIMELOG_TIME] = io_datetime1;
															mRow[Hr_Device_All_Log.c_TIMELOG_DATE] = new DateTime(vYear, vMonth, vDay);
															mRow[Dm_Time_Device.c_USER_ID] = Convert.ToInt32(userid);
															mRow[Hr_Device_All_Log.c_WORKCODE] = io_InOutMode;
															mRow.EndEdit();
															num_new_log += 1;
														}
													}
												}
											}
											catch (Exception ex)
											{
												// Rethrowing ends the whole read; the outer catch
												// re-enables and disconnects.
												throw ex;
											}
										}
									}
								}
								else
								{
									// Non-TFT machines always use the extended reader, whatever
									// their device type.
									while (Device.GetGeneralExtLogData(Machine_Id, ref vtid, ref vVerifyMode, ref io_InOutMode, ref vYear, ref vMonth, ref vDay, ref vHour, ref vMinute, ref vSecond,
											 ref vWorkCode, ref vReserved))
									{
										DateTime io_datetime2 = new DateTime(vYear, vMonth, vDay, vHour, vMinute, 0);
										time_value += 1;
										if (io_datetime2.CompareTo(time_end) >= 0)
										{
											if (io_datetime2.CompareTo(last_time_Device) <= 0 && vtid > 0)
											{
												DataRow mRow = hr_Device_All_Log.AddNew();
												mRow[Dm_Time_Device.c_Machine_Id] = Machine_Id;
												mRow[Hr_Device_All_Log.c_TIMELOG_TIME] = io_datetime2;
												mRow[Hr_Device_All_Log.c_TIMELOG_DATE] = new DateTime(vYear, vMonth, vDay);
												mRow[Hr_Device_All_Log.c_WORKCODE] = io_InOutMode;
												mRow[Dm_Time_Device.c_USER_ID] = vtid;
												mRow.EndEdit();
												num_new_log += 1;
											}
										}
									}
								}
							}
							else
							{
								// Both reads failed, so time_value is still zero; the device is
								// re-enabled and released before returning.
								status = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRM.Resources.Msg.DEVICE, GARRERIA.HRM.Resources.Msg.READ_LOG_ERROR).Replace("@1", time_value.ToString()); ;
								// enable device
								bool is_EnableDevice = Device.EnableDevice(Machine_Id, true);
								this.DisConnectToDevice();
								return false;
							}

							// enable device
							bool enableDevice = Device.EnableDevice(Machine_Id, true);
							// The device is released before the database save.
							this.DisConnectToDevice();
							// num_new_log is incremented, never reset, so a non-zero value passed
							// in also triggers a save.
							if (num_new_log > 0)
							{
								hr_Device_All_Log.UpdateData();
								status = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRM.Resources.Msg.DEVICE, GARRERIA.HRM.Resources.Msg.SUCCESS).Replace("@1", time_value.ToString());
							}
							else
							{
								status = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRM.Resources.Msg.DEVICE, GARRERIA.HRM.Resources.Msg.SUCCESS_NEW_NOT).Replace("@1", time_value.ToString());
							}

							// ClearTimeLog runs after disconnect with the same host, port and key;
							// its outcome does not change the true result.
							if (is_clean==true)
							{
								// xóa log cũ trên thiết bị
								ClearTimeLog(Machine_Id, aServiceName, port, aKeyWord);
							}

							return true;
						}
						else
						{
							// Connection failed before the device was disabled, so nothing needs
							// re-enabling.
							status = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRM.Resources.Msg.DEVICE, GARRERIA.HRM.Resources.Msg.NOT_CONNECT);
							return false;
						}
					}
					else
					{
						status = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRM.Resources.Msg.DEVICE, GARRERIA.HRM.Resources.Msg.TCP_ERROR);
						return false;
					}
				}
				else
				{
					status = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRM.Resources.Msg.DEVICE, GARRERIA.HRM.Resources.Msg.NO_DEVICE);
					return false;
				}
			}
			catch (Exception ex)
			{
				// enable device
				bool enableDevice = Device.EnableDevice(Machine_Id, true);
				// Reached from any failure, including database, parsing or rethrown reader errors.
				this.DisConnectToDevice();
				status = ex.Message;
				return false;
			}
		}
		#endregion
	}
}
