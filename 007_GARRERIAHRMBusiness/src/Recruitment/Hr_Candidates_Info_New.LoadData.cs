/*
 * Loads candidate rows into this object's DataSet table. When CandidatesId differs from the empty
 * string (null included), it joins a status array into SQL text with ArrayToString, narrows it by
 * the caller's Condittion and by an organization filter that depends on the customer and on
 * whether the user is a listed HR assistant, then fills the table and keys it by Hr_Candidates_ID.
 * Otherwise it either loads one candidate by a bound ID or calls LoadEmptyData. Each path runs the
 * command through DbMain and rebinds DataTable, so callers should read DataTable only after this
 * returns.
 */
using GARRERIA.Base.Properties;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : Base.Classes.ObjectBase
    {
        public override void LoadData()
        {
            // Null also takes this branch, because null is not equal to the empty string; only an
            // exact empty string reaches the else part.
            if (this.CandidatesId != "")
            {
                // Cleared first so the fill below starts from an empty table instead of adding to
                // rows left from an earlier load.
                if (this.DataTable != null) this.DataTable.Clear();
                // Turns a null Condittion into an empty string so the select-condition insertion
                // below always receives a string.
                if (string.IsNullOrEmpty(this.Condittion)) this.Condittion = "";
                // The 69 slots are laid out mostly in groups of four: an empty entry, a status
                // code, another empty entry, then that code's display text. For example, slots 0
                // to 3 hold "", New, "", and the text found under
                // GARRERIA_Hr_Candidates_Position:New, with an empty fallback.
                string[] allStatus = new string[69];
                allStatus[0] = "";
                allStatus[1] = Hr_Candidates_Position_Status.New;
                allStatus[2] = "";
                allStatus[3] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.New), "");
                allStatus[4] = "";
                allStatus[5] = Hr_Candidates_Position_Status.Accepted;
                allStatus[6] = "";
                allStatus[7] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.Accepted), "");
                allStatus[8] = "";
                allStatus[9] = Hr_Candidates_Position_Status.Not_Accepted;
                allStatus[10] = "";
                allStatus[11] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.Not_Accepted), "");

                // Slots 12 to 35 repeat the New, Accepted and Not_Accepted groups from slots 0 to
                // 11 twice more, so each position status appears three times.
                allStatus[12] = "";
                allStatus[13] = Hr_Candidates_Position_Status.New;
                allStatus[14] = "";
                // Slots 36 and 37 form a pair rather than a group of four: an empty entry, then
                // the text looked up for an empty key.
                allStatus[15] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.New), "");

                // From here the groups use recruitment status codes, with display text from
                // MsgManager.Localize instead of ResourceManager; slots 38 to 65 cover seven
                // codes.
                allStatus[16] = "";
                allStatus[17] = Hr_Candidates_Position_Status.Accepted;
                allStatus[18] = "";
                allStatus[19] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.Accepted), "");

                allStatus[20] = "";
                allStatus[21] = Hr_Candidates_Position_Status.Not_Accepted;
                allStatus[22] = "";
                allStatus[23] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.Not_Accepted), "");

                allStatus[24] = "";
                allStatus[25] = Hr_Candidates_Position_Status.New;
                allStatus[26] = "";
                allStatus[27] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.New), "");

                allStatus[28] = "";
                allStatus[29] = Hr_Candidates_Position_Status.Accepted;
                allStatus[30] = "";
                allStatus[31] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.Accepted), "");

                allStatus[32] = "";
                allStatus[33] = Hr_Candidates_Position_Status.Not_Accepted;
                allStatus[34] = "";
                allStatus[35] = this.GARRERIAMain.ResourceManager.GetLocalizedText(string.Format("GARRERIA_Hr_Candidates_Position:{0}", Hr_Candidates_Position_Status.Not_Accepted), "");

                allStatus[36] = "";
                allStatus[37] = this.GARRERIAMain.ResourceManager.GetLocalizedText("", "");

                allStatus[38] = "";
                allStatus[39] = Hr_Candidates_Rec_Status.PASS_REVIEW;
                allStatus[40] = "";
                allStatus[41] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_REVIEW);

                allStatus[42] = "";
                allStatus[43] = Hr_Candidates_Rec_Status.PASS_INTERVIEW;
                allStatus[44] = "";
                allStatus[45] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_INTERVIEW);

                allStatus[46] = "";
                allStatus[47] = Hr_Candidates_Rec_Status.PASS_TEST;
                allStatus[48] = "";
                allStatus[49] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.PASS_TEST);

                allStatus[50] = "";
                allStatus[51] = Hr_Candidates_Rec_Status.WAIT_CONTRACT;
                allStatus[52] = "";
                allStatus[53] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.WAIT_CONTRACT);

                allStatus[54] = "";
                allStatus[55] = Hr_Candidates_Rec_Status.IS_EMPLOYEE;
                allStatus[56] = "";
                allStatus[57] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_EMPLOYEE);

                allStatus[58] = "";
                allStatus[59] = Hr_Candidates_Rec_Status.IS_OFFICIAL;
                allStatus[60] = "";
                allStatus[61] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.IS_OFFICIAL);

                allStatus[62] = "";
                allStatus[63] = Hr_Candidates_Rec_Status.NOT_GET_JOB;
                allStatus[64] = "";
                allStatus[65] = this.GARRERIAMain.MsgManager.Localize(Hr_Candidates_Rec_Status.NOT_GET_JOB);

                allStatus[66] = "";
                // Slot 67 has a non-empty fallback, so it is filled even when the key has no
                // translation; slot 68 ends the array with one more empty entry.
                allStatus[67] = this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_Hr_Candidates_Position:HUMAN_DEVELOPING", "Phát triển nhân lực");
                allStatus[68] = "";

                // The joined array becomes the command text; every later step only appends to it
                // or fills its condition tokens.
                string strwhere = GARRERIA.Global.Strings.ArrayToString(allStatus);

                string assitantIdSql = "";
                try
                {
                    // Semicolon-separated employee IDs of HR assistants; a missing entry or a
                    // failed read leaves this empty, and then no user counts as an assistant.
                    assitantIdSql = this.GARRERIAMain.SystemVars["HR.ASSISTANT.ID"].ToString();
                }
                catch (Exception ex) { }
                string[] assitantIds = new string[0];
                if (!string.IsNullOrEmpty(assitantIdSql))
                {
                    try
                    {
                        // Contains below compares each entry as a whole, case-sensitive string, so
                        // any spaces around an ID stay part of it.
                        assitantIds = assitantIdSql.Split(new char[] {';'});
                    }
                    catch (Exception ex) { }
                }

                // For customer C322_Cont on the desktop client, users not in the assistant list do
                // not see candidates whose position status is New; the clause is appended before
                // the tokens are filled.
                if (Base.Systems.Customers.C322_Cont == (int)this.GARRERIAMain.Customer)
                {
                    //check if user is assitant then show all
                    if (!this.GARRERIAMain.IsWeb)
                    {
                        if (!assitantIds.Contains(this.GARRERIAMain.UserInfo.EmployeeId))
                            strwhere += " AND Hr_Candidates_Position.Hr_Candidates_Position_Status NOT IN ('New') ";
                    }
                }

                // Inserts the caller's extra condition at the select-condition token.
                strwhere = GARRERIA.Global.Strings.AddOptionsToCondittion(strwhere, "{--select condition}", this.Condittion);

                // Every customer except C0131 always has the organization filter ANDed in at the
                // where-condition token; for C0131, assistants skip it and so see all
                // organizations. The column is qualified with Hr_Candidates so it refers to the
                // candidate table's column.
                if (Base.Systems.Customers.C0131 != (int)this.GARRERIAMain.Customer)
                {
                    strwhere = Global.Strings.AddOptionsToCondittion(strwhere, "{--where condition}", this.GetOrganizationFilter().Replace("Organizational_Structure_ID", "Hr_Candidates.Organizational_Structure_ID"), "AND");
                }
                else if (!assitantIds.Contains(this.GARRERIAMain.UserInfo.EmployeeId))
                {
                    strwhere = Global.Strings.AddOptionsToCondittion(strwhere, "{--where condition}", this.GetOrganizationFilter().Replace("Organizational_Structure_ID", "Hr_Candidates.Organizational_Structure_ID"), "AND");
                }

                System.Data.Common.DbCommand itcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strwhere);
                // Company_ID is bound only in the same case that added the New-status clause, and
                // its value is the user's EmployeeId.
                if (Base.Systems.Customers.C322_Cont == (int)this.GARRERIAMain.Customer)
                {
                    if (!this.GARRERIAMain.IsWeb)
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(itcm, "Company_ID", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
                    }
                }

                // Fills the named table of the shared DataSet, then rebinds DataTable to it, which
                // covers the case where the fill created the table.
                this.GARRERIAMain.DbMain.LoadDataSet(itcm, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // The key lets callers use Rows.Find, and it requires each Hr_Candidates_ID to
                // appear once, since setting a key over duplicate values throws.
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Hr_Candidates_ID"] };
            }
            else
            {
                // When CompareString reports that CandidatesId differs from string.Empty, one
                // candidate is loaded; otherwise LoadEmptyData supplies the table.
                if (!GARRERIA.Global.Strings.CompareString(this.CandidatesId, string.Empty))
                {
                    if (this.DataTable != null) this.DataTable.Clear();

                    // The candidate ID is bound as the @Hr_Candidates_ID parameter instead of
                    // being concatenated; {Company_ID} and {--select condition} stay in the text
                    // as tokens.
                    string str = "SELECT * FROM Hr_Candidates (NOLOCK) WHERE Hr_Candidates.Company_ID='{Company_ID}' AND Hr_Candidates_ID = @Hr_Candidates_ID {--select condition} ";

                    // The organization filter goes to the where-condition token with the same
                    // column qualification, but without the AND joiner used in the list branch.
                    str = GARRERIA.Global.Strings.AddOptionsToCondittion(str, "{--where condition}", this.GetOrganizationFilter().Replace("Organizational_Structure_ID", "Hr_Candidates.Organizational_Structure_ID"));

                    System.Data.Common.DbCommand itcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    this.GARRERIAMain.DbMain.AddInParameter(itcm, "Hr_Candidates_ID", DbType.String, this.CandidatesId);

                    // No primary key is set here, so DataTable keeps whatever key the fill leaves.
                    this.GARRERIAMain.DbMain.LoadDataSet(itcm, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                }
                else
                    this.LoadEmptyData();
            }
        }
    }
}
