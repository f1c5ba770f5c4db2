/*
 * Plain data holders for a company registration exchange. CompanyRegInfo carries an owner name and
 * a list of per-company records, while CompanyRegInfoResult and Weway_ResponseResult hold
 * result-style fields such as error and message. Every member is a string or a list backed by a
 * private field that starts null. No class here validates, parses or converts anything, so callers
 * must fill and interpret the values themselves. The lower-case underscored property names are
 * what any name-based mapping sees, so renaming one changes that mapping.
 */
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// Top-level record holding one owner name and any number of company entries; data stays null
    /// until a list is assigned, so readers must check for null before iterating.
    /// </summary>
    public class CompanyRegInfo
    {
        private string _owner_name = null;
        /// <summary>
        /// This is the only member that is not a string, and the setter stores the list reference
        /// as given, so later changes to the caller's list show through data.
        /// </summary>
        private List<CompanyRegInfoData> _data  = null;
        public CompanyRegInfo() 
        {  
        }

        public string owner_name
        {
            get
            {
                return _owner_name;
            }
            set
            {
                _owner_name = value;
            }
        }
        public List<CompanyRegInfoData> data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }
    /// <summary>
    /// One company entry; type is a free string, with no allowed values enforced here.
    /// </summary>
    public class CompanyRegInfoData
    {
        private string _type = null;
        private string _company_name = null;
        private string _tax_code = null;
        private string _email = null;
        private string _address = null;
        private string _user_contact = null;
        /// <summary>
        /// Percentages, day counts and the payroll date are kept as text, so a value like 50 or 26
        /// reaches callers unparsed and any format checks fall to them.
        /// </summary>
        private string _advance_percentage = null;
        private string _fc_number = null;
        private string _standard_working_days = null;
        private string _payroll_payment_date = null;

        public CompanyRegInfoData() { }
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        public string company_name
        {
            get
            {
                return _company_name;
            }
            set
            {
                _company_name = value;
            }
        }
        public string tax_code
        {
            get
            {
                return _tax_code;
            }
            set
            {
                _tax_code = value;
            }
        }
        public string email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }
        public string address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        public string user_contact
        {
            get
            {
                return _user_contact;
            }
            set
            {
                _user_contact = value;
            }
        }

        public string advance_percentage
        {
            get
            {
                return _advance_percentage;
            }
            set
            {
                _advance_percentage = value;
            }
        }

        public string fc_number
        {
            get
            {
                return _fc_number;
            }
            set
            {
                _fc_number = value;
            }
        }
        public string standard_working_days
        {
            get
            {
                return _standard_working_days;
            }
            set
            {
                _standard_working_days = value;
            }
        }
        public string payroll_payment_date
        {
            get
            {
                return _payroll_payment_date;
            }
            set
            {
                _payroll_payment_date = value;
            }
        }
    }
    
    /// <summary>
    /// Result shape naming a company by name and code, with a date, error and message all held as
    /// text; nothing here decides whether error or message signals failure.
    /// </summary>
    public class CompanyRegInfoResult
    {
        private string _company_name = null;
        private string _company_code = null;
        private string _date = null;
        private string _error = null;
        private string _message = null;

        /// <summary>
        /// The empty constructor leaves all five fields null, so an unfilled result reads null
        /// rather than empty strings.
        /// </summary>
        public CompanyRegInfoResult() { }
        public string company_name
        {
            get
            {
                return _company_name;
            }
            set
            {
                _company_name = value;
            }
        }
        public string company_code
        {
            get
            {
                return _company_code;
            }
            set
            {
                _company_code = value;
            }
        }
        public string date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }
        public string error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
    }
    /// <summary>
    /// Generic reply with status, error, result and message as strings; result is plain text, so
    /// any structured content in it must be parsed by the caller.
    /// </summary>
    public class Weway_ResponseResult
    {
        private string _status = null;
        private string _error = null;
        private string _result = null;
        private string _message = null;

        public Weway_ResponseResult() { }
        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        public string error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }
        public string result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }
        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
    }
}
