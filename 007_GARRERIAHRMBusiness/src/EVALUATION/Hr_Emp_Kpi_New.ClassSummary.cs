using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Class chứa các hàm dùng chung cho chức năng KPI
    /// </summary>
    public partial class Hr_Emp_Kpi_New : ObjectBase
    {
    }
}
