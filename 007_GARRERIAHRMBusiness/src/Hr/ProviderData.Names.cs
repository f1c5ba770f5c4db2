// Names that Hr_File_Management.cs reads as ProviderData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ProviderData
    {
        public const string XML_HR_FILE_MANAGEMENT = "XML_HR_FILE_MANAGEMENT";
    }
}
