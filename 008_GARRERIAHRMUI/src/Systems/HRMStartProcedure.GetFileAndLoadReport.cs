/*
 * Fetches a report's stored binary content from the Preambule column of feature_report by report
 * id and writes it to disk. One GetFile overload writes to a new temporary .dsg file and returns
 * its path; the other writes to a path the caller supplies. LoadReport looks up a report's name by
 * id and passes both to another LoadReport overload. All three query through garreriaMain.DbMain
 * with a named parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace GARRERIA.HRMUI.Systems
{
    public partial class HRMStartProcedure : GARRERIA.Base.Systems.StartProcedures
    {

        /// <summary>
        /// Returns the written temp file path, or an empty string when no row matches or the column
        /// is NULL.
        /// </summary>
        public string GetFile(decimal pr_key)
        {
            string stringRunCmd = string.Empty;
            // The placeholder comes from BuildParameterName and is bound by the same name below,
            // so the id is never spliced into the SQL text.
            stringRunCmd = "SELECT "
                  + "feature_report.Preambule "
                  + "FROM "
                  + "feature_report "
                  + "WHERE "
                  + "report_id= " + garreriaMain.BuildParameterName("report_id");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringRunCmd);
            garreriaMain.DbMain.AddInParameter(cmd, "report_id", DbType.Decimal, pr_key);
            // ExecuteScalar yields the first column of the first row, or null when no row matches.
            object dt = garreriaMain.DbMain.ExecuteScalar(cmd);


            if (dt != null)
            {
                if (dt != DBNull.Value)
                {
                    // The cast requires a binary column; any other value type throws
                    // InvalidCastException.
                    var srt = (byte[])dt;

                    string filename = Base.Utilities.Functions.GetTempFilePathWithExtension(".dsg");
                    FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);
                    fs.Write(srt, 0, srt.Length);
                    fs.Close();
                    return filename;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes nothing and reports nothing when no row matches or the value is NULL, so an
        /// existing file at that path is left untouched.
        /// </summary>
        public void GetFile(decimal pr_key, string filename)
        {
            string stringRunCmd = string.Empty;
            stringRunCmd = "SELECT "
                  + "feature_report.Preambule "
                  + "FROM "
                  + "feature_report "
                  + "WHERE "
                  + "report_id= " + garreriaMain.BuildParameterName("report_id");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringRunCmd);
            garreriaMain.DbMain.AddInParameter(cmd, "report_id", DbType.Decimal, pr_key);
            object dt = garreriaMain.DbMain.ExecuteScalar(cmd);


            if (dt != null)
            {
                if (dt != DBNull.Value)
                {
                    var srt = (byte[])dt;

                    // FileMode.Create truncates an existing target file, so only the stored
                    // bytes remain in it.
                    FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                    fs.Write(srt, 0, srt.Length);
                    fs.Close();

                }
            }
        }
		
		
        public override bool LoadReport(string reportid)
        {

            string stringRunCmd = "SELECT "
                                        + "feature_report.ReportName "
                                        + "FROM "
                                        + "feature_report "
                                        + "WHERE "
                                        + "feature_report.report_id = " + garreriaMain.BuildParameterName("report_id");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(stringRunCmd);
            // The id is bound as a string here, while both GetFile overloads bind it as a decimal.
            garreriaMain.DbMain.AddInParameter(cmd, "report_id", DbType.String, reportid);

            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "LoadReport");
            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is used; a NULL name becomes an empty string through
                // ToString.
                return LoadReport(reportid, dt.Rows[0]["ReportName"].ToString());
            }

            return false;
        }
    }
}
