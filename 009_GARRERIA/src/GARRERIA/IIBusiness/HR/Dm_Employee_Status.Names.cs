namespace GARRERIA.IIBusiness.HR
{
    public partial class Dm_Employee_Status
    {
        public const string TABLE_NAME = "DM_EMPLOYEE_STATUS";
    }
}
