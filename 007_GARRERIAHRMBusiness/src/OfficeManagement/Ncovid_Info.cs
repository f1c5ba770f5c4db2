/*
 * Holds one employee's record of symptoms, travel, contacts and isolation from the
 * eHRM_NCovid_Info table, in a DataSet shared with an employee-info table and several lookup
 * tables. Each constructor registers the column list through LoadFields before any load, and some
 * constructors also load at once. LoadData reads the record with Employee_ID and Identity_No bound
 * as parameters and an optional Batch condition. It then calls LoadEmployeeInfo, which fetches the
 * employee row through a stored procedure and, through LoadOtherDm, adds lookup tables once. When
 * no record exists and the identity number matches the employee row, LoadData adds a new row
 * prefilled from that employee, with position and organization names taken from the lookup tables.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using GARRERIA.Global;
using System.Reflection;
using System.Collections.Generic;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
	/// <summary>
	/// The public fields below steer LoadData and are read each time it runs, so callers set them
	/// before calling it; they are not refreshed from the loaded rows.
	/// </summary>
	public class Ncovid_Info:GARRERIA.Base.Classes.ObjectBase
	{
        /// <summary>
        /// Empty means no employee: LoadData then appends where 0=1, loads no rows and skips the
        /// employee lookup and row creation.
        /// </summary>
        public string Employee_ID = string.Empty;
        /// <summary>
        /// Stays null unless a caller assigns it. It is bound as the Identity_No parameter and
        /// compared with the employee row's Identity_No before a new row is created. While it is
        /// null that comparison can never return 0, because String.Compare orders null before any
        /// string, including the empty string that DBNull.ToString gives.
        /// </summary>
        public string Identity_No;
        /// <summary>
        /// Only values above 0 add a Batch condition, so the default 0 loads every batch; the value
        /// is also copied into the Batch column of a newly created row.
        /// </summary>
        public int Batch;
		/// <summary>
		/// Wraps a DataSet the caller supplies and registers the fields but does not load, so the
		/// caller decides when LoadData runs.
		/// </summary>
		public Ncovid_Info(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds )

            : base(ftsmain, ds, "eHRM_NCovid_Info", false)
		{
            // Set before LoadFields so the flag is already in place for any later load through the
            // base class.
            IsOrganizationFilter = false;
			LoadFields();
		}
        /// <summary>
        /// With isempty false this loads at once, but Employee_ID is still empty here, so the query
        /// takes the where 0=1 form and returns no rows.
        /// </summary>
        public Ncovid_Info(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "eHRM_NCovid_Info")
		{
            IsOrganizationFilter = false;
			LoadFields();
            if(!isempty)
                LoadData();
		}
        /// <summary>
        /// Employee_ID is assigned before LoadFields and LoadData so an immediate load filters on
        /// it. Identity_No and Batch still hold null and 0 at that point, so no batch condition is
        /// added and no prefilled row can be created on this first load.
        /// </summary>
        public Ncovid_Info(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, string employee_id)
            : base(ftsmain, "eHRM_NCovid_Info")
        {
            IsOrganizationFilter = false;
            Employee_ID = employee_id;
            LoadFields();
            if (!isempty)
                LoadData();
        }
        /// <summary>
        /// Replaces the field list with a new one on each call, so calling it again leaves no
        /// duplicates. Each entry comes from FieldManager, keyed by table and column name with a
        /// DbType. The last flag is true only for Employee_ID, Identity_No, Full_Name, CIF_No,
        /// Position_ID and Organization_ID.
        /// </summary>
        public override void LoadFields()
		{
			base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_ID", System.Data.DbType.String, true));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Identity_No", System.Data.DbType.String, true));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Full_Name", System.Data.DbType.String, true));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CIF_No", System.Data.DbType.String, true));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Contract_No", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Contract_Date", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Contract_Expire_Date", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Contract_Type", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Sex", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Job", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Position_ID", System.Data.DbType.String, true));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Position_Name", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Date_of_Birth", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Registration_Date", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Direct_Manager_ID", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Direct_Manager_Name", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Organization_ID", System.Data.DbType.String, true));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Organization_Name", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Mobile_Phone", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Email", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "From_Date_of_Out", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "To_Date_of_Out", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Dates_Days_Off", System.Data.DbType.Int32, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Reason_of_Out", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Proportional_Wages", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Destination_of_Resignation", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Number_Days_Off", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Times_count", System.Data.DbType.Int32, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Times_Days_Off", System.Data.DbType.Int32, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FromLocation_Vietname", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FromLocation", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ToLocation", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Range_of_Travelling_KM", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Symptom_Anytime", System.Data.DbType.Boolean, false));			
			// Each symptom flag is followed by its own start-date column; they are numbered
			// SymtomStartDate, then SymtomStartDate1 through SymtomStartDate8, in the order the
			// flags appear.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Cough", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Sore_throat", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate1", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Stuffy_nose", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate2", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Fever", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate3", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Temperature", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate4", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Tired", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate5", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Headache", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate6", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Chest_pain", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate7", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Diarrhea", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SymtomStartDate8", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Symptom_Other", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Symptom_Other_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Date_Diagnose", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Diagnose_Result", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Date_Recovery", System.Data.DbType.DateTime, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Date_Result_X_ray", System.Data.DbType.DateTime, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Symtom_Result_X_ray", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Related_Place", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Related_Place_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Related_Exist", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Contact_Animal", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Date_Contact_Animal", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Place_Contact_Animal", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Inform_Animal_Check", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Inform_Animal_Check_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Region", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Country", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "City", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Arrive_Day", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Related_COVID", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Place_Contact_Covid_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Relation_Covid", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Relation_Covids_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Date_Contact_Covid", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Time_Contact_Covid", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Duration_Contact_Covid", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Environment_Contact_Covid", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Environment_Contact_Cover_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Consciousness_Contact_Covid", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Assistance_Contact_Cover", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Wear_Cloth_Contact_Cover", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Prime_Suspected", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DateOf_Prime_Suspected", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Prime_Suspected_Text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Estate_Suspected", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DateOf_Estate_Suspected", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Estate_Suspected_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Has_Been_Isolated", System.Data.DbType.Int32, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Location", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Location_Text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Limited_Staying", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Limited_Staying_With_Who", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Activity_Region", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Activity_Date", System.Data.DbType.DateTime, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Activity_Start_Time", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Activity_End_Time", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Mode_Transportation", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Mode_Transportation_text", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Transportation_Number", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Seat_Number", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Activity_Department", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Approvement_Organization_ID", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Approvement_Organization_Name", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Proposal_Contact", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Proposal_Contact_True", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Date_Isolation", System.Data.DbType.Date, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hospital_Name", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hospital_Phone", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hospital_Address", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hospital_Has_Contact", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hospital_Date_Contact", System.Data.DbType.DateTime, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Created_Date", System.Data.DbType.DateTime, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Approve_Organization_ID", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Approve_Organization_Name", System.Data.DbType.String, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Approved", System.Data.DbType.Boolean, false));			
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Approved_Date", System.Data.DbType.DateTime, false));			
			// Registered as Int32, matching the int Batch field that LoadData writes into new
			// rows.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Batch", System.Data.DbType.Int32, false));			
			// Names six registered columns, and all six are the ones LoadData fills itself when it
			// prefills a new row.
			this.ExcludedFieldList = "Full_Name	Employee_ID Identity_No Position_Name Organization_Name Created_Date";
		}

		/// <summary>
		/// Builds the query text, fills the shared DataSet under TableName, and, for a set employee
		/// with no stored record, adds one row prefilled from the employee data.
		/// </summary>
		public override void LoadData()
		{
			string sql=string.Empty;

			// The table name is bracketed in the SQL text, and all columns come from the table
			// itself, not from FieldCollection.
			sql="select ["+ TableName + "].* FROM ["+TableName+"] ";

            // Parameter names are added to the text only when an employee is set; the
            // AddInParameter calls below test the same condition, so the text and the parameter
            // list stay in step.
            if (Employee_ID.Length > 0)
            {
                string[] filter = new string[5];
                filter[0] = sql;
                filter[1] = "@Employee_ID";
                filter[2] = GARRERIAMain.BuildParameterName("Employee_ID");
                filter[3] = "@Identity_No";
                filter[4] = GARRERIAMain.BuildParameterName("Identity_No");
                sql = string.Concat(filter);
            }
            else
            {
                // where 0=1 matches no row, so without an employee the table ends up empty. It
                // also gives the optional Batch clause a where to follow with and.
                sql = sql + " where 0=1";
            }

            // Batch is an int, so its ToString is digits only and can go into the text directly;
            // for example, Batch 3 appends and Batch=3.
            if (Batch > 0)
                sql = sql + " and Batch=" + Batch.ToString();

			// Emptied before the fill so a reload for another employee or batch does not keep the
			// previous rows next to the new ones.
			if (base.DataTable != null)
				base.DataTable.Clear();

			// The command is built from the text assembled above; its parameters are added only in
			// the employee branch.
			System.Data.Common.DbCommand dbCommand= GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (Employee_ID.Length > 0)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_ID", System.Data.DbType.String, Employee_ID);
                // Identity_No is bound with whatever value the field holds at the moment of the
                // call.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Identity_No", System.Data.DbType.String, Identity_No);

            }
            // Fills the table named TableName. DataTable is then pointed at it, because the fill
            // may have created that table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand , base.DataSet , base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];


            // Employee info and lookup tables are loaded only for a set employee; with none,
            // LoadData ends at the empty table.
            if (Employee_ID.Length > 0)
            {
                LoadEmployeeInfo(Employee_ID);
                // A row is offered only when no stored record came back, the procedure returned an
                // employee row, and that row's Identity_No string equals the field exactly.
                // String.Compare is case-sensitive, so an employee value of 012 with the field set
                // to 012 gives 0 and creates the row, while 012 followed by a space, or a null
                // field, does not.
                if (base.DataTable.Rows.Count == 0)
                {
                    if (base.DataSet.Tables["eHRM_Employee_Info"].Rows.Count > 0)
                    {
                        // Only the first employee row is used, even if the procedure returns
                        // several.
                        System.Data.DataRow e = base.DataSet.Tables["eHRM_Employee_Info"].Rows[0];
                        if (String.Compare(e["Identity_No"].ToString(), Identity_No) == 0)
                        {
                            // AddNew comes from the base class, and the values below are set on
                            // the row it returns.
                            System.Data.DataRow r = AddNew();
                            r["Employee_ID"] = Employee_ID;
                            if (base.DataSet.Tables["eHRM_Employee_Info"].Rows.Count > 0)
                            {
                                r["Full_Name"] = e["Full_Name"];
                                // CIF_No starts empty instead of being copied from the employee
                                // row.
                                r["CIF_No"] = string.Empty;
                                r["Contract_No"] =  e["Contract_No"];
                                r["Contract_Date"] = e["Contract_Date"];
                                r["Contract_Expire_Date"] = e["Contract_Expire_Date"];
                                r["Contract_Type"] = e["Contract_Type"];
                                r["Position_ID"] = e["Position_ID"];
                                // GetPositionName and GetOrganizationName read eHRM_Position and
                                // eHRM_Organization, which LoadOtherDm adds to the DataSet when
                                // NoDanhmuc is false.
                                r["Position_Name"] = GetPositionName(e["Position_ID"].ToString());
                                r["Identity_No"] = e["Identity_No"];
                                r["Date_of_Birth"] = e["Date_of_Birth"];
                                // Registration_Date takes today's date with no time part, while
                                // Created_Date takes the current date and time.
                                r["Registration_Date"] = System.DateTime.Today;
                                r["Created_Date"] = System.DateTime.Now;
                                r["Direct_Manager_ID"] = e["Direct_Manager_ID"];
                                r["Organization_ID"] = e["Organization_ID"];
                                r["Organization_Name"] = GetOrganizationName(e["Organization_ID"].ToString());
                                // Replaces the Contract_Type copied from the employee row above,
                                // so every prefilled row starts with 0.
                                r["Contract_Type"] = 0;
                                r["Batch"] = Batch;
                                // DataRow.EndEdit commits the pending edits on the new row.
                                r.EndEdit();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reloads the employee row into eHRM_Employee_Info and then ensures the lookup tables;
        /// LoadData needs both before it can prefill a row.
        /// </summary>
        public void LoadEmployeeInfo(string employee_id)
        {
            // Cleared first so rows from an earlier employee do not stay next to the new result.
            if (base.DataSet.Tables["eHRM_Employee_Info"] != null)
                base.DataSet.Tables["eHRM_Employee_Info"].Clear();

            System.Data.Common.DbCommand cm;
            // The command is created as text and then switched to StoredProcedure, so s runs as a
            // procedure name with the single @Employee_ID input parameter built below.
            string s = "eHRM_Sp_Get_Employee_Info_By_Identy_No";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(s);
          
                cm.CommandType = System.Data.CommandType.StoredProcedure;

                DbParameter par;
                par = cm.CreateParameter();
                par.ParameterName = "@Employee_ID";
                par.DbType = System.Data.DbType.String;
                par.Direction = System.Data.ParameterDirection.Input;
                // The procedure receives the employee id passed in; Identity_No is not sent here
                // and is checked afterwards in LoadData.
                par.Value = employee_id;
                int f = cm.Parameters.Add(par);

            // The result always goes into the table named eHRM_Employee_Info, which LoadData reads
            // by that name.
            GARRERIAMain.DbMain.LoadDataSet(cm, base.DataSet, "eHRM_Employee_Info");

            // Lookup tables are ensured here so the name lookups in LoadData can find them.
            LoadOtherDm();
        }

        /// <summary>
        /// Returns the Position_Name of the matching eHRM_Position row, or an empty string when the
        /// id is empty or has no match. An empty id returns before the table is touched.
        /// DataRowCollection.Find searches by primary key, so eHRM_Position needs one set.
        /// </summary>
        public string GetPositionName(string position_id)
        {
            if (position_id.Length > 0)
            {
                DataRow r = base.DataSet.Tables["eHRM_Position"].Rows.Find(position_id);
                if (r != null)
                {
                    return r["Position_Name"].ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Works the same way as GetPositionName, but against eHRM_Organization and its
        /// Organization_Name column. An empty id returns an empty string before the table is
        /// touched.
        /// </summary>
        public string GetOrganizationName(string organization_id)
        {
            if (organization_id.Length > 0)
            {
                DataRow r = base.DataSet.Tables["eHRM_Organization"].Rows.Find(organization_id);
                if (r != null)
                {
                    return r["Organization_Name"].ToString();
                }
            }
            return string.Empty;
        }



        /// <summary>
        /// Adds each lookup table to the shared DataSet only when no table by that name is there
        /// yet, so repeated loads reuse it and a table that is already present is never refreshed.
        /// When NoDanhmuc is true, nothing is added.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // LoadLocalizedTable is given the target DataSet, the table name, its id column
                // and its name column.
                if (base.DataSet.Tables.IndexOf("eHRM_Organization") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "eHRM_Organization", "Organization_ID", "Organization_Name");
                // Copy gives this DataSet its own table with structure and rows, because a
                // DataTable can belong to only one DataSet; edits here do not reach
                // GARRERIAMain.TablePr_Hr_Organization.
                if (base.DataSet.Tables.IndexOf("eHRM_Organization_History") < 0)
                    base.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                if (base.DataSet.Tables.IndexOf("eHRM_Position") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "eHRM_Position", "Position_ID", "Position_Name");

                // The two competence tables load through LoadTableByFilter, with Organization_ID
                // as the filter column, instead of through the localized loader.
                if (base.DataSet.Tables.IndexOf("eHRM_Competence") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "eHRM_Competence", "Organization_ID");
              
                if (base.DataSet.Tables.IndexOf("eHRM_Competence_History") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "eHRM_Competence_History", "Organization_ID");
                
                if (base.DataSet.Tables.IndexOf("eHRM_Competence_Competence") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "eHRM_Competence_Competence", "Competence_ID", "Competence_Competence");

                // pr_salary_Employee_Type and eHRM_Employee_Type both pass Employee_Type_ID and
                // Employee_Type_Name as their id and name columns.
                if (base.DataSet.Tables.IndexOf("pr_salary_Employee_Type") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "pr_salary_Employee_Type", "Employee_Type_ID", "Employee_Type_Name");

                if (base.DataSet.Tables.IndexOf("eHRM_Employee_Type") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "eHRM_Employee_Type", "Employee_Type_ID", "Employee_Type_Name");

                // The group and class tables also pass Employee_Type_ID and Employee_Type_Name as
                // their id and name columns.
                if (base.DataSet.Tables.IndexOf("eHRM_Employee_Group") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "eHRM_Employee_Group", "Employee_Type_ID", "Employee_Type_Name");

                if (base.DataSet.Tables.IndexOf("eHRM_Employee_Class") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "eHRM_Employee_Class", "Employee_Type_ID", "Employee_Type_Name");
            }
        }
	}
}
