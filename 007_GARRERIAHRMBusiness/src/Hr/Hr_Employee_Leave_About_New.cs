/*
 * Holds filter values and working state for an employee leave object built on ObjectBase, which
 * receives a fixed identifier string from the constructor. The constructor calls LoadData only
 * when isempty is false, then always calls LoadOtherDm with an empty string, LoadFields and
 * LoadReasonObligated in that order.
 */
using DevExpress.Utils.Svg;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        /// <summary>
        /// Start_Date keeps the current time of day, while End_Date below is cut to midnight, so
        /// after construction End_Date is usually earlier than Start_Date.
        /// </summary>
        public DateTime Start_Date = TimeTools.Now;
        public DateTime End_Date = TimeTools.Now.Date;
        public string Employee_Id = "";
        public string Pr_Organization_Id = "";
        public string Leave_Reason_Id = "";
        public string Job_Tran_Status_Id = "";
        public string ListPrKey = "";
        public string Status = "";
        public string UserType = "";
        public bool IsManage = false;
        public string Job_Tran_Id = "";
        public string Step_Employee_Id = "";
        public string Position_Id_Search = "";
        public string Organization_Id_Search = "";
        public Hr_Employee_Leave_New_V1 leaveNewV1 = null;
        public bool IsSabbaticalNew = false;
        public bool is_Register = false;
        public bool is_Approved = false;
        public string Datefilter = "";
        public bool diff_cancel = false;
        public bool diff_approved = false;
        public int IsShowByStep = 0;
        public int IsNotShowByStep = 0;
        public double numHoursPastReg = 0;
        private Dictionary<int, DataTable> _dic_tb;
        /// <summary>
        /// Passes the main application object and a fixed identifier string on to ObjectBase.
        /// </summary>
        public Hr_Employee_Leave_About_New(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "b5274a76-a145-11ec-a2de-1803732cc361")
        {
            // With isempty true only LoadData is skipped; the three calls below still run.
            if (!isempty)
                LoadData();

            LoadOtherDm("");
            LoadFields();
            LoadReasonObligated();
        }

        private DataRow[] _dr_tuychinh;
        private DataTable _tb_masterLeave = null;
        private DataTable _tb_detailLeave = null;

        private string imName = "";
        private string masterName = "";

        private int addLine = 0;
        private int statusMasterLeave = 1;
        private string Hr_Employee_Leave_Request_Id = "";

        private bool isBenefit = false;
    }
}
