/*
 * Holds one employee's time entry: a date, a date range, start and end times kept as text, an
 * activity type, a department, an employee code and a user ID. The properties only store and
 * return their backing fields.
 */
using System;


namespace GARRERIA.HRMBusiness
{
    public class EmployeeTimeSheet
    {
        #region Construct
        public EmployeeTimeSheet()
        {
        }
        #endregion

        #region Field
        /// <summary>
        /// activityType_V, startTime_V and endTime_V have no initializer and read as null, while
        /// department_V and employeeCode_V start as "".
        /// </summary>
        string activityType_V;
        /// <summary>
        /// The DateTime fields default to DateTime.MinValue until set, so an unset date cannot be
        /// told apart from that value.
        /// </summary>
        DateTime date_V;
        string department_V = string.Empty;
        DateTime dateFrom_V;
        DateTime dateTo_V;
        string employeeCode_V = string.Empty;
        string endTime_V;
        string startTime_V;
        int userID_V;
        #endregion

        #region Properties
        public string activityType
        {
            get { return activityType_V; }
            set { activityType_V = value; }
        }
        public DateTime date
        {
            get { return date_V; }
            set { date_V = value; }
        }
        public DateTime dateFrom
        {
            get { return dateFrom_V; }
            set { dateFrom_V = value; }
        }
        public DateTime dateTo
        {
            get { return dateTo_V; }
            set { dateTo_V = value; }
        }
        public string department
        {
            get { return department_V; }
            set { department_V = value; }
        }
        public string employeeCode
        {
            get { return employeeCode_V; }
            set { employeeCode_V = value; }
        }
        /// <summary>
        /// The time is stored as free text, and no format is checked or parsed here.
        /// </summary>
        public string endTime
        {
            get { return endTime_V; }
            set { endTime_V = value; }
        }
        public string startTime
        {
            get { return startTime_V; }
            set { startTime_V = value; }
        }
        /// <summary>
        /// userID reads as 0 until set.
        /// </summary>
        public int userID
        {
            get { return userID_V; }
            set { userID_V = value; }
        }
        #endregion
    }

}
