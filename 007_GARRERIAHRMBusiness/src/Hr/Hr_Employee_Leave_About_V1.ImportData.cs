namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_V1 : GARRERIA.Base.Classes.ObjectBase
	{
		public string Get_ReasonName(string reason_id)
		{
			// If the loaded table has the name column, an id that is not found there returns empty
			// without ever querying the database.
			if (base.DataSet.Tables.IndexOf("Hr_Lv_Reason") >= 0)
			{
				if (base.DataSet.Tables["Hr_Lv_Reason"].Columns.Contains("REASON_NAME"))
				{
					foreach (System.Data.DataRow dataRow in base.DataSet.Tables["Hr_Lv_Reason"].Rows)
					{
						if (reason_id == dataRow["REASON_ID"].ToString())
						{
							return dataRow["REASON_NAME"].ToString();
						}
					}
					return string.Empty;
				}
			}
			// The in-memory table is only consulted when it has REASON_NAME. Otherwise the
			// database is queried, and only reasons marked for timekeeping are returned.
			System.Data.DataTable dataTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(string.Format("SELECT REASON_NAME FROM HR_LV_REASON WHERE REASON_ID = '{0}' and is_timkeeping = '{1}'", (reason_id ?? string.Empty).Replace("'", "''"), 1)), "Hr_Lv_Reason");
			if (dataTable.Rows.Count > 0)
			{
				return dataTable.Rows[0]["REASON_NAME"].ToString();
			}
			return string.Empty;
		}

		public string Get_MailEmployee(string Employee_Id)
		{
			string result = string.Empty;
			// Loaded employees are searched first. When the EMAIL column is loaded, an id that is
			// not found returns empty with no database lookup.
			if (base.DataSet.Tables.IndexOf("Hr_Employee") >= 0)
			{
				if (base.DataSet.Tables["Hr_Employee"].Columns.Contains("EMAIL"))
				{
					foreach (System.Data.DataRow dataRow in base.DataSet.Tables["Hr_Employee"].Rows)
					{
						if (Employee_Id == dataRow["EMPLOYEE_ID"].ToString())
						{
							return dataRow["EMAIL"].ToString();
						}
					}
					return result;
				}
			}
			// Quotes are doubled so that an id such as O'Neil stays a literal value; a null id is
			// searched as an empty string.
			string sqlCommand = string.Format("SELECT EMAIL FROM V_HR_EMPLOYEE_1 WHERE EMPLOYEE_ID = '{0}' and is_timkeeping = '{1}'", (Employee_Id ?? string.Empty).Replace("'", "''"), 1);
			System.Data.DataTable dataTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "Hr_Employee");
			if (dataTable.Rows.Count > 0)
			{
				return dataTable.Rows[0]["EMAIL"].ToString();
			}
			return result;
		}

		public string GetFilterHrEmployeeInfo()
		{
			// The second filter targets the leave manager's employee id instead of the employee
			// id, and only timekeeping staff are kept.
			return this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("EMPLOYEE_ID", "LEAVE_DAY_MNG_EMPLOYEE_ID") + " AND IS_TIMKEEPING = 1";
		}

		public override void ImportData(System.Data.DataTable excelData, System.Data.DataTable dm_template_detail, bool is_modify)
		{
			System.Collections.Generic.List<System.Data.DataRow> list = new System.Collections.Generic.List<System.Data.DataRow>();
			base.DataSet.Tables["Hr_Lv_Reason"].PrimaryKey = new System.Data.DataColumn[]
			{
				base.DataSet.Tables["Hr_Lv_Reason"].Columns["REASON_ID"]
			};
			foreach (object obj in excelData.Rows)
			{
				System.Data.DataRow dataRow = (System.Data.DataRow)obj;
				dataRow["REASON_ID"] = dataRow["REASON_ID"].ToString().ToUpper();
				dataRow.EndEdit();
				// Only rows whose upper-cased reason is a known leave reason and whose employee is
				// loaded go on to import; the rest stay in excelData.
				if (base.DataSet.Tables["Hr_Lv_Reason"].Rows.Find(dataRow["REASON_ID"].ToString()) != null)
				{
					// Find needs a primary key already set on Hr_Employee, and that key must be
					// the employee id.
					System.Data.DataRow dataRow2 = base.DataSet.Tables["Hr_Employee"].Rows.Find(dataRow["EMPLOYEE_ID"].ToString());
					if (dataRow2 != null)
					{
						list.Add(dataRow);
					}
				}
			}
			System.Data.DataTable dataTable = excelData.Clone();
			foreach (System.Data.DataRow dataRow in list)
			{
				dataTable.ImportRow(dataRow);
				// Accepted rows are removed from the source table, so whatever is left there is
				// the set of rows that were rejected.
				dataRow.Delete();
			}
			if (is_modify)
			{
				System.Data.DataColumn[] primaryKey = base.DataTable.PrimaryKey;
				object[] array;
				string[] keyDmTemplateDetail;
				string excludeFields;
				// Updates match sheet rows to existing records on the template's key columns, so
				// the table key is swapped for the duration of the import and restored afterwards.
				base.DataTable.PrimaryKey = base.GetKeyDmTemplateDetail(dm_template_detail, out array, out keyDmTemplateDetail, out excludeFields);
				System.Collections.Generic.List<System.Data.DataRow> list2 = new System.Collections.Generic.List<System.Data.DataRow>();
				foreach (object obj2 in dataTable.Rows)
				{
					System.Data.DataRow dataRow3 = (System.Data.DataRow)obj2;
					if (base.IsValidExcelData(dataRow3, dm_template_detail))
					{
						for (int i = 0; i < keyDmTemplateDetail.Length; i++)
						{
							// A key column absent from the sheet makes matching impossible, so the
							// update stops at that point.
							if (dataTable.Columns.IndexOf(keyDmTemplateDetail[i]) < 0)
							{
								base.DataTable.PrimaryKey = primaryKey;
								return;
							}
							array[i] = dataRow3[keyDmTemplateDetail[i]];
						}
						System.Data.DataRow dataRow4 = base.DataTable.Rows.Find(array);
						if (dataRow4 != null)
						{
							foreach (object obj3 in dataTable.Columns)
							{
								System.Data.DataColumn dataColumn = (System.Data.DataColumn)obj3;
								// Excluded template fields and null or DBNull sheet values never
								// overwrite existing data, so a blank cell keeps the stored value.
								if (base.DataTable.Columns.IndexOf(dataColumn.ColumnName) >= 0 && !Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dataColumn.ColumnName, excludeFields) && dataRow3[dataColumn.ColumnName] != null && dataRow3[dataColumn.ColumnName] != System.DBNull.Value)
								{
									if (this.IsApprovalWeb)
									{
										string text = dataRow4["APPROVAL_STATUS"].ToString();
										// Under web approval, an approved or cancelled record
										// takes only IS_ACTIVATED from the sheet, so its approved
										// content stays as it was.
										if (text == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED || text == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL)
										{
											if (dataColumn.ColumnName == "IS_ACTIVATED")
											{
												dataRow4[dataColumn.ColumnName] = dataRow3[dataColumn.ColumnName].ToString().Trim();
												dataRow3.EndEdit();
											}
										}
										else if (text == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT || dataRow3.RowState == System.Data.DataRowState.Added)
										{
											dataRow4[dataColumn.ColumnName] = dataRow3[dataColumn.ColumnName].ToString().Trim();
											dataRow3.EndEdit();
										}
									}
									else if (base.DataTable.Columns[dataColumn.ColumnName].DataType == System.Type.GetType("System.String"))
									{
										dataRow4[dataColumn.ColumnName] = dataRow3[dataColumn.ColumnName].ToString().Trim();
									}
									else
									{
										dataRow4[dataColumn.ColumnName] = dataRow3[dataColumn.ColumnName];
									}
								}
							}
							dataRow4.EndEdit();
							// Rows that matched are collected here and deleted after the loop,
							// because deleting them inside the loop would change the collection
							// being enumerated.
							list2.Add(dataRow3);
						}
					}
				}
				foreach (System.Data.DataRow dataRow3 in list2)
				{
					dataRow3.Delete();
				}
				dataTable.AcceptChanges();
				base.DataTable.PrimaryKey = primaryKey;
				return;
			}
			System.Data.DataColumn[] primaryKey2 = base.DataTable.PrimaryKey;
			// When adding, the key is the id field, so a sheet row whose id already exists is
			// skipped rather than duplicated.
			base.DataTable.PrimaryKey = new System.Data.DataColumn[]
			{
				base.DataTable.Columns[base.IdField]
			};
			System.Collections.Generic.List<System.Data.DataRow> list3 = new System.Collections.Generic.List<System.Data.DataRow>();
			foreach (object obj4 in dataTable.Rows)
			{
				System.Data.DataRow dataRow5 = (System.Data.DataRow)obj4;
				if (base.IsValidExcelData(dataRow5, dm_template_detail))
				{
					if (dataTable.Columns.IndexOf(base.IdField) >= 0)
					{
						if (base.DataTable.Rows.Find(this.IdFieldType == System.Data.DbType.AnsiString ? (object)dataRow5[base.IdField].ToString().ToUpper().Trim() : dataRow5[base.IdField]) == null)
						{
							System.Data.DataRow dataRow6 = this.AddNew();
							foreach (object obj5 in dataTable.Columns)
							{
								System.Data.DataColumn dataColumn2 = (System.Data.DataColumn)obj5;
								if (base.DataTable.Columns.IndexOf(dataColumn2.ColumnName) >= 0 && dataRow5[dataColumn2.ColumnName] != null && dataRow5[dataColumn2.ColumnName] != System.DBNull.Value)
								{
									if (base.DataTable.Columns[dataColumn2.ColumnName].DataType == System.Type.GetType("System.String"))
									{
										dataRow6[dataColumn2.ColumnName] = dataRow5[dataColumn2.ColumnName].ToString().Trim();
									}
									else
									{
										dataRow6[dataColumn2.ColumnName] = dataRow5[dataColumn2.ColumnName];
									}
								}
							}
							if (this.IdFieldType == System.Data.DbType.AnsiString)
							{
								// Text ids are stored upper-cased and trimmed; for example, " ab1"
								// becomes "AB1".
								dataRow6[base.IdField] = dataRow6[base.IdField].ToString().ToUpper().Trim();
							}
							dataRow6.EndEdit();
							list3.Add(dataRow5);
						}
					}
					else
					{
						System.Data.DataRow dataRow6 = this.AddNew();
						foreach (object obj5 in dataTable.Columns)
						{
							System.Data.DataColumn dataColumn3 = (System.Data.DataColumn)obj5;
							if (base.DataTable.Columns.IndexOf(dataColumn3.ColumnName) >= 0 && dataRow5[dataColumn3.ColumnName] != null && dataRow5[dataColumn3.ColumnName] != System.DBNull.Value)
							{
								if (base.DataTable.Columns[dataColumn3.ColumnName].DataType == System.Type.GetType("System.String"))
								{
									dataRow6[dataColumn3.ColumnName] = dataRow5[dataColumn3.ColumnName].ToString().Trim();
								}
								else
								{
									dataRow6[dataColumn3.ColumnName] = dataRow5[dataColumn3.ColumnName];
								}
							}
						}
						dataRow6.EndEdit();
						list3.Add(dataRow5);
					}
				}
			}
			foreach (System.Data.DataRow dataRow5 in list3)
			{
				dataRow5.Delete();
			}
			dataTable.AcceptChanges();
			base.DataTable.PrimaryKey = primaryKey2;
		}

        public bool ChekInvalidEmployeeId(string employeeId)
        {
			// Returns false for the signed-in user's own id and for ids not in the loaded employee
			// table; Find needs a primary key on Hr_Employee.
			if((base.GARRERIAMain.UserInfo.EmployeeId == employeeId) || base.DataSet.Tables["Hr_Employee"].Rows.Find(employeeId) == null)
            {
                return false;
            }
            return true;
        }
    }
}
