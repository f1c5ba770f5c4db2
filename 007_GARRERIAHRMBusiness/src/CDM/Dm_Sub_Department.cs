/*
 * Defines the record type for "Dm_Sub_Department" rows, built on ObjectBase with the same
 * constructor pattern: load rows or wrap a given DataSet, then register thirteen columns in
 * LoadFields. LoadOtherDm adds a "Dm_Department" table to the shared DataSet. CheckBusinessRules
 * walks every row of DataTable in order. It fills a missing ParentId from DepartmentId on new rows
 * and checks required columns, the Id and the name. It asks IdManager to validate the Id of added,
 * modified and deleted rows, and throws GARRERIAException carrying a message code, the table, the
 * field and a 1-based row number on the first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CDM
{
	/// <summary>
	/// Ðịnh nghĩa lớp dữ liệu Dm_Sub_Department
	/// </summary>
	/// 
	public class Dm_Sub_Department : GARRERIA.Base.Classes.ObjectBase
	{
		#region Constructors

		/// <summary>
		/// Khởi tạo lớp Dm_Sub_Department
		/// </summary>
		/// 
		public Dm_Sub_Department(GARRERIA.Base.Systems.GARRERIAMain ftsmain): base(ftsmain, "Dm_Sub_Department")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Khởi tạo lớp  Dm_Sub_Department
		/// </summary>
		/// 
		public Dm_Sub_Department(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Boolean isempty):base(ftsmain, "Dm_Sub_Department")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// Uses the caller's DataSet as the data source and never calls LoadData.
		/// </summary>
		public Dm_Sub_Department(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, "Dm_Sub_Department")
		{
			LoadFields();
		}

		public Dm_Sub_Department(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename):base(ftsmain, ds, tablename, "Dm_Sub_Department")
		{
            LoadFields();
        }
		#endregion

		#region  Methods

		#region LoadFields

		/// <summary>
		/// Nạp phương thức LoadFields
		/// </summary>
		/// 
		public override void LoadFields()
		{
            // Rebuilding the list on each call keeps repeated LoadFields calls from duplicating
            // entries.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ParentId", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AttributeID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AttValue", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ImageIndex", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SelectedImageIndex", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FilePath", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CompanyId", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DepartmentId", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SortOrder", DbType.Int32, true));
		}

		#endregion

		/// <summary>
		/// Nạp dm khác
		/// </summary>
		/// 
		public override void LoadOtherDm()
		{
			// The IndexOf guard loads the department table at most once per DataSet; later calls
			// reuse a table already present under that name.
			if (this.DataSet.Tables.IndexOf("Dm_Department") < 0)
			{
				// Rows are added to this object's DataSet under the name "Dm_Department", ordered
				// by SortOrder and then Code.
				DataTable Dm_Department = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Department", "Dm_Department", "SELECT * FROM Dm_Department order by SortOrder, Code");
			}

		}

		#region CheckBusinessRules
		/// <summary>
		/// Nạp luật nghỉ nghiệp
		/// </summary>
		/// 
		public override void CheckBusinessRules()
		{
			isCheckAddNew = false;
			isCheckEdit = false;
			isCheckDelete = false;
			// Id checks run only when an Id field is configured and its type is String; otherwise
			// added, modified and deleted rows skip the Id rules and IdManager entirely.
			bool bHasId = false;
			if (this.IdField.Length != 0)
			{
				if (this.IdFieldType == DbType.String)
				{
					bHasId = true;
				}
			}
			// iRow counts from 1 and is increased for every row in both branches, so the number in
			// an exception matches the row's position in DataTable.Rows.
			int iRow = 1;
			foreach (DataRow row in this.DataTable.Rows)
			{
				if (row.RowState == DataRowState.Added)
				{
					isCheckAddNew = false;
					// ToString turns DBNull into an empty string, so a null ParentId is filled
					// too; a new row with ParentId "" and DepartmentId "D01" ends with ParentId
					// "D01".
					if (row["ParentId"].ToString() == string.Empty)
					{
						row["ParentId"] = row["DepartmentId"];
					}
				}
				else if (row.RowState == DataRowState.Modified)
				{
					isCheckEdit = false;
				}
				else if (row.RowState == DataRowState.Deleted)
				{
					isCheckDelete = false;
				}
				// Rows that pass IsValidRow get the field and Id checks; the rest fall to the else
				// branch, where only deleted rows are validated.
				if (IsValidRow(row))
				{
					if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
					{
						foreach (GARRERIA.Base.Systems.FieldInfo field in this.FieldCollection)
						{
							// A required field fails only if its column exists in the table and
							// its value trims to nothing, so "   " is rejected as well as an empty
							// value.
							if (field.IsRequired)
							{
								if (this.DataTable.Columns.IndexOf(field.FieldName) >= 0)
								{
									if (row[field.FieldName].ToString().Trim().Length == 0)
									{
										throw new GARRERIA.Base.Systems.GARRERIAException(null, "1643974", this.TableNameOrig, field.FieldName, iRow);
									}
								}
							}
							if (row.Table.Columns.IndexOf(field.FieldName) >= 0)
							{
								if (row[field.FieldName] != System.DBNull.Value)
								{
									if (field.FieldType == DbType.Decimal)
									{
										if (this.DataTable.Columns.IndexOf(field.FieldName) >= 0)
										{
											try
											{
												if (Convert.ToDecimal(row[field.FieldName]) > Decimal.MaxValue || Convert.ToDecimal(row[field.FieldName]) < Decimal.MinValue)
												{
													throw new GARRERIA.Base.Systems.GARRERIAException(null, "3396437", this.TableNameOrig, field.FieldName, iRow);
												}
											}
											catch (Exception exmax)
											{
												throw exmax;
											}
										}
									}
								}
							}
						}
						if (bHasId)
						{
							if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
							{
								// Every occurrence of the literal ".979" is removed from the Id
								// and written back only if something changed; for example "A.979B"
								// becomes "AB".
								string sTemp = row[this.IdField].ToString().Replace(".979", string.Empty);
								if (row[this.IdField].ToString() != sTemp)
								{
									row[this.IdField] = sTemp;
									row.EndEdit();
								}
								// This check runs after the stripping, so an Id that was exactly
								// ".979" becomes empty and is rejected here.
								if (row[this.IdField].ToString() == string.Empty)
								{
									throw new GARRERIA.Base.Systems.GARRERIAException(null, "5277900", this.TableNameOrig, this.IdField, iRow);
								}
								if (this.NameField != string.Empty)
								{
									if (row[this.NameField].ToString() == string.Empty)
									{
										throw new GARRERIA.Base.Systems.GARRERIAException(null, "3396478", this.TableNameOrig, this.NameField, iRow);
									}
								}
								// An Id for which Functions.IsTiengViet returns true is first
								// shown in an error box and then rejected.
								if (GARRERIA.Base.Utilities.Functions.IsTiengViet(row[this.IdField].ToString()))
								{
									GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(row[this.IdField].ToString());
									throw new GARRERIA.Base.Systems.GARRERIAException(null, "3396511", this.TableNameOrig, this.IdField, iRow);
								}
								try
								{
									// Added rows are validated by their current Id, modified rows
									// by the Id they had when loaded.
									if (this.CheckIdStruct)
									{
										if (row.RowState == DataRowState.Added)
										{
											this.GARRERIAMain.IdManager.Validate(this.DataTable, this.TableNameOrig, row[this.IdField].ToString());
										}
										else
										{
											this.GARRERIAMain.IdManager.Validate(this.DataTable, this.TableNameOrig, row[this.IdField, DataRowVersion.Original].ToString());
										}
									}
								}
								catch (GARRERIA.Base.Systems.GARRERIAException exvalid)
								{
									// The IdManager exception is replaced by one that keeps its
									// ExceptionID but carries this table, the Id field and the
									// current row number.
									throw new GARRERIA.Base.Systems.GARRERIAException(null, exvalid.ExceptionID, this.TableNameOrig, this.IdField, iRow);
								}
							}
						}
					}
					iRow++;
				}
				else
				{
					if (bHasId)
					{
						if (row.RowState == DataRowState.Deleted)
						{
							try
							{
								if (this.CheckIdStruct)
								{
									// A deleted DataRow cannot be read in its Current version, so
									// the Id is taken from the Original version.
									this.GARRERIAMain.IdManager.ValidateDelete(this.DataTable, this.TableNameOrig, row[this.IdField, DataRowVersion.Original].ToString());
								}
							}
							catch (GARRERIA.Base.Systems.GARRERIAException exvalid)
							{
								throw new GARRERIA.Base.Systems.GARRERIAException(null, exvalid.ExceptionID, this.TableNameOrig, this.IdField, iRow);
							}
						}
					}
					iRow++;
				}
			}
		}
		#endregion

		#endregion

	}

}
