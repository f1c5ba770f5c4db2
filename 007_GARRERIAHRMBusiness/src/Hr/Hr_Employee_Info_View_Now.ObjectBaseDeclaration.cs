using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_View_Now : ObjectBase
    {
    }
}
