// Names that Hr_Employee_Education_Temp_Web.cs, Hr_Employee_Emergency_Contact_Temp_Web.cs read as CustomerList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerList
    {
        public const int JALLALIA = 0;
        public const int OBSAVO = 0;
    }
}
