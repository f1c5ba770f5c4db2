/*
 * Supplies the values for a message template about one job transfer record. Each constructor
 * stores the key, and optionally a row from the caller, then loads data into the base class's
 * mDataSet before LoadParameter runs, so the data exists before any parameter is read.
 * Create_Data_with_DataSet fills the main table with the requested transfer, its derived pass
 * status and its job name. When that returns a row, it also fills a second "LineToken" table.
 * GetParameter turns each template variable name into text, using system variables, the clock,
 * links built from the transfer id, or a chosen LineToken row.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Msg_Job_Tran_Request : TemplateHtm
    {
        /// <summary>
        /// Key of the transfer to load. A null or empty value makes the query match no rows.
        /// </summary>
        object _pr_key = null;
        /// <summary>
        /// Optional row from the caller. When it is set, GetParameter picks the LineToken row whose
        /// pr_userid equals this row's job_tran_id, not simply the first LineToken row.
        /// </summary>
        DataRow _rowTransf = null;

        /// <summary>
        /// The key must be set before Create_Data_with_DataSet, because the query reads _pr_key.
        /// The data must be loaded before LoadParameter.
        /// </summary>
        public Rpt_Msg_Job_Tran_Request(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Msg_Job_Tran_Request")
        {
            Report_File_Name = "Rpt_Msg_Job_Tran_Request.txt";
            _pr_key = pr_key;
            Create_Data_with_DataSet(null);
            LoadParameter();
        }

        /// <summary>
        /// Same order as the other constructor. _rowTransf is stored here but is read only later,
        /// in GetParameter.
        /// </summary>
        public Rpt_Msg_Job_Tran_Request(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf) : base(garreriaMain, "Rpt_Msg_Job_Tran_Request")
        {
            Report_File_Name = "Rpt_Msg_Job_Tran_Request.txt";
            _pr_key = pr_key;
            _rowTransf = rowTransf;
            Create_Data_with_DataSet(null);
            LoadParameter();
        }

        private void Create_Data_with_DataSet(DataTable pMasterTable)
        {
            string mySql = string.Empty;

            DbCommand cmd;

            // Subquery b gives each transfer one pass_status by status group: CANCEL becomes
            // WITHDRAW, REJECT or DRAFT becomes DRAFT, and CHECKED or CHECK becomes CHECK. A
            // transfer in any other status has no b row, so the left join leaves its pass_status
            // null.
            mySql = @"Select a.*, b.job_tran_status as pass_status, c.job_name 
                                        From Jo_Tran as a 
                                        Left Outer Join (Select '" + Job_Tran_Status.WITHDRAW + @"' as job_tran_status, job_tran_id
                                                             From Jo_Tran where job_tran_status in ('" + Job_Tran_Status.CANCEL + "', '" + Job_Tran_Status.CANCEL + @"')
                                                             Union Select '" + Job_Tran_Status.DRAFT + @"' as job_tran_status, job_tran_id
                                                             From Jo_Tran where job_tran_status in ('" + Job_Tran_Status.REJECT + "', '" + Job_Tran_Status.DRAFT + @"')
                                                             Union Select '" + Job_Tran_Status.CHECK + @"' as job_tran_status, job_tran_id
                                                             From Jo_Tran where job_tran_status in ('" + Job_Tran_Status.CHECKED + "', '" + Job_Tran_Status.CHECK + @"') ) as b 
                                            on a.job_tran_id = b.job_tran_id
                                        Left join (Select job_id, job_name From Jo_Job ) as c on a.job_id = c.job_id ";

            // A null or empty key appends a condition that is never true, so the query still runs
            // but returns no rows.
            if (_pr_key != null)
            {
                if (!_pr_key.ToString().Equals(string.Empty))
                {
                    mySql += @" Where a.job_tran_id = @job_tran_id";
                }
                else
                {
                    mySql += @" Where 2 = 1";
                }
            }
            else
            {
                mySql += @" Where 2 = 1";
            }


            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mySql);

            // The parameter is added in every case. In the 2 = 1 branches the SQL text does not
            // reference it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "job_tran_id", DbType.String, _pr_key);

            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);


            // The second query runs only when a transfer was found. Otherwise no "LineToken" table
            // is loaded, which is why GetParameter checks Tables.Contains before using it.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow row = mDataSet.Tables[mTableName].Rows[0];

                mySql = @"Select pr_userid, line_token, context_login
                                                From ApiLoginLine
                                                Where pr_userid = @pr_userid and pr_menu = 'T0B13'";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mySql);

                // The loaded transfer's job_tran_id is bound as pr_userid, together with a fixed
                // pr_menu value. The results go into a separate "LineToken" table in the same
                // DataSet.
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_userid", DbType.String, row["job_tran_id"]);

                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "LineToken");
            }
        }
        

        /// <summary>
        /// Get Values
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        public override string GetParameter(string paraname)
        {
            // Both address lookups swallow any exception and leave an empty string. TrimEnd
            // removes trailing slashes, so the concatenations below decide the separators.
            var webapp = "";
            try
            {
                webapp = GARRERIAMain.SystemVars["V_WEB_ADDRESS"].ToString().TrimEnd('/');
            }
            catch (Exception)
            { }
            var webappMob = "";
            try
            {
                webappMob = GARRERIAMain.SystemVars["V_WEBMOB_ADDRESS"].ToString().TrimEnd('/');
            }
            catch (Exception)
            {
            }

            // Holds the first transfer row, or stays null. The URL cases return an empty string
            // when it is null.
            DataRow row = null;

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow rowCreate = null;

            // With a caller row, only the first LineToken row whose pr_userid matches is used. For
            // example, a job_tran_id of J7 gives the filter pr_userid = 'J7'.
            if (_rowTransf != null)
            {
                if (mDataSet.Tables.Contains("LineToken") && mDataSet.Tables["LineToken"].Rows.Count > 0)
                {
                    DataRow[] rowYear = mDataSet.Tables["LineToken"].Select(string.Format(@"pr_userid = '{0}'", _rowTransf["job_tran_id"]));

                    if (rowYear.Length > 0)
                    {
                        rowCreate = rowYear[0];
                    }
                }
            }
            else if (mDataSet.Tables.Contains("LineToken") && mDataSet.Tables["LineToken"].Rows.Count > 0)
            {
                rowCreate = mDataSet.Tables["LineToken"].Rows[0];
            }

            // A name with no case falls through to default and returns an empty string.
            switch (paraname)
            {
                // Unlike the address lookups above, these are not wrapped in try/catch. The
                // SystemVars key differs by case: some reuse the variable name, and others use a
                // SYS_VAR_n form.
                case "SysVar1":
                    return GARRERIAMain.SystemVars["SysVar1"].ToString().Trim();

                case "SysVar2":
                    return GARRERIAMain.SystemVars["SYS_VAR_2"].ToString().Trim();

                case "SysVar3":
                    return GARRERIAMain.SystemVars["SYS_VAR_3"].ToString().Trim();

                case "SysVar4":
                    return GARRERIAMain.SystemVars["SYS_VAR_4"].ToString().Trim();

                case "SysVar6":
                    return GARRERIAMain.SystemVars["SysVar6"].ToString().Trim();

                case "SysVar7":
                    return GARRERIAMain.SystemVars["SysVar7"].ToString().Trim();

                case "SysVar5":
                    return GARRERIAMain.SystemVars["SYS_VAR_5"].ToString().Trim();

                // Local time, formatted with the current culture's default format.
                case "Now":
                    return DateTime.Now.ToString();

                case "Url":
                    {
                        if (row != null)
                        {
                            // With webapp "A" and transfer id 15, this returns
                            // "A//#/T0BBA40/1?jobId=15".
                            string url = webapp + "//#/T0BBA40/1?jobId=" + row["job_tran_id"].ToString();
                            return url;
                        }
                        return "";
                    }
                // Builds exactly the same string as Url.
                case "Url2":
                    {
                        if (row != null)
                        {
                            string url = webapp + "//#/T0BBA40/1?jobId=" + row["job_tran_id"].ToString();
                            return url;
                        }
                        return "";
                    }
                case "UrlMob":
                    {
                        if (row != null)
                        {
                            // EscapeDataString percent-encodes the whole mobile link, turning "/"
                            // into %2F, "#" into %23, "?" into %3F and "=" into %3D. This lets the
                            // link be carried as the ref query value of the web address.
                            string mobileUrl = Uri.EscapeDataString(webappMob + "//#/T0BBA40/1?jobId=" + row["job_tran_id"].ToString());
                            string url = webapp + "/T0BBA40?ref=" + mobileUrl;
                            return url;
                        }
                        return "";
                    }
                // Each LineVarN case reads the column of the same name from the chosen LineToken
                // row, or returns an empty string when no row was chosen.
                case "LineVar1":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar1"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar2":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar2"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar3":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar3"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar4":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar4"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar5":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar5"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar6":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar6"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar7":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar7"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar8":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar8"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar9":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar9"].ToString();
                        }
                        return string.Empty;
                    }
                case "LineVar10":
                    {
                        if (rowCreate != null)
                        {
                            return rowCreate["LineVar10"].ToString();
                        }
                        return string.Empty;
                    }
                default:
                    break;
            }
            return "";
        }

        public override List<string> GetVarList()
        {
            // The variable names this template offers. Var8 has no case in GetParameter, so asking
            // for it returns an empty string through the default branch.
            string[] vars = { "SysVar1", "SysVar2", "SysVar3", "SysVar4", "SysVar5", "SysVar6", "SysVar7", "Var8", "Now", "Url", "Url2", "UrlMob", "LineVar1", "LineVar2", "LineVar3", "LineVar4", "LineVar5", "LineVar6", "LineVar7", "LineVar8", "LineVar9", "LineVar10" };

            return new List<string>(vars);
        }

    }
}
