using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Movement kinds of invoice forms (EXPORT_TYPE_ID). Each value is also the suffix of its label
    /// key "EXPORT_TYPE_" + code.
    /// </summary>
    public static class ExportType
    {
        public static string SU_DUNG = "SU_DUNG";
        public static string HONG = "HONG";
        public static string HUY = "HUY";
        public static string MAT = "MAT";
        public static string XOA = "XOA";
        public static string XACTHUC = "XACTHUC";
        public static string XUAT_TRA_LAI = "XUAT_TRA_LAI";
        public static string NHAN = "NHAN";
        public static string DOI = "DOI";
        public static string HUYDOI = "HUYDOI";
        public static string NHANDOI = "NHANDOI";

        public static List<ItemCombobox> GetExportTypeList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            foreach (string code in new string[] { SU_DUNG, HONG, HUY, MAT, XOA, XACTHUC, XUAT_TRA_LAI, NHAN, DOI, HUYDOI, NHANDOI })
                list.Add(new ItemCombobox(code, ftsmain.MsgManager.Localize("EXPORT_TYPE_" + code)));
            return list;
        }
    }
}
