/*
 * Manages an in-memory table of rows loaded from and written back to the database, with a
 * composite primary key on the GetValue.Text(0) and GetValue.Text(48) columns. The constructors
 * choose whether rows are loaded, LoadFields declares the column list, and the Load methods fill
 * DataTable inside the shared DataSet. LoadOtherDm and Load_Asset_Org_Last pull lookup tables into
 * that same DataSet, and Set_Asset_Org_Last and Change_row_org copy values from those tables into
 * a row. AddNew fills new rows from the public Manager_No, Declaration_No and Handover_Date fields
 * and from a counter set by LoadData. CheckBusinessRules checks required columns, and DeleteInData
 * deletes by a GetValue.Text(31) value in the database and then drops the matching rows in memory.
 */
using System;
using System.Data;
using System.Data.Common;
using WorkingMode = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
	/// <summary>
	/// Summary description for Hr_Assets_Transfer_V3. 
	/// </summary>
	public partial class Hr_Assets_Transfer_V3 : ObjectBase
	{
        #region Table Fields
		public String Manager_No = String.Empty;
		public String Declaration_No = String.Empty;
		/// <summary>
		/// Private baseline for AddNew, which copies Handover_Date into a new row only when
		/// Handover_Date is later than this value.
		/// </summary>
		private DateTime declaration_Date = new DateTime(1753,01,01);
        public DateTime Handover_Date = new DateTime(1753,01,01);
        /// <summary>
        /// Counter for the GetValue.Text(33) Int32 column. LoadData sets it to the loaded row
        /// count, and AddNew adds 1000 to it for each new row.
        /// </summary>
        private int mMotion;
		#endregion

        #region Constructor & Destructors
        /// <summary>
        /// Loads rows before building the field list, so mMotion starts from the real row count.
        /// </summary>
        public Hr_Assets_Transfer_V3(GARRERIAMain ftsmain) : base(ftsmain, GetValue.Text(28))
		{   
			LoadData();		//Load data of table.
			LoadFields();   //update for datatable when it has changed
		}

		/// <summary>
		/// With isEmpty true the table is not queried, mMotion stays 0, and only the field list is
		/// built.
		/// </summary>
		public Hr_Assets_Transfer_V3(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, GetValue.Text(28))
		{
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet and table supplied by the caller instead of querying, and resets the
		/// default-filter fields so AddNew applies none of them until the caller sets them.
		/// </summary>
		public Hr_Assets_Transfer_V3(GARRERIAMain ftsmain, DataSet ds, string  tablename) : base(ftsmain, ds, tablename) 
		{   
			Manager_No = String.Empty; ;
			Declaration_No = String.Empty; ;
			declaration_Date = new DateTime(1753,01,01);
            Handover_Date = new DateTime(1753,01,01);
			LoadFields();	//update for datatable when it has changed
		}
		#endregion

        #region IObjectFunction Members        
		/// <summary>
		/// Define all FieldValue in Table.
		/// </summary>
		public override void LoadFields()
		{
			// Rebuilds the list from scratch on each call, so calling it again replaces the
			// entries instead of adding duplicates. The GetValue.Text(33) entry is the only Int32
			// column, which AddNew fills from mMotion.
			FieldCollection =  new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(29), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(0), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(1), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(32), DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(2), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(3), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(4), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(5), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(6), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(7), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(48), DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(8), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(31), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(9), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(10), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(11), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(12), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(13), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(14), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(15), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(16), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(17), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(18), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(19), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(20), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(21), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(22), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(23), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(24), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(25), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(45), DbType.AnsiString, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(26), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(27), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(33), DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(34), DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GetValue.Text(36), DbType.String, false));
			// Columns named here are kept out of the base class's field handling.
			ExcludedFieldList = GetValue.Text(86);
		}

		/// <summary>
		/// Load data for table.
		/// </summary>
		public override void LoadData()
		{
			string cmdText = String.Empty;
			DbCommand cmd = null;
			// A non-empty Condittion is embedded in query template GetValue.Text(87), after the
			// GetValue.Text(48) and GetValue.Text(31) names inside it are replaced. Without a
			// condition, the unfiltered template GetValue.Text(91) is used.
			if(Condittion.Length > 0)
			{
                cmdText = GetValue.Text(87);
                cmdText = GetValue.Formatting(cmdText, GetValue.Text(88), Condittion.Replace(GetValue.Text(48), GetValue.Text(89)).Replace(GetValue.Text(31), GetValue.Text(90)), GetValue.Text(117));
			}
			else
			{
                cmdText = GetValue.Text(91);
                cmdText = GetValue.Formatting(cmdText, GetValue.Text(92));
			}
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
			if(DataTable != null)
				DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// Setting the key after the fill means duplicate (Text(0), Text(48)) pairs in the
			// result make DataTable throw here. The key is what lets Rows.Find and merges match
			// rows.
			DataSet.Tables[TableName].PrimaryKey = new DataColumn[] {DataSet.Tables[TableName].Columns[GetValue.Text(0)], DataSet.Tables[TableName].Columns[GetValue.Text(48)]};
            // Only this load method resets the counter. LoadEmptyData and LoadDataByID leave
            // mMotion at its earlier value.
            mMotion = DataTable.Rows.Count;
		}
		
		/// <summary>
		/// Load data with NoneRow.
		/// </summary>
		public override void LoadEmptyData()
		{
            // Fills the table from GetValue.Text(93) and applies the same composite key, so AddNew
            // and lookups behave as they do after a normal load.
            string cmdText = GetValue.Text(93);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
			if(DataTable != null)
				DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			DataSet.Tables[TableName].PrimaryKey = new DataColumn[] {DataSet.Tables[TableName].Columns[GetValue.Text(0)], DataSet.Tables[TableName].Columns[GetValue.Text(48)]};
			LoadOtherDm();
		}
		
		/// <summary>
		/// Load data by ID.
		/// </summary>
		/// <param name="idvalue">ID's value</param>
		public override void LoadDataByID(Object idvalue)
		{
            // The id is bound as a parameter on IdField, not spliced into the SQL text. Lookup
            // tables follow through LoadOtherDm.
            string cmdText = GetValue.Formatting(GetValue.Text(94), IdField, GetValue.Text(95), GARRERIAMain.BuildParameterName(IdField));
			if(DataTable != null)
				DataTable.Clear();
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
			GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
			if(DataTable != null)
				DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			DataSet.Tables[TableName].PrimaryKey = new DataColumn[] {DataSet.Tables[TableName].Columns[GetValue.Text(0)], DataSet.Tables[TableName].Columns[GetValue.Text(48)]};
			LoadOtherDm();
		}
		
		/// <summary>
		/// Load data for others relate table.
		/// </summary>
		public override void LoadOtherDm()
		{
			// When NoDanhmuc is set, no lookup tables are loaded, and Change_row_org then finds no
			// GetValue.Text(99) table and does nothing.
			if(!NoDanhmuc)
			{
				// Each lookup table is loaded only if the DataSet lacks it, so repeated calls do
				// not query again. RefreshDm forces a reload.
				if(DataSet.Tables.IndexOf(GetValue.Text(96))<0)
				{
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GetValue.Text(96), GetValue.Text(97), GetValue.Text(98));
                }
				if(DataSet.Tables.IndexOf(GetValue.Text(99))<0)
				{
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GetValue.Text(99), GetValue.Text(97), GetValue.Text(100));
                }
				if(DataSet.Tables.IndexOf(GetValue.Text(101))<0)
				{
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GetValue.Text(101), GetValue.Text(97), GetValue.Text(98));
                }
            }
		}

		/// <summary>
		///Update danhmuc when has some changed
		/// </summary>
		public override void RefreshDm()
		{
            // Reloads unconditionally, unlike LoadOtherDm, and covers only the GetValue.Text(96)
            // and GetValue.Text(99) tables.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GetValue.Text(96), GetValue.Text(97), GetValue.Text(98));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GetValue.Text(99), GetValue.Text(97), GetValue.Text(98));
        }
		
		public void Load_Asset_Org_Last()
		{
            // Must run before Set_Asset_Org_Last, which indexes this table directly. The table is
            // keyed on GetValue.Text(0) alone so Rows.Find can take a single value.
            if (DataSet.Tables.IndexOf(GetValue.Text(103))<0)
			{
                string cmdtext = GetValue.Text(104);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdtext);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, GetValue.Text(103));
                DataSet.Tables[GetValue.Text(103)].PrimaryKey = new DataColumn[] { DataSet.Tables[GetValue.Text(103)].Columns[GetValue.Text(0)] };
            }
        }

		public void Set_Asset_Org_Last(DataRow row)
		{
			DataRow dr = null;
            // Looks up the row's GetValue.Text(0) value in the table loaded by
            // Load_Asset_Org_Last. When no match is found, the row is left unchanged.
            dr = DataSet.Tables[GetValue.Text(103)].Rows.Find(row[GetValue.Text(0)]);
			if(dr != null)
			{
                // Copies five columns pairwise from the lookup row, for example Text(10) into
                // Text(15) and Text(12) into Text(17).
                row[GetValue.Text(15)] = dr[GetValue.Text(10)];
                row[GetValue.Text(17)] = dr[GetValue.Text(12)];
                row[GetValue.Text(19)] = dr[GetValue.Text(14)];
                row[GetValue.Text(16)] = dr[GetValue.Text(11)];
                row[GetValue.Text(18)] = dr[GetValue.Text(13)];
                row.EndEdit();
            }
        }
		
		/// <summary>
		/// Intentionally empty: no role-based restrictions are applied here.
		/// </summary>
		public override void SetRole(){}
		#endregion

        #region IInDataAction Members
        public override DataRow AddNew()
		{
			DataRow newrow = base.AddNew();
			// Empty defaults are skipped, so the base class's column defaults stay in place.
			if(Manager_No != String.Empty)
                newrow[GetValue.Text(45)] = Manager_No;
            if (Declaration_No != String.Empty)
                newrow[GetValue.Text(31)] = Declaration_No;
			// With the baseline at 1753-01-01, the handover column is set only once Handover_Date
			// is given a later date.
			if(Handover_Date.CompareTo(declaration_Date)>0)
                newrow[GetValue.Text(48)] = Handover_Date;
            // Example: after loading 3 rows, mMotion is 3, so the first AddNew writes 1003 and the
            // second writes 2003.
            mMotion += 1000;
            newrow[GetValue.Text(33)] = mMotion;
            newrow.EndEdit();
			return newrow;
		}

		public override void CheckBusinessRules()
		{
            base.CheckBusinessRules();
			// One-based position in Rows, passed to the exception so the message can point to the
			// failing row.
			int i = 1;
            foreach(DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if(GetValue.CompareText(row[GetValue.Text(0)].ToString().Trim(), string.Empty))
                        throw new GARRERIAException(null, GetValue.Text(105), TableName, GetValue.Text(0), i);
                    if(GetValue.CompareText(row[GetValue.Text(32)].ToString().Trim(), string.Empty))
                        throw new GARRERIAException(null, GetValue.Text(106), TableName, GetValue.Text(35), i);
                    if(GetValue.CompareText(row[GetValue.Text(31)].ToString().Trim(), string.Empty))
                        throw new GARRERIAException(null, GetValue.Text(107), TableName, GetValue.Text(31), i);
                    if(GetValue.CompareText(row[GetValue.Text(48)].ToString().Trim(), string.Empty))
                        throw new GARRERIAException(null, GetValue.Text(108), TableName, GetValue.Text(48), i);
                }
				// Incremented for deleted rows as well, so the reported number is the row's
				// position in Rows. Example: if row 2 is deleted and row 3 has an empty key, 3 is
				// reported.
				i += 1;
            }
        }

		public override void UpdateData()
		{
			base.UpdateData();
		}

		public override void DeleteInData(object id)
		{
			DbTransaction tran = null;
			try
			{
				// System variable GetValue.Text(109) decides whether the caller needs delete
				// rights or update and edit rights. CheckSecurity is expected to throw when the
				// right is missing.
				if(GetValue.ToBool(GARRERIAMain.SystemVars.GetSystemVar(GetValue.Text(109))))
				{
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.DeleteAction, "");
                }
                else
				{
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
                }
                if (GARRERIAMain.IsMultiSite)
				{
					// Discards pending log rows, so only entries made from here on are written
					// with the delete.
					this.mDataLog.RejectChanges();
				}
                // Deletes by the GetValue.Text(31) column, with id bound as an AnsiString
                // parameter.
                string cmdText = GetValue.Formatting(GetValue.Text(110), TableNameOrig, GetValue.Text(111), GARRERIAMain.BuildParameterName(GetValue.Text(31)));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.AddInParameter(cmd, GetValue.Text(31), DbType.AnsiString, id);
				if(IsDataLog)
				{
					if(GARRERIAMain.IsMultiSite)
					{
						// In multi-site logging mode, the delete and the log-table update share
						// one transaction, so both commit together.
						using(DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
						{
							if(GARRERIAMain.DbMain.WorkingMode == WorkingMode.Online)
							{
								conn.Open();

                                // System variable GetValue.Text(112) switches the local
                                // transaction to ReadUncommitted isolation.
                                if (GetValue.ToBool(GARRERIAMain.SystemVars.GetSystemVar(GetValue.Text(112))))
                                {
                                    tran = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                                }
                                else
								{
									tran = conn.BeginTransaction();
								}
							}
							else
							{
								// When not online, the transaction is started through DbMain and
								// tran stays null, so the commands below run in DbMain's own
								// transaction.
								GARRERIAMain.DbMain.BeginTransactionOnline();
							}
							int result = 0;
							result = GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
							// Saves mDataLog's pending changes to table GetValue.Text(113), with
							// GetValue.Text(29) as its key, through generated insert, update and
							// delete commands.
							result = GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand(GetValue.Text(113), mDataLog, GetValue.Text(29)), GARRERIAMain.DbMain.CreateUpdateCommand(GetValue.Text(113), mDataLog, GetValue.Text(29), GetValue.Text(29)), GARRERIAMain.DbMain.CreateDeleteCommand(GetValue.Text(113), mDataLog, GetValue.Text(29)), tran);
							if(GARRERIAMain.DbMain.WorkingMode == WorkingMode.Online)
							{
								tran.Commit();
							}
							else
							{
								GARRERIAMain.DbMain.CommitTransactionOnline();
							}
							// Marks the log rows as saved so a later save does not write them
							// again.
							mDataLog.AcceptChanges();
						}
					}
					else
					{
						int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
					}
				}
				else
				{
					int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
				}
				// Mirrors the database delete in memory, marking every live row whose
				// GetValue.Text(31) value matches id as deleted.
				foreach(DataRow row in DataSet.Tables[TableName].Rows)
				{
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (GetValue.CompareText(row[GetValue.Text(31)].ToString().Trim(), id.ToString()))
                        {
                            row.Delete();
                        }
                    }
                }
				// Accepting the changes drops the deleted rows, so a later UpdateData does not
				// issue the delete again.
				this.AcceptChanges();
			}
			catch(Exception exc)
			{
				try
				{
					// A failed rollback is swallowed so that the original exception is the one
					// handled and rethrown.
					tran.Rollback();
				}
				catch(Exception)
				{ 
				}
				GARRERIAMain.ExceptionManager.HandlingDbException(exc, DataTable, TableNameOrig, IdField);
				// Rethrows with the original stack trace after the exception manager has processed
				// it.
				throw;
			}	
		}

        /// <summary>
        /// Finds the first row in lookup table GetValue.Text(99) whose GetValue.Text(30) value
        /// equals org_2, an exact case-sensitive match. It writes that row's GetValue.Text(116)
        /// value into the column of row named by col, after Text(114) in col is replaced by
        /// Text(115). An empty col, a missing table or no match leaves row unchanged.
        /// </summary>
        public void Change_row_org(DataRow row, string org_2, string col)
        {
            try
            {
                if (DataSet.Tables.IndexOf(GetValue.Text(99)) >= 0)
                {
                    if (col.Length > 0)
                    {
                        foreach (DataRow dr in DataSet.Tables[GetValue.Text(99)].Rows)
                        {
                            if (dr[GetValue.Text(30)].ToString() == org_2)
                            {
                                row[col.Replace(GetValue.Text(114),GetValue.Text(115))] = dr[GetValue.Text(116)];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the exception manager and not rethrown, so the caller is
                // not told whether the copy happened.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		#endregion
	}
}
