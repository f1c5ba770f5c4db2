using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness;
using HtmlAgilityPack;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
		private void RemoteAttDeviceLog_New(string[] infoLog)
		{
			try
			{
				long macAdd = Conversions.ToLong(infoLog[0]);
				DateTime dtePunch = Convert.ToDateTime(infoLog[1]);
				int intType = Conversions.ToInteger(infoLog[2]);
				int mode = Conversions.ToInteger(infoLog[3]);
				int intWorkCode = 0;
				if (infoLog.Length > 7)
				{
					intWorkCode = Conversions.ToInteger(Interaction.IIf(Versioned.IsNumeric(infoLog[4]), infoLog[4], 10));
				}
				string typeKeep;
				switch (intType)
				{
				case 0:
					typeKeep = "Check In";
					break;
				case 1:
					typeKeep = "Check Out";
					break;
				case 2:
					typeKeep = "Break Out";
					break;
				case 3:
					typeKeep = "Break In";
					break;
				case 4:
					typeKeep = "OT-In";
					break;
				case 5:
					typeKeep = "OT-Out";
					break;
				case 8:
					typeKeep = "Break Out";
					break;
				case 9:
					typeKeep = "Break In";
					break;
				default:
					typeKeep = "Check Out";
					break;
				}
				string strMode;
				switch (mode)
				{
				case 0:
				case 3:
					strMode = "Fingerprint";
					break;
				case 2:
					strMode = "Cards";
					break;
				case 1:
					strMode = "Password";
					break;
				default:
					strMode = "Cards";
					break;
				}
				string strLog = "MacAdd: " + Conversions.ToString(macAdd) + " - " + "PunchTime: " + dtePunch.ToString("dd-MM-yyyy HH:mm") + " - " + "statetypekeeping: " + typeKeep + " - " + "statemodekeeping: " + strMode + " - " + "workcode: " + Conversions.ToString(intWorkCode);
				string[] aryLog = new string[9]
				{
					Conversions.ToString(macAdd),
					"",
					dtePunch.ToString("dd-MM-yyyy HH:mm"),
					"",
					typeKeep,
					"",
					strMode,
					"",
					Conversions.ToString(intWorkCode)
				};
				string strLogJoined = string.Concat(aryLog);
			}
			catch (Exception ex)
			{
				Exception ex2 = ex;
				cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Remote Att Device Log. " + ex2.ToString());
			}
		}

		private static void RemoteAttDeviceLogToDataBaseNew(GARRERIAMain p_objSystem, string macAdd, int mode, string PIN2, HttpListenerRequest request)
		{
			try
			{
				int intUserEnrollNumber = 0;
				using (StreamReader readStream = new StreamReader(request.InputStream))
				{
					string strLine = readStream.ReadLine();
					while (strLine != null)
					{
						strLine = strLine.Trim();
						if (strLine.ToUpper().StartsWith("LOG:"))
						{
							string logLine = strLine;
							char[] separator = new char[1];
							separator[0] = ':';
							string[] infoLog = logLine.Split(separator);
							if (infoLog.Length == 4)
							{
								string staffId = infoLog[1];
								char[] separator2 = new char[1];
								separator2[0] = '=';
								intUserEnrollNumber = Convert.ToInt32(staffId.Split(separator2)[1]);
								string dte = infoLog[3];
								char[] separator3 = new char[1];
								separator3[0] = '=';
								string dt = dte.Split(separator3)[1];
								dt = dt + "";
								try
								{
									if (dt.Length > 10)
									{
										string strSql = "INSERT FT_SilkVue_Device_Transfers_Records(MacAdd,StaffId,FingericsStaffId,InOutMode,PunchTime,statemodekeeping,workcode,uploadstatus) VALUES(@MacAdd,@StaffId,'',@InOutMode,@PunchTime,'Online','0',0)";
										DbCommand cmd = p_objSystem.DbMain.GetSqlStringCommand(strSql);
										p_objSystem.DbMain.AddInParameter(cmd, "@MacAdd", DbType.Int32, intUserEnrollNumber);
										p_objSystem.DbMain.AddInParameter(cmd, "@InOutMode", DbType.String, dt);
										int intRow = p_objSystem.DbMain.ExecuteNonQuery(cmd);
									}
								}
								catch (Exception ex)
								{
									Exception ex2 = ex;
									p_objSystem.ExceptionManager.LogError("Add Record to Database. " + ex2.ToString());
								}
							}
						}
						strLine = readStream.ReadLine();
					}
				}
			}
			catch (Exception ex)
			{
				Exception ex3 = ex;
				p_objSystem.ExceptionManager.LogError("Remote Date and Time to Database. " + ex3.ToString());
			}
		}

		private static string GetMessageBack(GARRERIAMain p_objSystem, string strReply, string strCount)
		{
			try
			{
				string strMessage2;
				if (Operators.CompareString(strReply, "OK", TextCompare: false) == 0)
				{
					strMessage2 = "Records reached application successfully , the number of records is \"" + Conversions.ToString(strCount) + "\".";
				}
				else if (Operators.CompareString(strReply, "FAIL", TextCompare: false) == 0)
				{
					strMessage2 = "An error occurred while writing data to DB, only a part of the record was added.";
				}
				else if (Operators.CompareString(strReply, "PARTOK", TextCompare: false) == 0)
				{
					strMessage2 = "Records reached application successfully , The number of records is \"" + strCount + "\" The recordings are specified in the list﻿.";
				}
				else if (Operators.CompareString(strReply, "PARTOK_EXPLACE", TextCompare: false) == 0)
				{
					strMessage2 = "The device is a device with more than one seat﻿, Records reached application successfully , The number of records is \"" + strCount + "\" The recordings are specified in the list﻿.";
				}
				else if (Operators.CompareString(strReply, "AllOK", TextCompare: false) == 0)
				{
					strMessage2 = "Records reached application successfully , the number of records is \"" + Conversions.ToString(strCount) + "\".";
				}
				else if (Operators.CompareString(strReply, "Operation Fail", TextCompare: false) == 0)
				{
					strMessage2 = "The process was not completed successfully.";
				}
				else if (Operators.CompareString(strReply, "NONEED", TextCompare: false) == 0)
				{
					strMessage2 = "The device does not support the command.﻿";
				}
				else if (Operators.CompareString(strReply, "NoPrivilege", TextCompare: false) == 0)
				{
					strMessage2 = "Execution of the command is rejected due to lack of authority﻿.";
				}
				else if (Operators.CompareString(strReply, "NoParam", TextCompare: false) == 0)
				{
					strMessage2 = "Execution of the command is rejected due to lack of authority﻿.";
				}
				else if (Operators.CompareString(strReply, "EmptyData", TextCompare: false) == 0)
				{
					strMessage2 = "There is no data ".ToUnicode("");
				}
				else
				{
					strMessage2 = strCount + " Records reached application successfully";
				}
				return strMessage2;
			}
			catch (Exception ex)
			{
				Exception ex2 = ex;
				p_objSystem.ExceptionManager.LogError("Get Message Back. " + ex2.Message);
				return string.Empty;
			}
		}
    }
}
