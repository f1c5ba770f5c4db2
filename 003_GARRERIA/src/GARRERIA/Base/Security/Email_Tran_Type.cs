/*
 * Holds four email transaction-type codes and builds a combobox list that pairs each code with a
 * localized label from the message manager.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
namespace GARRERIA.Base.Security
{
    public static class Email_Tran_Type
    {
        public static string EMAIL_SALARY = "EMAIL_SALARY";
        public static string ACTIVE_USER = "ACTIVE_USER";
        public static string TIMEKEEPING = "TIMEKEEPING";

        public static string EMAIL_SALARY_V3 = "EMAIL_SALARY_V3";
        public static List<ItemCombobox> GetEmailTranTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> ret = new List<ItemCombobox>();
            // The label key is "Email_Payroll" plus the code, for example
            // "Email_PayrollTIMEKEEPING" for TIMEKEEPING. The order of these calls sets the list
            // order, so EMAIL_SALARY_V3 comes second.
            ret.Add(new ItemCombobox(EMAIL_SALARY, ftsmain.MsgManager.Localize("Email_Payroll" + EMAIL_SALARY)));
            ret.Add(new ItemCombobox(EMAIL_SALARY_V3, ftsmain.MsgManager.Localize("Email_Payroll" + EMAIL_SALARY_V3)));
            ret.Add(new ItemCombobox(ACTIVE_USER, ftsmain.MsgManager.Localize("Email_Payroll" + ACTIVE_USER)));
            ret.Add(new ItemCombobox(TIMEKEEPING, ftsmain.MsgManager.Localize("Email_Payroll" + TIMEKEEPING)));
            return ret;
        }

    }
}
