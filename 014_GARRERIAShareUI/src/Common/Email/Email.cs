using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common.Email
{
	/// <summary>
	/// One e-mail sent through the mail server the system variables name (MAIL_HOST, MAIL_PORT),
	/// and the sending of the mails EmailManager.SendToTable queued in EMAIL_SENDING.
	/// </summary>
	public class Email
	{
		private GARRERIAMain mGARRERIAMain;
		private string mHost;
		private int mPort;

		public string From = string.Empty;
		public string Password = string.Empty;
		public string DisplayName = string.Empty;
		public string To = string.Empty;
		public string CC = string.Empty;
		public string Subject = string.Empty;
		public string Body = string.Empty;
		/// <summary>
		/// Files to attach, separated by '/'.
		/// </summary>
		public string PathAttachment = string.Empty;

		public Email(GARRERIAMain ftsmain)
		{
			mGARRERIAMain = ftsmain;
			mHost = ftsmain.SystemVars.GetSystemVar("MAIL_HOST").ToString();
			mPort = int.Parse(ftsmain.SystemVars.GetSystemVar("MAIL_PORT").ToString());
		}

		public void Send()
		{
			EmailManager.Send(DisplayName, From, Password, mHost, mPort, To, CC, Subject, Body, PathAttachment);
		}

		/// <summary>
		/// Sends the queued mails still waiting (STATUS PENDING).
		/// </summary>
		public void AutoEmail()
		{
			SendQueued("PENDING");
		}

		/// <summary>
		/// Sends again the queued mails whose sending failed (STATUS FAIL).
		/// </summary>
		public void AutoEmailFail()
		{
			SendQueued("FAIL");
		}

		/// <summary>
		/// Each mail goes with its attachments from EMAIL_ATTACHMENTS, from its own EMAIL_FROM and
		/// the MAIL_PASSWORD account. A sent mail is marked processed and SENT with its sending
		/// date; one that fails is marked FAIL with the error in COMMENTS, and the others go on.
		/// </summary>
		private void SendQueued(string status)
		{
			Email_Sending queue = new Email_Sending(mGARRERIAMain, true);
			DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand("select * from EMAIL_SENDING where STATUS = " + mGARRERIAMain.BuildParameterName("STATUS"));
			mGARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, status);
			queue.LoadDataByCommand(cmd);
			string password = mGARRERIAMain.SystemVars.GetSystemVar("MAIL_PASSWORD").ToString();

			foreach (DataRow row in queue.DataTable.Rows)
			{
				List<string> files = new List<string>();
				try
				{
					DbCommand cmdFiles = mGARRERIAMain.DbMain.GetSqlStringCommand("select FILE_NAME, FILE_DATA from EMAIL_ATTACHMENTS where FR_KEY = " + mGARRERIAMain.BuildParameterName("FR_KEY"));
					mGARRERIAMain.DbMain.AddInParameter(cmdFiles, "FR_KEY", DbType.Guid, row["PR_KEY"]);
					DataTable attachments = mGARRERIAMain.DbMain.LoadDataTable(cmdFiles, "EMAIL_ATTACHMENTS");
					foreach (DataRow file in attachments.Rows)
					{
						string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
						Directory.CreateDirectory(dir);
						string path = Path.Combine(dir, file["FILE_NAME"].ToString());
						File.WriteAllBytes(path, (byte[])file["FILE_DATA"]);
						files.Add(path);
					}

					EmailManager.Send(DisplayName, row["EMAIL_FROM"].ToString(), password, mHost, mPort, row["EMAIL_TO"].ToString(), row["EMAIL_CC"].ToString(), row["SUBJECT"].ToString(), row["BODY"].ToString(), files);
					row["IS_PROCESS"] = true;
					row["STATUS"] = "SENT";
					row["SENDING_DATE"] = DateTime.Now;
				}
				catch (Exception ex)
				{
					row["STATUS"] = "FAIL";
					row["COMMENTS"] = ex.Message;
				}
				finally
				{
					foreach (string path in files)
					{
						File.Delete(path);
						Directory.Delete(Path.GetDirectoryName(path));
					}
				}
			}
			queue.UpdateData(queue.DataSet);
		}
	}
}
