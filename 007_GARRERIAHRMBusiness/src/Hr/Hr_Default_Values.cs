/*
 * Supplies default identifiers for staff records in two ways: four fixed identifier strings held
 * as static fields, and eight static getters that each look up one key in the SystemVars of the
 * passed GARRERIAMain and return its text. The getters keep no state and do not touch the fields,
 * so a caller chooses the fixed value or the configured one, and each call reads the settings
 * again.
 */
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Holds the default identifiers that staff records fall back on. Some are fixed in code and
    /// the rest are read from the system settings of the given GARRERIAMain.
    /// </summary>
    public partial class Hr_Default_Values
    {
        public Hr_Default_Values() { }
        /// <summary>
        /// Static but not readonly, so any code may reassign these, and every later reader sees the
        /// change.
        /// </summary>
        public static string EMPLOYEE_STATUS = "041ef7e2-d75a-4371-8471-d5c91a4bdda3";
        public static string PROBATIONARY_CONTRACT = "981c1874-97cb-4f68-9c04-ccb585d7a4b1";
        public static string DF_ORGANIZATION = "b4e622de-cdd5-4e05-ab56-d876ad5218a3";
        public static string DF_POSITION = "0af32735-4fef-4ff2-bf02-c9c51128b2e3";
        /// <summary>
        /// Reads the EMPLOYEE_INDEX setting and does not consult the EMPLOYEE_STATUS field; ftsmain
        /// is dereferenced directly, so it must not be null.
        /// </summary>
        public static string GetEmployee_Status_Default(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["EMPLOYEE_INDEX"].ToString();
        }
        public static string GetEmployee_Status_WorkOff(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["PER_WORKING_STATUS_WORKOFF"].ToString();
        }
        public static string GetEmployee_Contract_Default(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["BASIC_CONTRACT_DEFAULT"].ToString();
        }
        public static string GetOrganization_Default(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["HR_ORGANIZATION_DEFAULT"].ToString();
        }
        public static string GetPosition_Default(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["HR_POSITION_DEFAULT"].ToString();
        }
        public static string GetLevel_Default(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["HR_LEVEL_DEFAULT"].ToString();
        }
        public static string GetPermanent_Adresss(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            return ftsmain.SystemVars["HR_PERMANENT_ADDRESS"].ToString();
        }
        public static string GetCareer_Default(GARRERIAMain ftsmain)
        {
            string strPlan = string.Empty;
            // As with the other getters, the result is whatever ToString yields for the stored
            // setting, with no trimming or validation.
            return ftsmain.SystemVars["HR_CAREER_DEFAULT"].ToString();
        }
    }
}
