/*
 * Shows and edits the lock dates that the user's organization sets for other organizations. It
 * works on two tables. SYS_LOCK holds one row per destination organization and module, with a
 * TO_DATE. SYS_LOCK_TMP holds one row per organization pair, with one date column per module plus
 * an ALL column. LoadData first calls LoadOtherDm to set ModuleList and DayStartOfFirstYear and to
 * load DM_ORGANIZATION. It then calls CheckData to seed any missing SYS_LOCK rows, then queries
 * SYS_LOCK and pivots it into SYS_LOCK_TMP. UpdateData calls SyncData, which turns each pivot row
 * back into SYS_LOCK rows on a Sys_Lock_2 object and saves them. Edit tracking and change checks
 * all act on SYS_LOCK_TMP.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using GARRERIA.Base.Systems;
using System.Data.Common;
namespace GARRERIA.Base.Business
{
	public class Sys_Lock_2_Tmp: GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Comma-separated module ids taken from the user info in LoadOtherDm; each entry becomes
		/// one date column.
		/// </summary>
		public string ModuleList =string.Empty;

		/// <summary>
		/// Set in LoadOtherDm to one day before the DAY_START_YEAR system variable; it is the
		/// default for every lock date.
		/// </summary>
		public DateTime DayStartOfFirstYear=DateTime.Today;
		/// <summary>
		/// LoadData runs before LoadFields because LoadFields reads ModuleList, and LoadData fills
		/// it through LoadOtherDm.
		/// </summary>
		public Sys_Lock_2_Tmp(GARRERIAMain ftsmain,bool isDetail,bool allowday)
			:base(ftsmain,"SYS_LOCK")
		{
			LoadData();
			LoadFields();
		}

		public Sys_Lock_2_Tmp(GARRERIAMain garreriaMain)
			: base(garreriaMain, "SYS_LOCK")
		{
			LoadData();
			LoadFields();
		}
        #region "Construct"

        /// <summary>
        /// When isempty is true, LoadData is skipped, so LoadFields sees ModuleList as it stands,
        /// which is empty unless it was set elsewhere.
        /// </summary>
        public Sys_Lock_2_Tmp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "SYS_LOCK")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Registers fields only and loads no rows.
        /// </summary>
        public Sys_Lock_2_Tmp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "SYS_LOCK")
        {
            LoadFields();
        }
        #endregion
        #region "Abstract Methods of Object Base"
			
		/// <summary>
		/// Fixed fields come first, then ALL, then one Date field per module; the fourth argument
		/// is true only for PR_KEY.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			#region create field
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_KEY",
									DbType.Guid,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ORGANIZATION_ID",
									DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DES_ORGANIZATION_ID",
									DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DES_ORGANIZATION_NAME",
									DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ALL",
									DbType.Date,false));
			// Splitting "A,,B" yields an empty entry, which is skipped here.
			foreach( string Columnname in ModuleList.Split(','))
			{
				if (Columnname!=string.Empty)
				{
					FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,Columnname,
									DbType.Date,false));
				}
			}	
			#endregion
		}

		/// <summary>
		/// Discards pending edits on the pivot table only.
		/// </summary>
		public override void Restore()
		{
			DataSet.Tables["SYS_LOCK_TMP"].RejectChanges();
		}

		public override void LoadData()
		{
			// CheckData needs ModuleList, DayStartOfFirstYear and DM_ORGANIZATION, so these are
			// loaded first.
			LoadOtherDm();
			CheckData();
			string sqlScript = String.Empty;
			// Because the WHERE clause tests DES_ORG.ACTIVE=1, lock rows whose destination has no
			// active organization row are left out.
			sqlScript = " select SYS_LOCK.*,DES_ORG.ORGANIZATION_NAME as DES_ORGANIZATION_NAME "+
							"  from SYS_LOCK "+ 
							"	left join DM_ORGANIZATION DES_ORG on SYS_LOCK.DES_ORGANIZATION_ID = DES_ORG.ORGANIZATION_ID "+
							"  where SYS_LOCK.ORGANIZATION_ID = @ORGANIZATION_ID and DES_ORG.ACTIVE=1";
			DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlScript);
			GARRERIAMain.DbMain.AddInParameter(myCommand, "@ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
			// On reload, the SYS_LOCK rows are cleared before the refill; the pivot rows are
			// cleared too when that table sits past index 0.
			if (DataTable != null)
			{
				DataTable.Clear();
				if (DataSet.Tables.IndexOf("SYS_LOCK_TMP") > 0)
				{
					DataSet.Tables["SYS_LOCK_TMP"].Clear();
				}
			}
			GARRERIAMain.DbMain.LoadDataSet(myCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];

			// Setting this key throws if the loaded rows repeat an (organization, destination,
			// module) triple.
			DataTable.PrimaryKey = new DataColumn[3]{
									DataTable.Columns["ORGANIZATION_ID"],
									DataTable.Columns["DES_ORGANIZATION_ID"],
									DataTable.Columns["MODULE_ID"]};
			LoadOtherDm();
			#region create SYS_LOCK_TMP
			// The pivot table is built once, so its module columns follow ModuleList as it was on
			// the first load.
			if (DataSet.Tables.IndexOf("SYS_LOCK_TMP") < 0)
			{//tạo table
				DataTable TmpTable=new DataTable("SYS_LOCK_TMP");
				TmpTable.Columns.Add("PR_KEY",Type.GetType("System.Guid"));
				TmpTable.Columns.Add("ORGANIZATION_ID",Type.GetType("System.String"));
				TmpTable.Columns.Add("DES_ORGANIZATION_ID",Type.GetType("System.String"));
				TmpTable.Columns.Add("DES_ORGANIZATION_NAME",Type.GetType("System.String"));
				foreach (string Columnname in ModuleList.Split(','))
				{
					DataColumn dac= new DataColumn(Columnname,Type.GetType("System.DateTime"));
					dac.DefaultValue=DayStartOfFirstYear;
					TmpTable.Columns.Add(dac);
				}
				DataColumn dacAll= new DataColumn("ALL",Type.GetType("System.DateTime"));
				dacAll.DefaultValue=DayStartOfFirstYear;
				TmpTable.Columns.Add(dacAll);
				// With this key there is one pivot row per organization pair, and Rows.Find below
				// can look it up.
				TmpTable.PrimaryKey = new DataColumn[2]{
									TmpTable.Columns["ORGANIZATION_ID"],
									TmpTable.Columns["DES_ORGANIZATION_ID"]};
				DataSet.Tables.Add(TmpTable);
			}
			#endregion
			// Example: rows (A,B,M1,d1) and (A,B,blank,d0) become one pivot row A/B with M1=d1 and
			// ALL=d0; other module columns keep DayStartOfFirstYear. A MODULE_ID that is not blank
			// and has no column is ignored.
			foreach (DataRow dr in DataTable.Rows)
			{
				if (DataSet.Tables["SYS_LOCK_TMP"].Columns.Contains(dr["MODULE_ID"].ToString()))
				{
					DataRow DR_FOUND=DataSet.Tables["SYS_LOCK_TMP"].Rows.Find(new object[2]{dr["ORGANIZATION_ID"],dr["DES_ORGANIZATION_ID"]});
					if (DR_FOUND!=null)
					{
						DR_FOUND[dr["MODULE_ID"].ToString()]=dr["TO_DATE"];
						DR_FOUND.EndEdit();
					}
					else
					{
						// A new row is filled by column type: strings empty, a fresh Guid for
						// PR_KEY, dates set to DayStartOfFirstYear.
						DataRow _dr= DataSet.Tables["SYS_LOCK_TMP"].NewRow();
						foreach (DataColumn DC in DataSet.Tables["SYS_LOCK_TMP"].Columns)
						{
							if (DC.DataType==Type.GetType("System.String"))
							{
								_dr[DC.ColumnName]=string.Empty;
							}
							else if (DC.DataType==Type.GetType("System.Guid"))
							{
								_dr[DC.ColumnName]=Guid.NewGuid();
							}
							else if (DC.DataType==Type.GetType("System.DateTime"))
							{
								_dr[DC.ColumnName]=DayStartOfFirstYear;
							}	
							else
							{
								_dr[DC.ColumnName]=0;
							}	
						}
						_dr["ORGANIZATION_ID"]=dr["ORGANIZATION_ID"];
						_dr[dr["MODULE_ID"].ToString()]=dr["TO_DATE"];
						_dr["DES_ORGANIZATION_ID"]=dr["DES_ORGANIZATION_ID"];
						// The display name comes from the local DM_ORGANIZATION table.
						_dr["DES_ORGANIZATION_NAME"]= GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_ORGANIZATION"],
																			"DM_ORGANIZATION",
																			dr["DES_ORGANIZATION_ID"].ToString());
						DataSet.Tables["SYS_LOCK_TMP"].Rows.Add(_dr);
					}
				}
				// A blank MODULE_ID marks the lock for all modules, stored in the ALL column.
				if (dr["MODULE_ID"].ToString().Trim()==string.Empty)
				{
					DataRow DR_FOUND=DataSet.Tables["SYS_LOCK_TMP"].Rows.Find(new object[2]{dr["ORGANIZATION_ID"],dr["DES_ORGANIZATION_ID"]});
					if (DR_FOUND!=null)
					{
						DR_FOUND["ALL"]=dr["TO_DATE"];
						DR_FOUND.EndEdit();
					}
					else
					{
						DataRow _dr= DataSet.Tables["SYS_LOCK_TMP"].NewRow();
						foreach (DataColumn DC in DataSet.Tables["SYS_LOCK_TMP"].Columns)
						{
							if (DC.DataType==Type.GetType("System.String"))
							{
								_dr[DC.ColumnName]=string.Empty;
							}
							else if (DC.DataType==Type.GetType("System.Guid"))
							{
								_dr[DC.ColumnName]=Guid.NewGuid();
							}
							else if (DC.DataType==Type.GetType("System.DateTime"))
							{
								_dr[DC.ColumnName]=DayStartOfFirstYear;
							}	
							else
							{
								_dr[DC.ColumnName]=0;
							}	
						}
						_dr["ORGANIZATION_ID"]=dr["ORGANIZATION_ID"];
						_dr["ALL"]=dr["TO_DATE"];
						_dr["DES_ORGANIZATION_ID"]=dr["DES_ORGANIZATION_ID"];

						_dr["DES_ORGANIZATION_NAME"]= GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_ORGANIZATION"],
																						"DM_ORGANIZATION",
																						dr["DES_ORGANIZATION_ID"].ToString());
						DataSet.Tables["SYS_LOCK_TMP"].Rows.Add(_dr);
					}
				}
			}
			// Marks the freshly built rows Unchanged so that HasChanged reports only user edits.
			AcceptChanges();
		}

		public override void UpdateData()
		{
			// Changes are accepted only after SyncData saves; a failure is rethrown and leaves the
			// edits pending.
			try
			{
				SyncData();
				AcceptChanges();
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Commits in-progress edits only on rows that IsValidRow approves.
		/// </summary>
		public override void EndEdit()
		{
			foreach (DataRow dr in DataSet.Tables["SYS_LOCK_TMP"].Rows)
			{
				if (IsValidRow(dr))
					dr.EndEdit();
			}
		}

		/// <summary>
		/// Rejecting an Added row removes it and would break the foreach enumerator. So the method
		/// stops and calls itself to rescan, with one call per removed row.
		/// </summary>
		public override void RemoveEmptyRows()
		{
			foreach (DataRow dr in DataSet.Tables["SYS_LOCK_TMP"].Rows)
			{
				if (dr.RowState == DataRowState.Added && dr["DES_ORGANIZATION_ID"].ToString() == string.Empty)
				{
					dr.RejectChanges();
					RemoveEmptyRows();
					break;
				}
			}
		}

		public override bool HasChanged()
		{
			// GetChanges returns null when no row is added, modified or deleted.
			return DataSet.Tables["SYS_LOCK_TMP"].GetChanges() !=null;
		}

		public override void AcceptChanges()
		{
			// The base tables are accepted first, then the pivot table.
			base.AcceptChanges();
			DataSet.Tables["SYS_LOCK_TMP"].AcceptChanges();
		}

		public override void SetRole()
		{
			GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.SYS_LOCK;
		}

		public override void LoadOtherDm()
		{
			ModuleList=GARRERIAMain.UserInfo.ModuleList;
			// The cast assumes the system variable holds a DateTime.
			DayStartOfFirstYear=((DateTime)GARRERIAMain.SystemVars.GetSystemVar("DAY_START_YEAR")).AddDays(-1);
			// DM_ORGANIZATION is loaded only once; RefreshDm reloads it unconditionally.
			if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "*",
					"ORGANIZATION_ID  <>'' AND ACTIVE=1");
		}

		public override void RefreshDm()
		{
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "*", 
				"ORGANIZATION_ID<>'' AND ACTIVE=1");
		}
		#endregion
		
		/// <summary>
		/// For each non-deleted pivot row, finds the matching SYS_LOCK row per module in a fresh
		/// Sys_Lock_2 and writes the edited date. A missing row is added with DayStartOfFirstYear
		/// rather than the pivot value. The blank-module row receives ALL the same way.
		/// </summary>
		private void SyncData()
		{
			try
			{
				Sys_Lock_2 objSys_Lock = new Sys_Lock_2(this.GARRERIAMain);
				string[] ModuleListArray=ModuleList.Split(',');
				foreach (DataRow dr in DataSet.Tables["SYS_LOCK_TMP"].Rows)
				{
					if (dr.RowState!=DataRowState.Deleted)
					{
						foreach (string Columnname in ModuleListArray)
						{
							if (Columnname!=string.Empty)
							{
								DataRow _dr = objSys_Lock.DataTable.Rows.Find(
									new object[]{dr["ORGANIZATION_ID"].ToString(),
													dr["DES_ORGANIZATION_ID"],
													Columnname});
				
								if(_dr==null)
								{	

									DataRow dr1 = objSys_Lock.DataTable.NewRow();
									dr1["PR_KEY"] = Guid.NewGuid();
									dr1["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"].ToString();
									dr1["DES_ORGANIZATION_ID"] = dr["DES_ORGANIZATION_ID"];
									dr1["MODULE_ID"] = Columnname.Trim();
									dr1["TO_DATE"] = DayStartOfFirstYear;
									dr1.EndEdit();
									objSys_Lock.DataTable.Rows.Add(dr1);
								}
								else
								{
									// The date is written only when it differs, so unchanged rows
									// are not marked modified.
									if ((DateTime)_dr["TO_DATE"]!=(DateTime)dr[Columnname])
									{
										_dr["TO_DATE"]=dr[Columnname];
										_dr.EndEdit();
									}
								}
							}
						}
						DataRow _dr_Other = objSys_Lock.DataTable.Rows.Find(
							new object[]{ dr["ORGANIZATION_ID"].ToString(),
											dr["DES_ORGANIZATION_ID"],string.Empty});
				
						if(_dr_Other==null)
						{
							DataRow dr1 = objSys_Lock.DataTable.NewRow();
							dr1["PR_KEY"] = Guid.NewGuid();
							dr1["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"].ToString();
							dr1["DES_ORGANIZATION_ID"] = dr["DES_ORGANIZATION_ID"];
							dr1["MODULE_ID"] = string.Empty;
							dr1["TO_DATE"] = DayStartOfFirstYear;
							dr1.EndEdit();
							objSys_Lock.DataTable.Rows.Add(dr1);
						}
						else
						{
							if ((DateTime)_dr_Other["TO_DATE"]!=(DateTime)dr["ALL"])
							{
								_dr_Other["TO_DATE"]=dr["ALL"];
								_dr_Other.EndEdit();
							}
						}
					}
				}
				// All rows are saved in one UpdateData call.
				objSys_Lock.UpdateData();
			}
			catch (Exception ex)
			{
				// The error is reported to the exception manager and then rethrown to the caller.
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				throw;
			}
		}

		/// <summary>
		/// For each organization id returned by GetChildOrganization other than the user's own,
		/// adds any missing SYS_LOCK rows: one per module and one with a blank module. Each is
		/// dated DayStartOfFirstYear. This way the pivot shows every such organization.
		/// </summary>
		private void CheckData()
		{
			try
			{
				Sys_Lock_2 objSys_Lock = new Sys_Lock_2(this.GARRERIAMain);
				string[] ModuleListArray=ModuleList.Split(',');

				foreach (string NodeId in Dm_Organization.GetChildOrganization(DataSet.Tables["DM_ORGANIZATION"],GARRERIAMain.UserInfo.OrganizationID).Split(','))
				{
					// Empty ids from the split and the user's own organization are skipped.
					if (NodeId!=string.Empty && NodeId!=GARRERIAMain.UserInfo.OrganizationID)
					{
						foreach (string str in ModuleListArray)
						{
							if (str.Trim()!=string.Empty)
							{
								// Rows.Find needs a primary key on Sys_Lock_2's table; the lookup
								// passes (organization, destination, module).
								DataRow _dr = objSys_Lock.DataTable.Rows.Find(new object[]{
								GARRERIAMain.UserInfo.OrganizationID,
								NodeId,
								str.Trim()});
                        
								if(_dr==null)
								{

									DataRow dr = objSys_Lock.DataTable.NewRow();
									dr["PR_KEY"] = Guid.NewGuid();
									dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
									dr["DES_ORGANIZATION_ID"] = NodeId;
									dr["MODULE_ID"] = str.Trim();
									dr["TO_DATE"] = DayStartOfFirstYear;
									dr.EndEdit();
									objSys_Lock.DataTable.Rows.Add(dr);
								}
							}

						}
						DataRow _dr_Other = objSys_Lock.DataTable.Rows.Find(new object[]{
								GARRERIAMain.UserInfo.OrganizationID,
								NodeId,
								string.Empty});
                        
						if(_dr_Other==null)
						{
							System.Data.DataRow dr = objSys_Lock.DataTable.NewRow();
							dr["PR_KEY"] = Guid.NewGuid();
							dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
							dr["DES_ORGANIZATION_ID"] = NodeId;
							dr["MODULE_ID"] = string.Empty;
							dr["TO_DATE"] = DayStartOfFirstYear;
							dr.EndEdit();
							objSys_Lock.DataTable.Rows.Add(dr);
						}
					}
				}
				objSys_Lock.UpdateData();    
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				throw;
			}
		}

		/// <summary>
		/// Lay to chuc cha
		/// </summary>
		private string GetParentOrganization(string node_children)
		{
			// Scans DM_ORGANIZATION linearly, returns the parent of the first match, and returns
			// an empty string when there is none.
			foreach (DataRow dr in DataSet.Tables["DM_ORGANIZATION"].Rows)
			{
				if (dr["ORGANIZATION_ID"].ToString()==node_children)
				{
					return dr["PARENT_ORGANIZATION_ID"].ToString();
				}
			
			}
			return string.Empty;
		}
	}
}
