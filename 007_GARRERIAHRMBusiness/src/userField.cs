/*
 * Holds a set of extra values, reached from EmployeeInfoForSapERP through its userFields property.
 * Most are strings, U_CMND_Date is a DateTime and U_AmountBH is a decimal, each exposed by a plain
 * property.
 */
using System;


namespace GARRERIA.HRMBusiness
{
    public class userField
    {
        #region Construct
        public userField()
        {
        }
        #endregion

        #region Field
        /// <summary>
        /// None of the string fields has an initializer, so each reads as null until set, unlike
        /// the strings in EmployeeInfoForSapERP, which start empty.
        /// </summary>
        string U_FullName_V;
        string U_ProTitles_V;
        string U_BHXHNo_V;
        string U_BHYTNo_V;
        /// <summary>
        /// U_DateAbs is stored as a string, not a DateTime, so any format a caller passes is kept
        /// as is.
        /// </summary>
        string U_DateAbs_V;
        string U_CMND_V;
        string U_CMND_Address_V;
        /// <summary>
        /// U_CMND_Date is a DateTime and reads as DateTime.MinValue until set.
        /// </summary>
        DateTime U_CMND_Date_V;
        string U_Tax_V;
        string U_JOB_V;
        string U_NS_V;
        string U_LoaiBH_V;
        /// <summary>
        /// U_AmountBH_V is a decimal that starts at 0, so an unset amount reads the same as a
        /// stored zero.
        /// </summary>
        decimal U_AmountBH_V;
        string U_CDTyoe_V;
        #endregion

        #region Properties
        public string U_FullName
        {
            get { return U_FullName_V; }
            set { U_FullName_V = value; }
        }
        public string U_ProTitles
        {
            get { return U_ProTitles_V; }
            set { U_ProTitles_V = value; }
        }
        public string U_BHXHNo
        {
            get { return U_BHXHNo_V; }
            set { U_BHXHNo_V = value; }
        }
        public string U_BHYTNo
        {
            get { return U_BHYTNo_V; }
            set { U_BHYTNo_V = value; }
        }
        public string U_DateAbs
        {
            get { return U_DateAbs_V; }
            set { U_DateAbs_V = value; }
        }
        public string U_CMND
        {
            get { return U_CMND_V; }
            set { U_CMND_V = value; }
        }
        public string U_CMND_Address
        {
            get { return U_CMND_Address_V; }
            set { U_CMND_Address_V = value; }
        }
        /// <summary>
        /// Unlike U_DateAbs, this property holds a real DateTime, and callers must supply a
        /// DateTime value.
        /// </summary>
        public DateTime U_CMND_Date
        {
            get { return U_CMND_Date_V; }
            set { U_CMND_Date_V = value; }
        }
        public string U_Tax
        {
            get { return U_Tax_V; }
            set { U_Tax_V = value; }
        }
        public string U_JOB
        {
            get { return U_JOB_V; }
            set { U_JOB_V = value; }
        }
        public string U_NS
        {
            get { return U_NS_V; }
            set { U_NS_V = value; }
        }
        public string U_LoaiBH
        {
            get { return U_LoaiBH_V; }
            set { U_LoaiBH_V = value; }
        }
        /// <summary>
        /// No range or sign check is made, so any decimal value is stored as given.
        /// </summary>
        public decimal U_AmountBH
        {
            get { return U_AmountBH_V; }
            set { U_AmountBH_V = value; }
        }
        /// <summary>
        /// The name is used as it stands, and the property stores any string, including null.
        /// </summary>
        public string U_CDTyoe
        {
            get { return U_CDTyoe_V; }
            set { U_CDTyoe_V = value; }
        }
        #endregion
    }

}
