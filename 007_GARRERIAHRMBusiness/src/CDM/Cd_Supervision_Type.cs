using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.CDM
{
    /// <summary>
    /// Holds the string codes for supervision kinds and user groups; each code doubles as its own
    /// resource key, so renaming a value also changes which localized label is looked up.
    /// </summary>
    public class Cd_Supervision_Type
    {
        /// <summary>
        /// Codes from EXPORT to CHECK_COMMODITY feed the pick lists below; the remaining constants
        /// are not used by any list in this class.
        /// </summary>
        public const string EXPORT = "EXPORT"; // giám sát xuất khẩu
        public const string RECOVERY = "RECOVERY"; // giám sát hàng tồn
        public const string TRANSFER = "TRANSFER"; // giám sát hàng chuyển cửa khẩu
        public const string TRANCONT = "TRANCONT"; // giám sát hàng chuyển cont
        public const string TRANSHIP = "TRANSHIP"; // giám sát hàng chuyển tải
        public const string CONTSHIP = "CONTSHIP"; // giám sát hàng hạ cont
        public const string CHECK_COMMODITY = "CHECK_COMMODITY"; // giám sát kiểm hóa hàng hóa
        public const string NOTEXPORT = "NOTEXPORT"; // giám sát hàng xuất gia hạn
        public const string INEXPORT = "INEXPORT"; // giám sát hàng trong xuất cảnh
        public const string OVEREXPORT = "OVEREXPORT"; // giám sát hàng quá xuất cảnh
        public const string HEADER_3 = "HEADER_3"; // giám sát seal tại vị trí số 3
        public const string HEADER_5 = "HEADER_5"; // giám sát kiểm tra preseal số 5
        public const string CONT_40 = "CONT_40"; // giám sát preseal 40 số 9
        public const string CONT_45 = "CONT_45"; // giám sát preseal 45 số 10
        public const string RQ_EXTEND_CD = "RQ_EXTEND_CD"; // DN rqe ext customs departure
        public const string RQ_ENTERPRISE_CD = "RQ_ENTERPRISE_CD"; // HQ phe duyet customs departure
        public const string GROUP_ADMIN = "GROUP_ADMIN"; // Nguoi quan tri
        public const string GROUP_KTGS = "GROUP_KTGS"; // Nguoi kiem tra giam sat
        public const string GROUP_LD_TEAM = "GROUP_LD_TEAM"; // Nguoi quan tri ddoi ngu
        public const string GROUP_RECEIVE = "GROUP_RECEIVE"; // Nguoi tiep nhan
        public const string GROUP_ENTERPRISE = "GROUP_ENTERPRISE"; // Doanh nghieep
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Cd_Supervision_Type() { }

        /// <summary>
        /// Lấy danh sách tiêu chí giám sát
        /// </summary>
        public static List<ItemCombobox> GetTypeSupervision(GARRERIAMain ftsmain)
        {
            // Returns only three of the supervision codes; the remaining ones appear only in the
            // full list or nowhere in these pick lists.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Cd_Supervision_Type.EXPORT, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.EXPORT, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.RECOVERY, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.RECOVERY, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.TRANSFER, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.TRANSFER, ftsmain.Language))
            };
        }

        /// <summary>
        /// Lấy danh sách tất cả tiêu chí giám sát
        /// </summary>
        public static List<ItemCombobox> GetTypeSupervisionAll(GARRERIAMain ftsmain)
        {
            // TRANCONT comes before TRANSFER here, unlike the short list, so the two lists do not
            // share one order. Labels follow Language.CURRENT_LANGUAGE at the time of the call, so
            // a list built earlier keeps its old labels after a language change.
            return new List<ItemCombobox>
            {
                new ItemCombobox(Cd_Supervision_Type.EXPORT, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.EXPORT, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.RECOVERY, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.RECOVERY, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.TRANCONT, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.TRANCONT, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.TRANSFER, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.TRANSFER, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.TRANSHIP, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.TRANSHIP, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.CONTSHIP, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.CONTSHIP, ftsmain.Language)),
                new ItemCombobox(Cd_Supervision_Type.CHECK_COMMODITY, ftsmain.ResourceManager.GetLocalizedText(Cd_Supervision_Type.CHECK_COMMODITY, ftsmain.Language))
            };
        }

        /// <summary>
        /// Lấy danh sách trạng thái tờ khai
        /// </summary>
        public static List<ItemCombobox> GetDeclarationStatus(GARRERIAMain ftsmain)
        {
            // Codes 0, 4, 1 and 99 double as resource keys, and the list order is the order shown
            // to the user, not numeric order.
            return new List<ItemCombobox>
            {
                new ItemCombobox("0", ftsmain.ResourceManager.GetLocalizedText("0", ftsmain.Language)),
                new ItemCombobox("4", ftsmain.ResourceManager.GetLocalizedText("4", ftsmain.Language)),
                new ItemCombobox("1", ftsmain.ResourceManager.GetLocalizedText("1", ftsmain.Language)),
                new ItemCombobox("99", ftsmain.ResourceManager.GetLocalizedText("99", ftsmain.Language)),
            };
        }

        /// <summary>
        /// Lấy loại tờ khai
        /// </summary>
        public static List<ItemCombobox> GetTypeDeclaration(GARRERIAMain ftsmain)
        {
            // Resource keys "1" and "2" are shared with the container list and with status "1", so
            // all three lists get the same labels for those codes unless the resource manager
            // separates them some other way.
            return new List<ItemCombobox>
            {
                new ItemCombobox("1", ftsmain.ResourceManager.GetLocalizedText("1", ftsmain.Language)), // Tờ khai chính thức
                new ItemCombobox("2", ftsmain.ResourceManager.GetLocalizedText("2", ftsmain.Language)), // Tờ khai bổ sung
            };
        }

        /// <summary>
        /// Lấy loại cont
        /// </summary>
        public static List<ItemCombobox> GetContGeneric(GARRERIAMain ftsmain)
        {
            // Uses the same bare keys "1" and "2" as the declaration type list, so the labels here
            // match those for declaration types.
            return new List<ItemCombobox>
            {
                new ItemCombobox("1", ftsmain.ResourceManager.GetLocalizedText("1", ftsmain.Language)), // Cont dac biet
                new ItemCombobox("2", ftsmain.ResourceManager.GetLocalizedText("2", ftsmain.Language)), // Cont thuong
            };
        }
    }
}
