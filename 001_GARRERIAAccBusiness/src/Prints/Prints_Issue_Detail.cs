/*
 * Maps detail rows of a prints issue to the PRINTS_ISSUE_DETAIL table: it registers the table's
 * columns, loads rows with a left join to DM_PRINTS so that each row also carries PRINTS_NAME, and
 * checks each row before saving. LoadData builds a WHERE clause from Condittion plus an
 * organization clause. LoadDataByFrkey loads the rows under one parent key, and LoadEmptyData
 * fetches only the column layout. Each loader clears the current DataTable and then refills the
 * table of the same name in the shared DataSet. It then points DataTable back at that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Prints
{
	[Serializable()]
	public class Prints_Issue_Detail : ObjectBase
	{
		
		private Prints_IssueManager mPrints_IssueManager;
		public Prints_Issue_Detail(GARRERIAMain ftsmain, DataSet ds, Prints_IssueManager printsIssueManager)
			: base(ftsmain, ds, "PRINTS_ISSUE_DETAIL", true)
		{
			mPrints_IssueManager=printsIssueManager;
			// Runs after the base constructor has received the table name, since every
			// GetFieldInfo call in LoadFields reads TableName.
			LoadFields();
		}
		
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			// PR_KEY is the only field registered with the extra true argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NO", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_START", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_END", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_QUANTITY", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_QUANTITY", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIPT_DATE", DbType.Date));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_COST", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_NO_OLD", DbType.Int16));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE_OLD", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE_END", DbType.Date));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE_START", DbType.Date));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String));

			// PRINTS_NAME is not a column of this table; it arrives only through the DM_PRINTS
			// join in the loaders.
			ExcludedFieldList = "PRINTS_NAME";
		}
		
		public override void LoadData()
		{
			string sql =
			@"SELECT   PRINTS_ISSUE_DETAIL.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.PRINTS_ISSUE_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID";
			// Every path appends a WHERE, so the query always carries an organization clause. For
			// example, with Condittion "X" and IsOrganizationFilter set, the SQL ends in " where X
			// AND " followed by GetOrganizationFilter().
			if (Condittion.Length != 0)
			{
				if (IsOrganizationFilter)
				{
					sql += " where " + Condittion + " AND " + GetOrganizationFilter();
				}
				else
				{
					// Without the organization filter, the clause comes from IdManager, built from
					// the original table name and the current user's OrganizationID.
					sql += " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
				}
			}
			else
			{
				if (IsOrganizationFilter)
				{
					sql += " where " + GetOrganizationFilter();
				}
				else
				{
					sql += " where " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
				}
			}
			// Clearing first makes the table hold only what this query returns.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// LoadOtherDm is called only by this loader, not after LoadDataByFrkey or
			// LoadEmptyData.
			LoadOtherDm();
		}

		public override void LoadDataByFrkey(object fr_key)
		{
			if (DataTable != null)
			{
				DataTable.Clear();
			}

			// The parent key is bound as a parameter rather than joined into the SQL text.
			string sql = 
			@"SELECT   PRINTS_ISSUE_DETAIL.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.PRINTS_ISSUE_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where fr_key= " + GARRERIAMain.BuildParameterName("fr_key");
            // Ordering is added only when the table already exists and has LIST_ORDER, so the
            // first load into a fresh DataSet (DataTable null) comes back unordered.
            if (DataTable != null && DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
            {
                sql += " order by list_order";
            }
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", IdFieldType, fr_key);

			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		/// <summary>
		/// "where 1=0" matches no rows, so this fills the table with the joined column layout and
		/// no data.
		/// </summary>
		public override void LoadEmptyData()
		{
            string sql =
            @"SELECT   PRINTS_ISSUE_DETAIL.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.PRINTS_ISSUE_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where 1=0";
			if (DataTable != null)
			{
				DataTable.Clear();
			}
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			int rowIndex = 0;
			// rowIndex counts every row, including those IsValidRow skips, so the index passed to
			// each exception is the row's position in the table.
			foreach (DataRow row in DataSet.Tables["PRINTS_ISSUE_DETAIL"].Rows)
			{
				if (IsValidRow(row))
				{
	                // 18: Số seri đầu phải nhỏ hơn hoặc bằng số seri cuối
	                if (Convert.ToInt32(row["SERI_START"]) > Convert.ToInt32(row["SERI_END"]))
	                {
	                    // For example, SERI_START 50 with SERI_END 20 throws here, while equal
	                    // values pass.
	                    throw new GARRERIAException(null, "MSG_INVALID_SERI_START_IS_BIGGER_SERI_END",
	                                           TableName, "SERI_START", rowIndex);
	                }

	                // 43: Số serie không rỗng
	                if (row["PRINTS_SERIE"].ToString().Trim() == string.Empty)
	                {
	                    // Trim makes a value of only spaces count as empty.
	                    throw new GARRERIAException(null, "MSG_INVALID_PRINTS_SERIE", TableName,
	                                           "PRINTS_SERIE", rowIndex);
	                }

	                // 44: Mã ẩn chỉ không rỗng
	                if (row["PRINTS_ID"].ToString().Trim() == string.Empty)
	                {
	                    throw new GARRERIAException(null, "MSG_INVALID_PRINTS_ID", TableName, "PRINTS_ID",
	                                           rowIndex);
	                }
	                // 45: Số lượng seri phải khác 0
	                if (Convert.ToInt32(row["SERI_QUANTITY"]) == 0)
	                {
	                    // Only zero is rejected here; a negative quantity passes this check.
	                    throw new GARRERIAException(null, "MSG_INVALID_SERI_QUANTITY", TableName,
	                                           "SERI_QUANTITY", rowIndex);
	                }
				}
				// Incremented outside the IsValidRow test so positions stay aligned with the
				// table.
				rowIndex++;
			}
		}
	}
}
