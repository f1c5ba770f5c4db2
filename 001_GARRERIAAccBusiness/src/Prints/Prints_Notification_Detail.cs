/*
 * Loads, shapes and validates the detail rows of a print notification, held in a shared DataSet
 * table named Prints_Notification_Detail. LoadFields declares the column metadata. Each of the
 * three load methods runs a query joined to DM_PRINTS so that rows carry PRINTS_NAME, clears any
 * existing table first, and then points DataTable at the refilled table. LoadData filters by a
 * condition plus an organization clause, LoadDataByFrkey filters by a parent key, and
 * LoadEmptyData fetches only the schema. After the base checks, CheckBusinessRules requires a
 * print id on every row that IsValidRow accepts.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Prints
{
    [Serializable]
    public class Prints_Notification_Detail : ObjectBase
    {
        private Prints_NotificationManager mPrints_NotificationManager;

        public Prints_Notification_Detail(GARRERIAMain ftsmain, DataSet ds, Prints_NotificationManager printsNotificationManager)
            : base(ftsmain, ds, "Prints_Notification_Detail", true)
        {
            mPrints_NotificationManager = printsNotificationManager;
            // LoadFields runs once per instance, so FieldCollection is ready as soon as
            // construction finishes.
            LoadFields();
        }

        #region Overrides functions

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_REFERENCE", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTIFICATION_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_ID", DbType.String, false));
            // PRINTS_NAME is marked as excluded because the load queries take it from DM_PRINTS
            // through the join, not from the Prints_Notification_Detail table.
            ExcludedFieldList = "PRINTS_NAME";
        }


        public override void LoadData()
        {
            string sSQL = @"SELECT   Prints_Notification_Detail.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.Prints_Notification_Detail
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.Prints_Notification_Detail.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID";
            // A WHERE clause is always appended. With a caller condition, the condition is ANDed
            // with the organization restriction; without one, the organization restriction stands
            // alone. IsOrganizationFilter picks between GetOrganizationFilter and the IdManager
            // string built from TableNameOrig and the user's organization id.
            if (Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                    sSQL = sSQL + " where " + Condittion + " AND " + GetOrganizationFilter();
                else
                    sSQL = sSQL + " where " + Condittion +
                        " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
                if (IsOrganizationFilter)
                    sSQL = sSQL + " where " + GetOrganizationFilter();
                else
                    sSQL = sSQL + " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);

            // The table is cleared before refilling so that rows from an earlier load do not stay
            // alongside the new result.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Only this full load also calls LoadOtherDm; the by-key and empty loads do not.
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
                DataTable.Clear();
            string sSQL = @"SELECT   Prints_Notification_Detail.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.Prints_Notification_Detail
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.Prints_Notification_Detail.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where fr_key= " + GARRERIAMain.BuildParameterName("fr_key");
            // Sorting is added only when a table from an earlier load already has a LIST_ORDER
            // column. On the first load DataTable is null, so the query runs with no ORDER BY.
            if (DataTable != null && DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
                sSQL += " order by list_order";

            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            // fr_key is passed as a command parameter typed by IdFieldType rather than being
            // spliced into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "fr_key", IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows, so this load only gives the table its columns,
            // PRINTS_NAME included, ready for new rows.
            string sSQL = @"SELECT   Prints_Notification_Detail.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.Prints_Notification_Detail
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.Prints_Notification_Detail.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where 1=0";
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }


        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowNum counts every row, including rows that IsValidRow rejects, so the number in
            // the error is the row's position in Rows. Example: if rows 0 and 1 have ids and row 2
            // is valid with PRINTS_ID "  ", the exception carries rowNum 2.
            int rowNum = 0;
            foreach (DataRow rData in DataSet.Tables["Prints_Notification_Detail"].Rows)
            {
                if (IsValidRow(rData))
                {
                    // Because of Trim, an id made only of spaces counts as missing. The first such
                    // row stops the check with MSG_INVALID_PRINTS_ID.
                    if (rData["PRINTS_ID"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_PRINTS_ID", TableName, "PRINTS_ID", rowNum);
                }
                rowNum = rowNum + 1;
            }
        }

        #endregion Overrides functions
    }
}
