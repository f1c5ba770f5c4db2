/*
 * Keeps balance rows of prints per warehouse, each with dates, employee, organization, prints,
 * batch, serie, quantity, serial range, unit price, amount and receive data. Organization
 * filtering is switched on at construction. A caller sets the warehouse through SetParameter or
 * WarehouseID before AddNew, which stamps that warehouse on every new row. DataChanged keeps
 * AMOUNT equal to QUANTITY times UNIT_PRICE, rounded to the DECIMAL_AMOUNT system variable.
 * RefreshDm reloads five lookup tables on every call, while LoadOtherDm loads only the ones
 * missing from the DataSet and adds DM_PR_DETAIL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
namespace GARRERIA.POSBusiness.Prints
{
    public class Prints_Warehouse_Balance : ObjectBase
    {

        #region Fields

        /// <summary>
        /// This is the warehouse id that AddNew requires and copies into each new row. It is set
        /// only through WarehouseID or SetParameter.
        /// </summary>
        private string mWarehouseId;

        #endregion

        #region Contructor

        /// <summary>
        /// This base constructor takes no DataSet, and IsOrganizationFilter is set before the
        /// fields are loaded.
        /// </summary>
        public Prints_Warehouse_Balance(GARRERIAMain ftsmain)
            : base(ftsmain, "PRINTS_WAREHOUSE_BALANCE")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }


        #endregion

        #region Properties

        public string WarehouseID
        {
            get { return mWarehouseId; }
            set { mWarehouseId = value; }
        }

        #endregion

        #region ObjectBase Members

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BATCH_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_START", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_END", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_TRAN_NO", DbType.String, false));
        }

        public override void RefreshDm()
        {
            // Each call reloads all five lookups, with a column list and a filter. DM_PRINTS takes
            // all columns, and only its active rows are loaded.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE=1");
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for an absent table, so each lookup is loaded only once per
            // DataSet.
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            // DM_PR_DETAIL is loaded only here, not by RefreshDm.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE=1");
        }

        public void SetParameter(string warehouseid)
        {
            // Only stores the id; it takes effect at the next AddNew.
            this.WarehouseID = warehouseid;
        }

        public override void SetRole()
        {
            // Binds this object to the PRINTS_WAREHOUSE_BALANCE entry of
            // GARRERIAFunctionCollection.
            GARRERIAFunction = GARRERIAFunctionCollection.PRINTS_WAREHOUSE_BALANCE;
        }


        public override DataRow AddNew()
        {
            // An empty warehouse id throws MSG_EMPTY_WAREHOUSE_ID instead of adding a row.
            if (mWarehouseId != string.Empty)
            {
                DataRow row = base.AddNew();
                // Both dates on a new row default to GARRERIAMain.DayStartOfFirstYear.
                row["TRAN_DATE"] = GARRERIAMain.DayStartOfFirstYear;
                row["RECEIVE_DATE"] = GARRERIAMain.DayStartOfFirstYear;
                // The new row's WAREHOUSE_ID is the warehouse id that was required for the row to
                // be created.
                row["WAREHOUSE_ID"] = mWarehouseId;
                // EndEdit commits the defaults set above before the row is returned.
                row.EndEdit();

                return row;
            }
            else
            {
                throw new GARRERIAException("MSG_EMPTY_WAREHOUSE_ID");
            }
        }

        public void DataChanged(DataRow row, string fieldname)
        {
            // The system variable is cast straight to int, so it must hold a boxed int.
            int numberOfDecimal = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (fieldname == "QUANTITY" || fieldname == "UNIT_PRICE")
            {
                // QUANTITY goes through Convert.ToDecimal, so an Int16 value works, but UNIT_PRICE
                // is cast directly and must already hold a decimal. For example, 3 × 12.345 =
                // 37.035 is passed to Functions.Round with DECIMAL_AMOUNT, such as 2.
                row["AMOUNT"] = Functions.Round(Convert.ToDecimal(row["QUANTITY"]) * (decimal)row["UNIT_PRICE"],numberOfDecimal);
            }
            // The row is committed on every call, even when the changed field is neither QUANTITY
            // nor UNIT_PRICE.
            row.EndEdit();
        }

        #endregion
    }
}
