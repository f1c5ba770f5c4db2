// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as ConstDbWorking.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstDbWorking
    {
        public const string DirectlyConnectToDb = "DirectlyConnectToDb";
    }
}
