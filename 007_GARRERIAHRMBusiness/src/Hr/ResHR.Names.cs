// Names that Import_CV_Employee.ObjectBaseOverrides.cs reads as ResHR.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ResHR
    {
        public const string _660497_Query = "";
        public const string _674503_File_Path = "_674503_File_Path";
    }
}
