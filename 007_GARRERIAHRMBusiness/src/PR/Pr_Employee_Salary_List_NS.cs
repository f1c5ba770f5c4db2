/*
 * Fetches a per-employee salary listing for a date range from the Pr_Get_Employee_Salary_List
 * stored procedure into the DataSet held by ObjectBase, and describes the listing's columns to the
 * base framework. A caller sets the public filter fields mDay_Start, mDay_End, mTypeData and
 * Employee_Id, then calls LoadData. LoadData sends those fields, together with the user's
 * organisation list, as procedure parameters and fills the table named by TableName. LoadFields
 * builds the column description without touching any data. LoadOtherDm adds the organisation,
 * department and employee-type tables, plus a keyed salary-list table, to the same DataSet. The
 * filter fields are read only when LoadData runs, so changing them has no effect until the next
 * load.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_Employee_Salary_List_NS : ObjectBase
	{
		public DateTime mDay_Start;
		public DateTime mDay_End;
		public string mTypeData;
		public string Employee_Id;
		public DataView View_DataTable;
		/// <summary>
		/// The name "Pr_Employee_Salary_List" goes to the base constructor, and TableName is not
		/// declared in this class. With isempty false the constructor loads at once, before a
		/// caller can set the public filter fields. That first load therefore sends
		/// DateTime.MinValue for both dates and null for mTypeData and Employee_Id. Passing true
		/// skips the load, so the caller can set the filters and call LoadData itself.
		/// </summary>
		public Pr_Employee_Salary_List_NS(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "Pr_Employee_Salary_List")
		{
			if(!isempty)
			{
				// This constructor calls LoadData before it calls LoadFields, so the procedure
				// result is loaded before the field list below has been built.
				LoadData();
			}
			// LoadFields runs whether or not data was loaded, so an empty instance still carries
			// the full column description.
			LoadFields();
		}
		/// <summary>
		/// Each call replaces FieldCollection with a new list instead of appending to it, so a
		/// second call leaves one entry per column, not duplicates. Every entry comes from
		/// FieldManager.GetFieldInfo with this object's TableName, a column name and a DbType, and
		/// all 125 calls pass false as the last argument. The order of the Add calls sets the order
		/// of the list.
		/// </summary>
		public override void LoadFields()
		{
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Identifier and name columns are declared AnsiString. The numeric measures further
            // down are Double, while flags and the Max_Date_Pay and Allow_ entries are Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Base_Organization_Id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Base_Organization_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Type_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Type_Name", DbType.AnsiString, false));
            // Work_Start_Date is one of the two columns that LoadOtherDm uses as the salary-list
            // primary key, the other being Employee_Id.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Start_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Name", DbType.AnsiString, false));
            // Is_Official is declared Int32, not Boolean, and so are Is_Insurance, Can_Edit_OT and
            // the Allow_ columns below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Official", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_KPI", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_CKPI", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_Occupy", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_Normal", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_OT", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_OTN", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_OTD", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_OTC", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_OTHoliday", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Absense", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Odd", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Consider_Late_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Consider_Early_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Consider_Late_Early_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Attendance", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Quality", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Productivity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Recruitment", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Liabel", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Infrigement", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Team_Work", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Sale", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Caps", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Attitude", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Night_Work_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Flown", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Agent_PC", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Absense_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_HighSalary", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Salary_SnC", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Salary_SnW", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Consider_Absense_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Salary_Cal_Option", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Lunch_Work", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Discipline", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Pattern", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Miss_CC", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_DayOff", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Insurance", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_CLA", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Late_Quantity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Night_TTS", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Holiday_TTS", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Week_End_TTS", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Day_Off_TTS", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Night_TTV", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Holiday_TTV", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Week_End_TTV", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point_Day_Off_TTV", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Normal", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Diligence", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Day_Off", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Holiday", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Leave", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_OTC", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_OTD", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_OTN", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_OTHoliday", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_NA", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Lunch", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Phone", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Village", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Fuel", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Incurred", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Other", DbType.Double, false));
            // From here the Max_Date_Pay and Allow_ entries switch to DbType.Int32, so values
            // written to them must fit that type rather than Double.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Max_Date_Pay", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Max_Date_Pay_Diligence", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_OT", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_OT_Diligence", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_OTD", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_OTN", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_OTH", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_OTW", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Incurred", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Lunch", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Phone", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Village", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Fuel", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Value", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Value_Customer", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Diligence", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Total_Cal", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Insurance_Salary", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Day", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Hour", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Hour_Customer", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Product", DbType.Double, false));
            // Note is the only free-text column between the numeric salary blocks.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.AnsiString, false));
            // The Salary_Correct_Total_ block repeats the first ten Salary_Total_ names, Normal
            // through NA, as separate Double fields. Lunch, Phone, Village, Fuel, Incurred, Other
            // and Cal have no Correct counterpart.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_Normal", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_Diligence", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_Day_Off", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_Holiday", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_Leave", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_OTC", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_OTD", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_OTN", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_OTHoliday", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Correct_Total_NA", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Insurance", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_HoliMon", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_Week_End", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hour_Day_Off", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Salary_Option", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Salary_Option_Salary", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Salary_Option_CusSalary", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Salary_Option_Org", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hour_Salary_Option_CusOrg", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPhone_Number", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Holiday_Insurance_Type", DbType.Int32, false));
            // Work_Start_Correct is a second DateTime column; the key set in LoadOtherDm uses
            // Work_Start_Date, not this one.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Start_Correct", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bank_Number", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bank_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Can_Edit_OT", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IPhone_Billing", DbType.AnsiString, false));
			// ExcludedFieldList gets the single name "Salary_Total", which matches none of the
			// entries added above exactly. The prefixed Salary_Total_ columns are distinct names,
			// and how the base class applies the list is not decided here.
			ExcludedFieldList="Salary_Total";
		}
		/// <summary>
		/// Runs the stored procedure with five input parameters and loads its result set into
		/// DataSet under TableName. Nothing is returned; callers read the rows through the DataSet
		/// and DataTable held by the base class.
		/// </summary>
		public override void LoadData()
		{
			var cmd = string.Empty;
			// The command text is only the procedure name. It becomes a procedure call because
			// CommandType is set to StoredProcedure just below.
			cmd = "Pr_Get_Employee_Salary_List";
			var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
			sqlCommand.CommandType = CommandType.StoredProcedure;
			DbParameter parameter;

			// Each parameter follows the same steps: it is created from the command so it matches
			// the provider, typed, marked Input and added. Values are copied from the fields at
			// call time, so changing a field afterwards needs another call to LoadData.
			parameter = sqlCommand.CreateParameter();
			parameter.ParameterName = "@Day_Start";
			parameter.DbType = DbType.DateTime;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = mDay_Start;
			sqlCommand.Parameters.Add(parameter);

			parameter = sqlCommand.CreateParameter();
			parameter.ParameterName = "@Day_End";
			parameter.DbType = DbType.DateTime;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = mDay_End;
			sqlCommand.Parameters.Add(parameter);

			// DbType.String sends mTypeData as a Unicode string, unlike the AnsiString used for
			// the identifier parameters.
			parameter = sqlCommand.CreateParameter();
			parameter.ParameterName = "@TypeData";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = mTypeData;
			sqlCommand.Parameters.Add(parameter);

			// Employee_Id is passed as it stands, with no substitution when it is null.
			parameter = sqlCommand.CreateParameter();
			parameter.ParameterName = "@Employee_Id";
			parameter.DbType = DbType.AnsiString;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = Employee_Id;
			sqlCommand.Parameters.Add(parameter);

			// The fifth parameter takes the organisation restriction from GARRERIAMain.UserInfo
			// rather than from any field of this object, so callers cannot change it through this
			// class.
			parameter = sqlCommand.CreateParameter();
			parameter.ParameterName = "@List_OrgID";
			parameter.DbType = DbType.AnsiString;
			parameter.Direction = ParameterDirection.Input;
            // Restricts the result to the organisations in the current user's list. The value is
            // passed through as one AnsiString, in whatever format UserInfo builds it. The cast
            // assumes GARRERIAMain is a GARRERIAMainBase, and throws InvalidCastException otherwise.
            parameter.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
			sqlCommand.Parameters.Add(parameter);


			// Existing rows are cleared first, so rows from an earlier range or employee cannot
			// remain beside the ones this call loads. The null check covers the case where
			// DataTable is still null, such as before its table has been filled.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			// LoadDataSet receives the command, the shared DataSet and TableName. If it throws,
			// nothing here catches the exception, and the rows cleared above stay cleared.
			GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);
		}
        /// <summary>
        /// Makes sure the lookup tables and the keyed salary-list table are present in DataSet.
        /// Each block first checks by name, so a second call leaves existing tables untouched. This
        /// also avoids the DuplicateNameException that DataSet.Tables.Add raises for a second table
        /// with the same name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(DMType.Pr_Hr_Organization) < 0)
            {
                // Copy() is needed because a DataTable can belong to only one DataSet at a time.
                // Adding the shared GARRERIAMain table itself would fail if it already belonged to
                // another DataSet, and edits here would then reach that shared table. The copy
                // holds the structure and rows present at the moment of the call and does not
                // follow later changes.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(DMType.Pr_Departments) < 0)
            {
                // Departments, employee types and the salary list are built through the
                // TableManager. Unlike the organisation table, they are not copied from
                // GARRERIAMain.
                var table = GARRERIAMain.TableManager.CreateTable(DataSet, DMType.Pr_Departments, GroupId.General, false);
            }
            // Uses the same check-then-create steps as the department table.
            if (DataSet.Tables.IndexOf(DMType.Pr_Employee_Types) < 0)
            {
                var table = GARRERIAMain.TableManager.CreateTable(DataSet, DMType.Pr_Employee_Types, GroupId.General, false);
            }
            // The primary key is set only when this block creates the table. A table of that name
            // that is already present keeps whatever key it has.
            if (DataSet.Tables.IndexOf(DMType.Pr_Employee_Salary_List) < 0)
            {
                var table = GARRERIAMain.TableManager.CreateTable(DataSet, DMType.Pr_Employee_Salary_List, GroupId.General, false);
                // The table is looked up again by name right after CreateTable, so this code
                // relies on CreateTable having added it to DataSet.
                DataTable salaryList = DataSet.Tables[DMType.Pr_Employee_Salary_List];
                // The composite key of Employee_Id and Work_Start_Date lets one employee have
                // several rows, as long as their start dates differ. For example, employee E1 with
                // two different start dates gives two valid rows, but adding a second row with E1
                // and an existing start date raises a ConstraintException.
                DataColumn[] cols = new DataColumn[2];
                cols[0] = DataSet.Tables[DMType.Pr_Employee_Salary_List].Columns["Employee_Id"];
                cols[1] = DataSet.Tables[DMType.Pr_Employee_Salary_List].Columns["Work_Start_Date"];
                // Setting PrimaryKey also makes both columns disallow DBNull, so every row needs
                // both values. The assignment throws if rows already in the table break
                // uniqueness.
                salaryList.PrimaryKey = cols;
            }
        }
	}
}
