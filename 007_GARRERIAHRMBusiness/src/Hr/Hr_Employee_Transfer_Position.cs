/*
 * Maps the hr_employee_transfer_position table for the base ObjectBase class, registering its
 * column metadata and loading its rows into the inherited DataSet. Most loaders start from the
 * select built by loadEmptyDataSQL, pass it through getDvStatus, and then hand it to SQLTools with
 * a token that depends on the kind of load. Each loader runs the SQL through DbMain.LoadDataSet
 * into the DataSet table named TableName and then re-points DataTable at that table. The
 * constructor can load rows before it builds the field list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{		
	/// <summary>
	/// Field Detail Information
	/// </summary>
	public class Hr_Employee_Transfer_Position : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// The table name given to the base is the TableName used by every query and field lookup
		/// below. When isempty is false, LoadData runs first, and only afterwards does LoadFields
		/// build FieldCollection.
		/// </summary>
		public Hr_Employee_Transfer_Position(GARRERIAMain ftsmain,bool isempty, bool nodanhmuc):base(ftsmain,"hr_employee_transfer_position",nodanhmuc)
		{
			if (!isempty)
			{
				LoadData();
			}
			// LoadFields runs whether or not rows were loaded, so an object created empty still
			// gets its column metadata.
			LoadFields();
		}
		public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling LoadFields again rebuilds the fields
			// instead of adding duplicates.
			this.FieldCollection = new List<FieldInfo>();
			// The last argument marks the key column. It is true only where the column name equals
			// IdField. Columns passed a literal false are never marked, even if IdField names
			// them.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_employee_transfer_position_id",DbType.Int32, this.IdField == "hr_employee_transfer_position_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"created_by",DbType.Int32, this.IdField == "created_by"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"created_date",DbType.DateTime, this.IdField == "created_date"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"updated_by",DbType.Int32, this.IdField == "updated_by"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"updated_date",DbType.DateTime, this.IdField == "updated_date"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"status",DbType.String, this.IdField == "status"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"description",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"value_order",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"employee_code",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ссоставъ_people_type_type_id",DbType.Int32, this.IdField == "ссоставъ_people_type_type_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"sec_gr_unit_id",DbType.Int32, this.IdField == "sec_gr_unit_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"department_id",DbType.Int32, this.IdField == "department_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"organization_id",DbType.Int32, this.IdField == "organization_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"people_type_id",DbType.Int32, this.IdField == "people_type_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"employee_name",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_work_shift_id",DbType.Int32, this.IdField == "hr_work_shift_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"position_id",DbType.Int32, this.IdField == "position_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"position_id_new",DbType.Int32, this.IdField == "position_id_new"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"transfer_date",DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"join_date",DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"end_work_date",DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"salary_imp_form_id",DbType.Int32, this.IdField == "salary_imp_form_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"sec_hr_salary_group_id",DbType.Int32, this.IdField == "sec_hr_salary_group_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ccosto_id",DbType.Int32, this.IdField == "ccosto_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ccosto_id_new",DbType.Int32, this.IdField == "ccosto_id_new"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"order_number",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"sec_hr_resident_book_id",DbType.Int32, this.IdField == "sec_hr_resident_book_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"timekeeping_table_code",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"code_timekeep",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"base_salary",DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"contract_type_id",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"company_familiy_type_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"gender_type_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"job_group_id",DbType.Int32, this.IdField == "job_group_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"job_grade_id",DbType.Int32, this.IdField == "job_grade_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"job_title_id",DbType.Int32, this.IdField == "job_title_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"job_position_id",DbType.Int32, this.IdField == "job_position_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"start_transfer_date",DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"end_transfer_date",DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"is_transfer_position",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"is_transfer_job",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"decision_code_change_time",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"employee_type_id",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"insurance_salary_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"contract_type_company_id",DbType.Int32, this.IdField == "contract_type_company_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"acc_acc_staff_id",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"secret_title_code",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"acc_advance_salary_id",DbType.Int32, this.IdField == "acc_advance_salary_id"));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_bank_taikhoan_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"sec_gr_branch_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_bank_information_name",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_bank_information_code",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"sec_nganhang_id",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"job_level_id",DbType.Int64, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_promulgate_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"social_insurance_account",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"tax_account",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"transfer_point",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"hr_workplace_id",DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"person_id_number",DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"date_issue0",DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"place_issue0",DbType.Int32, this.IdField == "place_issue0"));
			// Every column registered above is named here, 62 names in the same order as
			// FieldCollection.
			this.ExcludedFieldList = "hr_employee_transfer_position_id,created_by,created_date,updated_by,updated_date,status,description,value_order,employee_code,ссоставъ_people_type_type_id,sec_gr_unit_id,department_id,organization_id,people_type_id,employee_name,hr_work_shift_id,position_id,position_id_new,transfer_date,join_date,end_work_date,salary_imp_form_id,sec_hr_salary_group_id,ccosto_id,ccosto_id_new,order_number,sec_hr_resident_book_id,timekeeping_table_code,code_timekeep,base_salary,contract_type_id,company_familiy_type_id,gender_type_id,job_group_id,job_grade_id,job_title_id,job_position_id,start_transfer_date,end_transfer_date,is_transfer_position,is_transfer_job,decision_code_change_time,employee_type_id,insurance_salary_id,contract_type_company_id,acc_acc_staff_id,secret_title_code,acc_advance_salary_id,hr_bank_taikhoan_id,sec_gr_branch_id,hr_bank_information_name,hr_bank_information_code,sec_nganhang_id,job_level_id,hr_promulgate_id,social_insurance_account,tax_account,transfer_point,hr_workplace_id,person_id_number,date_issue0,place_issue0";
		}
		/// <summary>
		/// query() to load empty data/ fr_all
		/// </summary>		
		private string loadEmptyDataSQL()
		{
	        // The 1 = 1 test is always true, so whatever text is put at @condition can follow the
	        // WHERE without a check for an existing filter.
	        return "select a.* from hr_employee_transfer_position a where 1 = 1 @condition";
		}
		private string getDvStatus(string dv = "")
		{
            try
            {
                int sysLan = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("SYSTEM_LANGUAGE"));
            }
            catch (Exception)
            {
            }

            // A null or empty argument falls back to the plain select. LoadData, LoadDataByIDList,
            // LoadDataByFrkey and slot 3 of LoadDataByID all call this with no argument, so they
            // share that base query.
            if (string.IsNullOrEmpty(dv))
            {
                dv = loadEmptyDataSQL();
            }

            // The language token is '@dv_status_' followed by the user language as text, for
            // example @dv_status_2 for a language whose text is 2. Every caller then passes the
            // result to AppendString or BuildSQL again.
            return GARRERIA.Tools.SQLTools.AppendString(dv, "@condition",
                      "@dv_status_" + this.GARRERIAMain.LanguageManager.UserLanguage.ToString());
		}
		/// <summary>
		/// Load dataset with empty data condition= ""
		/// </summary>		
		public override void LoadEmptyData()
		{
			// Starts from the same base select that getDvStatus would use anyway, then gives it
			// the language token.
			string emptySQL = loadEmptyDataSQL();
			string dvStatusSQL = getDvStatus(emptySQL);
		    // Here @condition is paired with an empty string. The other loaders pair it with
		    // @condition_list, @fr_all or @condition_all, so this is the only loader that supplies
		    // no token and binds no parameter.
		    string finalSQL = GARRERIA.Tools.SQLTools.AppendString(dvStatusSQL, "@condition","");
			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(finalSQL);
			// Clearing first keeps rows from an earlier load from sitting next to the new ones in
			// the shared table.
			if(this.DataTable !=null)this.DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			// Re-reading the table from the DataSet makes DataTable valid even when it was null
			// before the fill.
			this.DataTable = this.DataSet.Tables[this.TableName];
			// LoadEmptyData, LoadDataByID and LoadDataByIDList call LoadOtherDm after filling;
			// LoadData and LoadDataByFrkey do not.
			this.LoadOtherDm();
		}
		/// <summary>
		/// Load dataset by ID Value
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			// The template is split by GetArrayFromString, and the code below writes up to index
			// 11, so the split must give at least twelve entries. Only the odd slots are
			// overwritten; the even slots keep the template text.
			string[] findByIDSQLs = GARRERIA.Tools.Strings.GetArrayFromString(@"select a.* , -- table from 
					'@condition'
					from -- table_join a --
					'@dv_status' -- filter direct --
					where a.'@idfield' = @@'@idfield' 
					--filter here--
					'@idfield' = '@@idfield' -- table_idfieldvalue --");

			// Slot 1 gets the table name and slot 3 the full language-filtered select from
			// getDvStatus.
			findByIDSQLs[1] = "hr_employee_transfer_position";
			findByIDSQLs[3] = getDvStatus();
			// Slot 5 holds transfer_decision_promulgate, the same name that LoadDataByFrkey binds
			// as a parameter.
			findByIDSQLs[5] = "transfer_decision_promulgate";
			// Slot 7 is the key column name and slot 9 is sec_company.
			findByIDSQLs[7] = this.IdField;
			findByIDSQLs[9] = "sec_company";
			// Slot 11 holds the parameter name built from IdField. The parameter added below under
			// IdField, with IdFieldType, supplies idvalue for it, so the two must keep using the
			// same field.
			findByIDSQLs[11] = this.GARRERIAMain.BuildParameterName(this.IdField);
			string finalSQL = GARRERIA.Tools.SQLTools.BuildSQL(findByIDSQLs);


			// The table is cleared before the command is built and run, as in the other loaders.
			if(this.DataTable !=null) this.DataTable.Clear();
			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(finalSQL);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand,this.IdField,this.IdFieldType,idvalue);
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}
		public override void LoadDataByIDList(String lisIdKey)
		{
			// getDvStatus with no argument gives the base select with its language token, which
			// then receives the @condition_list token.
			string findByIdSQL = getDvStatus();

			string finalSQL = GARRERIA.Tools.SQLTools.AppendString(findByIdSQL,
				"@condition",
				"@condition_list");

			if (this.DataTable != null) this.DataTable.Clear();
			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(finalSQL);
			// The whole key list is bound as one String parameter named after the key column.
			// lisIdKey is not parsed here, so an empty or malformed list reaches the database as
			// given.
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "hr_employee_transfer_position_id", DbType.String, lisIdKey);
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}

		public override void LoadDataByFrkey(Object fr_key)
		{
			// The clear happens before fr_key is read. Because fr_key.ToString() throws
			// NullReferenceException on a null key, a null key leaves the table already emptied
			// and loads nothing.
			if(this.DataTable !=null) this.DataTable.Clear();

			// The @fr_all token is paired with @condition for loading by the parent key.
			string strSelect = GARRERIA.Tools.SQLTools.AppendString(getDvStatus(),"@condition", "@fr_all");


			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			// The key is always sent as text, whatever type fr_key has.
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand,"transfer_decision_promulgate",DbType.String, fr_key.ToString());
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}
		/// <summary>
		/// Load All
		/// </summary>
		public override void LoadData()
		{
			// The @condition_all token is used here, and no parameters are bound, for a full load.
			string finalSQL = GARRERIA.Tools.SQLTools.AppendString(getDvStatus(), "@condition","@condition_all");
			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(finalSQL);
			if(this.DataTable !=null) this.DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
                // AcceptChanges marks every loaded row Unchanged, so freshly loaded rows are not
                // reported as pending inserts. LoadData is the only loader that does this.
                this.DataTable.AcceptChanges();
		}
	}
}
