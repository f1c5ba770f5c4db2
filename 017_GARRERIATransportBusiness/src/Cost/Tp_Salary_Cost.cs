/*
 * Manages the dynamic salary price table, whose rows carry route, vehicle type, volume range,
 * distance, price type and price. The constructor with two flags decides the loading path:
 * LoadDataByPriceType runs when either flag is set and LoadData when neither is.
 * LoadDataByPriceType keeps 'LXE' rows for the driver flag and 'QLY' rows otherwise. Each load
 * joins DM_ROUTE for ROUTE_NAME, qualifies the organization column, orders by organization and
 * route, and then loads any missing route, price-detail and vehicle-type lookups. RefreshDm
 * reloads all three lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.TransportBusiness.Cost
{
    /// <summary>
    /// Bảng khai báo lương động
    /// </summary>
    public class Tp_Salary_Cost : Base.Classes.ObjectBase
    {
        // Có phải lấy theo 1 cột của CLS_LXE không ?
        bool mIsDriverForm = false;
        // Có phải lấy theo 1 cột của CLS_QLXE không ?
        bool mIsManageForm = false;
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Salary_Cost(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Salary_Cost")
        {
            // This flag is set before LoadData runs because LoadData reads it to choose the WHERE
            // clause.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Salary_Cost(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Salary_Cost")
        {
            IsOrganizationFilter = true;
            // When isempty is true, nothing is queried and only the field list is built.
            if (!isempty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Tp_Salary_Cost(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Salary_Cost")
        {
            // Uses the caller's DataSet, so no query runs here.
            IsOrganizationFilter = true;
            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Salary_Cost(Base.Systems.GARRERIAMain ftsmain, bool isdriverform, bool ismanageform)
            : base(ftsmain, "Tp_Salary_Cost")
        {
            // Both flags must be stored before loading, because LoadDataByPriceType reads
            // mIsDriverForm to choose the price type.
            mIsDriverForm = isdriverform;
            mIsManageForm = ismanageform;
            IsOrganizationFilter = true;
            // If both flags are true, the driver branch in LoadDataByPriceType wins and only 'LXE'
            // rows are loaded.
            if (!mIsManageForm && !mIsDriverForm)
                LoadData();
            else
                LoadDataByPriceType();

            LoadFields();
        }
        /// <summary>
        /// Builds an empty table that includes the joined ROUTE_NAME column, so new rows have the
        /// same shape as loaded ones, and then loads the lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = @"select TP_SALARY_COST.*,DM_ROUTE.ROUTE_NAME from TP_SALARY_COST LEFT JOIN DM_ROUTE ON TP_SALARY_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID WHERE 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Nạp tất cả dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The LEFT JOIN keeps salary rows that have no matching route, with ROUTE_NAME null
            // for them.
            string sql = "select TP_SALARY_COST.*,DM_ROUTE.ROUTE_NAME from TP_SALARY_COST LEFT JOIN DM_ROUTE ON TP_SALARY_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID";
            // The filter names ORGANIZATION_ID unqualified, and Replace prefixes every occurrence
            // with TP_SALARY_COST so the joined query refers to this table's column. For example,
            // ORGANIZATION_ID = 'X' becomes TP_SALARY_COST.ORGANIZATION_ID = 'X'.
            if (IsOrganizationFilter)
                sql = sql + " where " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TP_SALARY_COST.ORGANIZATION_ID");
            else
                sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue("TP_SALARY_COST", GARRERIAMain.UserInfo.OrganizationID).Replace("ORGANIZATION_ID", "TP_SALARY_COST.ORGANIZATION_ID");
            // Sorting by organization and then route keeps rows for one organization and route
            // next to each other.
            sql += " order by TP_SALARY_COST.organization_id, TP_SALARY_COST.route_id ";

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // DataTable is re-fetched from the DataSet so it refers to the table filled by this
            // load.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Virtual, so a subclass can change how the filtered loads are built.
        /// </summary>
        public virtual void LoadDataByPriceType()
        {
            string sql = "select TP_SALARY_COST.*,DM_ROUTE.ROUTE_NAME from TP_SALARY_COST LEFT JOIN DM_ROUTE ON TP_SALARY_COST.ROUTE_ID=DM_ROUTE.ROUTE_ID";
            if (IsOrganizationFilter)
                sql = sql + " where " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "TP_SALARY_COST.ORGANIZATION_ID");
            else
                sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue("TP_SALARY_COST", GARRERIAMain.UserInfo.OrganizationID).Replace("ORGANIZATION_ID", "TP_SALARY_COST.ORGANIZATION_ID");
            // The price-type condition is joined with AND after the organization condition. Any
            // case other than the driver flag, including the manage flag alone, yields 'QLY'.
            if (mIsDriverForm)
                sql = sql + " and price_type = 'LXE' ";
            else
                sql = sql + " and price_type = 'QLY' ";
            sql += " order by TP_SALARY_COST.organization_id, TP_SALARY_COST.route_id ";

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // Like LoadData, this reassigns DataTable after loading.
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded after the salary rows, as in LoadData.
            LoadOtherDm();
        }
        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call, so repeated calls do not duplicate
            // fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROUTE_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_TOTAL_FROM", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_TOTAL_TO", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_TYPE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTANCE", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            // PR_KEY is the only field passed true as the last argument, and here it is registered
            // as Currency.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TYPE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            // ROUTE_NAME comes from the DM_ROUTE join rather than from TP_SALARY_COST, and it is
            // named here while staying in the field list.
            ExcludedFieldList = "ROUTE_NAME";
        }
        /// <summary>
        /// Thiết lập các quyền được xử lý
        /// </summary>
        public override void SetRole()
        {
            //(Gán quyền truy cập new edit delete save ... )
            GARRERIAFunction = GARRERIAFunctionCollection.TP_SALARY_COST;
        }

        /// <summary>
        /// Nạp các bảng danh mục dùng chung
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup loads only active rows, and only when the DataSet does not already hold
            // that table.
            if (DataSet.Tables.IndexOf("DM_ROUTE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_VEHICLE_TYPE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "ACTIVE = 1");
        }
        /// <summary>
        /// Nạp các bảng danh mục dùng chung
        /// </summary>
        public override void RefreshDm()
        {
            // Reloads all three active-row lookups even when they are already present.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROUTE", "ROUTE_ID,ROUTE_NAME", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE_TYPE", "VEHICLE_TYPE_ID,VEHICLE_TYPE_NAME", "ACTIVE = 1");
        }
    }
}
