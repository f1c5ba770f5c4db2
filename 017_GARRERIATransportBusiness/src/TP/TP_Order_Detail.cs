/*
 * Manages TP_ORDER_DETAIL rows through ObjectBase. The constructors choose between loading every
 * row, loading none, or wrapping a supplied DataSet, and each one declares the column list through
 * LoadFields. Every load query left-joins DM_PR_DETAIL to add a SHIPPING_PR_DETAIL_NAME column,
 * which LoadFields names in ExcludedFieldList. AddNew numbers a new row as the next trip's first
 * destination and fills default cost settings. CheckBusinessRules checks only added or modified
 * rows and throws on the first failure, reporting that row's position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.TransportBusiness.TP
{
    public class TP_Order_Detail : ObjectBase
    {
        public int Des_No = 1;
        /// <summary>
        /// Queries all detail rows first, then declares the fields.
        /// </summary>
        public TP_Order_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "TP_ORDER_DETAIL")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, no query runs here, but the fields are still declared.
        /// </summary>
        public TP_Order_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "TP_ORDER_DETAIL")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Passes the caller's DataSet and true to the base constructor and runs no load query of
        /// its own.
        /// </summary>
        public TP_Order_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "TP_ORDER_DETAIL", true)
        {
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the list on every call; PR_KEY is the only field added with the flag set to
        /// true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRIP_NO", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DES_NO", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_ID", DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE_PAYMENT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE_OUTBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE_INBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_IN", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_QD", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_CONFIRM", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_CONFIRM_IN", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_WH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXTRA_UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_POINT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_OUTBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_INBOUND", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_CONSUMPTION_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE_MAX", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPLOADING_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOWNLOADING_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRIP_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEALS_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRIDGE_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TP_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REVENUE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_HAS_ITEM", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_NON_ITEM", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_PUMP", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WEIGHT_COST", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_COST_METHOD", DbType.String, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_POINT_RATIO", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPLOADING_UNIT_PRICE", DbType.Currency, false));
            // SHIPPING_PR_DETAIL_NAME comes from the DM_PR_DETAIL join in the load queries rather
            // than from TP_ORDER_DETAIL itself, and it is named here as excluded.
            ExcludedFieldList = "SHIPPING_PR_DETAIL_NAME";
        }

        /// <summary>
        /// Runs the base rules first, then checks each added or modified row. Unchanged and deleted
        /// rows are skipped but still counted, so the reported index is the row's position in
        /// DataTable.Rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int _current_row = 0;
            foreach (DataRow rows in DataTable.Rows)
            {
                if (rows.RowState == DataRowState.Added || rows.RowState == DataRowState.Modified)
                {


                    decimal route_point_inbound = Convert.ToDecimal( rows["ROUTE_POINT_INBOUND"]);
                    if (route_point_inbound<=0 && route_point_inbound>2)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ROUTE_POINT", TableName, "ROUTE_POINT", _current_row);
                    }
                    decimal route_point_outbound = Convert.ToDecimal(rows["ROUTE_POINT_OUTBOUND"]);
                    if (route_point_outbound <= 0 && route_point_outbound > 2)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ROUTE_POINT", TableName, "ROUTE_POINT", _current_row);
                    }

                    // ROUTE_ID is trimmed, so a blank value fails; DBNull.ToString() yields an
                    // empty string, so a null ROUTE_ID, ITEM_ID or SHIPPING_PR_DETAIL_ID fails
                    // too. ITEM_ID and SHIPPING_PR_DETAIL_ID are not trimmed.
                    if (rows["ROUTE_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ROUTE_ID", TableName, "ROUTE_ID", _current_row);
                    }
                    if (rows["ITEM_ID"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, "ITEM_ID", _current_row);
                    }
                    

                    if (rows["SHIPPING_PR_DETAIL_ID"].ToString()==string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SHIPPING_PR_DETAIL_ID", TableName, "SHIPPING_PR_DETAIL_ID", _current_row);
                    }
                }
                // Incremented outside the state check so that the counter stays aligned with every
                // row.
                _current_row += 1;

            }
        }

        /// <summary>
        /// Finds the highest TRIP_NO among live rows, starting from 1, and gives the new row the
        /// next trip with DES_NO 1; for example, rows with trips 1, 2 and 2 give the new row trip
        /// 3.
        /// </summary>
        public void GetDes_No(DataRow row)
        {
        // nếu như thêm dòng mới lấy chuyến tiếp theo và điểm = 1
            int trip_current = 1;
            int des_current=0;
            foreach (DataRow rows in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (rows.RowState == DataRowState.Deleted) continue;
                if (Convert.ToInt16(rows["TRIP_NO"]) >= trip_current)
                {
                    trip_current = Convert.ToInt16(rows["TRIP_NO"]);
                }
            }
            foreach (DataRow rows in DataTable.Rows)
            {
                if (rows.RowState == DataRowState.Deleted) continue;
                if (Convert.ToInt16(rows["TRIP_NO"]) == trip_current && Convert.ToInt16(rows["DES_NO"]) >= des_current)
                {
                    des_current = Convert.ToInt16(rows["DES_NO"]);
                }
            }

            row["TRIP_NO"] = trip_current + 1;
            row["DES_NO"] = 1;
            return;
        }
        /// <summary>
        /// Lets the base create the row, assigns trip and destination numbers, then sets defaults;
        /// EndEdit commits the field changes to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow rwAdd = base.AddNew();
            GetDes_No(rwAdd);
            rwAdd["FUEL_COST_METHOD"] = GARRERIA.ShareBusiness.Cost.Tp_Cost_Method_Type.TANKM;
            // A ratio of 1 leaves the fuel formulas in TranFunctions unchanged, since they
            // multiply by this ratio.
            rwAdd["ROUTE_POINT_RATIO"] = 1;
            rwAdd.EndEdit();
            return rwAdd;
        }
        #region Overrided methods
        /// <summary>
        /// The LEFT JOIN keeps detail rows whose SHIPPING_PR_DETAIL_ID has no match in
        /// DM_PR_DETAIL; those rows get a null name.
        /// </summary>
        public override void LoadData()
        {
            string sql = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME AS SHIPPING_PR_DETAIL_NAME " +
                            " from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".SHIPPING_PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// "where 1=0" returns no rows but still yields the full column schema, including the
        /// joined name column.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME AS SHIPPING_PR_DETAIL_NAME " +
                            " from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".SHIPPING_PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID" +
                            " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// The id is bound as a typed parameter named by BuildParameterName instead of being
        /// written into the SQL text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {

            string sql = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME AS SHIPPING_PR_DETAIL_NAME " +
                            " from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".SHIPPING_PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID" +
                            " where " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);

            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Loads every detail row that belongs to one parent key, with fr_key bound as a Guid
        /// parameter.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string sql = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME AS SHIPPING_PR_DETAIL_NAME " +
                            " from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".SHIPPING_PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID" +
                            " where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }
        #endregion

    }
}
