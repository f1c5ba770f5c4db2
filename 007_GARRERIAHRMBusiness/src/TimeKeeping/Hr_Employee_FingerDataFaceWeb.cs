using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping;

public class Hr_Employee_FingerDataFaceWeb : GARRERIA.Base.Classes.ObjectBase
{
	private bool bAllow_save;

	private GARRERIAMain mGARRERIAMain;

    private Dm_Time_Device dmTime_Device;

    private Hr_Device_Commands hr_Device_Commands;

    private Hr_Employee_FingerData hrEmployeeFingerData;
    private bool isFaceIMG;

	private DateTime dayStart = DateTime.Today;

	private DateTime dayEnd = DateTime.Today;

	private string employee_id = string.Empty;

	private string enroll = string.Empty;

	private string pr_Ogar = string.Empty;

	private string employee_Startus = string.Empty;

	public bool IsFaceIMG
	{
		get
		{
			return isFaceIMG;
		}
		set
		{
			isFaceIMG = value;
		}
	}

	public string Employee_Startus
	{
		get
		{
			return employee_Startus;
		}
		set
		{
			employee_Startus = value;
		}
	}

	public bool Allow_save
	{
		get
		{
			return bAllow_save;
		}
		set
		{
			bAllow_save = value;
		}
	}

	public string Employee_id
	{
		get
		{
			return employee_id;
		}
		set
		{
			employee_id = value;
		}
	}

	public string Enroll
	{
		get
		{
			return enroll;
		}
		set
		{
			enroll = value;
		}
	}

	public string Pr_Ogar
	{
		get
		{
			return pr_Ogar;
		}
		set
		{
			pr_Ogar = value;
		}
	}
	
	public DateTime Day_Start
	{
		get
		{
			return dayStart;
		}
		set
		{
			dayStart = value;
		}
	}
	
	public DateTime Day_End
	{
		get
		{
			return dayEnd;
		}
		set
		{
			dayEnd = value;
		}
	}

