/*
 * Maps the print-issue detail table: it declares the columns, loads rows joined with DM_PRINTS and
 * checks edited rows before saving. The three load methods run the same joined SELECT and differ
 * only in the filter. LoadData adds a caller condition and an organization restriction.
 * LoadDataByFrkey takes the rows of one parent key through a parameter. LoadEmptyData returns no
 * rows, so the table has its columns but no data. Each load clears the current table, fills the
 * DataSet under TableName and points DataTable back at that table.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;

namespace GARRERIA.POSBusiness.Prints
{
    public class Prints_Issue_Detail : ObjectBase
    {


        public Prints_Issue_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PRINTS_ISSUE_DETAIL", true)
        {
            // Fields are declared as soon as the object exists, so the field list is ready before
            // any load or save.
            LoadFields();
        }

        #region Implements of ObjectBase

        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so calling LoadFields again does not duplicate
            // entries; PR_KEY is the only field passed true, matching the PK comment.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            //PK
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));

            //Khóa ngoại
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));

            //Others
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_START", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_END", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_QUANTITY", DbType.Int16, false));



            // Both names also appear in the SELECT lists below, where the detail rows are joined
            // with DM_PRINTS.
            this.ExcludedFieldList = "UNIT_ID,PRINTS_NAME";
        }

        public override void LoadData()
        {
            string sql = @"SELECT   PR_KEY ,
                            FR_KEY ,
                            LIST_ORDER ,
                            dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID ,
                            BATCH_NO ,
                            SERI_START ,
                            SERI_END ,
                            SERIE_NO ,
                            SERI_QUANTITY,
                            PRINTS_NAME ,
                            UNIT_ID
                    FROM    dbo.PRINTS_ISSUE_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID";

            // Every branch ends in a WHERE clause that holds an organization restriction:
            // GetOrganizationFilter when IsOrganizationFilter is set, otherwise the string
            // IdManager builds from TableNameOrig and the user's organization. A non-empty
            // Condittion comes first and is joined with AND, as in "where <Condittion> AND
            // <organization filter>".
            if (Condittion.Length > 0)
                if (IsOrganizationFilter)
                    sql = sql + " where " + Condittion + " AND " + GetOrganizationFilter();
                else
                    sql = sql + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            else if (IsOrganizationFilter)
                sql = sql + " where " + GetOrganizationFilter();
            else
                sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);

            // Rows from an earlier load are removed first so the new result does not sit next to
            // them.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // Re-read from the DataSet, which also sets DataTable on a first load when it was
            // still null.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }


        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
                DataTable.Clear();

            string sql = @"SELECT   PR_KEY ,
                            FR_KEY ,
                            LIST_ORDER ,
                            dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID ,
                            BATCH_NO ,
                            SERI_START ,
                            SERI_END ,
                            SERIE_NO ,
                            SERI_QUANTITY,
                            PRINTS_NAME ,
                            UNIT_ID
                    FROM    dbo.PRINTS_ISSUE_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where fr_key= " + GARRERIAMain.BuildParameterName("fr_key");

            // ORDER BY is added only when a table with a LIST_ORDER column already exists; on a
            // first load, with DataTable still null, the rows come back without an explicit order.
            if (DataTable != null && DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
                sql += " order by list_order";

            DbCommand dc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // fr_key is bound as a parameter of type IdFieldType rather than pasted into the SQL
            // text.
            GARRERIAMain.DbMain.AddInParameter(dc, "fr_key", IdFieldType, fr_key);

            GARRERIAMain.DbMain.LoadDataSet(dc, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // "where 1=0" matches no row, so only the column layout is loaded, giving an empty
            // table for new rows.
            string sql = @"SELECT   PR_KEY ,
                            FR_KEY ,
                            LIST_ORDER ,
                            dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID ,
                            BATCH_NO ,
                            SERI_START ,
                            SERI_END ,
                            SERIE_NO ,
                            SERI_QUANTITY,
                            PRINTS_NAME ,
                            UNIT_ID
                    FROM    dbo.PRINTS_ISSUE_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_ISSUE_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where 1=0";

            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int so_dong = 0;

            foreach (DataRow row in DataSet.Tables["PRINTS_ISSUE_DETAIL"].Rows)
            {
                // Only new or edited rows are checked; unchanged and deleted rows pass. The first
                // rule that fails throws and ends the loop, so one error is reported at a time.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    try
                    {
                        // Commas become dots and the text is parsed with NumberStyles.Any. The
                        // value is thrown away because the parse only proves that the cell is
                        // numeric. Any parse failure, including a DBNull cell that turns into an
                        // empty string, is caught and rethrown as the column's message exception.
                        int.Parse(row["SERI_START"].ToString().Replace(",", @"."), System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SERI_START", TableName, "SERI_START", 0);
                    }
                    try
                    {
                        int.Parse(row["SERI_END"].ToString().Replace(",", @"."), System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SERI_START", TableName, "SERI_END", 0);
                    }
                    // SERIE_NO and PRINTS_ID must be non-blank after trimming; a DBNull cell
                    // becomes an empty string and fails as well.
                    if (row["SERIE_NO"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_SERIE_NO", TableName, "VAT_TRAN_SERIE", 0);

                    if (row["PRINTS_ID"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_PRINTS_ID", TableName, "PRINTS_ID", 0);
                    so_dong++;
                }
            }
        }

        #endregion

    }
}
