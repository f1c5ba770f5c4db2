/*
 * Defines the string codes that identify the application's modules and builds localized lists of
 * code/caption pairs from them. Each caption comes from the main object's MsgManager, using the
 * key "COMMON" followed by the code, so each code needs a matching key in the message resources.
 * Two builders produce fixed lists, one as ItemCombobox items and one as ObjectInfo items. A third
 * builder takes any comma-separated string of codes. Every call creates a new list and localizes
 * each entry again.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.Base.Security
{
    public static partial class ModuleList
    {
        /// <summary>
        /// Each field's value equals its name. The builders read these fields when they run, so a
        /// value is both the code stored in each list item and the suffix of its localization key.
        /// </summary>
        public static string SYS = "SYS";
        public static string SHARE = "SHARE";        
        public static string HRM_ADMI = "HRM_ADMI";
        public static string HRM_REC = "HRM_REC";
        public static string HRM_INFO = "HRM_INFO";
        public static string HRM_TRAINING = "HRM_TRAINING";
        public static string HRM_INS = "HRM_INS";
        public static string HRM_TIME = "HRM_TIME";
        public static string HRM_SA = "HRM_SA";
        public static string HRM_PIT = "HRM_PIT";
        public static string HRM_SA_ITEM = "HRM_SA_ITEM";
        public static string HRM_EVALUATION = "HRM_EVALUATION";
        public static string HRM_ASM = "HRM_ASM";
        public static string HRM_LMS = "HRM_LMS";
        public static string HRM_MES = "HRM_MES";        
        public static string HRM_BUILDING = "HRM_BUILDING";
        public static string HRM_UNIFORM = "HRM_UNIFORM";
        public static string HRM_RATION = "HRM_RATION";

        public static string HRM_TR = "HRM_TR";
        public static string HRM_WEB = "HRM_WEB";
        public static string HRM_BI = "HRM_BI";
        public static string HRM_PMS = "HRM_PMS";
        public static string HRM_EWMS = "HRM_EWMS";
        public static string HRM_ADV_WELFARE = "HRM_ADV_WELFARE";

        public static string SYS_REPORT = "SYS_REPORT";
        /// <summary>
        /// Builds the full ItemCombobox list of 25 modules, in the order shown, which need not
        /// match the field order. Every item holds the code as its value and "COMMON"+code,
        /// localized, as its caption. ftsmain and its MsgManager are used on every line, so both
        /// must be set.
        /// </summary>
        public static List<ItemCombobox> GetModuleList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            lst.Add(new ItemCombobox(SYS, ftsmain.MsgManager.Localize("COMMON" + SYS)));
            lst.Add(new ItemCombobox(SHARE, ftsmain.MsgManager.Localize("COMMON" + SHARE)));
            lst.Add(new ItemCombobox(HRM_TR, ftsmain.MsgManager.Localize("COMMON" + HRM_TR)));
            lst.Add(new ItemCombobox(HRM_REC, ftsmain.MsgManager.Localize("COMMON" + HRM_REC)));
            lst.Add(new ItemCombobox(HRM_INFO, ftsmain.MsgManager.Localize("COMMON" + HRM_INFO)));
            lst.Add(new ItemCombobox(HRM_TIME, ftsmain.MsgManager.Localize("COMMON" + HRM_TIME)));
            lst.Add(new ItemCombobox(HRM_SA, ftsmain.MsgManager.Localize("COMMON" + HRM_SA)));
            lst.Add(new ItemCombobox(HRM_PIT, ftsmain.MsgManager.Localize("COMMON" + HRM_PIT)));
            lst.Add(new ItemCombobox(HRM_SA_ITEM, ftsmain.MsgManager.Localize("COMMON" + HRM_SA_ITEM)));
            lst.Add(new ItemCombobox(HRM_INS, ftsmain.MsgManager.Localize("COMMON" + HRM_INS)));
            lst.Add(new ItemCombobox(HRM_TRAINING, ftsmain.MsgManager.Localize("COMMON" + HRM_TRAINING)));
            lst.Add(new ItemCombobox(HRM_EVALUATION, ftsmain.MsgManager.Localize("COMMON" + HRM_EVALUATION)));
            lst.Add(new ItemCombobox(HRM_ASM, ftsmain.MsgManager.Localize("COMMON" + HRM_ASM)));
            lst.Add(new ItemCombobox(HRM_BUILDING, ftsmain.MsgManager.Localize("COMMON" + HRM_BUILDING)));
            lst.Add(new ItemCombobox(HRM_UNIFORM, ftsmain.MsgManager.Localize("COMMON" + HRM_UNIFORM)));
            lst.Add(new ItemCombobox(HRM_RATION, ftsmain.MsgManager.Localize("COMMON" + HRM_RATION)));
            lst.Add(new ItemCombobox(HRM_ADMI, ftsmain.MsgManager.Localize("COMMON" + HRM_ADMI)));
            lst.Add(new ItemCombobox(SYS_REPORT, ftsmain.MsgManager.Localize("COMMON" + SYS_REPORT)));
            lst.Add(new ItemCombobox(HRM_LMS, ftsmain.MsgManager.Localize("COMMON" + HRM_LMS)));
            lst.Add(new ItemCombobox(HRM_MES, ftsmain.MsgManager.Localize("COMMON" + HRM_MES)));
            lst.Add(new ItemCombobox(HRM_WEB, ftsmain.MsgManager.Localize("COMMON" + HRM_WEB)));
            lst.Add(new ItemCombobox(HRM_EWMS, ftsmain.MsgManager.Localize("COMMON" + HRM_EWMS)));
            lst.Add(new ItemCombobox(HRM_BI, ftsmain.MsgManager.Localize("COMMON" + HRM_BI)));
            lst.Add(new ItemCombobox(HRM_PMS, ftsmain.MsgManager.Localize("COMMON" + HRM_PMS)));
            lst.Add(new ItemCombobox(HRM_ADV_WELFARE, ftsmain.MsgManager.Localize("COMMON" + HRM_ADV_WELFARE)));
            // A new list is returned on each call, so callers may change it without affecting
            // later calls.
            return lst;
        }

        /// <summary>
        /// Turns a comma-separated code string into list items, keeping the input order and any
        /// duplicates. For example, "SYS,,HRM_SA" with isOrderby true gives two items whose
        /// captions are "1 - " and "2 - " followed by the localized captions for SYS and HRM_SA.
        /// Codes are not trimmed, so " HRM_SA" keeps its space in both the value and the
        /// localization key. listModule must not be null.
        /// </summary>
        public static List<ItemCombobox> GetModuleList(GARRERIAMain garreriaMain, string listModule, bool isOrderby = true)
        {
            List<ItemCombobox> lst = new List<ItemCombobox>();
            string[] arrModule;
            char[] delimiters = new char[] { ',' };
            // An empty input, or one with a trailing comma, produces empty parts. The loop below
            // skips them.
            arrModule = listModule.Split(delimiters);
            int i = 0;
            int j = 0;
            for (j = 0; j < arrModule.Length; ++j)
            {
                // Empty parts are skipped before the counter is incremented, so the numbering
                // stays continuous and starts at 1.
                if (arrModule[j] != string.Empty)
                {
                    i += 1;
                    if (isOrderby)
                    {
                        // With isOrderby set, a position prefix is added to the caption only. The
                        // item's value stays the bare code.
                        lst.Add(new ItemCombobox(arrModule[j], i.ToString() + " - " + garreriaMain.MsgManager.Localize("COMMON" + arrModule[j])));
                    }
                    else
                    {
                        lst.Add(new ItemCombobox(arrModule[j], garreriaMain.MsgManager.Localize("COMMON" + arrModule[j])));
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Builds the ObjectInfo counterpart of the fixed list, using the same key scheme. It has
        /// 24 entries, because HRM_WEB appears only in the ItemCombobox list, so HRM_EWMS follows
        /// HRM_MES directly here. When adding a module, update both builders.
        /// </summary>
        public static List<ObjectInfo> GetObjInfoModuleList(GARRERIAMain ftsmain)
        {
            List<ObjectInfo> lst = new List<ObjectInfo>();
            lst.Add(new ObjectInfo(SYS, ftsmain.MsgManager.Localize("COMMON" + SYS)));
            lst.Add(new ObjectInfo(SHARE, ftsmain.MsgManager.Localize("COMMON" + SHARE)));
            lst.Add(new ObjectInfo(HRM_TR, ftsmain.MsgManager.Localize("COMMON" + HRM_TR)));
            lst.Add(new ObjectInfo(HRM_REC, ftsmain.MsgManager.Localize("COMMON" + HRM_REC)));
            lst.Add(new ObjectInfo(HRM_INFO, ftsmain.MsgManager.Localize("COMMON" + HRM_INFO)));
            lst.Add(new ObjectInfo(HRM_TIME, ftsmain.MsgManager.Localize("COMMON" + HRM_TIME)));
            lst.Add(new ObjectInfo(HRM_SA, ftsmain.MsgManager.Localize("COMMON" + HRM_SA)));
            lst.Add(new ObjectInfo(HRM_PIT, ftsmain.MsgManager.Localize("COMMON" + HRM_PIT)));
            lst.Add(new ObjectInfo(HRM_SA_ITEM, ftsmain.MsgManager.Localize("COMMON" + HRM_SA_ITEM)));
            lst.Add(new ObjectInfo(HRM_INS, ftsmain.MsgManager.Localize("COMMON" + HRM_INS)));
            lst.Add(new ObjectInfo(HRM_TRAINING, ftsmain.MsgManager.Localize("COMMON" + HRM_TRAINING)));
            lst.Add(new ObjectInfo(HRM_EVALUATION, ftsmain.MsgManager.Localize("COMMON" + HRM_EVALUATION)));
            lst.Add(new ObjectInfo(HRM_ASM, ftsmain.MsgManager.Localize("COMMON" + HRM_ASM)));
            lst.Add(new ObjectInfo(HRM_BUILDING, ftsmain.MsgManager.Localize("COMMON" + HRM_BUILDING)));
            lst.Add(new ObjectInfo(HRM_UNIFORM, ftsmain.MsgManager.Localize("COMMON" + HRM_UNIFORM)));
            lst.Add(new ObjectInfo(HRM_RATION, ftsmain.MsgManager.Localize("COMMON" + HRM_RATION)));
            lst.Add(new ObjectInfo(HRM_ADMI, ftsmain.MsgManager.Localize("COMMON" + HRM_ADMI)));
            lst.Add(new ObjectInfo(SYS_REPORT, ftsmain.MsgManager.Localize("COMMON" + SYS_REPORT)));
            lst.Add(new ObjectInfo(HRM_LMS, ftsmain.MsgManager.Localize("COMMON" + HRM_LMS)));
            lst.Add(new ObjectInfo(HRM_MES, ftsmain.MsgManager.Localize("COMMON" + HRM_MES)));
            lst.Add(new ObjectInfo(HRM_EWMS, ftsmain.MsgManager.Localize("COMMON" + HRM_EWMS)));
            lst.Add(new ObjectInfo(HRM_BI, ftsmain.MsgManager.Localize("COMMON" + HRM_BI)));
            lst.Add(new ObjectInfo(HRM_PMS, ftsmain.MsgManager.Localize("COMMON" + HRM_PMS)));
            lst.Add(new ObjectInfo(HRM_ADV_WELFARE, ftsmain.MsgManager.Localize("COMMON" + HRM_ADV_WELFARE)));
            return lst;
        }
    }
}
