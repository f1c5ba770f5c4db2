/*
 * Plain data carriers for a warranty record and the assets it covers, holding values with no
 * validation or logic. WarrantyModel holds one warranty request together with a list of ASSETSNO
 * entries, each pairing an asset number with its name. Dates are nullable, so an unset date stays
 * null instead of DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// One asset entry, pairing an asset number with its name; both are null until set.
    /// </summary>
    public class ASSETSNO
    {
        private string _ASSETS_NO;
        private string _ASSETS_NAME;
        public string ASSETS_NO { get { return _ASSETS_NO; } set { _ASSETS_NO = value; } }
        public string ASSETS_NAME { get { return _ASSETS_NAME; } set { _ASSETS_NAME = value; } }
    }


    public class WarrantyModel
    {
        private string _PR_KEY;
        /// <summary>
        /// Null until assigned; a new model has no list, so callers must set one before adding
        /// entries.
        /// </summary>
        private List<ASSETSNO> _ASSETS_NO;
        private string _ASSETS_COMPONENT_ID;
        private DateTime? _WARRANTY_DATE;
        private DateTime? _DATE_OF_PAYMEMT;
        private string _PERSON_WARRANTY;
        private string _EMPLOYEE_ID_CHECK;
        private string _EMPLOYEE_ID_APPROVED;
        private string _WARRANTY_REASON;
        private string _WARRANTY_NOTE;
        private string _WARRANTY_STATUS;
        private string _REQUEST_WARRANTY_TYPE;

        /// <summary>
        /// The cost is held as text, so whoever reads it must parse it and handle its format.
        /// </summary>
        private string _WARRANTY_COST;
        /// <summary>
        /// Typed as object, so any value can be stored here, and readers must cast it.
        /// </summary>
        private object _USER_ID;
        private string _ORGANIZATION_ID;
        private DateTime? _CREATE_DATE;
        private string _TRAN_NO_REQUEST;
        public string PR_KEY { get { return _PR_KEY; } set { _PR_KEY = value; } }
        public List<ASSETSNO> ASSETS_NO { get { return _ASSETS_NO; } set { _ASSETS_NO = value; } }
        public string ASSETS_COMPONENT_ID { get { return _ASSETS_COMPONENT_ID; } set { _ASSETS_COMPONENT_ID = value; } }
        public DateTime? WARRANTY_DATE { get { return _WARRANTY_DATE; } set { _WARRANTY_DATE = value; } }
        public DateTime? DATE_OF_PAYMEMT { get { return _DATE_OF_PAYMEMT; } set { _DATE_OF_PAYMEMT = value; } }
        public string PERSON_WARRANTY { get { return _PERSON_WARRANTY; } set { _PERSON_WARRANTY = value; } }
        public string EMPLOYEE_ID_CHECK { get { return _EMPLOYEE_ID_CHECK; } set { _EMPLOYEE_ID_CHECK = value; } }
        public string EMPLOYEE_ID_APPROVED { get { return _EMPLOYEE_ID_APPROVED; } set { _EMPLOYEE_ID_APPROVED = value; } }
        public string WARRANTY_REASON { get { return _WARRANTY_REASON; } set { _WARRANTY_REASON = value; } }
        public string WARRANTY_NOTE { get { return _WARRANTY_NOTE; } set { _WARRANTY_NOTE = value; } }
        public string WARRANTY_STATUS { get { return _WARRANTY_STATUS; } set { _WARRANTY_STATUS = value; } }
        public string REQUEST_WARRANTY_TYPE { get { return _REQUEST_WARRANTY_TYPE; } set { _REQUEST_WARRANTY_TYPE = value; } }
        public string WARRANTY_COST { get { return _WARRANTY_COST; } set { _WARRANTY_COST = value; } }
        public object USER_ID { get { return _USER_ID; } set { _USER_ID = value; } }
        public string ORGANIZATION_ID { get { return _ORGANIZATION_ID; } set { _ORGANIZATION_ID = value; } }
        public DateTime? CREATE_DATE { get { return _CREATE_DATE; } set { _CREATE_DATE = value; } }
        public string TRAN_NO_REQUEST { get { return _TRAN_NO_REQUEST; } set { _TRAN_NO_REQUEST = value; } }
    }
}
