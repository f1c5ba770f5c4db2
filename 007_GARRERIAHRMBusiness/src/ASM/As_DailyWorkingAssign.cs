/*
 * Loads daily working assignment records into a shared DataSet, together with the lookup tables
 * the screen binds to. The constructors build the column list through LoadFields and then, unless
 * an empty object is requested, call LoadData. LoadData picks a command from three inputs: the
 * inherited Condittion flag and the public Assets_No and MuthWork filters. It derives a date range
 * when one is needed, refills the main table and then calls LoadOtherDm. LoadOtherDm adds each
 * lookup table only when the DataSet lacks it, so later reloads reuse them, and LoadEmptyData ends
 * the same way. Set the filters before calling LoadData, because the constructor's own load runs
 * with both filters empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_DailyWorkingAssign : ObjectBase
    {
    /// <summary>
    /// Asset filter read by LoadData. Empty means no asset filter, and any non-empty value sends
    /// LoadData into the asset-specific branches.
    /// </summary>
    public string Assets_No = string.Empty;
    /// <summary>
    /// Month filter that LoadData reads as date text. Only values longer than six characters are
    /// parsed; shorter ones, including empty, fall back to the whole-year range or to the
    /// unfiltered command.
    /// </summary>
    public string MuthWork = string.Empty;
    /// <summary>
    /// Builds the field list and loads at once. Assets_No and MuthWork are still empty at this
    /// point, so this first load takes the unfiltered path for whatever Condittion holds.
    /// </summary>
    public As_DailyWorkingAssign(GARRERIAMain ftsmain)
        : base(ftsmain, "ASM.As_DailyWorkingAssign")
    {
        LoadFields();
        LoadData();
    }

    /// <summary>
    /// With isempty true only the field list is built, and DataTable and the lookup tables stay
    /// unloaded until LoadData or LoadEmptyData is called.
    /// </summary>
    public As_DailyWorkingAssign(GARRERIAMain ftsmain, bool isempty)
        : base(ftsmain, "ASM.As_DailyWorkingAssign")
    {
        LoadFields();
        if (!isempty)
        {
            LoadData();
        }
    }
    public override void LoadFields()
    {
        // The list is recreated on each call rather than appended to, so a second call does not
        // duplicate entries. Each column is registered with its DbType and the same IsIdentity
        // flag.
        FieldCollection = new List<FieldInfo>();
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationID", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DailyWorkingAssignCode", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DailyWorkingAssignName", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_No", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserID", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssignDate", DbType.DateTime, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsteadOfUserID", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsteadOfDate", DbType.DateTime, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MuthWork", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingCondition", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftID", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkStatus", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HoursOfWorNormal", DbType.Decimal, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkHouOvernormal", DbType.Decimal, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverAssignedTime", DbType.Decimal, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveStatus", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QuantityOfLWork", DbType.Decimal, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AssignNo", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actived", DbType.Boolean, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SysUserID", DbType.Int32, this.IsIdentity));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SysDateTime", DbType.DateTime, this.IsIdentity));

        // Comma-separated names of the three audit columns. They must match names registered in
        // FieldCollection above.
        ExcludedFieldList = "Actived,SysUserID,SysDateTime";
    }
    public override void LoadOtherDm()
    {
        #region DM
        // Every lookup below is guarded by IndexOf returning -1, so a table already in the DataSet
        // is kept and not queried again on later reloads.
        if (DataSet.Tables.IndexOf("As_Assets") < 0)
        {
            // As_Assets is filled from the same source and base table name as sys_User, but under
            // its own table name.
            DataTable dtDM2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Assets", "@System.sys_User_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("As_Assets_DM") < 0)
        {
            // UNION removes duplicate rows, so the two identical selects yield a single
            // placeholder row with an empty Assets_No.
            string nsql = " Select '' As Assets_No, N'----Tất cả---' AS Assets_Name_VN  UNION SELECT '' As Assets_No, N'----Tất cả---' AS Assets_Name_VN";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(nsql), DataSet, "As_Assets_DM");
        }
        // The same user source is loaded under four table names, sys_User through sys_User3. Each
        // name gets its own DataTable and is checked and loaded independently.
        if (DataSet.Tables.IndexOf("sys_User") < 0)
        {
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_User", "@System.sys_User_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("sys_User1") < 0)
        {
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_User1", "@System.sys_User_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("sys_User2") < 0)
        {
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_User2", "@System.sys_User_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("sys_User3") < 0)
        {
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_User3", "@System.sys_User_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("hr_Position") < 0)
        {
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_Position", "HR.hr_Position_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("hr_ShiftAll") < 0)
        {
            // hr_ShiftAll holds the shift list as the source returns it, while hr_Shift below is
            // built with an added placeholder row.
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_ShiftAll", "HR.hr_Shift_Sel", "sys_User");
        }
        if (DataSet.Tables.IndexOf("hr_Shift") < 0)
        {
            // Puts a placeholder row with ShiftID 0 and Actived 0 ahead of the real shifts. Each
            // real label is ShiftName followed by two times cut to HH:mm, taken as the first five
            // characters of style 108 (hh:mi:ss), and the union is sorted by that label.
            string nsql = "Select 0 AS Actived, 0 As ShiftID, 0 As MaNgay, 0 As MaCa, N'Tất cả' As ShiftName UNION Select Actived, ShiftID, DATEPART(DW,WorkDayOfWeek) As MaNgay, DATEPART(DW,WorkDayOfWeek) As MaCa,  ShiftName +' ('+ LEFT(CONVERT(varchar, TimeTo,108),5) +' - '+  LEFT(CONVERT(varchar, TimeFrom,108),5) +')' AS ShiftName from hr_Shift ORDER BY ShiftName";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(nsql), DataSet, "hr_Shift");
        }
        if (DataSet.Tables.IndexOf("var_Shift") < 0)
        {
            DataTable dtDM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "var_Shift", "@System.sys_User_Sel", "var_Shift");
        }

        #endregion

    }
    /// <summary>
    /// Every path ends the same way: clear any existing table, fill TableName in the DataSet, point
    /// DataTable at the result, then load the lookups.
    /// </summary>
    public override void LoadData()
    {
        // Base command text made of a name, the current user's ID and a fixed suffix joined with
        // no separators. Later branches either append to it or replace it entirely.
        string sql = "ASM.As_DailyWorkingAssign_Sel" + GARRERIAMain.UserInfo.UserID + "@FalUser";
        DbCommand dbCommand;

        // Condittion is compared as exact text, so only "1" or "True" take this branch, and "true"
        // or "TRUE" do not.
        if ("1" == Condittion || "True" == Condittion)
        {
            if (Assets_No.Length == 0)
            {
                DateTime fr_Date = DateTime.Now;
                DateTime to_Date = DateTime.Now;
                // MuthWork becomes the start of the range, and the end is one month later minus a
                // day. For example, the 15th of one month gives a range ending on the 14th of the
                // next. Convert.ToDateTime throws FormatException when text longer than six
                // characters is not a date.
                if (MuthWork.Length > 6)
                {
                    fr_Date = Convert.ToDateTime(MuthWork);
                    var dtto_Date = fr_Date.AddMonths(1);
                    to_Date = dtto_Date.AddDays(-1);
                }
                else
                {
                    // Without a month the range is the whole current year: January 1 at midnight
                    // up to one tick before the next January 1, so the final day is covered to its
                    // last instant.
                    fr_Date = new DateTime(DateTime.Now.Year, 1, 1);
                    var to_DateNhan = fr_Date.AddYears(1);
                    to_Date = to_DateNhan.AddTicks(-1);
                }

                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID != "3")
                    {
                        sql = sql + "ASM.As_DailyWorkingAssign_Sel_Report" + Condittion;
                    }
                    else
                    {
                        sql = sql + "ASM.As_DailyWorkingAssign_Sel_Report" + Condittion;
                    }
                }
                else
                {
                    sql = sql + "ASM.As_DailyWorkingAssign_Sel_Report" + Condittion;

                }
                // The date range reaches the command only through the @FromDate and @ToDate
                // parameters added here.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FromDate", DbType.DateTime, fr_Date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ToDate", DbType.DateTime, to_Date);
                // Clearing first drops the rows from a previous load before the table is refilled.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                if (MuthWork.Length > 6)
                {
                    var fr_Date = Convert.ToDateTime(MuthWork);
                    var dtto_Date = fr_Date.AddMonths(1);
                    DateTime to_Date = dtto_Date.AddDays(-1); 
                    // With both an asset and a month, the base text is replaced by five pieces
                    // joined without separators: a column name, the name GetFieldName returns for
                    // OrganizationID, another column name, the user's ID and the suffix.
                    string[] sql2 = new string[5];
                    sql2[0] = "Assets_No";
                    sql2[1] = GARRERIAMain.GetFieldName("OrganizationID");
                    sql2[2] = "Actived";
                    sql2[3] = GARRERIAMain.UserInfo.UserID;
                    sql2[4] = "@FalUser";
                    sql = string.Concat(sql2);

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FromDate", DbType.DateTime, fr_Date);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ToDate", DbType.DateTime, to_Date);
                    // Assets_No is passed as a parameter alongside the month's date range rather
                    // than spliced into the command text.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Assets_No", DbType.String, Assets_No);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    // With an asset but no month, no date range is applied. Only a descending
                    // AssignDate order is appended, so the newest assignment dates come first.
                    sql = sql + " ORDER BY AssignDate DESC ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
            }

        }
        else
        {
            // When the condition is not set, the asset filter decides the command. An asset with a
            // month builds the same parameterized command as above; otherwise the base text is
            // ordered by AssignDate descending.
            if (Assets_No.Length > 0)
            {
                if (MuthWork.Length > 6)
                {
                    var fr_Date = Convert.ToDateTime(MuthWork);
                    var dtto_Date = fr_Date.AddMonths(1);
                    var to_Date = dtto_Date.AddDays(-1);
                    string[] sql2 = new string[5];
                    sql2[0] = "Assets_No";
                    sql2[1] = GARRERIAMain.GetFieldName("OrganizationID");
                    sql2[2] = "Actived";
                    sql2[3] = GARRERIAMain.UserInfo.UserID;
                    sql2[4] = "@FalUser";
                    sql = string.Concat(sql2);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FromDate", DbType.DateTime, fr_Date);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ToDate", DbType.DateTime, to_Date);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Assets_No", DbType.String, Assets_No);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    sql = sql + " ORDER BY AssignDate DESC ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
            }
            else
            {
                // With neither the condition nor an asset, the base text runs newest first with no
                // date parameters.
                sql = sql + " ORDER BY AssignDate DESC ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }
    
        // Runs after the main fill on every path, and lookups already present are skipped inside
        // LoadOtherDm.
        LoadOtherDm();

    }

    /// <summary>
    /// Fills TableName from a separate parameterless command, then loads the same lookups as
    /// LoadData. Unlike LoadData, it does not clear an existing DataTable first.
    /// </summary>
    public override void LoadEmptyData()
    {
        String sql = ("ASM.As_DailyWorkingAssign_NotExist");      

        GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
        DataTable = DataSet.Tables[TableName];

        LoadOtherDm();
    }
    /// <summary>
    /// Assigns the inherited mMIRORIAFunction field the collection entry for this object.
    /// </summary>
    public override void SetRole()
    {
        this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DAILY_WORKING;
    }
    }
}
