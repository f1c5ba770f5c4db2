// Names that callers read as Hr_Employee_Education.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Education
    {
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FC_PR_CERTIFICATE_ID = "PR_CERTIFICATE_ID";
        public const string FLD_ID_EDUCATION_DEGREE = "ID_EDUCATION_DEGREE";
        public const string FLD_ID_MAJOR = "ID_MAJOR";
    }
}
