/*
 * Builds the data for an HTML report on one submission master key and answers the template's
 * placeholder lookups. The constructor stores the key and fills the shared data set through
 * CreateDataSet. That data set gets the detail rows of L3_RQ_SUBMISSION_D for the key, then a
 * second table of checkbox rows computed by one SQL batch. GetParameter resolves each placeholder
 * name from the system variables, or builds link markup from the first detail row's Pr_Key.
 * GetVarList names the placeholders the template may ask for.
 */
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Web.UI.WebControls;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Rq_Submission : TemplateHtm
    {
        /// <summary>
        /// Master key kept as text. Both queries bind it as an Int32 parameter, so it must hold
        /// integer text to match L2_RQ_SUBMISSION_M_Pr_Key.
        /// </summary>
        public string Pr_key = string.Empty;
        public string filePDF = string.Empty;

        public Rpt_Rq_Submission(GARRERIAMain garreriaMain, string pr_key)
            : base(garreriaMain, "Rpt_Rq_Submission")
        {
            this.Pr_key = pr_key;
            Report_File_Name = "Rpt_Rq_Submission";


            // Pr_key is assigned before this call because both commands in CreateDataSet bind it.
            CreateDataSet(null);
            LoadParameter();
        }
        /// <summary>
        /// The dt argument is not read; all rows come from the database.
        /// </summary>
        private void CreateDataSet(DataTable dt)
        {
            var sqlCommand = "SELECT * FROM dbo.L3_RQ_SUBMISSION_D WHERE L2_RQ_SUBMISSION_M_Pr_Key = @Pr_key";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Pr_key", DbType.Int32, Pr_key);
            // The detail rows land in mDataSet under mTableName, and GetParameter later treats the
            // first of them as the header row.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            base.DataTable = mDataSet.Tables[TableName];

            #region Page 2 Block1
            // The three strings run as one batch, so the temp table created by the first stays
            // alive in the same session for the insert, the update and the final select.
            string[] qr = new string[]
{
@"
CREATE TABLE #tmp_Rq
    (
      type NVARCHAR(30) ,
      isCheck1 NVARCHAR(30) ,
      Header1 NVARCHAR(255) ,
      isCheck2 NVARCHAR(30) ,
      Header2 NVARCHAR(255) ,
      isCheck3 NVARCHAR(30) ,
      Header3 NVARCHAR(255) ,
      isCheck4 NVARCHAR(30) ,
      Header4 NVARCHAR(255)
    )
                                            
",
@"
DELETE  #tmp_Rq
INSERT  INTO #tmp_Rq
        ( type ,
          Header1 ,
          Header2 ,
          Header3 ,
          Header4
        )
        SELECT L.NAME3 ,
				@Header1 ,
				@Header2 ,
               @Header3 ,
               @Header4    
        FROM    ( SELECT    L.NAME1 ,
						    L.TYPE ,
                            L.CODE ,
                            ( SELECT    NAME3
                              FROM      SYSTEM_CONSTANT_L3
                              WHERE     TYPE = 'RQ_SUBMITION_4 '
                            ) AS NAME3
                  FROM      ( SELECT    d.NAME1 ,
                                        d.NAME2 ,
										d.TYPE ,
                                        d.CODE
                              FROM      dbo.SYSTEM_CONSTANT_L3 AS d
                              WHERE     d.TYPE = 'RQ_SUBMITION_3'
                            ) AS L
                UNION ALL
                SELECT  L.NAME1 + ', ' + L.NAME2 ,
						L.TYPE ,
                        L.CODE ,
                        ( SELECT    NAME3
                          FROM      SYSTEM_CONSTANT_L3
                          WHERE     TYPE = 'RQ_SUBMITION_4'
                        ) AS NAME3
                FROM    ( SELECT    d.NAME1 ,
                                    d.NAME2 ,
									d.TYPE ,
                                    d.CODE
                          FROM      dbo.SYSTEM_CONSTANT_L3 AS d
                          WHERE     d.TYPE = 'RQ_SUBMITION_5'
                        ) AS L
                UNION ALL
                SELECT  L.NAME1 ,
						L.TYPE ,
                        L.CODE ,
                        ( SELECT    NAME3
                          FROM      SYSTEM_CONSTANT_L3
                          WHERE     TYPE = 'RQ_SUBMITION_4 '
                        ) AS NAME3
                FROM    ( SELECT    d.NAME1 ,
                                    d.NAME2 ,
									d.TYPE ,
                                    d.CODE
                          FROM      dbo.SYSTEM_CONSTANT_L3 AS d
                          WHERE     d.TYPE = 'RQ_SUBMITION_6'
                        ) AS L
              ) AS L
        ORDER BY l.CODE
",
@"
DECLARE @L31_RQ_SUBMITION_Pr_Key INT = (SELECT Pr_Key FROM
dbo.L3_RQ_SUBMISSION_D
WHERE L2_RQ_SUBMISSION_M_Pr_Key = @Pr_key AND ISNULL(LAST_YEAR, 0) = 1)

DECLARE @L32_RQ_SUBMITION_Pr_Key INT = (SELECT Pr_Key FROM
dbo.L3_RQ_SUBMISSION_D
WHERE L2_RQ_SUBMISSION_M_Pr_Key = @Pr_key AND ISNULL(COMMUNE_LOCALITY, 0) = 1)

DECLARE @L33_RQ_SUBMITION_Pr_Key INT = (SELECT Pr_Key FROM
dbo.L3_RQ_SUBMISSION_D
WHERE L2_RQ_SUBMISSION_M_Pr_Key = @Pr_key AND ISNULL(DETERMINATION_RESPONSIBLE, 0) = 1)

DECLARE @L34_RQ_SUBMITION_Pr_Key INT = (SELECT Pr_Key FROM
dbo.L3_RQ_SUBMISSION_D
WHERE L2_RQ_SUBMISSION_M_Pr_Key = @Pr_key AND ISNULL(NO_CLAIM_RECEIVED, 0) = 1)

UPDATE t
SET t.isCheck1 = CASE WHEN @L31_RQ_SUBMITION_Pr_Key IS NOT NULL THEN N'☒' ELSE N'☐' END
    ,t.isCheck2 = CASE WHEN @L32_RQ_SUBMITION_Pr_Key IS NOT NULL THEN N'☒' ELSE N'☐' END
    ,t.isCheck3 = CASE WHEN @L33_RQ_SUBMITION_Pr_Key IS NOT NULL THEN N'☒' ELSE N'☐' END
    ,t.isCheck4 = CASE WHEN @L34_RQ_SUBMITION_Pr_Key IS NOT NULL THEN N'☒' ELSE N'☐' END
FROM #tmp_Rq t
LEFT JOIN dbo.L3_RQ_SUBMISSION_D d
ON (d.LAST_YEAR = 1 AND d.Pr_Key = @L31_RQ_SUBMITION_Pr_Key) OR (d.COMMUNE_LOCALITY = 1 AND d.Pr_Key = @L32_RQ_SUBMITION_Pr_Key) 
OR (d.DETERMINATION_RESPONSIBLE = 1 AND d.Pr_Key = @L33_RQ_SUBMITION_Pr_Key) OR (d.NO_CLAIM_RECEIVED = 1 AND d.Pr_Key = @L34_RQ_SUBMITION_Pr_Key)

SELECT * FROM #tmp_Rq
ORDER BY Header1, Header2
"
};
            // Concat adds no separator. Each piece begins and ends with a line break, which keeps
            // the statements apart.
            var strings1 = String.Concat(qr);
            DbCommand cmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(strings1);
            // The insert adds one row per SYSTEM_CONSTANT_L3 entry of types RQ_SUBMITION_3, _5 and
            // _6, ordered by CODE. Rows of type _5 show NAME1 and NAME2 joined by a comma.
            GARRERIAMain.DbMain.AddInParameter(cmd1, "@Pr_key", DbType.Int32, Pr_key);
            // The four resource texts are copied into every inserted row, so all rows carry the
            // same header values.
            GARRERIAMain.DbMain.AddInParameter(cmd1, "@Header1", DbType.String, GARRERIAMain.ResourceManager.GetString("Header1"));
            GARRERIAMain.DbMain.AddInParameter(cmd1, "@Header2", DbType.String, GARRERIAMain.ResourceManager.GetString("Header2"));
            GARRERIAMain.DbMain.AddInParameter(cmd1, "@Header3", DbType.String, GARRERIAMain.ResourceManager.GetString("Header3"));
            // Each isCheck column is set to the ticked box when a detail row of this master has
            // the matching flag (LAST_YEAR, COMMUNE_LOCALITY, DETERMINATION_RESPONSIBLE,
            // NO_CLAIM_RECEIVED) equal to 1, else the empty box. The same marks go on every row.
            // If two detail rows share a flag, that scalar subquery returns more than one value,
            // and SQL Server fails the whole batch.
            GARRERIAMain.DbMain.AddInParameter(cmd1, "@Header4", DbType.String, GARRERIAMain.ResourceManager.GetString("Header4"));
            DataView dataView1 = GARRERIAMain.DbMain.LoadDataTable(cmd1, "Tmp").AsDataView();
            // Column lookup here ignores case, so header1 matches Header1.
            dataView1.Sort = "header1, header2";
            // ToTable copies the rows in view order into a new table, and that copy is what the
            // data set keeps.
            mDataSet.Tables.Add(dataView1.ToTable());
            #endregion
        }
        public override string GetParameter(string paraname)
        {
            #region
            // The EMPLOYEE_PR_KEY value serves below as a link template containing placeholders
            // like {AGREE_KEY}.
            string employee_id = GARRERIAMain.SystemVars["EMPLOYEE_PR_KEY"].ToString();
            DataRow rowHeader = null; string SQL = string.Empty;
            // With no detail rows, rowHeader stays null and the three link cases return an empty
            // string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                rowHeader = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "IMAGE_LOGO": // ADD MODIFIED HEADER IMAGE ( show image next report )
                    // Each company value is read from the system variables and trimmed of
                    // surrounding spaces.
                    return GARRERIAMain.SystemVars["IMAGE_LOGO"].ToString().Trim();
                case "RPT_TOP_RIGHT":
                    return GARRERIAMain.SystemVars["RPT_TOP_RIGHT"].ToString().Trim();
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars["COMPANY_ADDRESS"].ToString().Trim();
                case "RPT_NAME":
                    return GARRERIAMain.SystemVars["RPT_NAME"].ToString().Trim();
                case "COMPANY_TAX_CODE":
                    return GARRERIAMain.SystemVars["COMPANY_TAX_CODE"].ToString().Trim();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars["COMPANY_PHONE"].ToString().Trim();
                case "PRINT_DATE":
                    // Uses local time in the current culture's default format.
                    return System.DateTime.Now.ToString();
                #region 
                case "H_agree":
                    if (rowHeader != null)
                    {
                        // Replace puts the first row's Pr_Key into the template. For example, a
                        // template ending "?id={AGREE_KEY}" with Pr_Key 7 becomes "?id=7". A
                        // template without the placeholder is returned unchanged. The link text
                        // comes from resources and falls back to "Click here".
                        SQL = employee_id.Replace("{AGREE_KEY}", rowHeader["Pr_Key"].ToString());
                        return "<a href='" + SQL + "'>" + GARRERIAMain.ResourceManager.GetLocalizedText("H_agree", "Click here").ToString() + "</a>";
                    }
                    else
                        return "";
                case "H_registerRpt":
                    if (rowHeader != null)
                    {
                        // Same pattern as H_agree, with the {REGISTER_KEY} placeholder.
                        SQL = employee_id.Replace("{REGISTER_KEY}", rowHeader["Pr_Key"].ToString());
                        return "<a href='" + SQL + "'>" + GARRERIAMain.ResourceManager.GetLocalizedText("H_registerRpt", "Click here").ToString() + "</a>";
                    }
                    else
                        return "";
                case "H_disagree":
                    if (rowHeader != null)
                    {
                        SQL = employee_id.Replace("{DISAGREE_KEY}", rowHeader["Pr_Key"].ToString());
                        // The resource key here is H_disagree_Link rather than the placeholder
                        // name, with "Disagree" as the fallback text.
                        return "<a href='" + SQL + "'>" + GARRERIAMain.ResourceManager.GetLocalizedText("H_disagree_Link", "Disagree").ToString() + "</a>";
                    }
                    else
                        return "";
                #endregion
                // Any name without a case ends at the empty-string return below.
                default:
                    break;
            }
            return string.Empty;
            #endregion
        }
        public override List<string> GetVarList()
        {
            // Names the template may request. COMPANY_FAX, the Header_ entries and isWarrantBase
            // have no case in GetParameter, so they resolve to an empty string there.
            string[] result = new string[] { "IMAGE_LOGO",
                "RPT_TOP_RIGHT",
                "COMPANY_NAME",
                "COMPANY_ADDRESS",
                "RPT_NAME",
                "COMPANY_TAX_CODE",
                "COMPANY_PHONE",
                "COMPANY_FAX",
                "PRINT_DATE",
                "Header_1",
                "Header_3",
                "Header_5",
                "Header_6",
                "isWarrantBase", 
                "Header_4",
                "H_agree",
                "H_registerRpt",
                "H_disagree"
            };
            // Returns a fresh list on each call, so callers may change it without touching later
            // results.
            return new List<string>(result);
        }
    }
}
