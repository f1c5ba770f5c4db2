/*
 * Maps the detail lines of stationery packages, where each row ties an item, unit, quantity,
 * amount and dates to a parent package key. The constructors register the columns and load rows,
 * and loading runs a stored procedure as SQL text into the shared DataSet under the table name.
 * Setting FR_KEY before calling LoadData narrows the load to one parent. LoadOtherDm adds three
 * lookup tables to the same DataSet; LoadEmptyData calls it, while LoadData does not.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public class Ofm_Package_Detail : ObjectBase
    {
        /// <summary>
        /// Holds the parent package key as GUID text. When it is empty, LoadData sends no FR_KEY
        /// filter; any other value must parse as a GUID.
        /// </summary>
        public string FR_KEY = String.Empty;
        public Ofm_Package_Detail(GARRERIAMain ftsmain) : base(ftsmain, "HRM_14_012_OFM_PACKAGE_DETAIL")
        {
            LoadFields();
            LoadData();
        }

        public Ofm_Package_Detail(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, "HRM_14_012_OFM_PACKAGE_DETAIL", nodanhmuc)
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public Ofm_Package_Detail(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "HRM_14_012_OFM_PACKAGE_DETAIL")
        {
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CO_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PACKAGE_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_QTY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_STATUS", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERY_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_STATUS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURPOSE_OF_WORK", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PACKAGE_TYPE", DbType.String));
            // Lists ID and every column registered above except PACKAGE_TYPE.
            ExcludedFieldList = "ID,CO_KEY,FR_KEY,PACKAGE_KEY,ORDER_DATE,ITEM_ID,ITEM_NAME,UNIT_CODE,ORDER_QTY,AMOUNT,HR_STATUS,DELIVERY_DATE,WORK_STATUS,EMPLOYEE_ID,PURPOSE_OF_WORK";
        }

        /// <summary>
        /// Loads each lookup table only when no table of that name is in the DataSet yet, so
        /// repeated calls add nothing. The whole step is skipped when NoDanhmuc is set. The
        /// warehouse items view reads from the HR_DATABASE connection, and the other two read from
        /// REPORT_CENTER_CONNECTION.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HRM_14_012_VIEW_OFM_ORDER_INFO") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_14_012_VIEW_OFM_ORDER_INFO", "VIEW_OFM_ORDER_INFO", "REPORT_CENTER_CONNECTION");
                }

                if (DataSet.Tables.IndexOf("Dm_Ofm_Quantity_Unit") < 0)
                {
                    DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Ofm_Quantity_Unit", "HRM_02_001_DM_OFM_QUANTITY_UNIT", "REPORT_CENTER_CONNECTION");
                }

                if (DataSet.Tables.IndexOf("HRM_14_012_VIEW_OFM_ITEMS_IN_WAREHOUSE") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_14_012_VIEW_OFM_ITEMS_IN_WAREHOUSE", "VIEW_OFM_ITEMS_IN_WAREHOUSE", "HR_DATABASE");
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Calls the procedure with an empty pr_key written straight into the text, so no
            // parameters are attached to the command.
            string spName = @"
spHRM_14_012_OFM_PACKAGE_DETAIL_LOAD_DATA
@pr_key=''
";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(spName);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();

        }

        public override void LoadData()
        {
            string spName = @"
spHRM_14_012_OFM_PACKAGE_DETAIL_LOAD_DATA
";

            if (!FR_KEY.Equals(String.Empty))
            {
                spName += "@FR_KEY = @FR_KEY,";
            }

            spName += "@PR_KEY=@PR_KEY";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(spName);

            // Removes rows held from an earlier load before the table is refilled.
            if (DataTable != null)
            {
                DataTable.Clear();
            }


            if (!FR_KEY.Equals(String.Empty))
            {
                // Guid.Parse throws FormatException when FR_KEY is not GUID text, so the call
                // fails before anything is loaded.
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }

            // Sends PR_KEY as an empty string on every call.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, String.Empty);


            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Marks the freshly loaded rows as unchanged, so they are not treated as pending
            // inserts.
            DataTable.AcceptChanges();
        }
    }
}
