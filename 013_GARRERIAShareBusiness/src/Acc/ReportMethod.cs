/*
 * Defines three report-method codes and returns them as combo-box items, each labelled by
 * localizing REPORT_METHOD_ followed by the code.
 */
using System.Collections.Generic;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public static class ReportMethod
    {
        #region ======================= Constanst ==========================
        public static string NKC = "NKC";
        public static string CTGS = "CTGS";
        public static string NKCT = "NKCT";

        #endregion ==================== Constanst ==========================

        public static List<ItemCombobox> GetReportMethodList(GARRERIAMain ftsmain)
        {
            // A new list is built on each call, so changes one caller makes to it don't reach
            // other callers.
            List<ItemCombobox> collection = new List<ItemCombobox>();
            // Add order fixes display order: NKC, CTGS, then NKCT. For example, NKC is labelled by
            // the key REPORT_METHOD_NKC.
            collection.Add(new ItemCombobox(NKC, ftsmain.MsgManager.Localize("REPORT_METHOD_" + NKC)));
            collection.Add(new ItemCombobox(CTGS, ftsmain.MsgManager.Localize("REPORT_METHOD_" + CTGS)));
            collection.Add(new ItemCombobox(NKCT, ftsmain.MsgManager.Localize("REPORT_METHOD_" + NKCT)));
            return collection;
        }
    }
}
