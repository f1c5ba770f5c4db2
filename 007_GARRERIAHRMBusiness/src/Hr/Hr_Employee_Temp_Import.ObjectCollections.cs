// The lists of business objects that the import pieces of Hr_Employee_Temp_Import fill and save together;
// no piece of the first commit declares them.
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Temp_Import
    {
        private GARRERIACollection<ObjectBase> m_objCollection;
        private GARRERIACollection<ObjectBase> _objectlist;
        private GARRERIACollection<ObjectBase> garreria_object;
    }
}
