using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase;

/// <summary>
/// The rest of Sys_Report_Config: its columns, the load of one report's rows and the value of a
/// configuration item of that report (CONFIG_ID -> CONFIG_VALUE).
/// </summary>
public partial class Sys_Report_Config
{
    /// <summary>
    /// Declares the columns; once report_id is set, the rows of that report are loaded.
    /// </summary>
    public override void LoadFields()
    {
        FieldCollection = new List<FieldInfo>();
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.GARRERIA_Report_Config_Id, DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPORT_ID", DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIG_ID", DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIG_VALUE", DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Field_Name, DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Description, DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Is_Allow_Null, DbType.Boolean, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Startup_Value_TT, DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Startup_Value_TT_PB, DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Startup_Value_VN, DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Sys_Report_ConfigFields.Startup_Value_VN_PB, DbType.String, true));
        if (report_id != null && DataTable == null)
            LoadData();
    }

    /// <summary>
    /// Loads the configuration rows of report_id.
    /// </summary>
    public override void LoadData()
    {
        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig + " where REPORT_ID = " + GARRERIAMain.DbMain.BuildParameterName("REPORT_ID"));
        GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_ID", DbType.String, report_id ?? string.Empty);
        LoadDataByCommand(cmd);
    }

    /// <summary>
    /// The CONFIG_VALUE of the report's row whose CONFIG_ID is configid; empty when the report
    /// has no such row.
    /// </summary>
    public object GetConfigValue(string configid)
    {
        if (DataTable == null)
            LoadData();
        foreach (DataRow row in DataTable.Rows)
        {
            if (row.RowState != DataRowState.Deleted && string.Compare(row["CONFIG_ID"].ToString().Trim(), configid, true) == 0)
                return row["CONFIG_VALUE"] == System.DBNull.Value ? string.Empty : row["CONFIG_VALUE"];
        }
        return string.Empty;
    }
}
