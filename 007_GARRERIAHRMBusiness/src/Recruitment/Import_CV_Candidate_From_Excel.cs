/*
 * Reads a worksheet from an Excel file into a DataTable and copies candidate data from such tables
 * into several candidate record tables: emergency contacts, education, certifications, experience
 * and the Collated records. Each import method follows the same steps. It sets a composite primary
 * key on the target DataTable, visits only Added or Modified source rows, skips rows whose key is
 * already present, and fills a new row column by column with values converted to each column's
 * type by the Get* helpers. It then saves with one UpdateData call. The date parser writes into
 * the shared dateStart field and falls back to dateNow. Two more methods add a candidate-position
 * row and read the highest round of a recruitment process.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using System.Data.OleDb;
using GARRERIA.Base;
using GARRERIA.Tools;


namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// Each import method builds its own business object, so nothing carries over between calls
	/// except the dateStart and dateNow fields.
	/// </summary>
	public class Import_CV_Candidate_From_Excel
		: ObjectBase
	{
		/// <summary>
		/// Every successful date conversion in the import methods stores its result here through
		/// the out parameter before it is copied into a row, so the value left here is the last
		/// date parsed.
		/// </summary>
		DateTime dateStart = DateTime.Today;
		DateTime dateEnd = DateTime.Today;
		/// <summary>
		/// Set once to today's date at construction and never refreshed; the date parser returns it
		/// whenever parsing fails. An instance kept alive past midnight therefore still returns the
		/// construction day.
		/// </summary>
		DateTime dateNow = DateTime.Today;

		/// <summary>
		/// Passes the recruitment profile program id to ObjectBase.
		/// </summary>
		public Import_CV_Candidate_From_Excel(GARRERIAMain ftsmain)
			: base(ftsmain, HRMConstants.PROG_RECRUITMENT_PROFILE_ID)
		{
			// LoadData, LoadFields and LoadOtherDm run in this order during construction, before
			// any import method can be called.
			LoadData();
			LoadFields();
			LoadOtherDm();
		}
		/// <summary>
		/// Hàm đọc file excel thành datatable
		/// </summary>
		/// <param name="file_path"></param>
		/// <param name="sheet_name"></param>
		/// <returns></returns>
		public DataTable ReadDataFromExcelFile(string file_path, string sheet_name)
		{
			//connect string
			OleDbConnection file_connect = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file_path.Trim() + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'");



			DataTable data_table = null;

			// The ACE OLE DB provider opens the file with Excel 8.0 properties, which is the .xls
			// format. HDR=Yes makes the first sheet row the column names, and IMEX=1 reads
			// mixed-type columns as text. That text is why the import methods later parse every
			// number and date from strings.
			try
			{
				// Mở file excel
				file_connect.Open();
				// Select dữ liệu từ file excel đã mở ở trên
				OleDbCommand read_excel_sheet = new OleDbCommand("select * from [" + (sheet_name ?? string.Empty).Replace("]", "") + "$]", file_connect);


				// The sheet name has any ']' removed so it cannot close the bracketed identifier,
				// and '$' is appended so the query reads a worksheet. A null name becomes an empty
				// one, so "Sheet1" yields "select * from [Sheet1$]". The adapter fills a new
				// DataSet, and the first table is taken as the result.
				OleDbDataAdapter excel_excute = new OleDbDataAdapter();

				// gán câu lệnh
				excel_excute.SelectCommand = read_excel_sheet;

				// khơi tạo dataset
				DataSet excel_ds = new DataSet();


				// Điền dữ liệu vào dataset
				int xx = excel_excute.Fill(excel_ds);


				//gán data column của datatable
				data_table = excel_ds.Tables[0];



			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs on both success and failure, so the file handle is released even when Open,
				// the query or Fill throws.
				file_connect.Close();
			}

			// Rows come back in the Unchanged state, because DataAdapter.Fill accepts changes by
			// default. The import methods only process Added or Modified rows, so callers must
			// change row states before passing this table on.
			return data_table;

		}
		public bool Import_Candidates(string fileName, string file_type, string recruitmemt_id, string position_id)
		{
			try
			{
				DataSet ds_Import = new DataSet();
				// The comparison is exact and case-sensitive: ".XLS" or ".xlsx" returns false
				// straight away.
				if (!file_type.Equals(".xls"))
				{
					return false;
				}

				string message = string.Empty;
				string candidates_code = string.Empty;

				if (ds_Import.Tables["Worksheet"] != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}

		/// <summary>
		/// Adds emergency contacts for candidate can_id from the source rows. A source row is used
		/// only if it has a non-empty phone_number and no contact with the same id and phone is
		/// already in the loaded table. For example, two source rows with phone "0901" for the same
		/// can_id give one new contact, because the first one added is found by the second lookup.
		/// </summary>
		private void Candidates_Import(string can_id, DataTable dataCandidatesImport)
		{
			int iint = 0;
			short ishort = 0;
			decimal iolong = 0;
			DateTime icDatetime = new DateTime(1, 1, 1);
			DateTime ifcDatetime = new DateTime(1, 1, 1);

			Hr_Candidates_Emergency_Contact hr_Candidates_Emergency_Contact = new Hr_Candidates_Emergency_Contact(GARRERIAMain);
			System.Data.DataTable dt = hr_Candidates_Emergency_Contact.DataTable;
			// Find needs this two-column key. Setting it on a table that already holds duplicate
			// pairs makes ADO.NET throw before any row is imported.
			dt.PrimaryKey = new DataColumn[] {
					hr_Candidates_Emergency_Contact.DataTable.Columns["Candidates_emergency_contact_id"],
					hr_Candidates_Emergency_Contact.DataTable.Columns["phone_number"], };

			// thêm liên hệ
			foreach (System.Data.DataRow Candidates_Contact_Extra_row in dataCandidatesImport.Rows)
			{

				try
				{
					// Only Added and Modified rows match a case; Unchanged, Deleted and Detached
					// rows fall through the switch and are skipped without error.
					switch (Candidates_Contact_Extra_row.RowState)
					{
						case System.Data.DataRowState.Added:
						case System.Data.DataRowState.Modified:
							// A missing phone_number column, a null or DBNull value, or text that
							// is blank after trimming skips the row entirely.
							if (Candidates_Contact_Extra_row.Table.Columns.Contains("phone_number") && Candidates_Contact_Extra_row["phone_number"] != null && Candidates_Contact_Extra_row["phone_number"] != System.DBNull.Value && Candidates_Contact_Extra_row["phone_number"].ToString().Trim().Length > 0)
							{
								// The lookup value is the trimmed phone text, so " 0901 " and
								// "0901" count as the same contact.
								System.Data.DataRow keySearch = hr_Candidates_Emergency_Contact.DataTable.Rows.Find(new object[] { can_id,
									Candidates_Contact_Extra_row["phone_number"].ToString().Trim() });
								if (keySearch == null)
								{
									hr_Candidates_Emergency_Contact.Candidates_id = can_id;

									// Candidates_id is set on the business object before AddNew,
									// then the new row receives values copied from source columns
									// that share its column names.
									System.Data.DataRow row = hr_Candidates_Emergency_Contact.AddNew();
									foreach (System.Data.DataColumn column in hr_Candidates_Emergency_Contact.DataTable.Columns)
									{
										try
										{
											// A value is copied only when the source has a column
											// of the same name and the value is not null, not
											// DBNull, not empty after trimming and not equal to
											// NULL_ID. Otherwise the new row keeps whatever AddNew
											// put there.
											if (Candidates_Contact_Extra_row.Table.Columns.Contains(column.ColumnName))
												if (Candidates_Contact_Extra_row[column.ColumnName] != null)
													if (Candidates_Contact_Extra_row[column.ColumnName] != System.DBNull.Value)
														if (Candidates_Contact_Extra_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
															if (Candidates_Contact_Extra_row[column.ColumnName].ToString().Trim() != "")
																if (Candidates_Contact_Extra_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																{
																	// Conversion follows the target column type. Strings
																	// are trimmed. DateTime uses the '/' day/month/year
																	// parser. Decimal, int and short use the TryParse
																	// wrappers. A value that fails to parse, or a column
																	// of any other type, leaves the column unset.
																	if (column.DataType == typeof(string))
																	{
																		row[column.ColumnName] = Candidates_Contact_Extra_row[column.ColumnName].ToString().Trim();
																	}
																	else if (column.DataType == typeof(DateTime))
																	{
																		// For example, "15/08/2020" is stored as 15 August
																		// 2020, while "2020-08-15" fails the '/' split and
																		// is skipped.
																		if (GetDateTime(Candidates_Contact_Extra_row[column.ColumnName].ToString(), '/', out dateStart))
																		{
																			row[column.ColumnName] = dateStart;
																		}
																	}
																	else if (column.DataType == typeof(System.Decimal))
																	{
																		if (GetDecimal(Candidates_Contact_Extra_row[column.ColumnName].ToString(), out iolong))
																		{
																			row[column.ColumnName] = iolong;
																		}

																	}
																	else if (column.DataType == typeof(int))
																	{
																		if (GetInt32(Candidates_Contact_Extra_row[column.ColumnName].ToString(), out iint))
																		{
																			row[column.ColumnName] = iint;
																		}

																	}
																	else if (column.DataType == typeof(short))
																	{
																		if (GetInt16(Candidates_Contact_Extra_row[column.ColumnName].ToString(), out ishort))
																		{
																			row[column.ColumnName] = ishort;
																		}
																	}
																}
										}
										catch (Exception ex1)
										{
											throw ex1;
										}
									}
									// This runs after the copy loop, so a
									// Candidates_emergency_contact_id value in the source row is
									// always replaced by can_id.
									row["Candidates_emergency_contact_id"] = can_id;

								}
							}
							break;
					}
				}
				catch (Exception ex)
				{

					throw ex;
				}
			}
			// All new contacts are saved in one UpdateData call after the loop. An exception in
			// the loop is rethrown before this point, so nothing from that call is saved.
			hr_Candidates_Emergency_Contact.UpdateData();
		}
		/// <summary>
		/// Adds education periods for can_id. A period is identified by can_id plus its from and to
		/// dates, and it is skipped if that triple exists either in the database snapshot or in the
		/// rows already added during this call.
		/// </summary>
		private void Candidates_Education_Import(string can_id, DataTable dataCandidatesImport)
		{
			int iint = 0;
			short ishort = 0;
			decimal iolong = 0;
			DateTime icDatetime = new DateTime(1, 1, 1);
			DateTime ifcDatetime = new DateTime(1, 1, 1);

			// This snapshot of every education row in the table gives the database-side duplicate
			// check. It is read once per call, so rows written by others during the loop are not
			// seen.
			string sSql = "SELECT Candidates_id,Valid_from_date,Valid_to_date FROM dbo.Hr_Candidates_Education";
			DbCommand cmdSelectTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			DataTable Hr_Candidates_Education_Table = GARRERIAMain.DbMain.LoadDataTable(cmdSelectTemp, "temp");
			// The snapshot key is the GARRERIA_KEY column with the two dates. That column name
			// must exist in the selected columns, or the key array holds a null and setting it
			// fails.
			Hr_Candidates_Education_Table.PrimaryKey = new DataColumn[] {
					Hr_Candidates_Education_Table.Columns[HRMConstants.GARRERIA_KEY],
					Hr_Candidates_Education_Table.Columns["Valid_from_date"],
					Hr_Candidates_Education_Table.Columns["Valid_to_date"],
				};

			Hr_Candidates_Education hr_Candidates_Education = new Hr_Candidates_Education(GARRERIAMain);
			System.Data.DataTable dt = hr_Candidates_Education.DataTable;
			dt.PrimaryKey = new DataColumn[] {
					hr_Candidates_Education.DataTable.Columns[HRMConstants.GARRERIA_KEY],
					hr_Candidates_Education.DataTable.Columns["Valid_from_date"],
					hr_Candidates_Education.DataTable.Columns["Valid_to_date"],
				};

			// thêm quá trình học vấn
			foreach (System.Data.DataRow Candidates_education_row in dataCandidatesImport.Rows)
			{

				try
				{
					switch (Candidates_education_row.RowState)
					{
						case System.Data.DataRowState.Added:
						case System.Data.DataRowState.Modified:
							/*
							* Thêm quá trình học vấn
							*/
							if ((Candidates_education_row.Table.Columns.Contains("Valid_from_date") && Candidates_education_row["Valid_from_date"] != null &&
								Candidates_education_row["Valid_from_date"] != System.DBNull.Value &&
								Candidates_education_row["Valid_from_date"].ToString().Trim().Length > 0 &&
								Candidates_education_row["Valid_from_date"].ToString().Trim() != GARRERIAMainBase.NULL_ID))
							{
								if (Candidates_education_row.Table.Columns.Contains("Candidates_id") &&
									Candidates_education_row["Candidates_id"] != null &&
									Candidates_education_row["Candidates_id"] != System.DBNull.Value &&
									Candidates_education_row["Candidates_id"].ToString().Trim() != GARRERIAMainBase.NULL_ID &&
									Candidates_education_row["Valid_from_date"].ToString().Trim() != GARRERIAMainBase.NULL_ID)
								{
									// Both lookups use can_id rather than the row's own
									// Candidates_id. The source row's Candidates_id is only
									// checked for being present and not NULL_ID.
									System.Data.DataRow keySearch = Hr_Candidates_Education_Table.Rows.Find(new object[] { can_id,
										Candidates_education_row["Valid_from_date"].ToString().Trim(),
										Candidates_education_row["Valid_to_date"].ToString().Trim() });

									System.Data.DataRow keySearch1 = hr_Candidates_Education.DataTable.Rows.Find(new object[] { can_id,
										Candidates_education_row["Valid_from_date"].ToString().Trim(),
										Candidates_education_row["Valid_to_date"].ToString().Trim() });
									// Only when the period is absent from both the database
									// snapshot and the working table is a new row created. That
									// row then counts as present for later source rows in the same
									// call.
									if (keySearch == null && keySearch1 == null)
									{
										hr_Candidates_Education.Candidates_id = can_id;

										System.Data.DataRow row = hr_Candidates_Education.AddNew();
										foreach (System.Data.DataColumn column in hr_Candidates_Education.DataTable.Columns)
										{
											try
											{
												if (Candidates_education_row.Table.Columns.Contains(column.ColumnName))
													if (Candidates_education_row[column.ColumnName] != null)
														if (Candidates_education_row[column.ColumnName] != System.DBNull.Value)
															if (Candidates_education_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																if (Candidates_education_row[column.ColumnName].ToString().Trim() != "")
																	if (Candidates_education_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																	{
																		if (column.DataType == typeof(string))
																		{
																			row[column.ColumnName] = Candidates_education_row[column.ColumnName].ToString().Trim();
																		}
																		else if (column.DataType == typeof(DateTime))
																		{
																			if (GetDateTime(Candidates_education_row[column.ColumnName].ToString(), '/', out dateStart))
																			{
																				row[column.ColumnName] = dateStart;
																			}
																		}
																		else if (column.DataType == typeof(System.Decimal))
																		{
																			if (GetDecimal(Candidates_education_row[column.ColumnName].ToString(), out iolong))
																			{
																				row[column.ColumnName] = iolong;
																			}

																		}
																		else if (column.DataType == typeof(int))
																		{
																			if (GetInt32(Candidates_education_row[column.ColumnName].ToString(), out iint))
																			{
																				row[column.ColumnName] = iint;
																			}

																		}
																		else if (column.DataType == typeof(short))
																		{
																			if (GetInt16(Candidates_education_row[column.ColumnName].ToString(), out ishort))
																			{
																				row[column.ColumnName] = ishort;
																			}
																		}
																	}
											}
											catch (Exception ex1)
											{
												throw ex1;
											}
										}
										// This runs after the column copy, so the row is tied to
										// can_id whatever Candidates_id the source held.
										row["Candidates_id"] = can_id;

									}
								}
							}
							break;
					}
				}
				catch (Exception ex)
				{

					throw ex;
				}
			}
			// A single save at the end writes every education row added in this call.
			hr_Candidates_Education.UpdateData();
		}
		/// <summary>
		/// Adds certifications for can_id. A source row needs a non-empty Certification_name and a
		/// gid that is not NULL_ID, and it is added only if the triple of can_id, Valid_from_date
		/// and gid is new both in the database snapshot and in this call's rows.
		/// </summary>
		private void Candidates_Certification_Import(string can_id, DataTable dataCandidatesImport)
		{
			int iint = 0;
			short ishort = 0;
			decimal iolong = 0;
			DateTime icDatetime = new DateTime(1, 1, 1);
			DateTime ifcDatetime = new DateTime(1, 1, 1);

			// This snapshot holds candidate id, start date and gid for all certifications and is
			// matched on the same three-part key as the working table.
			string sSql = "SELECT Candidates_id,Valid_from_date,gid FROM dbo.Hr_Candidates_Certification";
			DbCommand cmdSelectTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			DataTable Hr_Candidates_Education_Table = GARRERIAMain.DbMain.LoadDataTable(cmdSelectTemp, "temp");
			Hr_Candidates_Education_Table.PrimaryKey = new DataColumn[] {
					Hr_Candidates_Education_Table.Columns[HRMConstants.GARRERIA_KEY],
					Hr_Candidates_Education_Table.Columns["Valid_from_date"],
					Hr_Candidates_Education_Table.Columns["gid"],
				};

			Hr_Candidates_Certification hr_Candidates_Certification = new Hr_Candidates_Certification(GARRERIAMain, string.Empty);
			System.Data.DataTable dt = hr_Candidates_Certification.DataTable;
			dt.PrimaryKey = new DataColumn[] {
					hr_Candidates_Certification.DataTable.Columns[HRMConstants.GARRERIA_KEY],
					hr_Candidates_Certification.DataTable.Columns["Valid_from_date"],
					hr_Candidates_Certification.DataTable.Columns["gid"],
				};

			// thêm quá quá trình đào tạo chứng chỉ
			foreach (System.Data.DataRow Candidates_Certification_row in dataCandidatesImport.Rows)
			{

				try
				{
					switch (Candidates_Certification_row.RowState)
					{
						case System.Data.DataRowState.Added:
						case System.Data.DataRowState.Modified:
							/*
							* Thêm quá quá trình đào tạo chứng chỉ
							*/
							if ((Candidates_Certification_row.Table.Columns.Contains("Certification_name") && Candidates_Certification_row["Certification_name"] != null &&
								Candidates_Certification_row["Certification_name"] != System.DBNull.Value &&
								Candidates_Certification_row["Certification_name"].ToString().Trim().Length > 0 &&
								Candidates_Certification_row["Certification_name"].ToString().Trim() != GARRERIAMainBase.NULL_ID))
							{
								// Only gid is checked here; Valid_from_date is read below without
								// checks, so a DBNull start date takes part in the key as empty
								// text.
								if (Candidates_Certification_row.Table.Columns.Contains("gid") &&
									Candidates_Certification_row["gid"] != null &&
									Candidates_Certification_row["gid"] != System.DBNull.Value &&
									Candidates_Certification_row["gid"].ToString().Trim() != GARRERIAMainBase.NULL_ID)
								{
									// Indexing Valid_from_date without a Contains check means a
									// source table lacking that column throws an
									// ArgumentException, which is rethrown and stops the whole
									// import.
									System.Data.DataRow keySearch = Hr_Candidates_Education_Table.Rows.Find(new object[] { can_id,
										Candidates_Certification_row["Valid_from_date"].ToString().Trim(),
										Candidates_Certification_row["gid"].ToString().Trim() });

									System.Data.DataRow keySearch1 = hr_Candidates_Certification.DataTable.Rows.Find(new object[] { can_id,
										Candidates_Certification_row["Valid_from_date"].ToString().Trim(),
										Candidates_Certification_row["gid"].ToString().Trim() });
									if (keySearch == null && keySearch1 == null)
									{
										hr_Candidates_Certification.Candidates_id = can_id;

										System.Data.DataRow row = hr_Candidates_Certification.AddNew();
										foreach (System.Data.DataColumn column in hr_Candidates_Certification.DataTable.Columns)
										{
											try
											{
												if (Candidates_Certification_row.Table.Columns.Contains(column.ColumnName))
													if (Candidates_Certification_row[column.ColumnName] != null)
														if (Candidates_Certification_row[column.ColumnName] != System.DBNull.Value)
															if (Candidates_Certification_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																if (Candidates_Certification_row[column.ColumnName].ToString().Trim() != "")
																	if (Candidates_Certification_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																	{
																		if (column.DataType == typeof(string))
																		{
																			row[column.ColumnName] = Candidates_Certification_row[column.ColumnName].ToString().Trim();
																		}
																		else if (column.DataType == typeof(DateTime))
																		{
																			if (GetDateTime(Candidates_Certification_row[column.ColumnName].ToString(), '/', out dateStart))
																			{
																				row[column.ColumnName] = dateStart;
																			}
																		}
																		else if (column.DataType == typeof(System.Decimal))
																		{
																			if (GetDecimal(Candidates_Certification_row[column.ColumnName].ToString(), out iolong))
																			{
																				row[column.ColumnName] = iolong;
																			}

																		}
																		else if (column.DataType == typeof(int))
																		{
																			if (GetInt32(Candidates_Certification_row[column.ColumnName].ToString(), out iint))
																			{
																				row[column.ColumnName] = iint;
																			}

																		}
																		else if (column.DataType == typeof(short))
																		{
																			if (GetInt16(Candidates_Certification_row[column.ColumnName].ToString(), out ishort))
																			{
																				row[column.ColumnName] = ishort;
																			}
																		}
																	}
											}
											catch (Exception ex1)
											{
												throw ex1;
											}
										}
										row["Candidates_id"] = can_id;

									}
								}
							}
							break;
					}
				}
				catch (Exception ex)
				{

					throw ex;
				}
			}
			// Saves all certifications added in this call in one UpdateData.
			hr_Candidates_Certification.UpdateData();
		}
		/// <summary>
		/// Adds work-experience entries for can_id, keyed on the GARRERIA_KEY column and
		/// Valid_from_date. There is no database snapshot here, so duplicates are checked only
		/// against the rows the business object loaded at construction and those added during this
		/// call.
		/// </summary>
		private void Candidates_Experience_Import(string can_id, DataTable dataCandidatesImport)
		{
			int iint = 0;
			short ishort = 0;
			decimal iolong = 0;
			DateTime icDatetime = new DateTime(1, 1, 1);
			DateTime ifcDatetime = new DateTime(1, 1, 1);

			Hr_Candidates_Experience hr_Candidates_Experience = new Hr_Candidates_Experience(GARRERIAMain, string.Empty);
			System.Data.DataTable dt = hr_Candidates_Experience.DataTable;
			// The key is two columns, so two jobs for the same candidate starting on the same date
			// count as one, and the second is skipped.
			dt.PrimaryKey = new DataColumn[] {
					hr_Candidates_Experience.DataTable.Columns[HRMConstants.GARRERIA_KEY],
					hr_Candidates_Experience.DataTable.Columns["Valid_from_date"],
				};

			// thêm quá trình công tác
			foreach (System.Data.DataRow Candidates_Experience_row in dataCandidatesImport.Rows)
			{

				try
				{
					switch (Candidates_Experience_row.RowState)
					{
						case System.Data.DataRowState.Added:
						case System.Data.DataRowState.Modified:
							/*
							* Thêm quá trình công tác
							*/
							if ((Candidates_Experience_row.Table.Columns.Contains("Valid_from_date") && Candidates_Experience_row["Valid_from_date"] != null && Candidates_Experience_row["Valid_from_date"] != System.DBNull.Value && Candidates_Experience_row["Valid_from_date"].ToString().Trim().Length > 0 && Candidates_Experience_row["Valid_from_date"].ToString().Trim() != GARRERIAMainBase.NULL_ID))
							{
								// A row with a missing or blank Valid_from_date never reaches this
								// lookup.
								System.Data.DataRow keySearch = hr_Candidates_Experience.DataTable.Rows.Find(new object[] { can_id,
									Candidates_Experience_row["Valid_from_date"].ToString().Trim() });
								if (keySearch == null)
								{
									hr_Candidates_Experience.CANDIDATES_ID = can_id;

									System.Data.DataRow row = hr_Candidates_Experience.AddNew();
									// The key column is filled before the copy loop. A source
									// column of the same name with a non-empty value therefore
									// overwrites can_id, unlike the other import methods, which
									// set the id after copying.
									row[HRMConstants.GARRERIA_KEY] = can_id;
									foreach (System.Data.DataColumn column in hr_Candidates_Experience.DataTable.Columns)
									{
										try
										{
											if (Candidates_Experience_row.Table.Columns.Contains(column.ColumnName))
												if (Candidates_Experience_row[column.ColumnName] != null)
													if (Candidates_Experience_row[column.ColumnName] != System.DBNull.Value)
														if (Candidates_Experience_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
															if (Candidates_Experience_row[column.ColumnName].ToString().Trim() != "")
																if (Candidates_Experience_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																{
																	if (column.DataType == typeof(string))
																	{
																		row[column.ColumnName] = Candidates_Experience_row[column.ColumnName].ToString().Trim();
																	}
																	else if (column.DataType == typeof(DateTime))
																	{
																		if (GetDateTime(Candidates_Experience_row[column.ColumnName].ToString(), '/', out dateStart))
																		{
																			row[column.ColumnName] = dateStart;
																		}
																	}
																	else if (column.DataType == typeof(System.Decimal))
																	{
																		if (GetDecimal(Candidates_Experience_row[column.ColumnName].ToString(), out iolong))
																		{
																			row[column.ColumnName] = iolong;
																		}

																	}
																	else if (column.DataType == typeof(int))
																	{
																		if (GetInt32(Candidates_Experience_row[column.ColumnName].ToString(), out iint))
																		{
																			row[column.ColumnName] = iint;
																		}

																	}
																	else if (column.DataType == typeof(short))
																	{
																		if (GetInt16(Candidates_Experience_row[column.ColumnName].ToString(), out ishort))
																		{
																			row[column.ColumnName] = ishort;
																		}
																	}
																}
										}
										catch (Exception ex1)
										{
											throw ex1;
										}
									}

								}
							}
							break;
					}
				}
				catch (Exception ex)
				{

					throw ex;
				}
			}
			// Saves all experience rows added in this call in one UpdateData.
			hr_Candidates_Experience.UpdateData();
		}

		/// <summary>
		/// Adds Collated records for can_id with the same rules as the education import. It
		/// requires a from date and a Candidates_ID in the source row, and skips the triple of
		/// can_id, from date and to date if found in the database snapshot or among rows added in
		/// this call.
		/// </summary>
		private void Candidates_Collated_Import(string can_id, DataTable dataCandidatesImport)
		{
			int iint = 0;
			short ishort = 0;
			decimal iolong = 0;
			DateTime icDatetime = new DateTime(1, 1, 1);
			DateTime ifcDatetime = new DateTime(1, 1, 1);

			// This selects Candidates_ID, capitalised differently from the education query; the
			// key still uses the GARRERIA_KEY column name, so the lookup depends on how that name
			// matches here.
			string sSql = "SELECT Candidates_ID,Valid_from_date,Valid_to_date FROM dbo.Hr_Candidates_Collated";
			DbCommand cmdSelectTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			DataTable Hr_Candidates_Education_Table = GARRERIAMain.DbMain.LoadDataTable(cmdSelectTemp, "temp");
			Hr_Candidates_Education_Table.PrimaryKey = new DataColumn[] {
					Hr_Candidates_Education_Table.Columns[HRMConstants.GARRERIA_KEY],
					Hr_Candidates_Education_Table.Columns["Valid_from_date"],
					Hr_Candidates_Education_Table.Columns["Valid_to_date"],
				};

			Hr_Candidates_Collated hr_Candidates_Collated = new Hr_Candidates_Collated(GARRERIAMain, string.Empty);
			System.Data.DataTable dt = hr_Candidates_Collated.DataTable;
			dt.PrimaryKey = new DataColumn[] {
					hr_Candidates_Collated.DataTable.Columns[HRMConstants.GARRERIA_KEY],
					hr_Candidates_Collated.DataTable.Columns["Valid_from_date"],
					hr_Candidates_Collated.DataTable.Columns["Valid_to_date"],
				};

			// thêm quá trình du học
			foreach (System.Data.DataRow Candidates_Collated_row in dataCandidatesImport.Rows)
			{

				try
				{
					switch (Candidates_Collated_row.RowState)
					{
						case System.Data.DataRowState.Added:
						case System.Data.DataRowState.Modified:
							if ((Candidates_Collated_row.Table.Columns.Contains("Valid_from_date") && Candidates_Collated_row["Valid_from_date"] != null &&
								Candidates_Collated_row["Valid_from_date"] != System.DBNull.Value &&
								Candidates_Collated_row["Valid_from_date"].ToString().Trim().Length > 0 &&
								Candidates_Collated_row["Valid_from_date"].ToString().Trim() != GARRERIAMainBase.NULL_ID))
							{
								// The source must carry a Candidates_ID column with a non-NULL_ID
								// value, though can_id is what the new row and the lookups use.
								if (Candidates_Collated_row.Table.Columns.Contains("Candidates_ID") &&
									Candidates_Collated_row["Candidates_ID"] != null &&
									Candidates_Collated_row["Candidates_ID"] != System.DBNull.Value &&
									Candidates_Collated_row["Candidates_ID"].ToString().Trim() != GARRERIAMainBase.NULL_ID &&
									Candidates_Collated_row["Valid_from_date"].ToString().Trim() != GARRERIAMainBase.NULL_ID)
								{
									// The to date is read without a Contains check, so a source
									// table lacking Valid_to_date throws here and the exception is
									// rethrown.
									System.Data.DataRow keySearch = Hr_Candidates_Education_Table.Rows.Find(new object[] { can_id,
										Candidates_Collated_row["Valid_from_date"].ToString().Trim(),
										Candidates_Collated_row["Valid_to_date"].ToString().Trim() });

									System.Data.DataRow keySearch1 = hr_Candidates_Collated.DataTable.Rows.Find(new object[] { can_id,
										Candidates_Collated_row["Valid_from_date"].ToString().Trim(),
										Candidates_Collated_row["Valid_to_date"].ToString().Trim() });
									if (keySearch == null && keySearch1 == null)
									{
										hr_Candidates_Collated.Candidates_ID = can_id;

										System.Data.DataRow row = hr_Candidates_Collated.AddNew();
										foreach (System.Data.DataColumn column in hr_Candidates_Collated.DataTable.Columns)
										{
											try
											{
												if (Candidates_Collated_row.Table.Columns.Contains(column.ColumnName))
													if (Candidates_Collated_row[column.ColumnName] != null)
														if (Candidates_Collated_row[column.ColumnName] != System.DBNull.Value)
															if (Candidates_Collated_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																if (Candidates_Collated_row[column.ColumnName].ToString().Trim() != "")
																	if (Candidates_Collated_row[column.ColumnName].ToString().Trim() != GARRERIAMainBase.NULL_ID)
																	{
																		if (column.DataType == typeof(string))
																		{
																			row[column.ColumnName] = Candidates_Collated_row[column.ColumnName].ToString().Trim();
																		}
																		else if (column.DataType == typeof(DateTime))
																		{
																			if (GetDateTime(Candidates_Collated_row[column.ColumnName].ToString(), '/', out dateStart))
																			{
																				row[column.ColumnName] = dateStart;
																			}
																		}
																		else if (column.DataType == typeof(System.Decimal))
																		{
																			if (GetDecimal(Candidates_Collated_row[column.ColumnName].ToString(), out iolong))
																			{
																				row[column.ColumnName] = iolong;
																			}

																		}
																		else if (column.DataType == typeof(int))
																		{
																			if (GetInt32(Candidates_Collated_row[column.ColumnName].ToString(), out iint))
																			{
																				row[column.ColumnName] = iint;
																			}

																		}
																		else if (column.DataType == typeof(short))
																		{
																			if (GetInt16(Candidates_Collated_row[column.ColumnName].ToString(), out ishort))
																			{
																				row[column.ColumnName] = ishort;
																			}
																		}
																	}
											}
											catch (Exception ex1)
											{
												throw ex1;
											}
										}
										row["Candidates_ID"] = can_id;

									}
								}
							}
							break;
					}
				}
				catch (Exception ex)
				{

					throw ex;
				}
			}
			// Saves all Collated rows added in this call with one UpdateData.
			hr_Candidates_Collated.UpdateData();
		}

		/// <summary>
		/// Adds one candidate-position row linking a candidate to a recruitment and position, with
		/// today's date as flag_date. It returns true only after a save, and false for any empty
		/// argument or any exception.
		/// </summary>
		private bool Import_Candidates_Resume_Content(String imageData,
		string position_id, string recruitmemt_id)
		{
			try
			{
				// All three strings must be non-empty. A null argument throws
				// NullReferenceException, which the catch below turns into false.
				if (imageData.Length > 0)
				{
					if (position_id.Length > 0)
					{
						if (recruitmemt_id.Length > 0)
						{
							// add resume data
							Hr_Candidates_Position resume = new Hr_Candidates_Position(GARRERIAMain);
							System.Data.DataRow row = resume.AddNew();
							// The recruitment status starts as AUTO_OID, and the imageData
							// argument is what is stored as Candidates_Id.
							row["Status_Recruitment_Candidates"] = GARRERIAMainBase.AUTO_OID;
							row["position_id"] = position_id;
							row["flag_date"] = System.DateTime.Today;
							row["recruitment_id"] = recruitmemt_id;
							row["Candidates_Id"] = imageData;


							// EndEdit commits the pending edits on the row before UpdateData saves
							// it.
							row.EndEdit();
							resume.UpdateData();

							return true;
						}
					}
				}

				return false;
			}
			catch
			{
				// Every failure, including a database error inside UpdateData, is reported only as
				// false, with no detail kept.
				return false;
			}
		}

		/// <summary>
		/// Int16.TryParse uses the current culture and returns false with 0 for null, empty,
		/// non-numeric or out-of-range text such as "40000".
		/// </summary>
		private bool GetInt16(string psValue, out short lValue)
		{
			try
			{
				return Int16.TryParse(psValue, out lValue);
			}
			catch (Exception)
			{
				lValue = 0;
				return false;
			}
		}

		/// <summary>
		/// Same contract as GetInt16 for 32-bit values; "3000000000" overflows and returns false.
		/// </summary>
		private bool GetInt32(string psValue, out int lValue)
		{
			try
			{
				return Int32.TryParse(psValue, out lValue);
			}
			catch (Exception)
			{
				lValue = 0;
				return false;
			}
		}

		private bool GetDecimal(string psValue, out decimal lValue)
		{
			try
			{
				// Commas are turned into dots before an invariant-culture parse, so "1,5" gives
				// 1.5. A value with both separators, such as "1.234,5", becomes "1.234.5" and
				// fails. A null psValue throws inside the try and yields false and zero.
				return Decimal.TryParse(psValue.Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out lValue);
			}
			catch (Exception)
			{
				lValue = Decimal.Zero;
				return false;
			}
		}
		/// <summary>
		/// Parses with the current culture's date rules. On failure TryParse sets lDate to
		/// DateTime.MinValue; the catch assigns today instead.
		/// </summary>
		private bool GetDateTime(string psDate, out System.DateTime lDate)
		{
			try
			{
				if (DateTime.TryParse(psDate, out lDate))
				{
					return true;
				}
				return false;
			}
			catch (Exception)
			{

				lDate = DateTime.Today;
				return false;
			}
		}

		/// <summary>
		/// Reads day, month and year parts split by cSeperator and accepts only dates strictly
		/// between 1 January 1753 and 31 December 2058. On failure lDate gets dateNow and the
		/// result is false. In the worked cases below, each INT_n constant is read as the number n.
		/// </summary>
		private bool GetDateTime(string psDate, char cSeperator, out System.DateTime lDate)
		{
			// The lower bound matches the earliest date SQL Server's datetime type can hold.
			// Because the comparisons are strict, both bound dates themselves are rejected.
			DateTime Hrlicense_valid_from_date = new DateTime(1753, 1, 1);
			DateTime Hrlicense_valid_to_date = new DateTime(2058, 12, 31);
			string[] sArray = null;
			if (psDate != null)
			{
				if (psDate != string.Empty)
				{
					if (psDate.Trim().Length >= GARRERIAMainBase.INT_1)
					{
						if (cSeperator != (char)GARRERIAMainBase.INT_0)
						{
							// Every import method passes '/', so this split is the path used
							// during imports.
							sArray = psDate.Split(cSeperator);
						}
						else
						{
							sArray = psDate.Split('/');
							if (sArray.Length == GARRERIAMainBase.INT_0)
							{
								sArray = psDate.Split('.');
							}
							else if (sArray.Length == GARRERIAMainBase.INT_0)
							{
								sArray = psDate.Split(',');
							}
							else if (sArray.Length == GARRERIAMainBase.INT_0)
							{
								sArray = psDate.Split('-');
							}
							else if (sArray.Length == GARRERIAMainBase.INT_0)
							{
								sArray = psDate.Split('|');
							}
							else
							{
								sArray[GARRERIAMainBase.INT_0] = psDate;
							}
						}

						if (sArray != null)
						{
							// Three parts are read as day/month/year, taking only the first four
							// characters of the year part. "15/08/2020 00:00:00" gives 2020-08-15,
							// which lets Excel text with a time suffix parse. A year part shorter
							// than four characters or a bad day throws and lands in the catch.
							if (sArray.Length == GARRERIAMainBase.INT_3)
							{
								try
								{
									DateTime dDate = new System.DateTime(Convert.ToInt16(sArray[GARRERIAMainBase.INT_2].Trim().Substring(GARRERIAMainBase.INT_0, GARRERIAMainBase.INT_4)), Convert.ToInt16(sArray[GARRERIAMainBase.INT_1].Trim()), Convert.ToInt16(sArray[GARRERIAMainBase.INT_0].Trim()));
									if (dDate.CompareTo(Hrlicense_valid_from_date) > GARRERIAMainBase.INT_0)
									{
										if (dDate.CompareTo(Hrlicense_valid_to_date) < GARRERIAMainBase.INT_0)
										{
											lDate = dDate;
											return true;
										}
									}
									// A date that builds but lies outside the range, such as
									// "01/01/1753", reaches here and returns false with dateNow.
									lDate = dateNow;
									return false;
								}
								catch (Exception)
								{
									lDate = dateNow;
									return false;
								}
							}
						}
						if (sArray != null)
						{
							// Two parts are read as month/year with day 1, so "08/2020" gives
							// 2020-08-01.
							if (sArray.Length == GARRERIAMainBase.INT_2)
							{
								try
								{
									DateTime dDate = new System.DateTime(Convert.ToInt16(sArray[GARRERIAMainBase.INT_1].Trim().Substring(GARRERIAMainBase.INT_0, GARRERIAMainBase.INT_4)), Convert.ToInt16(sArray[GARRERIAMainBase.INT_0].Trim()), GARRERIAMainBase.INT_1);
									if (dDate.CompareTo(Hrlicense_valid_from_date) > GARRERIAMainBase.INT_0)
									{
										if (dDate.CompareTo(Hrlicense_valid_to_date) < GARRERIAMainBase.INT_0)
										{
											lDate = dDate;
											return true;
										}
									}
									lDate = dateNow;
									return false;
								}
								catch (Exception)
								{
									lDate = dateNow;
									return false;
								}
							}
						}
						if (sArray != null)
						{
							// A single part is taken as a year on 1 January, so "2020" gives
							// 2020-01-01. Text shorter than four characters makes Substring throw,
							// and the catch returns false.
							if (sArray.Length == GARRERIAMainBase.INT_1)
							{

								try
								{
									DateTime dDate = new System.DateTime(Convert.ToInt16(sArray[GARRERIAMainBase.INT_0].Trim().Substring(GARRERIAMainBase.INT_0, GARRERIAMainBase.INT_4)), GARRERIAMainBase.INT_1, GARRERIAMainBase.INT_1);
									if (dDate.CompareTo(Hrlicense_valid_from_date) > GARRERIAMainBase.INT_0)
									{
										if (dDate.CompareTo(Hrlicense_valid_to_date) < GARRERIAMainBase.INT_0)
										{
											lDate = dDate;
											return true;
										}
									}
									lDate = dateNow;
									return false;
								}
								catch (Exception)
								{
									lDate = dateNow;
									return false;
								}
							}
						}
					}
				}
			}
			// Reached for null, empty or blank input and for any split that yields a part count
			// other than one, two or three, such as "1/2/3/4".
			lDate = dateNow;
			return false;
		}

		/// <summary>
		/// Returns the highest ROUND in hr_recruitment_process for the given recruitment and
		/// position as text.
		/// </summary>
		public string GetRound_Id_Top_OfPosition(string recruitment_id, string position_id)
		{
			// Both ids are bound as parameters rather than joined into the SQL text. The trailing
			// empty string adds nothing to the query.
			string sSql = string.Concat(new string[]{
			"Select Max(ROUND) as Max_Round from hr_recruitment_process where recruitment_id=",
			GARRERIAMain.BuildParameterName("@recruitment_id"),
			" and position_id=",
			GARRERIAMain.BuildParameterName("@position_id"),
			""
		});
			DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			// Both ids are declared as Decimal parameters but passed as strings, so they must hold
			// numeric text for the provider to convert.
			GARRERIAMain.DbMain.AddInParameter(dbCmd, "@recruitment_id", System.Data.DbType.Decimal, recruitment_id);
			GARRERIAMain.DbMain.AddInParameter(dbCmd, "@position_id", System.Data.DbType.Decimal, position_id);
			// The query runs twice: once for the null check and again for the value. When no rows
			// match, MAX yields DBNull, which is not null, and its ToString gives an empty string.
			if (GARRERIAMain.DbMain.ExecuteScalar(dbCmd) != null)
				return GARRERIAMain.DbMain.ExecuteScalar(dbCmd).ToString();
			else
				return string.Empty;


		}
	}
}
