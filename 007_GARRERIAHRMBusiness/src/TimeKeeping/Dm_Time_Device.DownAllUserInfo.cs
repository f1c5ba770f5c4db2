/*
 * Reads the user records of a time-keeping device into a local table, writes stored fingerprint
 * and face templates back to a device, and clears data on a device. Download and upload both look
 * up the device row by key, connect over TCP and disable the device while they work. They then
 * re-enable it and disconnect. Fingerprint templates move between the two directions as one string
 * per user: each entry is a single finger digit, the template text and two backticks, so
 * "0ABC``3XYZ``" holds fingers 0 and 3.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	using System;
	using System.Data;

	using GARRERIA.Base.Utilities;
	using System.Windows.Forms;

	public partial class Dm_Time_Device : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Returns the user info table filled from the device, or null when the device row is
		/// missing, the connect type is not TCP, the connection fails or an exception occurs.
		/// </summary>
		public System.Data.DataTable DownAllUserInfo(int device_id)
		{
			try
			{
				DataRow _row = this.DataTable.Rows.Find(device_id);
				if (_row == null)
				{
					return null;
				}

				string _IP = _row["IP"].ToString();
				int PORT = Convert.ToInt32(_row["Port"]);
				int COMM_PASSWORD = Convert.ToInt32(_row["Comm_Password"]);
				if (StringUtils.Equals(_row["Connect_Type"].ToString(), Dm_Connect_Type_List.TCP) == false)
				{
					return null;
				}

				if (ConnectToDevice(_IP, PORT, COMM_PASSWORD) == false)
				{
					return null;
				}

				// Earlier downloads are cleared so the returned table holds only this device's
				// users.
				if (this.DataSet.Tables[GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Device_User_Info.TABLE_NAME] != null)
				{
					this.DataSet.Tables[GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Device_User_Info.TABLE_NAME].Clear();
				}

				// The device is disabled during the read and re-enabled before every return that
				// follows this call, including the exception path.
				bool blnEnableIsSucsess = Device.EnableDevice(device_id, false);
				string enrollnumber = "";
				int idwPrivilege = 0;
				int idwFingerIndex = 0;
				string tmpData = "";
				string strName = "";
				string idwCardNo = "";
				bool enabled = false;
				string strEmployeeData = "";
				string strCaladis = "";
				string strTempData = "";
				int tmpLength = 0;
				int templateFlag = 0;
				bool isSucsessDesEncriptDes = false;
				bool isGetFaceData = false;
				isSucsessDesEncriptDes = Convert.ToBoolean(_row["Des_Encript_Des"]);
				isGetFaceData = Convert.ToBoolean(_row["Des_Encript_Des"]);
				// Two read paths are chosen by device type; both add one row per user and leave
				// out duplicate user ids.
				if (StringUtils.Equals(_row["Device_Type"].ToString(), Device_Type.Arithmetic_9))
				{
					// Here the user id arrives in idwFingerIndex and is used as the enroll number;
					// users with an id of zero or less are skipped.
					while (Device.GetAllUserInfo(device_id, ref idwFingerIndex, ref strName, ref tmpData, ref idwPrivilege, ref enabled))
					{
						if (idwFingerIndex > 0)
						{
							enrollnumber = idwFingerIndex.ToString();
							bool isConvertCardNoToText = Device.GetStrCardNumber(out idwCardNo);
							strEmployeeData = "";
							strTempData = "";
							tmpLength = 0;

							int tempTotal = 0;
							int Valid = 0;

							// Templates are fetched only when the device row's Des_Encript_Des
							// flag is set, and the scan stops at the first finger whose template
							// text is empty.
							if (isSucsessDesEncriptDes == true)
							{
								for (int fingerIdx = 0; fingerIdx < 10; fingerIdx += 1)
								{
									if (Device.GetUserTmpExStr(device_id, idwFingerIndex.ToString(), fingerIdx, out Valid, out strCaladis, out tmpLength) == true)
									{
										if (string.IsNullOrEmpty(strCaladis) == true)
										{
											break;
										}

										strEmployeeData = strEmployeeData + fingerIdx + strCaladis + "``";
										tempTotal = tempTotal + 1;
									}
								}
							}

							if (isGetFaceData == true)
							{
								bool isGetUserFace = Device.GetUserFaceStr(device_id, idwFingerIndex.ToString(), 50, ref strTempData, ref tmpLength);
							}

							DataRowCollection rows = this.DataSet.Tables[Dm_Time_Device_User_Info.TABLE_NAME].Rows;
							Object[] valuesKeys = new Object[1];
							valuesKeys[0] = enrollnumber;
							// Find needs a primary key on the user info table; a user already
							// present keeps its first row.
							if (rows.Find(valuesKeys) == null)
							{
								DataRow _newRow = this.DataSet.Tables[Dm_Time_Device_User_Info.TABLE_NAME].NewRow();
								_newRow["user_name"] = enrollnumber;
								_newRow["name"] = strName;
								_newRow["password"] = tmpData;
								_newRow["employee_data"] = strEmployeeData;
								_newRow["temp_total"] = tempTotal;
								_newRow["privilege"] = idwPrivilege;
								_newRow["flag"] = templateFlag;
								_newRow["enabled"] = enabled;
								this.DataSet.Tables[Dm_Time_Device_User_Info.TABLE_NAME].Rows.Add(_newRow);
							}
						}
					}
				}
				else
				{
					// Both bulk reads run before the SSR_GetAllUserInfo loop, and their results
					// are not checked.
					bool blnRet1 = Device.ReadAllUserID(device_id);
					bool blnRet2 = Device.ReadAllTemplate(device_id);
					while (Device.SSR_GetAllUserInfo(device_id, out enrollnumber, out strName, out tmpData, out idwPrivilege, out enabled))
					{
						idwCardNo = String.Empty;
						bool isConvertCardNoToText = Device.GetStrCardNumber(out idwCardNo);
						strEmployeeData = "";
						strTempData = "";
						tmpLength = 0;

						int tempTotal = 0;

						// Unlike the other path, an empty template is skipped and the scan goes on
						// through all ten fingers.
						for (int fingerIdx = 0; fingerIdx < 10; fingerIdx += 1)
						{
							// templateFlag receives the last value returned by this call for the user and
							// is written into the row.
							if (Device.GetUserTmpExStr(device_id, enrollnumber, fingerIdx, out templateFlag, out strCaladis, out tmpLength) == true)
							{
								if (string.IsNullOrEmpty(strCaladis) == false)
								{
									strEmployeeData = strEmployeeData + fingerIdx + strCaladis + "``";
									tempTotal = tempTotal + 1;
								}
							}
						}

						// A card number of "0" is stored as empty.
						if (StringUtils.Equals(idwCardNo, "0"))
						{
							idwCardNo = String.Empty;
						}

						DataRowCollection rows = this.DataSet.Tables[Dm_Time_Device_User_Info.TABLE_NAME].Rows;
						Object[] valuesKeys = new Object[1];

						valuesKeys[0] = enrollnumber;
						if (rows.Find(valuesKeys) == null)
						{
							DataRow _newRow = this.DataSet.Tables[Dm_Time_Device_User_Info.TABLE_NAME].NewRow();
							_newRow["user_name"] = enrollnumber;
							_newRow["name"] = strName;
							_newRow["printcard"] = idwCardNo;
							_newRow["password"] = tmpData;
							_newRow["employee_data"] = strEmployeeData;
							_newRow["temp_total"] = tempTotal;
							_newRow["privilege"] = idwPrivilege;
							_newRow["flag"] = templateFlag;
							_newRow["enabled"] = enabled;
							this.DataSet.Tables[Dm_Time_Device_User_Info.TABLE_NAME].Rows.Add(_newRow);
						}
					}
				}

				bool blnEnableEndSucsess = Device.EnableDevice(device_id, true);
				DisConnectToDevice();
				return this.DataSet.Tables[GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Device_User_Info.TABLE_NAME];
			}
			catch (Exception ex)
			{
				bool blnEnableEndSucsess = Device.EnableDevice(device_id, true);
				DisConnectToDevice();
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Writes stored fingerprint templates for one employee, or for all employees when
		/// enrollnumber is -1, and face data for every employee row that has it. Returns false only
		/// on a face write failure, a failed connection or an exception.
		/// </summary>
		public bool SetFingerEmployeeOnDevice(int machine_id, int enrollnumber)
		{
			try
			{
				String[] strArray;
				DataTable dt_Emp = base.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_Employee.TABLE_NAME, "*");
				DataTable masterDetail = this.DataSet.Tables[Dm_Time_Employee.TABLE_NAME];
				// Keys are set so later Find calls on these tables work; the device row is found
				// by def_id.
				masterDetail.PrimaryKey = new DataColumn[] { this.DataSet.Tables[Dm_Time_Employee.TABLE_NAME].Columns["user_name"] };
				DataTable dtInfo = this.DataTable;
				dtInfo.PrimaryKey = new DataColumn[] { dtInfo.Columns["def_id"] };

				DataRow Row = this.DataTable.Rows.Find(machine_id);

				bool fingerTemplate = false;
				bool enrollFace = false;
				fingerTemplate = this.Check_Is_Finger(machine_id);
				enrollFace = this.Check_Is_Face(machine_id);

				// Pending window messages are processed before the long device calls.
				System.Windows.Forms.Application.DoEvents();

				// When this field is true the writes use the current connection; otherwise a TCP
				// connection is opened from the device row.
				if (this.cd53113b0adafbf0db63dc702d5c4b051 == true)
				{
					bool swICSuccess = Device.EnableDevice(machine_id, false);
					foreach (DataRow item in this.DataSet.Tables[Dm_Time_Employee.TABLE_NAME].Rows)
					{
						if (fingerTemplate == true)
						{
							if (StringUtils.Equals(enrollnumber.ToString(), item["user_name"].ToString()) || enrollnumber == -1)
							{
								string emp_data = item["employee_data"].ToString();
								// The string is split on each backtick, so "0ABC``3XYZ``" gives
								// "0ABC", "", "3XYZ", "", ""; the empty pieces are skipped.
								char[] delimiter = "``".ToCharArray();
								strArray = emp_data.Split(delimiter);
								for (int idx = 0; idx < strArray.Length; idx++)
								{
									if (StringUtils.Equals(strArray[idx], "") == false)
									{
										try
										{
											// The first character gives the finger index and the
											// rest is the template; a piece that fails to parse or
											// write is ignored.
											int finger_idx = Convert.ToInt32(strArray[idx].Substring(0, 1));

											bool setUserTmp = Device.SetUserTmpExStr(machine_id, item["user_name"].ToString(), finger_idx, 1, strArray[idx].Substring(1));
										}
										catch
										{
										}
									}
								}
							}
						}

						// Face data is not filtered by enrollnumber, so it is written for every
						// employee row with non-empty strFaceData.
						if (enrollFace == true)
						{
							try
							{
								if (item["strFaceData"].ToString().Length > 0)
								{
									bool isSucsessSetUserFace = Device.SetUserFaceStr(machine_id, item["user_name"].ToString(), 50, item["strFaceData"].ToString(), 2912);
								}
							}
							catch
							{
								// A face write error re-enables the device and stops the whole
								// upload with false.
								bool isSucsessCancelEnableDvDisable = Device.EnableDevice(machine_id, true);
								return false;
							}
						}
					}

					bool isSucsessCancelEnableDvEnable = Device.EnableDevice(machine_id, true);
				}
				else
				{
					// A connect type other than TCP skips all writes and reaches the final return
					// true.
					if (StringUtils.Equals(Row["Connect_Type"].ToString(), "TCP") == true)
					{
						if (this.ConnectToDevice(Row["IP"].ToString(), Convert.ToInt32(Row["Port"]), Convert.ToInt32(Row["Comm_Password"])))
						{
							bool swICSuccess = Device.EnableDevice(machine_id, false);
							foreach (DataRow item in this.DataSet.Tables[Dm_Time_Employee.TABLE_NAME].Rows)
							{
								if (fingerTemplate == true)
								{
									if (StringUtils.Equals(enrollnumber.ToString(), item["user_name"].ToString()) || enrollnumber == -1)
									{
										string emp_data = item["employee_data"].ToString();
										char[] delimiter = "``".ToCharArray();
										strArray = emp_data.Split(delimiter);
										// Only strings that split into at most nine pieces are
										// written.
										if (strArray.Length <= 9)
										{
											for (int idx = 0; idx < strArray.Length; idx++)
											{
												try
												{
													if (strArray[idx] != null)
													{
														// Pieces of two characters or fewer are skipped; if
														// the first character is not a digit, the piece's
														// position in the array is used as the finger index.
														if (strArray[idx].Length > 2)
														{
															int toInt = idx;
															try
															{
																toInt = Convert.ToInt32(strArray[idx].Substring(0, 1));
															}
															catch
															{
															}
															bool setUserTmp = Device.SetUserTmpExStr(machine_id, item["user_name"].ToString(), toInt, 1, strArray[idx].Substring(1));
														}
													}
												}
												catch
												{
												}
											}
										}
									}
								}

								if (enrollFace == true)
								{
									try
									{
										if (item["strFaceData"].ToString().Length > 0)
										{
											bool isSucsessSetUserFace = Device.SetUserFaceStr(machine_id, item["user_name"].ToString(), 50, item["strFaceData"].ToString(), 2912);
										}
									}
									catch
									{
										bool isSucsessCancelEnableDvDisable = Device.EnableDevice(machine_id, true);
										return false;
									}
								}
							}

							bool isSucsessCancelEnableDvEnable = Device.EnableDevice(machine_id, true);
							DisConnectToDevice();
						}
						else
						{
							return false;
						}
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>清空设备上的数据</summary>
		public bool DeleteAllDataOnDevice(int devive_id, int Flag, string ipaddress, int port, int comm_pass)
		{
			if (this.ConnectToDevice(ipaddress, port, comm_pass))
			{
				// Flag is passed unchanged to ClearData. The method returns false if either the
				// connection or the clear fails, and it disconnects only after a successful clear.
				if (Device.ClearData(devive_id, Flag))
				{
					this.DisConnectToDevice();
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
	}
}
