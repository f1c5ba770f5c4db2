/*
 * Looks up leave reason names and employee e-mails, builds an employee filter string, imports
 * spreadsheet rows into the object's DataTable and checks an employee id. The two lookups read
 * tables already loaded in the object's DataSet when they exist and otherwise query the database.
 * ImportData first keeps only rows whose reason and employee are found in the loaded Hr_Lv_Reason
 * and Hr_Employee tables and copies them into a working table. It then either updates existing
 * rows matched on the template's key columns or adds new rows. In both branches it swaps the
 * DataTable's primary key and puts the saved key back before each return.
 */
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_V1 : GARRERIA.Base.Classes.ObjectBase
	{
		public string Get_ReasonName(string reason_id)
		{
			// The loaded table is used only if it has a REASON_NAME column; in that case a missing
			// id returns an empty string with no database fallback.
			if (base.DataSet.Tables.IndexOf("Hr_Lv_Reason") >= 0)
			{
				if (base.DataSet.Tables["Hr_Lv_Reason"].Columns.Contains("REASON_NAME"))
				{
					foreach (System.Data.DataRow reasonRow in base.DataSet.Tables["Hr_Lv_Reason"].Rows)
					{
						if (reason_id == reasonRow["REASON_ID"].ToString())
						{
							return reasonRow["REASON_NAME"].ToString();
						}
					}
					return string.Empty;
				}
			}
			// Single quotes in the id are doubled before formatting, and only reasons with
			// is_timkeeping = 1 are matched.
			System.Data.DataTable reasons = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Format("SELECT REASON_NAME FROM HR_LV_REASON WHERE REASON_ID = '{0}' and is_timkeeping = '{1}'", (reason_id ?? string.Empty).Replace("'", "''"), 1)), "Hr_Lv_Reason");
			if (reasons.Rows.Count > 0)
			{
				return reasons.Rows[0]["REASON_NAME"].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Follows the same pattern as Get_ReasonName: the loaded Hr_Employee table is used if it
		/// has an EMAIL column, otherwise V_HR_EMPLOYEE_1 is queried.
		/// </summary>
		public string Get_MailEmployee(string Employee_Id)
		{
			string result = string.Empty;
			if (base.DataSet.Tables.IndexOf("Hr_Employee") >= 0)
			{
				if (base.DataSet.Tables["Hr_Employee"].Columns.Contains("EMAIL"))
				{
					foreach (System.Data.DataRow employeeRow in base.DataSet.Tables["Hr_Employee"].Rows)
					{
						if (Employee_Id == employeeRow["EMPLOYEE_ID"].ToString())
						{
							return employeeRow["EMAIL"].ToString();
						}
					}
					return result;
				}
			}
			string sqlCommand = string.Format("SELECT EMAIL FROM V_HR_EMPLOYEE_1 WHERE EMPLOYEE_ID = '{0}' and is_timkeeping = '{1}'", (Employee_Id ?? string.Empty).Replace("'", "''"), 1);
			System.Data.DataTable employees = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "Hr_Employee");
			if (employees.Rows.Count > 0)
			{
				return employees.Rows[0]["EMAIL"].ToString();
			}
			return result;
		}

		public string GetFilterHrEmployeeInfo()
		{
			// Every EMPLOYEE_ID text in the second filter is renamed, so a clause "EMPLOYEE_ID IN
			// (...)" becomes "LEAVE_DAY_MNG_EMPLOYEE_ID IN (...)".
			return this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("EMPLOYEE_ID", "LEAVE_DAY_MNG_EMPLOYEE_ID") + " AND IS_TIMKEEPING = 1";
		}

		public override void ImportData(System.Data.DataTable excelData, System.Data.DataTable dm_template_detail, bool is_modify)
		{
			System.Collections.Generic.List<System.Data.DataRow> importRows = new System.Collections.Generic.List<System.Data.DataRow>();
			// Rows.Find needs a primary key, so one is set on Hr_Lv_Reason here; Hr_Employee must
			// already have its own key for the Find below.
			base.DataSet.Tables["Hr_Lv_Reason"].PrimaryKey = new System.Data.DataColumn[]
			{
				base.DataSet.Tables["Hr_Lv_Reason"].Columns["REASON_ID"]
			};
			foreach (object excelItem in excelData.Rows)
			{
				System.Data.DataRow excelRow = (System.Data.DataRow)excelItem;
				// The reason id is upper-cased before the lookup and before the row is copied into
				// the working table.
				excelRow["REASON_ID"] = excelRow["REASON_ID"].ToString().ToUpper();
				excelRow.EndEdit();
				if (base.DataSet.Tables["Hr_Lv_Reason"].Rows.Find(excelRow["REASON_ID"].ToString()) != null)
				{
					System.Data.DataRow employeeRow = base.DataSet.Tables["Hr_Employee"].Rows.Find(excelRow["EMPLOYEE_ID"].ToString());
					if (employeeRow != null)
					{
						importRows.Add(excelRow);
					}
				}
			}
			// Clone copies only the schema, giving an empty table with the same columns.
			System.Data.DataTable importTable = excelData.Clone();
			foreach (System.Data.DataRow acceptedRow in importRows)
			{
				importTable.ImportRow(acceptedRow);
				// Accepted rows are deleted from the caller's excelData, which leaves only the
				// rejected rows there.
				acceptedRow.Delete();
			}
			if (is_modify)
			{
				System.Data.DataColumn[] primaryKey = base.DataTable.PrimaryKey;
				object[] keyValues;
				string[] keyDmTemplateDetail;
				string excludeFields;
				// The key becomes the template's key columns, and keyValues is filled per row to
				// match that key's length.
				base.DataTable.PrimaryKey = base.GetKeyDmTemplateDetail(dm_template_detail, out keyValues, out keyDmTemplateDetail, out excludeFields);
				System.Collections.Generic.List<System.Data.DataRow> updatedRows = new System.Collections.Generic.List<System.Data.DataRow>();
				foreach (object importItem in importTable.Rows)
				{
					System.Data.DataRow importRow = (System.Data.DataRow)importItem;
					if (base.IsValidExcelData(importRow, dm_template_detail))
					{
						for (int i = 0; i < keyDmTemplateDetail.Length; i++)
						{
							// If a key column is missing from the import, the whole import stops
							// here. Rows already updated stay changed.
							if (importTable.Columns.IndexOf(keyDmTemplateDetail[i]) < 0)
							{
								base.DataTable.PrimaryKey = primaryKey;
								return;
							}
							keyValues[i] = importRow[keyDmTemplateDetail[i]];
						}
						System.Data.DataRow existingRow = base.DataTable.Rows.Find(keyValues);
						if (existingRow != null)
						{
							foreach (object columnItem in importTable.Columns)
							{
								System.Data.DataColumn importColumn = (System.Data.DataColumn)columnItem;
								// Columns in excludeFields, null values and DBNull values are
								// skipped, so blank cells never overwrite existing data.
								if (base.DataTable.Columns.IndexOf(importColumn.ColumnName) >= 0 && !Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(importColumn.ColumnName, excludeFields) && importRow[importColumn.ColumnName] != null && importRow[importColumn.ColumnName] != System.DBNull.Value)
								{
									// In approval mode every value is written as a trimmed string,
									// whatever the column type.
									if (this.IsApprovalWeb)
									{
										string approvalStatus = existingRow["APPROVAL_STATUS"].ToString();
										// Approved or cancelled rows accept only a change to
										// IS_ACTIVATED. Draft rows, or incoming rows in Added
										// state, accept every column.
										if (approvalStatus == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED || approvalStatus == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL)
										{
											if (importColumn.ColumnName == "IS_ACTIVATED")
											{
												existingRow[importColumn.ColumnName] = importRow[importColumn.ColumnName].ToString().Trim();
												importRow.EndEdit();
											}
										}
										else if (approvalStatus == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT || importRow.RowState == System.Data.DataRowState.Added)
										{
											existingRow[importColumn.ColumnName] = importRow[importColumn.ColumnName].ToString().Trim();
											importRow.EndEdit();
										}
									}
									else if (base.DataTable.Columns[importColumn.ColumnName].DataType == System.Type.GetType("System.String"))
									{
										existingRow[importColumn.ColumnName] = importRow[importColumn.ColumnName].ToString().Trim();
									}
									else
									{
										existingRow[importColumn.ColumnName] = importRow[importColumn.ColumnName];
									}
								}
							}
							existingRow.EndEdit();
							// Matched rows are collected and removed from the working table after
							// the loop, because deleting rows while iterating importTable.Rows
							// would change the collection being iterated.
							updatedRows.Add(importRow);
						}
					}
				}
				foreach (System.Data.DataRow updatedRow in updatedRows)
				{
					updatedRow.Delete();
				}
				importTable.AcceptChanges();
				base.DataTable.PrimaryKey = primaryKey;
				return;
			}
			System.Data.DataColumn[] savedPrimaryKey = base.DataTable.PrimaryKey;
			// Keying on IdField lets Rows.Find detect ids that already exist.
			base.DataTable.PrimaryKey = new System.Data.DataColumn[]
			{
				base.DataTable.Columns[base.IdField]
			};
			System.Collections.Generic.List<System.Data.DataRow> addedRows = new System.Collections.Generic.List<System.Data.DataRow>();
			foreach (object importItem in importTable.Rows)
			{
				System.Data.DataRow importRow = (System.Data.DataRow)importItem;
				if (base.IsValidExcelData(importRow, dm_template_detail))
				{
					if (importTable.Columns.IndexOf(base.IdField) >= 0)
					{
						if (base.DataTable.Rows.Find(this.IdFieldType == System.Data.DbType.AnsiString ? importRow[base.IdField].ToString().ToUpper().Trim() : importRow[base.IdField]) == null)
						{
							System.Data.DataRow newRow = this.AddNew();
							foreach (object columnItem in importTable.Columns)
							{
								System.Data.DataColumn importColumn = (System.Data.DataColumn)columnItem;
								if (base.DataTable.Columns.IndexOf(importColumn.ColumnName) >= 0 && importRow[importColumn.ColumnName] != null && importRow[importColumn.ColumnName] != System.DBNull.Value)
								{
									if (base.DataTable.Columns[importColumn.ColumnName].DataType == System.Type.GetType("System.String"))
									{
										newRow[importColumn.ColumnName] = importRow[importColumn.ColumnName].ToString().Trim();
									}
									else
									{
										newRow[importColumn.ColumnName] = importRow[importColumn.ColumnName];
									}
								}
							}
							if (this.IdFieldType == System.Data.DbType.AnsiString)
							{
								newRow[base.IdField] = newRow[base.IdField].ToString().ToUpper().Trim();
							}
							newRow.EndEdit();
							addedRows.Add(importRow);
						}
					}
					else
					{
						// Without an id column there is no duplicate check, so every valid row
						// becomes a new row.
						System.Data.DataRow newRow = this.AddNew();
						foreach (object columnItem in importTable.Columns)
						{
							System.Data.DataColumn importColumn = (System.Data.DataColumn)columnItem;
							if (base.DataTable.Columns.IndexOf(importColumn.ColumnName) >= 0 && importRow[importColumn.ColumnName] != null && importRow[importColumn.ColumnName] != System.DBNull.Value)
							{
								if (base.DataTable.Columns[importColumn.ColumnName].DataType == System.Type.GetType("System.String"))
								{
									newRow[importColumn.ColumnName] = importRow[importColumn.ColumnName].ToString().Trim();
								}
								else
								{
									newRow[importColumn.ColumnName] = importRow[importColumn.ColumnName];
								}
							}
						}
						newRow.EndEdit();
						addedRows.Add(importRow);
					}
				}
			}
			foreach (System.Data.DataRow addedRow in addedRows)
			{
				addedRow.Delete();
			}
			// AcceptChanges removes the deleted rows, so only rows that were not added remain in
			// the working table.
			importTable.AcceptChanges();
			base.DataTable.PrimaryKey = savedPrimaryKey;
		}

        public bool ChekInvalidEmployeeId(string employeeId)
        {
			// Returns false for the current user's own employee id or for an id not found in
			// Hr_Employee, and true otherwise.
			if((base.GARRERIAMain.UserInfo.EmployeeId == employeeId) || base.DataSet.Tables["Hr_Employee"].Rows.Find(employeeId) == null)
            {
                return false;
            }
            return true;
        }
    }
}
