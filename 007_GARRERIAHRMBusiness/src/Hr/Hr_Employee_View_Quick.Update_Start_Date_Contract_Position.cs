/*
 * Copies each employee's earliest contract start date onto that employee's record, then onto their
 * position rows. Only employees whose status equals the default employee status are included. For
 * each selected employee, the method reads the minimum non-null Start_Date from Hr_Contract and
 * issues one parameterised UPDATE per employee. The second block re-runs the same aggregate query
 * before updating Hr_Position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_View_Quick : ObjectBase
    {      
        public void Update_Start_Date_Contract_Position()
        {           
            #region Update Start date employee in Hr_Employee
            // The IS NOT NULL filter keeps MIN from returning null, so the Convert.ToDateTime call
            // below always gets a value; employees with no dated contract return no row and keep
            // their current Start_Date. For example, an employee with three contracts, one of them
            // undated, gets the earlier of the other two dates.
            string sqlString = string.Concat("SELECT Employee_ID, MIN(Start_Date) AS Start_Date FROM Hr_Contract WHERE Employee_ID IN (SELECT Employee_ID FROM Hr_Employee WHERE Employee_Status = ", GARRERIAMain.BuildParameterName("Employee_Status"), ") AND Start_Date IS NOT NULL GROUP BY Employee_ID");
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Status", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            DataTable db = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "dtbMain");
            string Sql = string.Empty;
            foreach (DataRow dr in db.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Placeholder names come from BuildParameterName, so they must match the names
                    // passed to AddInParameter below.
                    Sql = "UPDATE Hr_Employee SET Start_Date = " + GARRERIAMain.BuildParameterName("Start_Date") +
                            " WHERE Employee_ID = " + GARRERIAMain.BuildParameterName("Employee_ID") + " ";
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_ID", DbType.String, dr["Employee_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", DbType.DateTime, Convert.ToDateTime(dr["Start_Date"]));
                    // Each row runs its own command with no shared transaction, so a failure
                    // partway through leaves earlier employees already updated.
                    int rowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                }
            }
            #endregion

            #region Update Start date to position in Hr_Position
            sqlString = string.Concat("SELECT Employee_ID, MIN(Start_Date) AS Start_Date FROM Hr_Contract WHERE Employee_ID IN (SELECT Employee_ID FROM Hr_Employee WHERE Employee_Status = ", GARRERIAMain.BuildParameterName("Employee_Status"), ") AND Start_Date IS NOT NULL GROUP BY Employee_ID");
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Status", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            DataTable dbHr_Position = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "NH_NHAN_VIEN");
            Sql = string.Empty;
            foreach (DataRow dr in dbHr_Position.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The filter is on Employee_ID alone, so every position row of that employee
                    // receives the same start date.
                    Sql = "UPDATE Hr_Position SET Start_Date = " + GARRERIAMain.BuildParameterName("Start_Date") +
                            " WHERE Employee_ID = " + GARRERIAMain.BuildParameterName("Employee_ID") + " ";
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_ID", DbType.String, dr["Employee_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", DbType.DateTime, Convert.ToDateTime(dr["Start_Date"]));
                    int rowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                }
            }
            #endregion
        }     
      
    }
}
