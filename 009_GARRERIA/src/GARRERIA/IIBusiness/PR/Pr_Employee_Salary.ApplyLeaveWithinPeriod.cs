using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        // 14. Kiểm tra nghỉ phép
        private bool ApplyLeaveWithinPeriod(string Express, DateTime FromDate, DateTime ToDate, ref List<leave_reason> lstReson)
        {
            decimal total_leave = 0;
            if (Is_lock)
            {
                // A locked record returns before the reset, so lstReson keeps its previous counts.
                return false;
            }

            bool isHaveRow = false;
            // Neu la tong hop thi la phai cong tung dong

            foreach (leave_reason item in lstReson)
            {
                // Counts restart at zero on each call instead of accumulating across periods.
                item.Leave_Num_Day = 0;
            }
            foreach (DataRow oRow in DataSet.Tables["Leave_Journal"].Rows)
            {
                if (oRow.RowState != DataRowState.Deleted && oRow["salary_journal_id"].ToString() == Express)
                {
                    isHaveRow = true;
                    if (Convert.ToDateTime(oRow["leave_journal_date"]).CompareTo(FromDate) >= 0)
                    {
                        if (Convert.ToDateTime(oRow["leave_journal_date"]).CompareTo(ToDate) <= 0)
                        {
                            // Trong khoảng từ ngày đến ngày
                            foreach (leave_reason item in lstReson)
                            {
                                // A leave reason absent from lstReson adds nothing to any item.
                                if (item.Leave_ID == oRow["leave_reason"].ToString())
                                {
                                    item.Leave_Num_Day = item.Leave_Num_Day + Convert.ToDecimal(oRow["leave_journal_num"]);
                                    break;
                                }
                            }
                            total_leave = total_leave + Convert.ToDecimal(oRow["leave_journal_num"]);
                        }
                    }
                }
                else
                {
                    // Rows of other records or deleted rows are skipped, so a salary record's
                    // leave rows are counted wherever they sit in the table.
                    if (isHaveRow)
                    {
                        continue;
                    }
                }
            }
            // True when any row belongs to the record, even if none falls between FromDate and
            // ToDate.
            return isHaveRow;
        }

    }
}
