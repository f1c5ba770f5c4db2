/*
 * Supplies two fixed option lists for HR import: the import targets, which are view, table and
 * column keys, and the import result statuses. Each class copies its keys from Hr_My_Constant into
 * public static string fields. Its static builder then pairs every key with localized text fetched
 * through the GARRERIAMain passed in. The builders keep no state between calls: each call creates
 * a fresh list, and the text reflects whatever the localizing managers return at that moment.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Holds the import target keys. The instance constructor does nothing, so all use goes through
    /// the static fields and GetListDmImport.
    /// </summary>
    public class Hr_List_DM_Import
    {
        public Hr_List_DM_Import()
        { }

        public static string HR_EMPLOYEE_BANK_ACCOUNT = Hr_My_Constant.VIEW_HR_EMPLOYEE_BANK_ACCOUNT;

        public static string HR_EMPLOYEE_INFO = Hr_My_Constant.VIEW_HR_EMPLOYEE_INFO;


        public static string HR_EMPLOYEE_OTHER = Hr_My_Constant.VIEW_HR_EMPLOYEE_OTHER;


        /// <summary>
        /// Static initializers run once, in declaration order, when the class is first touched, so
        /// each field holds the constant's value from that moment. The fields are not readonly, so
        /// assigning one changes the key that every later GetListDmImport call uses.
        /// </summary>
        public static string HR_EMPLOYEE_EMERGENCY_CONTACT = Hr_My_Constant.TABLE_HR_EMPLOYEE_EMERGENCY_CONTACT;


        public static string PR_PIT_REDUCTION = Hr_My_Constant.TABLE_PR_PIT_REDUCTION;


        public static string HR_EMPLOYEE_EDUCATION = Hr_My_Constant.TABLE_HR_EMPLOYEE_EDUCATION;


        public static string HR_EMPLOYEE_HISTORY = Hr_My_Constant.TABLE_HR_EMPLOYEE_HISTORY;


        public static string HR_EMPLOYEE_HISTORY_UNJOIN_INS = Hr_My_Constant.TABLE_HR_EMPLOYEE_HISTORY_UNJOIN_INS;


        public static string DM_HR_GROUP_POSITION = Hr_My_Constant.TABLE_DM_HR_GROUP_POSITION;


        public static string DM_POSITION = Hr_My_Constant.TABLE_DM_POSITION;


        public static string DM_EMPLOYEE_LEVEL = Hr_My_Constant.TABLE_DM_EMPLOYEE_LEVEL;


        public static string DM_HR_CAREER = Hr_My_Constant.TABLE_DM_HR_CAREER;


        public static string DM_CONTRACT_TYPE = Hr_My_Constant.TABLE_DM_CONTRACT_TYPE;


        public static string DM_HR_UNIVERSITY = Hr_My_Constant.TABLE_DM_HR_UNIVERSITY;

        public static string DM_HR_CENTER = Hr_My_Constant.TABLE_DM_CENTER;

        public static string DM_ORGANIZATION = Hr_My_Constant.TABLE_DM_ORGANIZATION;

        public static string DM_PR_HR_ORGANIZATION_IMPORT = Hr_My_Constant.TABLE_DM_PR_HR_ORGANIZATION_IMPORT;

        public static string DM_TIMESHEET_YEAR_SABBATICAL = Hr_My_Constant.TABLE_DM_TIMESHEET_YEAR_SABBATICAL;

        public static string HR_EMPLOYEE_TEMP_IMPORT = Hr_My_Constant.TABLE_HR_EMPLOYEE_TEMP_IMPORT;

        public static string HR_EMPLOYEE_STATUS = Hr_My_Constant.VIEW_HR_EMPLOYEE_STATUS;
        /// <summary>
        /// From here on, the keys come from Hr_My_Constant column constants rather than table or
        /// view constants, yet GetListDmImport lists them alongside the tables above.
        /// </summary>
        public static string HR_EMPLOYEE_POSITION_IMPORT = Hr_My_Constant.COLUMN_HR_EMPLOYEE_POSITION_IMPORT;
        public static string HR_EMPLOYEE_POSITION_NOW = Hr_My_Constant.COLUMN_HR_EMPLOYEE_POSITION_NOW;
        public static string HR_EMPLOYEE_CONTRACT_IMPORT = Hr_My_Constant.COLUMN_HR_EMPLOYEE_CONTRACT_IMPORT;
        public static string HR_EMPLOYEE_CONTRACT_NOW = Hr_My_Constant.COLUMN_HR_EMPLOYEE_CONTRACT_NOW;

        public static string HR_EMPLOYEE_POLITICS = Hr_My_Constant.COLUMN_HR_EMPLOYEE_POLITICS;

        /// <summary>
        /// Builds 23 entries, each pairing a key with its display text. Most texts come from
        /// MsgManager.Localize given the key alone. Five entries (HR_EMPLOYEE_OTHER,
        /// DM_TIMESHEET_YEAR_SABBATICAL, HR_EMPLOYEE_CONTRACT_IMPORT, HR_EMPLOYEE_CONTRACT_NOW and
        /// HR_EMPLOYEE_POLITICS) instead call ResourceManager.GetLocalizedText with the key and a
        /// column constant. A null ftsmain throws NullReferenceException while building the first
        /// entry.
        /// </summary>
        public static List<ItemCombobox> GetListDmImport(GARRERIAMain ftsmain)
        {
            // Entries keep the order written here, which differs from the field declaration order;
            // for example, DM_HR_CENTER comes before DM_HR_UNIVERSITY. For the contract and
            // politics entries, the key and the second GetLocalizedText argument are the same
            // constant, because those fields were copied from that very column constant.
            List<ItemCombobox> list = new List<ItemCombobox>()
            {
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_OTHER, ftsmain.ResourceManager.GetLocalizedText(HR_EMPLOYEE_OTHER, Hr_My_Constant.COLUMN_HR_EMPLOYEE_OTHER)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_EMERGENCY_CONTACT, ftsmain.MsgManager.Localize(HR_EMPLOYEE_EMERGENCY_CONTACT)),
                new ItemCombobox(Hr_List_DM_Import.PR_PIT_REDUCTION, ftsmain.MsgManager.Localize(PR_PIT_REDUCTION)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_EDUCATION, ftsmain.MsgManager.Localize(HR_EMPLOYEE_EDUCATION)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_HISTORY, ftsmain.MsgManager.Localize(HR_EMPLOYEE_HISTORY)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_HISTORY_UNJOIN_INS, ftsmain.MsgManager.Localize(HR_EMPLOYEE_HISTORY_UNJOIN_INS)),
                new ItemCombobox(Hr_List_DM_Import.DM_HR_GROUP_POSITION, ftsmain.MsgManager.Localize(DM_HR_GROUP_POSITION)),
                new ItemCombobox(Hr_List_DM_Import.DM_POSITION, ftsmain.MsgManager.Localize(Hr_List_DM_Import.DM_POSITION)),
                new ItemCombobox(Hr_List_DM_Import.DM_EMPLOYEE_LEVEL, ftsmain.MsgManager.Localize(DM_EMPLOYEE_LEVEL)),
                new ItemCombobox(Hr_List_DM_Import.DM_HR_CAREER, ftsmain.MsgManager.Localize(DM_HR_CAREER)),
                new ItemCombobox(Hr_List_DM_Import.DM_CONTRACT_TYPE, ftsmain.MsgManager.Localize(DM_CONTRACT_TYPE)),
                new ItemCombobox(Hr_List_DM_Import.DM_HR_CENTER, ftsmain.MsgManager.Localize(Hr_List_DM_Import.DM_HR_CENTER)),
                new ItemCombobox(Hr_List_DM_Import.DM_HR_UNIVERSITY, ftsmain.MsgManager.Localize(DM_HR_UNIVERSITY)),
                new ItemCombobox(Hr_List_DM_Import.DM_TIMESHEET_YEAR_SABBATICAL, ftsmain.ResourceManager.GetLocalizedText(DM_TIMESHEET_YEAR_SABBATICAL, Hr_My_Constant.COLUMN_DM_TIMESHEET_YEAR_SABBATICAL)),
                new ItemCombobox(Hr_List_DM_Import.DM_ORGANIZATION, ftsmain.MsgManager.Localize(DM_ORGANIZATION)),
                new ItemCombobox(Hr_List_DM_Import.DM_PR_HR_ORGANIZATION_IMPORT, ftsmain.MsgManager.Localize(DM_PR_HR_ORGANIZATION_IMPORT)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_TEMP_IMPORT, ftsmain.MsgManager.Localize(HR_EMPLOYEE_TEMP_IMPORT)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_STATUS, ftsmain.MsgManager.Localize(HR_EMPLOYEE_STATUS)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_POSITION_IMPORT, ftsmain.MsgManager.Localize(HR_EMPLOYEE_POSITION_IMPORT)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_POSITION_NOW, ftsmain.MsgManager.Localize(HR_EMPLOYEE_POSITION_NOW)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_CONTRACT_IMPORT, ftsmain.ResourceManager.GetLocalizedText(HR_EMPLOYEE_CONTRACT_IMPORT, Hr_My_Constant.COLUMN_HR_EMPLOYEE_CONTRACT_IMPORT)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_CONTRACT_NOW, ftsmain.ResourceManager.GetLocalizedText(HR_EMPLOYEE_CONTRACT_NOW, Hr_My_Constant.COLUMN_HR_EMPLOYEE_CONTRACT_NOW)),
                new ItemCombobox(Hr_List_DM_Import.HR_EMPLOYEE_POLITICS, ftsmain.ResourceManager.GetLocalizedText(HR_EMPLOYEE_POLITICS, Hr_My_Constant.COLUMN_HR_EMPLOYEE_POLITICS)),
            };
            return list;
        }
    }

    public partial class Hr_List_Status_Import
    {
        /// <summary>
        /// Holds the status keys for import results. The empty constructor leaves all work to the
        /// static members.
        /// </summary>
        public Hr_List_Status_Import()
        { }

        public static string ADD_NEW = Hr_My_Constant.COLUMN_HR_ADD_NEW;
        public static string MODIFI = Hr_My_Constant.COLUMN_HR_MODIFI;

        public static string NOT_FOUND = Hr_My_Constant.COLUMN_HR_NOT_FOUND;

        public static string NO_CHANGE = Hr_My_Constant.COLUMN_HR_NO_CHANGE;

        public static string ERROR = Hr_My_Constant.COLUMN_HR_ERROR;

        /// <summary>
        /// Builds five entries in fixed order: add new, modify, not found, no change, error. Each
        /// is labelled through MsgManager.Localize using its own key. Callers that find entries by
        /// key rather than by position are unaffected if this order changes.
        /// </summary>
        public static List<ItemCombobox> GetListStatusImport(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>()
            {
                new ItemCombobox(Hr_List_Status_Import.ADD_NEW, ftsmain.MsgManager.Localize(ADD_NEW)),
                new ItemCombobox(Hr_List_Status_Import.MODIFI, ftsmain.MsgManager.Localize(MODIFI)),
                new ItemCombobox(Hr_List_Status_Import.NOT_FOUND, ftsmain.MsgManager.Localize(NOT_FOUND)),
                new ItemCombobox(Hr_List_Status_Import.NO_CHANGE, ftsmain.MsgManager.Localize(NO_CHANGE)),
                new ItemCombobox(Hr_List_Status_Import.ERROR, ftsmain.MsgManager.Localize(ERROR)),
            };
            return list;
        }
    }
}
