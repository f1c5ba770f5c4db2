#region Using
using System;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Cost;
using GARRERIA.Tools;

#endregion
namespace GARRERIA.TransportBusiness.Cost
{
    /// <summary>
    ///  Bảng giá theo khoảng cách
    /// </summary>
    public class Tp_Price_Ranges : Base.Classes.ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Price_Ranges(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "TP_PRICE_RANGES")
        {
            // The flag is set before LoadData so that the load is filtered by organization.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Price_Ranges(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "TP_PRICE_RANGES")
        {
            IsOrganizationFilter = true;
            if (!isempty)
                LoadData();

            LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Tp_Price_Ranges(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "TP_PRICE_RANGES")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        #endregion Constructors
        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            // KM_FROM and KM_TO bound the distance range that PRICE applies to, with effect from
            // VALID_DATE.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KM_FROM", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FUEL_COST_METHOD", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KM_TO", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", System.Data.DbType.Date, false));
        }
        /// <summary>
        /// Thiết lập các quyền được xử lý
        /// </summary>
        public override void SetRole()
        {
            //(Gán quyền truy cập new edit delete save ... )
            GARRERIAFunction = GARRERIAFunctionCollection.TP_PRICE_RANGES;
        }

        /// <summary>
        /// New rows default to the TANKM fuel cost method.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();

            row["FUEL_COST_METHOD"] = Tp_Cost_Method_Type.TANKM;
            return row;
        }

        /// <summary>
        /// Các kiểm soát logic trước khi ghi
        /// </summary>
        public override void CheckBusinessRules()
        {
            // No rules of its own beyond those in the base class.
            base.CheckBusinessRules();

        }
    }
}
