/*
 * Holds the data for one electronic contract: its file bytes, type, name, number, date and staff
 * reference, plus where the signature goes.
 */
using System;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract.EcontractModels
{
    public class Hrm_Econtract
    {
        public Contract contract { get; set; }
        public class Contract
        {
            public string other_id { get; set; }
            public string authorize_code { get; set; }
            /// <summary>
            /// The raw bytes of the contract document.
            /// </summary>
            public byte[] file_content { get; set; }
            public string contract_type { get; set; }  
            public string contract_name { get; set; } 
            public string contract_number { get; set; }
            public DateTime contract_date { get; set; }
            public string staff_other_id { get; set; }
            public Signature_Config signature_config { get; set; }
        }                     
        /// <summary>
        /// Page and position are kept as strings, not numbers.
        /// </summary>
        public class Signature_Config
        {
            public string page_no { get; set; }
            public string position { get; set; }
        }
    }
}
