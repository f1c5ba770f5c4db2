#region Using Directives

using System.Windows.Forms;

using GARRERIA.Base.Forms;

using DM = GARRERIA.Base.Systems.DataManipulation;

using GARRERIA.HRMBusiness.HR;

using GARRERIA.HRMUI;

using System;
using System.Data;
using System.Data.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using DevExpress.XtraCharts;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;

#endregion

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Holds the last date parsed on a status import and carries over between rows and calls; a
        /// row whose date fails to parse is skipped, and before any parse it is DateTime's default.
        /// </summary>
        DateTime parsedDate;
        /// <summary>
        /// Adds an extra-details row for each employee code not yet in Hp_Post or in this batch,
        /// then saves them all in one update.
        /// </summary>
        void ImportOtherEmployees(DataTable dt)
        {
            Hr_Employee_Other objOther = new Hr_Employee_Other(GARRERIAMain);
            DataTable dtHp_Post_All = objOther.DataTable;
            // Keying both tables on employee code lets Rows.Find test for an existing entry; codes
            // are trimmed before lookup so padded input still matches.
            dtHp_Post_All.PrimaryKey = new[] { dtHp_Post_All.Columns[CsField.Hr_Employee.Employee_Code] };

            string sqlPost = "select * from Hp_Post";
            DbCommand cmdPost = GARRERIAMain.DbMain.GetSqlStringCommand(sqlPost);
            DataTable dtPost = GARRERIAMain.DbMain.LoadDataTable(cmdPost, CsTable.Hp_EmployeeInTime);
            dtPost.PrimaryKey = new[] { dtPost.Columns[CsField.Hr_Employee.Employee_Code] };

            // New ids follow the highest stored Post_Id; an empty table gives DBNull, so numbering
            // starts at 1. With max 41 the first new id is 42.
            string sqlMax = "select max(Post_Id) from Hp_Post";
            DbCommand cmdMax = GARRERIAMain.DbMain.GetSqlStringCommand(sqlMax);
            object max = GARRERIAMain.DbMain.ExecuteScalar(cmdMax);
            int Post_Id = 1;
            int n = 1;
            if (max != null)
            {
                if (max != DBNull.Value)
                {
                    n = Convert.ToInt32(max);
                    n += 1;
                    Post_Id = n;
                }
            }
            bool isRun = true;
            // When the source table carries its own EnId column, those values are used instead of
            // running ids.
            if (dt.Columns.Contains(CsField.Hr_Employee_In_Time.EnId))
            {
                isRun = false;
            }

            foreach (DataRow dr in dt.Rows)
            {
                DataRow drPost = dtPost.Rows.Find(dr[CsField.Hr_Employee.Employee_Code].ToString().Trim());
                DataRow drNewPost = dtHp_Post_All.Rows.Find(dr[CsField.Hr_Employee.Employee_Code].ToString().Trim());
                if (drPost == null && drNewPost == null)
                {
                    try
                    {
                        DataRow drNew = objOther.AddNew();
                        if (dr[CsField.Hr_Employee.Employee_Code] != null)
                        {
                            if (dr[CsField.Hr_Employee.Employee_Code] != DBNull.Value)
                            {
                                drNew[CsField.Hr_Employee.Employee_Code] = dr[CsField.Hr_Employee.Employee_Code].ToString().Trim();
                            }
                        }

                        if (!isRun)
                        {
                            // A parsed source id is stored as given, and continue skips the
                            // increment, so the running counter resumes from that id and the next
                            // generated row reuses it.
                            if (Int32.TryParse(dr[CsField.Hr_Employee_In_Time.EnId].ToString(), out n))
                            {
                                Post_Id = n;
                                drNew[CsField.Hr_Employee_In_Time.EnId] = Post_Id;
                                continue;
                            }
                        }
                        // Reached when EnId is absent or not an integer; only this path advances
                        // the counter.
                        drNew[CsField.Hr_Employee_In_Time.EnId] = Post_Id;

                        Post_Id += 1;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            objOther.UpdateData();
        }

        /// <summary>
        /// Adds a default-status row for each changed source row whose employee code and date pair
        /// is not yet stored or queued.
        /// </summary>
        void ImportEmployeeStatuses(DataTable dt)
        {
            Hr_Employee_Status objE = new Hr_Employee_Status(GARRERIAMain);
            objE.DataTable.PrimaryKey = new[] { objE.DataTable.Columns[CsField.Hr_Employee.Employee_Code], objE.DataTable.Columns[CsField.Hr_Employee_Status.Time] };

            objE.check_businessRule = true;
            string sqlPost = "select * from Hp_Status";
            DbCommand cmdPost = GARRERIAMain.DbMain.GetSqlStringCommand(sqlPost);
            DataTable dtPost = GARRERIAMain.DbMain.LoadDataTable(cmdPost, CsTable.Hr_Employee_Status);
            dtPost.PrimaryKey = new[] { dtPost.Columns[CsField.Hr_Employee.Employee_Code], dtPost.Columns[CsField.Hr_Employee_Status.Time] };

            foreach (DataRow dr in dt.Rows)
            {
                // Unchanged rows are skipped, so only added or edited source rows produce status
                // entries.
                if (dr.RowState != DataRowState.Unchanged)
                {
                    DateTime dateStatus = parsedDate;
                    if (TryParseDate(dr[CsField.Hr_Employee_Status.Function].ToString(), '/', out parsedDate))
                    {
                        dateStatus = parsedDate;
                    }
                    else
                    {
                        continue;
                    }
                    // The key is code plus date, so one employee can get one entry per distinct
                    // date, and duplicates inside the batch are caught by the second lookup.
                    DataRow drPost = dtPost.Rows.Find(new object[] { dr[CsField.Hr_Employee.Employee_Code].ToString().Trim(), dateStatus });
                    DataRow drNewPost = objE.DataTable.Rows.Find(new object[] { dr[CsField.Hr_Employee.Employee_Code].ToString().Trim(), dateStatus });
                    if (drPost == null && drNewPost == null)
                    {
                        DataRow drNew = objE.AddNew();
                        if (dr[CsField.Hr_Employee.Employee_Code] != null)
                        {
                            if (dr[CsField.Hr_Employee.Employee_Code] != DBNull.Value)
                            {
                                drNew[CsField.Hr_Employee.Employee_Code] = dr[CsField.Hr_Employee.Employee_Code].ToString().Trim();
                            }
                        }
                        // The same date fills both columns, and the status is always the
                        // configured default.
                        drNew[CsField.Hr_Employee_Status.Function] = dateStatus;
                        drNew[CsField.Hr_Employee_Status.Time] = dateStatus;
                        drNew[CsField.Hr_Employee_Status.Status_Id] = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                    }
                }
            }
            objE.UpdateData();
        }
    }
}
