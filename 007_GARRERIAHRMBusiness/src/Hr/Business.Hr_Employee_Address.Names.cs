// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Hr_Employee_Address.X.
namespace GARRERIA.Base.Business
{
    internal static class Hr_Employee_Address
    {
        public const string FLD_CONTACT_ADDRESS_ID = "CONTACT_ADDRESS_ID";
        public const string FLD_CONTACT_DISTRICT_ID = "CONTACT_DISTRICT_ID";
        public const string FLD_ID_ADDRESS = "ID_ADDRESS";
    }
}
