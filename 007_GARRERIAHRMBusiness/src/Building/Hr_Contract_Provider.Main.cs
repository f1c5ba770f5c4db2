using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Building
{
    public partial class Hr_Contract_Provider
    {
        /// <summary>The program context, under the name this class reads it (GARRERIAMainBase.DbMain,
        /// GARRERIAMainBase.FieldManager ...): the inherited GARRERIAMain.</summary>
        protected GARRERIAMainBase GARRERIAMainBase
        {
            get { return GARRERIAMain; }
        }
    }
}
