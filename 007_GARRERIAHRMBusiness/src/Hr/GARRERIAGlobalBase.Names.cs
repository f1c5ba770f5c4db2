// Names that Import_Dm_From_Excel.Import_From_Table.cs reads as GARRERIAGlobalBase.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAGlobalBase
    {
        public const string MaNvColumName = "MaNvColumName";
        public const string NgayApDungColumName = "NgayApDungColumName";
    }
}
