// Names that Hr_Employee_Education_Temp_Web.cs, Hr_Employee_Emergency_Contact_Temp_Web.cs read as CustomerList.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CustomerList
    {
        public const string JALLALIA = "JALLALIA";
        public const string OBSAVO = "OBSAVO";
    }
}
