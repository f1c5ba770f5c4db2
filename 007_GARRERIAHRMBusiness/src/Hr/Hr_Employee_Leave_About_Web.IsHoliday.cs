/*
 * Reports whether a date falls inside any holiday range; the holiday rows for the year of
 * DayStartOfCurrentYear are loaded into the shared DataSet on the first call and reused by later
 * calls.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : GARRERIA.Base.Classes.ObjectBase
    {
        public bool IsHoliday(DateTime date_holiday)
        {
            // The "Hr_Holiday" table is a cache, so it is only queried once; holidays of other
            // years are not fetched afterwards.
            if (DataSet.Tables.IndexOf("Hr_Holiday") < 0)
            {
                string _sQueryCommand = Systems.SqlHelperClass.SqlAddPara(_SQL.GetSql("Select_From_Hr_Holiday"), ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).IsSqlStringEncrypt);
                DbCommand _dbCommand = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.GetSqlStringCommand(_sQueryCommand);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.AddInParameter(_dbCommand, "@year", DbType.Int32, ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DayStartOfCurrentYear.Year);
                ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.LoadDataSet(_dbCommand, DataSet, "Hr_Holiday");
            }

            // Both range ends are inclusive: for a holiday from Jan 1 to Jan 3, Jan 3 at 14:00
            // truncates to Jan 3, compares equal to the end, and is a holiday.
            foreach (DataRow _row in DataSet.Tables["Hr_Holiday"].Rows)
            {
                if ((date_holiday.Date.CompareTo(Convert.ToDateTime(_row["date_start_holiday"])) >= 0) && (date_holiday.Date.CompareTo(Convert.ToDateTime(_row["date_end_holiday"])) <= 0))
                    return true;
            }
            
            // This is also reached when the table has no rows.
            return false;
        }
    }
}
