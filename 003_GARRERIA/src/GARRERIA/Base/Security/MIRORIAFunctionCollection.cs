/*
 * Declares part of a partial class with a public parameterless constructor that does nothing.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Security
{
    public partial class MIRORIAFunctionCollection
    {
        public MIRORIAFunctionCollection()
        {
        }
    }
}
