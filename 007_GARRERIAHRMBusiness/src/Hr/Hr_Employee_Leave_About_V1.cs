/*
 * Represents an employee-leave record built on ObjectBase with the
 * HRM.mStaticHr_Employee_Leave_About definition, and keeps the date, employee, organization and
 * approval values in plain fields. Every constructor passes that definition to the base and calls
 * LoadFields last. Some constructors call LoadData before LoadFields, some skip it, and one uses a
 * supplied DataSet instead.
 */
using DevExpress.Utils;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_V1 : ObjectBase
    {
        #region Field
        public bool is_update_leave = false;
        public bool ckSendEmail = false;
        public string URL;
        private bool isApprovalWeb = false;
        /// <summary>
        /// Ngày bắt đầu
        /// </summary>
        private DateTime ngayBD = System.DateTime.Today;
        /// <summary>
        /// Ngày kết thúc
        /// </summary>
        private DateTime ngayKT = System.DateTime.Today;
        /// <summary>
        /// ID nhân viên
        /// </summary>
        private string idNguoiNhan = string.Empty;
        private string idNguoiTao = string.Empty;
        /// <summary>
        /// Tổ chức
        /// </summary>
        private string orgName = string.Empty;
        public string Sabbatical_Reason_Id = string.Empty;
        #endregion

        #region Constructor
        public Hr_Employee_Leave_About_V1(GARRERIAMain ftsmain) : base(ftsmain, HRM.mStaticHr_Employee_Leave_About) 
        {
            
            // LoadData runs before LoadFields here, so the data is loaded first.
            LoadData();
            LoadFields();
           
        }
        public Hr_Employee_Leave_About_V1(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HRM.mStaticHr_Employee_Leave_About) 
        {
            // LoadData is skipped when isempty is true, but LoadFields still runs.
            if (false == isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Employee_Leave_About_V1(GARRERIAMain ftsmain, string condittion) : base(ftsmain, HRM.mStaticHr_Employee_Leave_About)
        {
            // The condition is set on the base before LoadData, so it is already in place when
            // loading starts.
            base.Condittion = condittion;
            LoadData();

            LoadFields();
        }
        /// <summary>
        /// A DataSet and table name go to the base, and LoadData is not called.
        /// </summary>
        public Hr_Employee_Leave_About_V1(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, HRM.mStaticHr_Employee_Leave_About)
        {
            LoadFields();
        }
        #endregion

        #region Function
        #endregion

        #region Get,Set
        /// <summary>
        /// Both dates start as today's date, with the time at midnight, when the object is created.
        /// </summary>
        public System.DateTime Day_Start 
        {
            get { return ngayBD; }
            set { ngayBD = value; }
        }
        public System.DateTime Day_End
        {
            get { return ngayKT; }
            set { ngayKT = value; }
        }
        /// <summary>
        /// This property reads and writes idNguoiTao, not idNguoiNhan.
        /// </summary>
        public string Employee_id
        {
            get { return idNguoiTao; }
            set { idNguoiTao = value; }
        }
        public string Pr_org_name
        {
            get { return orgName; }
            set { orgName = value; }
        }
        public bool IsApprovalWeb
        {
            get { return isApprovalWeb; }
            set { isApprovalWeb = value; }
        }
        #endregion

    }
}
