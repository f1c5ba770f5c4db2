/*
 * Loads, edits and validates the detail lines of a prints receipt, held in the
 * PRINTS_RECEIPT_DETAIL table of a shared DataSet. Each load method builds a SELECT that LEFT
 * JOINs DM_PRINTS to bring in PRINTS_NAME, clears any earlier rows and refills the same DataTable
 * through DbMain. New rows start with SERI_QUANTITY 1. CheckBusinessRules walks every row, but
 * applies the serial and prints checks only when the receipt manager's IS_SENT_CQT setting is
 * false. The manager passed to the constructor must be set before any rule check, because the
 * config lookup goes through it.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Prints
{
    [Serializable]
	public class Prints_Receipt_Detail: GARRERIA.Base.Classes.ObjectBase
	{
        /// <summary>
        /// Owning receipt manager. CheckBusinessRules reads the IS_SENT_CQT config value through
        /// it.
        /// </summary>
        private Prints_ReceiptManager mPrints_ReceiptManager;
    	/// <summary>
    	/// Passes the table name to ObjectBase, stores the manager, then builds the field list.
    	/// LoadFields runs after the base constructor, so base.TableName is already set when it is
    	/// used.
    	/// </summary>
    	public Prints_Receipt_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, Prints_ReceiptManager printsReceiptManager) : base(ftsmain, ds, "PRINTS_RECEIPT_DETAIL", true)
		{
            mPrints_ReceiptManager = printsReceiptManager;
            LoadFields();
		}
        

        /// <summary>
        /// Rebuilds FieldCollection from scratch, giving each column its DbType. PR_KEY is the only
        /// field passed true, matching the key fields note.
        /// </summary>
        public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			//Key fields
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LIST_ORDER", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRINTS_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BATCH_NO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BATCH_QUANTITY", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SERI_START", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SERI_END", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SERI_QUANTITY", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY", DbType.Int16, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_PRICE", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRINTS_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRINTS_SERIE", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACCOUNT_ID_COST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXPENSE_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOB_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VALID_DATE_END", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VALID_DATE_START", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SERIE_NO", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EINV_FORM", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRINTS_TYPE_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "METHOD_FORM", DbType.String, false));
			// The load queries read PRINTS_NAME from DM_PRINTS through the LEFT JOIN, and it is
			// named here as the excluded field.
			ExcludedFieldList = "PRINTS_NAME";
		}
		public override DataRow AddNew()
		{
            DataRow newRow = base.AddNew();
            // A default of 1 keeps a fresh line clear of the SERI_QUANTITY == 0 check in
            // CheckBusinessRules. EndEdit then commits the default to the row.
            newRow["SERI_QUANTITY"] = 1;
            newRow.EndEdit();
            return newRow;
		}
		public override void LoadData()
		{
            // The LEFT JOIN keeps detail lines whose PRINTS_ID has no DM_PRINTS match; for those
            // lines PRINTS_NAME is null.
            string sql = "SELECT PRINTS_RECEIPT_DETAIL.*,DM_PRINTS.PRINTS_NAME FROM dbo.PRINTS_RECEIPT_DETAIL " +
                         " LEFT JOIN dbo.DM_PRINTS ON dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID";
			// A where clause is always added: the caller's Condittion, if any, is ANDed with an
			// organization filter. For example, a Condittion of FR_KEY = 'x' yields "... where
			// FR_KEY = 'x' AND <organization filter>".
			if(Condittion.Length != 0)
			{
                if (IsOrganizationFilter)
                {
                    sql += " where " +  Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    // Without IsOrganizationFilter, the filter text comes from IdManager, built
                    // from this table and the user's OrganizationID.
                    sql += " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
			}
			else
			{
                if (IsOrganizationFilter)
                    sql  += " where " + GetOrganizationFilter();
                else
                    sql += " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
			}
			
			// Clearing first keeps rows from an earlier load out of the refilled table. DataTable
			// is null before the first load, hence the check.
			if(DataTable != null)
			    DataTable.Clear();
        
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),DataSet,TableName);
			// Re-reads the table from the DataSet, since it may not have existed before this fill.
			DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded only on this path, not by LoadDataByFrkey or LoadEmptyData.
            LoadOtherDm();
        }
		public override void LoadDataByFrkey(object fr_key)
		{
            if(DataTable != null)
			    DataTable.Clear();

            string sql = @"SELECT PRINTS_RECEIPT_DETAIL.*,DM_PRINTS.PRINTS_NAME FROM dbo.PRINTS_RECEIPT_DETAIL " +
                         @" LEFT JOIN dbo.DM_PRINTS ON dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID " +
                         @" WHERE FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY");
            // Ordering by LIST_ORDER is added only when a table from an earlier load already has
            // that column. On a first load DataTable is null, so the rows come back without an
            // ORDER BY.
            if (DataTable != null && DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
				sql += " order by LIST_ORDER";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The key is bound as a parameter typed by IdFieldType rather than concatenated into
            // the SQL text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
        }
		public override void LoadEmptyData()
		{
            // The condition 1=0 matches no rows, so this fills only the column layout, including
            // PRINTS_NAME, ready for new entries.
            string sql = @"SELECT PRINTS_RECEIPT_DETAIL.*,DM_PRINTS.PRINTS_NAME FROM dbo.PRINTS_RECEIPT_DETAIL " +
                         @" LEFT JOIN dbo.DM_PRINTS ON dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID " +
                         @" where 1=0 ";
			if(DataTable != null)
			    DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

       
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // iRow counts only valid rows, and it is the row index passed with each
            // GARRERIAException.
            int iRow = 0;
            foreach (DataRow row in DataSet.Tables["PRINTS_RECEIPT_DETAIL"].Rows)
            {
                if (IsValidRow(row))
                {
                    // Read once per valid row. When IS_SENT_CQT is true, no row checks run and
                    // iRow stays 0.
                    bool isSentCqt = (bool)mPrints_ReceiptManager.GetConfigValue("IS_SENT_CQT");
                    if (!isSentCqt)
                    {
                        if (row["PRINTS_SERIE"].ToString().Trim() == string.Empty)
                            throw new GARRERIAException(null, "MSG_INVALID_PRINTS_SERIE", TableName, "PRINTS_SERIE", iRow);
                        // A start greater than the end fails: SERI_START 50 with SERI_END 20
                        // throws, while equal values pass.
                        if (Convert.ToInt32(row["SERI_START"]) > Convert.ToInt32(row["SERI_END"]))
                            throw new GARRERIAException(null, "MSG_INVALID_SERI_START_IS_BIGGER_SERI_END", TableName, "SERI_START", iRow);
                        if (row["PRINTS_ID"].ToString().Trim() == string.Empty)
                            throw new GARRERIAException(null, "MSG_INVALID_PRINTS_ID", TableName, "PRINTS_ID", iRow);
                        if (Convert.ToInt32(row["SERI_QUANTITY"]) == 0)
                            throw new GARRERIAException(null, "MSG_INVALID_SERI_QUANTITY", TableName, "SERI_QUANTITY", iRow);
                        iRow++;
                    }
                }
            }
        }
}
}
