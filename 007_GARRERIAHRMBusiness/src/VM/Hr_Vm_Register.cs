/*
 * Builds a register object keyed by Constants.d_Hr_Vm_Register, either loading its own data or
 * wrapping a supplied DataSet, and carries public string and flag fields for employee, job
 * transaction, organization and position values. Every constructor ends by calling LoadFields.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        #region Properties

        public string pr_key = string.Empty;

        public bool IsLoadNow;
        public DateTime time_start, time_end;
        private string _Employee_id = string.Empty;
                
        public string Job_Tran_Id = string.Empty;

        public string Job_Tran_Id_2 = string.Empty;

        public string Job_Tran_Status_Id = string.Empty;

        public string Step_Employee_Id = string.Empty;

        public string htmlbody;

        private Sys_SendMail send_mail;

        public bool IsManage;
        public string Pr_Org_Id = string.Empty;
        public string Group_Position_Id = string.Empty;        
        public string Position_Id_Search = string.Empty;
        public string Organization_Id_Search = string.Empty;

        /// <summary>
        /// Plain get and set over _Employee_id, which starts as an empty string rather than null.
        /// </summary>
        public string Employee_id
        {
            get { return _Employee_id; }
            set { _Employee_id = value; }
        }



        #endregion
        #region Constructors

        /// <summary>
        /// LoadData always runs before LoadFields here.
        /// </summary>
        public Hr_Vm_Register(GARRERIAMain ftsmain)
            : base(ftsmain, Constants.d_Hr_Vm_Register)
        {
            LoadData();
            LoadFields();
        }

        public Hr_Vm_Register(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constants.d_Hr_Vm_Register)
        {
            // When isempty is true, LoadData is skipped and only LoadFields runs.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but nodanhmuc is passed through to the base constructor.
        /// </summary>
        public Hr_Vm_Register(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Constants.d_Hr_Vm_Register, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Takes an existing DataSet, so LoadData is never called.
        /// </summary>
        public Hr_Vm_Register(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Constants.d_Hr_Vm_Register)
        {
            LoadFields();
        }
        /// <summary>
        /// Passes tablename along with ds to the base constructor.
        /// </summary>
        public Hr_Vm_Register(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Constants.d_Hr_Vm_Register)
        {
            LoadFields();
        }
        #endregion
    }
}
