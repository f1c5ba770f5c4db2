/*
 * Loads and edits the actual stock balance rows for one warehouse on one date. SetParameter stores
 * the warehouse id and date and reloads. LoadData joins the balance table with DM_ITEM to add the
 * item name and units, and LoadFields lists these three joined columns in ExcludedFieldList.
 * LoadOtherDm adds any lookup tables the DataSet still lacks. AddNew stamps new rows with the
 * current warehouse, date and organization, and DataChanged recomputes AMOUNT and AMOUNT_EXTRA
 * after edits, so a warehouse must be chosen before rows are added.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Warehouse
{
    public class Warehouse_Balance_Actual : ObjectBase
    {
        /// <summary>
        /// Bound as the WAREHOUSE_ID parameter in LoadData and copied into new rows by AddNew.
        /// </summary>
        private string mWarehouseId;
        /// <summary>
        /// Defaults to today. LoadData puts it into the SQL and AddNew writes it to TRAN_DATE.
        /// </summary>
        private DateTime mDate = DateTime.Today;

        public Warehouse_Balance_Actual(GARRERIAMain ftsmain)
            : base(ftsmain, "Warehouse_Balance_Actual")
        {
            LoadFields();
        }

        public string WarehouseID { get { return mWarehouseId; } set { mWarehouseId = value; } }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_EXTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRE_DATE", DbType.Date, false));

            // These three columns come from the DM_ITEM join and not from the balance table.
            ExcludedFieldList = "UNIT_ID,UNIT_ID_EXTRA,ITEM_NAME";
        }

        public override void LoadData()
        {
            // The date is built into the SQL text with Functions.ParseDate, while the warehouse is
            // passed as a parameter. The LEFT JOIN keeps balance rows with no matching item, which
            // then have null name and units.
            string sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID,DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.ITEM_NAME  from " + TableNameOrig + " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " +
                         Functions.ParseDate(mDate) + " AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
            // The organization filter is added only in multi-organization mode and when the user
            // has an organization id.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                sql += " AND " + GetOrganizationFilter();
            }

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, WarehouseID);
           
            LoadDataByCommand(cmd);
        }


        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but gives the same column schema, joined columns included,
            // as LoadData.
            string sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID,DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.ITEM_NAME from " + TableNameOrig + " LEFT JOIN DM_ITEM ON " +
                          TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID WHERE 1=0";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only if the DataSet lacks it, so tables already present are
            // not reloaded. Only active rows are loaded, and accounts must also have IS_PARENT=0
            // and IS_OOB=0.
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");

            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");

            //Job
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");

            // Organizations are loaded without a filter, including the parent and type columns.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

        }

        /// <summary>
        /// Setting the WarehouseID property alone does not reload; this method sets both values and
        /// then loads.
        /// </summary>
        public void SetParameter(string warehouseid, DateTime date)
        {
            WarehouseID = warehouseid;
            mDate = date;
            LoadData();
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.WAREHOUSE_BALANCE_ACTUAL;
        }

        public override DataRow AddNew()
        {
            // Refuses to add a row while the warehouse id is the empty string, throwing
            // MSG_EMPTY_WAREHOUSE_ID.
            if (mWarehouseId == string.Empty)
            {
                throw new GARRERIAException("MSG_EMPTY_WAREHOUSE_ID");
            }
            else
            {
                var r = base.AddNew();
                // Taking TRAN_DATE from mDate gives new rows the same date that LoadData filters
                // on.
                r["TRAN_DATE"] = mDate;
                // New rows start with the receive date set to GARRERIAMain.DayStartOfFirstYear.
                r["RECEIVE_DATE"] = GARRERIAMain.DayStartOfFirstYear;
                r["WAREHOUSE_ID"] = WarehouseID;
                r["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;

                r.EndEdit();

                return r;
            }
        }

        public void DataChanged(DataRow row, string fieldname)
        {
            // The system variable is cast to int, so it must be stored as an int.
            var decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // For example, QUANTITY 3 and UNIT_PRICE 12.345 give 37.035, which Functions.Round
            // takes to DECIMAL_AMOUNT places (2 gives about 37.04). AMOUNT_EXTRA then uses the
            // main currency and the extra rate for the row's TRAN_DATE.
            if (fieldname == "QUANTITY" || fieldname == "UNIT_PRICE")
            {
                row["AMOUNT"] = Functions.Round((decimal)row["QUANTITY"]*(decimal)row["UNIT_PRICE"], decimalAmount);
                var exchangeRateExtra = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime) row["TRAN_DATE"]);
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["AMOUNT"], row["AMOUNT"], exchangeRateExtra);
            }

            // Editing AMOUNT directly refreshes only AMOUNT_EXTRA; QUANTITY and UNIT_PRICE are
            // left as they are.
            if (fieldname == "AMOUNT")
            {
                var exchangeRateExtra = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime) row["TRAN_DATE"]);
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["AMOUNT"], row["AMOUNT"], exchangeRateExtra);
            }

            // Commits the recalculated values for any field name, including ones that changed
            // nothing.
            row.EndEdit();
        }
    }
}
