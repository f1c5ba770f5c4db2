/*
 * Holds survey campaigns from the hr_vote_create table and emails people about them. LoadFields
 * declares the columns. The constructors and the LoadData methods fill DataTable with campaign
 * rows, filtered by key and status, by a date range, or through a stored procedure, and each load
 * then calls LoadOtherDm to add lookup tables to the same DataSet. SendMailVote runs a background
 * task that, for each row, resets the shared listEmail field, lets GetEmailStep add recipients
 * resolved by a stored procedure, then renders a template and sends it. Set the public filter
 * fields before calling the load method that reads them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Data.Common;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public class Hr_Vote_Create : ObjectBase
	{
		#region Declare
		#region Const
		#endregion

		#region Members
        public bool IsManager = false;
        /// <summary>
        /// Put into the LoadData2 procedure text as a quoted literal, using default string
        /// formatting, rather than as a parameter.
        /// </summary>
        public DateTime FrDate;
        /// <summary>
        /// When not Guid.Empty, LoadData restricts the query to this campaign key.
        /// </summary>
        public Guid Pr_Key = Guid.Empty;
        public string GROUP_ID = string.Empty;
        public string QUESTION_ID = string.Empty;
        /// <summary>
        /// Slash-separated recipient list. GetEmailStep appends to it without clearing it first, so
        /// SendMailVote restores the starting value before each row.
        /// </summary>
        public string listEmail = string.Empty;
        public string emailCC = string.Empty;
        /// <summary>
        /// Chooses the status filter in LoadData and the leading procedure argument in LoadData2.
        /// Any value other than the two recognised strings falls to the default branch.
        /// </summary>
        public string changeSurvey = string.Empty;
        /// <summary>
        /// FrYear, position and pr_org are bound as parameters by LoadData2 only.
        /// </summary>
        public string FrYear = string.Empty;
        public string position = string.Empty;
        public string pr_org = string.Empty;
        /// <summary>
        /// Bounds for LoadData3. Both default to DateTime.MinValue until set.
        /// </summary>
        public DateTime startDate = DateTime.MinValue;
        public DateTime endDate = DateTime.MinValue;
        #endregion

        #endregion
        #region Constructor

        /// <summary>
        /// Runs LoadData before any filter field can be set, so it always loads with the defaults:
        /// no key filter and statuses -1, 1 and 2.
        /// </summary>
        public Hr_Vote_Create(GARRERIAMain ftsmain)
			: base(ftsmain, "hr_vote_create")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Passing true skips the load, so DataTable stays unset until a load method is called
		/// later.
		/// </summary>
		public Hr_Vote_Create(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "hr_vote_create")
		{
			if (!isempty)
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Same as the constructor above, but also forwards NoDanhmuc to ObjectBase.
		/// </summary>
		public Hr_Vote_Create(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
			: base(ftsmain, "hr_vote_create", NoDanhmuc)
		{
			if (!isEmpty)
				LoadData();
			LoadFields();
		}
		#endregion
		#region Function Internal
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_key", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_title", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_from_date", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_to_date", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_username", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_create_username", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_create_date", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_note", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_config", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_status", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_quest_group", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_step", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_step_work", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_step_idlist", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_step_user_work", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_org", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "att_type_id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "in_time", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_time", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_anonymous", DbType.Boolean, true));
			// The two columns named here are listed in ExcludedFieldList for the base class to
			// handle.
			ExcludedFieldList = "pr_create_date,pr_config";
		}

		/// <summary>
		/// Each lookup table is loaded only when the DataSet does not have it yet, so repeated
		/// loads reuse tables already present. Conditions such as x.auto_key=x.auto_key are always
		/// true, so the whole view is loaded.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf("dm_users") < 0)
			{
				DataTable dm_users = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_users", "vw_users_info", "x.auto_key=x.auto_key");
			}

			if (DataSet.Tables.IndexOf("dm_company") < 0)
			{
				DataTable dm_company = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_company", "vw_company", "x.auto_key=x.auto_key");
			}

			if (DataSet.Tables.IndexOf("vw_empl_department_company_by_pr_key") < 0)
			{
				DataTable dm_users = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "vw_empl_department_company_by_pr_key", "vw_empl_department_company_by_pr_key", "x.auto_key=x.auto_key");
			}

			if (DataSet.Tables.IndexOf("dm_users_post_remove") < 0)
			{
				DataTable dm_users_post_remove = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_users_post_remove", "dm_users", "x.auto_key=x.auto_key");
			}

			// Both this table and dm_question_group_remove are created from vw_company with an
			// always-true condition.
			if (DataSet.Tables.IndexOf(DataMap.TableName.HcThongKeMail) < 0)
			{
				DataTable hc_thongke_mail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DataMap.TableName.HcThongKeMail, "vw_company", "x.pr_title=x.pr_title");
			}

            if (DataSet.Tables.IndexOf("dm_question_group_remove") < 0)
            {
                DataTable dm_question_group_remove = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_question_group_remove", "vw_company", "x.pr_title=x.pr_title");
            }

            if (DataSet.Tables.IndexOf("dm_status_vote") < 0)
			{
				DataSet.Tables.Add(Vote_Status.Dm_Status_Vote(GARRERIAMain));
			}

            if (DataSet.Tables.IndexOf("dm_att_type") < 0)
            {
                string sSql = @"select auto_key,att_type_code,att_type_name,att_type_id from dm_att_type";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), DataSet, "dm_att_type");
            }

            // dm_question is loaded inside this check, so it is fetched only when
            // vw_hr_category_hr_vote_answer is absent. Only active questions are returned, ordered
            // by pr_order. Questions without a group link drop out despite the left join, because
            // the WHERE clause tests b.pr_visible.
            if (DataSet.Tables.IndexOf("vw_hr_category_hr_vote_answer") < 0)
            {
                DataTable dm_answer_category_remove = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "vw_hr_category_hr_vote_answer", "vw_hr_category", "x.auto_key=x.auto_key");
                string sSqlHr = @"select b.pr_key,b.pr_question_group,b.pr_step,b.pr_require,a.pr_content,a.pr_answer_type,a.pr_answer_category,a.pr_answer,a.pr_order,a.pr_column_open,a.pr_rehead,a.pr_must_fill,a.pr_max_word,a.auto_key from hr_question a left join hr_question_hr_question_group b on a.auto_key=b.pr_question_key where a.pr_status='1' and b.pr_visible='1' order by a.pr_order";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSqlHr), DataSet, "dm_question");
            }

            if (DataSet.Tables.IndexOf("dm_question_group") < 0)
            {
                // Gives each question group once, and only groups that have at least one active
                // question.
                string sSqlQs_Group = @"SELECT DISTINCT a.pr_key,a.pr_title FROM hr_question_group a INNER JOIN hr_question_hr_question_group b ON a.pr_key=b.pr_question_group INNER JOIN hr_question c ON c.auto_key=b.pr_question_key where c.pr_status='1' order by a.pr_key";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSqlQs_Group), DataSet, "dm_question_group");
            }
        }
		public override void LoadEmptyData()
		{
			// The condition 1=2 matches nothing, so this loads the table schema with zero rows.
			string strSQL = "Select * from hr_vote_create where 1=2";
			DbCommand bc = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(bc, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadData()
		{
			// 1=1 lets every later condition start with "and". For example, with Pr_Key set and
			// changeSurvey "changeSurveyVote", the query becomes "... where 1=1 and pr_key=@pr_key
			// and pr_status ='1' ORDER BY pr_create_date DESC".
			string sqlString = "Select * from hr_vote_create where 1=1";
			if (Pr_Key != Guid.Empty)
			{
				sqlString += " and pr_key=@pr_key";
			}
			if (changeSurvey == "changeSurveyVote")
			{
				sqlString += " and pr_status ='1'";

			}
			else if (changeSurvey == "changeSurveyFilter")
			{
				sqlString += " and pr_status =''";

			}
			else
			{
				sqlString += " and pr_status in ('-1','1','2')";
			}
			sqlString += " ORDER BY pr_create_date DESC";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
			// The parameter is added even when the text does not reference it.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Guid, Pr_Key);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();

		}

		public void LoadData2()
		{
			// The text is built positionally. With changeSurvey "changeSurveyVote" it becomes
			// "EXEC [dbo].Proc_Hr_Vote_Group 1, @fr_year, '<FrDate>', @employee_id, @position,
			// @pr_org". With any other value, the leading number is left out and the procedure
			// receives one positional argument fewer.
			string strSQL = "EXEC [dbo].Proc_Hr_Vote_Group ";
			if (changeSurvey == "changeSurveyVote")
			{
				strSQL += "1,";

			}
			else if (changeSurvey == "changeSurveyFilter")
			{
				strSQL += "2,";

			}
			strSQL += string.Format(" @fr_year, '{0}'", FrDate);
			string[] field = new string[8];
			field[0] = strSQL;
			field[1] = ", ";
			field[2] = "@employee_id";
			field[3] = ", ";
			field[4] = "@position";
			field[5] = ", ";
			field[6] = "@pr_org";
			field[7] = string.Empty;
			// Joins the pieces into one text. The final empty element adds nothing.
			strSQL = String.Concat(field);
			DbCommand bc = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.AddInParameter(bc, "pr_key", DbType.Guid, Pr_Key);
			GARRERIAMain.DbMain.AddInParameter(bc, "fr_year", DbType.String, FrYear);
			GARRERIAMain.DbMain.AddInParameter(bc, "employee_id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
			GARRERIAMain.DbMain.AddInParameter(bc, "position", DbType.String, position);
			GARRERIAMain.DbMain.AddInParameter(bc, "pr_org", DbType.String, pr_org);
			GARRERIAMain.DbMain.LoadDataSet(bc, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		public void LoadData3()
		{
			// Keeps only campaigns that lie wholly inside startDate to endDate, and skips rows
			// whose pr_from_date compares equal to an empty string.
			string strSQL = "SELECT * FROM hr_vote_create WHERE pr_from_date!='' AND pr_from_date >= @fr_from_date AND pr_to_date <= @fr_to_date";
			DbCommand bc = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.AddInParameter(bc, "fr_from_date", DbType.DateTime, startDate);
			GARRERIAMain.DbMain.AddInParameter(bc, "fr_to_date", DbType.DateTime, endDate);
			GARRERIAMain.DbMain.LoadDataSet(bc, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
        #endregion

        #region Function Public
        /// <summary>
        /// Takes recipients from exactly one source, in this order: pr_step_idlist, else
        /// pr_step_user_work, else the emails of users in the row's companies. The chosen source is
        /// passed as a single slash-joined parameter to Proc_Hr_Vote_Filter.
        /// </summary>
        public void GetEmailStep(DataRow Row)
        {
            DbCommand bc = null;
            string rowReceived = string.Empty;
            string strSQL2 = "[Proc_Hr_Vote_Filter]";
            if (!string.IsNullOrEmpty(Row["pr_step_idlist"].ToString()) && Row["pr_step_idlist"].ToString() != null && !Row["pr_step_idlist"].ToString().Equals(""))
            {
                rowReceived = Row["pr_step_idlist"].ToString();
                // Removes duplicate and empty pieces. For example, "a/b//a" becomes "a/b".
                rowReceived = String.Join("/", rowReceived.Split("/".ToCharArray()).Distinct().Where(c => !string.IsNullOrEmpty(c)));
                strSQL2 += " @step=@row_received";
            }
            else if (!string.IsNullOrEmpty(Row["pr_step_user_work"].ToString()) && Row["pr_step_user_work"].ToString() != null && !Row["pr_step_user_work"].ToString().Equals(""))
            {
                rowReceived = Row["pr_step_user_work"].ToString();
                rowReceived = String.Join("/", rowReceived.Split("/".ToCharArray()).Distinct().Where(c => !string.IsNullOrEmpty(c)));
                strSQL2 += " @step_user_work=@row_received";
            }
            else
            {
                // Needs dm_users to be loaded by LoadOtherDm. A user matches when their CompanyID
                // appears anywhere inside the pr_org string, which is a substring test.
                // CopyToDataTable throws when no user matches.
                DataTable aDataTable = DataSet.Tables["dm_users"].AsEnumerable().Where(re => Row["pr_org"].ToString().IndexOf(re.Field<string>("CompanyID")) >= 0).CopyToDataTable();
                foreach (DataRow row in aDataTable.Rows)
                {
                    rowReceived += row["email"].ToString();
                    // Adds a slash between addresses but none after the last, giving "x/y/z".
                    if (row != aDataTable.Rows[aDataTable.Rows.Count - 1])
                        rowReceived += "/";
                }
                strSQL2 += " @email=@row_received";
            }
            bc = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL2);
            GARRERIAMain.DbMain.AddInParameter(bc, "row_received", DbType.String, rowReceived);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(bc, DataMap.TableName.HcThongKeMail);
            foreach (DataRow row in dt.Rows)
            {
                // Each returned pr_email is appended followed by a slash. The next step then
                // removes the trailing slash, empty pieces and repeats.
                listEmail += row["pr_email"] != null ? row["pr_email"].ToString() : null;
                listEmail += "/";
            }
            listEmail = String.Join("/", listEmail.Split("/".ToCharArray()).Distinct().Where(c => !string.IsNullOrEmpty(c)));
        }
        /// <summary>
        /// Starts the work with Task.Run and does not await it, so the method returns before any
        /// mail is sent. listEmail is then changed from the background task while that task runs.
        /// </summary>
        public virtual void SendMailVote(ObjectBase ob, string template_email, string template_msg = "")
        {
            // The loop reads a copy of ob's rows. baseEmail keeps the recipient list as it stood
            // when the call was made.
            ObjectBase obCopy = ob.ToCopy();
            string baseEmail = listEmail;
            Task.Run(() =>
            {
                // The email subject label depends on the template name: one for tempEmailHrVote,
                // one for tempEmailHrVoteConfirm, and a third for any other template.
                var action = template_email == "tempEmailHrVote" ? "Thông báo" : template_email == "tempEmailHrVoteConfirm" ? "Thông báo lưu kết quả khảo sát" : "Thông báo kết thúc khảo sát";

                try
                {
                    foreach (DataRow row in obCopy.DataTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(template_email))
                        {
                            try
                            {
                                // Without this reset, recipients from earlier rows would carry
                                // over into later messages.
                                listEmail = baseEmail;
                                this.GetEmailStep(row);
                                // Renders the template for this campaign key and fills in its
                                // title and body from the template's own data.
                                TemplateHtm template = new Rpt_Hr_Vote_Employee(this.GARRERIAMain, row["pr_key"].ToString());
                                template.GetHtml(string.Empty, template_email);
                                string title = template.bindTitle(template.mDataSet, template.mtitle);
                                string strMessage = template.bindSource(template.mDataSet, template.mContent);
                                Sys_SendMail sendMail = new Sys_SendMail(GARRERIAMain, action, title, strMessage)
                                {
                                    list_to = listEmail
                                };
                                bool ok = sendMail.Send_Mail();
                            }
                            catch (Exception ex)
                            {
                                // The per-row catch logs the failure and lets the remaining rows
                                // still be mailed.
                                Error_Log.Logging(this.GARRERIAMain, "SendMailVote", template_email, ex.Message);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the per-row handling, such as errors while
                    // iterating the copied table, and logs them under a separate name.
                    Error_Log.Logging(this.GARRERIAMain, "SendMailVoteFunction", template_email, ex.Message);
                }

            });
        }
		#endregion
	}
}
