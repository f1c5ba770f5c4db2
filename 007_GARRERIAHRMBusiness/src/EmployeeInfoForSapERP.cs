/*
 * Holds one employee's record as plain settable properties, each backed by a private field, with
 * no checks or logic between them. The text fields start as empty strings. The three date-like
 * fields are typed as object, so callers can store a date, DBNull.Value or null, and readers must
 * check the type before converting. Extra values sit in a separate userField object reached
 * through userFields, which stays null until a caller assigns one. No method here enforces which
 * fields must be filled, so completeness is up to whoever fills the object.
 */
using System;

namespace GARRERIA.HRMBusiness
{
    public class EmployeeInfoForSapERP
    {
        #region Construct
        public EmployeeInfoForSapERP()
        {
        }
        #endregion

        #region Field
        /// <summary>
        /// birthDay_V, passportExpDate_V and passportIssueDate_V have no initializer, so they read
        /// as null until set, unlike startDate_V, which starts as DBNull.Value.
        /// </summary>
        object birthDay_V;
        object passportExpDate_V;
        object passportIssueDate_V;
        /// <summary>
        /// With no initializer, sex_V reads as 0 until a caller sets it.
        /// </summary>
        short sex_V;
        /// <summary>
        /// Each string field starts as string.Empty, so a getter returns "" rather than null until
        /// set. A setter still accepts null, and after that the getter returns null.
        /// </summary>
        string bankAccount_V = string.Empty;
        string bankBranch_V = string.Empty;
        string bankCode_V = string.Empty;
        string bankName_V = string.Empty;
        string birthDayCountry_V = string.Empty;
        string code_V = string.Empty;
        string costCenter_V = string.Empty;
        string department_V = string.Empty;
        string email_V = string.Empty;
        string firstName_V = string.Empty;
        string homeBlock_V = string.Empty;
        string homeBuilding_V = string.Empty;
        string homeCity_V = string.Empty;
        string homeCountryCode_V = string.Empty;
        string homeCounty_V = string.Empty;
        string homePhone_V = string.Empty;
        string homeStreet_V = string.Empty;
        string homeStreetNo_V = string.Empty;
        string idNo_V = string.Empty;
        string jobTitle_V = string.Empty;
        string lastName_V = string.Empty;
        /// <summary>
        /// maritalStatus_V starts at 2 rather than the default 0, so a new object reports 2 until a
        /// caller sets another value.
        /// </summary>
        short maritalStatus_V = 2;
        string managerCode_V = string.Empty;
        string middleName_V = string.Empty;
        string mobilePhone_V = string.Empty;
        string officeExt_V = string.Empty;
        string officePhone_V = string.Empty;
        string passportNo_V = string.Empty;
        string passportIssuer_V = string.Empty;
        string position_V = string.Empty;
        string remark_V = string.Empty;
        /// <summary>
        /// startDate_V is the only object field that starts as DBNull.Value. Code that tests for
        /// null alone will treat an unset start date as a real value.
        /// </summary>
        object startDate_V = DBNull.Value;
        string userCode_V = string.Empty;
        /// <summary>
        /// userFields_V has no initializer and stays null until assigned, so reading members
        /// through userFields on a new object throws a NullReferenceException.
        /// </summary>
        userField userFields_V;
        string workBlock_V = string.Empty;
        string workBuilding_V = string.Empty;
        string workCity_V = string.Empty;
        string workCounty_V = string.Empty;
        string workCountryCode_V = string.Empty;
        string workStreet_V = string.Empty;
        string workStreetNo_V = string.Empty;
        #endregion

