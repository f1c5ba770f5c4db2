/*
 * Loads, edits and exposes one table of job statements through the ObjectBase data-access base
 * class. The constructors record a transaction id and a load type, build the field list, and then
 * optionally fill the table. The load type chooses between two queries. "1" reads the plain
 * columns. Any other value adds formatted dates, approval status and, in the list query, amount
 * totals from the detail table. The typed properties at the bottom read and write only the first
 * row of the loaded table, so they serve a single loaded or newly added statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public partial class Job_Statement : ObjectBase
    {
		/// <summary>
		/// Parent transaction id that AddNew stamps into TRAN_ID. It is set by the constructors or
		/// SetTranId.
		/// </summary>
		private string tranId = string.Empty;
		/// <summary>
		/// Query variant shared by LoadData and LoadDataByID. The value "1" selects the plain
		/// column query, and anything else, including empty, selects the enriched query.
		/// </summary>
		private string loadType = string.Empty;
		
		/// <summary>
		/// The condition and both fields are assigned before LoadData runs, because LoadData reads
		/// all three.
		/// </summary>
		public Job_Statement(GARRERIAMain ftsmain, DataSet ds, string tranid, string type, string condittion)
			: base(ftsmain, ds, "NHAN_SU_LD3_TAI_TR_JOB_STATEMENT")
        {
            this.Condittion = condittion;
			tranId = tranid;
			loadType = type;
			this.LoadFields();
			this.LoadData();
		}
		
		/// <summary>
		/// Leaves Condittion unset, so LoadData runs without a WHERE clause and reads every
		/// statement row.
		/// </summary>
		public Job_Statement(GARRERIAMain ftsmain, string tranid, string type, bool isempty)
			: base(ftsmain, "NHAN_SU_LD3_TAI_TR_JOB_STATEMENT")
        {
			tranId = tranid;
			loadType = type;
			this.LoadFields();
            // With isempty true, only the field list is built and no query runs.
            if (!isempty)
            {
                this.LoadData();
            }
		}

		/// <summary>
		/// Rebuilds the field list on each call, pairing each table column with its DbType through
		/// the field manager.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Guid));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATEMENT_NO", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.Guid));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATEMENT_DATE", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_DATE", DbType.DateTime));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_NO_VND", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_NO_USD", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLIENT_ID", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLIENT_ADDR", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLIENT_TAXCODE", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES_POH", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_APPROVED", DbType.Int16));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINT_USD_TEMPLATE", DbType.Int16));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Decimal));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_POH", DbType.Decimal));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_POH_VND", DbType.Decimal));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_RATE", DbType.Decimal));
			// Semicolon-separated list holding the ID column and the table name.
			this.ExcludedFieldList = "ID;NHAN_SU_LD3_TAI_TR_JOB_STATEMENT";
		}

		/// <summary>
		/// Affects only rows created by later AddNew calls, not rows already in the table.
		/// </summary>
		public void SetTranId(string tranid)
		{
			this.tranId = tranid;
		}

		/// <summary>
		/// Creates a row through the base class and attaches it to the current transaction.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
			dr["TRAN_ID"] = this.tranId;
			// Ends the edit so the TRAN_ID assignment is committed to the row before it is
			// returned.
			dr.EndEdit();
			return dr;
		}
		
		/// <summary>
		/// Replaces the table contents with the single statement whose ID matches. The idvalue must
		/// be non-null and its text must parse as a Guid, or Guid.Parse throws.
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			// Clearing first stops rows from an earlier load from staying next to the newly filled
			// row.
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}

			string sqlCommand = string.Empty;
			if (this.loadType == "1")
			{
				sqlCommand = string.Format(@"SELECT TOP 1 
T1.*
FROM
{0} T1 (NOLOCK)
WHERE T1.ID = {1}ID
", this.TableName, this.GARRERIAMain.DbMain.BuildParameterName("ID"));
			}
			else
			{
				// APPROVE_STT is 1 when IS_APPROVED is 1. It is 2 when IS_APPROVED is 2, or when
				// the last updater's user name equals the creator's. Otherwise it is 3, and
				// APPROVE_STATE carries the matching label. For example, IS_APPROVED 0 with the
				// creator as last updater gives 2, while a null UPDATED_BY leaves D.USER_NAME null
				// and gives 3. The inner join drops statements whose creator has no VIEW_USER row.
				// Style 103 formats dates as dd/mm/yyyy, and a null PAYMENT_DATE shows the
				// statement date.
				sqlCommand = string.Format(@"SELECT TOP 1 
A.*, D.USER_NAME AS APPROVED_USER, CONVERT(VARCHAR(12), A.STATEMENT_DATE, 103) AS STATEMENT_DATE_TEXT, CONVERT(VARCHAR(12), ISNULL(A.PAYMENT_DATE, A.STATEMENT_DATE), 103) AS PAYMENT_DATE_TEXT,
(CASE WHEN A.IS_APPROVED=1 THEN 1 ELSE (CASE WHEN (A.IS_APPROVED=2 OR D.USER_NAME = B.USER_NAME) THEN 2 ELSE 3 END) END) AS APPROVE_STT, 
(CASE WHEN A.IS_APPROVED=1 THEN 'Đã duyệt' ELSE (CASE WHEN (A.IS_APPROVED=2 OR D.USER_NAME = B.USER_NAME) THEN 'Trả lại hồ sơ' ELSE 'Chưa duyệt' END) END) AS APPROVE_STATE 
FROM NHAN_SU_LD3_TAI_TR_JOB_STATEMENT A (NOLOCK)
INNER JOIN VIEW_USER B (NOLOCK) ON A.CREATED_BY = B.USER_ID
LEFT JOIN SYS_USER D (NOLOCK) ON A.UPDATED_BY = D.USER_ID
WHERE A.ID = {0}ID", this.GARRERIAMain.DbMain.BuildParameterName("ID"));
			}

			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			// The name passed here must match the placeholder built by BuildParameterName("ID") in
			// the SQL text.
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ID", DbType.Guid, Guid.Parse(idvalue.ToString()));
			// Fills the table named after TableName inside the shared DataSet, and the next line
			// re-reads that table reference.
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}

		/// <summary>
		/// TOP 0 returns no rows but brings the column schema, so DataTable becomes an empty table
		/// with the right columns.
		/// </summary>
		public override void LoadEmptyData()
		{
			string sqlCommand = string.Format(@"SELECT TOP 0 * FROM {0}",
			this.TableName);

			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}

		/// <summary>
		/// Loads all statements, or only those matching Condittion. It then calls LoadOtherDm,
		/// which LoadDataByID does not call.
		/// </summary>
		public override void LoadData()
		{
			string sqlCommand = string.Empty;
			if (loadType == "1")
			{
				sqlCommand =
@"SELECT T1.*
FROM
NHAN_SU_LD3_TAI_TR_JOB_STATEMENT T1 (NOLOCK)
";
			}
			else
			{
				// Each statement gets AMOUNT_USD and AMOUNT_VND summed from its detail rows. A
				// statement with no details gets NULL from SUM, not zero. Unlike LoadDataByID,
				// PAYMENT_DATE_TEXT has no fallback here, so it is null when PAYMENT_DATE is null.
				sqlCommand =
@"SELECT *
, CONVERT(VARCHAR(12), A.STATEMENT_DATE, 103) AS STATEMENT_DATE_TEXT
, CONVERT(VARCHAR(12), A.PAYMENT_DATE, 103) AS PAYMENT_DATE_TEXT
, (SELECT SUM(T20.AMOUNT_USD) FROM NHAN_SU_LD3_TAI_TR_JOB_DETAIL T20 (NOLOCK) 
WHERE T20.STATEMENT_ID = A.ID) AS AMOUNT_USD
, (SELECT SUM(T20.AMOUNT_VND) FROM NHAN_SU_LD3_TAI_TR_JOB_DETAIL T20 (NOLOCK) 
WHERE T20.STATEMENT_ID = A.ID) AS AMOUNT_VND
FROM 
NHAN_SU_LD3_TAI_TR_JOB_STATEMENT A (NOLOCK)
";
			}
			
			// Condittion is appended verbatim as SQL. It must use alias T1 when the load type is
			// "1" and alias A otherwise, since that is how each query names the table.
			if (!string.IsNullOrWhiteSpace(this.Condittion))
			{
				sqlCommand = sqlCommand + string.Format("WHERE {0}", this.Condittion);
			}

			// Cleared before the fill so that reloading with a new condition does not keep rows
			// from the previous result.
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}

		/// <summary>
		/// Every property below uses row 0 only. It returns a default when the table has no rows or
		/// that row is deleted, and its setter does nothing in those cases. The string setters
		/// store an empty string for null instead of DBNull.
		/// </summary>
		public string STATEMENT_NO
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return Convert.ToString(DataTable.Rows[0]["STATEMENT_NO"]);
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["STATEMENT_NO"] = value == null ? string.Empty : value;
				}
		    }

		}

		/// <summary>
		/// There is no DBNull check, so this getter expects STATEMENT_DATE to be filled. It returns
		/// today's date only when no readable row exists.
		/// </summary>
		public DateTime STATEMENT_DATE
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return Convert.ToDateTime(DataTable.Rows[0]["STATEMENT_DATE"]);
				}
				return DateTime.Today;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["STATEMENT_DATE"] = value;
				}
		    }

		}

		/// <summary>
		/// A null PAYMENT_DATE reads back as today's date, so an unset payment date looks the same
		/// as one set to today.
		/// </summary>
		public DateTime PAYMENT_DATE
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					// The DBNull test comes before conversion because Convert.ToDateTime cannot
					// convert DBNull.
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return DataTable.Rows[0]["PAYMENT_DATE"] != DBNull.Value ? Convert.ToDateTime(DataTable.Rows[0]["PAYMENT_DATE"]) : DateTime.Today;
				}
				return DateTime.Today;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["PAYMENT_DATE"] = value;
				}
		    }

		}

		/// <summary>
		/// Convert.ToString maps DBNull to an empty string, so a null NOTES reads as empty, just
		/// like an empty NOTES.
		/// </summary>
		public string NOTES
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return Convert.ToString(DataTable.Rows[0]["NOTES"]);
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["NOTES"] = value == null ? string.Empty : value;
				}
		    }

		}

		public string ACCOUNT_NO_VND
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return Convert.ToString(DataTable.Rows[0]["ACCOUNT_NO_VND"]);
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["ACCOUNT_NO_VND"] = value == null ? string.Empty : value;
				}
		    }

		}

		public string ACCOUNT_NO_USD
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return Convert.ToString(DataTable.Rows[0]["ACCOUNT_NO_USD"]);
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["ACCOUNT_NO_USD"] = value == null ? string.Empty : value;
				}
		    }

		}

		public string CURRENCY_ID
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return Convert.ToString(DataTable.Rows[0]["CURRENCY_ID"]);
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["CURRENCY_ID"] = value == null ? string.Empty : value;
				}
		    }

		}

		/// <summary>
		/// The explicit DBNull check gives the same empty-string result that Convert.ToString would
		/// give.
		/// </summary>
		public string CLIENT_ID
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					{
					    if(DataTable.Rows[0]["CLIENT_ID"] != DBNull.Value)
                        {
							return Convert.ToString(DataTable.Rows[0]["CLIENT_ID"]);
						}
						return string.Empty;
					}
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["CLIENT_ID"] = value == null ? string.Empty : value;
				}
		    }

		}

		public string CLIENT_ADDR
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					{
					    if(DataTable.Rows[0]["CLIENT_ADDR"] != DBNull.Value)
                        {
							return Convert.ToString(DataTable.Rows[0]["CLIENT_ADDR"]);
						}
						return string.Empty;
					}
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["CLIENT_ADDR"] = value == null ? string.Empty : value;
				}
		    }

		}

		/// <summary>
		/// DBNull.ToString returns an empty string, so a null tax code also reads as empty.
		/// </summary>
		public string CLIENT_TAXCODE
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return DataTable.Rows[0]["CLIENT_TAXCODE"].ToString();
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["CLIENT_TAXCODE"] = value == null ? string.Empty : value;
				}
		    }

		}

		public string NOTES_POH
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					    return DataTable.Rows[0]["NOTES_POH"].ToString();
				}
				return string.Empty;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["NOTES_POH"] = value == null ? string.Empty : value;
				}
		    }

		}

		/// <summary>
		/// Only the row count is checked here, not the row state. A null value reads as 0, and the
		/// enriched queries treat 1 and 2 as distinct approval states.
		/// </summary>
		public short IS_APPROVED
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if(DataTable.Rows[0]["IS_APPROVED"] != DBNull.Value)
                    {
						return Convert.ToInt16(DataTable.Rows[0]["IS_APPROVED"]);
					}
				}
				return 0;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
				    DataTable.Rows[0]["IS_APPROVED"] = value;
				}
		    }

		}

		/// <summary>
		/// Stored as a short flag, and a null value reads as 0. Like IS_APPROVED, only the row
		/// count is checked.
		/// </summary>
		public short PRINT_USD_TEMPLATE
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if(DataTable.Rows[0]["PRINT_USD_TEMPLATE"] != DBNull.Value)
                    {
						return Convert.ToInt16(DataTable.Rows[0]["PRINT_USD_TEMPLATE"]);
					}
				}
				return 0;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
				    DataTable.Rows[0]["PRINT_USD_TEMPLATE"] = value;
				}
		    }

		}

		/// <summary>
		/// A null value reads as 0, so a missing rate cannot be told apart from an explicit zero.
		/// </summary>
		public decimal EXCHANGE_RATE
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					{
					    if(DataTable.Rows[0]["EXCHANGE_RATE"] != DBNull.Value)
                        {
							return Convert.ToDecimal(DataTable.Rows[0]["EXCHANGE_RATE"]);
						}
						return decimal.Zero;
					}
				}
				return decimal.Zero;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["EXCHANGE_RATE"] = value;
				}
		    }

		}

		/// <summary>
		/// A null AMOUNT_POH reads as 0. It is a stored column, separate from the AMOUNT_USD and
		/// AMOUNT_VND totals computed in LoadData.
		/// </summary>
		public decimal AMOUNT_POH
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					{
					    if(DataTable.Rows[0]["AMOUNT_POH"] != DBNull.Value)
                        {
							return Convert.ToDecimal(DataTable.Rows[0]["AMOUNT_POH"]);
						}
						return decimal.Zero;
					}
				}
				return decimal.Zero;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["AMOUNT_POH"] = value;
				}
		    }

		}

		public decimal AMOUNT_POH_VND
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					{
					    if(DataTable.Rows[0]["AMOUNT_POH_VND"] != DBNull.Value)
                        {
							return Convert.ToDecimal(DataTable.Rows[0]["AMOUNT_POH_VND"]);
						}
						return decimal.Zero;
					}
				}
				return decimal.Zero;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["AMOUNT_POH_VND"] = value;
				}
		    }

		}

		/// <summary>
		/// A null TAX_RATE reads as 0, and the setter writes the value unchanged with no range
		/// check.
		/// </summary>
		public decimal TAX_RATE
		{
		    get {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
					{
					    if(DataTable.Rows[0]["TAX_RATE"] != DBNull.Value)
                        {
							return Convert.ToDecimal(DataTable.Rows[0]["TAX_RATE"]);
						}
						return decimal.Zero;
					}
				}
				return decimal.Zero;
			  }
		    set {
				if (DataTable.Rows.Count > 0)
				{
					if (DataTable.Rows[0].RowState != DataRowState.Deleted)
				      DataTable.Rows[0]["TAX_RATE"] = value;
				}
		    }

		}

    }
}
