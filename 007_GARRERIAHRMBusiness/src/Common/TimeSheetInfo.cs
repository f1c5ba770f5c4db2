/*
 * Plain data holders for timesheet exchange: a header with company code and type carries a list of
 * per-employee day rows, in two variants, plus a small company-and-date record named for advance
 * salary. TimeSheetInfo rows include total_day_salary, while TimeSheetInfo2 rows carry only
 * employee code, work day and date, so the two headers cannot share a row list. All values are
 * strings that start null, with no parsing or checks here.
 */
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// data stays null until assigned; type is stored as given, with no accepted values enforced in
    /// this class.
    /// </summary>
    public class TimeSheetInfo
    {
        private string _company_code = null;
        private string _type = null;
        /// <summary>
        /// The setter stores the list reference as given, so later changes to the caller's list
        /// show through data.
        /// </summary>
        private List<TimeSheetInfoData> _data = null;
        public TimeSheetInfo() 
        {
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
        public List<TimeSheetInfoData> data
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
    /// Each row ties its values to an employee_code and a date; total_day_salary and work_day are
    /// text, so a value like 1.5 reaches callers unparsed.
    /// </summary>
    public class TimeSheetInfoData
    {
        private string _employee_code = null;
        private string _total_day_salary = null;
        private string _work_day = null;
        private string _date = null;

        public TimeSheetInfoData() { }

        public string employee_code
        {
            get
            {
                return _employee_code;
            }
            set
            {
                _employee_code = value;
            }
        }
        public string total_day_salary
        {
            get
            {
                return _total_day_salary;
            }
            set
            {
                _total_day_salary = value;
            }
        }
        public string work_day
        {
            get
            {
                return _work_day;
            }
            set
            {
                _work_day = value;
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
    }

    /// <summary>
    /// Same header as TimeSheetInfo but typed to TimeSheetInfoData2, so a list of the richer rows
    /// cannot be assigned to data.
    /// </summary>
    public class TimeSheetInfo2
    {
        private string _company_code = null;
        private string _type = null;
        private List<TimeSheetInfoData2> _data = null;
        public TimeSheetInfo2() 
        {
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
        public List<TimeSheetInfoData2> data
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
    /// Row without total_day_salary; nothing here copies or converts between this and
    /// TimeSheetInfoData, so moving data across needs explicit mapping by the caller.
    /// </summary>
    public class TimeSheetInfoData2
    {
        private string _employee_code = null;
        private string _work_day = null;
        private string _date = null;

        public TimeSheetInfoData2() { }

        public string employee_code
        {
            get
            {
                return _employee_code;
            }
            set
            {
                _employee_code = value;
            }
        }
        public string work_day
        {
            get
            {
                return _work_day;
            }
            set
            {
                _work_day = value;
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
    }
    /// <summary>
    /// Holds only a company code and a date, both as text; the date format is not fixed here, so it
    /// must match whatever the reader expects.
    /// </summary>
    public class Weway_Advance_Salary 
    {
        private string _company_code = null;
        private string _date = null;
        
        public Weway_Advance_Salary() { }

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
    }

}
