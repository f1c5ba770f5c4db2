// Names that Hr_Employee_FingerDataFaceWeb.cs read as CTS.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CTS
    {
        public const string CHECK_FINGER_AS_LONG = "CHECK_FINGER_AS_LONG";
        public const string IS_ID_EMPLOYEE_BIO_USE_FLOAT = "IS_ID_EMPLOYEE_BIO_USE_FLOAT";
    }
}
