/*
 * Loads production-line event records into a table of a shared DataSet and turns each row's
 * Target_Amount, read as seconds, into an hh:mm:ss TimeLine string. Callers set the public filter
 * fields and then call one of the four loaders. Each loader builds SQL from some of those fields,
 * clears the table, refills it and accepts the changes. LoadData and LoadDataUpdate also limit
 * users outside the administrative groups to their own organizations. LoadOtherDm adds lookup
 * tables to the same DataSet, and the constructors set the column list through LoadFields and may
 * run LoadData at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Rendara
{
    /// <summary>
    /// Passes "D001" to ObjectBase. The public fields below are query filters and must be set
    /// before a loader is called.
    /// </summary>
    public class Mes_Line_Event : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Start and End bound the date window. If either is left at DateTime.MinValue, LoadData,
        /// LoadRunning and LoadTimeLine drop the date filter, and only the yyyy/MM/dd date part
        /// ever reaches SQL.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Line_Id, Shift_Id and Product_Code are optional in LoadData, while LoadDataUpdate always
        /// filters on Line_Id.
        /// </summary>
        public string Line_Id;
        public string Shift_Id;
        public string Product_Code;
        public string Pr_Org_Id;
        /// <summary>
        /// Read only by LoadTimeLine, where it filters on the joined Mes_Line_Tp.Factory_Id.
        /// </summary>
        public string Factory_Id;
        /// <summary>
        /// LoadData runs while every filter field is still at its default, so no date, line, shift
        /// or product filter applies. The table then holds every event record the user's group may
        /// see, ordered by Start.
        /// </summary>
        public Mes_Line_Event(GARRERIAMain ftsmain)
            : base(ftsmain, "D001")
        {
            this.IsCheckId = true;
            this.LoadFields();
            this.LoadData();
        }
        /// <summary>
        /// IsCheckId is turned off, and data is loaded only when isEmpty is true, before LoadFields
        /// builds the column list. With isEmpty false the table stays unloaded.
        /// </summary>
        public Mes_Line_Event(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "D001")
        {
            this.IsCheckId = false;
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Like the two-argument form, but IsCheckId stays on and NoDanhmuc goes to the base;
        /// LoadOtherDm checks NoDanhmuc to skip the lookup tables.
        /// </summary>
        public Mes_Line_Event(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "D001", NoDanhmuc)
        {
            this.IsCheckId = true;
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields twice does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Event_Record_Id", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Line_Id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Good_Prod_Amount", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Scrap_Prod_Amount", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Qr_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Obj_Id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Event_Type_Code", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Error_Code", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Stop_Reason_Id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Org_Id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Factory_Id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Target_Amount", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Error_Description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Time", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mod_Time", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Aud_User_Id", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Aud_Station", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Record_Status", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Code", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Size_Code", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeLine", DbType.Int64, false));
            // Event_Record_Id is the only name put in ExcludedFieldList.
            this.ExcludedFieldList = "Event_Record_Id";
        }
        public override void LoadEmptyData()
        {
            // The always-false condition 1 <> 1 returns no rows but still brings the column
            // schema, so the table ends up empty with its columns defined.
            string vsSQL = String.Concat("Select * From ", this.TableName, " Where 1 <> 1");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(vsSQL);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are loaded after the empty main table, so the same DataSet holds both.
            this.LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is loaded.
            if (!this.NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet has no table of that name yet,
                // so repeated calls keep the first copy.
                if (this.DataSet.Tables.IndexOf("Module") < 0)
                {
                    DataTable module = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Module", "Module_Id", "Description");
                }
                if (this.DataSet.Tables.IndexOf("Mes_Line") < 0)
                {
                    DataTable mes_line = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Line", "Line_Id", "Description");
                }
                if (this.DataSet.Tables.IndexOf("Masterdata") < 0)
                {
                    DataTable masterdata = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Masterdata", "Data_Code", "Data_Name");
                }
                if (this.DataSet.Tables.IndexOf("Event_Type") < 0)
                {
                    DataTable Event_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Event_Type", "Event_Type_Code", "Description");
                }
                if (this.DataSet.Tables.IndexOf("Event_Group") < 0)
                {
                    DataTable Event_Group = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Event_Group", "Data_Code", "Event_Group_Name");
                }
                if (this.DataSet.Tables.IndexOf("Event_Master") < 0)
                {
                    DataTable Event_Master = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Event_Master", "Data_Code", "Description");
                }
                if (this.DataSet.Tables.IndexOf("Mes_Line") < 0)
                {
                    DataTable mes_line = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Line", "Data_Code", "Description");
                }
            }
        }
        public override void LoadData()
        {
            // Where 1 = 1 lets each later filter be appended as an AND clause. The LEFT JOIN keeps
            // event records with no matching shift, and their Mes_Shift columns come back null.
            string sql = "Select * From Mes_Event_Record \r\n                    LEFT JOIN Mes_Shift On Mes_Event_Record.Shift_Id = Mes_Shift.Shift_Id \r\n                    Where 1 = 1 ";
            // The window keeps events ending after Start's midnight and starting before End's
            // midnight. Example: with Start and End both on day D, only events spanning the
            // midnight that opens D match. To cover the whole of day D, End must be D+1.
            if (!((Start == new DateTime(1, 1, 1)) || (End == new DateTime(1, 1, 1))))
            {
                string[] tmp = new string[5];
                tmp[0] = sql;
                // End is bracketed because END is a reserved word in SQL.
                tmp[1] = " and [End] > ";
                tmp[2] = this.GARRERIAMain.BuildParameterName("TuNgay");
                tmp[3] = " and Start < ";
                tmp[4] = this.GARRERIAMain.BuildParameterName("DenNgay");
                sql = String.Concat(tmp);
            }
            // A null or empty Line_Id skips this filter.
            if (!String.IsNullOrEmpty(Line_Id))
            {
                sql = sql + " AND Mes_Event_Record.Line_Id = " + this.GARRERIAMain.BuildParameterName("Line_Id");
            }
            if (!String.IsNullOrEmpty(Shift_Id))
            {
                // This compares the joined Mes_Shift.Shift_Id, so when Shift_Id is given, records
                // with no Mes_Shift row drop out.
                sql = sql + " AND Mes_Shift.Shift_Id = " + this.GARRERIAMain.BuildParameterName("Shift_Id");
            }
            if (!String.IsNullOrEmpty(Product_Code))
            {
                sql = sql + " AND Mes_Event_Record.Product_Code = " + this.GARRERIAMain.BuildParameterName("Product_Code");
            }
            // Users outside the MASTERGROUP, SUPERADMIN, MASTER and ADMIN groups see only records
            // whose Pr_Org_Id is in their organization list. Group IDs are compared exactly, case
            // included, and the IN text from Functions.PopulateString is written into the SQL
            // rather than passed as a parameter.
            if (this.GARRERIAMain.UserInfo.UserGroupID != "MASTERGROUP")
            {
                if (this.GARRERIAMain.UserInfo.UserGroupID != "SUPERADMIN")
                {
                    if (this.GARRERIAMain.UserInfo.UserGroupID != "MASTER")
                    {
                        if (this.GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
                        {
                            sql = sql + " AND Mes_Event_Record.Pr_Org_Id IN " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                        }
                    }
                }
            }
            sql = sql + " Order by Start";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // All five parameters are added whether or not their clause was appended.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TuNgay", DbType.String, Start.ToString("yyyy/MM/dd"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DenNgay", DbType.String, End.ToString("yyyy/MM/dd"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Line_Id", DbType.String, Line_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Shift_Id", DbType.String, Shift_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Product_Code", DbType.String, Product_Code);
            // Rows from an earlier load are cleared before the same DataSet table is refilled.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // TimeLine is overwritten in every row, and Target_Amount must not be null or
            // Convert.ToDecimal throws. Math.Round to zero decimals rounds halves to even, so 2.5
            // gives 2 and 3.5 gives 4 seconds.
            foreach (DataRow row in this.DataTable.Rows)
            {
                row["TimeLine"] = secondsToTime(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["Target_Amount"]), 0)));
            }
            // AcceptChanges marks the TimeLine edits as unchanged, so they are not treated as
            // pending row modifications.
            this.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Loads one line's records around the current shift day. When Start lies on another day no
        /// earlier than yesterday, Start and End are first moved to yesterday or today, and the
        /// public fields keep those new values after the call.
        /// </summary>
        public void LoadDataUpdate()
        {
            DateTime Now = DateTime.Now;
            // dd_shift must parse as a DateTime. Only its hour is used, so a value of 06:30
            // switches at 06:00.
            DateTime ts1 = DateTime.Parse(this.GARRERIAMain.SystemVars.GetSystemVar("dd_shift").ToString());
            int H_dd = ts1.Hour;
            // isOtherDay is taken once from the original Start and is not recomputed after Start
            // moves, so a Start reset to today still goes down the isOtherDay branches.
            bool isOtherDay = (Start.ToString("yyyy/MM/dd") != Now.ToString("yyyy/MM/dd"));
            if (isOtherDay)
            {
                // Yesterday, or any later day other than today, triggers the reset. Example: with
                // a shift hour of 6, the clock at 04:30 gives 4 < 6 and selects yesterday, while
                // 07:00 selects today.
                if ((Start.Date >= Now.AddDays(-1).Date))
                {
                    if (Now.Hour < H_dd)    // Current in before Shift
                    {
                        Start = Now.AddDays(-1);
                        End = Now.AddDays(-1);
                    }
                    else // Current in after Shift 
                    {
                        Start = Now.AddDays(+0);
                        End = Now.AddDays(+0);
                    }
                }
            }
            string sql = "Select * From Mes_Event_Record \r\n                    LEFT JOIN Mes_Shift On Mes_Event_Record.Shift_Id = Mes_Shift.Shift_Id \r\n                    Where 1 = 1 ";
            // These branches must match the parameter branches further down, because each SQL
            // variant names different parameters.
            if (isOtherDay)
            {
                if (Start.Date >= Now.AddDays(-1).Date)
                {
                    // The bounds are the reset date's midnight and the following midnight. Only
                    // records lying wholly within that day match.
                    sql = sql + " and  convert(datetime, Start) >= convert(datetime, @TuNgay)\r\n                                \t\t\t\tand  convert(datetime, [End]) <= convert(datetime, @DenNgay)  ";
                }
                else
                {
                    // Start is older than yesterday here. With Start on day D, the bound is D-1
                    // midnight, so a record must start before it and end at or after it.
                    sql = sql + " and  convert(datetime, [Start]) < dateadd(day, -1, convert(datetime, @End))\r\n                                \t\t\t\tand  convert(datetime, [End]) >= dateadd(day, -1, convert(datetime, @End))  ";
                }

            }
            else
            {
                // Start is today. @Start is today's date, so records of the line ending at or
                // after today's midnight match.
                sql = sql + " and  convert(datetime, [End]) >= convert(datetime, @Start)  ";
            }

            // Unlike LoadData, the Line_Id clause is always added here.
            sql = sql + " AND Mes_Event_Record.Line_Id = " + this.GARRERIAMain.BuildParameterName("Line_Id");
            if (!String.IsNullOrEmpty(Shift_Id))
            {
                sql = sql + " AND Mes_Shift.Shift_Id = " + this.GARRERIAMain.BuildParameterName("Shift_Id");
            }

            if (this.GARRERIAMain.UserInfo.UserGroupID != "MASTERGROUP")
            {
                if (this.GARRERIAMain.UserInfo.UserGroupID != "SUPERADMIN")
                {
                    if (this.GARRERIAMain.UserInfo.UserGroupID != "MASTER")
                    {
                        if (this.GARRERIAMain.UserInfo.UserGroupID != "ADMIN")
                        {
                            sql = sql + " AND Mes_Event_Record.Pr_Org_Id IN " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                        }
                    }
                }
            }

            sql = sql + " Order by Start";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (isOtherDay)
            {
                if (Start.Date >= Now.AddDays(-1).Date)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "TuNgay", DbType.String, Start.ToString("yyyy/MM/dd"));
                    // DenNgay is the day after End, which makes the upper bound the midnight that
                    // closes End's day.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "DenNgay", DbType.String, End.AddDays(1).ToString("yyyy/MM/dd"));
                }
                else
                {
                    // The parameter named End carries Start's date, and the SQL moves it back one
                    // day.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "End", DbType.String, Start.ToString("yyyy/MM/dd"));
                }

            }
            else
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Start", DbType.String, Start.ToString("yyyy/MM/dd"));
            }

            // Shift_Id is added even when its clause was not.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Line_Id", DbType.String, Line_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Shift_Id", DbType.String, Shift_Id);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            foreach (DataRow row in this.DataTable.Rows)
            {
                row["TimeLine"] = secondsToTime(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["Target_Amount"]), 0)));
            }
            this.DataTable.AcceptChanges();
        } // End LoadDataUpdate

        /// <summary>
        /// Reads TableName alone, with no join, ordering or user-group limit. Here the lower bound
        /// is inclusive ([End] &gt;= Start's midnight), and with either date at its default the
        /// query has no WHERE and returns every row.
        /// </summary>
        public void LoadRunning()
        {
            string sql = String.Concat("Select * From ", this.TableName, "   ");
            if (!((Start == new DateTime(1, 1, 1)) || (End == new DateTime(1, 1, 1))))
            {
                string[] tmp = new string[6];
                tmp[0] = sql;
                tmp[1] = "  Where ([End] >= ";
                tmp[2] = this.GARRERIAMain.BuildParameterName("TuNgay");
                tmp[3] = " and Start < ";
                tmp[4] = this.GARRERIAMain.BuildParameterName("DenNgay");
                tmp[5] = ") ";
                sql = String.Concat(tmp);
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TuNgay", DbType.String, Start.ToString("yyyy/MM/dd"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DenNgay", DbType.String, End.ToString("yyyy/MM/dd"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Line_Id", DbType.String, Line_Id);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            foreach (DataRow row in this.DataTable.Rows)
            {
                row["TimeLine"] = secondsToTime(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["Target_Amount"]), 0)));
            }
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads records across all lines and orders them by line, then Start, so each line's
        /// events come together in time order. The join names Mes_Event_Record, so TableName must
        /// be that table.
        /// </summary>
        public void LoadTimeLine()
        {
            string sql = String.Concat("Select * From ", this.TableName, "  \r\n                                Left Join Mes_Line_Tp ON Mes_Event_Record.Line_Id = Mes_Line_Tp.Line_Id  ");
            if (!((Start == new DateTime(1, 1, 1)) || (End == new DateTime(1, 1, 1))))
            {
                string[] tmp = new string[6];
                tmp[0] = sql;
                tmp[1] = "  Where ([End] >= ";
                tmp[2] = this.GARRERIAMain.BuildParameterName("TuNgay");
                tmp[3] = " and Start < ";
                tmp[4] = this.GARRERIAMain.BuildParameterName("DenNgay");
                tmp[5] = ") ";
                sql = String.Concat(tmp);
            }
            // The factory and shift filters are appended with AND onto the date clause.
            if (!String.IsNullOrEmpty(Factory_Id))
            {
                // The filter reads the joined Mes_Line_Tp, so when Factory_Id is set, records
                // whose line has no Mes_Line_Tp row drop out.
                sql = sql + " AND Mes_Line_Tp.Factory_Id = @Factory_Id";
            }
            if (!String.IsNullOrEmpty(Shift_Id))
            {
                // This filter uses the event record's own Shift_Id, because there is no Mes_Shift
                // join here.
                sql = sql + " AND Mes_Event_Record.Shift_Id = @Shift_Id";
            }
            sql = sql + " Order By Mes_Line_Tp.Line_Id, Start ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TuNgay", DbType.String, Start.ToString("yyyy/MM/dd"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DenNgay", DbType.String, End.ToString("yyyy/MM/dd"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Factory_Id", DbType.String, Factory_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Shift_Id", DbType.String, Shift_Id);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            foreach (DataRow row in this.DataTable.Rows)
            {
                row["TimeLine"] = secondsToTime(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["Target_Amount"]), 0)));
            }
            this.DataTable.AcceptChanges();
        } // End LoadtimeLine

        /// <summary>
        /// Formats the TimeSpan's hours, minutes and seconds parts. hh is the hours part without
        /// days, so 3725 gives 01:02:05 and 90000 (25 hours) gives 01:00:00. The custom format
        /// prints no sign for negative input.
        /// </summary>
        private string secondsToTime(int InputSeccond)
        {
            TimeSpan t = TimeSpan.FromSeconds(Convert.ToDouble(InputSeccond));
            return t.ToString(@"hh\:mm\:ss");
        }

    }
}
