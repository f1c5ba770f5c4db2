// Names that single screens of this folder read as constants of classes the tree does not have:
// resource and message ids, which are their own names (the texts come from the resource and
// message tables), and the organization filter field Rpt_Claim_OT_Print holds and nothing reads.
namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>FrmSelectUploadTypeAiFace: the resource key of the no-permission notice.</summary>
    internal static class SYModuleName
    {
        public const string UCMnu_Sys = "UCMnu_Sys";
    }

    /// <summary>FrmSelectUploadTypeAiFace: the default of that resource, its message id.</summary>
    internal static class ConstantString
    {
        public const string Permission = "Permission";
    }

    /// <summary>FrmTypeData: message ids given to MsgManager.Localize.</summary>
    internal static class ResourceStringCodes
    {
        public const string Report_THONGBAO_NGAYBATDAU_KPHAILONHONNGAYHIENTAI = "Report_THONGBAO_NGAYBATDAU_KPHAILONHONNGAYHIENTAI";
    }

}
