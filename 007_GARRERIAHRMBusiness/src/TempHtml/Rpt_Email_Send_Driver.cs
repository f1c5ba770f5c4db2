/*
 * Builds the data and template variables for an HTML email report, with rows taken either from a
 * DataTable the caller supplies or from a database query filtered by a key. Each constructor
 * stores its source and sets the template path. It then calls Initialize, which fills mDataSet
 * under mTableName, and LoadParameter after that. GetParameter answers variable lookups from
 * system variables, and GetVarList names the variables it resolves.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Send_Driver : TemplateHtm
    {
        /// <summary>
        /// Used only when data is null, as the value for the query's PR_KEY parameter.
        /// </summary>
        private object key { get; }
        private DataTable data { get; }
        private DataRow mst { get; }
        private DataRow approve { get; }

        public Rpt_Email_Send_Driver(GARRERIAMain garreriaMain, DataTable dt) : base(garreriaMain, "Rpt_Email_Send_Driver")
        {
            // Must be set before Initialize runs, because Initialize picks the row source by
            // whether data is null.
            data = dt;
            Report_File_Name = "TempHtml/Rpt_Email_Send_Driver.html";
            Initialize();
            LoadParameter();
        }

        public Rpt_Email_Send_Driver(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Email_Send_Driver")
        {
            key = pr_key;
            Report_File_Name = "TempHtml/Rpt_Email_Send_Driver.html";
            Initialize();
            LoadParameter();
        }

        /// <summary>
        /// Nạp dữ liệu của báo cáo
        /// </summary>
        private void Initialize()
        {
            // The inherited table_name is sent to the database as the command text.
            string tSql = table_name;
            if (data != null)
            {
                // Merging a renamed copy leaves the caller's table and its name unchanged.
                var table = data.Copy();
                table.TableName = mTableName;
                mDataSet.Merge(table);
            }
            else
            {
                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tSql);
                // The key is sent as a Double parameter, so it must convert to a number.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIASqlKeyWord.PR_KEY, DbType.Double, key);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            }
            // DataTable is left unassigned when no table named mTableName ended up in mDataSet.
            if (mDataSet.Tables.Contains(mTableName))
            {
                DataTable = mDataSet.Tables[mTableName];
            }
        }

        public override string GetParameter(string paraname)
        {
            var Parameters = string.Empty;
            try
            {
                Parameters = this.GARRERIAMain.SystemVars[GARRERIAVarKeyWord.REPORT_TITLE].ToString().TrimEnd(new char[] { '&' });
            }
            catch (Exception ex) { }
            var ParameterChiNhanh = string.Empty;
            try
            {
                ParameterChiNhanh = this.GARRERIAMain.SystemVars[GARRERIAVarKeyWord.CHI_NHANH_KHACH_HANG].ToString().TrimEnd(new char[] { ' ', '-' });
            }
            catch (Exception ex) { }

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                var inr = mDataSet.Tables[mTableName].Rows[0];
            }

            // A null name skips the switch and returns an empty string.
            if (paraname != null)
            {
                // Template names map to system variables with different names, so MA_PHONG reads
                // SYS_MA_PHONG and STATUS reads SYS_DEP_ALIAS. Each value is converted to a string
                // and trimmed.
                switch (paraname)
                {
                    case "DATE":
                        return this.GARRERIAMain.SystemVars["DATE"].ToString().Trim();

                    case "MA_PHONG":
                        return this.GARRERIAMain.SystemVars["SYS_MA_PHONG"].ToString().Trim();

                    case "STATUS1":
                        return this.GARRERIAMain.SystemVars["SYS_DEP_NAME"].ToString().Trim();

                    case "STATUS":
                        return this.GARRERIAMain.SystemVars["SYS_DEP_ALIAS"].ToString().Trim();

                    case "TIME":
                        return this.GARRERIAMain.SystemVars["SYS_TIME_SHORT"].ToString().Trim();

                    case "CHI_NHANH":
                        return this.GARRERIAMain.SystemVars["CHI_NHANH"].ToString().Trim();

                    case "CHI_NHANH_VN":
                        return this.GARRERIAMain.SystemVars["CHI_NHANH_VN"].ToString().Trim();
                }
            }
            // Any name outside the seven cases also gets an empty string.
            return string.Empty;
        }

        public override List<string> GetVarList()
        {
            // These seven names are exactly the cases GetParameter handles, so the two lists must
            // change together.
            var list = new string[] { "DATE", "MA_PHONG", "STATUS1", "STATUS", "TIME", "CHI_NHANH", "CHI_NHANH_VN" };
            return new List<string>(list);
        }
    }
}
