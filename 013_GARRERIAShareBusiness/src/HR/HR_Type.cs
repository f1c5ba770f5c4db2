/*
 * Defines fixed string codes for HR record types, HR table names and history source types, and
 * turns each set into a localized combo-box list. Each GetComBoList builds a new list on every
 * call. It pairs every stored code with text from the main object's ResourceManager, and the code
 * itself is passed as both arguments to GetLocalizedText. The classes share no state beyond their
 * static code fields, and the methods need no particular call order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Holds the codes for an HR type choice, and GetComBoList offers them in a fixed order with a
    /// blank entry first.
    /// </summary>
    public class HR_Type
    {
        public HR_Type()
        {
        }

        public static string Extension = "Extension";
        public static string Non_Extension = "Non_Extension";
        public static string Waiting = "Waiting";
        /// <summary>
        /// Unlike the other codes in this class, this stored value is not the same text as its
        /// field name, so data saved with it and the resource key looked up for it both use this
        /// literal.
        /// </summary>
        public static string Other = "Khác";
        public static string None = "";

        /// <summary>
        /// Builds five items in this order: None, Extension, Non_Extension, Waiting, Other. Each
        /// item's value is the raw code, so whatever the user picks is stored as the code and not
        /// as the translated text.
        /// </summary>
        public static List<ItemCombobox> GetComBoList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> items = new List<ItemCombobox>();

            // The blank entry is not passed through the resource manager; its value and its
            // display text are both the None code as written.
            items.Add(new ItemCombobox(HR_Type.None, ""));
            // GetLocalizedText receives the code as its first and second arguments, so adding a
            // new type only needs a resource entry keyed by the same string.
            items.Add(new ItemCombobox(HR_Type.Extension, ftsmain.ResourceManager.GetLocalizedText(HR_Type.Extension, HR_Type.Extension)));
            items.Add(new ItemCombobox(HR_Type.Non_Extension, ftsmain.ResourceManager.GetLocalizedText(HR_Type.Non_Extension, HR_Type.Non_Extension)));
            items.Add(new ItemCombobox(HR_Type.Waiting, ftsmain.ResourceManager.GetLocalizedText(HR_Type.Waiting, HR_Type.Waiting)));
            items.Add(new ItemCombobox(HR_Type.Other, ftsmain.ResourceManager.GetLocalizedText(HR_Type.Other, HR_Type.Other)));

            return items;
        }
    }

    /// <summary>
    /// Lists HR and payroll table names as codes that can be picked from a combo box, each shown
    /// with localized text.
    /// </summary>
    public class HR_Table_Name
    {
        public HR_Table_Name()
        {
        }

        public static string HR_EMPLOYEE_INFO = "HR_EMPLOYEE_INFO";
        public static string HR_EMPLOYEE_EDUCATION = "HR_EMPLOYEE_EDUCATION";
        public static string HR_CERTIFICATION = "HR_CERTIFICATION";
        public static string HR_EMPLOYEE_IMAGES = "HR_EMPLOYEE_IMAGES";
        public static string HR_EMPLOYEE_HEALTH = "HR_EMPLOYEE_HEALTH";
        public static string HR_EMPLOYEE_EMERGENCY_CONTACT = "HR_EMPLOYEE_EMERGENCY_CONTACT";
        public static string HR_EMPLOYEE_PROFILE = "HR_EMPLOYEE_PROFILE";
        public static string HR_EMPLOYEE_BANK_ACCOUNT = "HR_EMPLOYEE_BANK_ACCOUNT";
        public static string HR_EMPLOYEE_ASSETS = "HR_EMPLOYEE_ASSETS";
        public static string HR_EMPLOYEE_REWARDS_FAULTS = "HR_EMPLOYEE_REWARDS_FAULTS";
        public static string HR_EMPLOYEE_CONTRACT = "HR_EMPLOYEE_CONTRACT";
        public static string HR_EMPLOYEE_POSITION = "HR_EMPLOYEE_POSITION";
        /// <summary>
        /// DM_HR_GROUP_SALARY is the one constant in this class that GetComBoList does not add, so
        /// it never appears in that list.
        /// </summary>
        public static string DM_HR_GROUP_SALARY = "DM_HR_GROUP_SALARY";
        public static string HR_EMPLOYEE_STATUS = "HR_EMPLOYEE_STATUS";
        public static string HR_EMPLOYEE_HISTORY = "HR_EMPLOYEE_HISTORY";
        public static string HR_EMPLOYEE_HISTORY_UNJOIN_INS = "HR_EMPLOYEE_HISTORY_UNJOIN_INS";
        public static string HR_EMPLOYEE_POLITICS = "HR_EMPLOYEE_POLITICS";
        public static string HR_TRAINING_EMPLOYEE = "HR_TRAINING_EMPLOYEE";
        public static string HR_EMPLOYEE_UNIFORM = "HR_EMPLOYEE_UNIFORM";
        public static string PR_EMPLOYEE_SALARY_NEW = "PR_EMPLOYEE_SALARY_NEW";

        /// <summary>
        /// Returns 19 items, one for each constant above except DM_HR_GROUP_SALARY, in declaration
        /// order. Every item follows the same pattern: the table name is the value and its
        /// localized text is the label. A new table therefore needs both a constant and an Add call
        /// here to show up.
        /// </summary>
        public static List<ItemCombobox> GetComBoList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> items = new List<ItemCombobox>();

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_INFO, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_INFO, HR_Table_Name.HR_EMPLOYEE_INFO)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_EDUCATION, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_EDUCATION, HR_Table_Name.HR_EMPLOYEE_EDUCATION)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_CERTIFICATION, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_CERTIFICATION, HR_Table_Name.HR_CERTIFICATION)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_IMAGES, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_IMAGES, HR_Table_Name.HR_EMPLOYEE_IMAGES)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_HEALTH, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_HEALTH, HR_Table_Name.HR_EMPLOYEE_HEALTH)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_EMERGENCY_CONTACT, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_EMERGENCY_CONTACT, HR_Table_Name.HR_EMPLOYEE_EMERGENCY_CONTACT)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_PROFILE, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_PROFILE, HR_Table_Name.HR_EMPLOYEE_PROFILE)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_BANK_ACCOUNT, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_BANK_ACCOUNT, HR_Table_Name.HR_EMPLOYEE_BANK_ACCOUNT)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_ASSETS, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_ASSETS, HR_Table_Name.HR_EMPLOYEE_ASSETS)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_REWARDS_FAULTS, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_REWARDS_FAULTS, HR_Table_Name.HR_EMPLOYEE_REWARDS_FAULTS)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_CONTRACT, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_CONTRACT, HR_Table_Name.HR_EMPLOYEE_CONTRACT)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_POSITION, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_POSITION, HR_Table_Name.HR_EMPLOYEE_POSITION)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_STATUS, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_STATUS, HR_Table_Name.HR_EMPLOYEE_STATUS)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_HISTORY, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_HISTORY, HR_Table_Name.HR_EMPLOYEE_HISTORY)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_HISTORY_UNJOIN_INS, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_HISTORY_UNJOIN_INS, HR_Table_Name.HR_EMPLOYEE_HISTORY_UNJOIN_INS)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_POLITICS, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_POLITICS, HR_Table_Name.HR_EMPLOYEE_POLITICS)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_TRAINING_EMPLOYEE, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_TRAINING_EMPLOYEE, HR_Table_Name.HR_TRAINING_EMPLOYEE)));

            items.Add(new ItemCombobox(HR_Table_Name.HR_EMPLOYEE_UNIFORM, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_EMPLOYEE_UNIFORM, HR_Table_Name.HR_EMPLOYEE_UNIFORM)));

            items.Add(new ItemCombobox(HR_Table_Name.PR_EMPLOYEE_SALARY_NEW, ftsmain.ResourceManager.GetLocalizedText(HR_Table_Name.PR_EMPLOYEE_SALARY_NEW, HR_Table_Name.PR_EMPLOYEE_SALARY_NEW)));

            return items;
        }
    }

    /// <summary>
    /// Holds the two codes for where a history record came from, offered in a combo box.
    /// </summary>
    public class History_Source_Type
    {
        public History_Source_Type()
        {
        }

        public static string Out_Source = "Out_Source";
        public static string In_Source = "In_Source";

        /// <summary>
        /// Returns the Out_Source item first and the In_Source item second, each localized with its
        /// own code as the key.
        /// </summary>
        public static List<ItemCombobox> GetComBoList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> items = new List<ItemCombobox>();

            items.Add(new ItemCombobox(History_Source_Type.Out_Source, ftsmain.ResourceManager.GetLocalizedText(History_Source_Type.Out_Source, History_Source_Type.Out_Source)));
            items.Add(new ItemCombobox(History_Source_Type.In_Source, ftsmain.ResourceManager.GetLocalizedText(History_Source_Type.In_Source, History_Source_Type.In_Source)));

            return items;
        }
    }
}
