/*
 * Validates and prepares department rows before they are saved, on top of the shared ObjectBase
 * table handling. The constructors either load the table's data or wrap a DataSet passed in, and
 * then build the field list. CheckBusinessRules walks every row of DataTable and uses that field
 * list, IdField and NameField to fill in defaults, normalise codes and reject bad rows. Each
 * rejection is a GARRERIAException carrying the table name, field name and a running row counter.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using GARRERIA;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.CDM
{
	#region Dm_Department

	public class Dm_Department : ObjectBase
	{
		#region Dm_Department()

		/// <summary>
		/// Data is loaded before LoadFields, so the field list is built for a table that already
		/// holds rows.
		/// </summary>
		public Dm_Department(GARRERIAMain ftsmain):base(ftsmain, GARRERIAResource.GARRERIA_Dm_Department)
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// When isempty is true no rows are loaded, but the field list is still built so rules and
		/// editors can work on an empty table.
		/// </summary>
		public Dm_Department(GARRERIAMain ftsmain,bool isempty):base(ftsmain, GARRERIAResource.GARRERIA_Dm_Department)
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		
		/// <summary>
		/// Rows come from the supplied DataSet, so LoadData is not called here.
		/// </summary>
		public Dm_Department(GARRERIAMain ftsmain, DataSet ds):base(ftsmain, ds, GARRERIAResource.GARRERIA_Dm_Department)
		{
			LoadFields();
		}

		public Dm_Department(GARRERIAMain ftsmain, DataSet ds, string tablename):base(ftsmain, ds, tablename, GARRERIAResource.GARRERIA_Dm_Department)
		{		
			LoadFields();
		}

		#endregion

		#region LoadField()
		/// <summary>
		/// Replaces FieldCollection each time it runs, so repeated calls do not add duplicates.
		/// CheckBusinessRules reads the IsRequired flag and type of each entry given here.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.Department, DbType.String, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.Name, DbType.String, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.Hide, DbType.Boolean, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.Time, DbType.Time, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.Time_Cancel, DbType.Time, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.Time_SaT, DbType.Time, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResource.ShortKey, DbType.String, GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0)));
		}
		#endregion
		#region CheckRule()
		public override void CheckBusinessRules()
		{
			isCheckAddNew = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);
			isCheckEdit = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);
			isCheckDelete = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);

			// The code, name, Vietnamese-text and IdManager checks, and the delete check, run only
			// when the key field is a non-empty string-typed column.
			bool CheckTitle = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_0);
			if (IdField.Length > 0)
			{
				if (IdFieldType == DbType.String)
				{
					CheckTitle = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);
				}
			}
			
			// Row counter passed to every exception so the message can point at a row. It advances
			// for every row, including deleted and invalid ones.
			int irow = GARRERIAResource.GARRERIA_1;
			foreach (DataRow dr in DataTable.Rows)
			{
				if (dr.RowState == DataRowState.Added)
				{
					isCheckAddNew = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);
				
					// A new row with an empty Name takes the Department value. This happens before
					// the required-field pass, so a missing Name is filled rather than rejected.
					if (GARRERIAUtils.StringCompare(dr[GARRERIAResource.Name].ToString(), string.Empty))
					{
						dr[GARRERIAResource.Name] = dr[GARRERIAResource.Department];
					}
				}
				else if (dr.RowState == DataRowState.Modified)
				{
					isCheckEdit = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);
				}
				else if (dr.RowState == DataRowState.Deleted)
				{
					isCheckDelete = GARRERIAUtils.CBool(GARRERIAResource.GARRERIA_1);
				}
				if (IsValidRow(dr))
				{
				
					if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
					{
						foreach (FieldInfo finfo in FieldCollection)
						{
							if (finfo.IsRequired)
							{
								// Required fields that are not columns of this table are skipped
								// instead of failing.
								if (DataTable.Columns.IndexOf(finfo.FieldName) >= 0)
								{
									// Whitespace-only values count as empty.
									if(dr[finfo.FieldName].ToString().Trim().Length == 0)
									{
										throw new GARRERIAException(null, GARRERIAResource.GARRERIA_ShouldBeEnter, TableNameOrig, finfo.FieldName, irow);
									}
								}
							}

							if (dr.Table.Columns.IndexOf(finfo.FieldName) >= 0)
							{
								// A non-null Decimal field that equals zero or decimal.MaxValue is
								// rejected as an incorrect value.
								if ((dr[finfo.FieldName] != DBNull.Value) && (finfo.FieldType == DbType.Decimal))
								{
									if (DataTable.Columns.IndexOf(finfo.FieldName) >= 0)
									{
										try
										{
											if (GARRERIAUtils.Equal(Convert.ToDecimal(dr[finfo.FieldName]), GARRERIAResource.GARRERIA_0)
												|| GARRERIAUtils.Equal(Convert.ToDecimal(dr[finfo.FieldName]), decimal.MaxValue))
											{
												throw new GARRERIAException(null, GARRERIAResource.GARRERIA_IncorrectValue, TableNameOrig, finfo.FieldName, irow);
											}
										}
										catch (Exception Ex)
										{
											throw Ex;
										}
									}
								}
							}
						}

						if (CheckTitle) 
						{
							if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
							{
								// All spaces are stripped from the code, e.g. "HR 01" becomes
								// "HR01". The row is written back and EndEdit is called only when
								// stripping changed the value.
								string sID = dr[IdField].ToString().Replace(GARRERIAResource.Space, string.Empty);
								if (!GARRERIAUtils.StringCompare(dr[IdField].ToString(), sID))
								{
									dr[IdField] = sID;
									dr.EndEdit();
								}

								// Runs after stripping, so a code made only of spaces is rejected
								// here.
								if (GARRERIAUtils.StringCompare(dr[IdField].ToString(), string.Empty))
								{
									throw new GARRERIAException(null, GARRERIAResource.GARRERIA_450, TableNameOrig, IdField, irow);
								}

								// The name check applies only when the object has a NameField set.
								if (!GARRERIAUtils.StringCompare(NameField, string.Empty))
								{
									if (GARRERIAUtils.StringCompare(dr[NameField].ToString(), string.Empty))
									{
										throw new GARRERIAException(null, GARRERIAResource.GARRERIA_450, TableNameOrig, NameField, irow);
									}
								}

								// The offending code is shown in a message box before the
								// exception is thrown.
								if (Functions.IsTiengViet(dr[IdField].ToString()))
								{
									GARRERIAMessageBox.ShowErrorMessage(dr[IdField].ToString());
									throw new GARRERIAException(null, GARRERIAResource.GARRERIA_IsTiengViet, TableNameOrig, IdField, irow);
								}
								
								try
								{
									if (CheckIdStruct && dr.RowState == DataRowState.Added)
									{
										GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, dr[IdField].CStr());
									}
									else if (CheckIdStruct && dr.RowState == DataRowState.Modified)
									{
										// For an edited row the current code is passed, since the
										// structure check must look at the key the row will be
										// saved with.
										GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, dr[IdField].CStr());
									}
								}
								catch (GARRERIAException ex)
								{
									// Only the ExceptionID of the IdManager error is kept. The
									// table, field and row counter are added so the message
									// matches the other row errors.
									throw new GARRERIAException(null, ex.ExceptionID, TableNameOrig, IdField, irow);
								}
							}
						}
					}
				}
				//end of check Validrow
				else
				{
				
					if (CheckTitle)
					{
						if (dr.RowState == DataRowState.Deleted)
						{
							try
							{
								if (CheckIdStruct)
								{
									// A deleted row's current values cannot be read, so the key is
									// taken from its Original version.
									GARRERIAMain.IdManager.ValidateDelete(DataTable, TableNameOrig, dr[IdField, DataRowVersion.Original].CStr());
								}
							}
							catch (GARRERIAException ex)
							{
								throw new GARRERIAException(null, ex.ExceptionID, TableNameOrig, IdField, irow);
							}
						}
					}
				}
				irow += GARRERIAResource.GARRERIA_1;
			}
		}
		#endregion
	}
	#endregion
}
