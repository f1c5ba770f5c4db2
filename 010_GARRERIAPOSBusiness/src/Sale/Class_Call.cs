/*
 * Provides the call type filter choices and the text for a stored call type code. The list holds
 * four entries: ALL plus the codes "0", "1" and "2". Each is labelled from the resource key
 * "CLASS_CALL_" plus the code, with Vietnamese default text.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Chi tiết cuộc gọi
    /// </summary>
    public static class Class_Call
    {
        /// <summary>
        /// ALL appears only in the combo box list. GetNameType_Call has no case for it, so passing
        /// "ALL" returns an empty string.
        /// </summary>
        public static string ALL = "ALL";
        public static string CALL_OUT = "0";
        public static string CALL_IN = "1";
        public static string CALL_IN_OUT = "2";
        public static List<ItemCombobox> GetClassCallList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(ALL, ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + ALL, "---Tất cả---")),
                new ItemCombobox(CALL_OUT, ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + CALL_OUT, "Cuộc gọi 1 chiều đi")),
                new ItemCombobox(CALL_IN, ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + CALL_IN, "Cuộc gọi 1 chiều đến")),
                new ItemCombobox(CALL_IN_OUT, ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + CALL_IN_OUT, "Cuộc gọi 2 chiều"))
            };
        }

        public static string GetNameType_Call(GARRERIAMain ftsmain, string type_id)
        {
            // The case labels repeat the literal values of CALL_OUT, CALL_IN and CALL_IN_OUT and
            // must be kept in step with those fields. Null or unknown codes give an empty string.
            switch (type_id)
            {
                case "0":
                    return ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + CALL_OUT, "Cuộc gọi 1 chiều đi");
                case "1":
                    return ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + CALL_IN, "Cuộc gọi 1 chiều đến");
                case "2":
                    return ftsmain.ResourceManager.GetLocalizedText("CLASS_CALL_" + CALL_IN_OUT, "Cuộc gọi 2 chiều");
                default:
                    return String.Empty;
            }
        }
    }
}
