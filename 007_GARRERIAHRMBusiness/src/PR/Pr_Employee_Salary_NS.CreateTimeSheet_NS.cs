/*
 * Brings the object's timesheet rows in DataTable into line with freshly queried attendance data
 * for the period Day_Start to Day_End and the object's organization. It builds SQL filters from
 * the employee codes already in DataTable and loads the result into a keyed TempTable. It then
 * makes three passes over the data. First, rows with no match in the result are deleted and
 * matched rows are overwritten column by column. Next, result rows with no counterpart are added,
 * and finally time_ and OT_ values are copied in from unlocked, changed summary rows. Edited and
 * added rows get SysUpdated set to 1, UpdateData runs once at the end, and failures are logged and
 * returned through the out parameter instead of being thrown.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.Xpo;
using GARRERIA.HRMBusiness.HR;


namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        /// <summary>
        /// Callers get an empty list_em_error on success or when the object is locked, and the
        /// exception message when any step fails.
        /// </summary>
        public void CreateTimeSheet_NS(out string list_em_error)
        {
            list_em_error = "";
            try
            {
                // A locked object returns at once with no query and no row change, and
                // list_em_error stays empty.
                if (Is_lock) return;
                string td1 = string.Empty;
                string td2 = string.Empty;
                string td3 = string.Empty;
                string sql;
                DbCommand dbCommand;
                // Each non-deleted row adds one term per fragment, with single quotes doubled so
                // the value stays inside its SQL literal. For example, code E'01 with time T1
                // gives td1 "OR( Em_Code= 'E''01' AND Time= 'T1')" and td2 " OR Em_Code =
                // 'E''01'".
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        td1 = td1 + "OR( Em_Code= '" + dr[clsCommon.Em_Code].ToString().Replace("'", "''") + "' AND Time= '" + dr[clsCommon.Time].ToString().Replace("'", "''") + "')";
                        td2 = td2 + " OR Em_Code = '" + dr[clsCommon.Em_Code].ToString().Replace("'", "''") + "'";
                        td3 = td3 + "OR( Em_Code = '" + dr[clsCommon.Em_Code].ToString().Replace("'", "''") + "'";
                    }
                }
                // The leading connector is cut only when at least one row contributed, since an
                // empty fragment fails the length test. td2 loses " OR ", td1 loses "OR" and td3
                // loses "OR( ", so after one row td2 reads "Em_Code = 'E01'". With no rows all
                // three stay empty.
                if (td1.Length > 10)
                {
                    if (td3.Length > 10)
                    {
                        td2 = td2.Substring(4, td2.Length - 4);
                        td1 = td1.Substring(2, td1.Length - 2);
                        td3 = td3.Substring(4, td3.Length - 4);
                    }
                }
                // The pieces join into one command text in this order. It opens with a WHERE
                // clause over the period, the employee/time pairs from td1, the default employee
                // status and the date_8/date_9 bounds. A DELETE on Pr_Employee_Timesheet_Summary
                // and a DELETE on Pr_Employee_Timesheet_Detail follow, both limited by the td2
                // employee list, the period and Organization_ID, and the Condittion text comes
                // last. Every placeholder name here must match a parameter added below.
                string[] td = new string[46];
                td[0] = "WHERE  " + clsCommon.Day_Start + ">= ";
                td[1] = GARRERIAMain.BuildParameterName(clsCommon.Day_Start);
                td[2] = " AND date_8>= ";
                td[3] = GARRERIAMain.BuildParameterName(clsCommon.Day_Start);
                td[4] = " AND " + clsCommon.Day_End + "<= ";
                td[5] = GARRERIAMain.BuildParameterName(clsCommon.Day_End);
                td[6] = " AND (";
                td[7] = td1;
                td[8] = ") AND date_9<= ";
                td[9] = GARRERIAMain.BuildParameterName(clsCommon.Day_End);
                td[10] = " AND Em_Status= ";
                td[11] = GARRERIAMain.BuildParameterName(clsCommon.Em_Status);
                td[12] = " AND date_8<= ";
                td[13] = GARRERIAMain.BuildParameterName(clsCommon.Day_End);
                td[14] = " AND (Em_Status = ";
                td[15] = GARRERIAMain.BuildParameterName(clsCommon.Em_Status);
                td[16] = ") DELETE Pr_Employee_Timesheet_Summary  WHERE (" + clsCommon.Day_Start + " >= ";
                td[17] = GARRERIAMain.BuildParameterName(clsCommon.Day_Start);
                td[18] = ") AND (" + clsCommon.Day_End + " <= ";
                td[19] = GARRERIAMain.BuildParameterName(clsCommon.Day_End);
                td[20] = ") AND (Em_Status = ";
                td[21] = GARRERIAMain.BuildParameterName(clsCommon.Em_Status);
                td[22] = ") AND date_9< ";
                td[23] = GARRERIAMain.BuildParameterName(clsCommon.Day_End);
                td[24] = " AND date_8< ";
                // Day_End1 is the only placeholder not named from clsCommon, so the summary DELETE
                // only takes rows whose date_8 falls before the first day of Day_End's month.
                td[25] = GARRERIAMain.BuildParameterName("Day_End1");
                td[26] = " AND (";
                td[27] = td2;
                td[28] = " OR ";
                td[29] = td2;
                td[30] = ") AND Organization_ID = ";
                td[31] = GARRERIAMain.BuildParameterName(clsCommon.Organization_ID);
                td[32] = " DELETE Pr_Employee_Timesheet_Detail WHERE (";
                td[33] = td2;
                td[34] = ") AND (Organization_ID = ";
                td[35] = GARRERIAMain.BuildParameterName(clsCommon.Organization_ID);
                td[36] = ") AND " + clsCommon.Day_Start + " >= ";
                td[37] = GARRERIAMain.BuildParameterName(clsCommon.Day_Start);
                td[38] = " AND " + clsCommon.Day_End + " <= ";
                td[39] = GARRERIAMain.BuildParameterName(clsCommon.Day_End);
                td[40] = " AND (";
                td[41] = td2;
                td[42] = ") AND Organization_ID = ";
                td[43] = GARRERIAMain.BuildParameterName(clsCommon.Organization_ID);
                td[44] = " ";
                // Square brackets are removed from Condittion before it is appended, with only a
                // single space between it and the last Organization_ID placeholder.
                td[45] = Condittion.Replace("[", "");
                sql = String.Concat(td);
                // When the user's OrganizationID is anything other than "10", the text gains
                // Org_01 to Org_03 equality filters, a test that Org_04 is null or zero, and the
                // GetOrganizationFilter text with brackets removed.
                if (GARRERIAMain.UserInfo.OrganizationID != "10")
                {
                    sql = sql + " AND ((Org_01 = @Org_01) AND (Org_02 = @Org_02) AND (Org_03 = @Org_03) AND ISNULL(Org_04,0)=0) " + this.GetOrganizationFilter().Replace("[", "");
                }
                // ORDER BY is appended after every filter, so rows arrive sorted from the highest
                // Employee_Level down.
                sql = sql + " ORDER BY Employee_Level DESC";
                // Clearing an existing TempTable stops LoadDataSet from mixing rows from an
                // earlier run into this result. The IndexOf check avoids indexing a table that
                // does not exist yet.
                if (DataSet.Tables.IndexOf("TempTable") > -1)
                {
                    DataSet.Tables["TempTable"].Clear();
                }
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Day_Start, DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Day_End, DbType.DateTime, this.Day_End);
                // The value is midnight on the first day of Day_End's month. For example, a
                // Day_End on the 25th gives the 1st of that same month.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End1", DbType.DateTime, new DateTime(this.Day_End.Year, this.Day_End.Month, 1));
                // A single Em_Status value, the default employee status from Hr_Default_Values,
                // serves every Em_Status placeholder in the text.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Em_Status, DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Organization_ID, DbType.String, this.Organization_ID);
                // The result lands in TempTable. The five-column key set next lets Rows.Find look
                // rows up by branch, attendance number, code, group and time. Setting that key
                // throws if the result holds duplicate or null key values, and the catch then
                // reports it.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "TempTable");

                //Tạo khóa
                DataSet.Tables["TempTable"].PrimaryKey = new DataColumn[]
                {
                            DataSet.Tables["TempTable"].Columns[clsCommon.Branch_ID],
                            DataSet.Tables["TempTable"].Columns[clsCommon.Em_Attendance_Number],
                            DataSet.Tables["TempTable"].Columns[clsCommon.Em_Code],
                            DataSet.Tables["TempTable"].Columns[clsCommon.Em_Group],
                            DataSet.Tables["TempTable"].Columns[clsCommon.Time]
                };

                //Phần dữ liệu vào mà đã xóa -hoặc ngày chấm công bị thay đổi
                DataRow drSource,drFind;
                drFind = null;
                drSource = null;
                // b starts true and is not set to false in the following pass, so every matched
                // row is flagged with SysUpdated = 1 whether or not a value changed.
                bool b = true;
                // Select() returns an array copy, so calling Delete inside the loop cannot disturb
                // the enumeration. This matters because deleting a row still in Added state
                // removes it from Rows at once.
                foreach (DataRow dr in DataTable.Select())
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // The lookup supplies the same five values, in the same order, as the
                        // TempTable key.
                        drSource = DataSet.Tables["TempTable"].Rows.Find(new object[]
                        {
                                    dr[clsCommon.Branch_ID],
                                    dr[clsCommon.Em_Attendance_Number],
                                    dr[clsCommon.Em_Code],
                                    dr[clsCommon.Em_Group],
                                    dr[clsCommon.Time]
                        });

                        // A row with no counterpart in the fresh result is marked deleted here and
                        // left for UpdateData to handle.
                        if (drSource == null)
                        {
                            //Row này đã xóa khỏi tàng chấm công
                            dr.Delete();
                        }
                        else
                        {
                            // Key columns are skipped because they already match. Source values
                            // that are DBNull, and columns that DataTable lacks, are left alone,
                            // so a null in the fresh data never blanks an existing value.
                            foreach (DataColumn dc in drSource.Table.Columns)
                            {
                                if (dc.ColumnName != clsCommon.Branch_ID)
                                {
                                    if (dc.ColumnName != clsCommon.Em_Attendance_Number)
                                    {
                                        if (dc.ColumnName != clsCommon.Em_Code)
                                        {
                                            if (dc.ColumnName != clsCommon.Em_Group)
                                            {
                                                if (dc.ColumnName != clsCommon.Time)
                                                {
                                                    if (drSource[dc.ColumnName] != null)
                                                    {
                                                        if (drSource[dc.ColumnName] != DBNull.Value)
                                                        {
                                                            if (dr.Table.Columns.Contains(dc.ColumnName))
                                                            {
                                                                // Boxed values are compared by reference here, so
                                                                // two equal numbers usually pass this test, and the
                                                                // type checks below decide whether the value really
                                                                // differs. For example, two separately boxed Int16
                                                                // values of 5 pass this test, both convert to Int32
                                                                // 5, and continue skips the copy.
                                                                if (dr[dc.ColumnName] != drSource[dc.ColumnName])
                                                                {
                                                                    // Int16 and Int32 are compared after conversion to
                                                                    // Int32, strings by text, Decimal and Double after
                                                                    // conversion to decimal, and DateTime with
                                                                    // CompareTo. A DBNull target never counts as equal,
                                                                    // and a column of any other type is always copied.
                                                                    if (dc.DataType.Name == "Int32" || dc.DataType.Name == "Int16")
                                                                    {
                                                                        if (dr[dc.ColumnName] != DBNull.Value && Convert.ToInt32(dr[dc.ColumnName]) == Convert.ToInt32(drSource[dc.ColumnName]))
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType.Name == "String")
                                                                    {
                                                                        // A DBNull target reads as an empty string here, so
                                                                        // an empty source string leaves that target as
                                                                        // DBNull.
                                                                        if (dr[dc.ColumnName].ToString() == drSource[dc.ColumnName].ToString())
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType.Name == "Decimal" || dc.DataType.Name == "Double")
                                                                    {
                                                                        // A Double 1.5 in DataTable and a Decimal 1.5 from
                                                                        // the source both become 1.5m, so nothing is copied.
                                                                        if (dr[dc.ColumnName] != DBNull.Value && Convert.ToDecimal(dr[dc.ColumnName]) == Convert.ToDecimal(drSource[dc.ColumnName]))
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType.Name == "DateTime")
                                                                    {
                                                                        if (dr[dc.ColumnName] != null)
                                                                        {
                                                                            if (dr[dc.ColumnName] != DBNull.Value)
                                                                            {
                                                                                // Converting only after both checks keeps
                                                                                // Convert.ToDateTime away from DBNull, which it
                                                                                // cannot convert.
                                                                                DateTime dd = Convert.ToDateTime(dr[dc.ColumnName]);
                                                                                if (dd.CompareTo(Convert.ToDateTime(drSource[dc.ColumnName])) == 0)
                                                                                {
                                                                                    continue;
                                                                                }
                                                                            }
                                                                        }

                                                                    }

                                                                    // This copy runs when the values differ or when the
                                                                    // column type has no equality check above.
                                                                    dr[dc.ColumnName] = drSource[dc.ColumnName];
                                                                    b = true;
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (b)
                            {
                                // EndEdit commits the pending edit, including the flag just set.
                                dr[clsCommon.SysUpdated] = 1;
                                dr.EndEdit();
                            }

                        }
                    }
                }

                //Them phan moi vao 
                foreach (DataRow dr in DataSet.Tables["TempTable"].Rows)
                {
                    // This Find needs DataTable's primary key to be these six columns in this
                    // order, ending with the timesheet ID. Find throws if DataTable has no primary
                    // key, and the catch reports it.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        drFind = DataTable.Rows.Find(new object[] { dr[clsCommon.Branch_ID], dr[clsCommon.Em_Attendance_Number], dr[clsCommon.Em_Code], dr[clsCommon.Em_Group], dr[clsCommon.Time], Timesheet_ID });
                        if (drFind == null)
                        {
                            // The new row comes from AddNew and gets the detail ID and two
                            // identifying fields first. Every non-null TempTable column that
                            // DataTable also has is then copied, which writes the attendance
                            // number and code again with the same values.
                            drSource = AddNew();
                            drSource[clsCommon.Pr_Employee_Timesheet_DT_ID] = Timesheet_ID;
                            drSource[clsCommon.Em_Attendance_Number] = dr[clsCommon.Em_Attendance_Number];
                            drSource[clsCommon.Em_Code] = dr[clsCommon.Em_Code];
                            foreach (DataColumn dc in dr.Table.Columns)
                            {
                                if (dr[dc.ColumnName] != null)
                                {
                                    if (dr[dc.ColumnName] != DBNull.Value)
                                    {
                                        if (drSource.Table.Columns.Contains(dc.ColumnName))
                                        {
                                            drSource[dc.ColumnName] = dr[dc.ColumnName];
                                        }
                                    }
                                }
                            }
                            // Added rows are always flagged, unlike edited rows in the last pass.
                            drSource[clsCommon.SysUpdated] = 1;
                            drSource.EndEdit();
                        }
                    }
                }
                string[] sd = new string[9];
                // The query selects summary rows for the td2 employees in this organization whose
                // start is on or after Day_Start. They must also not be locked, with a null
                // Is_Lock counting as 0, and must have IsChange = 1.
                sd[0] = "SELECT * FROM Pr_Employee_Timesheet_Summary WHERE (";
                sd[1] = td2;
                sd[2] = ") AND Organization_ID = ";
                sd[3] = GARRERIAMain.BuildParameterName(clsCommon.Organization_ID);
                sd[4] = " AND " + clsCommon.Day_Start + " >= ";
                sd[5] = GARRERIAMain.BuildParameterName(clsCommon.Day_Start);
                sd[6] = " AND ISNULL(Is_Lock,0) = 0 AND Organization_ID = ";
                sd[7] = GARRERIAMain.BuildParameterName(clsCommon.Organization_ID);
                sd[8] = " AND IsChange=1";
                sql = String.Concat(sd);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Day_Start, DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Day_End, DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Em_Status, DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, clsCommon.Organization_ID, DbType.String, Organization_ID);
                DataTable temp_dt1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "temp_dt");
                // b is reset once for the whole loop, not for each row, so after the first summary
                // row that changes a value every later matched row is flagged too.
                b = false;
                foreach (DataRow dr in temp_dt1.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // This lookup passes Day_Start and Day_End where the earlier lookups pass
                        // Em_Group and Time, so it only matches DataTable rows whose fourth and
                        // fifth key values equal the period bounds.
                        drFind = DataTable.Rows.Find(new object[] { dr[clsCommon.Branch_ID], dr[clsCommon.Em_Attendance_Number], dr[clsCommon.Em_Code], Day_Start, Day_End, Timesheet_ID });
                        if (drFind != null)
                        {
                            foreach (DataColumn dc in dr.Table.Columns)
                            {
                                // Only columns prefixed time_ or OT_ are copied, and they are
                                // compared as text. For example, if drFind holds 8 and the summary
                                // holds 7.5, the texts "8" and "7.5" differ, so 7.5 is copied and
                                // the row is flagged.
                                if (dc.ColumnName.StartsWith("time_") || dc.ColumnName.StartsWith("OT_"))
                                {
                                    if (dr[dc.ColumnName] != null)
                                    {
                                        if (dr[dc.ColumnName] != DBNull.Value)
                                        {
                                            if (drFind.Table.Columns.Contains(dc.ColumnName))
                                            {
                                                if (drFind[dc.ColumnName].ToString() != dr[dc.ColumnName].ToString())
                                                {
                                                    drFind[dc.ColumnName] = dr[dc.ColumnName];
                                                    b = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (b)
                            {
                                drFind[clsCommon.SysUpdated] = 1;
                                drFind.EndEdit();
                            }
                        }
                    }
                }

                // UpdateData runs only after all passes, so the deletions, edits and added rows
                // all exist in DataTable when it is called. An exception earlier skips it and
                // leaves DataTable changed in memory.
                UpdateData();
            }
            catch (Exception ex)
            {
                // The error is logged under the "PR - Pr_Employee_Salary " label, and only its
                // message reaches the caller through list_em_error. Nothing is rethrown.
                ExceptionManager.SaveLogError("PR - Pr_Employee_Salary ", ex);
                list_em_error = ex.Message;
            }
        }

    }
}
