/*
 * Data-only model for one warranty record on an asset or component, holding request, check and
 * approval data with no behaviour of its own.
 */
using System;

namespace GARRERIA.HRMBusiness.ASM
{
    public class WarrantyModelOne
    {
        public string PR_KEY { get; set; }
        public string ASSETS_NO { get; set; }
        public string ASSETS_COMPONENT_ID { get; set; }
        /// <summary>
        /// Dates are nullable, so a record can carry no warranty, payment or creation date.
        /// </summary>
        public DateTime? WARRANTY_DATE { get; set; }
        public DateTime? DATE_OF_PAYMEMT { get; set; }
        public string PERSON_WARRANTY { get; set; }
        public string EMPLOYEE_ID_CHECK { get; set; }
        public string EMPLOYEE_ID_APPROVED { get; set; }
        public string WARRANTY_REASON { get; set; }
        public string WARRANTY_NOTE { get; set; }
        public string WARRANTY_STATUS { get; set; }
        public string REQUEST_WARRANTY_TYPE { get; set; }
        /// <summary>
        /// Cost is held as text, so any arithmetic needs a parse first.
        /// </summary>
        public string WARRANTY_COST { get; set; }
        public object USER_ID { get; set; }
        public string ORGANIZATION_ID { get; set; }
        public DateTime? CREATE_DATE { get; set; }
        public string TRAN_NO_REQUEST { get; set; }
    }
}
