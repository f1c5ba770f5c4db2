/*
 * Reads and validates the detail lines of a prints receipt, where each row holds a prints id,
 * batch, serie number, a start and end serial and a quantity. The constructor builds the field
 * list, and three loaders fill the DataSet table named TableName: filtered by condition, by parent
 * FR_KEY, or with no rows. Each loader clears any existing table first and then points DataTable
 * at DataSet.Tables[TableName]. Every query left-joins DM_PRINTS on PRINTS_ID and selects
 * PRINTS_NAME and UNIT_ID with the detail columns. CheckBusinessRules checks only rows in the
 * Added or Modified state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.POSBusiness.Prints
{
    public class Prints_Receipt_Detail : ObjectBase
    {
        public Prints_Receipt_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PRINTS_RECEIPT_DETAIL", true)
        {
            // The field list is built at construction, so FieldCollection is ready as soon as the
            // object exists.
            LoadFields();
        }

        #region ObjectBase Members

        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the entries
            // instead of adding them twice.
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field registered with the last argument set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BATCH_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_START", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_END", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_QUANTITY", DbType.Int16, false));
            // UNIT_ID and PRINTS_NAME are registered above but are also named here, as one
            // comma-separated string; the other nine fields are not listed.
            ExcludedFieldList = "UNIT_ID,PRINTS_NAME";
        }

        public override DataRow AddNew()
        {
            DataRow row= base.AddNew();
            // A new line starts with a quantity of 1, and EndEdit commits the assignment on the
            // row.
            row["SERI_QUANTITY"] = 1;
            row.EndEdit();
            return row; 
        }

        public override void LoadData()
        {
            string SQL = "SELECT   PR_KEY ,\r\n        FR_KEY ,\r\n        LIST_ORDER ,\r\n        dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID ,\r\n        BATCH_NO ,\r\n        SERI_START ,\r\n        SERI_END ,\r\n        SERIE_NO ,\r\n        SERI_QUANTITY ,\r\n        PRINTS_NAME ,\r\n        UNIT_ID\r\n                    FROM    dbo.PRINTS_RECEIPT_DETAIL\r\n                            LEFT JOIN dbo.DM_PRINTS ON \r\n                                dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID";
            // A WHERE clause is always appended. With a non-empty Condittion it is "Condittion AND
            // organization clause", and otherwise the organization clause stands alone.
            if (Condittion.Length > 0)
            {
                // IsOrganizationFilter selects the clause: GetOrganizationFilter(), or a string
                // from IdManager built from TableNameOrig and the current user's OrganizationID.
                if (IsOrganizationFilter)
                    SQL += " where " + Condittion + " AND " + GetOrganizationFilter();
                else
                    SQL += " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
                if (IsOrganizationFilter)
                    SQL += " where " + GetOrganizationFilter();
                else
                    SQL += " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);

            // Clearing before the reload keeps rows from a previous load from piling up in the
            // same table.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Among the three loaders, only this one calls LoadOtherDm after the data arrives.
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
                DataTable.Clear();

            // The parent key is sent as the fr_key parameter instead of being concatenated into
            // the SQL text.
            string SQL = "SELECT   PR_KEY ,\r\n        FR_KEY ,\r\n        LIST_ORDER ,\r\n        dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID ,\r\n        BATCH_NO ,\r\n        SERI_START ,\r\n        SERI_END ,\r\n        SERIE_NO ,\r\n        SERI_QUANTITY ,\r\n        PRINTS_NAME ,\r\n        UNIT_ID\r\n                    FROM    dbo.PRINTS_RECEIPT_DETAIL\r\n                            LEFT JOIN dbo.DM_PRINTS ON \r\n                                dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where fr_key= " + GARRERIAMain.BuildParameterName("fr_key");
            // Ordering is added only when the table already exists with a LIST_ORDER column. On a
            // fresh object, DataTable is null, so the first load comes back in no guaranteed
            // order.
            if (DataTable != null && DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
            {
                SQL += " order by list_order";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // IdFieldType is cast to DbType to type the parameter.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", (DbType)IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }       
        

        public override void LoadEmptyData()
        {
            // "where 1=0" returns no rows but still brings the column schema, so an empty table
            // with all columns is ready for AddNew.
            string SQL = "SELECT   PR_KEY ,\r\n        FR_KEY ,\r\n        LIST_ORDER ,\r\n        dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID ,\r\n        BATCH_NO ,\r\n        SERI_START ,\r\n        SERI_END ,\r\n        SERIE_NO ,\r\n        SERI_QUANTITY ,\r\n        PRINTS_NAME ,\r\n        UNIT_ID\r\n                    FROM    dbo.PRINTS_RECEIPT_DETAIL\r\n                            LEFT JOIN dbo.DM_PRINTS ON \r\n                                dbo.PRINTS_RECEIPT_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where 1=0";

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SQL), DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }        

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The table is looked up by the literal name, which is the same name this class passes
            // to the base constructor.
            foreach (DataRow row in DataSet.Tables["PRINTS_RECEIPT_DETAIL"].Rows)
            {
                // Unchanged and Deleted rows are skipped, so only new or edited lines are
                // validated.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified) 
                {
                    #region Check Valide
                    try
                    {
                        // The value is turned into a string, commas become dots, and it is parsed
                        // with NumberStyles.Any. The result is discarded, because only a failure
                        // matters. For example, DBNull gives "", which fails to parse and raises
                        // MSG_INVALID_SERI_START, while "12" passes.
                        int.Parse(row["SERI_START"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SERI_START", TableName, "SERI_START", 0);
                    }

                    try
                    {
                        int.Parse(row["SERI_END"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Any);
                    }
                    catch
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SERI_START", TableName, "SERI_END", 0);
                    }
                    // An empty or whitespace-only SERIE_NO, including DBNull, raises
                    // MSG_INVALID_SERIE_NO. A throw on any row stops the loop, so later rows are
                    // not checked.
                    if (row["SERIE_NO"].ToString().Trim() == String.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SERIE_NO", TableName, "VAT_TRAN_SERIE", 0);
                    }
                    #endregion                    
                }
            }
           
        }       
        #endregion
    }
}
