/*
 * Reloads employee rows from the database for the period Day_Start to Day_End and brings this
 * object's DataTable into line with them. CreateTimeSheet_TP first collects the employee ids
 * already held in the employee table. It builds a query from them, the escaped Condittion and the
 * organization filter, reloads that table with a five-column key, and loads a second salary table.
 * It then walks the object's rows. Rows with no reloaded match are deleted and reported through
 * list_em_error, matched rows take any differing non-key values, and reloaded rows missing from
 * DataTable are added through AddNew before UpdateData runs.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {

        /// <summary>
        /// Hands back the deleted rows' employee ids as a comma-terminated list. The list is empty
        /// when the object is locked, when nothing is missing, or when an exception is raised
        /// before the list is assigned. Reads Day_Start, Day_End, Group_By, Organization_Id and
        /// Condittion from the object.
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error)
        {
            // An out parameter must be assigned on every path, so setting it first covers the lock
            // return and the catch.
            list_em_error = "";
            try
            {
                // When Is_lock is set, nothing is read, changed or saved.
                if (Is_lock) return;
                string sqltext;
                string lst_Em = string.Empty;
                string lst_From = string.Empty;
                string lst_To = string.Empty;
                // Ids come from the employee table as loaded by an earlier run, because the table
                // is cleared and reloaded further down. For one row with id E1, lst_Em gains
                // "Employee_IdE1Employee_IdE1," while lst_From and lst_To each gain "E1,".
                foreach (DataRow dr in DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Rows)
                {

                    // Reading fields of a deleted row throws, so deleted rows are skipped here and
                    // in each later loop.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        String[] strParam = new String[6];
                        strParam[0] = lst_Em;
                        strParam[1] = Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString();

                        strParam[2] = dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()].ToString();

                        strParam[3] = Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString();

                        strParam[4] = dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()].ToString();
                        strParam[5] = ",";

                        lst_Em = string.Concat(strParam);

                        lst_From = string.Concat(lst_From, dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()].ToString(), ",");

                        // lst_To only feeds the length check below and never enters the query
                        // text.
                        lst_To = string.Concat(lst_To, "", strParam[4], ",");


                    }

                }
                // Both lists must be longer than three characters before anything is trimmed, so a
                // single two-character id such as "E1," leaves them as they are. Otherwise the
                // first two characters of each are dropped, e.g. lst_From "E1,E2," becomes
                // "1,E2,".
                if (lst_Em.Length > 3)
                {
                    if (lst_To.Length > 3)
                    { // Bo dau , dau cau
                        lst_From = lst_From.Substring(2, lst_From.Length - 2);
                        lst_Em = lst_Em.Substring(2, lst_Em.Length - 2);
                        lst_To = lst_To.Substring(2, lst_To.Length - 2);
                    }
                }
                // The query text is built from 46 pieces. They are named placeholders from
                // BuildParameterName for the parameters bound below, the lists lst_Em and
                // lst_From, and finally Condittion with each single quote doubled.
                String[] strParam_a = new String[46];
                strParam_a[0] = Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString();
                strParam_a[1] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.From_Date.ToString());
                strParam_a[2] = "";
                strParam_a[3] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.From_Date.ToString());
                strParam_a[4] = "";
                strParam_a[5] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.To_Date.ToString());
                strParam_a[6] = "";
                strParam_a[7] = lst_Em;
                strParam_a[8] = "";
                strParam_a[9] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.To_Date.ToString());
                strParam_a[10] = "";
                strParam_a[11] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Status_Code.ToString());
                strParam_a[12] = "";
                strParam_a[13] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.To_Date.ToString());
                strParam_a[14] = "";
                strParam_a[15] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Status_Code.ToString());
                strParam_a[16] = "";
                strParam_a[17] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.From_Date.ToString());
                strParam_a[18] = "";
                strParam_a[19] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.To_Date.ToString());
                strParam_a[20] = "";
                strParam_a[21] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Status_Code.ToString());
                strParam_a[22] = "";
                strParam_a[23] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.To_Date.ToString());
                strParam_a[24] = "";
                strParam_a[25] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Last_Date.ToString());
                strParam_a[26] = "";
                strParam_a[27] = lst_From;
                strParam_a[28] = "";
                strParam_a[29] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Organization_ID.ToString());
                strParam_a[30] = "";
                strParam_a[31] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.From_Date.ToString());
                strParam_a[32] = "";
                strParam_a[33] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Organization_ID.ToString());
                strParam_a[34] = "";
                strParam_a[35] = lst_From;
                strParam_a[36] = "";
                strParam_a[37] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Organization_ID.ToString());
                strParam_a[38] = "";
                strParam_a[39] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.From_Date.ToString());
                strParam_a[40] = "";
                strParam_a[41] = GARRERIAMain.BuildParameterName(Employee_Salary_Column.To_Date.ToString());
                strParam_a[42] = "";
                strParam_a[43] = GARRERIAMain.BuildParameterName(Pr_Employee.Pr_Employee_Column.Organization_ID.ToString());
                strParam_a[44] = "";
                strParam_a[45] = Condittion.Replace("'", "''");
                sqltext = string.Concat(strParam_a);

                // The organization filter is appended only when the current user has an
                // OrganizationID, and its quotes are doubled like those in Condittion.
                if (GARRERIAMain.UserInfo.OrganizationID != "")
                {
                    sqltext = string.Concat(sqltext, "", GetOrganizationFilter().Replace("'", "''"));
                }

                // The Full_Name column name is appended after every filter piece.
                sqltext += Employee_Salary_Column.Full_Name.ToString();


                // Clearing before LoadDataSet keeps rows from the earlier load out of the fresh
                // result. IndexOf returns -1 when the table does not exist yet.
                if (DataSet.Tables.IndexOf(Pr_Employee.pr_Employee_Table_name) > -1)
                    DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Clear();

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqltext);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Employee_Salary_Column.From_Date.ToString(), DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Employee_Salary_Column.To_Date.ToString(), DbType.DateTime, Day_End);
                // Last_Date is midnight on the first day of Day_End's month. For example, a
                // Day_End on the 17th gives the 1st of that same month and year.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Pr_Employee.Pr_Employee_Column.Last_Date.ToString(), DbType.DateTime, new DateTime(Day_End.Year, Day_End.Month, 1));
                // Status_Code is bound to the default employee status from Hr_Default_Values, as
                // an Int32.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Pr_Employee.Pr_Employee_Column.Status_Code.ToString(), DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Pr_Employee.Pr_Employee_Column.Organization_ID.ToString(), DbType.String, Organization_Id);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Pr_Employee.pr_Employee_Table_name);


                // The five-column key lets Rows.Find in the next loop match on employee,
                // organization, from date, to date and default salary type together. Find throws
                // on a table without a primary key.
                DataTable dts = DataSet.Tables[Pr_Employee.pr_Employee_Table_name];
                DataColumn[] dtc = new DataColumn[5];
                dtc[0] = DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Columns[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()];
                dtc[1] = DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Columns[Pr_Employee_Salary.Pr_Employee_Salary_Column.Organization_ID.ToString()];
                dtc[2] = DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Columns[Pr_Employee_Salary.Pr_Employee_Salary_Column.From_Date.ToString()];
                dtc[3] = DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Columns[Pr_Employee_Salary.Pr_Employee_Salary_Column.To_Date.ToString()];
                dtc[4] = DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Columns[Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Type_Default.ToString()];

                dts.PrimaryKey = dtc;

                // A second query loads the salary table, and its Employee_Id parameter is bound to
                // Day_End as a DateTime.
                sqltext = string.Concat("Em,Org,Con", GARRERIAMain.BuildParameterName(Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()), Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString());
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqltext);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString(), DbType.DateTime, Day_End);

                if (DataSet.Tables.IndexOf(Pr_Employee_Salary.pr_Employee_Salary_Table_name) > -1)
                    DataSet.Tables[Pr_Employee_Salary.pr_Employee_Salary_Table_name].Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Pr_Employee_Salary.pr_Employee_Salary_Table_name);

                // The salary table is keyed on employee id alone.
                DataTable dts1 = DataSet.Tables[Pr_Employee_Salary.pr_Employee_Salary_Table_name];
                DataColumn[] dtc1 = new DataColumn[1];
                dtc1[0] = DataSet.Tables[Pr_Employee_Salary.pr_Employee_Salary_Table_name].Columns[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()];

                dts1.PrimaryKey = dtc1;


                DataRow dr_p = null;
                DataRow dr_s = null;
                // Collects the ids of rows removed because the reload no longer returns them.
                string list_em_missing = string.Empty;


                // Select() returns an array of rows, so calling dr.Delete() inside this loop does
                // not alter the collection being enumerated.
                foreach (DataRow dr in DataTable.Select())
                {

                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Looks up the freshly loaded row carrying the same five key values.
                        dr_s = dts.Rows.Find(new object[] { dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Organization_ID.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.From_Date.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.To_Date.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Type_Default.ToString()] });

                        if (dr_s == null)
                        {// Không tìm thấy nhưng còn trong table thì thông báo
                            // The id is appended with a trailing comma, and the row is then
                            // deleted from DataTable.
                            list_em_missing = string.Concat(list_em_missing, "", dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()].ToString(), ",");
                            dr.Delete();
                        }
                        else
                        {
                            // x records whether any column was copied, so EndEdit runs only for
                            // rows that changed.
                            Boolean x = false;
                            // Columns come from the reloaded table, and the five key columns are
                            // skipped because they already matched. A null or DBNull source value
                            // never overwrites the existing one.
                            foreach (DataColumn dc in dr_s.Table.Columns)
                            {
                                if (dc.ColumnName != Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString())
                                {
                                    if (dc.ColumnName != Pr_Employee_Salary.Pr_Employee_Salary_Column.Organization_ID.ToString())
                                    {
                                        if (dc.ColumnName != Pr_Employee_Salary.Pr_Employee_Salary_Column.From_Date.ToString())
                                        {
                                            if (dc.ColumnName != Pr_Employee_Salary.Pr_Employee_Salary_Column.To_Date.ToString())
                                            {
                                                if (dc.ColumnName != Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Type_Default.ToString())
                                                {
                                                    if (dr_s[dc.ColumnName] != null)
                                                    {
                                                        if (dr_s[dc.ColumnName] != System.DBNull.Value)
                                                        {
                                                            if (dr.Table.Columns.Contains(dc.ColumnName))
                                                            {
                                                                // On object operands, != compares references, so
                                                                // boxed values that are equal can still pass here.
                                                                // The typed checks below decide, and a type they do
                                                                // not cover leaves changed true, so the value is
                                                                // copied.
                                                                if (dr[dc.ColumnName] != dr_s[dc.ColumnName])
                                                                {
                                                                    Boolean changed = true;
                                                                    // DataType.Name is compared with the
                                                                    // Salary_Number_Day column name or with Int_t. A
                                                                    // DBNull target always counts as changed, and values
                                                                    // outside the Int16 range make Convert.ToInt16 throw
                                                                    // into the catch.
                                                                    if ((dc.DataType.Name == Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Number_Day.ToString()) || (dc.DataType.Name == GARRERIAStaticDataTypes.Int_t))
                                                                    {
                                                                        changed = dr[dc.ColumnName] == System.DBNull.Value || Convert.ToInt16(dr[dc.ColumnName]) != Convert.ToInt16(dr_s[dc.ColumnName]);
                                                                    }
                                                                    else
                                                                        if (dc.DataType.Name == GARRERIAStaticDataTypes.String_t)
                                                                    {
                                                                        // Strings count as changed only when their text
                                                                        // differs.
                                                                        changed = dr[dc.ColumnName].ToString() != dr_s[dc.ColumnName].ToString();

                                                                    }
                                                                    else
                                                                            if ((dc.DataType.Name == Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Amount_Basic.ToString()) || (dc.DataType.Name == Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Coefficient.ToString()))
                                                                    {
                                                                        // For these type names a DBNull target counts as
                                                                        // changed; otherwise both values are compared as
                                                                        // decimals.
                                                                        changed = dr[dc.ColumnName] == System.DBNull.Value || Convert.ToDecimal(dr[dc.ColumnName]) != Convert.ToDecimal(dr_s[dc.ColumnName]);

                                                                    }
                                                                    else
                                                                                if (dc.DataType.Name == GARRERIAStaticDataTypes.DateTime_t)
                                                                    {
                                                                        // A null or DBNull target leaves changed true. Equal
                                                                        // DateTime values, compared by CompareTo, clear it.
                                                                        if (dr[dc.ColumnName] != null)
                                                                        {
                                                                            if (dr[dc.ColumnName] != System.DBNull.Value)
                                                                            {
                                                                                DateTime t = Convert.ToDateTime(dr[dc.ColumnName]);
                                                                                if (t.CompareTo(Convert.ToDateTime(dr_s[dc.ColumnName])) == 0)
                                                                                {
                                                                                    changed = false;
                                                                                }

                                                                            }
                                                                        }

                                                                    }
                                                                    if (changed)
                                                                    {
                                                                        // The reloaded value replaces the one in DataTable,
                                                                        // and x marks the row for EndEdit.
                                                                        dr[dc.ColumnName] = dr_s[dc.ColumnName];
                                                                        x = true;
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
                            }
                            // Rows with no copied value are left untouched.
                            if (x == true) dr.EndEdit();
                        }
                    }

                }
                // This second pass adds rows that the query returned but DataTable lacks. Find
                // matches the five key values plus this object's Group_By, so a row stored under
                // another Group_By counts as absent. DataTable's primary key must have these six
                // columns in this order, or Find throws.
                foreach (DataRow dr in DataSet.Tables[Pr_Employee.pr_Employee_Table_name].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        DataRow dr_c = DataTable.Rows.Find(new object[] { dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Employee_Id.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Organization_ID.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.From_Date.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.To_Date.ToString()], dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Salary_Type_Default.ToString()], Group_By });

                        if (dr_c == null)
                        {
                            // The result of AddNew is cast to DataRow, so the cast throws if
                            // AddNew returns anything else.
                            dr_p = (DataRow)AddNew();
                            dr_p[Pr_Employee_Salary.Pr_Employee_Salary_Column.Group_By.ToString()] = Group_By;
                            // Organization_ID and From_Date are set directly because the copy loop
                            // below skips DBNull, whereas these two are copied as they stand,
                            // DBNull included.
                            dr_p[Pr_Employee_Salary.Pr_Employee_Salary_Column.Organization_ID.ToString()] = dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.Organization_ID.ToString()];
                            dr_p[Pr_Employee_Salary.Pr_Employee_Salary_Column.From_Date.ToString()] = dr[Pr_Employee_Salary.Pr_Employee_Salary_Column.From_Date.ToString()];
                            // Every non-null column present in both tables is copied, key columns
                            // included. A Group_By column in the source would replace the value
                            // set above.
                            foreach (DataColumn dc in dr.Table.Columns)
                            {
                                if (dr[dc.ColumnName] != null)
                                {
                                    if (dr[dc.ColumnName] != System.DBNull.Value)
                                    {
                                        if (dr_p.Table.Columns.Contains(dc.ColumnName))
                                        {
                                            dr_p[dc.ColumnName] = dr[dc.ColumnName];
                                        }
                                    }
                                }
                            }
                            // EndEdit closes the edit opened by the assignments on the new row.
                            dr_p.EndEdit();
                        }
                    }
                }
                // The list is handed back before UpdateData runs, so a failure inside UpdateData
                // still leaves the ids in list_em_error.
                list_em_error = list_em_missing;
                UpdateData();
                return;
            }
            catch (Exception exc)
            {
                // Exceptions go to the exception manager and are not rethrown, so the caller sees
                // only the list_em_error value assigned so far.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }

        }
    }
}
