/*
 * Presents job transfer configuration data as one flat table in which each row carries both a base
 * configuration record and one employee detail record, and writes edits back to those two records.
 * LoadData fills the shared DataSet from a fixed query plus an optional filter, LoadOtherDm adds
 * lookup tables to that same DataSet, and LoadFields describes the view's columns. UpdateData runs
 * after the user has edited rows. It turns each added, changed or deleted row into edits on a
 * fresh Job_Tran_Config and Job_Tran_Config_Employee_Detail. It saves the config rows first and
 * then the detail rows, commits the transaction and reloads the view.
 */
using System;
using System.Data;
using System.Collections.Generic;

using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Data;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	/// <summary>
	/// Each view row holds two ids. STP_10000_ID identifies the base configuration row and
	/// STP_10023_ID identifies the employee detail row, so several view rows can share one
	/// STP_10000_ID.
	/// </summary>
	public class Job_Tran_Config_View:ObjectBase
	{
		/// <summary>
		/// Replaced by a new instance on every UpdateData call. After a save it still holds the
		/// helper used for that save.
		/// </summary>
		public Job_Tran_Config config;
		/// <summary>
		/// Like config, this is rebuilt on each UpdateData call, and rows are matched against its
		/// DataTable by id.
		/// </summary>
		public Job_Tran_Config_Employee_Detail detail;

		/// <summary>
		/// Always loads the view rows before describing the fields. Lookup tables are not loaded
		/// here.
		/// </summary>
		public Job_Tran_Config_View(GARRERIAMain ftsmain)
			: base(ftsmain, Buss_Const.JOB_TRAN_CONFIG_VIEW)
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// With isempty set to true the view table is not queried, so DataTable keeps whatever the
		/// base class gives it until LoadData or LoadEmptyData runs.
		/// </summary>
		public Job_Tran_Config_View(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain,Buss_Const.JOB_TRAN_CONFIG_VIEW)
		{
			if (!isempty)
            {
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// The extra flag goes only to the base constructor. LoadOtherDm skips every lookup table
		/// when NoDanhmuc is set.
		/// </summary>
		public Job_Tran_Config_View(GARRERIAMain ftsmain,bool isempty,bool nodanhmuc)
			: base(ftsmain, Buss_Const.JOB_TRAN_CONFIG_VIEW, nodanhmuc)
		{
			if (!isempty)
            {
				LoadData();
			}
			LoadFields();
		}

        public override void LoadFields()
        {
			// The list is rebuilt from scratch, so calling this twice does not register columns
			// twice. Entries are added in the order the columns are listed below.
			FieldCollection = new List<FieldInfo>();

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_10023_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_10000_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.DESCRIPTION, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.RECEIVED_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.REJECT_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STATUS, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.APPROVED_STATUS, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.APPROVED_BY, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.APPROVED_DATE, DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.NOTE, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.AREA_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.BRANCH_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.DIVISION_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.SECTION_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.PROVINCE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.TIMEKEEPING_SHIFTS_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.CONTRACTS_TYPE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.TITLES_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LASTDEGREE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LAST_SCHOOL_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LAST_MAJOR_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LAST_DEGREE_SPECIALITY_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LAST_DEGREE_EXPERTISE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LAST_DEGREE_RANK_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.LAST_DEGREE_TYPE_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.NOTE1, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.REJECT_BY, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.DETAIL_STATUS, DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_10005_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_10006_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_20022_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_10002_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.STP_10001_ID, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.FIELD08, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.FIELD01, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Buss_Const.FIELD02, DbType.String, true));
			// ExcludedFieldList is taken from a query constant rather than from a list of column
			// names, and it is stored in that form as it stands.
			ExcludedFieldList = Buss_Const.SQL_JOB_TRAN_CONFIG_VIEW;
		}

		public override void LoadData()
        {
			// The query is built from the base query, then an optional WHERE clause, then a
			// suffix. For example, if Condittion is "A = 1", the command is SQL_10323 + " WHERE A
			// = 1" + SQL_1047. If Condittion is empty, the WHERE part is left out entirely.
			string cm = Buss_Const.SQL_10323;

			if (!base.Condittion.Equals(string.Empty))
			{
				cm = cm + " WHERE " + base.Condittion;
			}
			cm = cm + Buss_Const.SQL_1047;
			DbCommand sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
			// Clearing the table first means the fill starts from an empty table rather than
			// adding to rows that are already loaded. The null check covers the first load, before
			// the table exists.
			if (base.DataTable != null)
			{
				base.DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, TableName);
			// The table is looked up again by name after the fill, so DataTable always points at
			// the table inside DataSet.
			base.DataTable = base.DataSet.Tables[TableName];

		}

		public override void LoadEmptyData()
        {
			// The empty-data query is loaded into the same named table, which gives the view its
			// columns for entering new rows. The lookup tables are then loaded so the new rows
			// have their reference lists.
			string cm = Buss_Const.SQL_LOAD_EMPTY_DATA;
			DbCommand sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
			GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, TableName);
			base.DataTable = base.DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadOtherDm()
		{
			// Each lookup table below is added only when no table with that name is already in the
			// DataSet. DataSet.Tables.Add throws on a duplicate table name, so these checks let
			// this method be called more than once.
			if (!NoDanhmuc)
			{
				//Job_Tran_Group
				if (base.DataSet.Tables.IndexOf(Buss_Const.STP_10121) < 0)
				{
					base.DataSet.Tables.Add(Job_Tran_Group.Load(this.GARRERIAMain));
				}

				//STP_10000
				if (base.DataSet.Tables.IndexOf(Buss_Const.STP_10000) < 0)
				{
					string cd = Buss_Const.SQL_STP_10000_DM;
					// LoadTableByCommand receives the DataSet and the table name, so the table is
					// added through that call, and the returned reference is not used further
					// here.
					DataTable dm_topic = this.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Buss_Const.STP_10000, string.Empty, string.Empty, cd);
				}

				//COM_AREAS
				if (base.DataSet.Tables.IndexOf(Buss_Const.COM_AREAS) < 0)
				{
					// Areas, sections, divisions and branches are loaded the same way. Each is
					// keyed by its id column and described by DESC_V.
					DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Buss_Const.COM_AREAS, "AREA_ID", "DESC_V");
				}

				//HRM_SIGN_TYPE
				if (base.DataSet.Tables.IndexOf(Buss_Const.HRM_SIGN_TYPE) < 0)
				{
					base.DataSet.Tables.Add(Sign_Type.GetDataTable(this.GARRERIAMain));
				}

				//HRM_TIMEKEEPING_SHIFTS_ID
				if (base.DataSet.Tables.IndexOf(Buss_Const.HRM_TIMEKEEPING_SHIFTS_ID) < 0)
				{
					string cd = Buss_Const.SQL_HRM_TIMEKEEPING_SHIFTS_ID;
					DataTable dm_topic = this.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Buss_Const.HRM_TIMEKEEPING_SHIFTS_ID, "SHIFTS_ID", "DESC_V", cd);
				}

				//COM_SECTIONS
				if (base.DataSet.Tables.IndexOf(Buss_Const.COM_SECTIONS) < 0)
				{
					DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Buss_Const.COM_SECTIONS, Buss_Const.SECTION_ID, Buss_Const.DESC_V);
				}

				//COM_DIVISIONS
				if (base.DataSet.Tables.IndexOf(Buss_Const.COM_DIVISIONS) < 0)
				{
					DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Buss_Const.COM_DIVISIONS, Buss_Const.DIVISION_ID, Buss_Const.DESC_V);
				}

				//COM_BRANCHES
				if (base.DataSet.Tables.IndexOf(Buss_Const.COM_BRANCHES) < 0)
				{
					DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Buss_Const.COM_BRANCHES, Buss_Const.BRANCH_ID, Buss_Const.DESC_V);
				}

				//JOB_TRAN_STATUS
				if (base.DataSet.Tables.IndexOf(Buss_Const.JOB_TRAN_STATUS) < 0)
				{
					// The status table is copied before it is added. A DataTable can belong to
					// only one DataSet, and Copy gives an independent table that this DataSet can
					// own.
					base.DataSet.Tables.Add(Job_Tran_Status.LoadStatusManager(this.GARRERIAMain).Copy());
				}

				// HRM_EMPLOYEE_ID
				if (base.DataSet.Tables.IndexOf(Buss_Const.JOB_TRAN_RECEIVERS) < 0)
				{
					base.DataSet.Tables.Add(Job_Tran_Receivers.GetDataTable(this.GARRERIAMain));
				}

				//HRM_EMPLOYEE
				if (base.DataSet.Tables.IndexOf(Buss_Const.HRM_EMPLOYEE) < 0)
				{
					//JobOffer
					string cd = Buss_Const.SQL_HRM_EMP_JOBOFFER_LOAD;
					// The employee list query depends on the customer setting. One customer gets
					// its own query, and every other customer gets the default job offer query.
					if ((AppCustomer)this.GARRERIAMain.Customer == AppCustomer.NORVOVAN)
						cd = Buss_Const.SQL_HRM_EMP_JOBOFFER_FOR_CUSTOMER;

					// This table is filled straight from a command into the shared DataSet under
					// HRM_EMPLOYEE. It does not go through TableManager.
					this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cd), base.DataSet, Buss_Const.HRM_EMPLOYEE);
				}
			
				
			}
		}

		public override void UpdateData(DbTransaction tran)
		{
			try
			{
				// Fresh helpers are built on every save. The Select calls below search their
				// DataTables, so those tables must already contain the rows that this view's ids
				// refer to.
				config = new Job_Tran_Config(GARRERIAMain, false, false);
				detail = new Job_Tran_Config_Employee_Detail(GARRERIAMain, false, false);
				foreach (DataRow r in base.DataTable.Rows)
				{
					// Unchanged and detached rows are skipped. Only added, modified and deleted
					// rows produce edits.
					if (((r.RowState != DataRowState.Added) && (r.RowState != DataRowState.Deleted)) && (r.RowState != DataRowState.Modified))
					{
						continue;
					}
					if (r.RowState == DataRowState.Deleted)
					{
						// Values of a deleted row have to be read through DataRowVersion.Original,
						// because ADO.NET throws when the current values of a deleted row are
						// read. When the detail id is blank, no detail rows are deleted.
						if (((r[Buss_Const.STP_10023_ID, DataRowVersion.Original] != DBNull.Value) && (r[Buss_Const.STP_10023_ID, DataRowVersion.Original] != null)) && !r[Buss_Const.STP_10023_ID, DataRowVersion.Original].ToString().Equals(string.Empty))
						{
							DataRow[] rr_config = detail.DataTable.Select(string.Format(Buss_Const.SQL_ID_EQUALS, r[Buss_Const.STP_10023_ID, DataRowVersion.Original]));
							for (int i1 = 0; i1 < rr_config.Length; i1++)
							{
								rr_config[i1].Delete();
							}
						}
						// DataTable.Select returns only current rows and leaves out rows already
						// marked Deleted. Because the matching detail rows were deleted just
						// above, this count is zero when the view row was the last detail of its
						// config. For example, if config C has details D1 and D2 and both view
						// rows are deleted, the config row survives the first pass and is deleted
						// on the second.
						if (detail.DataTable.Select(string.Format(Buss_Const.SQL_BASE_CONFIG_ID, r[Buss_Const.STP_10000_ID, DataRowVersion.Original])).Length == 0)
						{
							DataRow[] rr_base_config = config.DataTable.Select(string.Format(Buss_Const.SQL_ID_EQUALS, r[Buss_Const.STP_10000_ID, DataRowVersion.Original]));
							for (int i = 0; i < rr_base_config.Length; i++)
							{
								rr_base_config[i].Delete();
							}
						}				
					}
					else if (r.RowState == DataRowState.Modified)
					{
						// An edit is pushed only when the view row has a detail id. If the detail
						// id is blank, neither the detail row nor the config row is touched.
						if (((r[Buss_Const.STP_10023_ID] != DBNull.Value) && (r[Buss_Const.STP_10023_ID] != null)) && !r[Buss_Const.STP_10023_ID].ToString().Equals(string.Empty))
						{
							// Only the first matching detail row is updated. Each column is
							// compared as text and assigned only when it differs, so detail rows
							// whose values already match stay as they are.
							DataRow[] rr_config = detail.DataTable.Select(Buss_Const.CONDITIONS + r[Buss_Const.STP_10023_ID].ToString() + Buss_Const.CONDITIONS_AND);
							if (rr_config.Length > 0)
							{
								if (!(rr_config[0][Buss_Const.STP_10005_ID].ToString().Equals(r[Buss_Const.STP_10005_ID].ToString())))
								{
									rr_config[0][Buss_Const.STP_10005_ID] = r[Buss_Const.STP_10005_ID];
								}
								if (!(rr_config[0][Buss_Const.STP_20022_ID].ToString().Equals(r[Buss_Const.STP_20022_ID].ToString())))
								{
									rr_config[0][Buss_Const.STP_20022_ID] = r[Buss_Const.STP_20022_ID];
								}
								// The view's DETAIL_STATUS column is what feeds the detail row's
								// STATUS. The view's own STATUS column belongs to the config row.
								if (!(rr_config[0][Buss_Const.STATUS].ToString().Equals(r[Buss_Const.DETAIL_STATUS].ToString())))
								{
									rr_config[0][Buss_Const.STATUS] = r[Buss_Const.DETAIL_STATUS];
								}
								if (!(rr_config[0][Buss_Const.STP_10006_ID].ToString().Equals(r[Buss_Const.STP_10006_ID].ToString())))
								{
									rr_config[0][Buss_Const.STP_10006_ID] = r[Buss_Const.STP_10006_ID];
								}
								if (!(rr_config[0][Buss_Const.STP_10002_ID].ToString().Equals(r[Buss_Const.STP_10002_ID].ToString())))
								{
									rr_config[0][Buss_Const.STP_10002_ID] = r[Buss_Const.STP_10002_ID];
								}
								if (!(rr_config[0][Buss_Const.FIELD08].ToString().Equals(r[Buss_Const.FIELD08].ToString())))
								{
									rr_config[0][Buss_Const.FIELD08] = r[Buss_Const.FIELD08];
								}
								if (!(rr_config[0][Buss_Const.STP_10001_ID].ToString().Equals(r[Buss_Const.STP_10001_ID].ToString())))
								{
									rr_config[0][Buss_Const.STP_10001_ID] = r[Buss_Const.STP_10001_ID];
								}
							}
							// The config row is updated from the organisation and education
							// columns only. Other view columns, such as the description or the
							// dates, are not copied on an edit.
							DataRow[] rr_base_config = config.DataTable.Select(Buss_Const.CONDITIONS + r[Buss_Const.STP_10000_ID].ToString() + Buss_Const.CONDITIONS_AND);
							if (rr_base_config.Length > 0)
							{
								if (!rr_base_config[0][Buss_Const.AREA_ID].ToString().Equals(r[Buss_Const.AREA_ID].ToString()))
								{
									rr_base_config[0][Buss_Const.AREA_ID] = r[Buss_Const.AREA_ID];
								}
								if (!rr_base_config[0][Buss_Const.BRANCH_ID].ToString().Equals(r[Buss_Const.BRANCH_ID].ToString()))
								{
									rr_base_config[0][Buss_Const.BRANCH_ID] = r[Buss_Const.BRANCH_ID];
								}
								if (!rr_base_config[0][Buss_Const.DIVISION_ID].ToString().Equals(r[Buss_Const.DIVISION_ID].ToString()))
								{
									rr_base_config[0][Buss_Const.DIVISION_ID] = r[Buss_Const.DIVISION_ID];
								}
								if (!rr_base_config[0][Buss_Const.SECTION_ID].ToString().Equals(r[Buss_Const.SECTION_ID].ToString()))
								{
									rr_base_config[0][Buss_Const.SECTION_ID] = r[Buss_Const.SECTION_ID];
								}
								if (!rr_base_config[0][Buss_Const.PROVINCE_ID].ToString().Equals(r[Buss_Const.PROVINCE_ID].ToString()))
								{
									rr_base_config[0][Buss_Const.PROVINCE_ID] = r[Buss_Const.PROVINCE_ID];
								}
								// Each education column is copied only when both the view table
								// and the config table contain it, so a schema without that column
								// is skipped rather than causing an error.
								if (r.Table.Columns.Contains(Buss_Const.LAST_SCHOOL_ID))
								{
									if (rr_base_config[0].Table.Columns.Contains(Buss_Const.LAST_SCHOOL_ID))
									{
										if (!rr_base_config[0][Buss_Const.LAST_SCHOOL_ID].ToString().Equals(r[Buss_Const.LAST_SCHOOL_ID].ToString()))
										{
											rr_base_config[0][Buss_Const.LAST_SCHOOL_ID] = r[Buss_Const.LAST_SCHOOL_ID];
										}
									}
								}
								if (r.Table.Columns.Contains(Buss_Const.LAST_MAJOR_ID))
								{
									if (rr_base_config[0].Table.Columns.Contains(Buss_Const.LAST_MAJOR_ID))
									{
										if (!rr_base_config[0][Buss_Const.LAST_MAJOR_ID].ToString().Equals(r[Buss_Const.LAST_MAJOR_ID].ToString()))
										{
											rr_base_config[0][Buss_Const.LAST_MAJOR_ID] = r[Buss_Const.LAST_MAJOR_ID];
										}
									}
								}
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_SPECIALITY_ID))
								{
									if (rr_base_config[0].Table.Columns.Contains(Buss_Const.LAST_DEGREE_SPECIALITY_ID))
									{
										if (!rr_base_config[0][Buss_Const.LAST_DEGREE_SPECIALITY_ID].ToString().Equals(r[Buss_Const.LAST_DEGREE_SPECIALITY_ID].ToString()))
										{
											rr_base_config[0][Buss_Const.LAST_DEGREE_SPECIALITY_ID] = r[Buss_Const.LAST_DEGREE_SPECIALITY_ID];
										}
									}
								}
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_EXPERTISE_ID))
								{
									if (rr_base_config[0].Table.Columns.Contains(Buss_Const.LAST_DEGREE_EXPERTISE_ID))
									{
										if (!rr_base_config[0][Buss_Const.LAST_DEGREE_EXPERTISE_ID].ToString().Equals(r[Buss_Const.LAST_DEGREE_EXPERTISE_ID].ToString()))
										{
											rr_base_config[0][Buss_Const.LAST_DEGREE_EXPERTISE_ID] = r[Buss_Const.LAST_DEGREE_EXPERTISE_ID];
										}
									}
								}
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_RANK_ID))
								{
									if (rr_base_config[0].Table.Columns.Contains(Buss_Const.LAST_DEGREE_RANK_ID))
									{
										if (!rr_base_config[0][Buss_Const.LAST_DEGREE_RANK_ID].ToString().Equals(r[Buss_Const.LAST_DEGREE_RANK_ID].ToString()))
										{
											rr_base_config[0][Buss_Const.LAST_DEGREE_RANK_ID] = r[Buss_Const.LAST_DEGREE_RANK_ID];
										}
									}
								}
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_TYPE_ID))
								{
									if (rr_base_config[0].Table.Columns.Contains(Buss_Const.LAST_DEGREE_TYPE_ID))
									{
										if (!rr_base_config[0][Buss_Const.LAST_DEGREE_TYPE_ID].ToString().Equals(r[Buss_Const.LAST_DEGREE_TYPE_ID].ToString()))
										{
											rr_base_config[0][Buss_Const.LAST_DEGREE_TYPE_ID] = r[Buss_Const.LAST_DEGREE_TYPE_ID];
										}
									}
								}
							}
						}
					}
					else if (r.RowState == DataRowState.Added)
					{
						// A config row is created only when none with this STP_10000_ID exists
						// yet. Select also sees rows added earlier in this loop. For example, if
						// two new view rows both carry config id C, the first creates config C and
						// the second only adds its detail row.
						if (config.DataTable.Select(string.Format(Buss_Const.SQL_ID_EQUALS, r[Buss_Const.STP_10000_ID])).Length == 0)
						{
							DataRow r_config = config.AddNew();
							// The config ID is set only when the view supplies a non-blank value.
							// Otherwise the new row keeps whatever value AddNew gave it.
							if ((r[Buss_Const.STP_10000_ID] != DBNull.Value) && (r[Buss_Const.STP_10000_ID] != null) && !r[Buss_Const.STP_10000_ID].ToString().Trim().Equals(string.Empty))
							{
								r_config[Buss_Const.ID] = r[Buss_Const.STP_10000_ID];
							}
							r_config[Buss_Const.DESCRIPTION] = r[Buss_Const.DESCRIPTION];
							r_config[Buss_Const.RECEIVED_DATE] = r[Buss_Const.RECEIVED_DATE];
							// New config rows always start with the CHECK status and the APPROVED
							// approval status, whatever those columns hold in the view row.
							r_config[Buss_Const.STATUS] = Job_Tran_Status.CHECK;
							r_config[Buss_Const.APPROVED_STATUS] = Job_Tran_Status.APPROVED;
							r_config[Buss_Const.APPROVED_BY] = r[Buss_Const.APPROVED_BY];
							// A null or blank approver is stored as an empty string instead of
							// DBNull.
							if ((r_config[Buss_Const.APPROVED_BY] == DBNull.Value) || (r_config[Buss_Const.APPROVED_BY] == null) || r_config[Buss_Const.APPROVED_BY].ToString().Trim().Equals(string.Empty))
							{
								r_config[Buss_Const.APPROVED_BY] = string.Empty;
							}
							r_config[Buss_Const.APPROVED_DATE] = r[Buss_Const.APPROVED_DATE];
							r_config[Buss_Const.NOTE] = r[Buss_Const.NOTE];
							r_config[Buss_Const.AREA_ID] = r[Buss_Const.AREA_ID];
							r_config[Buss_Const.BRANCH_ID] = r[Buss_Const.BRANCH_ID];
							r_config[Buss_Const.DIVISION_ID] = r[Buss_Const.DIVISION_ID];
							r_config[Buss_Const.SECTION_ID] = r[Buss_Const.SECTION_ID];
							r_config[Buss_Const.PROVINCE_ID] = r[Buss_Const.PROVINCE_ID];
							r_config[Buss_Const.TIMEKEEPING_SHIFTS_ID] = r[Buss_Const.TIMEKEEPING_SHIFTS_ID];
							r_config[Buss_Const.CONTRACTS_TYPE_ID] = r[Buss_Const.CONTRACTS_TYPE_ID];
							r_config[Buss_Const.TITLES_ID] = r[Buss_Const.TITLES_ID];
							r_config[Buss_Const.LASTDEGREE_ID] = r[Buss_Const.LASTDEGREE_ID];
							// As with edits, each education column is copied only when both tables
							// have it.
							if (r_config.Table.Columns.Contains(Buss_Const.LAST_SCHOOL_ID))
							{
								if (r.Table.Columns.Contains(Buss_Const.LAST_SCHOOL_ID))
								{
									r_config[Buss_Const.LAST_SCHOOL_ID] = r[Buss_Const.LAST_SCHOOL_ID];
								}
							}
							if (r_config.Table.Columns.Contains(Buss_Const.LAST_MAJOR_ID))
							{
								if (r.Table.Columns.Contains(Buss_Const.LAST_MAJOR_ID))
								{
									r_config[Buss_Const.LAST_MAJOR_ID] = r[Buss_Const.LAST_MAJOR_ID];
								}
							}
							if (r_config.Table.Columns.Contains(Buss_Const.LAST_DEGREE_SPECIALITY_ID))
							{
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_SPECIALITY_ID))
								{
									r_config[Buss_Const.LAST_DEGREE_SPECIALITY_ID] = r[Buss_Const.LAST_DEGREE_SPECIALITY_ID];
								}
							}
							if (r_config.Table.Columns.Contains(Buss_Const.LAST_DEGREE_EXPERTISE_ID))
							{
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_EXPERTISE_ID))
								{
									r_config[Buss_Const.LAST_DEGREE_EXPERTISE_ID] = r[Buss_Const.LAST_DEGREE_EXPERTISE_ID];
								}
							}
							if (r_config.Table.Columns.Contains(Buss_Const.LAST_DEGREE_RANK_ID))
							{
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_RANK_ID))
								{
									r_config[Buss_Const.LAST_DEGREE_RANK_ID] = r[Buss_Const.LAST_DEGREE_RANK_ID];
								}
							}
							if (r_config.Table.Columns.Contains(Buss_Const.LAST_DEGREE_TYPE_ID))
							{
								if (r.Table.Columns.Contains(Buss_Const.LAST_DEGREE_TYPE_ID))
								{
									r_config[Buss_Const.LAST_DEGREE_TYPE_ID] = r[Buss_Const.LAST_DEGREE_TYPE_ID];
								}
							}
						}
						// Every added view row produces exactly one new detail row. Its CONFIG_ID
						// links it to the config row found or created above, and its STATUS comes
						// from DETAIL_STATUS.
						DataRow r_Detail = detail.AddNew();
						r_Detail[Buss_Const.ID] = r[Buss_Const.STP_10023_ID];
						r_Detail[Buss_Const.CONFIG_ID] = r[Buss_Const.STP_10000_ID];
						r_Detail[Buss_Const.STP_20022_ID] = r[Buss_Const.STP_20022_ID];
						r_Detail[Buss_Const.STATUS] = r[Buss_Const.DETAIL_STATUS];
						r_Detail[Buss_Const.STP_10005_ID] = r[Buss_Const.STP_10005_ID];
						r_Detail[Buss_Const.STP_10006_ID] = r[Buss_Const.STP_10006_ID];
						r_Detail[Buss_Const.STP_10002_ID] = r[Buss_Const.STP_10002_ID];
						r_Detail[Buss_Const.FIELD08] = r[Buss_Const.FIELD08];
						r_Detail[Buss_Const.STP_10001_ID] = r[Buss_Const.STP_10001_ID];
					}
				}
				// Config changes are saved before detail changes, and both are saved in the same
				// transaction. The detail rows carry a CONFIG_ID that refers to config rows
				// written in the first call.
				config.UpdateData(tran);
				detail.UpdateData(tran);
				// The commit happens only when a transaction was passed in and it still has a
				// connection. With a null transaction, nothing is committed here.
				if (tran != null && tran.Connection != null)
				{
					tran.Commit();
				}
				// Reloading after the save replaces the view's edited rows with what the query now
				// returns.
				LoadData();
			}
			catch (GARRERIAException ex)
			{
				// On either kind of failure the transaction is rolled back if one was given, the
				// view is reloaded so it no longer shows the unsaved edits, and the exception is
				// thrown again for the caller.
				if (tran != null)
				{
					tran.Rollback();
				}
				LoadData();
				throw ex;
			}
			catch (Exception ex)
			{
				// This catch handles any exception other than GARRERIAException with the same
				// rollback, reload and rethrow steps.
				if (tran != null)
				{
					tran.Rollback();
				}
				LoadData();
				throw ex;
			}
		}


	}
}
