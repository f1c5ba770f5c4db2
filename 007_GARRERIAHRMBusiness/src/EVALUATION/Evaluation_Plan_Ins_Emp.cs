/*
 * Binds a data object to a table of employees assigned to an evaluation plan instance: it declares
 * the table's fields, loads rows from the server, attaches lookup tables and normalizes staff ids
 * before the base rule checks run. The constructor registers the field list right away.
 * LoadEmptyData or LoadData then fills this.DataTable from this.DataSet, and only LoadEmptyData
 * also pulls the lookups through LoadOtherDm. Fr_Key_Ref and TableName_Tmp must be set before
 * LoadData, since they decide how its query is filtered.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;


namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Evaluation_Plan_Ins_Emp : ObjectBase
	{
        /// <summary>
        /// Fr_Key_Ref selects the plan filter in LoadData, where empty means the active periodic
        /// report. TableName_Tmp names a table of org chart ids to restrict by.
        /// </summary>
        public string Fr_Key_Ref = string.Empty, Job_Tran_Id = string.Empty, TableName_Tmp = string.Empty;

        /// <summary>
        /// NoDanhmuc is passed to the base and later checked by LoadOtherDm to decide whether
        /// lookups are loaded.
        /// </summary>
        public	Evaluation_Plan_Ins_Emp(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, TABLE_NAME, NoDanhmuc)
		{
			LoadFields();
        }

		public override void LoadFields()
		{
			// The list is replaced, not appended to, so calling LoadFields again yields exactly
			// these 17 fields in this order.
			FieldCollection = new List<FieldInfo>();
			// Every field gets the same hidden flag, which is true only when HIDDENCOLUMN equals
			// 1.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PKDM_Evaluation_Plan_Ins_Emp_Id, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PKDM_Staff_Id, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Staff_Name, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PKDM_Department_Id, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PKDM_Evaluation_Plan_Ins_Id, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_Org_Chart_Name, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Type_Employee_Id, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Type_Employee_Name, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Workforce_Id, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Workforce_Name, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Emp_Cat_ID, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Emp_Cat_Name, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Position_Id, DbType.Guid, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PK_DM_Position_Name, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, STATUS, DbType.String, HIDDENCOLUMN == 1 ? true: false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, REMARK, DbType.String, HIDDENCOLUMN == 1 ? true : false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FK_EVAL_SELF_ASSESSMENT_ID, DbType.Guid, HIDDENCOLUMN == 1 ? true : false));

            // A comma-separated string of field names kept on the base. The self-assessment key
            // and both employee-type fields are among them.
            ExcludedFieldList = "FK_EVAL_SELF_ASSESSMENT_ID, FKDM_Evaluation_Plan_Ins_Id, PK_DM_Type_Employee_Id, PK_DM_Type_Employee_Name";
        }

        public override void LoadOtherDm()
		{
			// When NoDanhmuc is true, no lookup table is loaded at all.
			if (!NoDanhmuc)
			{
				// Each lookup is loaded only if the DataSet has no table of that name yet, so
				// repeated calls neither reload it nor try to add a second table with the same
				// name, which DataSet.Tables would reject.
				if (this.DataSet.Tables.IndexOf(VIEW_ORG_CHART_NAME) < 0)
				{
					string Query = @" SELECT DISTINCT *
							FROM V_Org_Chart_Name
							ORDER BY FK_Lst_Org_Chart_Id";
					GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Query), this.DataSet, VIEW_ORG_CHART_NAME);
				}
				if (this.DataSet.Tables.IndexOf(Dm_Type_Employee.TABLE_NAME) < 0)
				{
					// The employee-type table is built in memory from constants, not queried.
					this.DataSet.Tables.Add(Dm_Type_Employee.GetDm_Type_Employee(GARRERIAMain));
				}
			}
		}

        public override void LoadEmptyData()
        {
            // Uses the same server-datetime select as LoadData, but LoadData adds WHERE clauses
            // while this path adds none.
            string SQLStatement = SQL_SelectDateTime.GetSqlStatement_SelectServerDateTimeWithAlias(Constants.SERVER_DATETIME,
				    this.TableName, NONE_FILTER_COMMAND);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQLStatement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable must point at the filled table because CheckBusinessRules iterates over
            // it.
            this.DataTable = this.DataSet.Tables[this.TableName];
			LoadOtherDm();
        }

        public override void LoadData()
        {
			string SQLStatement = SQL_SelectDateTime.GetSqlStatement_SelectServerDateTimeWithAlias(Constants.SERVER_DATETIME,
				this.TableName, NONE_FILTER_COMMAND);

			// With no plan key, rows are limited to the periodic report whose Status is '1' and
			// isDeleted is 0. The subquery must return at most one row for the equality to succeed
			// on the server.
			if (string.IsNullOrEmpty(Fr_Key_Ref))
            {
				SQLStatement = SQLStatement.AddWhereClause("Periodic_Report_ID = (SELECT Periodic_Report_ID FROM Evaluation_Periodic_Report WHERE Status = '1' AND isDeleted = 0)");
            }
            else
            {
                if (!string.IsNullOrEmpty(Fr_Key_Ref))
                {
                    // Every "##" in the key becomes a single quote before the key is used as the
                    // DM_Evaluation_Plan_Id value.
                    SQLStatement = SQLStatement.AddWhereClause("DM_Evaluation_Plan_Id", "=", Fr_Key_Ref.Replace("##", "'"), true);
                }

                if (!string.IsNullOrEmpty(TableName_Tmp))
                {
                    // Restricts rows to the org chart ids listed in the table named by
                    // TableName_Tmp. This filter applies only when a plan key is also given.
                    SQLStatement = SQLStatement.AddWhereClause($"{Constants.VIEW_ORG_CHART_NAME}.Lst_Org_Chart_Id IN (SELECT Lst_Org_Chart_Id FROM {TableName_Tmp})");
                }
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQLStatement);
			GARRERIAMain.DbMain.AddInParameter(cmd, PKDM_Evaluation_Plan_Ins_Id, DbType.String, TableName_Tmp);
			GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			// Unlike LoadEmptyData, this path loads no lookup tables.
			this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void CheckBusinessRules()
		{
			foreach (DataRow dr in DataTable.Rows)
			{
				// Deleted rows are skipped because reading their current values throws.
				if (dr.RowState != DataRowState.Deleted)
				{
					try
					{
						// The staff name column is expected to carry a Guid string. For example,
						// "3f2504e0-4f89-11d3-9a0c-0305e82c3301" is copied into the staff id as
						// that Guid, while text such as "abc" fails to parse.
						dr[PKDM_Staff_Id] = Guid.Parse(dr[PK_DM_Staff_Name].ToString());
					}
					catch
					{
						// Any parse failure, including a DBNull cell whose ToString is empty, sets
						// the staff id to Guid.Empty instead of stopping the loop.
						dr[PKDM_Staff_Id] = Guid.Empty;
					}
				}
			}

			// The base checks run only after every non-deleted row has had its staff id set.
			base.CheckBusinessRules();
		}

	}
}
