// Names that Hr_Employee_Contract_Temp_New.cs, Hr_Employee_Status.cs, Hr_Employee_Temp_Import.ObjectListSave.cs read as Customers.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Customers
    {
        public const string BRATETEC = "BRATETEC";
        public const string CYVOVEL_HUU_DUC = "CYVOVEL_HUU_DUC";
        public const string LANTAVAN = "LANTAVAN";
        public const string TELBEDOR = "TELBEDOR";
        public const string TELNORO = "TELNORO";
        public const int CALTETIX = 0;
        public const int Jalmeto = 0;
        public const int OBMEVO = 0;
    }
}