	public Hr_Employee_FingerDataFaceWeb(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
		: base(ftsmain, "Data_Main_Hr_Employee_Finger_Face_Web")
	{
		mGARRERIAMain = ftsmain;
		dayStart = day_start;
		dayEnd = day_end;
		LoadFields();
	}

	/// <summary>
	/// With isempty true, no rows are loaded and only the field list is built.
	/// </summary>
	public Hr_Employee_FingerDataFaceWeb(GARRERIAMain ftsmain, bool isempty)
		: base(ftsmain, "Data_Main_Hr_Employee_Finger_Face_Web")
	{
		IsFaceIMG = Convert.ToBoolean(ftsmain.SystemVars[ModulePermission.IS_HR_FACE_IMAGE]);
		mGARRERIAMain = ftsmain;
		if (!isempty)
		{
			LoadData();
		}
		LoadFields();
	}

	public override void LoadFields()
	{
		base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_id", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Enroll", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Ogar", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_Detail_Finger", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Facial_Finger", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Pr_Bio", DbType.Boolean));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_Face", DbType.Boolean));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Face_Image", DbType.Byte));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Admin_Level", DbType.Int32));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Password", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Card_Number", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Session", DbType.Int32));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Session_Changed", DbType.Boolean));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status", DbType.Int32));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Device_commands_id", DbType.Int32));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Transfer_Status", DbType.String));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Auto_Create", DbType.Boolean));
		base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status_Register", DbType.Int32));
		// These fields are listed as excluded from the field collection's generic handling.
		ExcludedFieldList = "Pr_Detail_Finger,Status_Register,Auto_Create,Transfer_Status,Device_commands_id,Status,Session_Changed,Session,Card_Number,Password,Admin_Level,Face_Image,Is_Face,Has_Pr_Bio,Pr_Organization_name,Name";
	}

	public override void SetRole()
	{
		if (base.GARRERIAMain.IsCheckSecurityNew)
		{
			base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_FINGER;
		}
		else
		{
			base.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_FINGER;
		}
	}

	/// <summary>
	/// Flags fingerprint templates shared by two employees. CheckPr_Detail_Temp returns the first
	/// row holding the same template, which can be the row itself. A conflict is only reported when
	/// that row belongs to another employee. The conflicting row's template is then cleared, and
	/// all messages are shown together once.
	/// </summary>
	public override void CheckBusinessRules()
	{
		base.CheckBusinessRules();
		DataRow drBio = null;
		string conflictMessages = string.Empty;
		foreach (DataRow row in base.DataTable.Rows)
		{
			// Deleted rows and rows without a template are not compared.
			if (row.RowState == DataRowState.Deleted || !(row["Pr_Detail_Finger"].ToString() != string.Empty))
			{
				continue;
			}
			if (CheckPr_Detail_Temp(row["Pr_Detail_Finger"].ToString(), out drBio))
			{
				if (drBio["Employee_Id"].ToString() != row["Employee_Id"].ToString())
				{
					string conflictMessage = base.GARRERIAMain.ResourceManager.GetLocalizedText(base._hr_Isnot_Info, "lbl_Employee_Enroll_Number");
					conflictMessage = conflictMessage + ":" + row["Employee_id"].ToString() + "; " + drBio["Employee_id"].ToString() + "; " + base.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Detail_Finger_Name", "lbl_Organization_name") + row["Pr_Detail_Finger"].ToString() + ".";
					// Clearing the template means the shared value is not saved for this employee.
					// The reason is kept in Pr_Detail_Finger_Name.
					row["Pr_Detail_Finger"] = "";
					row["Pr_Detail_Finger_Name"] = conflictMessage;
					conflictMessages = conflictMessages + conflictMessage;
				}
			}
			else
			{
				continue;
			}
		}
		if (conflictMessages != string.Empty)
		{
			GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(conflictMessages);
		}
	}

	/// <summary>
	/// Each lookup table is added only when it is missing from the DataSet, so repeated calls do
	/// not duplicate tables.
	/// </summary>
	public override void LoadOtherDm()
	{
		if (base.DataSet.Tables.IndexOf("Data_Main_Hr_Organization") < 0)
		{
			base.DataSet.Tables.Add(base.GARRERIAMain.TablePr_Hr_Organization.Copy());
		}
		if (base.DataSet.Tables.IndexOf("Data_Main_Hr_z_Org") < 0)
		{
			DataTable dataTableOrg = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_Hr_z_Org", "Data_Main_Hr_Employee");
		}
		if (base.DataSet.Tables.IndexOf("Data_Main_DM_Time_Group") < 0)
		{
			DataTable dataTableTimeGroup = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_DM_Time_Group", "Data_Main_Hr_Employee");
		}
		if (base.DataSet.Tables.IndexOf("Data_Main_DM_Pr_Employee_Group") < 0)
		{
			DataTable dataTableEmployeeGroup = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_DM_Pr_Employee_Group", "Data_Main_Hr_Employee");
		}
		if (base.DataSet.Tables.IndexOf("Data_Main_DM_Finger_Status_name") < 0)
		{
			DataTable dataTableFingerStatus = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_DM_Finger_Status_name", "Data_Main_Hr_Employee");
		}
		if (base.DataSet.Tables.IndexOf("DmDmDevice_commands_id") < 0)
		{
			DataTable driverCommandTable = new DataTable("DmDmDevice_commands_id");
			DataColumn driverEncodeValueColumn = driverCommandTable.Columns.Add("EncodeValue", typeof(string));
			DataColumn driverDescriptionColumn = driverCommandTable.Columns.Add("Description", typeof(string));
			foreach (ItemCombobox conmands_Driver in Dm_Conmands_List.GetConmands_Driver(base.GARRERIAMain))
			{
				DataRow driverCommandRow = driverCommandTable.NewRow();
				driverCommandRow["EncodeValue"] = conmands_Driver.Id;
				driverCommandRow["Description"] = conmands_Driver.Name;
				driverCommandTable.Rows.Add(driverCommandRow);
			}
			base.DataSet.Tables.Add(driverCommandTable);
		}
		// Both command lists are built from Dm_Conmands_List. This one is skipped once it exists.
		if (base.DataSet.Tables.IndexOf("DmDmDevice_commands_id_new") >= 0)
		{
			return;
		}
		DataTable commandTable = new DataTable("DmDmDevice_commands_id_new");
		DataColumn commandEncodeValueColumn = commandTable.Columns.Add("EncodeValue", typeof(string));
		DataColumn commandDescriptionColumn = commandTable.Columns.Add("Description", typeof(string));
		foreach (ItemCombobox conmand in Dm_Conmands_List.GetConmands(base.GARRERIAMain))
		{
			DataRow commandRow = commandTable.NewRow();
			commandRow["EncodeValue"] = conmand.Id;
			commandRow["Description"] = conmand.Name;
			commandTable.Rows.Add(commandRow);
		}
		base.DataSet.Tables.Add(commandTable);
	}

	/// <summary>
	/// Only DM_PR_ORGANIZATION is handled, filtered by GetPrOrganizationFilter. The filter's column
	/// name is qualified with the table name.
	/// </summary>
	public override void LoadOtherDm(string table_name)
	{
		if (table_name == "DM_PR_ORGANIZATION"
			&& this.DataSet.Tables.IndexOf("DM_PR_ORGANIZATION") < 0)
		{
			string sql = @"SELECT	Dm_Pr_Organization.* " +
				"FROM		Dm_Pr_Organization " 
				+ GetPrOrganizationFilter().Replace("Pr_Organization_Id", "Dm_Pr_Organization.Pr_Organization_Id") +
				@" Order By Dm_Pr_Organization.Name";
			DbCommand mDBCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			base.GARRERIAMain.DbMain.LoadDataSet(mDBCommand, this.DataSet, "DM_PR_ORGANIZATION");
			try
			{
				this.DataSet.Tables["DM_PR_ORGANIZATION"].PrimaryKey = new DataColumn[1] {
					this.DataSet.Tables["DM_PR_ORGANIZATION"].Columns["Pr_Organization_Id"]};
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				this.mGARRERIAMain.ExceptionManager.ProcessException(ex);
				return;
			}
		}
	}

	public override void RefreshDm()
	{
		DataTable zOrgTable = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_Hr_z_Org", "Data_Main_Hr_Employee");
		DataTable organizationTable = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_Hr_Organization", "Data_Main_Hr_Employee_DM_Pr_Employee_Temp");
		DataTable bankAccountTypeTable = base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "Data_Main_Hr_Employee_DM_Pr_Bank_Account_Type", "Data_Main_Hr_Employee_DM_Pr_Employee_Temp");
	}

	/// <summary>
	/// Loads the face and fingerprint rows through [HRM].[spGet_Face_Data]. It defaults the
	/// employee status when it is empty, then derives Status_Register, Is_Face and optionally
	/// Face_Image for each row. Errors are shown to the user and not rethrown.
	/// </summary>
	public override void LoadData()
	{
		try
		{
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			if (employee_Startus == null || employee_Startus == string.Empty)
			{
				employee_Startus = Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain);
			}
			string empty = string.Empty;
			empty = "[HRM].[spGet_Face_Data]";
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(empty);
			sqlStringCommand.CommandType = CommandType.StoredProcedure;
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Enroll", DbType.Int64, (object)dayEnd);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Employee_Status", DbType.Int32, (object)employee_Startus);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Date_In", DbType.Date, (object)dayStart);			
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Range_out [Date_out]", DbType.Date, (object)dayEnd);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Organization_id", DbType.String, (object)base.GARRERIAMain.UserInfo.ListOrganizationID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Pr_Organization_Id", DbType.String, (object)base.GARRERIAMain.UserInfo.ListPrOrganizationID);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, "Data_Main_Hr_Employee_Finger_Face_Web");
			base.DataTable = base.DataSet.Tables["Data_Main_Hr_Employee_Finger_Face_Web"];
			// The rows are keyed by Employee_Id, so each employee can appear only once in the
			// result.
			base.DataTable.PrimaryKey = new DataColumn[1] { base.DataTable.Columns["Employee_Id"] };
			foreach (DataRow row in base.DataTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				row["Status_Register"] = check_file_bio(row["Pr_Detail_Finger"].ToString());
				// Face data longer than 100 characters counts as a face. Shorter values leave
				// Is_Face unchanged.
				if (row["Facial_Finger"] != null && row["Facial_Finger"].ToString().Length > 100L)
				{
					row["Is_Face"] = true;
					if (IsFaceIMG) {
						try
						{
							var imgData = row["Facial_Finger"].ToString();
							if (imgData != null && imgData != string.Empty)
							{
								// The face data is treated as Base64 image bytes. A decode or
								// image error is ignored, and Face_Image is left unset for that
								// row.
								using (var ms = new MemoryStream(Convert.FromBase64String(imgData)))
								{
									using (var img = System.Drawing.Image.FromStream(ms))
									{
										row["Face_Image"] = new System.Drawing.Bitmap(img);
									}
								}
							}
						}
						catch
						{
						}
					}
				}
				
				row.EndEdit();
			}
			// The derived columns are set while loading. Accepting the changes here keeps them
			// from counting as user edits when the data is saved.
			base.DataTable.AcceptChanges();
		}
		catch (Exception ex)
		{
			GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
		}
	}

	/// <summary>
	/// Maps a stored fingerprint string to a registration status. Empty gives 3. A string with 7 or
	/// more tabs gives its tab count. Anything else gives 1. For example, seven templates each
	/// ending in a tab make 8 split parts, which gives 7.
	/// </summary>
	private int check_file_bio(string fileBio)
	{
		if (fileBio == string.Empty)
		{
			return 3;
		}
		string bioText = fileBio;
		char[] separator = new char[1] { '\t' };
		string[] bioParts = bioText.Split(separator);
		// Split returns one more part than there are tabs, so Length - 1 is the tab count.
		if (bioParts.Length - 1 >= 7)
		{
			return bioParts.Length - 1;
		}
		return 1;
	}

	public override void LoadEmptyData()
	{
		string sql = "SELECT * FROM Data_Main_Hr_Employee_Finger_Face_Web WHERE 1 = 0";
		DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
		base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, "Data_Main_Hr_Employee_Finger_Face_Web");
		base.DataTable = base.DataSet.Tables["Data_Main_Hr_Employee_Finger_Face_Web"];
		base.DataTable.PrimaryKey = new DataColumn[1] { base.DataTable.Columns["Employee_Id"] };
		if (!base.DataTable.Columns.Contains("Face_Image"))
		{
			var faceImageColumn = new DataColumn("Face_Image", typeof(System.Drawing.Image));
			faceImageColumn.DefaultValue = null;
			base.DataTable.Columns.Add(faceImageColumn);
		}
		LoadOtherDm();
	}

	public override void UpdateData()
	{
		base.UpdateData();
	}

	/// <summary>
	/// Returns the first non-deleted-order row whose trimmed template equals Finger. Finger itself
	/// is compared untrimmed, so it must already be trimmed to match.
	/// </summary>
	private bool CheckPr_Detail_Temp(string Finger, out DataRow drBio)
	{
		foreach (DataRow row in base.DataTable.Rows)
		{
			if (row.RowState != DataRowState.Deleted && row["Pr_Detail_Finger"].ToString().Trim() != string.Empty
				&& row["Pr_Detail_Finger"].ToString().Trim() == Finger)
			{
				drBio = row;
				return true;
			}
		}
		drBio = null;
		return false;
	}

	public string Check_Enroll_Duplicate()
	{
		string duplicateEnrolls = string.Empty;
		if (base.DataSet.Tables.IndexOf("DM_PR_ORGANIZATION") < 0)
		{
			string sql = string.Empty;
			sql = "SELECT Enroll, Pr_Organization_name, Employee_id FROM Data_Main_Hr_Employee_Finger_Face_Web WHERE Enroll IN (    SELECT Enroll     FROM dbo.Data_Main_Hr_Employee_Finger_Face_Web     GROUP BY Enroll     HAVING COUNT(1) > 1   )";
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			foreach (DataRow row in base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "Enroll_Duplicate").Rows)
			{
				duplicateEnrolls = duplicateEnrolls + "" + row["Enroll"].ToString() + ", " + row["Pr_Organization_name"].ToString() + "; ";
			}
		}
		return duplicateEnrolls;
	}

	/// <summary>
	/// Clears the template of rows with Status_Register 4. On other rows, the password is cleared
	/// when Admin_Level is blank. Returns false on the first exception, and rows already processed
	/// stay changed.
	/// </summary>
	public bool Clean_FingerTemp()
	{
		try
		{
			foreach (DataRow row in base.DataTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				// Status_Register must hold a number, which LoadData always sets. A null value
				// makes the conversion throw and the method returns false.
				switch (Convert.ToInt16(row["Status_Register"]))
				{
				case 4:
					row["Pr_Detail_Finger"] = "";
					row.EndEdit();
					break;
				default:
					if (row["Admin_Level"].ToString().Trim() == string.Empty)
					{
						row["Password"] = string.Empty;
					}
					break;
				}
			}
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Rebuilds each listed employee's fingerprint string from per-finger rows for finger indexes 0
	/// to 9. Each part is FingerTemp followed by Pr_Detail_Finger and a tab. The row stored under
	/// the same Enroll in Hr_Employee_Finger_Temp is then compared and wins if it differs. Both
	/// tables are saved at the end, temp rows first.
	/// </summary>
	public void Update_Finger_Auto(string list_enroll_number, DataView vHr_Finger)
	{
		Hr_Employee_Finger_Temp hr_Temp = new Hr_Employee_Finger_Temp(mGARRERIAMain, list_enroll_number);
		List<string> enrollValues = SplitEnrollList(list_enroll_number);
		List<string> enrollParams = new List<string>();
		// Each enroll number gets its own parameter, @Enroll0, @Enroll1 and so on, in the same
		// order as the values added below.
		for (int p = 0; p < enrollValues.Count; p++)
		{
			enrollParams.Add("@Enroll" + p);
		}
		string sql = "SELECT * FROM Hr_Employee_Finger_Temp WHERE Enroll IN (" + string.Join(",", enrollParams) + ") ORDER BY Enroll, Id";
		DbCommand mDBComand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
		for (int p = 0; p < enrollValues.Count; p++)
		{
			base.GARRERIAMain.DbMain.AddInParameter(mDBComand, "Enroll" + p, DbType.String, (object)enrollValues[p]);
		}
		DataTable dtAllFinger = base.GARRERIAMain.DbMain.LoadDataTable(mDBComand, "Data_Main_Hr_Employee_Finger_Face_Web");
		// Setting Enroll as the key requires it to be unique in the loaded rows. A repeated Enroll
		// makes this assignment throw.
		dtAllFinger.PrimaryKey = new DataColumn[1] { dtAllFinger.Columns["Enroll"] };

		foreach (DataRowView employeeView in vHr_Finger)
		{
			string fingerTemplate = string.Empty;
			for (int fingerIndex = 0; fingerIndex <= 9; fingerIndex++)
			{
				// Finger rows are found by the pair (Enroll, finger index), so the temp table's
				// key must be those two columns in that order.
				DataRow fingerRow = hr_Temp.DataTable.Rows.Find(new object[2] { employeeView["Enroll"], fingerIndex });
				if (fingerRow != null && fingerRow["Pr_Detail_Finger"].ToString() != string.Empty)
				{
					fingerTemplate = fingerTemplate + fingerRow["FingerTemp"].ToString() + fingerRow["Pr_Detail_Finger"].ToString() + "\t";
					// Marks the finger row as merged. It is saved by hr_Temp.UpdateData below.
					fingerRow["Status"] = 1;
				}
			}
			// Rows with no finger parts keep their current template. It is only replaced when the
			// rebuilt text actually differs.
			if (fingerTemplate != string.Empty && employeeView["Pr_Detail_Finger"].ToString() != fingerTemplate)
			{
				employeeView["Pr_Detail_Finger"] = fingerTemplate;
				employeeView.EndEdit();
			}
			DataRow storedRow = dtAllFinger.Rows.Find(employeeView["Enroll"]);
			if (storedRow != null)
			{
				// The stored row is applied after the rebuilt text, so it takes precedence when
				// both exist.
				if (employeeView["Pr_Detail_Finger"].ToString() != storedRow["Pr_Detail_Finger"].ToString())
				{
					employeeView["Pr_Detail_Finger"] = storedRow["Pr_Detail_Finger"];
					employeeView.EndEdit();
				}
			}
		}
		hr_Temp.UpdateData();
		this.UpdateData();
	}

	/// <summary>
	/// Splits a comma-separated list of enroll numbers that may be single-quoted. Inside quotes, a
	/// doubled quote stands for one literal quote and commas are kept. Outside quotes, whitespace
	/// is dropped. For example, "'A1', 'B''2'" gives ["A1", "B'2"]. Null or empty input gives an
	/// empty list. Otherwise the last item is always added, so "A1," gives ["A1", ""].
	/// </summary>
	private static List<string> SplitEnrollList(string list)
	{
		List<string> values = new List<string>();
		if (string.IsNullOrEmpty(list))
		{
			return values;
		}
		System.Text.StringBuilder current = new System.Text.StringBuilder();
		bool inQuotes = false;
		for (int i = 0; i < list.Length; i++)
		{
			char c = list[i];
			if (inQuotes)
			{
				if (c == '\'')
				{
					// A quote followed by another quote is an escaped quote. The index skips the
					// second one so it does not close the item.
					if (i + 1 < list.Length && list[i + 1] == '\'')
					{
						current.Append('\'');
						i++;
					}
					else
					{
						// A single quote closes the quoted part. Any text after it, up to the next
						// comma, still joins the same item.
						inQuotes = false;
					}
				}
				else
				{
					current.Append(c);
				}
			}
			else if (c == '\'')
			{
				inQuotes = true;
			}
			else if (c == ',')
			{
				values.Add(current.ToString());
				current.Clear();
			}
			else if (!char.IsWhiteSpace(c))
			{
				current.Append(c);
			}
		}
		// The text after the last comma is never followed by a separator, so it is added here.
		values.Add(current.ToString());
		return values;
	}

	public System.Data.DataTable ExecuteQuery(string connectionSTR, string query, object[] parameter = null)
	{
		System.Data.DataTable dt = new System.Data.DataTable();
		using (System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(connectionSTR))
		{
			sqlCon.Open();
			System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(query, sqlCon);

			if (parameter != null)
			{
				var words = query.Split(' ');
				int i = 0;
				foreach (var word in words)
				{
					if (word.Contains("@"))
					{
						sqlCmd.Parameters.AddWithValue(word, parameter[i]);
						i += 1;
					}
				}
			}

			System.Data.SqlClient.SqlDataAdapter ds = new System.Data.SqlClient.SqlDataAdapter(sqlCmd);
			ds.Fill(dt);
			sqlCon.Close();
		}
		return dt;
	}

	/// <summary>
	/// Uses the same parameter matching by spaces as ExecuteQuery. Returns the number of affected
	/// rows.
	/// </summary>
	public int ExecuteNonQuery(string connectionSTR, string query, object[] parameter = null)
	{
		int count = 0;
		using (System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection(connectionSTR))
		{
			sqlCon.Open();
			System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand(query, sqlCon);

			if (parameter != null)
			{
				var words = query.Split(' ');
				int i = 0;
				foreach (var word in words)
				{
					if (word.Contains("@"))
					{
						sqlCmd.Parameters.AddWithValue(word, parameter[i]);
						i += 1;
					}
				}
			}

			count = sqlCmd.ExecuteNonQuery();
			sqlCon.Close();
		}
		return count;
	}

	/// <summary>
	/// Rebuilds templates for rows whose Pr_Detail_Finger is exactly "29", using the per-finger
	/// rows returned by the stored procedure. The [Value_start] marker is replaced with the raw
	/// system setting text before the call. The Employee_ids that were changed are returned, each
	/// followed by a comma.
	/// </summary>
	public string Sync_Finger_Form_Dm_Pr_Detail_Finger()
	{
		string strRoot = string.Empty;
		try
		{
			string sql = "[HRM].[Get_RemoveTextFinger_InRange]  '[TFinger]','' ,[Value_start],@Value_end";
			string valueStart = mGARRERIAMain.SystemVars[CTS.IS_ID_EMPLOYEE_BIO_USE_FLOAT].ToString();
			sql =sql.Replace("[Value_start]", valueStart);
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			DataTable fingerTable = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "Data_Main_Hr_Employee_Finger_Face_Web");
			string fingerTemplate = string.Empty;
			foreach (DataRow row in base.DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["Pr_Detail_Finger"].ToString() == "29" )
				{
					fingerTemplate = string.Empty;
					// Parts are gathered while User_Id matches. They are written when a row of
					// another user follows, or after the last row, if more than 10 characters were collected. This relies
					// on each user's rows coming one after another.
					foreach (DataRow fingerRow in fingerTable.Rows)
					{
						if (row["Employee_id"].ToString().Trim() == fingerRow["User_Id"].ToString().Trim())
						{
							fingerTemplate = fingerTemplate + fingerRow["FingerTemp"].ToString() + fingerRow["Pr_Detail_Finger"].ToString() + "\t";
						}
						else
						{
							if (fingerTemplate.Length <= 10)
							{
								continue;
							}
							row["Pr_Detail_Finger"] = fingerTemplate;
							row["Finger_Changed"] = DateTime.Now;
							row.EndEdit();
							strRoot += row["Employee_id"].ToString() + ",";
							break;
						}
					}
					if (fingerTemplate.Length > 10 && row["Pr_Detail_Finger"].ToString() == "29")
					{
						row["Pr_Detail_Finger"] = fingerTemplate;
						row["Finger_Changed"] = DateTime.Now;
						row.EndEdit();
						strRoot += row["Employee_id"].ToString() + ",";
					}
				}
			}
			UpdateData();
			return strRoot;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Does the same load as LoadData, then also loads the lookup tables.
	/// </summary>
	public void LoadDataWeb()
	{
		try
		{
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			if (employee_Startus == null || employee_Startus == string.Empty)
			{
				employee_Startus = Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain);
			}
			string empty = string.Empty;
			empty = "[HRM].[spGet_Face_Data]";
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(empty);
			sqlStringCommand.CommandType = CommandType.StoredProcedure;
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Enroll", DbType.Int64, (object)dayEnd);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Employee_Status", DbType.Int32, (object)employee_Startus);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Date_In", DbType.Date, (object)dayStart);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Range_out [Date_out]", DbType.Date, (object)dayEnd);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Organization_id", DbType.String, (object)base.GARRERIAMain.UserInfo.ListOrganizationID);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Pr_Organization_Id", DbType.String, (object)base.GARRERIAMain.UserInfo.ListPrOrganizationID);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, "Data_Main_Hr_Employee_Finger_Face_Web");
			base.DataTable = base.DataSet.Tables["Data_Main_Hr_Employee_Finger_Face_Web"];
			base.DataTable.PrimaryKey = new DataColumn[1] { base.DataTable.Columns["Employee_Id"] };
			foreach (DataRow row in base.DataTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				row["Status_Register"] = check_file_bio(row["Pr_Detail_Finger"].ToString());
				if (row["Facial_Finger"] != null && row["Facial_Finger"].ToString().Length > 100L)
				{
					row["Is_Face"] = true;
					if (IsFaceIMG)
					{
						try
						{
							var imgData = row["Facial_Finger"].ToString();
							if (imgData != null && imgData != string.Empty)
							{
								using (var ms = new MemoryStream(Convert.FromBase64String(imgData)))
								{
									using (var img = System.Drawing.Image.FromStream(ms))
									{
										row["Face_Image"] = new System.Drawing.Bitmap(img);
									}
								}
							}
						}
						catch
						{
						}
					}
				}
				row.EndEdit();
			}
			base.DataTable.AcceptChanges();
			LoadOtherDm();
		}
		catch (Exception ex)
		{
			GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
		}
	}
	/// <summary>
	/// Queues one command row per step for each selected device, but only for devices with the AUTO
	/// connect type. Each row takes a new id chained from the previous one through
	/// Load_Device_commands_id(nextCommandId). The rows for a device are saved after all employees are
	/// processed.
	/// </summary>
	public ExecuteCommandResponse ExecuteDeviceCommand(List<int> selectedDeviceIds, string commandType, string commandDescription, List<EmployeeInfo> selectedEmployees)
	{
		try
		{
			if (string.IsNullOrEmpty(commandType))
			{
				return new ExecuteCommandResponse { Success = false, Message = "Không được để trống thông tin Lệnh cần thực hiện." };
			}

			#region Comand Var
			string commands = string.Empty;
			string enrollNumber = string.Empty;
			string enrollName = string.Empty;
			string fingerTemp = string.Empty;
			int privilege = 0;
			string password = string.Empty;
			string card = string.Empty;
			#endregion

			
			dmTime_Device = new Dm_Time_Device(mGARRERIAMain);
			ConvertFont convertFont = new ConvertFont();
			System.Globalization.CultureInfo cur = System.Threading.Thread.CurrentThread.CurrentCulture;
			// The culture is switched for the rest of the call. Title-casing below still uses the
			// culture captured in cur before the switch.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
			bool IS_ENCODE_ID_EMPLOYEE_USE_ANSI = false;
			IS_ENCODE_ID_EMPLOYEE_USE_ANSI = Convert.ToBoolean(mGARRERIAMain.SystemVars["IS_ENCODE_ID_EMPLOYEE_USE_ANSI"]);
			string IS_ENCODE_ID_EMPLOYEE_USE_FLOAT = "";
			string CHECK_FINGER_AS_LONG = "";
			
			// A missing setting leaves these values empty instead of aborting the command.
			try
			{
				IS_ENCODE_ID_EMPLOYEE_USE_FLOAT = mGARRERIAMain.SystemVars[CTS.IS_ID_EMPLOYEE_BIO_USE_FLOAT].ToString();
			}
			catch {}
			try
			{
				CHECK_FINGER_AS_LONG = mGARRERIAMain.SystemVars[CTS.CHECK_FINGER_AS_LONG].ToString();
			}
			catch { }

			if (selectedDeviceIds.Count > 0)
			{
				for (int j = 0; j < selectedDeviceIds.Count; j++)
				{
					// The first device that is not AUTO ends the call with a failure. Devices
					// earlier in the list have already had their commands saved.
					if (dmTime_Device.Check_Type_Connect_Device(selectedDeviceIds[j]) == Dm_Connect_Type_List.AUTO)
					{
						hr_Device_Commands = new Hr_Device_Commands(mGARRERIAMain);

						DataRow drTime_Device = dmTime_Device.DataTable.Rows.Find(selectedDeviceIds[j]);
						commands = commandType;
						hr_Device_Commands.Description = commandDescription;
						int nextCommandId = hr_Device_Commands.Load_Device_commands_id(0);
						if (drTime_Device != null)
						{
							//1. Check CommandType
							//1.1 UPDATE_USERINFO
							//1.2 UPDATE_FINGERTMP
							//1.3 DELETE_USERINFO
							//1.4 UPDATE_FACETMP				

							//1.1 UPDATE_USERINFO
							foreach (EmployeeInfo employee in selectedEmployees)
							{
								enrollNumber = employee.EnrollNumber;
								enrollName = string.Empty;
								if (IS_ENCODE_ID_EMPLOYEE_USE_ANSI)
								{
									enrollName = convertFont.getANSIString(employee.EmployeeName);
								}
								else
								{
									enrollName = employee.EmployeeName;
								}
								// Names are lower-cased and then title-cased, so "NGUYEN VAN A"
								// becomes "Nguyen Van A".
								enrollName = cur.TextInfo.ToTitleCase(enrollName.ToLower());
								privilege = employee.IsManager;
								// Privilege values above 3 are sent as 0.
								if (privilege > 3)
								{
									privilege = 0;
								}
								password = employee.PasswordManual ?? string.Empty;
								card = employee.CardNumber ?? string.Empty;
								string fingerTempStr = employee.FingerTemplate ?? string.Empty;
								string[] fingerTempArray = fingerTempStr.Split('\t');
								string faceTemp = employee.FaceTemplate ?? string.Empty;

								if (Dm_Conmands_List.UPDATE_USERINFO == commandType)
								{
									
									hr_Device_Commands.Device_commands_id = nextCommandId;
									nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);

									hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();

									hr_Device_Commands.Commands = hr_Device_Commands.Command_Str(commandType,
										enrollNumber,
										enrollName,
										string.Empty,
										string.Empty,
										string.Empty,
										string.Empty,
										privilege,
										password,
										card);
                                    DataRow userInfoRow = hr_Device_Commands.AddNew();
								}
								else if (Dm_Conmands_List.UPDATE_FINGERTMP == commandType)
								{
									
									hr_Device_Commands.Device_commands_id = nextCommandId;
									nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
									hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();


									// The user record is queued before the fingerprints so the
									// device already has the user when the templates arrive.
									hr_Device_Commands.Commands = this.hr_Device_Commands.Command_Str(Dm_Conmands_List.UPDATE_USERINFO,
										enrollNumber,
										enrollName,
										string.Empty,
										string.Empty,
										string.Empty,
										string.Empty,
										privilege,
										password,
										card);
									Hr_Device_Commands hr_Device_Commands2 = this.hr_Device_Commands;
									DataRow fingerUserInfoRow = hr_Device_Commands2.AddNew();


									//Finter tmp
									for (int i = 0; i < fingerTempArray.Length; i++)
									{
										if (fingerTempArray[i].ToString() != string.Empty)
										{
											hr_Device_Commands.Device_commands_id = nextCommandId;
											nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
											hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();

											hr_Device_Commands.Commands = hr_Device_Commands.Command_Str(commandType,
												enrollNumber,
												enrollName,
												i.ToString(),
												fingerTempArray[i].ToString().Length.ToString(),
												"0",
												fingerTempArray[i].ToString(),
												privilege,
												password,
												card);
											Hr_Device_Commands hr_Device_Commands3 = this.hr_Device_Commands;
											DataRow fingerTemplateRow = hr_Device_Commands3.AddNew();
										}
									}
								}

								else if (Dm_Conmands_List.DELETE_USERINFO == commandType)
								{
									//9.4	COMMAND FROM SERVER TO DEVICE – DELETE USER INFO 
									hr_Device_Commands.Device_commands_id = nextCommandId;
									nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
									hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();


									hr_Device_Commands.Commands = hr_Device_Commands.Command_Str(commandType,
										enrollNumber,
										enrollName,
										string.Empty,
										string.Empty,
										string.Empty,
										string.Empty,
										privilege,
										password,
										card);
									Hr_Device_Commands hr_Device_Commands4 = this.hr_Device_Commands;
									DataRow deleteUserRow = hr_Device_Commands4.AddNew();
								}
								else if (Dm_Conmands_List.UPDATE_FACETMP == commandType)
								{
									//9.18	COMMAND FROM THE SERVER TO THE CLOCK – UPDATE FACE TEMPLATE 
									try
									{
										hr_Device_Commands.Device_commands_id = nextCommandId;
										nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
										hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();

										hr_Device_Commands.Commands = hr_Device_Commands.Command_Str(Dm_Conmands_List.UPDATE_USERINFO,
											enrollNumber,
											enrollName,
											string.Empty,
											string.Empty,
											string.Empty,
											string.Empty,
											privilege,
											password,
											card);
										Hr_Device_Commands hr_Device_Commands5 = this.hr_Device_Commands;
										DataRow faceUserInfoRow = hr_Device_Commands5.AddNew();
										// Face templates of 100 characters or fewer are not sent.
										// The user record is still queued in that case.
										if (faceTemp != string.Empty && faceTemp.Length > 100)
										{
											hr_Device_Commands.Device_commands_id = nextCommandId;
											nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
											// IsFaceIMG chooses between sending the face as an
											// image, which includes its length, and sending it as
											// a template with the ID settings.
											if (IsFaceIMG)
											{
												hr_Device_Commands.Commands = string.Format(
													Sdk_Cloud_Command.CMD_DATA_UPDATE_IMG_FACE, enrollNumber, enrollNumber,
													faceTemp.Length,
													faceTemp
													);
											}
											else
											{
												hr_Device_Commands.Commands = string.Format(
													Sdk_Cloud_Command.CMD_DATA_UPDATE_FACE,
													enrollNumber, IS_ENCODE_ID_EMPLOYEE_USE_FLOAT, faceTemp, CHECK_FINGER_AS_LONG);
											}

											DataRow faceTemplateRow = hr_Device_Commands.AddNew();

										}
									}
									catch (Exception ex)
									{
										GARRERIA.Base.Systems.ExceptionManager.SaveLogError(ex.Message, ex);
									}
								}
								//UpdateFaceOnly
								else if (Dm_Conmands_List.UPDATE_FACETMP_ONLY == commandType)
								{
									//9.18	COMMAND FROM THE SERVER TO THE CLOCK – UPDATE FACE TEMPLATE 
									try
                                    {
                                        // Only the face is sent here, and no user record is queued
                                        // first.
                                        hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();
										if (faceTemp != string.Empty && faceTemp.Length > 100)
										{
											hr_Device_Commands.Device_commands_id = nextCommandId;
											nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
											if (IsFaceIMG)
											{
												hr_Device_Commands.Commands = string.Format(
													Sdk_Cloud_Command.CMD_DATA_UPDATE_IMG_FACE, enrollNumber, enrollNumber,
													faceTemp.Length,
													faceTemp
													);
											}
											else
											{
												hr_Device_Commands.Commands = string.Format(
													Sdk_Cloud_Command.CMD_DATA_UPDATE_FACE,
													enrollNumber, IS_ENCODE_ID_EMPLOYEE_USE_FLOAT, faceTemp, CHECK_FINGER_AS_LONG);
											}
											DataRow faceTemplateRow = hr_Device_Commands.AddNew();
										}
									}
									catch (Exception ex)
									{
										GARRERIA.Base.Systems.ExceptionManager.SaveLogError(ex.Message, ex);
									}
								}
								else if (Dm_Conmands_List.GET_FACETMP == commandType)
                                {
									try
                                    {
                                        hr_Device_Commands.Device_commands_id = nextCommandId;
										nextCommandId = hr_Device_Commands.Load_Device_commands_id(nextCommandId);
										hr_Device_Commands.SerialNumber = drTime_Device["SerialNumber"].ToString();
										hr_Device_Commands.Commands = string.Format(Sdk_Cloud_Command.CMD_INFO_GET_FACETMP_USER, enrollNumber);

										DataRow getFaceCommandRow = hr_Device_Commands.AddNew();
									}
									catch (Exception ex)
									{
										GARRERIA.Base.Systems.ExceptionManager.SaveLogError(ex.Message, ex);
									}
								}
							}
							hr_Device_Commands.UpdateData();
						}
					}
					else
					{
						return new ExecuteCommandResponse
						{
							Success = false,
							Message = string.Format(
								"Thiết bị chấm công số {0} bị lỗi hoặc tắt chế độ kết nối." +
								"\n Bạn vui lòng kiểm tra lại! Dữ liệu không thể lưu.",
								selectedDeviceIds[j])
						};
					}
				}

				return new ExecuteCommandResponse { Success = true, Message = "Dữ liệu đã được lưu vào máy chấm công." };
			}

			// When no device is selected, nothing is queued and Success is still true.
			return new ExecuteCommandResponse { Success = true, Message = "Dữ liệu đã không thể lưu vào máy chấm công." };
		}
		catch (Exception ex)
		{
			// Any exception becomes a failed response. Command rows already saved for earlier
			// devices remain saved.
			return new ExecuteCommandResponse { Success = false, Message = $"Lỗi: {ex.Message}" };
		}
	}

	public ExecuteCommandResponse UpdateFingerOnOff(List<EmployeeInfo> selectedEmployees)
	{
		try
		{
			hrEmployeeFingerData = new Hr_Employee_FingerData(mGARRERIAMain);
			string strListEmployee = string.Empty;
			foreach (EmployeeInfo employee in selectedEmployees)
			{
				// Doubling each quote keeps a quote inside an enroll number within its own quoted
				// item in the list.
				string enrollNumber = employee.EnrollNumber?.Replace("'", "''");
				if (strListEmployee == string.Empty)
				{
					// The list is built as 'A','B',... so each enroll number stays one item even
					// if it contains a comma.
					strListEmployee = $"'{enrollNumber}'";
				}
				else
				{
					strListEmployee += $",'{enrollNumber}'";
				}
			}

			DataView dataViewEmployee = ConvertToDataView(selectedEmployees);

			// The merge only runs when at least one employee was selected. An empty selection
			// returns Success = false.
			if (strListEmployee != string.Empty)
			{
				hrEmployeeFingerData.Update_Finger_Auto(strListEmployee, dataViewEmployee);
				return new ExecuteCommandResponse { Success = true, Message = "Cập nhật mẫu thân công." };
			}
			return new ExecuteCommandResponse { Success = false, Message = "Không có dữ liệu nào được cập nhật." };
		}
		catch (Exception ex)
		{
			return new ExecuteCommandResponse { Success = false, Message = $"Lỗi: {ex.Message}" };
		}
	}

	/// <summary>
	/// Builds a view with one row per employee, with Auto_Create always 1, so the filter keeps
	/// every row. On any error an empty view is returned.
	/// </summary>
	private DataView ConvertToDataView(List<EmployeeInfo> employees)
	{
		try
		{
			// Tạo DataTable với các cột cần thiết
			DataTable employeeTable = new DataTable();
			employeeTable.Columns.Add("Enroll", typeof(string));
			employeeTable.Columns.Add("EmployeeName", typeof(string));
			employeeTable.Columns.Add("Admin_Level", typeof(int));
			employeeTable.Columns.Add("Password", typeof(string));
			employeeTable.Columns.Add("Card_Number", typeof(string));
			employeeTable.Columns.Add("Pr_Detail_Finger", typeof(string));
			employeeTable.Columns.Add("Facial_Finger", typeof(string));
			employeeTable.Columns.Add("Auto_Create", typeof(int));

			foreach (var employee in employees)
			{
				DataRow row = employeeTable.NewRow();
				row["Enroll"] = employee.EnrollNumber ?? string.Empty;
				row["EmployeeName"] = employee.EmployeeName ?? string.Empty;
				row["Admin_Level"] = employee.IsManager;
				row["Password"] = employee.PasswordManual ?? string.Empty;
				row["Card_Number"] = employee.CardNumber ?? string.Empty;
				row["Pr_Detail_Finger"] = employee.FingerTemplate ?? string.Empty;
				row["Facial_Finger"] = employee.FaceTemplate ?? string.Empty;
				row["Auto_Create"] = 1;

				employeeTable.Rows.Add(row);
			}

			return new DataView(employeeTable) 
			{ 
				RowFilter = "Auto_Create = 1" 
			};
		}
		catch (Exception)
        {
			return new DataView(new DataTable()); // Trả về DataView rỗng
		}
	}

	/// <summary>
	/// Queues a single device command for serialNumber. Known command names are mapped to the
	/// device command text and saved immediately. Unknown names, or an empty serial or command,
	/// return a failure without saving anything.
	/// </summary>
	public ExecuteCommandResponse SaveDeviceCommand(string serialNumber, string commands)
	{
		try
		{
			hr_Device_Commands = new Hr_Device_Commands(this.mGARRERIAMain);

			if (!string.IsNullOrWhiteSpace(serialNumber))
			{
				if (!string.IsNullOrWhiteSpace(commands))
				{
					hr_Device_Commands.Device_commands_id = hr_Device_Commands.Load_Device_commands_id(0);
					hr_Device_Commands.SerialNumber = serialNumber;
					hr_Device_Commands.Commands = commands;

					// The attendance-log check updates the stamp, while the user check below
					// updates the op stamp. CHECK updates neither.
					if (commands == Dm_Conmands_List.CHECK_ATTLOG)
					{
						hr_Device_Commands.Commands = "C:" ;
						hr_Device_Commands.UpdateStamp();						
						DataRow commandRow = hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác kiểm tra attlog thành công." };
					}
					else if(commands == Dm_Conmands_List.CHECK_USER) // đồng bộ user
					{
						hr_Device_Commands.Commands = "C:";
						hr_Device_Commands.UpdateOpStamp();
						hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác kiểm tra đồng bộ user thành công." };
					}
					else if (commands == Dm_Conmands_List.CMD_DATA_QUERY_BIODATA_PIN)
					{
						hr_Device_Commands.Commands = Sdk_Cloud_Command.CMD_DATA_QUERY_USERINFO;
						hr_Device_Commands.UpdateOpStamp();
						hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác lấy mẫu vân tay và mẫu mặt FACE thành công." };
					}
					else if (commands == Dm_Conmands_List.CHECK)
					{
						hr_Device_Commands.Commands = "C:";
						hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác kiểm tra kết nối thành công." };
					}
					else if (commands == Dm_Conmands_List.DELETE_ATT)
                    {
						hr_Device_Commands.Commands = "CLEAR LOG";
						hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác xóa dữ liệu chấm công." };
					}
					else if (commands == Dm_Conmands_List.DELETE_ALLDATA)
					{
						hr_Device_Commands.Commands = "CLEAR DATA";
						hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác xóa dữ liệu chấm công." };
					}
					else if(commands == Dm_Conmands_List.RESTART_DEVICE)
                    {
						hr_Device_Commands.Commands = "reboot";
						hr_Device_Commands.AddNew();
						hr_Device_Commands.UpdateData();
						return new ExecuteCommandResponse { Success = true, Message = "Gửi thao tác reboot thiết bị." };
					}
					return new ExecuteCommandResponse { Success = false, Message = "Lệnh chưa xác định." };
				}
				return new ExecuteCommandResponse { Success = false, Message = "commands empty." };
			}
			return new ExecuteCommandResponse { Success = false, Message = $"SerialNumber empty." };
		}
		catch (Exception ex)
		{
			return new ExecuteCommandResponse { Success = false, Message = $"Lỗi: {ex.Message}" };
		}
	}
}
