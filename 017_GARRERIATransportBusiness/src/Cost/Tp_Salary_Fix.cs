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
    /// Holds fixed salary prices by organization, each valid from VALID_DATE.
    /// </summary>
    public class Tp_Salary_Fix : Base.Classes.ObjectBase
    {
        // Có phải lấy theo 1 cột của CLS_LXE không ?
        bool mIsDriverForm = false;
        // Có phải lấy theo 1 cột của CLS_QLXE không ?
        bool mIsManageForm = false;
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Tp_Salary_Fix(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Tp_Salary_Fix")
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
        public Tp_Salary_Fix(Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tp_Salary_Fix")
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
        public Tp_Salary_Fix(Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tp_Salary_Fix")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }
     

        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is declared Currency here, the same as in Tp_Salary_Cost.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
        }
        /// <summary>
        /// Thiết lập các quyền được xử lý
        /// </summary>
        public override void SetRole()
        {
            //(Gán quyền truy cập new edit delete save ... )
            GARRERIAFunction = GARRERIAFunctionCollection.TP_SALARY_COST;
        }
    }
}
