/*
 * Doubles single quotes so text can sit inside a quoted SQL literal.
 */
namespace GARRERIA.HRMBusiness.EVALUATION
{
    using GARRERIA.Base.Classes;
    using System;
    using System.Data;

    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        private static string EscapeSql(string value)
        {
            // Null stays null; O'Brien becomes O''Brien.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
