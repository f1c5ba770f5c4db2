/*
 * Reads and creates asset repair requests in the As_Assets_Repair table, within the shared
 * ObjectBase data model. Callers set the public filter fields first, then call one of the Load
 * methods. Each Load method builds its SQL from those fields and fills DataSet under TableName. A
 * filter is added only when its field holds a value, so empty strings, false and default dates
 * leave it out. AddNew creates a draft row and seeds its approval step from the job-transaction
 * step configuration for the current user, and SendEmailStep sends a step email built from a
 * repair report template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
namespace GARRERIA.HRMBusiness.ASM
{
	//As_Assets_Repair
	public class As_Assets_Repair: ObjectBase
	{
		#region " Source code generator "
		/// <summary>
		/// Filter fields read by the Load methods below; each must be set before the call it should
		/// affect.
		/// </summary>
		public string employee_id="";
		public string employee_mng="";
		public string Step_Employee_Id="";
		/// <summary>
		/// When true, LoadDataByOrg returns only rows whose status is APPROVED.
		/// </summary>
		public bool ismanager=false;
		public string Pr_Key="";
		public DateTime Start_Date=new DateTime();
		public DateTime End_Date=new DateTime();
		public DateTime Start=new DateTime();
		public DateTime End=new DateTime();

		#region " Constructor "
		public As_Assets_Repair(GARRERIAMain ftsmain) : base(ftsmain, "As_Assets_Repair") 
		{
            this.IsCheckId = GARRERIAMain.TableManager.IsTableCheckId("As_Assets_Repair");
            LoadData();
			LoadFields();
		}
		/// <summary>
		/// Passing isempty = true skips LoadData, so only the field list is prepared and the object
		/// holds no loaded rows.
		/// </summary>
		public As_Assets_Repair(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Assets_Repair") 
		{
            this.IsCheckId = GARRERIAMain.TableManager.IsTableCheckId("As_Assets_Repair");
            if (!isempty)
                LoadData();

			LoadFields();	
		}
		/// <summary>
		/// Registers each column with its DbType: step_no is Int32, the two audit dates are
		/// DateTime, and every other column, use_date included, is String; delete_flag is listed as
		/// excluded.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("id")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Re_Description", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("Re_Description")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Re_Comment", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("Re_Comment")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fix_specifications", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("fix_specifications")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Id", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("Job_Tran_Id")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("status")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "use_date", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("use_date")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Org_facility_id", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("Org_facility_id")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("created_by")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fix_poin", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("fix_poin")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fix_place", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("fix_place")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "step_no", DbType.Int32, GARRERIAMain.FieldManager.CheckFieldKey("step_no")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "last_edited_by", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("last_edited_by")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("organization_id")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("Employee_Id")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.DateTime, GARRERIAMain.FieldManager.CheckFieldKey("created_date")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.String, GARRERIAMain.FieldManager.CheckFieldKey("Pr_Key")));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "last_edited_date", DbType.DateTime, GARRERIAMain.FieldManager.CheckFieldKey("last_edited_date")));
			this.ExcludedFieldList = "delete_flag";
		}
		/// <summary>
		/// Adds each lookup table to the shared DataSet only when no table of that name is there
		/// yet, so repeated loads reuse the tables already filled.
		/// </summary>
		public override void LoadOtherDm()
		{
			if(this.DataSet.Tables.IndexOf("organization")<0)
			{
				DataTable obj_organization=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"organization","organization_id","");
			}
			if(this.DataSet.Tables.IndexOf("Hrm_Department")<0)
			{
				DataTable obj_organization=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"Hrm_Department","DepartmentID","");
			}
			if(this.DataSet.Tables.IndexOf("Hr_Org_Facility_Item")<0)
			{
				DataTable obj_organization=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"Hr_Org_Facility_Item","id","");
			}
			if(this.DataSet.Tables.IndexOf("Hr_Facility_Data")<0)
			{
				DataTable obj_organization=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"Hr_Facility_Data","id","");
			}
		}
		/// <summary>
		/// Filters are combined with AND after the 'where 1 = 1' base, so every filter that is set
		/// must match. Example: with Pr_Key and employee_id set and ismanager true, the query keeps
		/// only approved rows for that key and employee.
		/// </summary>
		public void LoadDataByOrg()
		{
			string strSql = " select " + SelectAllCommon(TableName,false);
			strSql += "from " + TableName + " where 1 = 1";
			// The date range is added only when the inherited Condittion value is non-empty; the
			// Start_Date and End_Date fields supply its two bounds.
			if (!string.IsNullOrEmpty(Condittion))
			{
				string[] dateParts = new string[5];
				dateParts[0] = strSql;
				dateParts[1] = " and Use_Date between ";
				dateParts[2] = Functions.ParseDate(this.Start_Date);
				dateParts[3] = " and ";
				dateParts[4] = Functions.ParseDate(this.End_Date);
				strSql = string.Concat(dateParts);
			}
			
			if(!string.IsNullOrEmpty(this.Pr_Key)){
				strSql = strSql + " and Pr_Key = " + Functions.PopulateString(this.Pr_Key);
			}
			if (!string.IsNullOrEmpty(this.employee_id))
            {
                strSql = strSql + " and employee_id = " + Functions.PopulateString(this.employee_id);
			}
			// Keeps rows whose employee reports directly to employee_mng, or works in a department
			// that employee_mng manages.
			if (!string.IsNullOrEmpty(this.employee_mng))
			{
				string[] w = new string[]{ strSql, " and employee_id in (select Employee_Id from hrm_employee where Manager = ", Functions.PopulateString(employee_mng), " or Department IN (select DepartmentID from hrm_department where Manager = ", Functions.PopulateString(employee_mng), "))"};
				strSql = string.Concat(w);
			}
			if(ismanager){
				strSql = strSql + " and status = '" + Job_Tran_Status.APPROVED + "'";
			}
			DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
			this.DataTable = DataSet.Tables[this.TableName];
			// Lookup tables are loaded after the main table, so callers get organization,
			// department and facility data along with the result.
			LoadOtherDm();
		}
        /// <summary>
        /// The listPrkey text goes through PopulateString and is placed after 'id in'. With an
        /// empty or null list no filter is added and every row is loaded. Unlike LoadDataByOrg,
        /// this method does not load the lookup tables.
        /// </summary>
        public void LoadDataByListPrKey(string listPrkey)
		{
			string strSql = " select " + SelectAllCommon(TableName,false);
			strSql += "from " + TableName + " where 1 = 1";
            if (!String.IsNullOrEmpty(listPrkey))
            {
				strSql = strSql + " and id in " + Functions.PopulateString(listPrkey);
			}
			DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
			this.DataTable = DataSet.Tables[this.TableName];
		}
        /// <summary>
        /// Builds a Rpt_Hr_Assets_Repair template from the repair row's id and passes it, with the
        /// job row and template id, to the shared step email sender.
        /// </summary>
        public void SendEmailStep(DataRow RowJob,DataRow Row, string TemplateId)
        {

            TemplateHtm template = new Rpt_Hr_Assets_Repair(this.GARRERIAMain, Row["id"].ToString());
            JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowJob, Row, template, TemplateId);
        }
		/// <summary>
		/// The new row starts as a DRAFT of the HR_ASSET_REPAIR job type, created by the current
		/// employee and tied to the current user's organization as its facility.
		/// </summary>
		public override DataRow AddNew() 
		{
			DataRow objROW  = DataTable.NewRow();
			objROW["id"] = System.Guid.NewGuid();
			objROW["Re_Description"] = "";
			objROW["Re_Comment"] = "";
			objROW["use_date"] = "";
			objROW["created_by"] = GARRERIAMain.UserInfo.EmployeeId;
			objROW["Job_Tran_Id"] = Dm_Job_Tran.HR_ASSET_REPAIR;
			objROW["status"] = Job_Tran_Status.DRAFT;
			objROW["Org_facility_id"] = GARRERIAMain.UserInfo.OrganizationID;
			// These defaults mean no approval step was found; they stay unless the step lookup
			// below returns a configured row.
			objROW["organization_id"] = System.Guid.Empty;
			objROW["step_no"] = 0;
			objROW["Employee_Id"] = "";
			objROW["last_edited_by"] = GARRERIAMain.UserInfo.UserID;
			// Looks up the approval step configuration that applies to the current employee for
			// this job type.
			DataSet ds = JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain,Dm_Job_Tran.HR_ASSET_REPAIR, GARRERIAMain.UserInfo.EmployeeId, "",null, JobOfferManagement.Step_Manager_Type.ID);
			if (ds.Tables.IndexOf("Job_Tran_Config_Employee_Step") >= 0)
			{
				// When a configured step exists, the row takes its organization from the first
				// step row and moves to step 1.
				if (ds.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
				{
					objROW["organization_id"] = ds.Tables["Job_Tran_Config_Employee_Step"].Rows[0]["organization_id"];
					objROW["step_no"] = 1;
				}
			}
			// The employee ids from the first detail row and the first module step row fill
			// fix_poin and fix_place when those tables are found in the result.
			if (ds.Tables.IndexOf("Job_Tran_Config_Employee_Step_Detail") >= 1)
			{
				if (ds.Tables["Job_Tran_Config_Employee_Step_Detail"].Rows.Count > 0)
				{
					objROW["fix_poin"] = ds.Tables["Job_Tran_Config_Employee_Step_Detail"].Rows[0]["Employee_Id"];
				}
			}
			if (ds.Tables.IndexOf("Job_Tran_Modul_Step_detail") >= 1)
			{
				if (ds.Tables["Job_Tran_Modul_Step_detail"].Rows.Count > 0)
				{
					objROW["fix_place"] = ds.Tables["Job_Tran_Modul_Step_detail"].Rows[0]["Employee_Id"];
				}
			}
			// The row is added to DataTable before it is returned, so callers edit a row that the
			// table already holds.
			DataTable.Rows.Add(objROW);
			return objROW;
		}
		/// <summary>
		/// The base clause selects rejected rows, rows of employees linked to the creator by
		/// manager or department, and the step condition from GetStepCondition. Further filters are
		/// then appended to that text.
		/// </summary>
		public void LoadDataStep()
		{
			string[] l = new string[5];
			l[0] = " select " + SelectAllCommon(TableName, false) + "from " + TableName + " where (status = '";
			l[1] = Job_Tran_Status.REJECT;
			l[2] = "' or Employee_Id in (select Employee_Id From Hrm_Employee where Manager in (select Employee_Id From Hrm_Employee where Employee_Id = created_by) or Department in (select Department From Hrm_Employee where Employee_Id = created_by))";
			l[3] = GetStepCondition("STEP_1");
			l[4] = ")";
			string strSql = string.Concat(l);

			if (!string.IsNullOrEmpty(this.employee_id))
			{
				strSql = strSql + " and Employee_Id = " + Functions.PopulateString(this.employee_id);
			}

			// This OR group matches rows whose employee id contains Step_Employee_Id, whose
			// employee is managed by that id or by someone that id manages, or that were created
			// by that id.
			if (!String.IsNullOrEmpty(Step_Employee_Id))
			{
				string[] a = new string[10];
				a[0] = strSql;
				a[1] = " or (Employee_Id in (select Employee_Id From Hrm_Employee where Employee_Id like ";
				a[2] = this.GARRERIAMain.BuildParameterName("Employee");
				a[3] = " or Manager = ";
				a[4] = this.GARRERIAMain.BuildParameterName("Employee_Id");
				a[5] = " or Manager in (select Employee_Id From Hrm_Employee where Manager = ";
				a[6] = this.GARRERIAMain.BuildParameterName("Employee_Id");
				a[7] = ")) or created_by = ";
				a[8] = this.GARRERIAMain.BuildParameterName("Employee_Id");
				a[9] = ")";
				strSql = string.Concat(a);
			}
			// new DateTime() is 0001-01-01, the value both dates start with, so the range applies
			// only when both dates have been set later.
			if (Start_Date > new DateTime(1, 1, 1))
			{
				if (End_Date > new DateTime(1, 1, 1))
				{
					string[] e = new string[6];
					e[0] = strSql;
					e[1] = " and Use_Date BETWEEN ";
					e[2] = this.GARRERIAMain.BuildParameterName("Start_Date");
					e[3] = " and ";
					e[4] = this.GARRERIAMain.BuildParameterName("End_Date");
					e[5] = " ";
					strSql = string.Concat(e);
				}
			}

			if (!string.IsNullOrEmpty(this.Pr_Key))
			{
                strSql = strSql + " and Pr_Key = " + Functions.PopulateString(Pr_Key);
			}

			DbCommand objCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			// Parameters are added on every call. Example: Step_Employee_Id "E01" binds Employee
			// to "%E01%" for the LIKE match and Employee_Id to "E01".
			this.GARRERIAMain.DbMain.AddInParameter(objCommand, "Employee", DbType.String, "%" + Step_Employee_Id + "%");
			this.GARRERIAMain.DbMain.AddInParameter(objCommand, "Employee_Id", DbType.String, Step_Employee_Id);
			this.GARRERIAMain.DbMain.AddInParameter(objCommand, "Start_Date", DbType.DateTime, this.Start_Date);
			this.GARRERIAMain.DbMain.AddInParameter(objCommand, "End_Date", DbType.DateTime, this.End_Date);
			// Existing rows are cleared first, so the load replaces the previous result instead of
			// adding to it.
			if (this.DataTable != null)
			{
				DataTable.Clear();
			}
			this.GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
		/// <summary>
		/// Returns an empty string when Step_Employee_Id is empty. Otherwise, with the default
		/// "STEP_1" it returns " and STEP_1 = " plus the Employee_Id parameter marker, and with an
		/// empty stepName it returns an OR match on Employee_Id.
		/// </summary>
		private string GetStepCondition(string stepName = "STEP_1")
		{
			if (!string.IsNullOrEmpty(Step_Employee_Id))
			{
				if (string.IsNullOrEmpty(stepName))
				{
					return " or Employee_Id = " + this.GARRERIAMain.BuildParameterName("Employee_Id") + " ";
				}
				string[] parts = new string[5];
				parts[0] = " and ";
				parts[1] = stepName;
				parts[2] = " = ";
				parts[3] = this.GARRERIAMain.BuildParameterName("Employee_Id");
				parts[4] = " ";
				return string.Concat(parts);
			}
			return string.Empty;
		}
		#endregion " Constructor "
		#endregion
	}
}
