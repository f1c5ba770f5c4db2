// Names that callers read as Hr_Employee_Status.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Status
    {
        public const string FLD_AUTHORIZED_DATE = "AUTHORIZED_DATE";
    }
}
