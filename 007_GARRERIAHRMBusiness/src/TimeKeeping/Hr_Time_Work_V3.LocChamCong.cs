/*
 * Picks out one employee's timekeeping data in two ways: it filters a caller-supplied DataView
 * into a new table, or it reads one day's column from that employee's row in Hr_Time_Work_Table in
 * the base DataSet.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : GARRERIA.Base.Classes.ObjectBase
    {
		#region Biến Private

        #region Private methods

        /// <summary>
        /// Lọc chấm công
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        DataTable LocChamCong(DataView dataView, int employeeId)
        {
            try
            {
                // Because employeeId is an int, no quoting is needed; employee 15 gives
                // "Employee_ID = 15".
                string locCham = "Employee_ID = " + employeeId.ToString();

                // This changes the caller's view, and the filter stays applied after the method
                // returns.
                dataView.RowFilter = locCham;
                if (dataView.Count > 0)
                {
                    return dataView.ToTable("LocTatCaPhuongAn");
                }
                else
                {
                    // Callers must handle null, which they get both when nothing matches and on
                    // any error.
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lấy giá trị chấm công theo ngày
        /// </summary>
        /// <param name="Employee_ID">Mã nhân viên</param>
        /// <returns></returns>
        String GetChamCongTheoNgay(string Employee_ID)
        {
            try
            {
                // Find searches by primary key, so the table needs a key on the employee ID
                // column.
                var rows = base.DataSet.Tables["Hr_Time_Work_Table"].Rows.Find(Employee_ID);
                if (rows != null)
                {
                    // The column name is "U" plus the day of the month of the stored date, so day
                    // 7 reads column "U7".
                    return rows["U" + ce5dc7a1573e964f931561d3f0c4ad16a.Day.ToString()].ToString();
                }
                else
                {
                    return string.Empty;
                }

            }
            catch (Exception ex)
            {

                // Before rethrowing, the failing ID is appended to both string fields.
                c4ca1059e76dc65ceee271ee18fe982bb += Employee_ID;

                c3d663499f49bbbccb838aa8ec79524f6 += Employee_ID;
                throw ex;
            }
        }

        #endregion

        #endregion
    }
}
