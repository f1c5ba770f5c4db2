/*
 * Sends each employee in the given table their payslip for the DayStart to DayEnd period, either
 * by email with a PDF built from a temporary report file or, when bSendEmail is false, as a
 * templated message carrying an encrypted link and a one-time code through the zaloOa object. Both
 * paths walk dtb row by row, skip rows that fail the filters, and update the form counters,
 * SelectedEmployeeTable and DetailTable after every row. Each successful send raises the row's
 * Count_Send and adds a row to a local history table. After either path, that history table is
 * handed to Pr_Employee_Salary_New.UpdateColumnNumberSend. Failures are collected into text that
 * is shown to the user and written to a timing log.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Utilities;
using MimeKit;
using Resources;


using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.HRM;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;


namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_New_Print : FrmTranPrint
	{
		/// <summary>
		/// dtb must carry Employee_ID, Employee_Name and Count_Send columns, plus the key column
		/// read through StringTable.Get(4761); the email path also needs Email_Address and the
		/// other path a phone column. A non-empty stringCheckEmployeeOnlyOne limits sending to the
		/// IDs it lists. Count_Send is written back into dtb's rows as a side effect. A normal run
		/// returns false; an exception escaping both paths is logged and the return value then
		/// comes from an IntConstants entry.
		/// </summary>
		private bool SendPayslips(DataTable dtb,
												bool bSendEmail,  
												string stringCheckEmployeeOnlyOne = "")
		{
			Guid guid = new Guid();
			
			try
			{
				// The constant gives the default. A system variable overrides it only when it
				// exists and parses as a boolean, because the empty catch swallows a missing key
				// or a bad value.
				bool m_UseMailKit = IntConstants.Get(112320) != 0;
				try
				{
					m_UseMailKit = Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(83205)].ToString());
				}
				catch
				{
				}
				// The checkbox states are copied into fields before sending starts. The report
				// constructor and GenOtpSalry read these fields later, not the controls.
				IsOptionOneChecked = OptionOneCheck.CheckBox.Checked;
				IsOptionTwoChecked = OptionTwoCheck.CheckBox.Checked;
				IsOptionThreeChecked = OptionThreeCheck.CheckBox.Checked;
				ThirdNumericValue = Convert.ToInt32(ThirdNumericBox.NumericTextBox.EditValue);

				#region Init ReportHistory
				
				// The history table holds one row per successful send: the payslip row key and its
				// new Count_Send. At the end these rows are passed to UpdateColumnNumberSend, so
				// rows that were skipped or failed are never written back.
				DataTable dtbReportHistory = new DataTable("ReportHistory");
				DataColumn dcolReportHistory = new DataColumn(StringTable.Get(4761), System.Type.GetType("System.String"));
				dcolReportHistory.DefaultValue = guid;
				dtbReportHistory.Columns.Add(dcolReportHistory);
				dcolReportHistory = new DataColumn("Count_Send", System.Type.GetType("System.Int32"));
				dcolReportHistory.DefaultValue = 0;
				dtbReportHistory.Columns.Add(dcolReportHistory);
				#endregion

				#region Send Email
				if (bSendEmail)
				{
					WaitDialogForm waitDialogForm ;

					// The dialog is hidden and disposed only inside the branch where a report is
					// selected, on both the success path and the failure path.
					waitDialogForm = new WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365421), StringTable.Get(365474)), new Size(260, 90));
					TransactionOutputObject obj = listReport.SelectedItem as TransactionOutputObject;
					if (obj != null)
					{
						#region MailInfo

						// GetFile produces a temporary file for the selected report. Each
						// employee's report is built from it, and it is deleted after the loop
						// whether or not sending throws.
						string strFileTemp		= GetFile(obj.Pr_Key);
						DateTime dtem	=	System.IO.File.GetLastWriteTimeUtc(strFileTemp);
						string mailServer		= GARRERIAMain.SystemVars[StringTable.Get(82487)].ToString();
						string mailDefault		= GARRERIAMain.SystemVars[StringTable.Get(82635)].ToString();
						string mailFrom			= GARRERIAMain.SystemVars[StringTable.Get(82565)].ToString();
						// The stored SMTP password is decrypted here and is used only as the
						// credential for the plain SmtpClient path.
						string mailPass	= Functions.Decrypt( GARRERIAMain.SystemVars[StringTable.Get(82674)].ToString());
						int mailPort		= Convert.ToInt16(GARRERIAMain.SystemVars[StringTable.Get(82526)].ToString());
						int Timeout	= Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(82890)].ToString());
						int mailSetting	= Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(90133)].ToString());
						bool IsSSL						= Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(82715)]);
						string mailServerApi	= GARRERIAMain.SystemVars[StringTable.Get(83137)].ToString();
						bool logEmail		= Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(83158)]);
						bool sendAfterLog	= Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(83240)]);
						string passwordPO = GARRERIAMain.SystemVars[StringTable.Get(91282)].ToString();
						// When this option is checked, employees whose Count_Send is already above
						// zero are skipped, so a resend reaches only those not yet served.
						bool p_Only_Send_Attachment = OptionFourCheck.CheckBox.Checked;
						string messageErrorSendDisplay = string.Empty;
						int mailType = (int)GARRERIAMain.SystemVars[StringTable.Get(365533)];

						string EmployeeID		= string.Empty;
						string EmployeeName		= string.Empty;
						string emailCompany		= string.Empty;
						int MaxSend = 0;
						string messageSend = string.Empty;
						SpareCountThree = 0;
						SpareCountFour = 0;
						SpareCountTwo = 0;
						string fileName			= string.Empty;
						string strFilePrefix	= GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365572), StringTable.Get(365607));
						string strFileSalary	= GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365622), StringTable.Get(6458));
						string strSignature		= GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365667), StringTable.Get(365700));
						string strFooter		= GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365709), StringTable.Get(365742));
						string companyName		= GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString();
						string subject			= GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), StringTable.Get(365798));
						string Mail_Teamplate	= string.Empty;
						string bodyTemplate		= string.Empty;
						string body				= string.Empty;
						// Fills subject and bodyTemplate by ref. Mail_Teamplate keeps the
						// unexpanded subject so every row can start again from the raw
						// placeholders.
						Pr_Employee_Salary_New.GetCommentSendMailPayslip(GARRERIAMain, ref subject, ref bodyTemplate);
						Mail_Teamplate = subject;
						string mailContent		= string.Empty;
						Sys_Log_Email tbl_Send = null;

						#endregion

						try
						{
							foreach (System.Data.DataRow drv in dtb.Rows)
							{
								// A new log object is created for every row, so the log row added
								// in log-only mode belongs to this employee alone.
								tbl_Send = new Sys_Log_Email(this.GARRERIAMain, false);
								EmployeeName = drv["Employee_Name"].ToString();
								EmployeeID = drv["Employee_ID"].ToString();
								emailCompany = drv["Email_Address"].ToString();
								MaxSend = Convert.ToInt32(drv["Count_Send"]);

								// Both texts are reset from the templates on every row. Without
								// this, the second employee would receive text that the first
								// employee's values had already replaced.
								body = bodyTemplate;
								subject = Mail_Teamplate;

								// A row is sent only if all three checks pass: it is not an
								// already-sent row while the option above is on, its address
								// passes Is_Mail, and either no ID filter was given or its ID
								// appears in the filter list.
								if ((!p_Only_Send_Attachment || MaxSend == 0)
									&& Functions.Is_Mail(emailCompany)
									&& (stringCheckEmployeeOnlyOne == string.Empty || Functions.InListAbsolute(EmployeeID, stringCheckEmployeeOnlyOne)))
								{
									waitDialogForm.SetCaption(StringTable.Get(365831) + EmployeeID + StringTable.Get(8512) + EmployeeName);
									// The stream holds the exported PDF for this employee only. It
									// is closed on both the success path and the failure path.
									MemoryStream memoryStream = new MemoryStream();
									try
									{
										if (subject != string.Empty)
										{
											// The same four placeholders (ID, name, start date,
											// end date, with the dates in one shared format) are
											// replaced in the subject here and in the body below.
											subject = subject.Replace(StringTable.Get(365872), EmployeeID);
											subject = subject.Replace(StringTable.Get(365899), EmployeeName);
											subject = subject.Replace(StringTable.Get(365930), DayStart.ToString(StringTable.Get(93627)));
											subject = subject.Replace(StringTable.Get(365953), DayEnd.ToString(StringTable.Get(93627)));
										}
										if (body != string.Empty)
										{
											body = body.Replace(StringTable.Get(365872), EmployeeID);
											body = body.Replace(StringTable.Get(365899), EmployeeName);
											body = body.Replace(StringTable.Get(365930), DayStart.ToString(StringTable.Get(93627)));
											body = body.Replace(StringTable.Get(365953), DayEnd.ToString(StringTable.Get(93627)));

											mailContent = body;
										}
										else
										{
											// When no body template exists, a default body is
											// assembled from the company name, an optional
											// signature line that includes the employee's name,
											// and the footer.
											mailContent = StringTable.Get(365972) + companyName + StringTable.Get(365987);
											if (strSignature.Length > 0)
											{
												mailContent = mailContent + StringTable.Get(366006) + strSignature + StringTable.Get(4915) + EmployeeName + StringTable.Get(11829);
											}
											mailContent = mailContent + StringTable.Get(366006) + strFooter + StringTable.Get(366017);
										}

										// The attachment name joins the prefix, the employee name
										// without diacritics from Unicode2NoSign, the salary label
										// and the month and year of DayStart, using one separator
										// throughout, then appends a fixed ending.
										fileName = strFilePrefix
											+ StringTable.Get(6469)
											+ Functions.Unicode2NoSign(EmployeeName)
											+ StringTable.Get(6469)
											+ strFileSalary
											+ Pr_Employee_Salary_New.GetMonthYearSalary(GARRERIAMain, DayStart, StringTable.Get(6469))
											+ StringTable.Get(366030);

										// In log-only mode the message is only queued in
										// Sys_Log_Email, with an encrypted body, the recipient in
										// three address columns and the sender. No PDF is built
										// and nothing is sent. A logging error is written out and
										// swallowed, so the row still counts as sent below.
										if (logEmail && !sendAfterLog)
										{
											try
											{
												DataRow logRow = tbl_Send.AddNew();
												logRow[StringTable.Get(93082)] = Email_Tran_Type.EMAIL_SALARY;
												logRow[StringTable.Get(4639)] = DateTime.Today;
												logRow[StringTable.Get(93126)] = DateTime.Now;
												logRow["Employee_ID"] = EmployeeID;
												logRow[StringTable.Get(93145)] = DayStart;
												logRow[StringTable.Get(93164)] = DayEnd;
												logRow[StringTable.Get(93179)] = TypeData;
												logRow[StringTable.Get(93212)] = string.Empty;
												logRow[StringTable.Get(93263)] = emailCompany;
												logRow[StringTable.Get(93280)] = emailCompany;
												logRow[StringTable.Get(93297)] = emailCompany;
												logRow[StringTable.Get(93316)] = subject + Pr_Employee_Salary_New.GetMonthYearSalary(GARRERIAMain, DayEnd, StringTable.Get(93624));
												logRow[StringTable.Get(93386)] = Functions.Encrypt(mailContent);
												logRow[StringTable.Get(93456)] = fileName;
												logRow[StringTable.Get(93485)] = string.Empty;
												logRow[StringTable.Get(93514)] = drv[StringTable.Get(4761)].ToString();
												logRow[StringTable.Get(93539)] = obj.Pr_Key;
												logRow[StringTable.Get(60065)] = StringTable.Get(152362);
												logRow[StringTable.Get(4591)] = GARRERIAMain.UserInfo.UserID;
												logRow[StringTable.Get(93580)] = mailFrom;
												logRow[StringTable.Get(93601)] = companyName
													+ StringTable.Get(93624)
													+ DayStart.ToString(StringTable.Get(93627))
													+ StringTable.Get(26727)
													+ DayEnd.ToString(StringTable.Get(93627));
												logRow.EndEdit();
												if (tbl_Send != null)
												{
													tbl_Send.UpdateData();
												}
											}
											catch (Exception exLog)
											{
												GARRERIAMain.ExceptionManager.LogError(exLog.Message);
											}
										}
										else
										{
											MailMessage mailMessage = new MailMessage();
											// One report is built per employee from the temporary
											// file, filtered to this EmployeeID and the period,
											// and uses the option flags captured at the start.
											XtraReport report = new Rpt_Pr_Employee_Salary_New(GARRERIAMain, strFileTemp, IntConstants.Get(112444), TypeData, EmployeeID, "", DayStart, DayEnd, IsOptionOneChecked, IsOptionThreeChecked, IsOptionTwoChecked);
											// When payslip protection is on, editing permissions
											// are set to none and one password, chosen by the
											// configured format, becomes both the open password
											// and the permissions password. If that format's
											// source value is missing or empty, report is set to
											// null. No PDF is then exported, and the message goes
											// out with no attachment.
											if (Convert.ToBoolean(GARRERIAMain.SystemVars[StringTable.Get(91196)]))
											{
												report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions = ChangingPermissions.None;
												string passwordFormat = GARRERIAMain.SystemVars[StringTable.Get(91141)].ToString();
												if (passwordFormat == Format_Pasword_Payslip.Format_DOB)
												{
													if (drv[StringTable.Get(1271)] != DBNull.Value)
													{
														DateTime birthDate = Convert.ToDateTime(drv[StringTable.Get(1271)]);
														report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = birthDate.ToString(StringTable.Get(132520));
														report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = birthDate.ToString(StringTable.Get(132520));
													}
													else
													{
														report = null;
													}
												}
												else if (passwordFormat == Format_Pasword_Payslip.Format_Indentify)
												{
													// The identity value must be longer than a
													// configured minimum length. Remove(a, length − b)
													// keeps the first a characters and the last b − a
													// characters, so the resulting password is always b
													// characters long.
													if (drv[StringTable.Get(25718)].ToString().Trim().Length > IntConstants.Get(112452))
													{
														string identity = drv[StringTable.Get(25718)].ToString();
														report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = identity.Remove(IntConstants.Get(112456), identity.Length - IntConstants.Get(112460));
														report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = identity.Remove(IntConstants.Get(112464), identity.Length - IntConstants.Get(112468));
													}
													else
													{
														report = null;
													}
												}
												else if (passwordFormat == Format_Pasword_Payslip.Format_LoginPassword)
												{
													if (drv["Employee_ID"].ToString().Trim() != string.Empty)
													{
														// Looks up the employee's login password, using
														// passwordPO as an extra argument. An empty result
														// is treated the same as a missing value.
														string loginPassword = Pr_Salary_Functions.GetPasswordTypeUserPassword(GARRERIAMain, drv["Employee_ID"].ToString().Trim(), passwordPO);
														if (loginPassword.Length > 0)
														{
															report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = loginPassword;
															report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = loginPassword;
														}
														else
														{
															report = null;
														}
													}
													else
													{
														report = null;
													}
												}
												else if (passwordFormat == Format_Pasword_Payslip.Format_LoginPassword_Other)
												{
													if (drv["Employee_ID"].ToString().Trim() != string.Empty)
													{
														string webPassword = Pr_Salary_Functions.GetPasswordTypeUserPasswordWeb(GARRERIAMain, drv["Employee_ID"].ToString().Trim(), passwordPO);
														if (webPassword.Length > 0)
														{
															report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = webPassword;
															report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = webPassword;
														}
														else
														{
															report = null;
														}
													}
													else
													{
														report = null;
													}
												}
											}

											Attachment attachment = null;
											MimePart mimePart = null;
											if (report != null)
											{
												if (m_UseMailKit)
												{
													// The export leaves the stream positioned at its
													// end. Seeking back to the start makes the MIME
													// content, and the Attachment below, read the whole
													// PDF instead of nothing.
													report.ExportToPdf(memoryStream, null);
													memoryStream.Seek(0, SeekOrigin.Begin);
													MimePart part = new MimePart(StringTable.Get(366039), StringTable.Get(366062))
													{
														Content = new MimeContent(memoryStream, ContentEncoding.Default)
													};
													part.ContentDisposition = new ContentDisposition(StringTable.Get(366069));
													part.ContentTransferEncoding = ContentEncoding.Base64;
													part.FileName = fileName;
													mimePart = part;
												}
												else
												{
													report.ExportToPdf(memoryStream, null);
													memoryStream.Seek(0, SeekOrigin.Begin);
													attachment = new Attachment(memoryStream, fileName, StringTable.Get(132537));
												}
											}

											// A configured mail API address takes priority over
											// every SMTP route. ToArray returns the full buffer
											// whatever the stream position, and returns an empty
											// array when no report was exported. A false result is
											// turned into an exception so the row is counted as
											// failed.
											if (mailServerApi.Length > 0)
											{
												byte[] fileBytes = memoryStream.ToArray();
												if (!Functions.SendMailByServer(GARRERIAMain, emailCompany, fileBytes, mailContent, fileName, subject + Pr_Employee_Salary_New.GetMonthYearSalary(GARRERIAMain, DayEnd, StringTable.Get(93624))))
												{
													throw new Exception();
												}
											}
											else
											{
												string mailSubject = subject + Pr_Employee_Salary_New.GetMonthYearSalary(GARRERIAMain, DayEnd, StringTable.Get(93624));
												// When mailType matches this constant, a failed
												// Send_Mail is only written to Error_Log and does
												// not throw. Such a row is still counted as sent and
												// gets its Count_Send raised.
												if (mailType == IntConstants.Get(112508))
												{
													bool sent = new Sys_SendMail(GARRERIAMain, emailCompany, mailSubject, mailContent) { list_to = emailCompany }
														.Send_Mail(attachment, IntConstants.Get(112512) != 0, IntConstants.Get(112516) != 0);
													if (!sent)
													{
														Error_Log.Logging(GARRERIAMain,
															StringTable.Get(33837),
															StringTable.Get(366090),
															StringTable.Get(366105) + emailCompany + StringTable.Get(366126) + string.Empty + StringTable.Get(366153) + mailSubject + StringTable.Get(366160));
													}
												}
												else if (m_UseMailKit)
												{
													if (!new Sys_SendMail(GARRERIAMain, emailCompany, mailSubject, mailContent)
														.Send_MailKit(mimePart, IntConstants.Get(112552) != 0, IntConstants.Get(112556) != 0))
														throw new Exception(emailCompany);
												}
												else
												{
													// This plain System.Net.Mail route attaches the PDF
													// only if one was exported. It signs in with
													// mailFrom and the decrypted password, and
													// SmtpClient.Timeout is in milliseconds. Send throws
													// on failure, which sends control to the catch that
													// counts the row as failed.
													if (attachment != null)
													{
														mailMessage.Attachments.Add(attachment);
													}
													try
													{
														// If MailAddress rejects the configured sender, the
														// default sender address is used instead, with the
														// same display name.
														mailMessage.From = new MailAddress(mailFrom, companyName);
													}
													catch (Exception)
													{
														mailMessage.From = new MailAddress(mailDefault, companyName);
													}
													mailMessage.To.Add(new MailAddress(emailCompany, EmployeeName));
													mailMessage.Subject = mailSubject;
													mailMessage.Body = mailContent;
													mailMessage.IsBodyHtml = IntConstants.Get(112560) != 0;
													SmtpClient smtpClient = new SmtpClient(mailServer);
													smtpClient.Port = mailPort;
													smtpClient.EnableSsl = IsSSL;
													smtpClient.Timeout = Timeout;
													smtpClient.Credentials = new NetworkCredential(mailFrom, mailPass);
													smtpClient.Send(mailMessage);
												}
												memoryStream.Close();
												memoryStream.Flush();
											}
										}

										// Reached on success in every mode, including log-only.
										// The new count goes into the in-memory row and into the
										// history table that is persisted at the end.
										drv["Count_Send"] = Convert.ToInt32(drv["Count_Send"]) + 1;
										drv.EndEdit();

										DataRow row = dtbReportHistory.NewRow();
										row[StringTable.Get(4761)] = drv[StringTable.Get(4761)];
										row["Count_Send"] = drv["Count_Send"]; 
										row.EndEdit();

										dtbReportHistory.Rows.Add(row);
										// Rows.Find searches by the table's primary key. A served
										// employee is moved from SelectedEmployeeTable to
										// DetailTable together with the address used.
										DataRow rows = SelectedEmployeeTable.Rows.Find(EmployeeID);
										if (rows!=null)
										{
											SelectedEmployeeTable.Rows.Remove(rows);
											DataRow dr = DetailTable.Rows.Add(new object[] { EmployeeID, emailCompany });
										}

										// SpareCountThree counts successful rows and
										// SpareCountFour counts failed ones. DoEvents lets the
										// wait dialog repaint between rows.
										SpareCountThree = SpareCountThree + 1;
				
										Application.DoEvents();
										RefreshAmounts();
									}
									catch  ( Exception ex)
									{
										SpareCountFour = SpareCountFour + 1;
										RefreshAmounts();
										// Each failure appends the employee's ID, a separator, the
										// name and a closing string to the list shown to the user.
										// The full exception text is collected separately in
										// messageSend.
										string[] strKEM = new string[]{
																		messageErrorSendDisplay ,
																		EmployeeID ,
																		StringTable.Get(8512),
																		EmployeeName,
																		StringTable.Get(366199)
																	};
										messageErrorSendDisplay = string.Concat(strKEM);
										messageSend = messageSend + StringTable.Get(366204) + ex.ToString();
										memoryStream.Close();
										memoryStream.Flush();
									}
								}

								// This log entry is written once for every row in dtb, including
								// skipped rows. Each entry carries all the messages gathered so
								// far, and its errors are saved without stopping the loop.
								try
								{
									DateTime dtu		= GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
									DateTime dt			= new DateTime(dtu.Year, dtu.Month, dtu.Day, dtu.Hour, dtu.Minute, 0);
									Hr_Calculate_Timer_Log LogCaculate = new Hr_Calculate_Timer_Log(GARRERIAMain, IntConstants.Get(112616) != 0);
									LogCaculate.Logging(dt, dtu, GARRERIAMain.UserInfo.ClientMachineName,GARRERIAMain.UserInfo.ClientIP, StringTable.Get(366217),"",messageSend,messageErrorSendDisplay );
									LogCaculate.UpdateData();
								}
								catch (Exception exTimer)
								{
									ExceptionManager.SaveLogError(StringTable.Get(366242), exTimer);
								}
							}

							if (waitDialogForm != null)
							{
								waitDialogForm.Hide();
								waitDialogForm.Dispose();
							}

							// With no failures a single confirmation is shown. Otherwise a dialog
							// lists the failed employees, followed by the collected exception
							// details if there are any.
							if (messageErrorSendDisplay.Length == 0)
							{						
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(366339)));
							}
							else
							{
								GARRERIAMessageBox_Send_PayRoll_Info frm = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366400), StringTable.Get(366461)), messageErrorSendDisplay);
								DialogResult dlr = frm.ShowDialog();
							}

							if (messageSend.Length > 0)
							{
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366544), StringTable.Get(366563)) + messageSend);
							}
						}
						catch (Exception exSend)
						{
							if (waitDialogForm != null)
							{
								waitDialogForm.Hide();
								waitDialogForm.Dispose();
							}
							GARRERIAMessageBox_Send_PayRoll_Info frm = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366400), StringTable.Get(366461)), messageErrorSendDisplay);
							DialogResult dlr = frm.ShowDialog();
							GARRERIAMain.ExceptionManager.BackgroundProcessException(exSend);
						}
						Functions.FileDelete(strFileTemp);
					}
				}
				#endregion Send Email
				else
				{
					WaitDialogForm waitDialogForm = new WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365421), StringTable.Get(365474)), new Size(260, 90));
					TransactionOutputObject obj = listReport.SelectedItem as TransactionOutputObject;
					if (obj != null)
					{
						// The message template is read as a scalar for the payslip job type. If no
						// template is found, the user is told and the method returns at once, so
						// UpdateColumnNumberSend is not called.
						string sql = StringTable.Get(366572);
						DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
						GARRERIAMain.DbMain.AddInParameter(command, StringTable.Get(8186), DbType.String, Dm_Job_Tran.PAYSLIP);
						object objTemplate = GARRERIAMain.DbMain.ExecuteScalar(command);
						if (objTemplate == null)
						{
							waitDialogForm.Hide();
							waitDialogForm.Dispose();
							GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366740), StringTable.Get(366777)));
							return IntConstants.Get(112636) != 0;
						}
						string zaloTemplate = objTemplate.ToString();
						string strFileTemp = GetFile(obj.Pr_Key);
						DateTime dtem = System.IO.File.GetLastWriteTimeUtc(strFileTemp);
						bool p_Only_Send_Attachment = OptionFourCheck.CheckBox.Checked;
						string messageErrorSendDisplay = string.Empty;
						string EmployeeName = string.Empty;
						string EmployeeID = string.Empty;
						string phone = string.Empty;
						string messageSend = string.Empty;
						SpareCountOne = 0;
						SpareCountThree = 0;
						SpareCountFour = 0;
						SpareCountTwo = 0;
						// The first pass rebuilds the pending list from scratch. It takes every
						// employee not excluded by the send-once option, with no duplicate IDs,
						// and stores the count in ExtraNumericTwo. Rows whose phone fails the
						// later check stay in this list, because only successful sends remove
						// entries.
						SelectedEmployeeTable.Clear();
						try
						{
							int countSend = 0;
							Hr_Zalo_Oa zaloOa = new Hr_Zalo_Oa(GARRERIAMain);
							foreach (System.Data.DataRow drv in dtb.Rows)
							{
								countSend = Convert.ToInt32(drv["Count_Send"]);
								EmployeeID = drv["Employee_ID"].ToString();
								if (p_Only_Send_Attachment && countSend != 0) continue;
								if (SelectedEmployeeTable.Rows.Find(EmployeeID) != null) continue;

								DataRow dr = SelectedEmployeeTable.Rows.Add(new object[] { EmployeeID, phone });
								SpareCountOne = SpareCountOne + 1;
							}
							ExtraNumericTwo.NumericTextBox.EditValue = SpareCountOne;
							Application.DoEvents();
							RefreshAmounts();
							// These values are read after RefreshAmounts has run, so they reflect
							// the counts that the first pass produced.
							FirstNumericValue = Convert.ToInt32(FirstNumericBox.NumericTextBox.EditValue);
							SecondNumericValue = Convert.ToInt32(SecondNumericBox.NumericTextBox.EditValue);

							foreach (System.Data.DataRow drv in dtb.Rows)
							{
								EmployeeID = drv["Employee_ID"].ToString();
								phone = drv[StringTable.Get(49459)].ToString();
								EmployeeName = drv["Employee_Name"].ToString();
								countSend = Convert.ToInt32(drv["Count_Send"]);

								// In the second pass, the send-once option, Is_Phone and the
								// optional ID filter each skip a row without counting it as a
								// failure.
								if (p_Only_Send_Attachment && countSend != 0) continue;
								if (!Functions.Is_Phone(phone)) continue;
								if (stringCheckEmployeeOnlyOne != string.Empty && !Functions.InListAbsolute(EmployeeID, stringCheckEmployeeOnlyOne)) continue;

								waitDialogForm.SetCaption(StringTable.Get(365831) + EmployeeID + StringTable.Get(8512) + EmployeeName);
								try
								{
									// The link key joins the report key, a constant, TypeData, the
									// employee ID and both dates with separators. It is encrypted
									// and then URL-encoded so it can be placed in a link.
									string prKey = Convert.ToInt32(obj.Pr_Key).ToString();
									string key = HttpUtility.UrlEncode(Functions.Encrypt(
										prKey
										+ StringTable.Get(366816)
										+ IntConstants.Get(112692).ToString()
										+ StringTable.Get(366816)
										+ TypeData
										+ StringTable.Get(366816)
										+ EmployeeID
										+ StringTable.Get(366819)
										+ DayStart.ToString(StringTable.Get(93627))
										+ StringTable.Get(366816)
										+ DayEnd.ToString(StringTable.Get(93627))));

									string encodeParamWebsite = GARRERIAMain.SystemVars[StringTable.Get(19098)].ToString();
									// TrimEnd removes any trailing copies of this configured
									// character from the site address before the path and key are
									// appended. The message itself carries only the relative
									// urlClient.
									char[] trimCharacter = { (char)IntConstants.Get(112736) };
									string urlButon = encodeParamWebsite.TrimEnd(trimCharacter) + StringTable.Get(366824) + key;
									string urlClient = StringTable.Get(366824) + key;

									// A code is generated per employee using the numeric value
									// captured at the start and is sent in the message next to the
									// link.
									string firstPass = Pr_Employee_Salary_New.GenOtpSalry(GARRERIAMain, EmployeeID, ThirdNumericValue);
									RalsaTia.ZaloParam zaloData = new RalsaTia.ZaloParam()
									{
										employee_id = EmployeeID,
										employee_name = EmployeeName,
										url_button = urlClient,
										code = firstPass,
										start_date = DayStart.ToString(StringTable.Get(184937))
									};
									RalsaTia.ZaloParamType zaloType = new RalsaTia.ZaloParamType()
									{
										phone_send = phone
									};
									// A send error throws into the catch below and counts as a
									// failure. Otherwise the same Count_Send, history and list
									// updates as in the email path follow.
									zaloOa.SendMsgZalo(zaloType, zaloData, zaloTemplate);

									drv["Count_Send"] = Convert.ToInt32(drv["Count_Send"]) + 1;
									drv.EndEdit();

									DataRow row = dtbReportHistory.NewRow();
									row[StringTable.Get(4761)] = drv[StringTable.Get(4761)];
									row["Count_Send"] = drv["Count_Send"]; 
									row.EndEdit();

									dtbReportHistory.Rows.Add(row);
									DataRow rows = SelectedEmployeeTable.Rows.Find(EmployeeID);
									if (rows!=null)
									{
										SelectedEmployeeTable.Rows.Remove(rows);
										DataRow dr = DetailTable.Rows.Add(new object[] { EmployeeID, phone });
									}

									SpareCountThree = SpareCountThree + 1;
				
									Application.DoEvents();
									RefreshAmounts();
								}
								catch  ( Exception ex)
								{
									SpareCountFour = SpareCountFour + 1;
									RefreshAmounts();
									string[] strKEM = new string[]{
																	messageErrorSendDisplay ,
																	EmployeeID ,
																	StringTable.Get(8512),
																	EmployeeName,
																	StringTable.Get(366199)
																};
									messageErrorSendDisplay = string.Concat(strKEM);
									// Unlike the email path, only the exception message is kept
									// here, not the full exception text.
									messageSend = messageSend + StringTable.Get(366204) + ex.Message.ToString();
								}
							}

							// In this path the timing log is written once, after the loop, and
							// holds the complete success and failure text.
							DateTime dtu		= GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
							DateTime dt			= new DateTime(dtu.Year, dtu.Month, dtu.Day, dtu.Hour, dtu.Minute, 0);
							try
							{
								Hr_Calculate_Timer_Log LogCaculate = new Hr_Calculate_Timer_Log(GARRERIAMain, IntConstants.Get(112792) != 0);
								LogCaculate.Logging(dt, dtu, GARRERIAMain.UserInfo.ClientMachineName,GARRERIAMain.UserInfo.ClientIP, StringTable.Get(366857),"",messageSend,messageErrorSendDisplay );
								LogCaculate.UpdateData();
							}
							catch (Exception exTimer)
							{
								ExceptionManager.SaveLogError(StringTable.Get(366876), exTimer);
							}

							if (waitDialogForm != null)
							{
								waitDialogForm.Hide();
								waitDialogForm.Dispose();
							}

							if (messageErrorSendDisplay.Length == 0)
							{						
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(366339)));
							}
							else
							{
								GARRERIAMessageBox_Send_PayRoll_Info frm = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366400), StringTable.Get(366461)), messageErrorSendDisplay);
								DialogResult dlr = frm.ShowDialog();
							}

							if (messageSend.Length > 0)
							{
								GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366544), StringTable.Get(366563)) + messageSend);
							}
						}
						catch (Exception exSend)
						{
							if (waitDialogForm != null)
							{
								waitDialogForm.Hide();
								waitDialogForm.Dispose();
							}
							GARRERIAMessageBox_Send_PayRoll_Info frm = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366400), StringTable.Get(366461)), messageErrorSendDisplay);
							DialogResult dlr = frm.ShowDialog();
							GARRERIAMain.ExceptionManager.BackgroundProcessException(exSend);
						}
						Functions.FileDelete(strFileTemp);
					}
				}

				// Both paths end here. Only rows that were sent successfully are written back, and
				// nothing is written when no row succeeded.
				if (dtbReportHistory.Rows.Count > 0)
				{
					Pr_Employee_Salary_New.UpdateColumnNumberSend(GARRERIAMain, dtbReportHistory);
				}
			
				return false;
			}
			catch (Exception ex)
			{
				// Any exception outside the per-row handlers, such as a missing system variable or
				// a failed conversion while reading settings, ends here and is logged.
				ExceptionManager.SaveLogError(StringTable.Get(366973), ex);
				return IntConstants.Get(112808) != 0;
			}
		}
	}
}
