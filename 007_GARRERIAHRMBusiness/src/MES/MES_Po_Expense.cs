/*
 * Manages the expense rows of a purchase order table. The constructor can load the rows from the
 * database, then registers the typed fields the base object works with. LoadData fills the shared
 * DataSet, filtered to one order key when Po_Key_Detail is set. CheckBusinessRules runs the base
 * checks, then takes the order keys of newly added expense rows. It loads the matching detail rows
 * selected with the waiting status through a second business object, marks them processed and
 * saves them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Expense : Base.Classes.ObjectBase
    {
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// Must be empty or hold a GUID string, because LoadData parses it when it is not empty.
        /// The constructor loads before any caller can set it, so that first load is unfiltered.
        /// </summary>
        public string Po_Key_Detail = string.Empty;
        public Mes_Po_Expense(Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, MESPoExpense.TABLE_NAME, NoDanhMuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling this again does not duplicate entries.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.PO_KEY, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.CUS_KEY, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.SUP_KEY, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.MAT_KEY, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.GOO_KEY, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.QUANTITY, DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MESPoExpense.PO_PRICE, DbType.Decimal, false));
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Loads the stores lookup table only when the DataSet lacks it, so repeated calls
                // add it just once.
                if (this.DataSet.Tables.IndexOf(STOStores.TABLE_NAME) < 0)
                {
                    DataTable dtStores = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, STOStores.TABLE_NAME, null, Sto_StoresData.MESPOEXPENSE);
                }
            }
        }
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }

        public override void LoadData()
        {
            string strSQL = MESPoExpense.PROCEDURE_SELECT_M;
            // The filter condition and its parameter are added under the same test, which keeps
            // the SQL text and the parameter in step.
            if (!string.Equals(this.Po_Key_Detail, string.Empty))
            {
                strSQL = string.Concat(strSQL, MESPoExpense.BYPRID_CONDITION);
            }
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!string.Equals(this.Po_Key_Detail, string.Empty))
            {
                // Guid.Parse throws FormatException when the text is not a GUID.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, MESPoExpense.PO_KEY, DbType.Guid, Guid.Parse(Po_Key_Detail));
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Points DataTable at the table that was just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            string splitter = ",";
            // For example, added rows with order keys A, A and B give "A,B". Field<Guid> throws if
            // an added row has a null order key.
            string key = string.Join(splitter, this.DataTable.AsEnumerable().Where(m => m.RowState == DataRowState.Added)
                .Select(m => m.Field<Guid>(MESPoExpense.PO_KEY)).Distinct());
            Mes_Po_Detail mESDetail = new Mes_Po_Detail(this.GARRERIAMain, true, true);
            // The query is built from fixed fragments. The detail table name, this object's id
            // field and the waiting status value are placed between them.
            string[] sqlSelectM = new string[11];
            sqlSelectM[0] = MESPoExpense.SQL_SELECT_DETAIL_1;
            sqlSelectM[1] = mESDetail.TableName;
            sqlSelectM[2] = MESPoExpense.SQL_SELECT_DETAIL_2;
            sqlSelectM[3] = mESDetail.TableName;
            sqlSelectM[4] = MESPoExpense.SQL_SELECT_DETAIL_3;
            sqlSelectM[5] = mESDetail.TableName;
            sqlSelectM[6] = MESPoExpense.SQL_SELECT_DETAIL_4;
            sqlSelectM[7] = base.IdField;
            sqlSelectM[8] = MESPoExpense.SQL_SELECT_DETAIL_5;
            sqlSelectM[9] = Mes_Status.WAITTING;
            sqlSelectM[10] = MESPoExpense.SQL_SELECT_DETAIL_6;
            string sqlSelect = string.Concat(sqlSelectM);
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            // All the keys travel as one comma-separated string parameter.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, MESPoExpense.PRODUCTION_DATE, DbType.String, key);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, mESDetail.DataSet, mESDetail.TableName);

            foreach (DataRow dr in mESDetail.DataSet.Tables[mESDetail.TableName].Rows)
            {
                dr[StockInVoucher.STATUS] = Mes_Status.PROCESSED;
                dr.EndEdit();
            }

            // Writes the status changes back through the detail object.
            mESDetail.UpdateData();
        }
    }
}
