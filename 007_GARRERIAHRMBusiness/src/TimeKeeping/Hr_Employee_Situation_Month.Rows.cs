// The first row of the month's situation, as Common/BI_Data.EmployeeNewQuit.cs reads it (the same member as
// Sale_Detail.GetFirstRow in part 001).
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_Situation_Month
    {
        /// <summary>
        /// The first line that is not deleted; null when there is none.
        /// </summary>
        public DataRow GetFirstRow()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    return row;
            }
            return null;
        }
    }
}
