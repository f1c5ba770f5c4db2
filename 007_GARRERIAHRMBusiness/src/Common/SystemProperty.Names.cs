// Names that Bi_Data_V2.GetDataSet_Public_VipheamThuyet.cs reads as SystemProperty.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class SystemProperty
    {
        public const string CurrentOrganization = "CurrentOrganization";
        public const string SystemConstantColumnCondittion = "SystemConstantColumnCondittion";
        public const string SystemConstantColumnCondittion_1 = "SystemConstantColumnCondittion_1";
        public const string SystemConstantColumnCondittion_2 = "SystemConstantColumnCondittion_2";
        public const string SystemConstantColumnCondittion_C = "SystemConstantColumnCondittion_C";
        public const string SystemConstantColumnMa = "SystemConstantColumnMa";
    }
}
