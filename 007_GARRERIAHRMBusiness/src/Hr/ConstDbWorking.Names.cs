// Names that Hr_Employee_Temp_Import.6.cs reads as ConstDbWorking.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConstDbWorking
    {
        public const string DirectlyConnectToDb = "DirectlyConnectToDb";
    }
}
