/*
 * Print dialog for a chosen set of recruitment-round candidates, whose keys the caller passes in.
 * The constructor shows the selection count and swaps the standard command group for a group
 * holding a Send Email button. Preview and print build a report from the template file picked in
 * listReport, filtered by every key at once. Send Email instead builds one report per key, exports
 * it to HTML and mails it to that candidate, using ID, name and address loaded by
 * GetListCandidatesInfo. Blank addresses and failed sends are collected and reported after the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.Recruitment
{
	public class FrmHr_Recruitment_Round_Candidates_Print : FrmTranPrint
	{
		#region [System]
		public FrmHr_Recruitment_Round_Candidates_Print()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Candidate keys that filter every report; an empty list means no candidate is selected.
		/// </summary>
		private List<string> list_PR_KEY = new List<string>();
		public FrmHr_Recruitment_Round_Candidates_Print(GARRERIAMain ftsmain, List<string> list_PR_KEY, int totalSelected = 0)
			: base(ftsmain, null, "FrmHR_RECRUITMENT_ROUND_CANDIDATES_PRINT", true)
		{
			InitializeComponent();

			// Stores the caller's list itself, so later changes the caller makes to it are seen
			// here.
			this.list_PR_KEY = list_PR_KEY;
			this.txtNoSelect.NumericTextBox.EditValue = totalSelected;

			this.groupBox.Visible = true;
			this.groupCommand.Visible = false;

			this.LoadLayout();
		}

		public override void PreviewTransaction()
		{
			var selected = this.listReport.SelectedItem as TransactionOutputObject;
			if (selected != null)
			{
				var file = this.GetFile(selected.Pr_Key);
				// The write time is taken before the dialog opens, so edits made to the template
				// during preview can be detected afterwards.
				var fileModified = File.GetLastWriteTimeUtc(file);

				// Each key is quoted and comma-joined, e.g. ["A","B"] becomes "'A','B'"; an empty
				// list passes the string form of Guid.Empty instead.
				var keys = string.Join(",", list_PR_KEY.Select(s => $"'{s}'"));
				var rpt = new Rpt_Recruitment_Round(this.GARRERIAMain, @"HrRecruitmentRoundCandidates", file, 0, list_PR_KEY.Count <= 0 ? Guid.Empty.ToString() : keys);
				var frmOutput = new FrmTranPrintOutput(this.GARRERIAMain, rpt, false, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
				var dlgResult = frmOutput.ShowDialog();

				// Only a changed template is written back under the selected Pr_Key; an untouched
				// one is not stored again.
				if (DateTime.Compare(fileModified, File.GetLastWriteTimeUtc(file)) != 0)
				{
					this.StoreReportFile(selected.Pr_Key, file);
				}

				// The file from GetFile is removed once the dialog has closed.
				Functions.FileDelete(file);

			}
		}

		public override void PrintTransaction()
		{
			var selected = this.listReport.SelectedItem as TransactionOutputObject;
			if (selected != null)
			{
				var file = this.GetFile(selected.Pr_Key);

				var keys = string.Join(",", list_PR_KEY.Select(s => $"'{s}'"));
				var rpt = new Rpt_Recruitment_Round(this.GARRERIAMain, @"HrRecruitmentRoundCandidates", file, 0, list_PR_KEY.Count <= 0 ? Guid.Empty.ToString() : keys);
				var frmOutput = new FrmTranPrintOutput(this.GARRERIAMain, rpt, false, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
				frmOutput.Close();

				Functions.FileDelete(file);
			}
		}
		#endregion

		#region [Function]
		/// <summary>
		/// Maps each PR_KEY to the candidate's ID, name and email, loaded by the stored procedure
		/// with the keys bound as an array parameter. A null or empty result gives an empty
		/// dictionary; duplicate PR_KEY rows make ToDictionary throw ArgumentException.
		/// </summary>
		Dictionary<string, CandidatesInfo> GetListCandidatesInfo(List<string> list_PR_KEY)
		{
			var sql = "HrRecruitmentRoundCandidates_GetCandidates";
			var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			GARRERIA.HRMUI.ASM.DbCommandArrayParameters.AddArrayParameters(cmd, "PR_KEY", list_PR_KEY, DbType.String);

			DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "Candidates");
			if (dt != null)
			{
				if (dt.Rows.Count > 0)
				{
					return dt.AsEnumerable()
						.Select(s => new
						{
							PR_KEY = s["PR_KEY"].ToString(),
							CandidatesInfo = new CandidatesInfo()
							{
								Candidates_ID = s["Candidates_ID"].ToString(),
								Candidates_Name = s["Candidates_Name"].ToString(),
								Candidates_Email = s["Candidates_Email"].ToString()
							}
						})
						.ToDictionary(t => t.PR_KEY, t => t.CandidatesInfo);
				}
				return new Dictionary<string, CandidatesInfo>();
			}
			else
			{
				return new Dictionary<string, CandidatesInfo>();
			}
		}
		#endregion

		#region [Events]
		private void cmdSendEmail_Click(object sender, EventArgs e)
		{
			// Any exception, including one from a key missing in dicCandidates, stops the loop and
			// goes to ExceptionManager; candidates already mailed stay mailed.
			try
			{
				var selected = this.listReport.SelectedItem as TransactionOutputObject;
				if (selected != null)
				{
					var file = this.GetFile(selected.Pr_Key);

					XtraReport rpt = null;
					var dicCandidates = GetListCandidatesInfo(list_PR_KEY);

					var errorEmailInvalid = string.Empty;
					var errorEmail = string.Empty;
					var isCandidatesInfoEmpty = false;

					foreach (var item in list_PR_KEY)
					{
						// The indexer throws KeyNotFoundException when a key has no row in the
						// query result.
						CandidatesInfo candidatesInfo = dicCandidates[item];

						GARRERIAMain.WaitDialogShow(this.GARRERIAMain.MsgManager.Localize(@"HRM_SEND_EMAIL"),
							string.Concat(@"ID: ", candidatesInfo.Candidates_ID, @" - ", candidatesInfo.Candidates_Name, @" - ", candidatesInfo.Candidates_Email, @"..."));

						// The report is filtered to this single candidate, e.g. key A gives "'A'".
						rpt = new Rpt_Recruitment_Round(this.GARRERIAMain, @"HrRecruitmentRoundCandidates", file, 0, string.Concat(@"'", item, @"'"));
						string sbyHtml = "";
						if (rpt != null)
						{
							var msStream = new MemoryStream();
							try
							{
								rpt.ExportToHtml(msStream);
								// The stream is rewound after export so the reader starts at the
								// first HTML byte.
								var totalBytes = msStream.Seek(0, SeekOrigin.Begin);
								sbyHtml = (new StreamReader(msStream)).ReadToEnd();
							}
							catch (Exception exEmail)
							{
								throw exEmail;
							}
							finally
							{
								msStream.Close();
								msStream.Flush();
							}
						}
						// A blank address is only recorded; nothing is sent for it.
						if (string.IsNullOrWhiteSpace(candidatesInfo.Candidates_Email.Trim()))
						{
							errorEmailInvalid = string.Concat(errorEmailInvalid,
								@"ID: ", candidatesInfo.Candidates_ID,
								@" - ", candidatesInfo.Candidates_Name, @"; ");
						}
						else
						{
							try
							{
								// The subject comes from the report's email export options, and
								// the body is this candidate's HTML.
								if (!Functions.SendEmail(this.GARRERIAMain, rpt.ExportOptions.Email.Subject, sbyHtml, candidatesInfo.Candidates_Email))
								{
									errorEmail = string.Concat(errorEmail,
									@"ID: ", candidatesInfo.Candidates_ID,
									@" - ", candidatesInfo.Candidates_Name,
									@" - ", candidatesInfo.Candidates_Email, @"; ");
									// Set on any send that returns false, which adds a third
									// message after the loop.
									isCandidatesInfoEmpty = true;
								}
							}
							catch { }
							finally
							{
								this.GARRERIAMain.WaitDialogHide();
							}
						}
					}
					// The messages are shown after the loop, so the user sees one box per error
					// kind, not one per candidate.
					if (!string.IsNullOrWhiteSpace(errorEmailInvalid))
					{
						GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(@"HRM_RECRUITMENT_IN_ROUND_CANDIDATES_EMAIL_INVALID") + " : " + 
							errorEmailInvalid);
					}

					if (!string.IsNullOrWhiteSpace(errorEmail))
					{
						GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(@"HRM_RECRUITMENT_IN_ROUND_CANDIDATES_EMAIL_CANT_SENT") + " : " + 
							errorEmail);
					}

					if (isCandidatesInfoEmpty)
					{
						GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(@"HRM_RECRUITMENT_IN_ROUND_CANDIDATES_NOT_EMAIL"));
					}


					Functions.FileDelete(file);
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.WaitDialogHide();
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			finally
			{
				// The wait dialog is hidden here again because a blank-address candidate skips the
				// inner finally.
				this.GARRERIAMain.WaitDialogHide();
			}
		}
		#endregion

		#region [Design define]

		/// <summary>
		/// Disposes the designer container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup; cmdSendEmail and txtNoSelect sit inside groupBox, and txtNoSelect is
		/// disabled, so it only displays the count.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Recruitment_Round_Candidates_Print));
			this.cmdSendEmail = new GARRERIAButton();
			this.txtNoSelect = new GARRERIANumericCom();
			((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
			this.groupCommand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// listReport
			// 
			this.listReport.Size = new System.Drawing.Size(245, 366);
			// 
			// txtNoCopy
			// 
			this.txtNoCopy.Location = new System.Drawing.Point(15, 23);
			// 
			// groupCommand
			// 
			this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupCommand.Appearance.Options.UseBackColor = true;
			this.groupCommand.Location = new System.Drawing.Point(65, 412);
			this.groupCommand.Size = new System.Drawing.Size(99, 62);
			// 
			// cmdPrint
			// 
			this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdPrint.Appearance.Options.UseBackColor = true;
			this.cmdPrint.Appearance.Options.UseFont = true;
			this.cmdPrint.Appearance.Options.UseForeColor = true;
			this.cmdPrint.Appearance.Options.UseTextOptions = true;
			this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// cmdPreview
			// 
			this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdPreview.Appearance.Options.UseBackColor = true;
			this.cmdPreview.Appearance.Options.UseFont = true;
			this.cmdPreview.Appearance.Options.UseForeColor = true;
			this.cmdPreview.Appearance.Options.UseTextOptions = true;
			this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// cmdCopy
			// 
			this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdCopy.Appearance.Options.UseBackColor = true;
			this.cmdCopy.Appearance.Options.UseFont = true;
			this.cmdCopy.Appearance.Options.UseForeColor = true;
			this.cmdCopy.Appearance.Options.UseTextOptions = true;
			this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// cmdDelete
			// 
			this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdDelete.Appearance.Options.UseBackColor = true;
			this.cmdDelete.Appearance.Options.UseFont = true;
			this.cmdDelete.Appearance.Options.UseForeColor = true;
			this.cmdDelete.Appearance.Options.UseTextOptions = true;
			this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// cmdImport
			// 
			this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdImport.Appearance.Options.UseBackColor = true;
			this.cmdImport.Appearance.Options.UseFont = true;
			this.cmdImport.Appearance.Options.UseForeColor = true;
			this.cmdImport.Appearance.Options.UseTextOptions = true;
			this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// cmdExport
			// 
			this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdExport.Appearance.Options.UseBackColor = true;
			this.cmdExport.Appearance.Options.UseFont = true;
			this.cmdExport.Appearance.Options.UseForeColor = true;
			this.cmdExport.Appearance.Options.UseTextOptions = true;
			this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.txtNoSelect);
			this.groupBox.Controls.Add(this.cmdSendEmail);
			this.groupBox.LookAndFeel.SkinName = "Blue";
			this.groupBox.Location = new System.Drawing.Point(3, 272);
			this.groupBox.Size = new System.Drawing.Size(140, 100);
			// 
			// cmdSendEmail
			// 
			this.cmdSendEmail.Appearance.Options.UseTextOptions = true;
			this.cmdSendEmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.cmdSendEmail.HelpText = "";
			this.cmdSendEmail.Image = ((System.Drawing.Image)(resources.GetObject("cmdPrint.Image")));
			this.cmdSendEmail.Location = new System.Drawing.Point(6, 47);
			this.cmdSendEmail.Name = "btnImportCandidate";
			this.cmdSendEmail.Size = new System.Drawing.Size(80, 45);
			this.cmdSendEmail.TabIndex = 2;
			this.cmdSendEmail.Text = "Send Email";
			this.cmdSendEmail.Click += new System.EventHandler(this.cmdSendEmail_Click);
			// 
			// txtNoSelect
			// 
			this.txtNoSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtNoSelect.Enabled = false;
			this.txtNoSelect.HelpText = "";
			this.txtNoSelect.IsChanged = false;
			this.txtNoSelect.LabelLength = 45;
			this.txtNoSelect.LabelText = "No. Select";
			this.txtNoSelect.Location = new System.Drawing.Point(18, 17);
			this.txtNoSelect.Max = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.txtNoSelect.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtNoSelect.Name = "txtNoSelect";
			this.txtNoSelect.Size = new System.Drawing.Size(106, 20);
			this.txtNoSelect.TabIndex = 8;
			this.txtNoSelect.Text = "No. Select";
			// 
			// FrmHr_Recruitment_Round_Candidates_Print
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(239, 231);
			this.Name = "FrmHr_Recruitment_Round_Candidates_Print";
			this.Text = "FrmHr_Recruitment_Round_Candidates_Print";
			((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
			this.groupCommand.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region [private]
		private GARRERIAButton cmdSendEmail;
		private GARRERIANumericCom txtNoSelect;
		private System.Data.DataTable _data;
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
