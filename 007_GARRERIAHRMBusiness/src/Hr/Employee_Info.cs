/*
 * Holds three string values (data, password and user id) as plain get/set properties with no
 * checks, so any value, null included, is stored exactly as given.
 */
namespace GARRERIA.HRMBusiness.HR
{
        public class Employee_Info
        {
            string data;

            public string Data
            {
                get { return data; }
                set { data =value; }
            }
        string password;

            public string Password
            {
                get { return password; }
                set { password = value; }
            }
        string userId;

            public string UserId
            {
                get { return userId; }
                set { userId = value; }
            }
        }
}
