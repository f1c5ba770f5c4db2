/*
 * Loads rows into mDataSet_Public by running a stored procedure named after the table, once for
 * each group of matching information rows that share the same four condition flags and is large
 * enough. Each group's flags pick the date range, filter and organisation parameters. The
 * procedure row's check-condition column picks whether DBFTSERP or DbMain adds those parameters
 * and loads the result. Groups with the day, org or period flag then pass each distinct row id to
 * LoadSameProcedure with the command just built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        private void GetDataSet_Public_VipheamThuyet(string tableName, DataRow drStoreProcedureName)
        {
            string tableName2 = tableName;
            // Declared outside the lambda and rebound on each group's iteration, so
            // LoadSameProcedure always gets the command from its own iteration.
            DbCommand sqlStringCommand = null;
            // Rows whose Ma column equals the table name are grouped by four flags, so rows
            // flagged (true,false,true,false) three times and (false,false,false,false) once give
            // two groups; Convert.ToBoolean throws on DBNull or non-boolean text.
            dataSetInformationTable.Rows.OfType<DataRow>().Where((System.Data.DataRow dr) => dr[SystemProperty.SystemConstantColumnMa].ToString() == tableName2).GroupBy((System.Data.DataRow g) => new
            {
                Condittion = Convert.ToBoolean(g[SystemProperty.SystemConstantColumnCondittion]),
                Condittion_Org = Convert.ToBoolean(g[SystemProperty.SystemConstantColumnCondittion_C]),
                Condittion_Day = Convert.ToBoolean(g[SystemProperty.SystemConstantColumnCondittion_1]),
                Condittion_Period = Convert.ToBoolean(g[SystemProperty.SystemConstantColumnCondittion_2])
            }).ToList().ForEach(sameProcedure =>
            {
                // The count must be strictly greater than the constant; a group whose size equals
                // it is skipped and loads nothing.
                if (sameProcedure.Count() > SystemProperty.SystemConstantNumberSameProcedure)
                {
                    // CopyToDataTable throws on an empty source, but a group always has at least
                    // one row; Distinct compares the boxed ids with Equals.
                    List<object> sameProcedures = sameProcedure.CopyToDataTable().AsEnumerable()
                        .Select((System.Data.DataRow dr) => dr[SystemProperty.SystemConstantColumnId])
                        .Distinct()
                        .ToList();
                    tableName = tableName2;
                    // The command text is the table name, so the stored procedure must be named
                    // exactly like the target table.
                    sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(tableName);
                    sqlStringCommand.CommandType = CommandType.StoredProcedure;
                    // The command is always created from DbMain; only parameter binding and
                    // loading switch to DBFTSERP when this flag is true.
                    if (Convert.ToBoolean(drStoreProcedureName[SystemProperty.SystemConstantColumnCheckCondittion]) == true)
                    {
                        // A single day is used only when the day flag is set and the period flag
                        // is clear; with both set, the range dayStart to dayEnd is sent.
                        if (sameProcedure.Key.Condittion_Day == true && sameProcedure.Key.Condittion_Period == false)
                        {
                            GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayStart, DbType.DateTime, daySelected);
                            GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayEnd, DbType.DateTime, daySelected);
                        }
                        else
                        {
                            GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayStart, DbType.DateTime, dayStart);
                            GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayEnd, DbType.DateTime, dayEnd);
                        }
                        // A set Condittion flag sends the fixed selected-filter constant instead
                        // of FilterStr.
                        GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterFilter, DbType.String, !sameProcedure.Key.Condittion ? FilterStr : SystemProperty.SystemConstantParameterFilterSelected);
                        // A set org flag narrows to PrOrgId_Selected; otherwise the whole
                        // ListPrOrg value is sent.
                        GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantColumnOrgId, DbType.String, !sameProcedure.Key.Condittion_Org ? ListPrOrg : PrOrgId_Selected);
                        GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterLanguage, DbType.String, GARRERIAMain.Language);
                        GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterEmployeeId, DbType.Guid, Employee_Id);
                        GARRERIAMain.DBFTSERP.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantTablePhr_PoOrg, DbType.Guid, PrOrgId);
                        // Unlike the DbMain branch, any existing table of this name is not cleared
                        // before loading.
                        GARRERIAMain.DBFTSERP.LoadDataSet(sqlStringCommand, mDataSet_Public, tableName2);
                    }
                    else
                    {
                        if (sameProcedure.Key.Condittion_Day == true && sameProcedure.Key.Condittion_Period == false)
                        {
                            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayStart, DbType.DateTime, daySelected);
                            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayEnd, DbType.DateTime, daySelected);
                        }
                        else
                        {
                            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayStart, DbType.DateTime, dayStart);
                            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterDayEnd, DbType.DateTime, dayEnd);
                        }
                        GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterFilter, DbType.String, !sameProcedure.Key.Condittion ? FilterStr : SystemProperty.SystemConstantParameterFilterSelected);
                        GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantColumnOrgId, DbType.String, !sameProcedure.Key.Condittion_Org ? ListPrOrg : PrOrgId_Selected);
                        GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterLanguage, DbType.String, GARRERIAMain.Language);
                        GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantParameterEmployeeId, DbType.Guid, Employee_Id);
                        GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, SystemProperty.SystemConstantTablePhr_PoOrg, DbType.Guid, PrOrgId);
                        // IndexOf returns -1 for a missing table, so rows are cleared only for a
                        // table already in the dataset at an index not below the constant.
                        if (mDataSet_Public.Tables.IndexOf(tableName2) >= SystemProperty.SystemConstantNumberNoProcedure)
                        {
                            mDataSet_Public.Tables[tableName2].Clear();
                        }
                        GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, mDataSet_Public, tableName2);
                    }
                    // Condittion alone never triggers the per-id reload; any of the other three
                    // flags does.
                    if (sameProcedure.Key.Condittion_Day || sameProcedure.Key.Condittion_Org || sameProcedure.Key.Condittion_Period)
                    {
                        // Each distinct id reuses the same command, whose parameters are already
                        // bound.
                        sameProcedures.ForEach(sameValue => LoadSameProcedure(sqlStringCommand, tableName2, sameValue));
                    }
                }
            });
        }
    }
}
