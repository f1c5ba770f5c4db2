/*
 * Keeps transaction registers for one reporting period and links LEDGER lines to each register by
 * writing its REGISTER_NO and REGISTER_DATE into those lines. An AUTO register selects its lines
 * from optional debit-account, credit-account, transaction-id and currency lists. A MANUAL
 * register selects them from its rows in TRANSACTION_REGISTER_DETAIL. Loading a period rebuilds
 * these links and recomputes each register's amounts as sums of its linked debit lines;
 * TransactionList holds the current register's lines split into debit and credit amount columns.
 * DataPeriod must be assigned before AddNew, LoadTransactionList, UpdateAutoTransaction or
 * CopyLastMonth, because each of them reads its DayStart and DayEnd.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base;
using Microsoft.Practices.EnterpriseLibrary.Data;



namespace GARRERIA.AccBusiness.Ledger
{
	/// <summary>
	/// The register rows live in the base DataTable. TransactionList is a second table in the same
	/// DataSet that holds the ledger lines for the register in row 0.
	/// </summary>
	public class Transaction_Register: ObjectBase
	{
		/// <summary>
		/// Period whose DayStart and DayEnd bound every ledger query and update. It is null until
		/// the DataPeriod setter runs, so each constructor's LoadData call takes the empty-data
		/// branch.
		/// </summary>
		private ReportPeriod mDataPeriod;
		/// <summary>
		/// Ledger lines shown for the current register. It is reassigned from
		/// DataSet.Tables["TRANSACTIONLIST"] after each load, and Clear dereferences it without a
		/// null check.
		/// </summary>
		public System.Data.DataTable TransactionList;
		/// <summary>
		/// Field metadata for the TransactionList columns. It is filled by
		/// LoadTransactionListFields and searched by GetTransactionListFieldInfo.
		/// </summary>
		private List<FieldInfo> mTransactionListFieldCollection;
		/// <summary>
		/// Compared by exact string equality with each row's REGISTER_METHOD column. Any value
		/// other than this one is handled as manual by RefreshAll and by the else branch of
		/// LoadTransactionList.
		/// </summary>
		public static string REGISTER_METHOD_AUTO = "AUTO";
		public static string REGISTER_METHOD_MANUAL = "MANUAL";
		/// <summary>
		/// Constructor for a new empty object. LoadData runs before the field loaders so that
		/// TransactionList exists when LoadTransactionListFields reads its TableName.
		/// </summary>
		public Transaction_Register(GARRERIAMain ftsmain)
			: base(ftsmain, "Transaction_Register")
		{
			IsOrganizationFilter = true;
			LoadData();
			LoadFields();
			LoadTransactionListFields();
		}

		/// <summary>
		/// With isempty set to true, LoadData is skipped. LoadTransactionListFields still reads
		/// TransactionList.TableName, so the TRANSACTIONLIST table must already be available.
		/// </summary>
		public Transaction_Register(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "Transaction_Register")
		{
			IsOrganizationFilter = true;
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
			LoadTransactionListFields();
		}

		/// <summary>
		/// Wraps an existing DataSet without querying anything, so the TRANSACTIONLIST table has to
		/// be present in that DataSet before LoadTransactionListFields reads
		/// TransactionList.TableName.
		/// </summary>
		public Transaction_Register(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "Transaction_Register")
		{
			IsOrganizationFilter = true;
			LoadFields();
			LoadTransactionListFields();
		}

		public ReportPeriod DataPeriod
		{
			get
			{
				return mDataPeriod;
			}
			set
			{
				mDataPeriod = value;
			}
		}

		/// <summary>
		/// Doubles each single quote so that a value can sit inside an N'...' literal in the SQL
		/// built below; for example A'B becomes A''B. A null value turns into an empty string.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		#region Fields

		/// <summary>
		/// Only PR_KEY passes true as the last argument. REGISTER_YEAR is not entered by the user;
		/// CheckBusinessRules derives it from REGISTER_DATE.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List <FieldInfo >();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_DATE", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID_LIST", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_DEBIT_LIST", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CREDIT_LIST", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID_LIST", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_METHOD", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_YEAR", DbType.Int32, false));
		
		
		}
		#endregion

		/// <summary>
		/// Loads each lookup table only when the DataSet does not already hold it, so calling this
		/// again does not re-query. RefreshDm is the method that forces a reload.
		/// </summary>
		public override void LoadOtherDm()
		{
			//Load Account
			if(DataSet.Tables.IndexOf("DM_ACCOUNT")<0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME","ACTIVE=1");	
			}
			//load currency
			if(DataSet.Tables.IndexOf("DM_CURRENCY")<0)
			{
				GARRERIAMain.TableManager.LoadOrganizationTable(DataSet,"DM_CURRENCY");	
			}
			//Load tran
			if(DataSet.Tables.IndexOf("SYS_TRAN")<0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN","TRAN_ID,TRAN_NAME","ACTIVE=1");	
			}
			//Organization
			if(DataSet.Tables.IndexOf("DM_ORGANIZATION")<0)
			{
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");	
			}
		}

		/// <summary>
		/// Reloads the same four lookup tables with the same filters as LoadOtherDm, but does so
		/// unconditionally.
		/// </summary>
		public override void RefreshDm()
		{
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME","ACTIVE=1");	
			GARRERIAMain.TableManager.LoadOrganizationTable(DataSet,"DM_CURRENCY");	
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN","TRAN_ID,TRAN_NAME","ACTIVE=1");	
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");	
		}

		public override void SetRole()
		{
			GARRERIAFunction=GARRERIAFunctionCollection.TRANSACTION_REGISTER;
		}

		/// <summary>
		/// Runs the base checks first, then validates each non-deleted row. The first blank
		/// REGISTER_NO or COMMENTS found throws an exception, and nothing after it is checked.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// Counts only non-deleted rows, so the index passed to the exception is the row's
			// position among live rows, not its index in DataTable.Rows.
			int i=0;
			foreach( DataRow rows in DataTable.Rows)
			{
				if (rows.RowState!=DataRowState.Deleted)
				{
					// Runs before the validations, so REGISTER_YEAR is written even when the row
					// then fails. The cast throws if REGISTER_DATE is DBNull; a date in year Y
					// stores Y.
					rows["REGISTER_YEAR"] = ((DateTime)rows["REGISTER_DATE"]).Year;
					if (rows["REGISTER_NO"].ToString().Trim() == string.Empty)
					{
						
						throw new GARRERIAException (null,"MSG_INVALID_REGISTER_NO",TableName,"REGISTER_NO",i);
					}
					//check comments
					if (rows["COMMENTS"].ToString().Trim()==string.Empty)
					{
						throw new GARRERIAException (null,"MSG_INVALID_COMMENTS",TableName,"COMMENTS",i);
					}
					i=i+1;
				}

			}
		}

		/// <summary>
		/// New rows cover the whole DataPeriod and are dated at its last day. They start in AUTO
		/// mode and carry the placeholder number DF_EMPTY_TRANS_NO, which UpdateData swaps for a
		/// generated number when the row is saved.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow row;
			row=base.AddNew();
			// DataRow column lookup falls back to a case-insensitive match, so day_start resolves
			// to the DAY_START column.
			row["day_start"]=DataPeriod.DayStart;
			row["day_end"]=DataPeriod.DayEnd;
			row["REGISTER_DATE"] = DataPeriod.DayEnd;
			row["REGISTER_METHOD"] = REGISTER_METHOD_AUTO;
			// UpdateData compares REGISTER_NO with this same system variable to decide whether to
			// generate a real number, so a user who keeps the placeholder gets a new number on
			// save.
			row["REGISTER_NO"]=GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
			
			row.EndEdit();

			return row;
		}

		/// <summary>
		/// With a period set, it loads the registers whose DAY_START and DAY_END both equal the
		/// period's bounds exactly. Registers with overlapping but different bounds are not loaded.
		/// </summary>
		public override void LoadData()
		{

			if (DataPeriod!=null)
			{
				string sysql;
                sysql = "select * from TRANSACTION_REGISTER WHERE DAY_START=" + GARRERIA.Base.Utilities.Functions.ParseDate(mDataPeriod.DayStart) + " and DAY_END = " + GARRERIA.Base.Utilities.Functions.ParseDate(mDataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
                LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                // Rebuilds the LEDGER links for every loaded register and saves the recomputed
                // amounts. All of this happens outside any transaction, so merely loading a period
                // writes to the database.
                RefreshAll();
				// Leaves TransactionList with its columns but no rows. Lines are shown only after
				// LoadTransactionList or LoadDataByID.
				LoadEmptyTransactionList();
			}
			else
			{
				LoadEmptyData();
			}
			
		}

		/// <summary>
		/// The transaction list is loaded only when the ID matched a row. Otherwise TransactionList
		/// keeps whatever it held before.
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			
			base.LoadDataByID(idvalue);
			// Index 0 is the only register that the list loaders and the manual operations ever
			// act on.
			if(IsValidRow(0))
			{
				LoadTransactionList();	
			}
			
		}

		/// <summary>
		/// The setter and both getters go through the base SetValue and GetValue helpers. The
		/// overload without a row reads the current row, and that is the form LoadTransactionList
		/// and UpdateLedger use.
		/// </summary>
		public void SetRegisterMethod(string method)
		{
			SetValue("REGISTER_METHOD",method);
		}
		public string GetRegisterMethod()
		{
			return GetValue("REGISTER_METHOD").ToString();
		}
		public string GetRegisterMethod(DataRow row)
		{
			return GetValue(row,"REGISTER_METHOD").ToString();
		}

		public override void LoadEmptyData()
		{
			base.LoadEmptyData();
			LoadEmptyTransactionList();
			
		}
		/// <summary>
		/// The WHERE 1=0 condition returns no rows but yields the schema. Multiplying by zero gives
		/// the credit columns the same type as AMOUNT, so this empty table has the same columns as
		/// a filled list except for AMOUNT and DEBIT_CREDIT.
		/// </summary>
		public void LoadEmptyTransactionList()
		{
			string sysql;
			sysql="select PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT * 0 AS AMOUNT_CREDIT, AMOUNT_ORIG * 0 AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA * 0 AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                      " FROM LEDGER WHERE 1=0";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),DataSet,"TRANSACTIONLIST");
			TransactionList=DataSet.Tables["TRANSACTIONLIST"];
		}

		/// <summary>
		/// Fills TransactionList for the register in the current row. An AUTO register rebuilds its
		/// lines from its filter lists; a MANUAL register selects the lines already stamped with
		/// its REGISTER_NO in the period. Both paths return each debit line with its amount in the
		/// debit columns and each credit line with its amount in the credit columns.
		/// </summary>
		public void LoadTransactionList()
		{
			string sysql;
			
			// The four AUTO branches below cover every combination of empty and non-empty account
			// lists. Exactly one of them runs, and each branch loads one UNION ALL query.
			if (GetRegisterMethod()==REGISTER_METHOD_AUTO)
			{
				if (TransactionList!=null)
				{
					// The old rows are cleared before reloading so that LoadDataSet does not add
					// the new lines on top of the previous ones.
					TransactionList.Clear();
				}
				// Both account lists are set. A debit line qualifies when its account is in the
				// debit list and its contra account is in the credit list. A credit line qualifies
				// in the mirror case: its account is in the credit list and its contra account is
				// in the debit list.
				if ( GetValue("ACCOUNT_ID_DEBIT_LIST").ToString().Trim()!=string.Empty &&  GetValue("ACCOUNT_ID_CREDIT_LIST").ToString().Trim()!=string.Empty)
				{
					sysql="(select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT * 0 AS AMOUNT_CREDIT, AMOUNT_ORIG * 0 AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA * 0 AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					// The result of GetSubAccountFromList is placed directly after IN, so it must
					// be a complete parenthesised SQL list.
					sysql=sysql+" and Debit_Credit='" +DebitCredit.DEB+"' AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_DEBIT_LIST").ToString())+
						" AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					// TRAN_ID_LIST and CURRENCY_ID_LIST only narrow the selection when they are
					// non-empty. The same two filters are repeated in the second half of the
					// union.
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					// The second half of the union fills the credit columns and zeroes the debit
					// columns. Its column order matches the first half exactly, which UNION ALL
					// requires.
					sysql=sysql+") UNION ALL (select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT*0 AS AMOUNT_DEBIT, AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, AMOUNT AS AMOUNT_CREDIT, AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					sysql=sysql+" and Debit_Credit='" +DebitCredit.CRD+"' AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_DEBIT_LIST").ToString())+
						" AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					// The final ORDER BY applies to the combined result. Lines of one document
					// sort together, and for equal amounts DEBIT_CREDIT DESC decides which side
					// comes first.
					sysql=sysql+") order by TRAN_DATE,TRAN_ID,TRAN_NO,PR_KEY,PR_KEY_DETAIL,AMOUNT,DEBIT_CREDIT DESC";
					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),DataSet,"TRANSACTIONLIST");
				}
				// Only the debit list is set. This picks debit lines posted to those accounts and
				// credit lines whose contra account is one of them, so both sides of postings that
				// touch the listed accounts are shown.
				if ( GetValue("ACCOUNT_ID_DEBIT_LIST").ToString().Trim()!=string.Empty &&  GetValue("ACCOUNT_ID_CREDIT_LIST").ToString().Trim()==string.Empty)
				{
					// The first half of this union returns debit lines posted to the listed debit
					// accounts.
					sysql="(select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT * 0 AS AMOUNT_CREDIT, AMOUNT_ORIG * 0 AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA * 0 AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					sysql=sysql+" and Debit_Credit='" +DebitCredit.DEB+"' AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_DEBIT_LIST").ToString());
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					// The second half returns credit lines whose contra account is in the debit
					// list.
					sysql=sysql+") UNION ALL (select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,  TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT*0 AS AMOUNT_DEBIT, AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, AMOUNT AS AMOUNT_CREDIT, AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA," +
                                " PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					sysql=sysql+" and Debit_Credit='" +DebitCredit.CRD+"' AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_DEBIT_LIST").ToString()) ;
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					sysql=sysql+") order by TRAN_DATE,TRAN_ID,TRAN_NO,PR_KEY,PR_KEY_DETAIL,AMOUNT,DEBIT_CREDIT DESC";
					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),DataSet,"TRANSACTIONLIST");
				}
				// Only the credit list is set. This picks credit lines posted to those accounts
				// and debit lines whose contra account is one of them.
				if ( GetValue("ACCOUNT_ID_DEBIT_LIST").ToString().Trim()==string.Empty &&  GetValue("ACCOUNT_ID_CREDIT_LIST").ToString().Trim()!=string.Empty)
				{
					// In this branch the first half returns the credit lines, so the debit columns
					// are the zeroed ones.
					sysql="(select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT*0 AS AMOUNT_DEBIT, AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, AMOUNT AS AMOUNT_CREDIT, AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					sysql=sysql+" and Debit_Credit='" +DebitCredit.CRD+"' AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					// The second half returns debit lines whose contra account is in the credit
					// list.
					sysql=sysql+") UNION ALL (select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT * 0 AS AMOUNT_CREDIT, AMOUNT_ORIG * 0 AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA * 0 AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					sysql=sysql+" and Debit_Credit='" +DebitCredit.DEB+"' AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue("ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					sysql=sysql+") order by TRAN_DATE,TRAN_ID,TRAN_NO,PR_KEY,PR_KEY_DETAIL,AMOUNT,DEBIT_CREDIT DESC";
					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),DataSet,"TRANSACTIONLIST");
				}
				// Neither list is set. Every debit and credit line in the period qualifies,
				// narrowed only by the transaction and currency lists when those are set.
				if ( GetValue("ACCOUNT_ID_DEBIT_LIST").ToString().Trim()==string.Empty &&  GetValue("ACCOUNT_ID_CREDIT_LIST").ToString().Trim()==string.Empty)
				{
					sysql="(select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT * 0 AS AMOUNT_CREDIT, AMOUNT_ORIG * 0 AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA * 0 AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE DEBIT_CREDIT='" +DebitCredit.DEB+"' AND TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					sysql=sysql+") UNION ALL (select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT*0 AS AMOUNT_DEBIT, AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, AMOUNT AS AMOUNT_CREDIT, AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                          " FROM LEDGER WHERE DEBIT_CREDIT='" +DebitCredit.CRD+"' AND TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND " + GetOrganizationFilter();
					
					if (GetValue("TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("TRAN_ID_LIST").ToString());
					}
					if (GetValue("CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue("CURRENCY_ID_LIST").ToString()) ;
					}
					sysql=sysql+") order by TRAN_DATE,TRAN_ID,TRAN_NO,PR_KEY,PR_KEY_DETAIL,AMOUNT,DEBIT_CREDIT DESC";
					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),DataSet,"TRANSACTIONLIST");
				}
				TransactionList=DataSet.Tables["TRANSACTIONLIST"];
			}
			else
			{
				// Manual path: the list is whatever is already stamped with this register's
				// number, as linked earlier by ManualApply or UpdateManualTransaction.
				if (TransactionList!=null)
				{
					TransactionList.Clear();
				}
				// When row 0 is not valid, TransactionList stays cleared and is not reassigned.
				if (IsValidRow(0))
				{
					string registerno;
					// The register number is escaped once here and then reused in both halves of
					// the union.
					registerno=EscapeSqlText(GetValue(0,"REGISTER_NO").ToString());
					// Both halves apply the period bounds as well as the register number, so lines
					// stamped with this number but dated outside DataPeriod are not listed.
					sysql="(select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT AS AMOUNT_DEBIT, AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, AMOUNT * 0 AS AMOUNT_CREDIT, AMOUNT_ORIG * 0 AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA * 0 AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                      " FROM LEDGER WHERE DEBIT_CREDIT='" +DebitCredit.DEB+"' AND TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND REGISTER_NO=N'"+registerno+"' AND " + GetOrganizationFilter() + ") ";
					sysql=sysql+" UNION ALL (select AMOUNT,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,TRAN_ID, TRAN_NO, TRAN_DATE, COMMENTS, DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA, CURRENCY_ID, EXCHANGE_RATE, AMOUNT*0 AS AMOUNT_DEBIT, AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG,AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, AMOUNT AS AMOUNT_CREDIT, AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG,AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID " +
                      " FROM LEDGER WHERE DEBIT_CREDIT='" +DebitCredit.CRD+"' AND TRAN_DATE >= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart)+" and TRAN_DATE <= "+GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd)+" AND REGISTER_NO=N'"+registerno+"' AND " + GetOrganizationFilter() + ") order by TRAN_DATE,TRAN_ID,TRAN_NO,PR_KEY,PR_KEY_DETAIL,AMOUNT,DEBIT_CREDIT DESC";

					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),DataSet,"TRANSACTIONLIST");
					TransactionList=DataSet.Tables["TRANSACTIONLIST"];
				}
			}
		}
		/// <summary>
		/// Writes the register's number and date into every LEDGER line matched by the same
		/// criteria that LoadTransactionList uses for an AUTO register. It reads the filters from
		/// the given row but takes its date bounds from DataPeriod, not from the row's DAY_START
		/// and DAY_END. It does nothing unless that row's method is AUTO.
		/// </summary>
		public void UpdateAutoTransaction(DataRow row, string registerno, DateTime registerdate, DbTransaction tran)
		{
			string sysql;
			// The number is escaped once here, because every UPDATE below embeds it as a literal.
			registerno = EscapeSqlText(registerno);
			if (GetRegisterMethod(row)==REGISTER_METHOD_AUTO)
			{
				// Both lists set: two UPDATEs run, one for the debit-side lines and one for the
				// mirrored credit-side lines, matching the two halves of the corresponding query.
				if ( GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString().Trim()!=string.Empty &&  GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString().Trim()!=string.Empty)
				{
                    // The UPDATE has no condition on the current REGISTER_NO. When two AUTO
                    // registers match the same line, the one processed last keeps it; in
                    // RefreshAll that is the later row in DataTable order.
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					sysql=sysql+" and Debit_Credit='" +DebitCredit.DEB+"' AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString())+
						" AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
                    // In Local mode, a null tran runs the statement on its own. In the other mode,
                    // tran is always passed through, and RefreshAll passes null here.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
					
					//debit credit
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					sysql=sysql+" and Debit_Credit='" +DebitCredit.CRD+"' AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString())+
						" AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
					
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
				}
				// Debit list only: matches debit lines posted to the listed accounts, then credit
				// lines whose contra account is one of them.
				if ( GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString().Trim()!=string.Empty &&  GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString().Trim()==string.Empty)
				{
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					
					sysql=sysql+" and Debit_Credit='" +DebitCredit.DEB+"' AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString());
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
					
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
					
					
					//debit contra
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					sysql=sysql+" and Debit_Credit='" +DebitCredit.CRD+"' AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString()) ;
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
					
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
				}
				// Credit list only: matches credit lines posted to the listed accounts, then debit
				// lines whose contra account is one of them.
				if ( GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString().Trim()==string.Empty &&  GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString().Trim()!=string.Empty)
				{
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					
					sysql=sysql+" and Debit_Credit='" +DebitCredit.CRD+"' AND ACCOUNT_ID IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
					
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
					
					
					//credit contra
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					sysql=sysql+" and Debit_Credit='" +DebitCredit.DEB+"' AND ACCOUNT_ID_CONTRA IN "+GARRERIA.Base.Utilities.Functions.GetSubAccountFromList(GARRERIAMain,GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString()) ;
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
					
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
				}
				// No account lists: a single UPDATE without a DEBIT_CREDIT condition stamps both
				// sides at once. Without transaction or currency lists, this covers every line of
				// the organization in the period.
				if ( GetValue(row,"ACCOUNT_ID_DEBIT_LIST").ToString().Trim()==string.Empty &&  GetValue(row,"ACCOUNT_ID_CREDIT_LIST").ToString().Trim()==string.Empty)
				{
                    sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "', REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayStart) + " and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(DataPeriod.DayEnd) + " AND " + GetOrganizationFilter();
					
					if (GetValue(row,"TRAN_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND TRAN_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"TRAN_ID_LIST").ToString());
					}
					if (GetValue(row,"CURRENCY_ID_LIST").ToString().Trim()!=string.Empty)
					{
						sysql=sysql+" AND CURRENCY_ID IN "+GARRERIA.Base.Utilities.Functions.PopulateString(GetValue(row,"CURRENCY_ID_LIST").ToString()) ;
					}
					
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        if (tran != null)
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                    }
                }
				
			}
		}

		/// <summary>
		/// Case-insensitive linear search. Any name outside the twenty registered TransactionList
		/// fields throws, and that includes AMOUNT and DEBIT_CREDIT, even though the filled list
		/// carries those columns.
		/// </summary>
		public FieldInfo GetTransactionListFieldInfo(string fieldname)
		{
			for (int i=0;i<mTransactionListFieldCollection.Count;i++)
			{
				if (string.Compare(mTransactionListFieldCollection[i].FieldName,fieldname,true )==0)
				{
					return mTransactionListFieldCollection[i];
				}
			}
			throw new GARRERIAException ("INVALID_FIELD_NAME",new object[]{fieldname},"TRANSACTIONLIST",fieldname,-1);
		}

		/// <summary>
		/// Registers the same twenty columns that LoadEmptyTransactionList selects, keyed by the
		/// TransactionList table name, so TransactionList must be assigned before this runs.
		/// </summary>
		public void LoadTransactionListFields()
		{
			mTransactionListFieldCollection=new List <FieldInfo >();
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"PR_KEY",DbType.Guid,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"PR_KEY_DETAIL",DbType.Guid,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"TRAN_ID",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"TRAN_NO",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"TRAN_DATE",DbType.Date,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"COMMENTS",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"DESCRIPTION",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"ACCOUNT_ID",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"ACCOUNT_ID_CONTRA",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"CURRENCY_ID",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"EXCHANGE_RATE",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"AMOUNT_DEBIT",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"AMOUNT_DEBIT_ORIG",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"AMOUNT_DEBIT_EXTRA",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"AMOUNT_CREDIT",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"AMOUNT_CREDIT_ORIG",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"AMOUNT_CREDIT_EXTRA",DbType.Currency,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"PR_DETAIL_ID",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"JOB_ID",DbType.String,false));
			mTransactionListFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TransactionList.TableName,"EXPENSE_ID",DbType.String,false));
		}

		/// <summary>
		/// Clears the register rows and then the transaction list. TransactionList must be non-null
		/// here, because it is dereferenced without a check.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			TransactionList.Clear();
		}

		
		/// <summary>
		/// Saves the registers atomically. It validates, checks permissions, generates the register
		/// number if needed, saves, relinks LEDGER, re-sums the amounts from LEDGER and saves
		/// again, all inside one transaction. Every statement in this sequence receives tran.
		/// </summary>
		public override void UpdateData()
		{
			// Stays null in the non-Local mode, where the transaction is opened and committed
			// through DbMain's online calls instead.
			DbTransaction tran=null;
			try
			{

				using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
				{
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        conn.Open();
                        tran = conn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
	        
					// Pending edits are committed first so that CheckBusinessRules and the
					// RowState tests below see the final values.
					EndEdit();
					CheckBusinessRules();
                    // With DETAILED_PERMISSION, only row 0's state picks the action checked (Added
                    // → add, Deleted → delete, anything else → edit). Otherwise one generic update
                    // permission is checked.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION") == true)
                    {
                        if ((GARRERIAFunction != null) && (DataTable.Rows.Count > 0))
                        {
                            if (DataTable.Rows[0].RowState == DataRowState.Added)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, string.Empty);
                            }
                            else if (DataTable.Rows[0].RowState == DataRowState.Deleted)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, string.Empty);
                            }
                            else
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, string.Empty);
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, string.Empty);
                    }
					// The placeholder set by AddNew is replaced here with a number generated under
					// the same transaction. Generating it before the first save means the saved
					// row and the LEDGER links carry the final number.
					if(IsValidRow(0) && GetValue(0,"REGISTER_NO").ToString()==GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
					{
						SetValue(0,"REGISTER_NO",Functions.GetTranNo(TranIDType.TransactionRegister, GetOrganizationID(),GARRERIAMain.DayStartOfCurrentYear.Year,GARRERIAMain,tran,(bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"),(int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"),(bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"),true));
					}
                    // The register row must be saved before UpdateLedger. Its orphan cleanup
                    // clears LEDGER links and deletes detail rows for any REGISTER_NO that has no
                    // TRANSACTION_REGISTER row, which would otherwise strip a new register's own
                    // links.
                    base.UpdateData(tran);
                    UpdateLedger(tran);
					// The amounts are the sums of the debit lines now linked to row 0's number.
					// For example, debit lines of 100 and 50 give AMOUNT 150.
					if (IsValidRow(0))
					{
						string sysql;
						sysql="select SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA "+
							" FROM LEDGER WHERE DEBIT_CREDIT='" +DebitCredit.DEB+"' AND REGISTER_NO=N'"+EscapeSqlText(GetValue("REGISTER_NO").ToString())+"' AND " + GetOrganizationFilter();
						DataTable r1;
						r1=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),"LEDGER",tran);
						// If no debit line is linked, SUM returns NULL and the existing amounts
						// are left unchanged; RefreshAll zeroes them in that case instead.
						if (r1.Rows.Count>0 && r1.Rows[0]["AMOUNT"]!=System.DBNull.Value && r1.Rows[0]["AMOUNT_ORIG"]!=System.DBNull.Value && r1.Rows[0]["AMOUNT_EXTRA"]!=System.DBNull.Value)
						{
							SetValue (0,"AMOUNT",r1.Rows[0]["AMOUNT"]);
							SetValue (0,"AMOUNT_ORIG",r1.Rows[0]["AMOUNT_ORIG"]);
							SetValue (0,"AMOUNT_EXTRA",r1.Rows[0]["AMOUNT_EXTRA"]);
							
						}
						// This second save writes the recomputed amounts within the same
						// transaction.
						base.UpdateData(tran);
					}
                    // The commit is reached whether or not row 0 is valid, so a deletion is
                    // committed as well.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
				}
			}
			catch(Exception)
			{
				// A failure inside Rollback is swallowed, so the exception rethrown below is
				// always the original one.
				try
				{
					tran.Rollback();
				}
				catch(Exception)
				{
				}
				throw;
				
			}
		}

        /// <summary>
        /// Runs during UpdateData with its transaction. First it removes links and detail rows for
        /// register numbers that no longer exist in TRANSACTION_REGISTER. Then, for an AUTO
        /// register in row 0, it rebuilds that register's links from scratch.
        /// </summary>
        public void UpdateLedger(DbTransaction tran)
        {
            // The organization filter is used twice. The Replace calls prefix each ORGANIZATION_ID
            // with a table name, so the inner subquery and the outer LEDGER update each filter
            // their own column.
            string sysql = "update LEDGER SET REGISTER_NO='' WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=LEDGER.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "LEDGER.ORGANIZATION_ID");
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
            sysql = "DELETE FROM TRANSACTION_REGISTER_DETAIL WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=TRANSACTION_REGISTER_DETAIL.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER_DETAIL.ORGANIZATION_ID");
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
            // MANUAL registers are skipped here, so the links they already have, and their detail
            // rows, are kept unchanged.
            if (IsValidRow(0) && GetRegisterMethod() == REGISTER_METHOD_AUTO)
            {
                string registerno = GetValue("REGISTER_NO").ToString();
                DateTime registerdate = (DateTime)GetValue("REGISTER_DATE");

                //delete
                sysql = "update LEDGER SET REGISTER_NO='' WHERE REGISTER_NO=N'" + EscapeSqlText(registerno) + "' AND " + GetOrganizationFilter();
                // The register's old links are cleared first. A line that no longer matches the
                // filters therefore ends up unlinked once UpdateAutoTransaction restamps the lines
                // that do match.
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);
                sysql = "DELETE FROM TRANSACTION_REGISTER_DETAIL WHERE REGISTER_NO=N'" + EscapeSqlText(registerno) + "' AND " + GetOrganizationFilter();
                GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), tran);

                // Called with row 0's own number and date and the same transaction.
                UpdateAutoTransaction(DataTable.Rows[0], registerno, registerdate, tran);
            }
        }

		/// <summary>
		/// Re-stamps LEDGER for every loaded register and recomputes each register's amounts.
		/// Nothing in it runs under a transaction, and it saves through base.UpdateData without the
		/// checks that UpdateData performs.
		/// </summary>
		public void RefreshAll()
		{
			string sysql;

			// Same orphan cleanup as in UpdateLedger, executed without a transaction.
			sysql = "update LEDGER SET REGISTER_NO='' WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=LEDGER.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "LEDGER.ORGANIZATION_ID");
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
			sysql = "DELETE FROM TRANSACTION_REGISTER_DETAIL WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=TRANSACTION_REGISTER_DETAIL.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER_DETAIL.ORGANIZATION_ID");
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
            // Each register is reapplied according to its own REGISTER_METHOD, and its amounts are
            // then re-summed.
            foreach (DataRow row in DataTable.Rows)
            {
                // Any method value other than AUTO is treated as manual here.
                if (row["REGISTER_METHOD"].ToString() == REGISTER_METHOD_AUTO)
                {
                    
                    // Null is passed for the transaction, so in Local mode UpdateAutoTransaction
                    // executes each UPDATE on its own.
                    UpdateAutoTransaction(row, row["REGISTER_NO"].ToString(), (DateTime)row["REGISTER_DATE"], null);
                }
                else
                {
                    // For a manual register, only lines listed in its detail rows are stamped.
                    UpdateManualTransaction(row["REGISTER_NO"].ToString(), (DateTime)row["REGISTER_DATE"]);
                }
                //update amount
                sysql = "select SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                    " FROM LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND REGISTER_NO=N'" + EscapeSqlText(row["REGISTER_NO"].ToString()) + "' AND " + GetOrganizationFilter();
                DataTable r1;
                // Sums only the debit lines carrying this register's number, with the same query
                // as in UpdateData but run outside a transaction.
                r1 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sysql), "LEDGER");
                if (r1.Rows.Count > 0 && r1.Rows[0]["AMOUNT"] != System.DBNull.Value && r1.Rows[0]["AMOUNT_ORIG"] != System.DBNull.Value && r1.Rows[0]["AMOUNT_EXTRA"] != System.DBNull.Value)
                {
                    SetValue(row, "AMOUNT", r1.Rows[0]["AMOUNT"]);
                    SetValue(row, "AMOUNT_ORIG", r1.Rows[0]["AMOUNT_ORIG"]);
                    SetValue(row, "AMOUNT_EXTRA", r1.Rows[0]["AMOUNT_EXTRA"]);

                }
                else
                {
                    // Unlike UpdateData, a register with no linked debit lines gets zero amounts
                    // instead of keeping its old values.
                    SetValue(row, "AMOUNT", 0);
                    SetValue(row, "AMOUNT_ORIG", 0);
                    SetValue(row, "AMOUNT_EXTRA", 0);
                }


            }

            // Persists the recomputed amounts with the base save, without the business-rule or
            // permission checks that UpdateData performs.
            base.UpdateData();
		}

		/// <summary>
		/// After the base delete, the same orphan cleanup unlinks LEDGER lines and removes detail
		/// rows that referred to the deleted register numbers.
		/// </summary>
		public override void DeleteInData(object id)
		{
			base.DeleteInData(id);
			string sysql;
			sysql="update LEDGER SET REGISTER_NO='' WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=LEDGER.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "LEDGER.ORGANIZATION_ID");
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
			sysql="DELETE FROM TRANSACTION_REGISTER_DETAIL WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=TRANSACTION_REGISTER_DETAIL.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER_DETAIL.ORGANIZATION_ID");
			GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
		}

		/// <summary>
		/// Replaces the loaded registers with copies of the previous period's registers, dated to
		/// the current DataPeriod. Each copy gets a freshly generated number, and the method then
		/// relinks the ledger and recomputes amounts. It uses mDataPeriod directly, so DataPeriod
		/// must be set.
		/// </summary>
		public void CopyLastMonth(ReportPeriod lastperiod)
		{
			// DeleteAll acts on the registers currently loaded for this period, before anything is
			// copied.
			this.DeleteAll();
			
			//delete all
			string sysql;
			sysql="update LEDGER SET REGISTER_NO='' WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=LEDGER.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "LEDGER.ORGANIZATION_ID");
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
			sysql="DELETE FROM TRANSACTION_REGISTER_DETAIL WHERE NOT EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER WHERE TRANSACTION_REGISTER.REGISTER_NO=TRANSACTION_REGISTER_DETAIL.REGISTER_NO AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER.ORGANIZATION_ID") + ") AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TRANSACTION_REGISTER_DETAIL.ORGANIZATION_ID");
			GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
			
			// Source registers are those whose DAY_START and DAY_END exactly equal lastperiod's
			// bounds. Ordering by REGISTER_NO fixes the order in which new numbers are assigned.
			sysql="select * from TRANSACTION_REGISTER WHERE DAY_START="+GARRERIA.Base.Utilities.Functions.ParseDate(lastperiod.DayStart)+" and DAY_END = "+GARRERIA.Base.Utilities.Functions.ParseDate(lastperiod.DayEnd)+" AND "+this.GetOrganizationFilter()+" ORDER BY REGISTER_NO";
			DataTable ptb;
			ptb=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),"TMP");
			foreach (DataRow row in ptb.Rows)
			{
				DataRow lastrow;
				// The copy keeps the source's filter lists and method. Only the period, the date
				// and the number are overwritten below.
				lastrow=CopyRecord(row);
				lastrow["DAY_START"]=mDataPeriod.DayStart;
				lastrow["DAY_END"]=mDataPeriod.DayEnd;
				lastrow["REGISTER_DATE"] = mDataPeriod.DayEnd;
                // A null transaction is passed, so the number is generated outside any
                // transaction.
                lastrow["REGISTER_NO"] = Functions.GetTranNo(TranIDType.TransactionRegister, GetOrganizationID(), GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, null, (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"), (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"), (bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"), true);
				lastrow.EndEdit();
			}
			// The copies are saved before RefreshAll, because RefreshAll looks up
			// TRANSACTION_REGISTER rows in its orphan cleanup and stamps LEDGER by register
			// number.
			base.UpdateData();
			// Stamps LEDGER for the new registers and saves their recomputed amounts.
			RefreshAll();
			LoadEmptyTransactionList();
			
		}

		/// <summary>
		/// For a MANUAL register in row 0, unlinks all of its LEDGER lines and deletes all of its
		/// detail rows at once, without a transaction, then reloads the now-empty list.
		/// </summary>
		public void ManualDeleteAll()
		{
			if (IsValidRow(0) && GetRegisterMethod()==REGISTER_METHOD_MANUAL)
			{
				string registerno;
				registerno=EscapeSqlText(GetValue(0,"REGISTER_NO").ToString());
				string sysql;
                sysql = "update LEDGER SET REGISTER_NO='' WHERE REGISTER_NO=N'" + registerno + "' and " + GetOrganizationFilter();
				GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
                sysql = "DELETE FROM TRANSACTION_REGISTER_DETAIL WHERE REGISTER_NO=N'" + registerno + "' and " + GetOrganizationFilter();
				GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sysql));
				LoadTransactionList();
			}
		}

		/// <summary>
		/// Stamps the register's number and date on each LEDGER line that matches one of its detail
		/// rows on TRAN_ID, TRAN_NO, TRAN_DATE, PR_KEY and PR_KEY_DETAIL. The detail table stores
		/// the ledger PR_KEY in its PR_KEY_CTU column.
		/// </summary>
		public void UpdateManualTransaction(string registerno, DateTime registerdate)
		{
			string sysql;
			registerno = EscapeSqlText(registerno);
            // Inside the EXISTS subquery, the unqualified organization filter resolves against
            // TRANSACTION_REGISTER_DETAIL columns.
            sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "' , REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE EXISTS(SELECT 'TRUE' FROM TRANSACTION_REGISTER_DETAIL  WHERE TRANSACTION_REGISTER_DETAIL.REGISTER_NO=N'" + registerno + "'" +
				" AND LEDGER.TRAN_ID=TRANSACTION_REGISTER_DETAIL.TRAN_ID "+
				" AND LEDGER.TRAN_NO=TRANSACTION_REGISTER_DETAIL.TRAN_NO "+
				" AND LEDGER.TRAN_DATE=TRANSACTION_REGISTER_DETAIL.TRAN_DATE "+								
				" AND LEDGER.PR_KEY=TRANSACTION_REGISTER_DETAIL.PR_KEY_CTU " +
				" AND LEDGER.PR_KEY_DETAIL=TRANSACTION_REGISTER_DETAIL.PR_KEY_DETAIL " +
				" and " + GetOrganizationFilter() + ")";
			DbCommand c1;
			c1=GARRERIAMain.DbMain.GetSqlStringCommand(sysql);
			GARRERIAMain.DbMain.ExecuteNonQuery(c1);
		}

		/// <summary>
		/// Static, so it can be called without a loaded register. It links one ledger line,
		/// identified by the fields of row, to registerno and records that link as a detail row.
		/// row must contain TRAN_ID, TRAN_NO, TRAN_DATE, PR_KEY_CTU and PR_KEY_DETAIL.
		/// </summary>
		public static void ManualApply(GARRERIAMain ftsmain, DataRow row, string registerno, DateTime registerdate)
		{
			// The organization filter is built from active organizations through Dm_Organization,
			// because this static method cannot call the instance GetOrganizationFilter.
			DataTable rotb = ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
			string orgfilter = Dm_Organization.GetOrganizationFilter(ftsmain,rotb);
			registerno = EscapeSqlText(registerno);

			//Apply
			string sysql;
            // The REGISTER_NO='' condition limits the update to lines that carry no register
            // number yet, so a line already linked elsewhere keeps its number. The GUID keys are
            // passed as parameters, not as literals.
            sysql = "UPDATE LEDGER SET REGISTER_NO=N'" + registerno + "' , REGISTER_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate(registerdate) + " WHERE TRAN_ID=N'" + EscapeSqlText(row["TRAN_ID"].ToString()) + "' AND TRAN_NO=N'" + EscapeSqlText(row["TRAN_NO"].ToString()) + "' AND TRAN_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate((DateTime)row["TRAN_DATE"]) + " AND PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " AND PR_KEY_DETAIL = " + ftsmain.BuildParameterName("PR_KEY_DETAIL") + " AND REGISTER_NO='' and " +orgfilter;
			DbCommand c1;
			c1=ftsmain.DbMain.GetSqlStringCommand(sysql);
			ftsmain.DbMain.AddInParameter(c1,"PR_KEY",DbType.Guid,row["PR_KEY_CTU"]);
			ftsmain.DbMain.AddInParameter(c1,"PR_KEY_DETAIL",DbType.Guid,row["PR_KEY_DETAIL"]);
			ftsmain.DbMain.ExecuteNonQuery(c1);

            // The insert runs whether or not the update above matched any LEDGER line.
            sysql = "INSERT INTO TRANSACTION_REGISTER_DETAIL(REGISTER_NO,TRAN_ID,TRAN_NO,TRAN_DATE,PR_KEY_CTU,PR_KEY_DETAIL) " +
                "VALUES(N'" + registerno + "',N'" + EscapeSqlText(row["TRAN_ID"].ToString()) + "',N'" + EscapeSqlText(row["TRAN_NO"].ToString()) + "'," + 
                GARRERIA.Base.Utilities.Functions.ParseDate((DateTime)row["TRAN_DATE"]) + "," + 
                ftsmain.BuildParameterName("PR_KEY_CTU") + "," + ftsmain.BuildParameterName("PR_KEY_DETAIL") + ")";
			c1=ftsmain.DbMain.GetSqlStringCommand(sysql);
			ftsmain.DbMain.AddInParameter(c1,"PR_KEY_CTU",DbType.Guid,row["PR_KEY_CTU"]);
			ftsmain.DbMain.AddInParameter(c1,"PR_KEY_DETAIL",DbType.Guid,row["PR_KEY_DETAIL"]);
			ftsmain.DbMain.ExecuteNonQuery(c1);
		}


		/// <summary>
		/// Undoes ManualApply for one line of a MANUAL register. row comes from TransactionList, so
		/// its ledger key is read from PR_KEY and stored into the PR_KEY_CTU parameter for the
		/// detail table.
		/// </summary>
		public void ManualDelete(DataRow row)
		{
			
			// Nothing happens unless row 0 is a valid MANUAL register; AUTO links are rebuilt by
			// UpdateLedger instead.
			if (IsValidRow(0) && GetRegisterMethod()==REGISTER_METHOD_MANUAL)
			{
				string registerno;
				registerno=EscapeSqlText(GetValue(0,"REGISTER_NO").ToString());
				
				//Delete Manual
				string sysql;
                // REGISTER_NO is also matched, so a line stamped by a different register is left
                // alone.
                sysql = "update LEDGER SET REGISTER_NO='' WHERE REGISTER_NO=N'" + registerno + "' AND TRAN_ID=N'" + EscapeSqlText(row["TRAN_ID"].ToString()) + "' AND TRAN_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate((DateTime)row["TRAN_DATE"]) + " AND TRAN_NO=N'" + EscapeSqlText(row["TRAN_NO"].ToString()) + "' AND PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND PR_KEY_DETAIL = " + GARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND " + GetOrganizationFilter();
				DbCommand c1;
				c1=GARRERIAMain.DbMain.GetSqlStringCommand(sysql);
				GARRERIAMain.DbMain.AddInParameter(c1,"PR_KEY",DbType.Guid,row["PR_KEY"]);
				GARRERIAMain.DbMain.AddInParameter(c1,"PR_KEY_DETAIL",DbType.Guid,row["PR_KEY_DETAIL"]);
				GARRERIAMain.DbMain.ExecuteNonQuery(c1);
				//delete Manual
                sysql = "delete from TRANSACTION_REGISTER_DETAIL WHERE REGISTER_NO=N'" + registerno + "' AND TRAN_ID=N'" + EscapeSqlText(row["TRAN_ID"].ToString()) + "' AND TRAN_NO=N'" + EscapeSqlText(row["TRAN_NO"].ToString()) + "' AND TRAN_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDate((DateTime)row["TRAN_DATE"]) + " AND PR_KEY_CTU = " + GARRERIAMain.BuildParameterName("PR_KEY_CTU") + " AND PR_KEY_DETAIL = " + GARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND " + GetOrganizationFilter();
				c1=GARRERIAMain.DbMain.GetSqlStringCommand(sysql);
				// The detail table's PR_KEY_CTU holds the ledger PR_KEY, which is why
				// row["PR_KEY"] is bound here.
				GARRERIAMain.DbMain.AddInParameter(c1,"PR_KEY_CTU",DbType.Guid,row["PR_KEY"]);
				GARRERIAMain.DbMain.AddInParameter(c1,"PR_KEY_DETAIL",DbType.Guid,row["PR_KEY_DETAIL"]);
				GARRERIAMain.DbMain.ExecuteNonQuery(c1);
				LoadTransactionList();
			}
			
			
		}


		/// <summary>
		/// Brings a MANUAL register's amounts in row 0 up to date with the sums of its linked debit
		/// lines. It writes only when a value differs, so an unchanged register is not marked
		/// modified.
		/// </summary>
		public void RefreshAmount()
		{
			// AUTO registers are skipped; their amounts are recomputed in UpdateData and
			// RefreshAll.
			if (IsValidRow(0) && GetRegisterMethod()==REGISTER_METHOD_MANUAL)
			{
				DataRow rotb=DataTable.Rows[0];
				string sysql;
				sysql="select SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA "+
					" FROM LEDGER WHERE DEBIT_CREDIT='" +DebitCredit.DEB+"' AND REGISTER_NO=N'"+EscapeSqlText(rotb["REGISTER_NO"].ToString())+"' AND " + GetOrganizationFilter();
				DataTable r1;
				r1=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sysql),"LEDGER");
				if (r1.Rows.Count>0 && r1.Rows[0]["AMOUNT"]!=System.DBNull.Value && r1.Rows[0]["AMOUNT_ORIG"]!=System.DBNull.Value && r1.Rows[0]["AMOUNT_EXTRA"]!=System.DBNull.Value)
				{
					// The casts require the row's amount columns and the SUM results to hold
					// decimals. Any one of the three differing triggers a rewrite of all three.
					if ((decimal)rotb["AMOUNT"]!=(decimal)r1.Rows[0]["AMOUNT"] || (decimal)rotb["AMOUNT_ORIG"]!=(decimal)r1.Rows[0]["AMOUNT_ORIG"] || (decimal)rotb["AMOUNT_EXTRA"]!=(decimal)r1.Rows[0]["AMOUNT_EXTRA"])
					{
						SetValue (rotb,"AMOUNT",r1.Rows[0]["AMOUNT"]);
						SetValue (rotb,"AMOUNT_ORIG",r1.Rows[0]["AMOUNT_ORIG"]);
						SetValue (rotb,"AMOUNT_EXTRA",r1.Rows[0]["AMOUNT_EXTRA"]);
					}
				}
				else if ((decimal)rotb["AMOUNT"]!=0 || (decimal)rotb["AMOUNT_ORIG"]!=0 || (decimal)rotb["AMOUNT_EXTRA"]!=0)
				{
						// Reached when no debit line is linked (SUM returned NULL) while any
						// stored amount is non-zero, so the amounts drop to zero.
						SetValue (rotb,"AMOUNT",0);
						SetValue (rotb,"AMOUNT_ORIG",0);
						SetValue (rotb,"AMOUNT_EXTRA",0);
				}
			}
		}
		/// <summary>
		/// Only delegates to the base EndEdit, which UpdateData calls before validation.
		/// </summary>
		public override void EndEdit()
		{
			base.EndEdit();
		}


	}
}
