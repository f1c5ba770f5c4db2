/*
 * Loads and edits rows of the job_production_order table through the ObjectBase machinery, keeping
 * them in a shared DataSet together with lookup tables. Constructors either load rows at once or
 * leave that to the caller, and always build the field metadata through LoadFields. Every load
 * method funnels into LoadDataBase, which assembles a SELECT, lets a callback bind the parameters,
 * refills the table and then adds missing lookup tables through LoadOtherDm. The IsLoad_FILE_JOB
 * flag has to be set before LoadFields and LoadData run, because it decides whether file_id
 * appears in the field list, the select list, the excluded list and new rows.
 */
namespace GARRERIA.HRMBusiness.Hr
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Utilities;

	public class Job_Production_Order: ObjectBase
	{
		public Guid fr_key = Guid.Empty;
		/// <summary>
		/// Filter for LoadData, which parses it as a Guid, so a non-empty value must be Guid text
		/// or the Guid constructor throws a FormatException.
		/// </summary>
		public string pr_key = string.Empty;
		public bool is_select = false;
		/// <summary>
		/// Filter value read by LoadDataByPR_KEY_PARENT.
		/// </summary>
		public Guid pr_key_parent = Guid.Empty;
		/// <summary>
		/// Filter value read by LoadDataByEMPLOYEE_ID and LoadDataByTRAN_DATEandEMPLOYEE_ID.
		/// </summary>
		public string employee_id = string.Empty;
		/// <summary>
		/// Only the date part is compared by the two tran_date queries, so the time of day here has
		/// no effect on which rows match.
		/// </summary>
		public DateTime tran_date;
		/// <summary>
		/// Only the optional-argument constructor sets this; every other constructor leaves it
		/// false, so file_id is then left out of fields, queries and new rows.
		/// </summary>
		public bool IsLoad_FILE_JOB;
		
		/// <summary>
		/// Field initializers run before this body, so pr_key is still empty and LoadData takes its
		/// unfiltered branch, reading every row of the table.
		/// </summary>
		public Job_Production_Order(GARRERIAMain ftsmain)
			: base(ftsmain, GlobalParams.Instance.DatabaseSchema + "job_production_order")
		{
			this.LoadData();
			this.LoadFields();
		}

		public Job_Production_Order(GARRERIAMain ftsmain, bool isempty, bool IsLoad_FILE_JOB = false)
			: base(ftsmain, GlobalParams.Instance.DatabaseSchema + "job_production_order")
		{
			// Assigned before LoadData and LoadFields because both read it; with isempty true no
			// query runs and the caller must load rows later.
			this.IsLoad_FILE_JOB = IsLoad_FILE_JOB;
			
			if (!isempty)
			{
				this.LoadData();
			}
			
			this.LoadFields();
		}
		
		/// <summary>
		/// Wraps an existing DataSet without querying; LoadFields runs with the flag at its default
		/// false.
		/// </summary>
		public Job_Production_Order(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, GlobalParams.Instance.DatabaseSchema + "job_production_order")
		{
			this.LoadFields();
		}
		
		public Job_Production_Order(GARRERIAMain ftsmain, DataSet ds, string tablename): base(ftsmain, ds, tablename, GlobalParams.Instance.DatabaseSchema + "job_production_order")
		{
			this.LoadFields();
		}
		
		public override void LoadFields()
		{
			// A fresh list replaces any earlier collection, so calling this again does not
			// duplicate entries.
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.Guid));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key_parent", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_date", DbType.DateTime));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_status", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_id", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "jo_description", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_start_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_end_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_working_time", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "actual_start_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "actual_end_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "actual_working_time", DbType.Int32, true));
			if(IsLoad_FILE_JOB == true)
			{
				// file_id sits between actual_working_time and curr_id only when the flag is set.
				this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_id", DbType.Guid, true));
			}
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "curr_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ex_rate", DbType.Double, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "jo_total", DbType.Double, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "jo_ex_total", DbType.Double, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_status", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "finish_yn", DbType.Boolean));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "active_yn", DbType.Boolean));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_by", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_date", DbType.DateTime, true));
			// The comma-separated names here are the key and audit columns; when the flag is
			// false, file_id is appended to the same list.
			this.ExcludedFieldList = "fr_key,pr_key,created_by,created_date,modified_by,modified_date";
			
			if(IsLoad_FILE_JOB == false)
			{
				this.ExcludedFieldList += ",file_id";
			}
		}
		
		private string GetSelectingFieldExpression()
		{
			// These column names mirror the ones registered in LoadFields, each prefixed with the
			// alias a used in the FROM clause built by LoadDataBase.
			string result = "a.fr_key,a.pr_key,a.pr_key_parent,a.company_id,a.employee_id,a.tran_date,a.job_status,a.status_id,a.jo_description,a.plan_start_date,a.plan_end_date,a.plan_working_time,a.actual_start_date,a.actual_end_date,a.actual_working_time,a.curr_id,a.ex_rate,a.jo_total,a.jo_ex_total,a.pr_status,a.finish_yn,a.active_yn,a.created_by,a.created_date,a.modified_by,a.modified_date";
			
			if(IsLoad_FILE_JOB == true)
			{
				// file_id is appended at the end of the list, so with the flag set it comes after
				// modified_date.
				result = string.Concat(result, ",a.file_id");
			}
			
			return result;
		}
		
		public override DataRow AddNew()
		{
			var serverTime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
			// The row comes from the base class; a column check follows because the table may have
			// been filled by a query that did not select file_id.
			var dr = base.AddNew();
			
			if(IsLoad_FILE_JOB == true)
			{
				if(dr.Table.Columns.Contains("file_id"))
				{
					// Each new row gets its own freshly generated Guid as file_id.
					dr["file_id"] = Guid.NewGuid();
				}
			}

			return dr;
		}
		
		/// <summary>
		/// Concatenates the parts into one SQL string, so strWhere must start with a space; for
		/// example, " Where 1=2" gives "select &lt;columns&gt; from
		/// &lt;schema&gt;job_production_order a Where 1=2". The callback must add a parameter for
		/// each placeholder used in strWhere.
		/// </summary>
		private DataTable LoadDataBase(string strWhere = "", Action<System.Data.Common.DbCommand> ActionParam = null)
		{
			string[] arrSql = new string[5];
			arrSql[0] = ("select ");
			arrSql[1] = this.GetSelectingFieldExpression();
			arrSql[2] = (" from " + GlobalParams.Instance.DatabaseSchema + "job_production_order a");
			arrSql[3] = strWhere;
			arrSql[4] = "";
			
			string sql = string.Concat(arrSql);
			System.Data.Common.DbCommand selectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if(ActionParam != null) ActionParam(selectCommand);
			// Clearing first makes the new result replace the old rows instead of merging with
			// them.
			if(this.DataTable != null) this.DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(selectCommand, this.DataSet, this.TableName);
			// The reference is read again from the DataSet, because LoadDataSet may have created
			// the table on its first fill.
			this.DataTable = this.DataSet.Tables[this.TableName];
			// Lookup tables are added after every fill, but LoadOtherDm skips any that are already
			// present.
			this.LoadOtherDm();
			return this.DataTable;
		}
		
		public override void LoadData()
		{
			// An empty pr_key loads the whole table; otherwise the text is converted to a Guid and
			// bound with DbType.Guid.
			if(!string.IsNullOrEmpty(this.pr_key))
			{
				DataTable orderTable = this.LoadDataBase(" Where a.pr_key = @pr_key", delegate(System.Data.Common.DbCommand selectCommand)
					{
						this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "pr_key", DbType.Guid, new Guid(this.pr_key));
					});
			}
			else
			{
				DataTable orderTable = this.LoadDataBase("", null);
			}
		}
		
		/// <summary>
		/// Reads the employee_id field, so set it before calling; the value is bound as a string
		/// parameter.
		/// </summary>
		public void LoadDataByEMPLOYEE_ID()
		{
			DataTable orderTable = this.LoadDataBase(" Where a.employee_id = @employee_id", delegate(System.Data.Common.DbCommand selectCommand)
				{
					this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "employee_id", DbType.String, this.employee_id);
				});
		}
		
		public void LoadDataByTRAN_DATE()
		{
			// Both sides go through Convert(Date, ...), so a tran_date of 10:30 matches stored
			// rows at 08:00 or 23:59 on the same day.
			DataTable orderTable = this.LoadDataBase(" Where Convert(Date,a.tran_date) = Convert(Date,@tran_date)", delegate(System.Data.Common.DbCommand selectCommand)
				{
					this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "tran_date", DbType.DateTime, this.tran_date);
				});
		}
		
		/// <summary>
		/// Combines the same-day tran_date match with an exact employee_id match; both fields must
		/// be set before the call.
		/// </summary>
		public void LoadDataByTRAN_DATEandEMPLOYEE_ID()
		{
			DataTable orderTable = this.LoadDataBase(" Where Convert(Date,a.tran_date) = Convert(Date,@tran_date)" +
				" And a.employee_id = @employee_id", delegate(System.Data.Common.DbCommand selectCommand)
				{
					this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "tran_date", DbType.DateTime, this.tran_date);
					this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "employee_id", DbType.String, this.employee_id);
				});
		}
		
		/// <summary>
		/// Matches on the pr_key_parent field, bound as a Guid; with the default Guid.Empty only
		/// rows holding the all-zero Guid match.
		/// </summary>
		public void LoadDataByPR_KEY_PARENT()
		{
			DataTable orderTable = this.LoadDataBase(" Where a.pr_key_parent = @pr_key_parent", delegate(System.Data.Common.DbCommand selectCommand)
				{
					this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "pr_key_parent", DbType.Guid, this.pr_key_parent);
				});
		}
		
		/// <summary>
		/// Takes the key as an argument rather than from the pr_key field, and binds it as a
		/// string, unlike LoadData, which binds a Guid.
		/// </summary>
		public void LoadDataByPR_KEY(string prKey)
		{
			DataTable orderTable = this.LoadDataBase(" Where a.pr_key = @pr_key", delegate(System.Data.Common.DbCommand selectCommand)
				{
					this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "pr_key", DbType.String, prKey);
				});
		}
		
		public override void LoadEmptyData()
		{
			// The condition 1=2 is never true, so the query returns the column schema with no
			// rows.
			DataTable orderTable = this.LoadDataBase(" Where 1=2", null);
		}
		
		/// <summary>
		/// Each lookup table is added only if the DataSet lacks a table of that name, so repeated
		/// loads keep the first copy and never add duplicates.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (this.DataSet.Tables.IndexOf("Hr_Job_Data_Type") < 0)
			{
				// The three status-style tables are built in memory with string id and name
				// columns and filled from lists returned by the Hr_ types, not queried through the
				// table manager.
				var Hr_Job_Data_TypeTable = new DataTable("Hr_Job_Data_Type");
			
				var DataColumnId = new DataColumn("id", typeof(string));
				var DataColumnName = new DataColumn("name", typeof(string));
				Hr_Job_Data_TypeTable.Columns.Add(DataColumnId);
				Hr_Job_Data_TypeTable.Columns.Add(DataColumnName);
			
				foreach(var item in Hr_Job_DataType.GetJobDataTypeList(this.GARRERIAMain))
				{
					DataRow drItem = Hr_Job_Data_TypeTable.NewRow();
					drItem["id"] = item.Id;
					drItem["name"] = item.Name;
					Hr_Job_Data_TypeTable.Rows.Add(drItem);
				}
			
				this.DataSet.Tables.Add(Hr_Job_Data_TypeTable);
			}
		
			if (this.DataSet.Tables.IndexOf("Hr_Job_Status") < 0)
			{
				var Hr_Job_StatusTable = new DataTable("Hr_Job_Status");
			
				var DataColumnId = new DataColumn("id", typeof(string));
				var DataColumnName = new DataColumn("name", typeof(string));
				Hr_Job_StatusTable.Columns.Add(DataColumnId);
				Hr_Job_StatusTable.Columns.Add(DataColumnName);
			
				foreach(var item in Hr_Job_Status.GetJobStatusList(this.GARRERIAMain))
				{
					DataRow drItem = Hr_Job_StatusTable.NewRow();
					drItem["id"] = item.Id;
					drItem["name"] = item.Name;
					Hr_Job_StatusTable.Rows.Add(drItem);
				}
			
				this.DataSet.Tables.Add(Hr_Job_StatusTable);
			}
		
			if (this.DataSet.Tables.IndexOf("Hr_Production_Order_Status") < 0)
			{
				var Hr_Production_Order_StatusTable = new DataTable("Hr_Production_Order_Status");
			
				var DataColumnId = new DataColumn("id", typeof(string));
				var DataColumnName = new DataColumn("name", typeof(string));
				Hr_Production_Order_StatusTable.Columns.Add(DataColumnId);
				Hr_Production_Order_StatusTable.Columns.Add(DataColumnName);
			
				foreach(var item in Hr_Production_Order_Status.GetProductionOrderStatusList(this.GARRERIAMain))
				{
					DataRow drItem = Hr_Production_Order_StatusTable.NewRow();
					drItem["id"] = item.Id;
					drItem["name"] = item.Name;
					Hr_Production_Order_StatusTable.Rows.Add(drItem);
				}
			
				this.DataSet.Tables.Add(Hr_Production_Order_StatusTable);
			}
		
			if (this.DataSet.Tables.IndexOf("curr") < 0)
			{
				// The remaining lookups come from the table manager; each call receives the
				// DataSet and adds its table there, and the returned reference is not used
				// further.
				DataTable CurrencyTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "curr", "currency_id");
			}

			if (this.DataSet.Tables.IndexOf("orgchart") < 0)
			{
				DataTable OrgchartTable = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "orgchart", "company_id");
			}

			if (this.DataSet.Tables.IndexOf("employee") < 0)
			{
				DataTable EmployeeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "employee", "employee_id", "employee_full_name");
			}
			
			if (this.DataSet.Tables.IndexOf("file_common_report") < 0)
			{
				DataTable FileCommonReportTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "file_common_report", "file_id", "report_code");
			}
			
			if (this.DataSet.Tables.IndexOf("hr_job_production_order_detail") < 0)
			{
				// The detail table is loaded through LoadOrganizationTable, unlike the lookups
				// above, which use a key column filter or a localized display column.
				DataTable HrJobProductionOrderDetailTable = this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "hr_job_production_order_detail");			
			}
		}
	}
}
