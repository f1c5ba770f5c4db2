using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using Microsoft.VisualBasic;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.CDM
{
	/// <summary>
	/// Business object for the enterprise catalogue; every constructor ends by building
	/// FieldCollection, which CheckBusinessRules iterates.
	/// </summary>
	public class Dm_Enterprise : GARRERIA.Base.Classes.ObjectBase
	{
		public Dm_Enterprise(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Enterprise")
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// With isempty true no rows are loaded, but the field definitions are still built so
		/// validation can run on rows added later.
		/// </summary>
		public Dm_Enterprise(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Enterprise")
		{
			if(!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		public Dm_Enterprise (GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Dm_Enterprise")
		{
			LoadFields();
		}
		
		/// <summary>
		/// Wraps an existing DataSet under the given table name without reloading rows from the
		/// database.
		/// </summary>
		public Dm_Enterprise (GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Enterprise")
		{
			LoadFields();
		}
		#region "Overrides"
		#region "LoadFields"
		/// <summary>
		/// Load lại danh sách các field để sử dụng trong quá trình sửa dữ liệu
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
            // The final argument is the constant result of comparing the size with zero, so every
            // field here passes true.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_EnterpriseId", DbType.String, 20 != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EnterpriseName", DbType.String, 200 != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TypeFC", DbType.Int32, 4 != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_CompanyID", DbType.String, 20 != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit", DbType.String, 20 != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsAttendance", DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsShowOnList", DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, 4000 != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Creator", DbType.String, 60 != 0));
        }
		#endregion
		#region "CheckBusinessRules"
		/// <summary>
		/// Kiểm tra tính hợp lệ của dữ liệu trước khi đẩy dữ liệu xuống CSDL
		/// </summary>
		public override void CheckBusinessRules()
		{
			// These flags are set true up front, so the per-state assignments in the loop never
			// change their values.
			isCheckAddNew = true;
			isCheckEdit = true;
			isCheckDelete = true;
			bool AutoAddNewId = false;
			// ID normalisation and ID structure checks apply only when the table has an ID field
			// of key type Auto.
			if(IdField.Length != 0)
			{
				if(IdFieldType == GARRERIA.Base.Enums.NUKeyType.Auto)
				{
					AutoAddNewId = true;
				}
			}
			// STT bắt đầu = 0;
			int rowNumber = 0;
			foreach(DataRow r in DataTable.Rows)
			{
				if(r.RowState == DataRowState.Added)
				{
					isCheckAddNew = true;
					// Copy giá trị trường ID thành giá trị tên hiển thị khi thêm mới.
					if(Strings.Trim(r["EnterpriseName"].ToString()) == string.Empty)
					{
						// A blank name is filled from the ID before the required-field pass, so a
						// new row with only an ID still passes the name checks.
						r["EnterpriseName"] = r["Dm_EnterpriseId"];
					}
				}
				else if(r.RowState == DataRowState.Modified)
				{
					isCheckEdit = true;
				}
				else if(r.RowState == DataRowState.Deleted)
				{
					isCheckDelete = true;
				}
				// Added and modified rows get the field checks; any other row goes to the else
				// branch, where only deleted rows are checked for delete constraints.
				if(IsValidRow(r))
				{
					// Kiểm tra trường bắt buộc hoặc key, khóa ngoại
					if(r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
					{
						// Kiểm tra giá trị trường không được null
						foreach(FieldInfo f in FieldCollection)
						{
							if(f.IsRequired == true)
							{
								// Required fields missing from this table's columns are skipped
								// rather than reported.
								if(DataTable.Columns.IndexOf(f.FieldName) >= 0)
								{
									if(r[f.FieldName].ToString().Trim().Length == 0)
									{
										throw(new GARRERIA.Base.Systems.GARRERIAException("NotNullFieldException", TableNameOrig, f.FieldName, rowNumber));		
									}
								}
							}
							// Kiểm tra giá trị trường phải là kiểu số nguyên hoặc số thập phân, nhưng không nằm trong khoảng giá trị cho phép
							if(r.Table.Columns.IndexOf(f.FieldName) >= 0)
							{
								if(r[f.FieldName] != System.DBNull.Value && f.FieldType == GARRERIA.Base.Enums.NUFieldType.Number)
								{
									if(DataTable.Columns.IndexOf(f.FieldName) >= 0)
									{
										try
										{
											// A value that cannot be converted to decimal throws
											// here and is rethrown from the catch as is.
											if(Convert.ToDecimal(r[f.FieldName]) > System.Decimal.MaxValue || Convert.ToDecimal(r[f.FieldName]) < System.Decimal.MinValue)
											{
												throw(new GARRERIA.Base.Systems.GARRERIAException("OutOfFieldDataException", TableNameOrig, f.FieldName, rowNumber));		
											}
										}
										catch(Exception ex)
										{
											throw (ex);
										}
									}
								}
							}
						}
						// Kiểm tra giá trị trường ID
						if(AutoAddNewId == true)
						{
							if(r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
							{
								// Thay khoảng trắng = ""
								string str = r[IdField].ToString().Replace(" ", string.Empty);
								// bỏ khoảng trắng
								if(r[IdField].ToString() != str)
								{
									r[IdField] = str;
									// EndEdit commits the rewritten ID on the row before the later
									// checks read it.
									r.EndEdit();
								}
								//Kiem tra trường IDField rỗng
								if(Strings.Trim(r[IdField].ToString()) == string.Empty)
								{
									throw(new GARRERIA.Base.Systems.GARRERIAException("FTSID000006", TableNameOrig, IdField, rowNumber));
								}
								//Kiem tra trường Name
								if(Strings.Trim(NameField) != string.Empty)
								{
									if(Strings.Trim(r[NameField].ToString()) == string.Empty)
									{
										throw(new GARRERIA.Base.Systems.GARRERIAException("FTSID000007", TableNameOrig, NameField, rowNumber));
									}
								}
								// Kiểm tra dãy có kí tự tiếng việt không
								if(Functions.IsTiengViet(r[IdField].ToString()))
								{
									GARRERIAMessageBox.ShowErrorMessage(r[IdField].ToString());
									throw(new GARRERIA.Base.Systems.GARRERIAException("FTSID000008", TableNameOrig, IdField, rowNumber));
								}
								try
								{
									if(CheckIdStruct == true)
									{
										if(r.RowState == DataRowState.Added)
										{
											GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, r[IdField].ToString());
										}
										else
										{
											// For an edited row the structure check uses the ID as
											// originally loaded, not the new value.
											GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, r[IdField, DataRowVersion.Original].ToString());
										}
									}
								}
								catch (GARRERIAException ex)
								{
									// The ID manager's error code is kept, but the table, field
									// and row number are replaced with this table's context.
									throw(new GARRERIA.Base.Systems.GARRERIAException(ex.ExceptionID, TableNameOrig, IdField, rowNumber));
								}
							}
						}
					}
					rowNumber += 1;
				}
				else
				{
					// Kiểm tra lúc xóa có ràng buộc hay không
					if(AutoAddNewId == true)
					{
						if(r.RowState == DataRowState.Deleted)
						{
							try
							{
								if(CheckIdStruct == true)
								{
									// Deleted rows only expose their original version, so the ID
									// must be read with DataRowVersion.Original.
									GARRERIAMain.IdManager.ValidateDelete(DataTable, TableNameOrig, r[IdField, DataRowVersion.Original].ToString());
								}
							}
							catch (GARRERIAException ex)
							{
								throw(new GARRERIA.Base.Systems.GARRERIAException(ex.ExceptionID, TableNameOrig, IdField, rowNumber));
							}
						}
					}
					// The counter advances on both branches, so the reported row number matches
					// the row's position in DataTable.Rows.
					rowNumber += 1;
				}
			}
		}
		#endregion
		#endregion
	}
}
