/*
 * Keeps a grid of employee id-change requests and applies the selected ones to the database. Each
 * row holds an employee CODE, a target ACC_ID, a status, a message and a selection flag. Rows come
 * from LoadData, filtered by a posting-time range, or from LoadDataByID, filtered by key; AddNew
 * adds rows in the waiting status. Modify_Id and Delete_Id walk the loaded rows and build one
 * parameterized SQL Server batch per selected row, wrapped in a transaction. They write the
 * outcome back into that row's STATUS and INFO, and both also read the whole step-temp table to
 * supply FULLNAME parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Modify_Id : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Runs LoadData before Start_date and End_date can be set, so the query sees both dates at
		/// their DateTime default; fields are registered after the load.
		/// </summary>
		public Hr_Employee_Modify_Id(GARRERIAMain ftsmain)
			: base(ftsmain, FieldName.HR + "_" + FieldName.EMPLOYEE_MODIFY_ID) {
            LoadData();
            LoadFields();
		}

		/// <summary>
		/// Passing isempty as true skips the query and only registers the fields, so the date range
		/// can be set before LoadData is called.
		/// </summary>
		public Hr_Employee_Modify_Id(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, FieldName.HR + "_" + FieldName.EMPLOYEE_MODIFY_ID) {
            if (!isempty) {
                LoadData();
            }
            LoadFields();
		}

		/// <summary>
		/// Works on a DataSet the caller already holds, so no query runs here; only the field list
		/// is set up.
		/// </summary>
		public Hr_Employee_Modify_Id(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, FieldName.HR + "_" + FieldName.EMPLOYEE_MODIFY_ID) {
            LoadFields();
		}

        /// <summary>
        /// Same as the DataSet constructor, but also passes an explicit table name to the base
        /// along with the fixed object name.
        /// </summary>
        public Hr_Employee_Modify_Id(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, FieldName.HR + "_" + FieldName.EMPLOYEE_MODIFY_ID) {
            LoadFields();
        }

        /// <summary>
        /// Inclusive lower bound of LoadData's posting-time filter.
        /// </summary>
        private DateTime start_date;
        public DateTime Start_date {
            get {
                return start_date;
            }
            set {
                start_date = value;
            }
        }

        /// <summary>
        /// Inclusive upper bound of LoadData's posting-time filter; if its year equals
        /// MIN_DATETIME_VALUE's year, LoadData runs no query.
        /// </summary>
        private DateTime end_date;
        public DateTime End_date {
            get {
                return end_date;
            }
            set {
                end_date = value;
            }
        }

		/// <summary>
		/// Registers the columns this object works with, each with its DbType and nullability.
		/// CODE, POST_DATETIME, STATUS and ISVALIDATED are NOT_NULL, while ACC_ID, GEO_COUNTRY_CODE
		/// and INFO may be null. A new list replaces any earlier one rather than adding to it.
		/// </summary>
		public override void LoadFields() {
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.CODE, DbType.String, Convert.ToInt32(FieldProperty.NOT_NULL)));
			FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ACC_ID, DbType.String, Convert.ToInt32(FieldProperty.CAN_NULL)));
            FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.GEO_COUNTRY_CODE, DbType.String, Convert.ToInt32(FieldProperty.CAN_NULL)));
			FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.POST_DATETIME, DbType.DateTime, Convert.ToInt32(FieldProperty.NOT_NULL)));
			FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.INFO, DbType.String, Convert.ToInt32(FieldProperty.CAN_NULL)));
			FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.STATUS, DbType.Int16, Convert.ToInt32(FieldProperty.NOT_NULL)));
			FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ISVALIDATED, DbType.Boolean, Convert.ToInt32(FieldProperty.NOT_NULL)));
		}

		/// <summary>
		/// Picks the permission key from the newer function set when IsCheckSecurityNew is on, and
		/// from the older set otherwise; only one of the two fields is assigned.
		/// </summary>
		public override void SetRole() {
			if (GARRERIAMain.IsCheckSecurityNew) {
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_MODIFY_ID;
			} else {
				GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_MODIFY_ID;
			}
		}

		/// <summary>
		/// Runs only when neither bound has the same year as MIN_DATETIME_VALUE; otherwise the
		/// DataTable is left as it was, not cleared. Only the year is compared, so any date in that
		/// year counts as unset.
		/// </summary>
		public override void LoadData() {
            if (start_date.Year != GARRERIA.Base.Utilities.Functions.MIN_DATETIME_VALUE.Year) {
                if (end_date.Year != GARRERIA.Base.Utilities.Functions.MIN_DATETIME_VALUE.Year) {
                    // Produces "select * from <TableName> where DASH_POST_DATETIME >= <start> and
                    // DASH_POST_DATETIME <= <end> order by DASH_POST_DATETIME asc;", with both
                    // ends inclusive and the oldest rows first.
                    string[] sql = new string[7];
                    sql[0] = "select * from ";
                    sql[1] = TableName;
                    sql[2] = " where " + DASH_POST_DATETIME + " >= ";
                    sql[3] = GARRERIAMain.BuildParameterName("START_DATE");
                    sql[4] = " and " + DASH_POST_DATETIME + " <= ";
                    sql[5] = GARRERIAMain.BuildParameterName("END_DATE");
                    sql[6] = " order by " + DASH_POST_DATETIME + " asc;";
                    string strsql = string.Concat(sql);
                    // Clearing first keeps a reload from adding rows to those of the previous
                    // range.
                    if (DataTable != null) {
                        DataTable.Clear();
                    }
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    // Both dates are bound as typed parameters, so no date text is formatted into
                    // the SQL string.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, start_date);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, end_date);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    // Takes the table reference from the DataSet after the load, because
                    // LoadDataSet fills the table of that name.
                    DataTable = DataSet.Tables[TableName];
                }
            }
		}

		/// <summary>
		/// Selects from TableNameOrig but fills the DataSet table named TableName, where LoadData's
		/// rows also go. The placeholder is named after IdField and typed by IdFieldType, both
		/// supplied by the base.
		/// </summary>
		public override void LoadDataByID(object idvalue) {
            string[] sql = new string[6];
            sql[0] = "select * from ";
            sql[1] = TableNameOrig;
            sql[2] = " where ";
            sql[3] = IdField;
            sql[4] = "= ";
            sql[5] = GARRERIAMain.BuildParameterName(IdField);
            string strsql = string.Concat(sql);
            if (DataTable != null) {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadOtherDm is empty in this class, so nothing further is loaded after the row.
            LoadOtherDm();
		}

		public override void CheckBusinessRules() {
			// No rules of its own; only the base checks run.
			base.CheckBusinessRules();
		}

		public override void LoadOtherDm() {
		}

		public override void RefreshDm() {
		}

		/// <summary>
		/// For every loaded row with ISVALIDATED true, moves the employee from CODE to the ACC_ID
		/// value across the employee tables, in one transaction per row. A row is skipped untouched
		/// when ACC_ID equals CODE or either is empty. For example, CODE E001 with ACC_ID E001 is
		/// left as is, while CODE E001 with ACC_ID A123 runs. A failing row records its error and
		/// the loop goes on; err gets one line per failure in the form "code : message".
		/// </summary>
		public void Modify_Id(out string err) {
			try {
				err = string.Empty;
				// The whole step-temp table is read once, before the loop, and its rows are reused
				// for every selected row.
				string strsql = "select a.* from " + FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + '_' + FieldName.STEP_TEMP + " a;";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
				var data = GARRERIAMain.DbMain.LoadDataTable(cmd, FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + '_' + FieldName.STEP_TEMP);
				// Loops over the rows loaded into this object, not the step-temp rows; the
				// selection flag and the status columns live here.
				foreach (DataRow row in DataTable.Rows) {
					bool isselected = Convert.ToBoolean(row[FieldName.ISVALIDATED]);
					if (isselected == true) {
						string result = string.Empty;
						// result collects the statements for this row only and starts empty for
						// each row.
						strsql = string.Empty;
						if (!string.Equals(row[FieldName.ACC_ID].ToString(), row[FieldName.CODE].ToString())) {
							if (!string.Equals(row[FieldName.ACC_ID].ToString(), string.Empty)) {
								if (!string.Equals(row[FieldName.CODE].ToString(), string.Empty)) {
									// Only placeholder names are built here; the real CODE and
									// ACC_ID values are bound after the batch is assembled, so id
									// text never enters the SQL string.
									string old_id = GARRERIAMain.BuildParameterName(FieldName.CODE);
									string new_id = GARRERIAMain.BuildParameterName(FieldName.ACC_ID);
									List<object> fullnames = new List<object>();
									// Adds one HR_EMPLOYEE update per step-temp row, each with its
									// own numbered placeholder, all filtered by the same CODE and
									// run in order. With three step-temp rows the batch gets
									// FULLNAME0, FULLNAME1 and FULLNAME2. fullnames.Count is read
									// before Add, so placeholder k matches list entry k.
									foreach (DataRow row_emp in data.Rows) {
										string fullname = GARRERIAMain.BuildParameterName(FieldName.FULLNAME + fullnames.Count);
										// A DBNull FULLNAME becomes an empty string through
										// ToString.
										fullnames.Add(row_emp[FieldName.FULLNAME]?.ToString());
										result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE + " set "
											+ "[" + FieldName.FULLNAME + "] = " + fullname + ", "
											+ "[" + FieldName.ACC_ID + "] = " + new_id
											+ " where [" + FieldName.CODE + "] = " + old_id
											+ "; " + Environment.NewLine;
									}
									// The following statements set ACC_ID to the new id in the
									// step-temp table and in each related employee table. They
									// match rows by CODE, which none of them change, so the filter
									// still finds the rows for every later statement.
									result = result + Environment.NewLine + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + '_' + FieldName.STEP_TEMP + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_BANK_ACCOUNT + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_COST_CENTER_MAIN + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_DISCIPLINE + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_DOC + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_DOC_EXCEPTION + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_INSURANCE_LIGHT + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_INSURANCE_LIGHT_OLD + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_INSURANCE_READY + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_JOB_REASON + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_JOB_TITLE + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_LEAVE + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_LOCASION + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_OMAX + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_OMAX_FAMILY + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_PAID_SICK_LEAVE + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_PERSONAL + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TAX_PIT + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TAX_PIT_COMPANY + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TAXINFO + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TRANSFER + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_UNION_PAYMENT_TRACKING + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_IMAGE + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									// The employee master gets its final update here, with ID_CARD
									// set to the same new id as ACC_ID.
									result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE + " set "
										+ "[" + FieldName.ACC_ID + "] = " + new_id + ", "
										+ "[" + FieldName.ID_CARD + "] = " + new_id
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
									// With XACT_ABORT on, a run-time error in any statement rolls
									// back the whole transaction, so the row's changes land in
									// every table or in none.
									strsql = "SET XACT_ABORT ON; BEGIN TRANSACTION;" + Environment.NewLine;
									strsql = strsql + result + Environment.NewLine + "COMMIT TRANSACTION;";
									cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
									// Binds the values: CODE is the old id, ACC_ID the new id, and
									// FULLNAME k is the k-th name collected from the step-temp
									// table.
									GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.CODE, DbType.String, row[FieldName.CODE].ToString());
									GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.ACC_ID, DbType.String, row[FieldName.ACC_ID].ToString());
									for (int k = 0; k < fullnames.Count; k++) {
										GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.FULLNAME + k, DbType.String, fullnames[k]);
									}
									try {
										// The returned value is not used; the row counts as done
										// when no exception is thrown.
										var aa = GARRERIAMain.DbMain.ExecuteScalar(cmd);
										row[FieldName.STATUS] = Hr_Employee_Modify_Status.SUCCESS;
										row[FieldName.INFO] = "Thành công!";
										// Clearing the flag deselects the row, so a later call
										// does not run it again.
										row[FieldName.ISVALIDATED] = 0;
									} catch (Exception e) {
										// ISVALIDATED stays set, so the row is tried again on the
										// next call; STATUS becomes ERR and INFO holds the
										// exception message.
										err += Environment.NewLine + row[FieldName.CODE].ToString() + " : " + e.Message;
										row[FieldName.INFO] = e.Message;
										row[FieldName.STATUS] = Hr_Employee_Modify_Status.ERR;
										row.EndEdit();
									}
								}
							}
						}
					}
				}
			} catch (Exception e) {
				// Errors outside the per-row try, such as the step-temp read, leave the method
				// here and stop the loop; rows already processed keep the status they were given.
				throw e;
			}
		}

		/// <summary>
		/// For each selected row with a non-empty CODE, runs one transaction that writes the
		/// step-temp FULLNAME values to HR_EMPLOYEE. The same transaction sets STATUS in the
		/// step-temp table and sets ACC_ID to NULL in the listed employee tables, all by CODE.
		/// ACC_ID is never checked, so a row with an empty ACC_ID still runs. The batch leaves
		/// HR_EMPLOYEE's own ACC_ID and ID_CARD unchanged.
		/// </summary>
		public void Delete_Id(out string err) {
			try {
				err = string.Empty;
				string strsql = "select a.* from " + FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + '_' + FieldName.STEP_TEMP + " a;";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
				var data = GARRERIAMain.DbMain.LoadDataTable(cmd, FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + '_' + FieldName.STEP_TEMP);
				foreach (DataRow row in DataTable.Rows) {
					bool isselected = Convert.ToBoolean(row[FieldName.ISVALIDATED]);
					if (isselected == true) {
						string result = string.Empty;
						strsql = string.Empty;
						if (!string.Equals(row[FieldName.CODE].ToString(), string.Empty)) {
							string old_id = GARRERIAMain.BuildParameterName(FieldName.CODE);
							List<object> fullnames = new List<object>();
							// Same per-step-temp-row FULLNAME updates and numbering as in
							// Modify_Id, but with no ACC_ID assignment.
							foreach (DataRow row_emp in data.Rows) {
								string fullname = GARRERIAMain.BuildParameterName(FieldName.FULLNAME + fullnames.Count);
								fullnames.Add(row_emp[FieldName.FULLNAME]?.ToString());
								result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE + " set "
									+ "[" + FieldName.FULLNAME + "] = " + fullname
									+ " where [" + FieldName.CODE + "] = " + old_id
									+ "; " + Environment.NewLine;
							}
							// The STATUS value is written into the SQL text as an N-prefixed
							// literal of the FieldName.DB_ISVALIDATED constant, not as a bound
							// parameter.
							result = result + Environment.NewLine + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_MODIFY_ID + '_' + FieldName.STEP_TEMP + " set "
										+ "[" + FieldName.STATUS + "] = N'" + FieldName.DB_ISVALIDATED + "'"
										+ " where [" + FieldName.CODE + "] = " + old_id
										+ "; " + Environment.NewLine;
							// Each of these sets ACC_ID to NULL in that table for rows with the
							// old CODE. The union payment tracking, image and modify-id tables are
							// not in this list.
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_BANK_ACCOUNT + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_COST_CENTER_MAIN + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_DISCIPLINE + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_DOC + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_DOC_EXCEPTION + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_INSURANCE_LIGHT + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_INSURANCE_LIGHT_OLD + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_INSURANCE_READY + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_JOB_REASON + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_JOB_TITLE + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_LEAVE + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_LOCASION + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_OMAX + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_OMAX_FAMILY + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_PAID_SICK_LEAVE + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_PERSONAL + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TAX_PIT + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TAX_PIT_COMPANY + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TAXINFO + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							result = result + "update " + FieldName.HR + '_' + FieldName.EMPLOYEE_TRANSFER + " set [" + FieldName.ACC_ID + "] = NULL"
										+ " where [" + FieldName.CODE + "] = " + old_id + "; " + Environment.NewLine;
							strsql = "SET XACT_ABORT ON; BEGIN TRANSACTION;" + Environment.NewLine;
							strsql = strsql + result + Environment.NewLine + "COMMIT TRANSACTION;";
							cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
							// Only CODE and the FULLNAME values are bound; this batch has no
							// ACC_ID placeholder.
							GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.CODE, DbType.String, row[FieldName.CODE].ToString());
							for (int k = 0; k < fullnames.Count; k++) {
								GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.FULLNAME + k, DbType.String, fullnames[k]);
							}
							// Only GARRERIAException is caught here, and err gets just its
							// message, without the code. Any other exception type from
							// ExecuteScalar is not recorded on the row; it leaves the method and
							// stops the remaining rows.
							try {
								var tz = GARRERIAMain.DbMain.ExecuteScalar(cmd);
								row[FieldName.STATUS] = Hr_Employee_Modify_Status.SUCCESS;
								row[FieldName.INFO] = "Xóa thành công!";
								// Deselects the row after a successful run, so it is not processed
								// a second time.
								row[FieldName.ISVALIDATED] = 0;
							} catch (GARRERIAException e) {
								err += Environment.NewLine + e.Message;
								row[FieldName.INFO] = e.Message;
								row[FieldName.STATUS] = Hr_Employee_Modify_Status.ERR;
								row.EndEdit();
							}

						}
					}
				}
			} catch (GARRERIAException e) {
				// Passes a GARRERIAException from outside the per-row handling on to the caller.
				throw e;
			}
		}

		/// <summary>
		/// A new request row starts in WAIT, with POST_DATETIME taken from GetDateTimeServer, so
		/// LoadData's range filter finds it by that time. EndEdit commits both values to the row
		/// before it is returned.
		/// </summary>
		public override DataRow AddNew() {
					DataRow row = base.AddNew();
					row[FieldName.STATUS] = Hr_Employee_Modify_Status.WAIT;
					row[FieldName.POST_DATETIME] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
					row.EndEdit();
			return row;
		}
	}
}
