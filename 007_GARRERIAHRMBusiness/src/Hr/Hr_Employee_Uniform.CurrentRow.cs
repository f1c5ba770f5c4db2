// The row that PeriodColumnValueChanged / StartDateColumnValueChanged (Hr_Employee_Uniform.cs) check
// before they change every row: the object's current row, the first one as in ObjectBase.GetValue.
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Uniform
    {
        DataRow CurrentRow
        {
            get { return DataTable != null && DataTable.Rows.Count > 0 ? DataTable.Rows[0] : null; }
        }
    }
}
