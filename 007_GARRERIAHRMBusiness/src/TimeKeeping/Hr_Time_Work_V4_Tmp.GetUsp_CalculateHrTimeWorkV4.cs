/*
 * Runs the stored procedure named by Hr_Time_Work_V4_Cls.FullName to calculate time-work data from
 * a start date and a time-work type, and loads every result set into a caller-supplied DataSet.
 * Before the call it empties the target tables so rows from an earlier run do not mix with the new
 * ones. After the call it reads a message output parameter, and only when that message is blank
 * does it put primary keys on each loaded table. The caller gets true or false, and the message or
 * the exception text through msg.
 */
using System;
using System.Data;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_V4_Tmp : ObjectBase
	{
		/// <summary>
		/// Returns true only when the procedure leaves its message parameter blank and every key
		/// assignment succeeds. Otherwise it returns false with msg set either to the procedure's
		/// message or to an exception's text. dataSet is changed in place in both cases.
		/// </summary>
		public static bool GetUsp_CalculateHrTimeWorkV4(GARRERIAMain garreriaMain, DataSet dataSet, 
			DateTime startDate, string timeWorkTypeId,
			ref string msg, string listEmployee = "")
		{
			// Any exception from building the command, running the procedure or setting keys is
			// turned into a false result with the exception text, so callers must check the return
			// value instead of catching.
			try
			{
				// These are the names LoadDataSet gives to the tables it fills, so their order has
				// to follow the order of the result sets the procedure returns. Reordering this
				// array would load rows into the wrong table names.
				string[] lstTableName = { Hr_Time_Work_V4.TN_Data, 
					Hr_Time_Work_V4.TN_Hr_Time_Work,
					Hr_Time_Work_V4.TN_Hr_Time_Register,
					Hr_Time_Work_V4.TN_Hr_Time_Work_Detail,
					Hr_Time_Work_V4.TN_Hr_Time_Merge,
					Hr_Time_Work_V4.TN_Hr_Time_Off,
					Hr_Time_Work_V4.TN_Hr_Time_Work_Summary_By_Month,
					Hr_Time_Work_V4.TN_Hr_Time_Work_Summary_By_Year,
					Hr_Time_Work_V4.TN_Hr_Working_Infor,
					Hr_Time_Work_V4.TN_Hr_Working_Infor_Detail,
					Hr_Time_Work_V4.TN_Hr_Working_Infor_Merge,
					Hr_Time_Work_V4.TN_Hr_Hour_Work,
					Hr_Time_Work_V4.TN_Hr_Hour_Time_Work_Type,
					Hr_Time_Work_V4.TN_Hr_Hour_OT,
					Data.TN_Hr_Exception_Employee,
					Data.TN_Hr_Reason,
					Data.TN_Hr_Hour_Time_Work_System_View };

				// Each existing table is cleared of rows but kept with its columns, so a DataSet
				// reused across calls starts empty. A missing table is skipped, and it is left for
				// the load to create.
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Data] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Data].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Register] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Register].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work_Detail] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work_Detail].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Merge] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Merge].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Off] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Off].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work_Summary_By_Month] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work_Summary_By_Month].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work_Summary_By_Year] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Time_Work_Summary_By_Year].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Working_Infor] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Working_Infor].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Working_Infor_Detail] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Working_Infor_Detail].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Working_Infor_Merge] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Working_Infor_Merge].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Hour_Work] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Hour_Work].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Hour_Time_Work_Type] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Hour_Time_Work_Type].Clear();
				if (dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Hour_OT] != null)
					dataSet.Tables[Hr_Time_Work_V4.TN_Hr_Hour_OT].Clear();
				if (dataSet.Tables[Data.TN_Hr_Exception_Employee] != null)
					dataSet.Tables[Data.TN_Hr_Exception_Employee].Clear();
				if (dataSet.Tables[Data.TN_Hr_Reason] != null)
					dataSet.Tables[Data.TN_Hr_Reason].Clear();
				if (dataSet.Tables[Data.TN_Hr_Hour_Time_Work_System_View] != null)
					dataSet.Tables[Data.TN_Hr_Hour_Time_Work_System_View].Clear();

				// The command text is the procedure name, and setting CommandType to
				// StoredProcedure makes it run as a procedure call rather than as SQL text.
				var dbCommand = garreriaMain.DbMain.GetSqlStringCommand(Hr_Time_Work_V4_Cls.FullName);
				dbCommand.CommandType = CommandType.StoredProcedure;
				// The organization lists, user id and network value all come from the current
				// user's session in garreriaMain.UserInfo, so the result depends on who is logged
				// in as well as on the arguments.
				garreriaMain.DbMain.AddInParameter(dbCommand, p_List_OrganizationID, DbType.String, garreriaMain.UserInfo.ListOrganizationID);
				garreriaMain.DbMain.AddInParameter(dbCommand, p_List_Pr_OrganizationID, DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
				garreriaMain.DbMain.AddInParameter(dbCommand, Hr_Time_Work_V4_Cls.p_ListEmployeeID, DbType.String, listEmployee);
				garreriaMain.DbMain.AddInParameter(dbCommand, Hr_Time_Work_V4_Cls.p_Time_Work_Type_Id, DbType.String, timeWorkTypeId);
				// The two reason-type constants are sent as strings.
				garreriaMain.DbMain.AddInParameter(dbCommand, Hr_Time_Work_V4_Cls.p_Is_Forget, DbType.String, Hr_Reason_Type.Is_Forget);
				garreriaMain.DbMain.AddInParameter(dbCommand, Hr_Time_Work_V4_Cls.p_Is_Unknow, DbType.String, Hr_Reason_Type.Is_Unknow);
				// Only the date part is sent, so a startDate carrying a time such as 14:30 is
				// passed as midnight of that day.
				garreriaMain.DbMain.AddInParameter(dbCommand, Hr_Time_Work_V4_Cls.p_StartDate, DbType.Date, startDate.Date);
				garreriaMain.DbMain.AddInParameter(dbCommand, Employee.FN_UserName, DbType.String, garreriaMain.UserInfo.UserID);
				garreriaMain.DbMain.AddInParameter(dbCommand, Hr_Time_Work_V4_Cls.p_Local_network, DbType.String, garreriaMain.UserInfo.Local_network);
				// The output parameter holds up to 500 characters, and it is read after the load
				// to decide between success and failure.
				garreriaMain.DbMain.AddOutParameter(dbCommand, Hr_Time_Work_V4_Cls.p_Message, DbType.String, 500);

				// The tables were cleared above, so what this load places in them is only this
				// run's result.
				garreriaMain.DbMain.LoadDataSet(dbCommand, dataSet, lstTableName);
				// If the procedure leaves the parameter unset, its value is DBNull, whose ToString
				// gives an empty string, and that counts as success below.
				msg = dbCommand.Parameters[Hr_Time_Work_V4_Cls.p_Message].Value.ToString();

				// A blank or whitespace-only message is success.
				if (string.IsNullOrWhiteSpace(msg))
				{
					// Keys are set only after a successful load. Each table is checked for null
					// because a result set may not have produced a table. Setting a key throws if
					// the named column is missing or its values are not unique, and the catch
					// below turns that into false.
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Data] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Data].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Data].Columns[Employee.FN_Employee_Id] };
                    }
						
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work].Columns[Employee.FN_Hr_Time_Work_Id] };
                    }
						
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Register] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Register].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Register].Columns[Employee.FN_Hr_Time_Register_Id] };
                    }

					// This table is keyed on the Hr_Time_Merge_Id column instead of its own id, so
					// each merge id may appear only once in it.
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Detail] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Detail].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Detail].Columns["Hr_Time_Merge_Id"] };
                    }

					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Merge] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Merge].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Merge].Columns[Employee.FN_Hr_Time_Work_Id] };
                    }

					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Off] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Off].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Off].Columns["Hr_Time_Off_Id"] };
                    }

					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Summary_By_Month] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Summary_By_Month].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Summary_By_Month].Columns["Hr_Time_Work_Summary_By_Year_Id"] };
                    }
						
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Summary_By_Year] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Summary_By_Year].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Time_Work_Summary_By_Year].Columns["Hr_Time_Work_Summary_By_Year_Id"] };
                    }

					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor].Columns[Employee.FN_Employee_Id] };
                    }

					// This key has two columns, so one employee may have several rows as long as
					// each has a different index, for example employee 7 with index 0 and index 1.
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Detail] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Detail].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Detail].Columns[Employee.FN_Employee_Id]
							, dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Detail].Columns[Hr_Time_Work_V4_Cls.FN_Working_Infor_Index]};
                    }

					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Merge] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Merge].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Working_Infor_Merge].Columns[Employee.FN_Employee_Id] };
                    }
						
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_Work] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_Work].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_Work].Columns["Hr_Hour_Work_Id"] };
                    }

					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_Time_Work_Type] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_Time_Work_Type].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_Time_Work_Type].Columns["Hr_Hour_Time_Work_Type_Id"] };
                    }

					// Rows here are unique per pair of hour type and employee, so the same hour
					// type may repeat across different employees.
					if (dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_OT] != null)
                    {
						dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_OT].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_OT].Columns["Hr_Hour_Time_Work_Type_Id"]
							, dataSet.Tables[Hr_Time_Work_V4_Cls.TableName_Hr_Hour_OT].Columns[Employee.FN_Employee_Id] };
                    }

					if (dataSet.Tables[Data.TN_Hr_Exception_Employee] != null)
                    {
						dataSet.Tables[Data.TN_Hr_Exception_Employee].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Data.TN_Hr_Exception_Employee].Columns[Employee.FN_Employee_Id] };
                    }

					// Reasons are keyed on type and id together, so the same id may be used under
					// different reason types.
					if (dataSet.Tables[Data.TN_Hr_Reason] != null)
                    {
						dataSet.Tables[Data.TN_Hr_Reason].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Data.TN_Hr_Reason].Columns[Hr_Reason.FN_Hr_Reason_Type],
							dataSet.Tables[Data.TN_Hr_Reason].Columns[Hr_Reason.FN_Hr_Reason_Id]};
                    }

					// Like the OT table, this one is unique per pair of employee and hour type.
					if (dataSet.Tables[Data.TN_Hr_Hour_Time_Work_System_View] != null)
                    {
						dataSet.Tables[Data.TN_Hr_Hour_Time_Work_System_View].PrimaryKey =
							new DataColumn[] { dataSet.Tables[Data.TN_Hr_Hour_Time_Work_System_View].Columns[Employee.FN_Employee_Id],
							dataSet.Tables[Data.TN_Hr_Hour_Time_Work_System_View].Columns["Hr_Hour_Time_Work_Type_Id"]};
                    }

					// All present tables now have keys, so callers can look rows up with
					// Rows.Find.
					return true;
				}
				else
				{
					// Here msg holds the procedure's message. The tables already hold whatever the
					// load returned, but without primary keys.
					return false;
				}
			}
			catch (Exception ex)
			{
				// msg is overwritten with the exception text. Tables may be left cleared, partly
				// loaded or partly keyed, depending on where the failure happened.
				msg = ex.Message;
				return false;
			}
		}
	}
}
