// Names that Pr_Employee_Salary.UpdateColumnIndex.cs read as fd.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class fd
    {
        public const string cl_emp_cal_id = "cl_emp_cal_id";
        public const string cl_emp_cal_modify = "cl_emp_cal_modify";
        public const string cl_emp_cal_pos_type_flag = "cl_emp_cal_pos_type_flag";
        public const string cl_prefix_eqc002 = "cl_prefix_eqc002";
    }
}
