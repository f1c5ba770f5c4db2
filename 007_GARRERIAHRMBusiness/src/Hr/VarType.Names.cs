// Parameter types that Emp_Internal_Request.cs reads as (DbType)VarType.X.
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    internal static class VarType
    {
        public const DbType Vardate = DbType.Date;
        public const DbType Vardecimal = DbType.Decimal;
        public const DbType Varstring = DbType.String;
    }
}
