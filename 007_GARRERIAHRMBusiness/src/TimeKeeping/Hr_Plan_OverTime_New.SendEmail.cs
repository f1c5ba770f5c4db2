/*
 * Sends the notification mail for an overtime plan transaction, but only when a system variable
 * and the transaction's send-email configuration both allow it. The employee codes in
 * list_employee_approved are parsed and loaded from HR_Employee with one parameter per code. The
 * active, non-deleted rows for the creator, the approver and the final approver then supply the
 * candidate addresses. TemplateId decides which of them go in the To list, the template is
 * rendered in the row's language, and a CC list from Job_Tran_Config is added before sending. A
 * failed send or any exception is written to Error_Log instead of being thrown to the caller.
 */
using System;
using System.Data;
using System.Linq;
using HtmlAgilityPack;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Plan_OverTime_New : ObjectBase
	{

		#region [Method]
		/// <summary>
		/// RowJob supplies the job-level creator and final approver, while Row supplies the
		/// transaction's codes, creator, approver and language; list_employee_approved bounds which
		/// employees can receive mail at all.
		/// </summary>
		public static void SendEmail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId, string list_employee_approved)
		{
			// These four are declared outside the try so the catch block can still log whatever
			// recipients and title were built before the failure.
			string List_email_to = string.Empty;
			string list_email_cc = string.Empty;
			string Title = string.Empty;
			string Content = string.Empty;
			try
			{
				// Global switch: when the system variable converts to false nothing is sent. A
				// value that fails to convert raises an exception, which the catch below logs.
				if (!Convert.ToBoolean(GarreriaMain.SystemVars.GetSystemVar("458409")))
					return;
				// Per-transaction switch keyed on business, company and module codes; returning
				// here skips the query and the template rendering entirely.
				if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row["Business_Code"].ToString(), Row["HR_Company_Code"].ToString(), Row["BussinessTranModule_Code"].ToString()))
					return;
				// Codes may be separated by carriage returns or commas and may carry quotes, so
				// "'E01',\r'E02', 'E01'" becomes E01, E02 after trimming, quote stripping,
				// dropping blanks and Distinct.
				string[] employeeCodes = list_employee_approved.Split(new[] { Convert.ToChar(13), ',' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(c => c.Trim().Trim('\''))
					.Where(c => c.Length > 0)
					.Distinct()
					.ToArray();
				// The IN list is built as @Employee_Code0,@Employee_Code1,…, one placeholder per
				// parsed code, so the codes themselves never enter the SQL text.
				string Sql_Email = Functions.PopulateString(@"Select Distinct Email,Full_Name,Employee_Code,Useractive,Deleted From HR_Employee 
														Where  Employee_Code in ({Employee_Code}) ".Replace("{Employee_Code}", string.Join(",", employeeCodes.Select((c, i) => "@Employee_Code" + i))));
				DbCommand cmdEmail = GarreriaMain.DbMain.GetSqlStringCommand(Sql_Email);
				// The parameter names must match the placeholders built above index for index,
				// since both are derived from the same position in employeeCodes.
				for (int i = 0; i < employeeCodes.Length; i++)
				{
					DbParameter parameter = cmdEmail.CreateParameter();
					parameter.ParameterName = "@Employee_Code" + i;
					parameter.DbType = DbType.String;
					parameter.Value = employeeCodes[i];
					cmdEmail.Parameters.Add(parameter);
				}
				// DtTemp holds only employees whose codes were in list_employee_approved, so a
				// creator or approver missing from that list yields no address.
				DataTable DtTemp = GarreriaMain.DbMain.LoadDataTable(cmdEmail, "HR_Employee");
				// Each lookup keeps only rows where Useractive is true and Deleted is false; only
				// the first match's Email is used in the branches below.
				DataRow[] drMail_Approving = DtTemp.Select("Useractive = 'True' and Deleted = 'False' and Employee_Code='" + Row["Created_By"].ToString() + "' ");
				DataRow[] drMail_Approved = DtTemp.Select("Useractive = 'True' and Deleted = 'False' and Employee_Code='" + Row["Approved"].ToString() + "'");
				// The final approver comes from RowJob, unlike the creator and approver, which
				// come from Row.
				DataRow[] drMail_Final_Approved = DtTemp.Select("Useractive = 'True' and Deleted = 'False' and Employee_Code='" + RowJob["Final_Approved"].ToString() + "'");
				//dang yeu cau.
				if (TemplateId == "209078")
				{
					// The branch is chosen by whether the job's creator is also the transaction's
					// approver; only the not-equal path addresses the approver.
					if (RowJob["Created_By"].ToString() != Row["Approved"].ToString())
					{
						if (drMail_Approved.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approved[0]["Email"].ToString() : List_email_to + "," + drMail_Approved[0]["Email"].ToString();
						}
					}
					else
					{
						if (drMail_Approving.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : List_email_to + "," + drMail_Approving[0]["Email"].ToString();
						}
						// The final approver is added only when IsFinal reports false for this
						// business and module.
						if (!Job_Tran_Config.IsFinal(GarreriaMain, Row["Business_Code"].ToString(), Row["BussinessTranModule_Code"].ToString()))
						{
							if (drMail_Final_Approved.Length > 0)
							{
								List_email_to = List_email_to + "," + (List_email_to == string.Empty ? drMail_Final_Approved[0]["Email"].ToString() : "," + drMail_Final_Approved[0]["Email"].ToString());
							}
						}
					}
					// Normalising step shared by every branch. For example, "a@x,,b@x,a@x" is
					// wrapped to ",a@x,,b@x,a@x,", split, deduplicated and stripped of empty
					// parts, giving "a@x,b@x". This collapses the doubled commas that the appends
					// above can leave.
					string Split_Email = "," + List_email_to + ",";
					char[] split_arry = { ',' };
					List_email_to = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray());
				}
				//Phe duyet
				else if (TemplateId == "209087")
				{
					// This template goes only to the approver, regardless of who created the job.
					if (drMail_Approved.Length > 0)
					{
						List_email_to = List_email_to == string.Empty ? drMail_Approved[0]["Email"].ToString() : List_email_to + "," + drMail_Approved[0]["Email"].ToString();
					}
					string Split_Email = "," + List_email_to + ",";
					char[] split_arry = { ',' };
					List_email_to = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray());
				}
				//Duyet
				else if (TemplateId == "209095")
				{
					// When creator and approver differ, approver, creator and, if the step is not
					// final, final approver are all collected; otherwise the approver is left out.
					if (RowJob["Created_By"].ToString() != Row["Approved"].ToString())
					{
						if (drMail_Approved.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approved[0]["Email"].ToString() : "," + drMail_Approved[0]["Email"].ToString();
						}
						if (drMail_Approving.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : List_email_to + "," + drMail_Approving[0]["Email"].ToString();
						}
						if (!Job_Tran_Config.IsFinal(GarreriaMain, Row["Business_Code"].ToString(), Row["BussinessTranModule_Code"].ToString()))
						{
							if (drMail_Final_Approved.Length > 0)
							{
								List_email_to = List_email_to + "," + (List_email_to == string.Empty ? drMail_Final_Approved[0]["Email"].ToString() : "," + drMail_Final_Approved[0]["Email"].ToString());
							}
						}
					}
					else
					{
						if (drMail_Approving.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : List_email_to + "," + drMail_Approving[0]["Email"].ToString();
						}
						if (!Job_Tran_Config.IsFinal(GarreriaMain, Row["Business_Code"].ToString(), Row["BussinessTranModule_Code"].ToString()))
						{
							if (drMail_Final_Approved.Length > 0)
							{
								List_email_to = List_email_to + "," + (List_email_to == string.Empty ? drMail_Final_Approved[0]["Email"].ToString() : "," + drMail_Final_Approved[0]["Email"].ToString());
							}
						}
					}
					string Split_Email = "," + List_email_to + ",";
					char[] split_arry = { ',' };
					List_email_to = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray());
				}
				//Yeu cau ket qua
				else if (TemplateId == "209099")
				{
					// Unlike the other templates, this branch renders and sends its own mail and
					// returns, so it never reaches the shared send code at the end.
					if (drMail_Approving.Length > 0)
					{
						List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : "," + drMail_Approving[0]["Email"].ToString();
					}
					TemplateHtm _Html = new Rpt_Hr_Plan_OverTime_New_Mail(GarreriaMain, Row["Language"].ToString());
					_Html.GetHtml(string.Empty, TemplateId);
					Title = _Html.bindTitle(_Html.mDataSet, _Html.mtitle);
					Content = _Html.bindSource(_Html.mDataSet, _Html.mContent);
					ShareBusiness.HR.Sys_SendMail _sendmail = new ShareBusiness.HR.Sys_SendMail(GarreriaMain, List_email_to, Title, Content);
					_sendmail.list_to = List_email_to;
					// The CC list here is requested with the creator, approver and Salary_Entry
					// values, whereas the shared path below passes business, company and module
					// codes.
					string _list_cc = Job_Tran_Config.GetListEmailCC(GarreriaMain, Row["Created_By"].ToString(), Row["Approved"].ToString(), Row["Salary_Entry"].ToString(), "", "");
					if (!string.IsNullOrEmpty(_list_cc))
					{
						list_email_cc = string.IsNullOrEmpty(list_email_cc) ? _list_cc : list_email_cc + "," + _list_cc;
						string Split_Email = "," + list_email_cc + ",";
						char[] split_arry = { ',' };
						list_email_cc = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToList().Where(c => !string.IsNullOrEmpty(c)).ToList());
					}
					_sendmail.list_cc = list_email_cc;
					// Both outcomes return; a failed send is logged first.
					if (_sendmail.Send_Mail(true))
						return;
					Error_Log.Logging(GarreriaMain, "Hr_Plan_OverTime_New", Row["Created_By"].ToString(), "List_Email_Employee=" + List_email_to + "<br>List_cc=" + list_email_cc + "<br>Title=" + Title + "<br>Error Send Mail");
					return;
				}
				//Yeu cau xac nhan ky tu
				else if (TemplateId == "257445")
				{
					// Only the transaction's creator is addressed for this template.
					if (drMail_Approving.Length > 0)
					{
						List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : List_email_to + "," + drMail_Approving[0]["Email"].ToString();
					}
					string Split_Email = "," + List_email_to + ",";
					char[] split_arry = { ',' };
					List_email_to = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray());
				}
				//Ky tu
				else if (TemplateId == "262327")
				{
					// Only the approver is addressed for this template.
					if (drMail_Approved.Length > 0)
					{
						List_email_to = List_email_to == string.Empty ? drMail_Approved[0]["Email"].ToString() : "," + drMail_Approved[0]["Email"].ToString();
					}
					string Split_Email = "," + List_email_to + ",";
					char[] split_arry = { ',' };
					List_email_to = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray());
				}
				//Không phê duyệt(Không đồng ý)
				else if (TemplateId == "262352")
				{
					// The recipients are collected with the same rule as template 209095, split on
					// whether the job creator is the approver.
					if (RowJob["Created_By"].ToString() != Row["Approved"].ToString())
					{
						if (drMail_Approved.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approved[0]["Email"].ToString() : "," + drMail_Approved[0]["Email"].ToString();
						}
						if (drMail_Approving.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : List_email_to + "," + drMail_Approving[0]["Email"].ToString();
						}
						if (!Job_Tran_Config.IsFinal(GarreriaMain, Row["Business_Code"].ToString(), Row["BussinessTranModule_Code"].ToString()))
						{
							if (drMail_Final_Approved.Length > 0)
							{
								List_email_to = List_email_to + "," + (List_email_to == string.Empty ? drMail_Final_Approved[0]["Email"].ToString() : "," + drMail_Final_Approved[0]["Email"].ToString());
							}
						}
					}
					else
					{
						if (drMail_Approving.Length > 0)
						{
							List_email_to = List_email_to == string.Empty ? drMail_Approving[0]["Email"].ToString() : List_email_to + "," + drMail_Approving[0]["Email"].ToString();
						}
						if (!Job_Tran_Config.IsFinal(GarreriaMain, Row["Business_Code"].ToString(), Row["BussinessTranModule_Code"].ToString()))
						{
							if (drMail_Final_Approved.Length > 0)
							{
								List_email_to = List_email_to + "," + (List_email_to == string.Empty ? drMail_Final_Approved[0]["Email"].ToString() : "," + drMail_Final_Approved[0]["Email"].ToString());
							}
						}
					}
					string Split_Email = "," + List_email_to + ",";
					char[] split_arry = { ',' };
					List_email_to = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToArray().Where(c => !string.IsNullOrEmpty(c)).ToArray());
				}
				// Any TemplateId not matched above also reaches this point with an empty To list
				// and is rendered and sent the same way.
				TemplateHtm Html = new Rpt_Hr_Plan_OverTime_New_Mail(GarreriaMain, Row["Language"].ToString());
				// GetHtml must run before bindTitle and bindSource, because those read mDataSet,
				// mtitle and mContent from the same instance.
				Html.GetHtml(string.Empty, TemplateId);
				Title = Html.bindTitle(Html.mDataSet, Html.mtitle);
				Content = Html.bindSource(Html.mDataSet, Html.mContent);
				ShareBusiness.HR.Sys_SendMail sendmail = new ShareBusiness.HR.Sys_SendMail(GarreriaMain, List_email_to, Title, Content);
				sendmail.list_to = List_email_to;
				// The extra CC addresses are merged and deduplicated with the same comma-wrapping
				// step used for the To list.
				string list_cc = Job_Tran_Config.GetListEmailCC(GarreriaMain, Row["Business_Code"].ToString(), Row["HR_Company_Code"].ToString(), Row["BussinessTranModule_Code"].ToString(), "", "");
				if (!string.IsNullOrEmpty(list_cc))
				{
					list_email_cc = string.IsNullOrEmpty(list_email_cc) ? list_cc : list_email_cc + "," + list_cc;
					string Split_Email = "," + list_email_cc + ",";
					char[] split_arry = { ',' };
					list_email_cc = string.Join(",", Split_Email.Split(split_arry).ToList().Distinct().ToList().Where(c => !string.IsNullOrEmpty(c)).ToList());
				}
				sendmail.list_cc = list_email_cc;
				// Send_Mail returning false is logged with the recipients and title, and the
				// method then returns normally.
				if (!sendmail.Send_Mail(true))
				{
					Error_Log.Logging(GarreriaMain, "Hr_Plan_OverTime_New", Row["Created_By"].ToString(), "List_Email_Employee=" + List_email_to + "<br>List_cc=" + list_email_cc + "<br>Title=" + Title + "<br>Error Send Mail");
				}
			}
			catch (Exception ex)
			{
				// Every exception, including conversion, query and template failures, ends here
				// and is logged with whatever recipient lists and title existed at that point.
				Error_Log.Logging(GarreriaMain, "Hr_Plan_OverTime_New", Row["Created_By"].ToString(), "List_Email_Employee=" + List_email_to + "<br>List_cc=" + list_email_cc + "<br>Title=" + Title + "<br>Loi=" + ex.Message);
			}
		}

		#endregion

	}
}
