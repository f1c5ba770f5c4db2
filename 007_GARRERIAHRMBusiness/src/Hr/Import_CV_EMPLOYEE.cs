/*
 * Holds the working state for importing employee data, along with a constructor. The constructor
 * passes the main object and the label "Data Personnel" to the base class, then runs three load
 * steps one after another.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_CV_Employee : ObjectBase
    {
        /// <summary>
        /// These numeric working values start at zero on every new instance.
        /// </summary>
        int iKeyID = 0;
        short shHierachyLV = 0;
        decimal deYearsOfExper = 0;

        /// <summary>
        /// None of these employee business references is assigned here, so each stays null until
        /// something sets it.
        /// </summary>
        private Hr_Employee_Infor itemEmpBusiness;
        private Hr_Employee_Contract itemEmpContractBusiness;
        private Hr_Employee_Position itemEmpPositionBusiness;
        private Hr_Employee_Status itemEmpStatusBusiness;
        private Hr_Employee_Other itemEmpOtherBusiness;
        private Hr_Employee_Images itemEmpImageBusiness;
        private Hr_Employee_Education itemEmpEducationBusiness;
        private Hr_Employee_Cerfitication itemEmpCerfiticationBusiness;
        private Hr_Employee_Health itemEmpHealthsBusiness;
        private Hr_Employee_Emergency_Contact itemEmpEmergencyContactBusiness;
        private Hr_Employee_History itemEmpHistorysBusiness;
        private Hr_Employee_Rewards_Faults itemEmpRewardsFaultsBusiness;
        private Hr_Employee_Politics itemEmpPoliticsBusiness;

        /// <summary>
        /// Each date defaults to the date the instance was created, with its time at midnight.
        /// </summary>
        DateTime IssuedDate = DateTime.Today;
        DateTime IssuedDate1 = DateTime.Today;
        DateTime BirthDate = DateTime.Today;
        /// <summary>
        /// The code and type strings start empty rather than null.
        /// </summary>
        string sEmpCode = string.Empty;
        string sEmpCodeC = string.Empty;
        string sEmpCodeD = string.Empty;
        string sEmployeeType = string.Empty;

        public Import_CV_Employee(GARRERIAMain ftsmain) : base(ftsmain, "Data Personnel")
        {
            // This runs only after the base constructor has finished, and the three loads then run
            // in this fixed order.
            LoadData();
            LoadFields();
            LoadOtherDm();
        }
    }
}
