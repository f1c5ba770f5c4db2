// Names that callers read as Hr_Employee_Address_New.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Address_New
    {
        public const string FC_PERMANENT_ADDRESS = "PERMANENT_ADDRESS";
        public const string FC_PERMANENT_COMMUNES_ID = "PERMANENT_COMMUNES_ID";
        public const string FC_PERMANENT_DISTRICT_ID = "PERMANENT_DISTRICT_ID";
        public const string FC_PERMANENT_HAMLET = "PERMANENT_HAMLET";
        public const string FC_PERMANENT_PROVINCE_ID = "PERMANENT_PROVINCE_ID";
        public const string FC_TEMP_ADDRESS = "TEMP_ADDRESS";
        public const string FC_TEMP_COMMUNES_ID = "TEMP_COMMUNES_ID";
        public const string FC_TEMP_DISTRICT_ID = "TEMP_DISTRICT_ID";
        public const string FC_TEMP_HAMLET = "TEMP_HAMLET";
        public const string FC_TEMP_PROVINCE_ID = "TEMP_PROVINCE_ID";
    }
}
