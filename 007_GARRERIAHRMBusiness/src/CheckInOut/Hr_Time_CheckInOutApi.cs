/*
 * A plain data holder for one check-in or check-out record. It carries the employee, the date and
 * time of the check, a minute adjustment, the check type, an image, map coordinates and address,
 * the approver, a comment, job transaction identifiers, a status and an organization. Every
 * property is a bare get/set over its own backing field with no validation or conversion, so
 * values are stored exactly as assigned. Until set, the DateTime fields hold DateTime.MinValue,
 * the decimal holds zero, and the strings and the byte array are null.
 */
using GARRERIA.Base.Systems;

using System;
using System.Data.Common;

using GARRERIA.Global;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.CheckInOut
{
   public  class Hr_Time_CheckInOutApi
    {
        string employeeId;

        public string Employee_Id
        {
            get { return employeeId; }
            set { employeeId = value; }
        }



        DateTime timeCheck;

        public DateTime Time_Check
        {
            get { return timeCheck; }
            set { timeCheck = value; }
        }



        /// <summary>
        /// Decimal rather than int, so fractional minutes are kept as given; nothing here limits
        /// the sign or range.
        /// </summary>
        decimal adjMinute;

        public decimal Adj_Minute
        {
            get { return adjMinute; }
            set { adjMinute = value; }
        }



        DateTime dateCheck;

        public DateTime Date_Check
        {
            get { return dateCheck; }
            set { dateCheck = value; }
        }



        string checkType;

        public string Check_Type
        {
            get { return checkType; }
            set { checkType = value; }
        }



        /// <summary>
        /// Arrays are reference types, so the getter hands out this same array, and changes a
        /// caller makes to its bytes are seen by this object.
        /// </summary>
        byte[] image;

        public byte[] Image
        {
            get { return image; }
            set { image = value; }
        }



        /// <summary>
        /// The coordinates are kept as text; nothing in this class parses them or checks that they
        /// form a valid position.
        /// </summary>
        string  mapX;

        public string Map_X
        {
            get { return mapX; }
            set { mapX = value; }
        }



        string  mapY;

        public string Map_Y
        {
            get { return mapY; }
            set { mapY = value; }
        }



        string  mapZ;

        public string Map_Z
        {
            get { return mapZ; }
            set { mapZ = value; }
        }



        string  adrressMap;

        public string Adrress_Map
        {
            get { return adrressMap; }
            set { adrressMap = value; }
        }



        string  approvedEmployeeId;

        public string Approved_Employee_Id
        {
            get { return approvedEmployeeId; }
            set { approvedEmployeeId = value; }
        }



        string  checkComment;

        public string Check_Comment
        {
            get { return checkComment; }
            set { checkComment = value; }
        }



        string  jobTranId;

        public string Job_Tran_Id
        {
            get { return jobTranId; }
            set { jobTranId = value; }
        }



        string  jobTranStatusId;

        public string Job_Tran_Status_Id
        {
            get { return jobTranStatusId; }
            set { jobTranStatusId = value; }
        }



        string  checkStatus;

        public string Check_Status
        {
            get { return checkStatus; }
            set { checkStatus = value; }
        }



        string  prOrganizationId;

        public string Pr_Organization_Id
        {
            get { return prOrganizationId; }
            set { prOrganizationId = value; }
        }



        /// <summary>
        /// Held apart from Employee_Id, and nothing here requires the two values to match.
        /// </summary>
        string  employeeIdCheck;

        public string Employee_Id_Check
        {
            get { return employeeIdCheck; }
            set { employeeIdCheck = value; }
        }



        /// <summary>
        /// Stored separately from Time_Check and Date_Check; the class does not derive one from the
        /// others or keep them consistent.
        /// </summary>
        DateTime timCheckFull;

        public DateTime Tim_Check_Full
        {
            get { return timCheckFull; }
            set { timCheckFull = value; }
        }



        string extraString1;

        public string Extra_String_1
        {
            get { return extraString1; }
            set { extraString1 = value; }
        }







        

        /// <summary>
        /// The constructor sets nothing, so every field keeps its default until a caller or an
        /// object initializer assigns it.
        /// </summary>
        public Hr_Time_CheckInOutApi()
        {
        }

    }
}
