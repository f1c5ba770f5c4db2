/*
 * Holds the data for one employee as a single Staff object: identity, birth, place, position,
 * department and contact details.
 */
namespace GARRERIA.HRMBusiness.Ixvilia_Econtract.EcontractModels
{
    public class Hrm_Employee
    {
        public Staff staff { get; set; }

        public class Staff
        {
            public string other_id { get; set; }
            public string code { get; set; }
            public string name { get; set; }
            public string country_code { get; set; }
            public string country_name { get; set; }
            public string folk_code { get; set; }
            public string folk_name { get; set; }
            public string province_code { get; set; }
            public string province_name { get; set; }
            public string address { get; set; }
            public string identity_card_number { get; set; }
            public string identity_card_number_issued { get; set; }
            /// <summary>
            /// This date and date_of_birth are kept as strings, so any date format is left to
            /// whoever fills or reads them.
            /// </summary>
            public string identity_card_number_issued_date { get; set; }
            public string date_of_birth { get; set; }
            public string position_code { get; set; }
            public string position_name { get; set; }
            public string department_code { get; set; }
            public string department_name { get; set; }
            public string organization { get; set; }
            public string email { get; set; }
            public string mobile { get; set; }
            /// <summary>
            /// The only field that is not a string.
            /// </summary>
            public int sex { get; set; }
        }
    }
}
