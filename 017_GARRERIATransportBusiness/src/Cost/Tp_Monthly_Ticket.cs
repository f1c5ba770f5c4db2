/*
 * Manages monthly bridge-toll ticket rows, each tying a bridge and a vehicle to a month, year,
 * cost and purchase date. LoadData selects tickets joined to DM_VEHICLE and, when the
 * VEHICLE_BY_ORGANIZATION system variable is true, adds an organization condition. It then loads
 * the organization, vehicle and bridge lookups. AddNew seeds the current month and year.
 * CheckBusinessRules rejects added or modified rows whose month is outside 1 to 12 or whose bridge
 * or vehicle is empty. No constructor here sets IsOrganizationFilter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.TransportBusiness.Cost
{
    /// <summary>
    /// Khai báo vé tháng (phí cầu đường )
    /// </summary>
    [Serializable]
    public class Tp_Monthly_Ticket : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Holds the row most recently created by AddNew.
        /// </summary>
        private DataRow drCurrent;
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Monthly_Ticket(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Monthly_Ticket")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Monthly_Ticket(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Monthly_Ticket")
        {
            // When isempty is true, the query is skipped and only the field list is set up.
            if (!isempty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Tp_Monthly_Ticket(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Monthly_Ticket")
        {
            // Works on the DataSet passed in. No query runs and no lookups are loaded here.
            LoadFields();
        }

        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // PR_KEY is the only field registered with true as the last argument; every other
            // field passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRIDGE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", System.Data.DbType.String, false));
            // MONTH and YEAR are registered as Int32. CheckBusinessRules later reads MONTH with an
            // int cast.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH",  System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR",  System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_PURCHASE", System.Data.DbType.Date, false));
        }
        /// <summary>
        /// Thiết lập các quyền được xử lý
        /// </summary>
        public override void SetRole()
        {
            //(Gán quyền truy cập new edit delete save ... )
            GARRERIAFunction = GARRERIAFunctionCollection.TP_MONTHLY_TICKET;
        }
        /// <summary>
        /// Tạo một dòng mới và đưa vào bảng dữ liệu
        /// </summary>
        /// <returns>DataRow</returns>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Defaults to today's month and year as text. For example, a row added in March gets
            // MONTH "3" and the current year.
            row["MONTH"] = DateTime.Now.Month.ToString();
            row["YEAR"] = DateTime.Now.Year.ToString();
            drCurrent = row;
            return row;
        }
        /// <summary>
        /// Nạp các bảng danh mục dùng chung
        /// </summary>
        public override void LoadOtherDm()
        {
            // DM_ORGANIZATION is loaded first because the vehicle filter below is built from that
            // table when VEHICLE_BY_ORGANIZATION is true.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION","ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
            {
                // The system variable is unboxed directly to bool, so a null or non-bool value
                // throws here instead of falling through to the else branch.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1 AND " + Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
                else
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1");
            }
          
            // DM_BRIDGE is loaded with all its columns and no row filter.
            if (DataSet.Tables.IndexOf("DM_BRIDGE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRIDGE", "*", "1=1");
        }
        /// <summary>
        /// Nạp các bảng danh mục dùng chung
        /// </summary>
        public override void RefreshDm()
        {
            // Vehicles and bridges are reloaded every time. DM_ORGANIZATION is not reloaded, and
            // its current contents feed the vehicle filter.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1 AND " + Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]));
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VEHICLE_TYPE_ID,IS_HIRE_OUTSIDE", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRIDGE", "*", "1=1");
        }
        /// <summary>
        /// Các kiểm soát logic trước khi ghi
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, and any exception they throw stops the checks below.
            base.CheckBusinessRules();
            // i counts every row in DataTable.Rows, including unchanged and deleted ones, so the
            // index in the exception matches the row's position in the table.
            int i = 0;
            //Kiểm tra các điều kiện cần thiết
            foreach (DataRow row in DataTable.Rows)
            {
                // Only new or edited rows are validated. Other rows are skipped but still advance
                // i.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // For example, MONTH 0 fails the <1 test and MONTH 13 fails the >12 test. Each
                    // throws MSG_INVALID_MONTH naming the MONTH column and row index i.
                    if ((int)row["MONTH"] <1 || (int)row["MONTH"] >12)
                        throw new GARRERIAException(null, "MSG_INVALID_MONTH", TableName, "MONTH", i);

                    // DBNull's ToString returns an empty string, so a null BRIDGE_ID is rejected
                    // here as well as an empty one. The same holds for VEHICLE_ID below.
                    if (row["BRIDGE_ID"].ToString() == String.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_BRIDGE_ID", TableName, "BRIDGE_ID", i);
                    if (row["VEHICLE_ID"].ToString() == "")
                        throw new GARRERIAException(null, "MSG_INVALID_VEHICLE_ID", TableName, "VEHICLE_ID", i);
                }
                i++;
            }
        }
        /// <summary>
        /// Nạp tất cả dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The inner join with DM_VEHICLE drops tickets whose VEHICLE_ID has no vehicle row.
            // Only ticket columns are selected.
            string sql = @"
                    SELECT  TP_MONTHLY_TICKET.* 
                    FROM    dbo.TP_MONTHLY_TICKET ,
                            dbo.DM_VEHICLE
                    WHERE   dbo.DM_VEHICLE.VEHICLE_ID = dbo.TP_MONTHLY_TICKET.VEHICLE_ID";
            // When the variable is true, this appends the condition that
            // Dm_Organization.GetOrganizationFilter builds from the DataSet's DM_ORGANIZATION
            // table.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("VEHICLE_BY_ORGANIZATION"))
                sql += " AND " + Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // Lookups are loaded after the tickets. Each one is skipped if the DataSet already
            // holds it.
            LoadOtherDm();
        }
    }
}
