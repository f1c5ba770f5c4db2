/*
 * Turns pending rows in DEVICE_COMMAND_STATUS into one command string for a time device, parses
 * the fields of a device log entry, and records per-command and per-device stamps.
 * Return_Remote_Connections reads the rows still at status 0 for this instance's serial number and
 * marks each one as status 1 through the private UpdateStamp while it builds the string.
 * UpdateReturn and Check_ReturnTime write and read the reply time for one command ID. The private
 * helpers log and rethrow errors, while the public stamp writers only log them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Device_Remote_Connections : ObjectBase
	{
		/// <summary>
		/// Each entry is expected as "name value"; the name is matched case-insensitively and only
		/// the first word after the space is kept. An entry with no space throws when index 1 is
		/// read, the catch logs it, and nothing is stored.
		/// </summary>
		private void AddLog(string[] sCommand)
		{
			try
			{
				short device_commands_id = c88d4d9aa8cb98fa5b7606cf3be54daaf;
				int hr_employee_card_id = 0;
				int device_away_shift_id = 0;
				int device_away_leavecategory_id = 0;
				string log_pin = string.Empty;
				string sdate = string.Empty;
				string sX = string.Empty;
				string X = string.Empty;
				string note = string.Empty;
				string admin_note = string.Empty;
				// The check time comes from the server clock when parsing starts, not from any
				// field in the command.
				DateTime checktime = Functions.GetDateTimeServer(cf21f16a9cc598330f22e380fc8945cfd);
				bool ischeckout = false;
				int file_id = 0;
				int lastIndex = sCommand.Length - 1;

				for (int i = file_id; i <= lastIndex; i++)
				{
					if (sCommand[0] == "")
						continue;
					string[] arrCommand = sCommand[i].Split(' ');
					string sAttributeName = arrCommand[0].ToLower();
					if (sAttributeName == "id")
					{
						// Convert.ToInt32 throws on non-integer text such as "12.5", which also
						// ends in the catch.
						hr_employee_card_id = Convert.ToInt32(arrCommand[1]);
					}
					else if (sAttributeName == "pin")
					{
						log_pin = arrCommand[1];
					}
					else if (sAttributeName == "shift_id")
					{
						device_away_shift_id = Conversions.ToInteger(arrCommand[1]);
					}
					else if (sAttributeName == "note_checkin")
					{
						note = arrCommand[1];
					}
					else if (sAttributeName == "x")
					{
						X = arrCommand[1];
						// Both the raw x value and the result derived from it are passed on.
						sX = cd8f64b97b6051cdb18cd3f874922f77c(X);
					}
					else if (sAttributeName == "leavecategory_id")
					{
						device_away_leavecategory_id = Conversions.ToInteger(arrCommand[1]);
					}
					else if (sAttributeName == "leavecategory")
					{
						admin_note = arrCommand[1];
					}
				}

				// The same parsed values go to one of two handlers, chosen by this check on the
				// card ID.
				if (Check_Hr_Employee_Card_Temp(hr_employee_card_id))
				{
					c86b4cee749ecb293dbf66e59191f44c1(device_commands_id, hr_employee_card_id, log_pin, sdate, sX, X, note,
						device_away_shift_id, device_away_leavecategory_id, admin_note, checktime, ischeckout);
				}
				else
				{
					ce66ba8bc349c020a9eed42c551ca7c6f(device_commands_id, hr_employee_card_id, log_pin, sdate, sX, X, note,
						device_away_shift_id, device_away_leavecategory_id, admin_note, checktime, ischeckout);
				}
			}
			catch (Exception ex)
			{
				this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
			}
		}
		/// <summary>
		/// Returns the concatenated commands, or an empty string when nothing is pending or any
		/// step fails.
		/// </summary>
		private string Return_Remote_Connections()
		{
			string result;
			try
			{
				var sBuffer = string.Empty;
				var sTotalBuffer = string.Empty;
				string sSql = "select * from DEVICE_COMMAND_STATUS";
				sSql = string.Concat(sSql, " where DEVICE_SERIALNUMBER = ", GARRERIAMain.BuildParameterName("DEVICE_SERIALNUMBER"), " and COMMAND_STATUS_ID = 0");
				var command = base.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
				GARRERIAMain.DbMain.AddInParameter(command, "DEVICE_SERIALNUMBER", DbType.String, this.c060f038a9bf3eb439dd5aaa03adb8aa0);
				// LoadDataSet adds rows to an existing table, so earlier rows are cleared first to
				// keep them from being sent again.
				if (base.DataSet.Tables["REMOTE_CONNECTIONS"] != null)
				{
					base.DataSet.Tables["REMOTE_CONNECTIONS"].Clear();
				}
				GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "REMOTE_CONNECTIONS");
				var sqlData = base.DataSet.Tables["REMOTE_CONNECTIONS"];
				if (sqlData.Rows.Count > 0)
				{
					int lowerBoundResult = 0;
					int upperBoundResult = sqlData.Rows.Count - 1;
					for (int i = lowerBoundResult; i <= upperBoundResult; i++)
					{
						var sCommandBody = Conversions.ToString(sqlData.Rows[i]["BODY"]);
						// For ID 15 and BODY "PIN=3" this gives "C:15:DATA UPDATE DEVICE_AWAY
						// PIN=3S_SEPARATE"; the body is followed directly by S_SEPARATE with no
						// space.
						var sCommand = string.Concat("C:", sqlData.Rows[i]["ID"].ToString(), ":DATA UPDATE DEVICE_AWAY ", sCommandBody, "S_SEPARATE");
						sTotalBuffer = string.Concat(sTotalBuffer, sCommand);
						sBuffer = sTotalBuffer;
						// Each row is set to status 1 as soon as it is appended, so the next call
						// will not select it. If this update throws, the catch returns an empty
						// string, even though rows handled earlier in this pass are already at
						// status 1.
						UpdateStamp(sqlData.Rows[i]["ID"].ToString());
					}
					result = sBuffer;
				}
				else
				{
					result = string.Empty;
				}
			}
			catch (Exception ex)
			{
				this.cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
				result = string.Empty;
			}
			return result;
		}
		/// <summary>
		/// Sets status 1 with the server time for one command ID. It rethrows after logging, so the
		/// caller's catch decides what happens next.
		/// </summary>
		private void UpdateStamp(string sID)
		{
			try
			{
				var sSql = "UPDATE DEVICE_COMMAND_STATUS SET DATE_MODIFIED = @DATE_MODIFIED, COMMAND_STATUS_ID = @COMMAND_STATUS_ID";
				sSql = string.Concat(sSql, " WHERE ID = ", GARRERIAMain.BuildParameterName("ID"));
				var command = base.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
				GARRERIAMain.DbMain.AddInParameter(command, "DATE_MODIFIED", DbType.DateTime, Functions.GetDateTimeServer(base.GARRERIAMain));
				GARRERIAMain.DbMain.AddInParameter(command, "COMMAND_STATUS_ID", DbType.Int32, 1);
				GARRERIAMain.DbMain.AddInParameter(command, "ID", DbType.String, sID);
				int rowsAffected = GARRERIAMain.DbMain.ExecuteNonQuery(command);
			}
			catch (Exception ex)
			{
				cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
				throw;
			}
		}
		/// <summary>
		/// Stores the device's reply value and the server time against one command ID, and rethrows
		/// on error.
		/// </summary>
		private void UpdateReturn(string sID, int iReturn)
		{
			try
			{
				var sSql = "UPDATE DEVICE_COMMAND_STATUS SET RETURN_TIME = @RETURN_TIME, RETURN_VALUE = @RETURN_VALUE";
				sSql = string.Concat(sSql, " WHERE ID = ", GARRERIAMain.BuildParameterName("ID"));
				var command = base.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
				GARRERIAMain.DbMain.AddInParameter(command, "RETURN_TIME", DbType.DateTime, Functions.GetDateTimeServer(base.GARRERIAMain));
				GARRERIAMain.DbMain.AddInParameter(command, "RETURN_VALUE", DbType.Int32, iReturn);
				GARRERIAMain.DbMain.AddInParameter(command, "ID", DbType.String, sID);
				int rowsAffected = GARRERIAMain.DbMain.ExecuteNonQuery(command);
			}
			catch (Exception ex)
			{
				cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
				throw;
			}
		}
		/// <summary>
		/// An empty result can mean that no reply time is set (DBNull), that no row has this ID
		/// (ExecuteScalar gives null), or that the query failed.
		/// </summary>
		public string Check_ReturnTime(string device_commands_id)
		{
			try
			{
				var sSql = string.Concat("SELECT RETURN_TIME FROM DEVICE_COMMAND_STATUS WHERE ID = ", GARRERIAMain.BuildParameterName("ID"));
				var command = base.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
				GARRERIAMain.DbMain.AddInParameter(command, "ID", DbType.String, device_commands_id);
				object oRef = null;
				oRef = GARRERIAMain.DbMain.ExecuteScalar(command);
				if (oRef != null && oRef != DBNull.Value)
				{
					return oRef.ToString();
				}
				return string.Empty;
			}
			catch (Exception ex)
			{
				cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
				return string.Empty;
			}
		}
		/// <summary>
		/// Saves a stamp for the device row with this serial number, using the given garreriaMain
		/// rather than the instance's own. Errors are only logged, so a failed write goes unnoticed
		/// by the caller.
		/// </summary>
		public void UpdateStamp(GARRERIAMain garreriaMain, string Stamp, string SerialNumber)
		{
			try
			{
				string sSql = string.Concat("UPDATE TIME_DEVICE SET STAMP = ", garreriaMain.BuildParameterName("Stamp"), " ");
				sSql = string.Concat(sSql, " WHERE SERIAL_NUMBER = ", garreriaMain.BuildParameterName("SerialNumber"));
				var cmd = garreriaMain.DbMain.GetSqlStringCommand(sSql);
				garreriaMain.DbMain.AddInParameter(cmd, "Stamp", DbType.String, Stamp);
				garreriaMain.DbMain.AddInParameter(cmd, "SerialNumber", DbType.String, SerialNumber);
				int rowsAffected = garreriaMain.DbMain.ExecuteNonQuery(cmd);
			}
			catch (Exception ex)
			{
				garreriaMain.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
			}
		}
		/// <summary>
		/// Works like the stamp writer above but sets OP_STAMP, and it also only logs errors.
		/// </summary>
		public void UpdateOpStamp(GARRERIAMain garreriaMain, string OpStamp, string SerialNumber)
		{
			try
			{
				string sSql = string.Concat("UPDATE TIME_DEVICE SET OP_STAMP = ", garreriaMain.BuildParameterName("OpStamp"), " ");
				sSql = string.Concat(sSql, " WHERE SERIAL_NUMBER = ", garreriaMain.BuildParameterName("SerialNumber"));
				var cmd = garreriaMain.DbMain.GetSqlStringCommand(sSql);
				garreriaMain.DbMain.AddInParameter(cmd, "OpStamp", DbType.String, OpStamp);
				garreriaMain.DbMain.AddInParameter(cmd, "SerialNumber", DbType.String, SerialNumber);
				int rowsAffected = garreriaMain.DbMain.ExecuteNonQuery(cmd);
			}
			catch (Exception ex)
			{
				garreriaMain.ExceptionManager.LogError("DEVICE_REMOTECONNECTIONS" + ex.ToString());
			}
		}
	}
}
