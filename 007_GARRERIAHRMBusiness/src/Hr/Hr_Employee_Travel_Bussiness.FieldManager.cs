// LoadFields of Hr_Employee_Travel_Bussiness calls FieldManager.GetFieldInfo(...) without GARRERIAMain:
// the field manager of its GARRERIAMain.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Travel_Bussiness
    {
        private FieldManager FieldManager
        {
            get { return GARRERIAMain.FieldManager; }
        }
    }
}
