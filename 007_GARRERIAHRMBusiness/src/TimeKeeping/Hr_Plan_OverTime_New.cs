/*
 * Holds state for an overtime plan business object tied to the "Hr_Plan_OverTime" table through
 * ObjectBase. The constructor reads system variables into private fields, then calls LoadData and
 * then LoadFields. Callers set the public fields, which hold search filters, date ranges, workflow
 * flags and mail content. When no second-approver setting resolves, a per-employee decimal lookup
 * is loaded from the database.
 */
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MimeKit;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        public string ShiftId;
        public bool IsLoadRIS = false;
        public bool IsLoadNow = false;
        public bool IsManage = false;
        public bool isShowNew = false;
        public string Employee_id
        {
            get
            {
                return strEmployee_id;
            }
            set
            {
                strEmployee_id = value;
            }
        }
        public DateTime time_start;
        public DateTime time_end;
        public DateTime mDay_Start, mDay_End;
        public string Status;
        public string htmlbody;
        public string ListPrKey;
        public string UserType;
        public string Org_Id;
        public string Group_Position_Id;
        private Sys_SendMail _mSys_SendMail;
        public string Position_Id_Search;
        public string Organization_Id_Search;
        public string Job_Tran_Id;
        public string Step_Employee_Id;
        private string strEmployee_id;
        public bool isAddNewTran = false;
        public bool is_Register = false;
        public string employee_id_reg;
        private int iCodePersonId;
        public bool Is_Incurred = false;
        private int iCodeUserId;
        private string[] iCodeFilterUserNames;
        public bool diff_cancel = false;
        public bool diff_approved = false;
        public int IsShowByStep = 0;
        public int IsNotShowByStep = 0;
        public decimal Num_Hours_Workday_A;
        private int iCodeNum_Hours_Workday_A;
        private int iCodeApproveBy1, iCodeApproveBy2;
        private bool _isApplyEoT = false;
        private Dictionary<string, decimal> _DiemDanh;

        /// <summary>
        /// GetSystemVars runs first, so every field it sets already has its value when LoadData and
        /// LoadFields run.
        /// </summary>
        public Hr_Plan_OverTime_New(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Plan_OverTime")
        {
            GetSystemVars();
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Each lookup has its own empty catch. A missing or unparsable variable leaves that field
        /// at its default (0, null or false), and the lookups after it still run.
        /// </summary>
        private void GetSystemVars()
        {



            try { iCodePersonId = Functions.ToInt32(GARRERIAMain.SystemVars["NVCHKCODECOLID"]); }
            catch (Exception) { }

            try { iCodeUserId = Functions.ToInt32(GARRERIAMain.SystemVars["NVCHKUSERIDCOLID"]); }
            catch (Exception) { }

            try { iCodeApproveBy2 = Functions.ToInt32(GARRERIAMain.SystemVars["NVOVERTIMEAPPROVEDBY2COLID"]); }
            catch (Exception) { }

            try
            {
                // Splits on commas, then drops duplicates and empty entries; for example "a,,b,a"
                // becomes ["a","b"]. If the variable is absent, the exception is swallowed and the
                // array stays null.
                iCodeFilterUserNames = GARRERIAMain.SystemVars["NVCHKFILTERUSERNAMECOLID"].ToString().Split(new char[] { ',' }).Distinct().Where(t => !string.IsNullOrEmpty(t)).ToArray();
            }
            catch (Exception) { }

            try
            {
                Num_Hours_Workday_A = Convert.ToDecimal(GARRERIAMain.SystemVars["NVCHKNUMHOURSWORKDAYCOLID"]);
            }
            catch (Exception) { }

            try
            {
                // Reads the same variable again, this time as an int. A failure in this conversion
                // does not affect the decimal value read just above.
                iCodeNum_Hours_Workday_A = Functions.ToInt32(GARRERIAMain.SystemVars["NVCHKNUMHOURSWORKDAYCOLID"]);
            }
            catch (Exception) { }

            try
            {
                iCodeApproveBy1 = Functions.ToInt32(GARRERIAMain.SystemVars["NVOVERTIMEAPPROVEDBY1COLID"]);
            }
            catch (Exception) { }

            // Also taken when the approver variable was missing or failed to parse. This block has
            // no try, so a database error here propagates out of the constructor.
            if(iCodeApproveBy2 == 0)
            {
                // A null filter array is replaced by an empty one, so the join yields an empty
                // string instead of throwing.
                var sSQL = string.Format("Z_EmployeesDiDanhExport_ByUserType", Functions.PopulateString(string.Join(",", iCodeFilterUserNames ?? new string[0])));
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                DataTable dtDiemDanh = GARRERIAMain.DbMain.LoadDataTable(cmd, "DiemDanh");
                // Maps Employee_Id to A_C28. ToDictionary throws on a duplicate or null employee
                // id, and Field<decimal> throws on a null A_C28.
                _DiemDanh = dtDiemDanh.AsEnumerable().ToDictionary(e => e.Field<string>("Employee_Id"), e => e.Field<decimal>("A_C28"));
            }

            try
            {
                // A null variable gives false without a conversion attempt. Any other value that
                // fails to convert is swallowed, and the flag stays false.
                _isApplyEoT = GARRERIAMain.SystemVars["IsApplyEOT"] == null ? false : Functions.ToBoolean(GARRERIAMain.SystemVars["IsApplyEOT"]);
            }
            catch (Exception) { }

        }
    }
}
