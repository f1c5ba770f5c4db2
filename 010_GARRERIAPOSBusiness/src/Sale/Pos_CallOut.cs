/*
 * Defines code lists for drop-downs and two parameter holders. Each static class keeps its codes
 * as public static strings. It builds a List<ItemCombobox> that pairs each code with text from
 * ftsmain.ResourceManager.GetLocalizedText, keyed by a prefix plus the code and given a Vietnamese
 * fallback. Where a lookup method exists, it maps a single code back to that same text.
 * ParametersZNS and ParametersSms only carry the values their constructors set.
 */
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.POSBusiness.Sale
{
    public static class Log_Status_Type
    {
        /// <summary>
        /// The switch in GetNameLog_Status_Type matches the literals "NEW" and "DONE", not these
        /// fields, so the fields must keep those exact values for list and lookup to agree.
        /// </summary>
        public static string NEW = "NEW", DONE = "DONE";
        public static List<ItemCombobox> GetLog_Status_TypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> itemlist = new List<ItemCombobox>();
            // The "ALL" entry has no matching field and is not handled by GetNameLog_Status_Type,
            // which returns string.Empty for it.
            itemlist.Add(new ItemCombobox("ALL", ftsmain.ResourceManager.GetLocalizedText("LOG_STATUS_TYPE_ALL", "Tất cả")));
            itemlist.Add(new ItemCombobox(NEW, ftsmain.ResourceManager.GetLocalizedText("LOG_STATUS_TYPE_" + NEW, "Chưa xử lý")));
            itemlist.Add(new ItemCombobox(DONE, ftsmain.ResourceManager.GetLocalizedText("LOG_STATUS_TYPE_" + DONE, "Đã xử lý")));
            return itemlist;
        }
        /// <summary>
        /// Maps a status code to the same localized text used in the list; any other value,
        /// including "ALL", yields string.Empty, and a null log_id also falls to default because a
        /// string switch matches no case for null.
        /// </summary>
        public static string GetNameLog_Status_Type(GARRERIAMain ftsmain, string log_id)
        {
            switch (log_id)
            {
                case "NEW":
                    return ftsmain.ResourceManager.GetLocalizedText("LOG_STATUS_TYPE_" + NEW, "Chưa xử lý");
                case "DONE":
                    return ftsmain.ResourceManager.GetLocalizedText("LOG_STATUS_TYPE_" + DONE, "Đã xử lý");
                default:
                    return string.Empty;
            }
        }
    }
    public static class Pos_CallOut_Service_Type
    {
        /// <summary>
        /// Three codes here; unlike the other two classes, this one offers no lookup from a code
        /// back to its text.
        /// </summary>
        public static string DELIVERY = "DELIVERY", SERVICE = "SERVICE", OTHER = "OTHER";
        public static List<ItemCombobox> GetPos_CallOut_Service_TypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> itemlist = new List<ItemCombobox>();
            itemlist.Add(new ItemCombobox(DELIVERY, ftsmain.ResourceManager.GetLocalizedText("Pos_CallOut_Service_Type_" + DELIVERY, "Xác nhận giao hàng")));
            itemlist.Add(new ItemCombobox(SERVICE, ftsmain.ResourceManager.GetLocalizedText("Pos_CallOut_Service_Type_" + SERVICE, "Xác nhận thực hiện dịch vụ")));
            itemlist.Add(new ItemCombobox(OTHER, ftsmain.ResourceManager.GetLocalizedText("Pos_CallOut_Service_Type_" + OTHER, "Khác (Gọi trả lời cuộc gọi nhỡ, chào hàng)")));

            return itemlist;
        }
    }

    /// <summary>
    /// Holds values for one ZNS request; the parameterless constructor leaves mGARRERIAMain null,
    /// pr_key as Guid.Empty and every string empty.
    /// </summary>
    public class ParametersZNS
    {
        public GARRERIAMain mGARRERIAMain;
        public Guid pr_key = Guid.Empty;
        public string prDetailId = string.Empty;
        public string org_id = string.Empty;
        public string verification_code = string.Empty;
        public string tranclass_id = string.Empty;
        public ParametersZNS() { }
        public ParametersZNS(GARRERIAMain _mGARRERIAMain, string _prDetailId, string _org_id,
            string _verification_code, string _tranclass_id, Guid _pr_key)
        {
            this.mGARRERIAMain = _mGARRERIAMain;
            this.prDetailId = _prDetailId;
            this.org_id = _org_id;
            this.verification_code = _verification_code;
            this.pr_key = _pr_key;
            this.tranclass_id = _tranclass_id;
        }
    }
    /// <summary>
    /// Same shape as ParametersZNS, but pr_key is a string rather than a Guid and the constructor
    /// takes pr_key second, so argument order differs between the two classes.
    /// </summary>
    public class ParametersSms
    {
        public GARRERIAMain mGARRERIAMain;
        public string pr_key = string.Empty;
        public string organization_id = string.Empty;
        public string notifications_type = string.Empty;
        public string tran_id = string.Empty;
        public ParametersSms() { }
        public ParametersSms(GARRERIAMain _mGARRERIAMain, string _pr_key,
            string _organization_id, string _notifications_type, string _tran_id)
        {
            this.mGARRERIAMain = _mGARRERIAMain;
            this.pr_key = _pr_key;
            this.organization_id = _organization_id;
            this.notifications_type = _notifications_type;
            this.tran_id = _tran_id;
        }
    }
    public static class Form_Investment
    {
        /// <summary>
        /// GetForm_Investment compares against the literals "DVDT" and "KTDT", so these fields must
        /// keep those values.
        /// </summary>
        public static string DVDT = "DVDT", KTDT = "KTDT";
        public static List<ItemCombobox> GetForm_InvestmentList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> itemlist = new List<ItemCombobox>();
            itemlist.Add(new ItemCombobox(DVDT, ftsmain.ResourceManager.GetLocalizedText("FORM_INVESTMENT_" + DVDT, "Đơn vị đầu tư")));
            itemlist.Add(new ItemCombobox(KTDT, ftsmain.ResourceManager.GetLocalizedText("FORM_INVESTMENT_" + KTDT, "Khách tự đầu tư")));
            return itemlist;
        }
        /// <summary>
        /// Returns the localized name for a form-investment code, or string.Empty for null or any
        /// code other than the two listed.
        /// </summary>
        public static string GetForm_Investment(GARRERIAMain ftsmain, string form_investment)
        {
            switch (form_investment)
            {
                case "DVDT":
                    return ftsmain.ResourceManager.GetLocalizedText("FORM_INVESTMENT_" + DVDT, "Đơn vị đầu tư");
                case "KTDT":
                    return ftsmain.ResourceManager.GetLocalizedText("FORM_INVESTMENT_" + KTDT, "Khách tự đầu tư");
                default:
                    return string.Empty;
            }
        }
    }
}
