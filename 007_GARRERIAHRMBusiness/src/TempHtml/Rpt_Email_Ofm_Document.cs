/*
 * Builds the data for the document notice e-mail template by reading the
 * V_ACG_CHECK_ENTRED_HTML_EMAIL view into the inherited data set. Rows are filtered either by a
 * document id matched against SODOC or by a condition the caller supplies. Each constructor stores
 * its filter and then runs LoadData before LoadParameter. GetParameter and GetVarList expose seven
 * company fields taken from the system variables.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Ofm_Document : TemplateHtm
    {        
        string _sDocumentId = string.Empty;

        #region -- Contructor --
        public Rpt_Email_Ofm_Document(GARRERIAMain garreriaMain, string tablename, string DocumentId) : base(garreriaMain, tablename)
        {
            this.Report_File_Name = "ufrmRpt_Email_Ofm_Document";
            this._sDocumentId = DocumentId;
            this.LoadData();
            this.LoadParameter();

        }

        /// <summary>
        /// This constructor uses the fixed table name "sp_Rpt_Email_Ovt_Document", while the other
        /// one takes its table name from the caller.
        /// </summary>
        public Rpt_Email_Ofm_Document(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "sp_Rpt_Email_Ovt_Document")
        {
            this.Report_File_Name = "ufrmRpt_Email_Ofm_Document";
            base.Condittion = condition;            
            this.LoadData();
            this.LoadParameter();
        }
        /// <summary>
        /// Load Data
        /// </summary>
        private void LoadData()
        {
            #region CODE GET DATA
            string sql = string.Empty;
            DbCommand dbCommand = null;
            sql = " SELECT * FROM V_ACG_CHECK_ENTRED_HTML_EMAIL (nolock) ";
            if (!string.IsNullOrEmpty(_sDocumentId))
            {
                // When a single document is requested, its newest rows by MAKER_DATE come first.
                sql = StringTool.Cats(sql, " WHERE SODOC = @SODOC ORDER BY MAKER_DATE DESC");
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                // The 1=1 lets each WHERE in the condition become AND. For example, "WHERE DOCNO =
                // 'X'" yields "WHERE 1=1  AND  DOCNO = 'X' ORDER BY DOCNO DESC", so the condition
                // must begin with WHERE or AND.
                sql = StringTool.Cats(sql, " WHERE 1=1 ", Condittion.Replace("WHERE", " AND "), " ORDER BY DOCNO DESC");
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (!string.IsNullOrEmpty(_sDocumentId))
            {
                // This uses the same non-empty test that added @SODOC to the SQL, so the text and
                // its parameters stay in step.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@SODOC", DbType.String, _sDocumentId);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, mTableName);
            base.DataTable = mDataSet.Tables[this.TableName];
            #endregion


        }
        /// <summary>
        /// Get parameter
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string strCorporationID = GARRERIAMain.SystemVars[SystemObs.G_CORPORATION_ID].ToString();
            if (mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[this.mTableName].Rows[0];
            }
            // Each known name returns the trimmed system variable of the same name. Unknown names
            // return an empty string.
            switch (paraname)
            {
                case "CORPOR_NAME":
                    return GARRERIAMain.SystemVars["CORPOR_NAME"].ToString().Trim();
                case "CORPOR_ADDR":
                    return GARRERIAMain.SystemVars["CORPOR_ADDR"].ToString().Trim();
                case "CORPOR_LOGO":
                    return GARRERIAMain.SystemVars["CORPOR_LOGO"].ToString().Trim();
                case "CORPOR_CODE":
                    return GARRERIAMain.SystemVars["CORPOR_CODE"].ToString().Trim();
                case "CORPOR_TEL":
                    return GARRERIAMain.SystemVars["CORPOR_TEL"].ToString().Trim();
                case "Company":
                    return GARRERIAMain.SystemVars["Company"].ToString().Trim();
                case "CompName":
                    return GARRERIAMain.SystemVars["CompName"].ToString().Trim();
            }
            return "";
        }
        /// <summary>
        /// GetVarList
        /// </summary>
        public override List<string> GetVarList()
        {
            // The first seven slots of the array from StringTool.GetT are overwritten, so it needs
            // at least seven elements. Later elements are kept.
            string[] stArr = StringTool.GetT("PaySlipData");
            stArr[0] = "CORPOR_NAME";
            stArr[1] = "CORPOR_ADDR";
            stArr[2] = "CORPOR_LOGO";
            stArr[3] = "CORPOR_CODE";
            stArr[4] = "CORPOR_TEL";
            stArr[5] = "Company";
            stArr[6] = "CompName";

            return new List<string>(stArr);
        }
        #endregion
    }
}
