/*
 * Loads rows of the HR_JOB table into the shared DataSet and describes their columns, building on
 * the ObjectBase data-object class. Constructors load data unless asked for an empty object, then
 * declare the field list. LoadData calls stored procedure HR_SP0046 with a parameter set that
 * depends on whether pr_key is filled. LoadEmptyData calls the same procedure with
 * CONDITION='NONE' and then adds lookup tables. LoadDataByID runs a plain SELECT on the id field.
 * Each loader writes into DataSet under TableName and then points DataTable at that table.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public class Hr_Employee_Job_Gantt : ObjectBase
	{
		/// <summary>
		/// Sent as the LEVEL parameter by LoadData, but only when pr_key is null or empty.
		/// </summary>
		public string job_id = string.Empty;
		/// <summary>
		/// Sent as BASELINE_ID by LoadData, and only on the path where pr_key is empty.
		/// </summary>
		public string job_id_reference = string.Empty;
		/// <summary>
		/// When non-empty, LoadData sends this as LEVEL instead of job_id, omits BASELINE_ID and
		/// ignores Condittion.
		/// </summary>
		public string pr_key = string.Empty;

		/// <summary>
		/// LoadData runs here before any caller can set the public fields, so the first load always
		/// takes the no-key path with empty job_id and job_id_reference. Set the fields and call
		/// LoadData again to load a specific job.
		/// </summary>
		public Hr_Employee_Job_Gantt(GARRERIAMain ftsmain) : base(ftsmain, "HR_JOB")
		{
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Passing true for isempty skips the database load entirely, but LoadFields still runs.
		/// </summary>
		public Hr_Employee_Job_Gantt(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_JOB")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// The fourth argument is true (64 != 0) for the descriptive string columns through
			// NOTE and false for the date, numeric and bookkeeping columns.
			base.FieldCollection = new List<FieldInfo>
			{
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME2", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME3", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BASELINE_START", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BASELINE_END", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_DATE", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_DATE", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LATE_START_DATE", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LATE_END_DATE", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EARLY_START_DATE", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EARLY_END_DATE", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERCENT_COMPLETE", DbType.Decimal, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESULT_STATUS_KEY", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_CODE", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_NAME", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_NAME2", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_NAME3", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_NAME", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_NAME2", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_NAME3", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, 64 != 0),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATETIME", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_BY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_DATETIME", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_BY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_DATETIME", DbType.DateTime, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DELETED", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_LOCKED", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_KEY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LANGUAGE", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPORT_CODE", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROW_NUM", DbType.Int32, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SITE_KEY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_UNIT_TYPE", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_UNIT_KEY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_KEY", DbType.String, false),
				GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_STATUS", DbType.String, false)
			};
			// Several names here (LEVEL, the LATE_ and EARLY_ dates, SITE_KEY and the ORG_ keys,
			// RECORD_STATUS) also appear in FieldCollection above. The L1_KEY names and
			// IS_BUDGET_OVER do not.
			base.ExcludedFieldList = string.Join(",", new string[] { "HR_EVALUATION_SUMMARY_L1_KEY", "HR_ORG_UNIT_L1_KEY", "HR_TITLE_L1_KEY", "HR_EMPLOYEE_L1_KEY", "IS_BUDGET_OVER", "LATE_START_DATE", "LATE_END_DATE", "EARLY_START_DATE", "EARLY_END_DATE", "LEVEL", "SITE_KEY", "ORG_UNIT_TYPE", "ORG_UNIT_KEY", "ORG_KEY", "RECORD_STATUS" });
		}

		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only when the DataSet lacks a table of that name, so
			// repeated calls do not load it twice. The arguments are the target table name, the
			// source table and the key column.
			if (base.DataSet.Tables.IndexOf("HR_TITLE_L1") < 0)
			{
				DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TITLE_L1", "HR_TITLE", "TITLE_KEY");
			}
			if (base.DataSet.Tables.IndexOf("HR_ORG_UNIT_L1") < 0)
			{
				DataTable orgUnitTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_ORG_UNIT_L1", "CO_ORG_UNIT", "ORG_UNIT_KEY");
			}
			if (base.DataSet.Tables.IndexOf("HR_EVALUATION_SUMMARY_L1") < 0)
			{
				DataTable evaluationSummaryTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_EVALUATION_SUMMARY_L1", "HR_TITLE", "ORG_UNIT_KEY");
			}
			if (base.DataSet.Tables.IndexOf("HR_RESULT_STATUS_L1") < 0)
			{
				DataTable resultStatusTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_RESULT_STATUS_L1", "HR_TITLE", "TITLE_KEY");
			}
			if (base.DataSet.Tables.IndexOf("DM_RESULT_STATUS") < 0)
			{
				// Unlike the other lookups, this table is built by Job_Status and added to the
				// DataSet directly.
				base.DataSet.Tables.Add(Job_Status.DM_RESULT_STATUS(base.GARRERIAMain));
			}
			if (base.DataSet.Tables.IndexOf("HR_EMPLOYEE_L1") < 0)
			{
				DataTable employeeTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_EMPLOYEE_L1", "HR_EMPLOYEE", "EMPLOYEE_KEY");
			}
		}

		public override void LoadData()
		{
			string sql = "[GARRERIA].[HR_SP0046] @CONDITION='ALL'";
			// "*" is the filter unless the no-key path finds a non-empty Condittion.
			string filter = "*";
			// An empty or null pr_key selects the list form of the call. A filled one selects the
			// single-key form.
			bool noKey = this.pr_key == null || this.pr_key.Equals(string.Empty);
			if (noKey)
			{
				// With pr_key empty, the text becomes "[GARRERIA].[HR_SP0046] @CONDITION='ALL',
				// @LEVEL=p1, @BASELINE_ID=p2", where each p is whatever BuildParameterName
				// returns. The filter parameter is appended after either branch.
				sql = string.Concat(new string[]
				{
					sql,
					", @LEVEL=",
					base.GARRERIAMain.BuildParameterName("LEVEL"),
					", @BASELINE_ID=",
					base.GARRERIAMain.BuildParameterName("BASELINE_ID")
				});
				// The inherited Condittion reaches the procedure only here. The keyed path always
				// sends "*".
				if (this.Condittion.Length > 0)
				{
					filter = this.Condittion;
				}
			}
			else
			{
				sql = string.Concat(new string[]
				{
					sql,
					",@LEVEL=",
					base.GARRERIAMain.BuildParameterName("LEVEL")
				});
			}
			sql = string.Concat(new string[]
			{
				sql,
				",@FILTER_CONDITION=",
				base.GARRERIAMain.BuildParameterName("FILTER_CONDITION")
			});
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// The value bound to LEVEL must follow the same noKey choice as the SQL text, or the
			// parameter would not match the query.
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "LEVEL", DbType.String, noKey ? this.job_id : this.pr_key);
			if (noKey)
			{
				base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "BASELINE_ID", DbType.String, this.job_id_reference);
			}
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "FILTER_CONDITION", DbType.String, filter);
			// Existing rows are emptied before reloading into the same DataSet table name.
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			// DataTable is re-read from the DataSet because the load may have created the table.
			base.DataTable = base.DataSet.Tables[base.TableName];
		}

		public override void LoadEmptyData()
		{
			string sql = "[GARRERIA].[HR_SP0046] @CONDITION='NONE'";
			// No parameters are bound, because the SQL text carries only the literal CONDITION
			// value.
			base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(sql), base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
			// Lookup tables are added only on this empty-load path. LoadData does not call
			// LoadOtherDm.
			this.LoadOtherDm();
		}

		public override void LoadDataByID(object idvalue)
		{
			// With TableName "HR_JOB", this yields "SELECT * FROM HR_JOB WHERE <IdField>=<param>".
			// Table and column names go into the text, while idvalue is bound as a parameter typed
			// by IdFieldType.
			string sql = string.Concat(new string[]
			{
				"SELECT * FROM ",
				base.TableName,
				" WHERE ",
				base.IdField,
				"=",
				base.GARRERIAMain.BuildParameterName(base.IdField)
			});
			// Prior rows are cleared before the load, in the same way as in LoadData.
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, base.IdField, base.IdFieldType, idvalue);
			base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
		}
	}
}
