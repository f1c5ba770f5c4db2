/*
 * Business object for the "Dm_Location_Clearancet" table. Each constructor either loads rows
 * through the base class or wraps a DataSet the caller supplies, and then registers the field
 * descriptors. CheckBusinessRules walks every row of the table before a save. It fills defaults,
 * checks required, numeric and id values, and throws a GARRERIAException at the first failure.
 * LoadOtherDm brings two lookup tables into the same DataSet when they are not already there.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.CDM
{    
	public class Dm_Location_Clearancet: ObjectBase
	{
		/// <summary>
		/// Rows are loaded first and the field list is built afterwards. Every constructor ends
		/// with LoadFields.
		/// </summary>
		public Dm_Location_Clearancet(GARRERIAMain ftsmain): base(ftsmain,	"Dm_Location_Clearancet")
		{
			LoadData();
            LoadFields();
		} 
		
		/// <summary>
		/// When isempty is true the data load is skipped, but fields are still registered, so the
		/// object has a field layout without loaded rows.
		/// </summary>
		public Dm_Location_Clearancet(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Dm_Location_Clearancet")
		{
			if (!isempty)
			{
				LoadData();
			}
			
            LoadFields();
		}
		
		/// <summary>
		/// No LoadData call here: the rows come from the supplied DataSet.
		/// </summary>
		public Dm_Location_Clearancet(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds,
			"Dm_Location_Clearancet")
		{
            LoadFields();            
		}	
		
		public Dm_Location_Clearancet(GARRERIAMain ftsmain, DataSet ds, String tablename): 
			base(ftsmain, ds, tablename, "Dm_Location_Clearancet")
		{            
			LoadFields();            
		}

		/// <summary>
		/// The field list is replaced on each call rather than appended to. Ten fields are
		/// registered, all passing false as the last argument. Amount is Decimal and ModifiedDate
		/// is DateTime; the rest are String.
		/// </summary>
		public override void LoadFields()
		{
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Location_Clearancet", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Location_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Location_Name", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Department", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Address", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Description", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Comment", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Amount", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ModifiedUser", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ModifiedDate", DbType.DateTime, false));            
		}	
		
		public override void LoadOtherDm()
		{
			// IndexOf returns -1 for a missing table, so each lookup table is loaded only when the
			// DataSet does not already hold it.
			if (base.DataSet.Tables.IndexOf("Dm_Location_Clearancet") < 0)
			{
				DataTable iDm_Location_Clearancet = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet , "Dm_Location_Clearancet", "Code_Name", "");
			}		
			
			if (base.DataSet.Tables.IndexOf("Dc_PhieuDeNghi") < 0)
			{
				DataTable iDc_PhieuDeNghi = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet , "Dc_PhieuDeNghi", "Code_Name", "");
			}		
			
		}		
		 
		/// <summary>
		/// A single failing row stops the whole check. The exception carries a message code, the
		/// original table name, the field name and the row position.
		/// </summary>
		public override void CheckBusinessRules()
		{
			this.isCheckAddNew = true;
			this.isCheckEdit = true;
			this.isCheckDelete = true;
			bool isCheckIdRsStruct = true;
			
			if (base.IdField.Length != 0)
			{
				if (base.IdFieldType == FieldSettingValue.CharType)
				{
					isCheckIdRsStruct = true;
				}
			}
			
			// Incremented in both the valid and the invalid branch, so it counts every row visited
			// and gives the position reported in exceptions.
			int tmpRow = 0;			

			foreach(DataRow iRow in base.DataTable.Rows)
			{
				if (iRow.RowState == DataRowState.Added) 
				{
					this.isCheckAddNew = true;
					// DBNull.ToString() is empty too, so a null Department is also filled.
					// Example: an added row with Location_Clearancet "A01" and no Department gets
					// Department "A01".
					if (iRow["Department"].ToString() == string.Empty)
					{
						iRow["Department"] = iRow["Location_Clearancet"];
					}					
				}
				else if (iRow.RowState == DataRowState.Modified) 
				{				
					isCheckEdit = true;
				}
                else if (iRow.RowState == DataRowState.Deleted)
                {
					this.isCheckDelete = true;
                }
				
				// Rows that IsValidRow rejects go to the else branch, where only deleted rows are
				// checked further.
				if (IsValidRow(iRow))
				{					
					if (iRow.RowState == DataRowState.Added || iRow.RowState == DataRowState.Modified)
					{
						foreach (FieldInfo iField in base.FieldCollection)
						{
							if (iField.IsRequired)
							{								
								if (base.DataTable.Columns.IndexOf(iField.FieldName) >=0)
								{ 
									// Values that are only whitespace count as missing, because
									// they are trimmed before the length test.
									if (iRow[iField.FieldName].ToString().Trim().Length == 0)
									{										
										throw new GARRERIA.Base.Systems.GARRERIAException(null, "10017572", base.TableNameOrig, iField.FieldName, tmpRow);
									}
								}
							}							
							
							if (iRow.Table.Columns.IndexOf(iField.FieldName) >=0)
							{ 
								if (iRow[iField.FieldName] !=  DBNull.Value)
								{
									if (iField.FieldType == FieldSettingValue.NumberType)
									{
										if (base.DataTable.Columns.IndexOf(iField.FieldName) >= 0)
										{
											try
											{
												// Both bounds of the int range are excluded.
												// Example: 2147483646 passes and 2147483647 fails. A
												// non-numeric value makes Convert.ToDecimal throw,
												// and that exception also propagates.
												if (Convert.ToDecimal(iRow[iField.FieldName]) <= int.MinValue  || Convert.ToDecimal(iRow[iField.FieldName]) >= int.MaxValue )
												{
													throw new GARRERIA.Base.Systems.GARRERIAException(null, "10008208", base.TableNameOrig, iField.FieldName, tmpRow);
												}
											}
											catch(Exception ex)
											{
												throw ex;
											}
										}
									}

								}
							
							}							
						}
						
						if (isCheckIdRsStruct)
						{
							if (iRow.RowState == DataRowState.Added || iRow.RowState == DataRowState.Modified)
							{
								// All spaces are removed, not just the ends: " AB 12" becomes
								// "AB12". The value is written back and EndEdit is called only
								// when something changed.
								string newID = iRow[base.IdField].ToString().Replace(" ",string.Empty);
                                if (newID != iRow[base.IdField].ToString())
                                {
                                    iRow[base.IdField] = newID;
                                    iRow.EndEdit();
                                }

								// Tested after the spaces are stripped, so an id of "   " becomes
								// empty and fails here.
								if (iRow[base.IdField].ToString() == string.Empty)
								{									
									throw new GARRERIA.Base.Systems.GARRERIAException(null, "10032639", base.TableNameOrig, base.IdField, tmpRow);
								}
								// An empty NameField means the table has no name column to
								// require.
								if (base.NameField != string.Empty)
								{
									if (iRow[base.NameField].ToString() == string.Empty)
									{									
										throw new GARRERIA.Base.Systems.GARRERIAException(null, "10010189", base.TableNameOrig, base.NameField, tmpRow);
									}
								}

                                // The offending id is shown in a message box before the exception
                                // is thrown.
                                if (Functions.IsTiengViet(iRow[base.IdField].ToString()))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(iRow[base.IdField].ToString());
                                    throw new GARRERIA.Base.Systems.GARRERIAException(null, "10032641", base.TableNameOrig, base.IdField, tmpRow);
                                }

								try
								{
									if (base.CheckIdStruct)
									{
										if (iRow.RowState == DataRowState.Added )
										{
											GARRERIAMain.IdManager.Validate(base.DataTable, base.TableNameOrig, iRow[base.IdField].ToString());
										}
										else
										{
											// A modified row is validated by its edited code, so a
											// code change is checked against the required structure.
											GARRERIAMain.IdManager.Validate(base.DataTable, base.TableNameOrig, iRow[base.IdField].ToString());
										}
                                    }
								}
								catch ( GARRERIAException ex)
								{
									// Keeps the validator's ExceptionID but reports this object's
									// table, id field and row position.
									throw new GARRERIAException(null, ex.ExceptionID, base.TableNameOrig, base.IdField, tmpRow);
								}
							}
						}
					}
					tmpRow = tmpRow + 1;
				}
				else
				{
					if ( isCheckIdRsStruct)
					{
						if (iRow.RowState == DataRowState.Deleted )
						{
							try
							{
								if (base.CheckIdStruct)
								{
									// A deleted row's current values cannot be read, so the id is
									// taken from the Original row version.
									GARRERIAMain.IdManager.ValidateDelete(base.DataTable, base.TableNameOrig, iRow[base.IdField, DataRowVersion.Original].ToString());
								}
							}
							catch ( GARRERIAException ex)
							{
								// Re-raised with the same ExceptionID, tied to this table and row
								// position, as for added and modified rows.
								throw new GARRERIAException(null, ex.ExceptionID, base.TableNameOrig, base.IdField, tmpRow);
							}
						}
					}
					tmpRow = tmpRow + 1;
				}
											
			}
		}		
	}
}
