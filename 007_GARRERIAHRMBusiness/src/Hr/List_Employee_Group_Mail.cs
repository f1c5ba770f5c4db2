/*
 * Loads the employees who are active on a reference date into this object's DataSet and ticks
 * exchange_select on the rows whose employee_id is in a comma-separated list held by the object.
 * LoadData filters employees by date range, birthday and the default status, then marks the listed
 * ids. It then calls LoadOtherDm, which adds lookup tables to the same DataSet. The list must be
 * set before LoadData runs, or no row is marked. Select_Change later overwrites exchange_select on
 * the loaded rows for employees found in a training-course detail query, so LoadData has to have
 * filled DataTable first.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
	public class List_Employee_Group_Mail : ObjectBase
	{
	   /// <summary>
	   /// Reference date for LoadData: a row qualifies when its from_date/to_date range covers this
	   /// date and its birthday is on or before it.
	   /// </summary>
	   private DateTime day_start;
	   private string otion_code=String.Empty;
	   /// <summary>
	   /// Comma-separated employee ids; LoadData trims each entry and each row's employee_id before
	   /// comparing them.
	   /// </summary>
	   private string list_employee=String.Empty;
	   public string pOrg_Id=String.Empty;
       /// <summary>
       /// LoadData empties this and then leaves in it the employee_id of the last non-deleted row
       /// it scanned. Select_Change stores the exception text here before rethrowing.
       /// </summary>
       public string error = String.Empty;

		/// <summary>
		/// Only stores the date and registers fields; the caller must call LoadData to fetch rows.
		/// </summary>
		public List_Employee_Group_Mail(GARRERIAMain garreriaMain, DateTime daystart) : base(garreriaMain, "SL48")
        {
            this.day_start = daystart;
            LoadFields();
		}
		/// <summary>
		/// When isempty is false this loads today's employees at once, while list_employee is still
		/// empty, so no row is marked. Note that LoadFields runs after LoadData on this path.
		/// </summary>
		public List_Employee_Group_Mail(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, "SL48") 
		{
            if (!isempty)
            {
                this.day_start = DateTime.Today;
                LoadData();
            }
            LoadFields();
		}
		/// <summary>
		/// Registers the field list only; nothing is loaded here.
		/// </summary>
		public List_Employee_Group_Mail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "SL48") 
		{
			LoadFields();
		}

        public string List_employee { get { return list_employee; } set { list_employee = value; } }

        public string Org_Id
        {
            get { return pOrg_Id; }
            set { pOrg_Id = value;}
        }

        public DateTime Day_Start
        {
            get { return this.day_start; }
            set { this.day_start = value; }
        }
        public string Tran_No_Training_Course
        {
            get { return otion_code; }
            set { otion_code = value; }
        }

		string organizationid = String.Empty; public string OrganizationID{ get{ return this.organizationid; } set{ this.organizationid=value;}}


        /// <summary>
        /// Rebuilds the field collection from scratch with 24 column entries, so a second call
        /// discards the earlier list instead of appending to it.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "exchange_select", System.Data.DbType.Int16, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email_password", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "contract_type_id", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "contract_type_name", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fullname", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fullname_en", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "birthday", System.Data.DbType.DateTime, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email_personal", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pass_word", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "from_date", System.Data.DbType.DateTime, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "to_date", System.Data.DbType.DateTime, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "data_id", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "data_code", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_status", System.Data.DbType.Int16, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_id", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_code", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "org_name", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cmnd_number", System.Data.DbType.String, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cmnd_date", System.Data.DbType.DateTime, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cmnd_date_end", System.Data.DbType.DateTime, true));
					base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sur_place", System.Data.DbType.String, true));


        }
        /// <summary>
        /// The always-false WHERE 1=0 returns the HR_Employee columns with no rows, giving an empty
        /// table with the right schema before the lookup tables are attached.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                DbCommand cmd;
                string sqlCommand;
                sqlCommand = "SELECT * FROM HR_Employee WHERE 1=0";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                LoadOtherDm();

            }
            catch (Exception)
            {
                throw;
            }
        }

		public override void UpdateData()
		{
		}

		/// <summary>
		/// Fills DataTable with qualifying employees, marks the listed ids, then attaches lookups.
		/// Callers set Day_Start and List_employee before calling.
		/// </summary>
		public override void LoadData()
		{
			try 
			{
				string sqlCommand = String.Empty;
                DbCommand cmd = null;
                // The day_start placeholder appears three times. Under SQL comparison rules a NULL
                // birthday never satisfies birthday <= date, so such employees are left out, while
                // a NULL from_date or to_date counts as open-ended.
                string[] stringBuilder = {"SELECT * FROM HR_Employee WHERE (from_date IS NULL OR from_date <= ",
                                         this.GARRERIAMain.DbMain.BuildParameterName(HR_Employee.day_start),
                                         ") AND (to_date IS NULL OR to_date >= ",
                                         this.GARRERIAMain.DbMain.BuildParameterName(HR_Employee.day_start),
                                         ") AND birthday <= ",
                                         this.GARRERIAMain.DbMain.BuildParameterName(HR_Employee.day_start),
                                         " AND employee_status = ",
                                         this.GARRERIAMain.DbMain.BuildParameterName(HR_Employee.employee_status),
                };
                sqlCommand = string.Concat(stringBuilder);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Only one value is added for the day_start name, and it serves all three
                // placeholders that share it.
                GARRERIAMain.DbMain.AddInParameter(cmd, HR_Employee.day_start, DbType.DateTime, this.day_start);
                GARRERIAMain.DbMain.AddInParameter(cmd, HR_Employee.employee_status, DbType.Int16, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                // Clears the existing rows so a reload replaces the previous result rather than
                // adding to it.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                error = string.Empty;
                string[] arr = null;
                // With an empty list arr stays null and every row keeps the exchange_select value
                // read from the database.
                if (list_employee != string.Empty)
                {
                    arr = Functions.ParseStringbySymbol(list_employee, ",");
                }
                // Example: list "E1, E2" splits to "E1" and " E2"; a row with employee_id "E2"
                // matches after trimming and gets exchange_select = 1. Rows not in the list are
                // never reset to 0, and a repeated id simply sets 1 again.
                foreach (DataRow newRow in DataTable.Rows)
                {
                    if (newRow.RowState != DataRowState.Deleted)
                    {
                        error = newRow[HR_Employee.employee_id].ToString();
                        if (arr != null)
                        {
                            for (int i = 0; i < arr.Length; i++)
                            {
                                if (error.Trim() == arr[i].Trim())
                                {
                                    newRow[HR_Employee.exchange_select] = 1;
                                }
                            }

                        }
                    }
                }

                LoadOtherDm();
            }
            catch (Exception)
            {
                throw;
            }
			
		}


        public override void SetRole()
        {
        }


        /// <summary>
        /// Adds each lookup table only when the DataSet lacks one of that name, so repeated calls
        /// do not reload them. The organization table is a Copy of the shared one, so changes here
        /// stay out of the shared table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("PR_Hr_Organization") < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (this.DataSet.Tables.IndexOf("HR_Job_Title") < 0)
            {
                DataTable key = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Job_Title", "job_title_id", "PR_Hr_Organization");
            }
            if (this.DataSet.Tables.IndexOf("HR_Bank") < 0)
            {
                DataTable key = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Bank", "bank_id", "PR_Hr_Organization");
            }
            if (this.DataSet.Tables.IndexOf("CA_Identification_Type") < 0)
            {
                DataTable key = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CA_Identification_Type", "ca_identification_type_id", "PR_Hr_Organization");
            }
            if (this.DataSet.Tables.IndexOf("PA_Organization_Parent_Child") < 0)
            {
                DataTable key = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PA_Organization_Parent_Child", "organization_pc_id", "PR_Hr_Organization");
            }
            if (this.DataSet.Tables.IndexOf("HR_Contract_Type") < 0)
            {
                DataTable key = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Contract_Type", "contract_type_id", "PR_Hr_Organization");
            }
            if (this.DataSet.Tables.IndexOf("HR_Postion_Type") < 0)
            {
                // HR_Postion_Type is read with a plain SELECT here, whereas RefreshDm loads it
                // through LoadLocalizedTable.
                string sqlCommand = "SELECT * FROM HR_Postion_Type";
                DataTable key = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "HR_Postion_Type", "postion_type_id", "HR_Postion_Type", sqlCommand);
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all seven lookup tables unconditionally, including the
        /// organization table. It uses LoadLocalizedTable for every one of them.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dm_organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_Hr_Organization", "ORG_ID", "PR_Hr_Organization");
            DataTable dm_job = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Job_Title", "job_title_id", "PR_Hr_Organization");
            DataTable dm_province = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Bank", "bank_id", "PR_Hr_Organization");
            DataTable dm_unit = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CA_Identification_Type", "ca_identification_type_id", "PR_Hr_Organization");
            DataTable dm_dis = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PA_Organization_Parent_Child", "organization_pc_id", "PR_Hr_Organization");
            DataTable visit_code = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Contract_Type", "contract_type_id", "PR_Hr_Organization");
            DataTable pp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Postion_Type", "postion_type_id", "PR_Hr_Organization");
        }
        /// <summary>
        /// Returns the calendar_id of the first non-deleted row for the employee whose
        /// From_Date..To_Date range includes datDate, with both ends inclusive, or an empty string
        /// when none matches. It expects a Hr_Employee_Calendar table already in the DataSet, which
        /// LoadOtherDm does not add. Convert.ToDateTime throws if either date cell holds DBNull.
        /// </summary>
        private string fGetCalendar(string strEmployeeID, DateTime datDate)
        {
            foreach (DataRow tmpRow in this.DataSet.Tables["Hr_Employee_Calendar"].Rows)
            {
                if ((int)tmpRow.RowState != (int)DataRowState.Deleted)
                {
                    if (tmpRow["employee_id"].ToString().Equals(strEmployeeID))
                    {
                        if (Convert.ToDateTime(tmpRow["From_Date"]) <= datDate &&
                           Convert.ToDateTime(tmpRow["To_Date"]) >= datDate)
                            return tmpRow["calendar_id"].ToString();
                    }
                }
            }
            return string.Empty;
        }

    

        private decimal fEarUnit(string calendarID)
        {
            return 0;
        }

        /// <summary>
        /// Sets exchange_select to select on every loaded employee row whose employee_id appears in
        /// the course detail rows for content_training_id with the given is_pass value. Rows with
        /// no match keep their current value.
        /// </summary>
        public void Select_Change( string content_training_id, int select,short is_pass)
		{
			try
			{
				// The parameters are written with a literal "@" prefix here, while LoadData builds
				// its parameter names through BuildParameterName.
				string[] stringBuilder = { "SELECT * FROM Hrm_Content_Training_Course_Detail WHERE ",Hrm_Content_Training_Course_Detail.content_training_id," = @",Hrm_Content_Training_Course_Detail.content_training_id," AND ",Hrm_Content_Training_Course_Detail.is_pass," = @",Hrm_Content_Training_Course_Detail.is_pass,};
				string sqlCommand = string.Concat(stringBuilder);
				DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hrm_Content_Training_Course_Detail.content_training_id, DbType.String, content_training_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hrm_Content_Training_Course_Detail.is_pass, DbType.Int16, is_pass);
				DataTable dt=GARRERIAMain.DbMain.LoadDataTable(cmd,Hrm_Content_Training_Course_Detail._TABLE);
				// Keying the detail table by employee_id lets Rows.Find locate each employee
				// directly. Setting the key throws if an employee_id repeats in the query result.
				dt.PrimaryKey=new DataColumn[]{dt.Columns[HR_Employee.employee_id]};
				foreach( DataRow row in DataTable.Rows)
				{
					DataRow v_row=dt.Rows.Find(row[HR_Employee.employee_id]);
					if(v_row!=null)
					{
						if(v_row[HR_Employee.employee_id].ToString()==row[HR_Employee.employee_id].ToString())
						{
							row[HR_Employee.exchange_select]=select;
                            row.EndEdit();
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Keeps the full exception text for the caller, then rethrows with the original
				// stack intact.
				error=exc.ToString();
				throw;
			}
		}
	}
}
