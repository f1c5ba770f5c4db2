/*
 * Builds the data for the meeting-room notice e-mail template. It reads the meeting-room approval
 * list into the inherited data set, selecting rows either by a numeric key limited to stage
 * 'WAITING-US00013' or by a condition the caller supplies. When rows come back, it also loads the
 * room that the first row's Approve_Stage points to into a table named "Room". GetParameter and
 * GetVarList expose seven company fields taken from the system variables.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Meeting_Room : TemplateHtm
    {
        public object Pr_key = string.Empty;
        #region -- Contructor --
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="garreriaMain">GARRERIAMain</param>
        /// <param name="pr_key">Pr_key</param>
        public Rpt_Email_Meeting_Room(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Sp_Rpt_Email_Notice_MeetingRoom")
        {
            this.Report_File_Name = "ufrmRpt_Email_Notice_MeetingRoom";
            this.Pr_key = pr_key;
            // LoadData runs before LoadParameter, so the data set is already filled when the
            // parameters are loaded.
            this.LoadData();
            this.LoadParameter();
        }

        public Rpt_Email_Meeting_Room(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Sp_Rpt_Email_Notice_MeetingRoom")
        {
            this.Report_File_Name = "ufrmRpt_Email_Notice_MeetingRoom";
            base.Condittion = condition;
            this.LoadData();
            this.LoadParameter();
        }
        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            sql = "SELECT * FROM HRM_MEETING_ROOM_APPROVE_LIST (nolock) ";
            if (Pr_key != null)
            {
                if (this.Pr_key.ToString() != string.Empty)
                {
                    // Only rows still at stage 'WAITING-US00013' match. A key whose row is at
                    // another stage returns no rows, and the Room lookup is then skipped.
                    sql = StringTool.Cats(sql, " Where Approve_Stage = 'WAITING-US00013' and Pr_key = @Pr_key");
                }          
            }
            if (Condittion != string.Empty)
            {
                // Every "WHERE" in the condition becomes a space, so "WHERE X = 5" turns into "  X
                // = 5" and follows this clause's own WHERE.
                sql = StringTool.Cats(sql, " WHERE ", Condittion.Replace("WHERE", " "));
            }
            // Sorting by Approve_Stage in descending order decides which row becomes Rows[0], the
            // row that drives the Room query.
            sql = StringTool.Cats(sql, " Order by Approve_Stage desc");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // This uses the same null-and-empty test that added @Pr_key to the SQL, so the text
            // and its parameters stay in step.
            if (Pr_key != null && this.Pr_key.ToString() != string.Empty)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Pr_key", DbType.Int64, this.Pr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, this.TableName);
            base.DataTable = mDataSet.Tables[this.TableName];

            // The first row's Approve_Stage text is matched against HRM_MEETING_ROOM.Pr_key. With
            // no approval rows, no Room table is loaded.
            if (mDataSet.Tables[this.TableName].Rows.Count > 0)
            {
                string strApproveStage = mDataSet.Tables[this.TableName].Rows[0]["Approve_Stage"].ToString();
                string sqlRoom = "SELECT * FROM HRM_MEETING_ROOM (nolock) WHERE Pr_key = @Approve_Stage Order By Room_Name";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlRoom);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Approve_Stage", DbType.String, strApproveStage);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, "Room");
            }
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
            // Each known name returns the system variable of the same name with its spaces
            // trimmed. Any other name falls through to an empty string.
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
        /// Get var report
        /// </summary>
        public override List<string> GetVarList()
        {
            // The first seven slots of the array from StringTool.GetT are overwritten, so that
            // array needs at least seven elements. Any later elements are kept as returned.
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
