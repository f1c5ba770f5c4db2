/*
 * Loads flight ticket booking requests from the MELTETIX_Book_Ticket_Flight table into the DataSet
 * inherited from ObjectBase, and adds the extra named tables that LoadOtherDm builds or fetches.
 * The constructor optionally calls LoadData and then LoadFields. LoadEmptyData and LoadData both
 * fill the table named by TableName and point DataTable at it, but only LoadEmptyData goes on to
 * call LoadOtherDm. LoadData filters by the caller's Condittion, a date window and Status_Id. It
 * then writes an Is_Green code into rows and decrypts Note_Cancel, and Status_Id decides which of
 * these rules run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	public class MELTETIX_Book_Ticket_Flight : ObjectBase
	{
		/// <summary>
		/// Day_Start and Day_End form the window LoadData uses only when Condittion is set. A row
		/// passes when its own Day_End is on or after Day_Start and its own Day_Start is on or
		/// before Day_End, so any overlap counts. For a window of 1 to 31 March, a row running 25
		/// February to 2 March is kept.
		/// </summary>
		public DateTime Day_Start;

		public DateTime Day_End;

		public bool Is_Manager;

		/// <summary>
		/// Chooses both the SQL status filter and the row post-processing in LoadData; the empty
		/// default selects the branch that applies every Is_Green rule.
		/// </summary>
		public string Status_Id = string.Empty;

		/// <summary>
		/// LoadData runs before LoadFields, so FieldCollection and ExcludedFieldList are not yet
		/// set while rows load; with isEmpty true no rows are loaded here. NoDanhMuc is handed to
		/// the base and later read as NoDanhmuc by LoadOtherDm.
		/// </summary>
		public MELTETIX_Book_Ticket_Flight(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "MELTETIX_Book_Ticket_Flight", NoDanhMuc)
		{
			if (!isEmpty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// The list is replaced on each call rather than appended to, so calling LoadFields
			// twice does not duplicate entries; each entry is fetched from FieldManager for this
			// table with the DbType given.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Code", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Name", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "From_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Request_Datetime", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "To_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Departure_Place_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Destination_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Note", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status_Id", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Bank_Fund_Tranfer_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cancel_Ecpense_Id", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Created_By", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Created_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Last_Updated_By", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Last_Updated_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Picture", DbType.Binary, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Update_Flight_Ticket", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Sus_Flight", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Parent_Request_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DBase_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FContact_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LContact_Id", DbType.Int64, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Flight", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Checkin", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Image_Ticket_Flight", DbType.Binary, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Note_Cancel", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Duration", DbType.Double, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Ticket_Flight", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Ticket_Flight_By", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Ticket_Flight_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Insurance", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Insurance_By", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Insurance_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Ticket_Flight_Note", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Insurance_Note", DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Cancel", DbType.Boolean, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cancel_Date", DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cancel_By", DbType.String, true));
			// Comma-separated names with no spaces, covering the table names LoadOtherDm adds, the
			// Day_Start and Day_End members, and other names that do not appear in FieldCollection
			// above.
			this.ExcludedFieldList = "Event_Schedule_Time,Ticket_Info,Status_Small_Info,Expense_Small_Info,Pay_Info,Destination_Info,Departure_Place_Info,Employee_Info,Day_Start,Day_End,Request_Datetime_Info,Flight_Ticket_Require,Is_View_Checkin,Work_Email,Status_Info,Bank_Fund_Tranfer_Info,Cancel_Expense_Info,Department_Info,Department_Online_Tr,Read_Only_Field_Cust";
		}

		public override void LoadOtherDm()
		{
			// When NoDanhmuc is set no extra tables are added. Each table below is added only if
			// the DataSet has none by that name yet, so repeated calls reuse what is there instead
			// of reloading or duplicating it.
			if (!base.NoDanhmuc)
			{
				if (base.DataSet.Tables.IndexOf("Request_Datetime_Info") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Request_Datetime_Info", "Value", "Request_Datetime");
				}
				if (base.DataSet.Tables.IndexOf("Status_Small_Info") < 0)
				{
					// Status_Small_Info is built in memory from MELTETIX_Status rather than loaded
					// through TableManager. Its Id and Name columns are untyped string columns.
					List<ItemCombobox> allStatus = MELTETIX_Status.GetAllStatus(base.GARRERIAMain);
					DataTable statusTable = new DataTable();
					statusTable.TableName = "Status_Small_Info";
					DataColumn idColumn = statusTable.Columns.Add("Id");
					DataColumn nameColumn = statusTable.Columns.Add("Name");
					foreach (ItemCombobox itemCombobox in allStatus)
					{
						DataRow statusRow = statusTable.NewRow();
						statusRow["Id"] = itemCombobox.Id;
						statusRow["Name"] = itemCombobox.Name;
						statusTable.Rows.Add(statusRow);
					}
					base.DataSet.Tables.Add(statusTable);
				}
				if (base.DataSet.Tables.IndexOf("Employee_Info") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Employee_Info", "Employee_Id", "Request_Datetime");
				}
				if (base.DataSet.Tables.IndexOf("Bank_Fund_Tranfer_Info") < 0)
				{
					// Filtered to From_Date on or before today's date, taken when this runs, so
					// the rows loaded depend on the day the object loads.
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Bank_Fund_Tranfer_Info", "Value", "From_Date <= convert(datetime, " + Functions.ParseDate(DateTime.Today) + ")");
				}
				if (base.DataSet.Tables.IndexOf("Departure_Place_Info") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Departure_Place_Info", "Departure_Place_Id", "Request_Datetime");
				}
				if (base.DataSet.Tables.IndexOf("Ticket_Info") < 0)
				{
					// Unlike the other tables, Ticket_Info is loaded through LoadTableByCommand
					// from the MELTETIX_Book_Ticket_Flight_Info source, limited to rows with
					// Is_Ticket_Flight=1.
					string condittion = "Is_Ticket_Flight=1";
					base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Ticket_Info", "Value", "MELTETIX_Book_Ticket_Flight_Info", condittion);
				}
				if (base.DataSet.Tables.IndexOf("Destination_Info") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Destination_Info", "Value", "Request_Datetime");
				}
			}
		}

		public override void LoadEmptyData()
		{
			// Fetches the table through the Get_Empty_Data command so the DataSet holds a table
			// under TableName; DataTable is pointed at it before LoadOtherDm adds the other
			// tables.
			string sqlStringCommand = Functions.GetSqlStringCommand(Procedures.Get_Empty_Data, base.TableName, "MELTETIX_Book_Ticket_Flight");
			base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStringCommand), base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
			this.LoadOtherDm();
		}

		public override void LoadData()
		{
			string commandText = Functions.GetSqlStringCommand(Procedures.Get_Data_Tym_Table, base.TableName, "MELTETIX_Book_Ticket_Flight");
			// With no Condittion the base command runs unfiltered: neither the date window nor the
			// Status_Id filter is added, though Status_Id still chooses the post-processing below.
			if (!Functions.StringIsEmpty(base.Condittion))
			{
				commandText = string.Concat(new string[]
				{
					commandText,
					" where (",
					base.Condittion,
					") and (Day_End>=convert(datetime, ",
					Functions.ParseDate(this.Day_Start),
					")) and (Day_Start <=convert(datetime, ",
					Functions.ParseDate(this.Day_End),
					"))"
				});
				if (!Functions.StringIsEmpty(this.Status_Id))
				{
					commandText += " and (Status_Id=@Status_Id)";
					// For WAITTING or CHECK the whole command, including the where clause built
					// above, is replaced by the Get_Total_Green_In_Table command, so those
					// statuses load without the Condittion, date or status filters.
					if (this.Status_Id == MELTETIX_Status.WAITTING || this.Status_Id == MELTETIX_Status.CHECK)
					{
						commandText = Functions.GetSqlStringCommand(Procedures.Get_Total_Green_In_Table, base.TableName, "MELTETIX_Book_Ticket_Flight");
					}
				}
			}
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
			// The parameter is attached on every call, whether or not the command text contains
			// @Status_Id.
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Status_Id", DbType.String, this.Status_Id);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			// Is_Green and Note_Cancel are written into the loaded rows, so the result needs an
			// Is_Green column and a numeric Bank_Fund_Tranfer_Id; an empty value reaches
			// Convert.ToDecimal as an empty string, which throws a FormatException.
			if (this.Status_Id == MELTETIX_Status.WAITTING || this.Status_Id == MELTETIX_Status.CHECK)
			{
				foreach (DataRow requestRow in base.DataSet.Tables[base.TableName].Rows)
				{
					// The three Bank_Fund_Tranfer_Id tests are separate ifs, not else-if, so when
					// more than one holds, the last matching test decides Is_Green.
					if (Functions.CompareValue(Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString()), decimal.Zero))
					{
						requestRow["Is_Green"] = "N";
					}
					if (Functions.CompareValue(decimal.Zero, Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString())) && Functions.CompareValue(Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString()), 1m))
					{
						requestRow["Is_Green"] = "NA";
					}
					// Only at the comparison with 2 does the row's own Status_Id matter: CHECK
					// gives V, any other status gives X.
					if (Functions.CompareValue(Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString()), 2m))
					{
						if (requestRow["Status_Id"].ToString() == MELTETIX_Status.CHECK)
						{
							requestRow["Is_Green"] = "V";
						}
						else
						{
							requestRow["Is_Green"] = "X";
						}
					}
					// Note_Cancel is replaced in place by the result of Functions.Decrypt on its
					// text, for every row this branch visits.
					requestRow["Note_Cancel"] = Functions.Decrypt(requestRow["Note_Cancel"].ToString());
				}
			}
			// Here Is_Green depends only on each row's own Status_Id; rows whose status is none of
			// these three keep the Is_Green value they were loaded with.
			if (this.Status_Id == MELTETIX_Status.APPROVED || this.Status_Id == MELTETIX_Status.CANCEL || this.Status_Id == MELTETIX_Status.USER_CHECK)
			{
				foreach (DataRow requestRow in base.DataSet.Tables[base.TableName].Rows)
				{
					if (requestRow["Status_Id"].ToString() == MELTETIX_Status.APPROVED)
					{
						requestRow["Is_Green"] = "N-2";
					}
					else if (requestRow["Status_Id"].ToString() == MELTETIX_Status.CANCEL)
					{
						requestRow["Is_Green"] = "Z-A";
					}
					else if (requestRow["Status_Id"].ToString() == MELTETIX_Status.USER_CHECK)
					{
						requestRow["Is_Green"] = "B";
					}
					requestRow["Note_Cancel"] = Functions.Decrypt(requestRow["Note_Cancel"].ToString());
				}
			}
			// The empty Status_Id branch applies both rule sets in order: the Bank_Fund_Tranfer_Id
			// codes first, then the status codes, which overwrite them. A row with Status_Id
			// APPROVED whose transfer test gave X ends with N-2.
			if (this.Status_Id == string.Empty)
			{
				foreach (DataRow requestRow in base.DataSet.Tables[base.TableName].Rows)
				{
					if (Functions.CompareValue(Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString()), decimal.Zero))
					{
						requestRow["Is_Green"] = "N";
					}
					if (Functions.CompareValue(decimal.Zero, Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString())) && Functions.CompareValue(Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString()), 1m))
					{
						requestRow["Is_Green"] = "NA";
					}
					if (Functions.CompareValue(Convert.ToDecimal(requestRow["Bank_Fund_Tranfer_Id"].ToString()), 2m))
					{
						if (requestRow["Status_Id"].ToString() == MELTETIX_Status.CHECK)
						{
							requestRow["Is_Green"] = "V";
						}
						else
						{
							requestRow["Is_Green"] = "X";
						}
					}
					if (requestRow["Status_Id"].ToString() == MELTETIX_Status.APPROVED)
					{
						requestRow["Is_Green"] = "N-2";
					}
					else if (requestRow["Status_Id"].ToString() == MELTETIX_Status.CANCEL)
					{
						requestRow["Is_Green"] = "Z-A";
					}
					else if (requestRow["Status_Id"].ToString() == MELTETIX_Status.USER_CHECK)
					{
						requestRow["Is_Green"] = "B";
					}
					requestRow["Note_Cancel"] = Functions.Decrypt(requestRow["Note_Cancel"].ToString());
				}
			}
			// A Status_Id that is non-empty and matches none of the five constants skips every
			// loop above, leaving Is_Green and Note_Cancel as loaded.
			base.DataTable = base.DataSet.Tables[base.TableName];
		}
	}
}
