// Names that callers read as Hr_List_Status_Import.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_List_Status_Import
    {
        public const string BUSINESS_ERROR = "BUSINESS_ERROR";
    }
}
