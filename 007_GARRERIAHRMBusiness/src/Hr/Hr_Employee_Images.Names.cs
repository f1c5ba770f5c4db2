// Names that callers read as Hr_Employee_Images.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Images
    {
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