        #region Properties
        public string bankAccount
        {
            get { return bankAccount_V; }
            set { bankAccount_V = value; }
        }
        public string bankBranch
        {
            get { return bankBranch_V; }
            set { bankBranch_V = value; }
        }
        public string bankCode
        {
            get { return bankCode_V; }
            set { bankCode_V = value; }
        }
        public string bankName
        {
            get { return bankName_V; }
            set { bankName_V = value; }
        }
        /// <summary>
        /// Any object can be stored here, because the setter does no conversion or type check.
        /// </summary>
        public object birthDay
        {
            get { return birthDay_V; }
            set { birthDay_V = value; }
        }
        public string birthDayCountry
        {
            get { return birthDayCountry_V; }
            set { birthDayCountry_V = value; }
        }
        public string code
        {
            get { return code_V; }
            set { code_V = value; }
        }
        public string costCenter
        {
            get { return costCenter_V; }
            set { costCenter_V = value; }
        }
        public string department
        {
            get { return department_V; }
            set { department_V = value; }
        }
        public string email
        {
            get { return email_V; }
            set { email_V = value; }
        }
        public string firstName
        {
            get { return firstName_V; }
            set { firstName_V = value; }
        }
        public string homeBlock
        {
            get { return homeBlock_V; }
            set { homeBlock_V = value; }
        }
        public string homeBuilding
        {
            get { return homeBuilding_V; }
            set { homeBuilding_V = value; }
        }
        public string homeCity
        {
            get { return homeCity_V; }
            set { homeCity_V = value; }
        }
        public string homeCountryCode
        {
            get { return homeCountryCode_V; }
            set { homeCountryCode_V = value; }
        }
        public string homeCounty
        {
            get { return homeCounty_V; }
            set { homeCounty_V = value; }
        }
        public string homePhone
        {
            get { return homePhone_V; }
            set { homePhone_V = value; }
        }
        public string homeStreet
        {
            get { return homeStreet_V; }
            set { homeStreet_V = value; }
        }
        public string homeStreetNo
        {
            get { return homeStreetNo_V; }
            set { homeStreetNo_V = value; }
        }
        public string idNo
        {
            get { return idNo_V; }
            set { idNo_V = value; }
        }
        public string jobTitle
        {
            get { return jobTitle_V; }
            set { jobTitle_V = value; }
        }
        public string lastName
        {
            get { return lastName_V; }
            set { lastName_V = value; }
        }
        /// <summary>
        /// No range check is made, so any short value is stored as given, and the default of 2 is
        /// returned until the setter is called.
        /// </summary>
        public short maritalStatus
        {
            get { return maritalStatus_V; }
                set { maritalStatus_V = value; }
        }
        public string managerCode
        {
            get { return managerCode_V; }
            set { managerCode_V = value; }
        }
        public string middleName
        {
            get { return middleName_V; }
            set { middleName_V = value; }
        }
        public string mobilePhone
        {
            get { return mobilePhone_V; }
            set { mobilePhone_V = value; }
        }
        public string officeExt
        {
            get { return officeExt_V; }
            set { officeExt_V = value; }
        }
        public string officePhone
        {
            get { return officePhone_V; }
            set { officePhone_V = value; }
        }

        /// <summary>
        /// Like birthDay, this stores any object unchecked, and it reads as null until set.
        /// </summary>
        public object passportExpDate
        {
            get { return passportExpDate_V; }
            set { passportExpDate_V = value; }
        }
        public object passportIssueDate
        {
            get { return passportIssueDate_V; }
            set { passportIssueDate_V = value; }
        }
        public string passportNo
        {
            get { return passportNo_V; }
            set { passportNo_V = value; }
        }
        public string passportIssuer
        {
            get { return passportIssuer_V; }
            set { passportIssuer_V = value; }
        }
        public string position
        {
            get { return position_V; }
            set { position_V = value; }
        }
        public string remark
        {
            get { return remark_V; }
            set { remark_V = value; }
        }
        /// <summary>
        /// No range check is made, and the value is 0 until set.
        /// </summary>
        public short sex
        {
            get { return sex_V; }
            set { sex_V = value; }
        }
        /// <summary>
        /// The getter returns DBNull.Value until a caller assigns another value, including null.
        /// </summary>
        public object startDate
        {
            get { return startDate_V; }
            set { startDate_V = value; }
        }
        public string userCode
        {
            get { return userCode_V; }
            set { userCode_V = value; }
        }
        /// <summary>
        /// The getter returns the stored reference itself, so changes made through it show up in
        /// this object's userField.
        /// </summary>
        public userField userFields
        {
            get { return userFields_V; }
            set { userFields_V = value; }
        }
        public string workBlock
        {
            get { return workBlock_V; }
            set { workBlock_V = value; }
        }
        public string workBuilding
        {
            get { return workBuilding_V; }
            set { workBuilding_V = value; }
        }
        public string workCity
        {
            get { return workCity_V; }
            set { workCity_V = value; }
        }
        public string workCounty
        {
            get { return workCounty_V; }
            set { workCounty_V = value; }
        }
        public string workCountryCode
        {
            get { return workCountryCode_V; }
            set { workCountryCode_V = value; }
        }
        public string workStreet
        {
            get { return workStreet_V; }
            set { workStreet_V = value; }
        }
        public string workStreetNo
        {
            get { return workStreetNo_V; }
            set { workStreetNo_V = value; }
        }
        #endregion
    }

}
