/*
 * Wraps the SALE_COG table as a data object. The object registers the table's columns with their
 * database types, loads the cost rows of one sale by going through SALE_DETAIL, adds new cost rows
 * to its in-memory table, and counts the rows that pass both a filter and the base row check.
 * LoadFields runs in the constructor, so the field list exists before any load or insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public class Sale_COG : ObjectBase
    {
        public Sale_COG(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "Sale_COG", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Only PR_KEY gets true as the last argument; every other column gets false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COG_UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COG_UNIT_PRICE_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COG_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COG_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COG_AMOUNT_EXTRA", DbType.Currency, false));
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // The parameter is a sale key, one level above SALE_COG. Rows are kept whose FR_KEY
            // equals the PR_KEY of a SALE_DETAIL row that has that FR_KEY, so all cost rows of all
            // detail lines of the sale load at once.
            string strSql = "select " + this.TableNameOrig + ".* from SALE_COG where" +
                  " exists(select 'true' from SALE_DETAIL WHERE SALE_DETAIL.PR_KEY=SALE_COG.FR_KEY AND SALE_DETAIL.fr_key=" + GARRERIAMain.BuildParameterName("fr_key") + ")";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The key is bound as a Guid, so fr_key must be convertible to one.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            this.LoadDataByCommand(cmd);
        }

        public void CreateCOGRow(object fr_key, DateTime receive_date, decimal quantity, decimal unitprice, decimal unitpriceorig,
            decimal amount, decimal amountorig, decimal amountextra)
        {
            // PR_KEY is not set here and is left to whatever AddNew puts in the row.
            DataRow cogrow = AddNew();
            cogrow["FR_KEY"] = fr_key;
            cogrow["RECEIVE_DATE"] = receive_date;
            cogrow["QUANTITY"] = quantity;
            cogrow["COG_UNIT_PRICE"] = unitprice;
            cogrow["COG_UNIT_PRICE_ORIG"] = unitpriceorig;
            cogrow["COG_AMOUNT"] = amount;
            cogrow["COG_AMOUNT_ORIG"] = amountorig;
            cogrow["COG_AMOUNT_EXTRA"] = amountextra;
            cogrow.EndEdit();
        }

        public int CountValidRow(string condition)
        {
            // The condition is a DataView row filter, and an empty string filters nothing.
            // CurrentRows leaves out deleted rows. For example, if three rows match and one fails
            // IsValidRow, the result is 2.
            DataView v = new DataView(DataTable, condition, string.Empty, DataViewRowState.CurrentRows);
            int count = 0;
            foreach (DataRowView vr in v)
            {
                if (IsValidRow(vr.Row))
                    count++;
            }
            return count;
        }
    }    
}
