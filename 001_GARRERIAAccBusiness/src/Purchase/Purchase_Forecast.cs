using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Purchase
{
    /// <summary>
    /// Đối tượng dự báo mua hàng - gồm các hàm thêm mới, load theo kỳ dữ liệu và bộ lọc tổ chức, load các DM liên quan.
    /// Để tạo được một đối tượng mới như đối tượng này thì người phát triển phải nắm bắt:
    ///  - Logic của table dự báo mua hàng
    ///  - Các giá trị, DM... có liên quan tới table dự báo mua hàng
    /// </summary>
    public class Purchase_Forecast : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// LoadData runs here before any period is set, so mDataPeriod is still null and the object
        /// starts with an empty table. It fills only after SetDataPeriod is called.
        /// </summary>
        public Purchase_Forecast(GARRERIAMain ftsmain)
            : base(ftsmain, "purchase_forecast")
        {
            //Bộ lọc theo tổ chức
            IsOrganizationFilter = true;
            //Load dữ liệu mặc định theo bộ lọc tổ chức
            LoadData();
            //Load các giá trị

            LoadFields();
        }

        /// <summary>
        /// This overload leaves IsOrganizationFilter at its base value. A load here therefore takes
        /// the unfiltered branch unless the base sets the filter on.
        /// </summary>
        public Purchase_Forecast(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "purchase_forecast")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the given DataSet as it is and loads no data.
        /// </summary>
        public Purchase_Forecast(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "purchase_forecast")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        /// <summary>
        /// Throws if no period has been set. AddNew reads this value, so SetDataPeriod must come
        /// before adding rows.
        /// </summary>
        public DateTime DayStart
        {
            get
            {
                return mDataPeriod.DayStart;
            }
        }

        public DateTime DayEnd
        {
            get
            {
                return mDataPeriod.DayEnd;
            }
        }

        private ReportPeriod mDataPeriod;
        public void SetDataPeriod(ReportPeriod dataperiod)
        {
            // Changing the period always reloads the data and replaces the rows currently loaded.
            mDataPeriod = dataperiod;
            LoadData();
        }


        /// <summary>
        /// Cập nhật danh sách các trường thông tin.
        /// Mỗi đối tượng đều phải có danh sách này để load dữ liệu và cập nhật
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
            // ITEM_NAME comes only from the join with DM_ITEM and is not a column of
            // PURCHASE_FORECAST, so it is left out when saving.
            ExcludedFieldList = "ITEM_NAME";
        }

        /// <summary>
        /// Cập nhật danh sách các DM cần phải load thêm.
        /// Mỗi đối tượng đều phải chỉ rõ các bảng DM cần phải load
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet does not already have it, so a table
            // shared by another object is not loaded twice. RefreshDm always reloads.
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        /// <summary>
        /// Cập nhật danh sách DM khi cần refresh lại.
        /// Mỗi đối tượng đều phải chỉ rõ các danh sách các bảng DM
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        /// <summary>
        /// Thêm mới một dòng
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // New rows take the user's organization and the current period dates. The period dates
            // keep a new row inside the DAY_START/DAY_END filter, so it shows again on reload.
            DataRow r = base.AddNew();
            r["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            r["DAY_START"] = DayStart;
            r["DAY_END"] = DayEnd;
            r.EndEdit();
            return r;
        }
        /// <summary>
        /// Hàm set phân quyền cho đối tượng này
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PURCHASE_FORECAST;
        }
        /// <summary>
        /// Load dữ liệu dự báo mua hàng theo kỳ dữ liệu.
        /// Nếu có bộ lọc tổ chức thì chỉ load dữ liệu theo bộ lọc tổ chức.
        /// Nếu chưa có kỳ dữ liệu thì load dữ liệu rỗng
        /// </summary>
        public override void LoadData()
        {
            if (mDataPeriod != null)
            {
                string l_sql;
                if (IsOrganizationFilter == true)
                {
                    // Replace rewrites every ORGANIZATION_ID in the filter as
                    // PURCHASE_FORECAST.ORGANIZATION_ID, so the filter clearly applies to the
                    // forecast rows and not to the joined DM_ITEM table.
                    l_sql = "select PURCHASE_FORECAST.*,DM_ITEM.ITEM_NAME FROM PURCHASE_FORECAST LEFT JOIN DM_ITEM ON PURCHASE_FORECAST.ITEM_ID=DM_ITEM.ITEM_ID "
                        + "WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "PURCHASE_FORECAST.ORGANIZATION_ID") + " AND DAY_START=" + GARRERIA.Base.Utilities.Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + GARRERIA.Base.Utilities.Functions.ParseDate(mDataPeriod.DayEnd)
                        + " order by PURCHASE_FORECAST.ITEM_ID";
                    LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(l_sql));
                }
                else
                {
                    string l_sql1 = "select PURCHASE_FORECAST.*,DM_ITEM.ITEM_NAME FROM PURCHASE_FORECAST LEFT JOIN DM_ITEM ON PURCHASE_FORECAST.ITEM_ID=DM_ITEM.ITEM_ID "
                         + " WHERE DAY_START = " + GARRERIA.Base.Utilities.Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + GARRERIA.Base.Utilities.Functions.ParseDate(mDataPeriod.DayEnd)
                         + " order by PURCHASE_FORECAST.ITEM_ID";
                    LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(l_sql1));
                }
                return;
            }
            LoadEmptyData();
        }
        /// <summary>
        /// Load dữ liệu rỗng.
        /// Dùng trong trường hợp khi chưa có kỳ dữ liệu
        /// </summary>
        public override void LoadEmptyData()
        {
            string l_sql = "select PURCHASE_FORECAST.*,DM_ITEM.ITEM_NAME FROM PURCHASE_FORECAST LEFT JOIN DM_ITEM ON PURCHASE_FORECAST.ITEM_ID=DM_ITEM.ITEM_ID "
                + "WHERE 1=0 order by PURCHASE_FORECAST.ITEM_ID";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(l_sql));
        }
    }
}
