/*
 * A print form that previews or prints a time-work report for a period and sends each employee
 * their own copy, either as an emailed PDF or as a PNG image sent to a phone number. A constructor
 * stores the period, type id, employee list and key, builds the pending and sent tables, binds
 * them to the two grids and, when given a source table, fills the pending grid from its unsent
 * rows. The two buttons ask for confirmation and then call SendPaySlip, which walks the source
 * table. For each qualifying row it renders the report and sends it, or queues it for later, then
 * moves the employee from the pending grid to the sent grid and updates the shared counters shown
 * by Capnhatthongso. Keys and new statuses of the rows it handled are written back in one batch at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport;
using GARRERIA.ShareUI.HRM;
using GARRERIA.ShareBusiness.HR;
using RalsaTia;
using MimeKit;
using Resources;
namespace GARRERIA.HRMUI.TimeKeeping
{
	/// <summary>
	/// Extends the base print form: the base class supplies listReport, txtNoCopy, groupBox,
	/// groupCommand and the layout-file helpers, and this class adds the sending grids, counters
	/// and buttons.
	/// </summary>
	public class FrmHr_Time_Work_V4_Print : GARRERIA.Base.Forms.FrmTranPrint
	{
		/// <summary>
		/// Keyed on employee_Id, so Rows.Find can test for an existing entry and a duplicate id
		/// cannot be added; rows are removed from it once a send succeeds.
		/// </summary>
		private DataTable pendingRecordsTable;
		/// <summary>
		/// Has no primary key; an id is added here only after it was found in and removed from the
		/// pending table, which prevents duplicates.
		/// </summary>
		private DataTable sentRecordsTable;
		private List<GARRERIA.Base.Systems.FieldInfo> listField;
		/// <summary>
		/// Start and end of the period; both go to every report, the subject placeholders and the
		/// queued log rows.
		/// </summary>
		public System.DateTime mDay_Start;
		public System.DateTime mDay_End;
		/// <summary>
		/// Source rows read by id, name, email, phone, Approve_Status and Pr_Key; only the
		/// constructor that takes a table sets it.
		/// </summary>
		private DataTable tbd_OuputRecord_1;
		/// <summary>
		/// Count of employees put in the pending table; Capnhatthongso derives the not-sent figure
		/// from it.
		/// </summary>
		private int mSoNguoi;
		private int mSoNguoiKhongSend;
		/// <summary>
		/// successCount and failureCount are reset at the start of every send run and raised once
		/// per handled row.
		/// </summary>
		private int successCount;
		private int failureCount;
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAGroupBox GARRERIAGroupBox1;
		private GARRERIA.Base.Controls.GARRERIAGroupBox groupBox3;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtSoNguoi;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtSoNguoiKhongSend;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtSoNguoiDaSend;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtSoNguoiLoi;
		private GARRERIA.Base.Controls.GARRERIADataGrid dgrGARRERIADataGrid1;
		private GARRERIA.Base.Controls.GARRERIADataGrid dgrGARRERIADataGrid2;
		private GARRERIA.Base.Controls.GARRERIAButton btnRepairEmail;
		private GARRERIA.Base.Controls.GARRERIAButton btnResendEmail;
		private string mTimeWorkTypeId = string.Empty;
		private string m_employee_Id = string.Empty;
		private string m_pr_key = string.Empty;

		public FrmHr_Time_Work_V4_Print()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// This constructor does not call LoadPendingRecords, so both grids start empty.
		/// </summary>
		public FrmHr_Time_Work_V4_Print(
			GARRERIAMain ftsmain,
			System.DateTime Day_Start,
			System.DateTime Day_End,
			string timeWorkTypeId,
			string listEmployeeId,
			string listPrKey) : 
			base(ftsmain, null, StringTable.Get(140138) + timeWorkTypeId, IntConstants.Get(297884) != 0)
		{
			this.mDay_Start = Day_Start;
			this.mDay_End = Day_End;
			this.mTimeWorkTypeId = timeWorkTypeId;
			this.m_employee_Id = listEmployeeId;
			this.m_pr_key = listPrKey;
			this.InitializeComponent();
			// The order matters: the tables and listField must exist before LoadData binds the
			// grids and looks up fields through GetMyInfo. ViewConfigform addresses columns by
			// name, and those columns only exist after CreateGrid in LoadData.
			this.Init_Tbd_SendEmployeeEmail();
			this.Init_ListField();
			this.LoadData();
			this.ViewConfigform();
			base.LoadLayout();
			GARRERIA.Base.Controls.GARRERIAGroupBox groupBox = this.groupBox;
			// Shows or hides the base group box holding the counters and grids, according to a
			// configured flag.
			groupBox.Visible = IntConstants.Get(297888) != 0;
		}

		public FrmHr_Time_Work_V4_Print(
			GARRERIAMain ftsmain,
			System.DateTime Day_Start,
			System.DateTime Day_End,
			string timeWorkTypeId,
			string listEmployeeId,
			string listPrKey,
			DataTable tbl) : 
			base(ftsmain, null, StringTable.Get(140138) + timeWorkTypeId, IntConstants.Get(297892) != 0)
		{
			this.mDay_Start = Day_Start;
			this.mDay_End = Day_End;
			this.mTimeWorkTypeId = timeWorkTypeId;
			this.m_employee_Id = listEmployeeId;
			this.m_pr_key = listPrKey;
			this.tbd_OuputRecord_1 = tbl;
			this.InitializeComponent();
			this.Init_Tbd_SendEmployeeEmail();
			this.Init_ListField();
			this.LoadData();
			this.ViewConfigform();
			base.LoadLayout();
			// Runs after LoadData, so rows added to the pending table appear in the already bound
			// grid.
			this.LoadPendingRecords();
			GARRERIA.Base.Controls.GARRERIAGroupBox groupBox = this.groupBox;
			groupBox.Visible = IntConstants.Get(297896) != 0;
		}

		/// <summary>
		/// Gives the columns visible indexes in steps of two, in collection order. In the first
		/// grid two columns get 12 and 14; in the second grid they start at 42. Both grids are then
		/// made read-only and single-select, with a filter row, group panel and footer.
		/// </summary>
		private void ViewConfigform()
		{
			int visibleIndex = 12;
			foreach (GridColumn item in this.dgrGARRERIADataGrid1.ViewGrid.Columns)
			{
				item.VisibleIndex = visibleIndex;
				visibleIndex += 2;
			}
			visibleIndex = 42;
			foreach (GridColumn item2 in this.dgrGARRERIADataGrid2.ViewGrid.Columns)
			{
				item2.VisibleIndex = visibleIndex;
				visibleIndex += 2;
			}
			this.dgrGARRERIADataGrid1.ViewGrid.OptionsBehavior.Editable = false;
			this.dgrGARRERIADataGrid1.ViewGrid.OptionsView.ShowAutoFilterRow = true;
			this.dgrGARRERIADataGrid1.ViewGrid.OptionsView.ShowGroupPanel = true;
			this.dgrGARRERIADataGrid1.ViewGrid.OptionsView.ShowIndicator = true;
			this.dgrGARRERIADataGrid1.ViewGrid.OptionsView.ShowFooter = true;
			this.dgrGARRERIADataGrid1.ViewGrid.Columns["employee_Full_Name"].Width = 200;
			this.dgrGARRERIADataGrid1.ViewGrid.Columns["employee_Id"].Width = 70;
			this.dgrGARRERIADataGrid1.ViewGrid.OptionsSelection.MultiSelect = false;
			this.dgrGARRERIADataGrid2.ViewGrid.OptionsBehavior.Editable = false;
			this.dgrGARRERIADataGrid2.ViewGrid.OptionsView.ShowAutoFilterRow = true;
			this.dgrGARRERIADataGrid2.ViewGrid.OptionsView.ShowGroupPanel = true;
			this.dgrGARRERIADataGrid2.ViewGrid.OptionsView.ShowIndicator = true;
			this.dgrGARRERIADataGrid2.ViewGrid.OptionsView.ShowFooter = true;
			this.dgrGARRERIADataGrid2.ViewGrid.Columns["employee_Full_Name"].Width = 200;
			this.dgrGARRERIADataGrid2.ViewGrid.Columns["employee_Id"].Width = 70;
			this.dgrGARRERIADataGrid2.ViewGrid.OptionsSelection.MultiSelect = false;
			// Captions are replaced only for the VN language; the id column is then captioned with
			// its raw field name.
			if (base.GARRERIAMain.Language == Language.VN)
			{
				this.dgrGARRERIADataGrid1.ViewGrid.Columns["employee_Full_Name"].Caption = StringTable.Get(365196);
				this.dgrGARRERIADataGrid1.ViewGrid.Columns["employee_Id"].Caption = "employee_Id";
				this.dgrGARRERIADataGrid2.ViewGrid.Columns["employee_Full_Name"].Caption = StringTable.Get(365196);
				this.dgrGARRERIADataGrid2.ViewGrid.Columns["employee_Id"].Caption = "employee_Id";
			}
		}

		/// <summary>
		/// Builds the two field descriptors that GetMyInfo serves to LoadData when the grid columns
		/// are configured.
		/// </summary>
		private void Init_ListField()
		{
			this.listField = new List<GARRERIA.Base.Systems.FieldInfo>();
			this.listField.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(StringTable.Get(365321), "employee_Id", DbType.String, IntConstants.Get(296780) != 0));
			this.listField.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(StringTable.Get(365321), "employee_Full_Name", DbType.String, IntConstants.Get(296788) != 0));
		}

		private void Init_Tbd_SendEmployeeEmail()
		{
			this.pendingRecordsTable = new DataTable(StringTable.Get(365262));
			DataColumn column = this.pendingRecordsTable.Columns.Add("employee_Id", typeof(string));
			DataColumn column2 = this.pendingRecordsTable.Columns.Add("employee_Full_Name", typeof(string));
			this.pendingRecordsTable.PrimaryKey = new DataColumn[1] { this.pendingRecordsTable.Columns["employee_Id"] };
			this.sentRecordsTable = new DataTable(StringTable.Get(365275));
			DataColumn column3 = this.sentRecordsTable.Columns.Add("employee_Id", typeof(string));
			DataColumn column4 = this.sentRecordsTable.Columns.Add("employee_Full_Name", typeof(string));
		}

		/// <summary>
		/// Linear, case-insensitive search by field name, so "EMPLOYEE_ID" matches "employee_Id";
		/// an unknown name throws with that name in the message instead of returning null.
		/// </summary>
		private GARRERIA.Base.Systems.FieldInfo GetMyInfo(string v_chuoi)
		{
			for (short fieldIndex = 0; fieldIndex < this.listField.Count; fieldIndex += 1)
			{
				if (string.Compare(this.listField[fieldIndex].FieldName, v_chuoi, true) == 0)
				{
					return this.listField[fieldIndex];
				}
			}
			throw new GARRERIAException("Mã không hợp lệ {0}", new object[1] { v_chuoi });
		}

		/// <summary>
		/// Does nothing when no layout is selected. Otherwise it writes the layout to a file, notes
		/// its UTC write time and opens the output dialog with mode 1 and the copy count from
		/// txtNoCopy. If the file was rewritten while the dialog was open, it is stored back under
		/// the same key. The file is deleted in both cases.
		/// </summary>
		public override void PreviewTransaction()
		{
			GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject transactionOutputObject = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
			if (transactionOutputObject == null)
			{
				return;
			}
			string layoutFile = base.GetFile(transactionOutputObject.Pr_Key);
			System.DateTime lastWriteTimeUtc = File.GetLastWriteTimeUtc(layoutFile);
			DevExpress.XtraReports.UI.XtraReport rptContribe = new Rpt_Hr_Time_Work_V4(base.GARRERIAMain, layoutFile, 1, mTimeWorkTypeId, m_employee_Id, this.m_pr_key, this.mDay_Start, this.mDay_End);
			GARRERIA.Base.Forms.FrmTranPrintOutput frmTranPrintOutput = new GARRERIA.Base.Forms.FrmTranPrintOutput(this.GARRERIAMain, rptContribe, true, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
			DialogResult dialogResult = frmTranPrintOutput.ShowDialog();
			if (System.DateTime.Compare(lastWriteTimeUtc, File.GetLastWriteTimeUtc(layoutFile)) != 0)
			{
				base.StoreReportFile(transactionOutputObject.Pr_Key, layoutFile);
			}
			Functions.FileDelete(layoutFile);
		}

		/// <summary>
		/// Same flow as PreviewTransaction, but it passes 2 as the report mode.
		/// </summary>
		public override void PrintTransaction()
		{
			GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject transactionOutputObject = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
			if (transactionOutputObject == null)
			{
				return;
			}
			string layoutFile = base.GetFile(transactionOutputObject.Pr_Key);
			System.DateTime lastWriteTimeUtc = File.GetLastWriteTimeUtc(layoutFile);
			DevExpress.XtraReports.UI.XtraReport rptContribe = new Rpt_Hr_Time_Work_V4(base.GARRERIAMain, layoutFile, 2, mTimeWorkTypeId, m_employee_Id, this.m_pr_key, this.mDay_Start, this.mDay_End);
			GARRERIA.Base.Forms.FrmTranPrintOutput frmTranPrintOutput = new GARRERIA.Base.Forms.FrmTranPrintOutput(this.GARRERIAMain, rptContribe, true, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
			DialogResult dialogResult = frmTranPrintOutput.ShowDialog();
			if (System.DateTime.Compare(lastWriteTimeUtc, File.GetLastWriteTimeUtc(layoutFile)) != 0)
			{
				base.StoreReportFile(transactionOutputObject.Pr_Key, layoutFile);
			}
			Functions.FileDelete(layoutFile);
		}

		/// <summary>
		/// Both grids use the same id column and LikeSearchForIDColumn setting; the cast throws if
		/// that system variable is not a boxed bool. The pending grid's name column uses advance
		/// search, while the sent grid's uses a plain text column.
		/// </summary>
		private void LoadData()
		{
			this.dgrGARRERIADataGrid1.CreateGrid(this.pendingRecordsTable);
			this.dgrGARRERIADataGrid1.LikeSearchForIDColumn = (bool)this.GARRERIAMain.SystemVars["LikeSearchForIDColumn"];
			this.dgrGARRERIADataGrid1.SetIDTextColumn(this.GetMyInfo("employee_Id"));
			this.dgrGARRERIADataGrid1.SetTextColumnAdvanceSearch(this.GetMyInfo("employee_Full_Name"), true, false);
			this.dgrGARRERIADataGrid1.BindDataTable();
			this.dgrGARRERIADataGrid2.CreateGrid(this.sentRecordsTable);
			this.dgrGARRERIADataGrid2.LikeSearchForIDColumn = (bool)this.GARRERIAMain.SystemVars["LikeSearchForIDColumn"];
			this.dgrGARRERIADataGrid2.SetIDTextColumn(this.GetMyInfo("employee_Id"));
			this.dgrGARRERIADataGrid2.SetTextColumn(this.GetMyInfo("employee_Full_Name"), true, false);
			this.dgrGARRERIADataGrid2.BindDataTable();
		}

		/// <summary>
		/// Adds each row whose Approve_Status is 0 and whose id is not yet pending, with the second
		/// column holding email, a separator and phone. For rows A(0), A(0), B(1), only A is added
		/// and mSoNguoi grows once; the Find check also keeps Rows.Add from throwing on the primary
		/// key.
		/// </summary>
		private void LoadPendingRecords()
		{
			foreach (DataRow row in this.tbd_OuputRecord_1.Rows)
			{
				string employeeId = row[StringTable.Get(4996)].ToString();
				string email = row[StringTable.Get(49513)].ToString();
				string phone = row[StringTable.Get(49459)].ToString();
				if (Convert.ToInt32(row["Approve_Status"]) == 0 && this.pendingRecordsTable.Rows.Find(employeeId) == null)
				{
					this.pendingRecordsTable.Rows.Add(new object[] { employeeId, email + StringTable.Get(8512) + phone });
					this.mSoNguoi += IntConstants.Get(296864);
				}
			}
			// Lets the form repaint before the counters are written.
			Application.DoEvents();
			this.Capnhatthongso();
		}

		/// <summary>
		/// Writes the sent and failed counts and derives the not-sent figure: with mSoNguoi 10,
		/// successCount 6 and failureCount 1, the not-sent box shows 3. It then refreshes both grid
		/// footers and the four boxes; the txtSoNguoi value itself is not set here.
		/// </summary>
		private void Capnhatthongso()
		{
			this.txtSoNguoiDaSend.NumericTextBox.EditValue = this.successCount;
			this.txtSoNguoiLoi.NumericTextBox.EditValue = this.failureCount;
			this.mSoNguoiKhongSend = this.mSoNguoi - this.successCount - this.failureCount;
			this.txtSoNguoiKhongSend.NumericTextBox.EditValue = this.mSoNguoiKhongSend;
			this.dgrGARRERIADataGrid1.ViewGrid.UpdateSummary();
			this.dgrGARRERIADataGrid2.ViewGrid.UpdateSummary();
			this.txtSoNguoi.Update();
			this.txtSoNguoiDaSend.Update();
			this.txtSoNguoiLoi.Update();
			this.txtSoNguoiKhongSend.Update();
		}

		/// <summary>
		/// Asks Yes/No first; on Yes it sends over the whole source table, with an empty id list so
		/// that no row is filtered by id and the branch is chosen by a configured flag.
		/// </summary>
		private void RepairSendEmail_Click(object sender, System.EventArgs e)
		{
			if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365048), StringTable.Get(365109))) == DialogResult.No)
			{
				return;
			}
			SendPaySlip(tbd_OuputRecord_1, IntConstants.Get(296872) != 0, "");
		}

		/// <summary>
		/// Same flow as RepairSendEmail_Click, with its own prompt text and its own configured
		/// branch flag.
		/// </summary>
		private void ResendPaySlipBtn_Click(object sender, System.EventArgs e)
		{
			if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364904), StringTable.Get(364963))) == DialogResult.No)
			{
				return;
			}
			SendPaySlip(tbd_OuputRecord_1, IntConstants.Get(297252) != 0, "");
		}

		/// <summary>
		/// sendByEmail picks the PDF-by-email branch or the image-to-phone branch. A non-empty
		/// employeeIdList limits sending to the ids it contains. Returns false only when an
		/// exception escapes both branches; per-row failures are counted and reported, not
		/// returned.
		/// </summary>
		private bool SendPaySlip(DataTable table, bool sendByEmail, string employeeIdList = "")
		{
			try
			{
				// Collects Pr_Key and the new status of every row that succeeded, for the single
				// batch update at the end.
				DataTable sentStatusTable = new DataTable("tblData");
				DataColumn item = new DataColumn("Pr_Key", Type.GetType("System.Guid"))
				{
					DefaultValue = Guid.Empty
				};
				sentStatusTable.Columns.Add(item);
				item = new DataColumn("Approve_Status", Type.GetType("System.Int32"))
				{
					DefaultValue = 0
				};
				sentStatusTable.Columns.Add(item);
				if (sendByEmail)
				{
					DevExpress.Utils.WaitDialogForm waitForm = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText("StringResources", "Communicating...Please wait!"), new System.Drawing.Size(350, 0));
					TransactionOutputObject transactionOutputObject = this.listReport.SelectedItem as TransactionOutputObject;
					if (transactionOutputObject != null)
					{
						string fileName = base.GetFile(transactionOutputObject.Pr_Key);
						// Mail settings are read once before the loop; a missing or mistyped
						// setting throws and is caught by the outermost handler.
						string mailFrom = this.GARRERIAMain.SystemVars[StringTable.Get(82565)].ToString();
						string mailServer = this.GARRERIAMain.SystemVars[StringTable.Get(83137)].ToString();
						bool sendLater = Convert.ToBoolean(this.GARRERIAMain.SystemVars[StringTable.Get(83158)]);
						bool sendLaterDisabled = Convert.ToBoolean(this.GARRERIAMain.SystemVars[StringTable.Get(83240)]);
						string errorList = string.Empty;
						int mailMethod = (int)this.GARRERIAMain.SystemVars[StringTable.Get(365533)];
						string errorDetail = string.Empty;
						// Counters restart for this run, but mSoNguoi is kept, so the not-sent
						// figure is measured against the pending count loaded earlier.
						this.successCount = IntConstants.Get(296888);
						this.failureCount = IntConstants.Get(296892);
						this.mSoNguoiKhongSend = IntConstants.Get(296896);
						string fileNamePrefix = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728555), StringTable.Get(728594));
						string fileNameSuffix = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728613), StringTable.Get(6458));
						string bodyNote = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728662), StringTable.Get(365700));
						string bodyFooter = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728699), StringTable.Get(728736));
						string companyName = this.GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString();
						string subjectTemplate = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728763), StringTable.Get(728790));
						try
						{
							foreach (DataRow row in table.Rows)
							{
								// A new log object is created for every row, so a queued row is
								// saved on its own by UpdateData.
								Sys_Log_Email sysLogEmail = new Sys_Log_Email(base.GARRERIAMain, IntConstants.Get(296900) != 0);
								string employeeId = row[StringTable.Get(4996)].ToString();
								string employeeName = row[StringTable.Get(1110)].ToString();
								string email = row[StringTable.Get(49513)].ToString();
								int approveStatus = Convert.ToInt32(row["Approve_Status"]);
								// The subject is reset from the template for each row, so
								// replacements made for one employee never carry into the next.
								string subject = subjectTemplate;
								// A row is sent only if its status is 0, its email passes Is_Mail,
								// and the id list is empty or contains the id; other rows are
								// skipped without being counted as failures.
								if (approveStatus == 0 && Functions.Is_Mail(email) && (employeeIdList == string.Empty || Functions.InListAbsolute(employeeId, employeeIdList)))
								{
									waitForm.SetCaption(StringTable.Get(365831) + employeeId + StringTable.Get(8512) + employeeName);
									MemoryStream memoryStream = new MemoryStream();
									try
									{
										// Placeholders in the template are replaced by id, name
										// and the start and end dates, each formatted with the
										// same pattern.
										if (subject != string.Empty)
										{
											subject = subject.Replace(StringTable.Get(365872), employeeId);
											subject = subject.Replace(StringTable.Get(365899), employeeName);
											subject = subject.Replace(StringTable.Get(365930), this.mDay_Start.ToString(StringTable.Get(93627)));
											subject = subject.Replace(StringTable.Get(365953), this.mDay_End.ToString(StringTable.Get(93627)));
										}
										// The note section, closed with the employee name, is
										// added only when the localized note is longer than a
										// configured length; the footer is always appended.
										string mailBody = StringTable.Get(365972) + companyName + StringTable.Get(365987);
										if (bodyNote.Length > IntConstants.Get(296904))
										{
											mailBody = mailBody + StringTable.Get(366006) + bodyNote + StringTable.Get(4915) + employeeName + StringTable.Get(11829);
										}
										mailBody = mailBody + StringTable.Get(366006) + bodyFooter + StringTable.Get(366017);
										// The attachment name joins the prefix, the employee name
										// passed through Unicode2NoSign and the suffix.
										string attachmentName = fileNamePrefix + StringTable.Get(6469) + Functions.Unicode2NoSign(employeeName) + StringTable.Get(6469) + fileNameSuffix + StringTable.Get(366030);
										// When sending later is on and not disabled, the mail is
										// only queued: a log row holding the encrypted body, the
										// addresses, the period and both keys is saved. A failure
										// here is only logged, and the row still goes on to be
										// marked sent and counted as a success.
										if (sendLater && !sendLaterDisabled)
										{
											try
											{
												DataRow logRow = sysLogEmail.AddNew();
												logRow[StringTable.Get(93082)] = Email_Tran_Type.EMAIL_SALARY;
												logRow[StringTable.Get(4639)] = DateTime.Today;
												logRow[StringTable.Get(93126)] = DateTime.Now;
												logRow[StringTable.Get(4996)] = employeeId;
												logRow[StringTable.Get(93145)] = this.mDay_Start;
												logRow[StringTable.Get(93164)] = this.mDay_End;
												logRow[StringTable.Get(93179)] = this.mTimeWorkTypeId;
												logRow[StringTable.Get(93212)] = string.Empty;
												logRow[StringTable.Get(93263)] = email;
												logRow[StringTable.Get(93280)] = email;
												logRow[StringTable.Get(93297)] = email;
												logRow[StringTable.Get(93316)] = subject + Pr_Employee_Salary_New.GetMonthYearSalary(base.GARRERIAMain, this.mDay_End, StringTable.Get(93624));
												logRow[StringTable.Get(93386)] = Functions.Encrypt(mailBody);
												logRow[StringTable.Get(93456)] = attachmentName;
												logRow[StringTable.Get(93485)] = string.Empty;
												logRow[StringTable.Get(93514)] = row["Pr_Key"].ToString();
												logRow[StringTable.Get(93539)] = transactionOutputObject.Pr_Key;
												logRow[StringTable.Get(60065)] = StringTable.Get(140138);
												logRow[StringTable.Get(4591)] = base.GARRERIAMain.UserInfo.UserID;
												logRow[StringTable.Get(93580)] = mailFrom;
												logRow[StringTable.Get(93601)] = companyName + StringTable.Get(93624) + this.mDay_Start.ToString(StringTable.Get(93627)) + StringTable.Get(26727) + this.mDay_End.ToString(StringTable.Get(93627));
												logRow.EndEdit();
												sysLogEmail.UpdateData();
											}
											catch (Exception exQueue)
											{
												base.GARRERIAMain.ExceptionManager.LogError(exQueue.Message);
											}
										}
										else
										{
											// Renders the report for this one employee, with an
											// empty key list, and exports it as PDF into the
											// shared stream.
											DevExpress.XtraReports.UI.XtraReport report = new Rpt_Hr_Time_Work_V4(base.GARRERIAMain, fileName, IntConstants.Get(296988), this.mTimeWorkTypeId, employeeId, "", this.mDay_Start, this.mDay_End);
											Attachment attachment = new Attachment(memoryStream, attachmentName, "application/pdf");
											report.ExportToPdf(memoryStream, null);
											// Rewinds the stream so the MIME part reads the PDF
											// from its first byte; ToArray below does not depend
											// on the position.
											memoryStream.Seek(0L, SeekOrigin.Begin);
											MimePart mimePart = new MimePart("application", "pdf")
											{
												Content = new MimeContent(memoryStream),
												ContentDisposition = new MimeKit.ContentDisposition(StringTable.Get(366069)),
												ContentTransferEncoding = ContentEncoding.Base64,
												FileName = attachmentName
											};
											// A configured mail server takes precedence: the raw
											// PDF bytes are sent through SendMailByServer, and a
											// false result is turned into an exception so the row
											// counts as failed.
											if (mailServer.Length > IntConstants.Get(297008))
											{
												byte[] buffer = memoryStream.ToArray();
												if (!Functions.SendMailByServer(this.GARRERIAMain, email, buffer, mailBody, attachmentName, subject + Pr_Employee_Salary_New.GetMonthYearSalary(base.GARRERIAMain, this.mDay_End, StringTable.Get(93624))))
												{
													throw new Exception();
												}
											}
											else
											{
												string mailSubject = subject + Pr_Employee_Salary_New.GetMonthYearSalary(base.GARRERIAMain, this.mDay_End, StringTable.Get(93624));
												// On this path a false result from Send_Mail is
												// written to the error log and turned into an
												// exception, so the catch below counts it as failed.
												if (mailMethod == IntConstants.Get(297012))
												{
													bool sent = new Sys_SendMail(base.GARRERIAMain, email, mailSubject, mailBody)
													{
														list_to = email
													}.Send_Mail(attachment, IntConstants.Get(297016) != 0, IntConstants.Get(297020) != 0);
													if (!sent)
													{
														Error_Log.Logging(base.GARRERIAMain, StringTable.Get(33837), StringTable.Get(318221), StringTable.Get(366105) + email + StringTable.Get(366126) + StringTable.Get(366153) + mailSubject + StringTable.Get(366160));
														throw new Exception();
													}
												}
												else
												{
													new Sys_SendMail(base.GARRERIAMain, email, mailSubject, mailBody).Send_MailKit(mimePart, IntConstants.Get(297056) != 0, IntConstants.Get(297060) != 0);
												}
												memoryStream.Close();
												memoryStream.Flush();
											}
										}
										// Raises the row's status by a configured step; as long as
										// that leaves 0, later runs skip the row through the
										// status checks.
										row["Approve_Status"] = Convert.ToInt32(row["Approve_Status"]) + IntConstants.Get(297064);
										row.EndEdit();
										DataRow sentRow = sentStatusTable.NewRow();
										sentRow["Pr_Key"] = row["Pr_Key"];
										sentRow["Approve_Status"] = row["Approve_Status"];
										sentRow.EndEdit();
										sentStatusTable.Rows.Add(sentRow);
										// The employee moves to the sent grid only if still
										// pending; there the second column holds the email address
										// alone.
										DataRow pendingRow = this.pendingRecordsTable.Rows.Find(employeeId);
										if (pendingRow != null)
										{
											this.pendingRecordsTable.Rows.Remove(pendingRow);
											this.sentRecordsTable.Rows.Add(new object[] { employeeId, email });
										}
										this.successCount += IntConstants.Get(297080);
										Application.DoEvents();
										this.Capnhatthongso();
									}
									catch (Exception exSend)
									{
										this.failureCount += IntConstants.Get(297084);
										this.Capnhatthongso();
										errorList = errorList + employeeId + StringTable.Get(8512) + employeeName + StringTable.Get(366199);
										errorDetail = errorDetail + StringTable.Get(366204) + exSend.ToString();
										memoryStream.Close();
										memoryStream.Flush();
									}
								}
								// Written after every row, skipped ones included, each time with
								// the accumulated error text. The start time is the server time
								// with its seconds set to a configured value, and a logging
								// failure is saved without stopping the loop.
								try
								{
									System.DateTime serverTime = Functions.GetDateTimeServer(base.GARRERIAMain);
									System.DateTime startTime = new System.DateTime(serverTime.Year, serverTime.Month, serverTime.Day, serverTime.Hour, serverTime.Minute, IntConstants.Get(297112));
									Hr_Calculate_Timer_Log timerLog = new Hr_Calculate_Timer_Log(base.GARRERIAMain, IntConstants.Get(297116) != 0);
									timerLog.Logging(startTime, serverTime, base.GARRERIAMain.UserInfo.ClientMachineName, base.GARRERIAMain.UserInfo.ClientIP, StringTable.Get(366217), "", errorDetail, errorList);
									timerLog.UpdateData();
								}
								catch (Exception exLog)
								{
									GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StringTable.Get(366242), exLog);
								}
							}
							if (waitForm != null)
							{
								waitForm.Hide();
								waitForm.Dispose();
							}
							// With no failed rows a plain confirmation is shown; otherwise a
							// dialog lists the failed employees, and the detail text follows when
							// it exceeds the configured length.
							if (errorList.Length == 0)
							{
								GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(366339)));
							}
							else
							{
								GARRERIAMessageBox_Send_PayRoll_Info garreRiaMessageBox_Send_PayRoll_Info = new GARRERIAMessageBox_Send_PayRoll_Info(base.GARRERIAMain, base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366400), StringTable.Get(366461)), errorList);
								DialogResult dialogResult = garreRiaMessageBox_Send_PayRoll_Info.ShowDialog();
							}
							if (errorDetail.Length > IntConstants.Get(297120))
							{
								GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366544), StringTable.Get(366563)) + errorDetail);
							}
						}
						catch (Exception exAll)
						{
							if (waitForm != null)
							{
								waitForm.Hide();
								waitForm.Dispose();
							}
							GARRERIAMessageBox_Send_PayRoll_Info garreRiaMessageBox_Send_PayRoll_Info = new GARRERIAMessageBox_Send_PayRoll_Info(base.GARRERIAMain, base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366400), StringTable.Get(366461)), errorList);
							DialogResult dialogResult = garreRiaMessageBox_Send_PayRoll_Info.ShowDialog();
							base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exAll);
						}
						// The layout file is removed on both the normal and the caught-error path.
						Functions.FileDelete(fileName);
					}
				}
				else
				{
					DevExpress.Utils.WaitDialogForm waitForm2 = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText("StringResources", "Communicating...Please wait!"), new System.Drawing.Size(350, 0));
					TransactionOutputObject transactionOutputObject2 = this.listReport.SelectedItem as TransactionOutputObject;
					if (transactionOutputObject2 != null)
					{
						string fileNameNoTransactionType = base.GetFile(transactionOutputObject2.Pr_Key);
						string errorList2 = string.Empty;
						string employeeName = string.Empty;
						string employeeId = string.Empty;
						string phone = string.Empty;
						string errorDetail2 = string.Empty;
						// This branch resets every counter and rebuilds the pending table from the
						// source rows before sending, so the totals reflect this run only.
						mSoNguoi = IntConstants.Get(297132);
						successCount = IntConstants.Get(297136);
						failureCount = IntConstants.Get(297140);
						mSoNguoiKhongSend = IntConstants.Get(297144);
						pendingRecordsTable.Clear();
						try
						{
							int approveStatus = IntConstants.Get(297148);
							Hr_Zalo_Oa zaloOa = new Hr_Zalo_Oa(base.GARRERIAMain);
							foreach (DataRow row in table.Rows)
							{
								approveStatus = Convert.ToInt32(row["Approve_Status"]);
								employeeId = row[StringTable.Get(4996)].ToString();
								if (approveStatus == 0 && pendingRecordsTable.Rows.Find(employeeId) == null)
								{
									pendingRecordsTable.Rows.Add(new object[] { employeeId, phone });
									mSoNguoi += IntConstants.Get(297164);
								}
							}
							// The total is shown here, before any message goes out.
							this.txtSoNguoi.NumericTextBox.EditValue = mSoNguoi;
							Application.DoEvents();
							Capnhatthongso();
							foreach (DataRow row in table.Rows)
							{
								employeeId = row[StringTable.Get(4996)].ToString();
								phone = row[StringTable.Get(49459)].ToString();
								employeeName = row[StringTable.Get(1110)].ToString();
								approveStatus = Convert.ToInt32(row["Approve_Status"]);
								// Same filter as the email branch, except the phone must pass
								// Is_Phone.
								if (approveStatus == 0 && Functions.Is_Phone(phone) && (employeeIdList == string.Empty || Functions.InListAbsolute(employeeId, employeeIdList)))
								{
									waitForm2.SetCaption(StringTable.Get(365831) + employeeId + StringTable.Get(8512) + employeeName);
									try
									{
										// Exports this employee's report to a temporary PNG and
										// sends it with the localized text followed by the end
										// month, formatted by a configured pattern. No
										// placeholders are replaced in this text.
										Rpt_Hr_Time_Work_V4 report = new Rpt_Hr_Time_Work_V4(base.GARRERIAMain, fileNameNoTransactionType, IntConstants.Get(297168), mTimeWorkTypeId, employeeId, "", this.mDay_Start, this.mDay_End);
										string imagePath = Functions.GetTempFilePathWithExtension(StringTable.Get(431207));
										report.ExportToImage(imagePath, ImageFormat.Png);
										string message = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728763), StringTable.Get(728790));
										zaloOa.SendMsgZalo(phone, message + this.mDay_End.Month.ToString(StringTable.Get(29728)), imagePath, null, (TransactionType)IntConstants.Get(297172));
										row["Approve_Status"] = Convert.ToInt32(row["Approve_Status"]) + IntConstants.Get(297176);
										row.EndEdit();
										DataRow sentRow = sentStatusTable.NewRow();
										sentRow["Pr_Key"] = row["Pr_Key"];
										sentRow["Approve_Status"] = row["Approve_Status"];
										sentRow.EndEdit();
										sentStatusTable.Rows.Add(sentRow);
										DataRow pendingRow = pendingRecordsTable.Rows.Find(employeeId);
										if (pendingRow != null)
										{
											pendingRecordsTable.Rows.Remove(pendingRow);
											sentRecordsTable.Rows.Add(new object[] { employeeId, phone });
										}
										successCount += IntConstants.Get(297192);
										Application.DoEvents();
										Capnhatthongso();
									}
									catch (Exception ex)
									{
										failureCount += IntConstants.Get(297196);
										Capnhatthongso();
										errorList2 = errorList2 + employeeId + StringTable.Get(8512) + employeeName + StringTable.Get(366199);
										errorDetail2 = errorDetail2 + StringTable.Get(366204) + ex.Message.ToString();
									}
								}
							}
							// Here the timer log is written once after the loop, not after each
							// row.
							System.DateTime serverTime = Functions.GetDateTimeServer(base.GARRERIAMain);
							System.DateTime startTime = new System.DateTime(serverTime.Year, serverTime.Month, serverTime.Day, serverTime.Hour, serverTime.Minute, IntConstants.Get(297224));
							try
							{
								Hr_Calculate_Timer_Log hr_Calculate_Timer_Log = new Hr_Calculate_Timer_Log(base.GARRERIAMain, IntConstants.Get(297228) != 0);
								hr_Calculate_Timer_Log.Logging(startTime, serverTime, base.GARRERIAMain.UserInfo.ClientMachineName, base.GARRERIAMain.UserInfo.ClientIP, StringTable.Get(366857), "", errorDetail2, errorList2);
								hr_Calculate_Timer_Log.UpdateData();
							}
							catch (Exception ex4)
							{
								GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StringTable.Get(366876), ex4);
							}
							if (waitForm2 != null)
							{
								waitForm2.Hide();
								waitForm2.Dispose();
							}
							if (errorList2.Length == 0)
							{
								GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(728825)));
							}
							else
							{
								GARRERIAMessageBox_Send_PayRoll_Info garreRiaMessageBox_Send_PayRoll_Info = new GARRERIAMessageBox_Send_PayRoll_Info(base.GARRERIAMain, base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728890), StringTable.Get(366461)), errorList2);
								DialogResult dialogResult = garreRiaMessageBox_Send_PayRoll_Info.ShowDialog();
							}
							if (errorDetail2.Length > IntConstants.Get(297232))
							{
								GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366544), StringTable.Get(366563)) + errorDetail2);
							}
						}
						catch (Exception exAll2)
						{
							if (waitForm2 != null)
							{
								waitForm2.Hide();
								waitForm2.Dispose();
							}
							GARRERIAMessageBox_Send_PayRoll_Info garreRiaMessageBox_Send_PayRoll_Info = new GARRERIAMessageBox_Send_PayRoll_Info(base.GARRERIAMain, base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(728890), StringTable.Get(366461)), errorList2);
							DialogResult dialogResult = garreRiaMessageBox_Send_PayRoll_Info.ShowDialog();
							base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exAll2);
						}
						Functions.FileDelete(fileNameNoTransactionType);
					}
				}
				// The batch status update runs for either branch, and only when at least one row
				// succeeded.
				if (sentStatusTable.Rows.Count > 0)
				{
					GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New.UpdateColumnNumberSend(this.GARRERIAMain, sentStatusTable);
				}
				return true;
			}
			catch (Exception ex5)
			{
				GARRERIA.Base.Systems.ExceptionManager.SaveLogError("FrmHr_Time_Work_V4_Print.SendPaySlip", ex5);
				return false;
			}
		}

		/// <summary>
		/// Disposes the designer components container before the base form releases its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: positions, sizes and texts come from the constant and string tables.
		/// btnResendEmail is wired to ResendPaySlipBtn_Click and btnRepairEmail to
		/// RepairSendEmail_Click, and both buttons take the same text and tooltip entries.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Time_Work_V4_Print));
			this.GARRERIAGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.dgrGARRERIADataGrid2 = new GARRERIA.Base.Controls.GARRERIADataGrid();
			this.groupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.dgrGARRERIADataGrid1 = new GARRERIA.Base.Controls.GARRERIADataGrid();
			this.txtSoNguoiKhongSend = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtSoNguoiLoi = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtSoNguoiDaSend = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.txtSoNguoi = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.btnResendEmail = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnRepairEmail = new GARRERIA.Base.Controls.GARRERIAButton();
			((ISupportInitialize)this.groupCommand).BeginInit();
			this.groupCommand.SuspendLayout();
			((ISupportInitialize)this.groupBox).BeginInit();
			this.groupBox.SuspendLayout();
			((ISupportInitialize)this.GARRERIAGroupBox1).BeginInit();
			this.GARRERIAGroupBox1.SuspendLayout();
			((ISupportInitialize)this.dgrGARRERIADataGrid2).BeginInit();
			((ISupportInitialize)this.groupBox3).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.dgrGARRERIADataGrid1).BeginInit();
			this.SuspendLayout();
			this.listReport.ItemHeight = IntConstants.Get(297256);
			this.listReport.Margin = new Padding(IntConstants.Get(297260));
			this.listReport.Size = new Size(IntConstants.Get(297264), IntConstants.Get(297268));
			this.groupCommand.Appearance.BackColor = SystemColors.Control;
			this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(297272) != 0;
			this.groupCommand.Controls.Add(this.btnResendEmail);
			this.groupCommand.Controls.Add(this.btnRepairEmail);
			this.groupCommand.Location = new Point(IntConstants.Get(297276), IntConstants.Get(297280));
			this.groupCommand.Margin = new Padding(IntConstants.Get(297284));
			this.groupCommand.Size = new Size(IntConstants.Get(297288), IntConstants.Get(297292));
			this.groupCommand.Controls.SetChildIndex(this.cmdPrint, IntConstants.Get(297296));
			this.groupCommand.Controls.SetChildIndex(this.cmdPreview, IntConstants.Get(297300));
			this.groupCommand.Controls.SetChildIndex(this.cmdCopy, IntConstants.Get(297304));
			this.groupCommand.Controls.SetChildIndex(this.cmdDelete, IntConstants.Get(297308));
			this.groupCommand.Controls.SetChildIndex(this.cmdImport, IntConstants.Get(297312));
			this.groupCommand.Controls.SetChildIndex(this.cmdExport, IntConstants.Get(297316));
			this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, IntConstants.Get(297320));
			this.groupCommand.Controls.SetChildIndex(this.btnRepairEmail, IntConstants.Get(297324));
			this.groupCommand.Controls.SetChildIndex(this.btnResendEmail, IntConstants.Get(297328));
			this.cmdPrint.Appearance.BackColor = Color.FloralWhite;
			this.cmdPrint.Appearance.BackColor2 = Color.OldLace;
			this.cmdPrint.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(297332));
			this.cmdPrint.Appearance.ForeColor = Color.Black;
			this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(297336) != 0;
			this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(297340) != 0;
			this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(297344) != 0;
			this.cmdPrint.Appearance.Options.UseTextOptions = IntConstants.Get(297348) != 0;
			this.cmdPrint.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(297352);
			this.cmdPreview.Appearance.BackColor = Color.FloralWhite;
			this.cmdPreview.Appearance.BackColor2 = Color.OldLace;
			this.cmdPreview.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(297356));
			this.cmdPreview.Appearance.ForeColor = Color.Black;
			this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(297360) != 0;
			this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(297364) != 0;
			this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(297368) != 0;
			this.cmdPreview.Appearance.Options.UseTextOptions = IntConstants.Get(297372) != 0;
			this.cmdPreview.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(297376);
			this.cmdCopy.Appearance.BackColor = Color.FloralWhite;
			this.cmdCopy.Appearance.BackColor2 = Color.OldLace;
			this.cmdCopy.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(297380));
			this.cmdCopy.Appearance.ForeColor = Color.Black;
			this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(297384) != 0;
			this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(297388) != 0;
			this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(297392) != 0;
			this.cmdCopy.Appearance.Options.UseTextOptions = IntConstants.Get(297396) != 0;
			this.cmdCopy.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(297400);
			this.cmdDelete.Appearance.BackColor = Color.FloralWhite;
			this.cmdDelete.Appearance.BackColor2 = Color.OldLace;
			this.cmdDelete.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(297404));
			this.cmdDelete.Appearance.ForeColor = Color.Black;
			this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(297408) != 0;
			this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(297412) != 0;
			this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(297416) != 0;
			this.cmdDelete.Appearance.Options.UseTextOptions = IntConstants.Get(297420) != 0;
			this.cmdDelete.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(297424);
			this.cmdImport.Appearance.BackColor = Color.FloralWhite;
			this.cmdImport.Appearance.BackColor2 = Color.OldLace;
			this.cmdImport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(297428));
			this.cmdImport.Appearance.ForeColor = Color.Black;
			this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(297432) != 0;
			this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(297436) != 0;
			this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(297440) != 0;
			this.cmdImport.Appearance.Options.UseTextOptions = IntConstants.Get(297444) != 0;
			this.cmdImport.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(297448);
			this.cmdExport.Appearance.BackColor = Color.FloralWhite;
			this.cmdExport.Appearance.BackColor2 = Color.OldLace;
			this.cmdExport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(297452));
			this.cmdExport.Appearance.ForeColor = Color.Black;
			this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(297456) != 0;
			this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(297460) != 0;
			this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(297464) != 0;
			this.cmdExport.Appearance.Options.UseTextOptions = IntConstants.Get(297468) != 0;
			this.cmdExport.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(297472);
			this.groupBox.Controls.Add(this.txtSoNguoiKhongSend);
			this.groupBox.Controls.Add(this.txtSoNguoiLoi);
			this.groupBox.Controls.Add(this.txtSoNguoiDaSend);
			this.groupBox.Controls.Add(this.txtSoNguoi);
			this.groupBox.Controls.Add(this.GARRERIAGroupBox1);
			this.groupBox.Controls.Add(this.groupBox3);
			this.groupBox.Location = new Point(IntConstants.Get(297476), IntConstants.Get(297480));
			this.groupBox.Margin = new Padding(IntConstants.Get(297484), IntConstants.Get(297488), IntConstants.Get(297492), IntConstants.Get(297496));
			this.groupBox.Size = new Size(IntConstants.Get(297500), IntConstants.Get(297504));
			this.GARRERIAGroupBox1.Controls.Add(this.dgrGARRERIADataGrid2);
			this.GARRERIAGroupBox1.Location = new Point(IntConstants.Get(297508), IntConstants.Get(297512));
			this.GARRERIAGroupBox1.Margin = new Padding(IntConstants.Get(297516));
			this.GARRERIAGroupBox1.Name = StringTable.Get(371390);
			this.GARRERIAGroupBox1.Size = new Size(IntConstants.Get(297520), IntConstants.Get(297524));
			this.GARRERIAGroupBox1.TabIndex = IntConstants.Get(297528);
			this.GARRERIAGroupBox1.Text = StringTable.Get(371409);
			this.dgrGARRERIADataGrid2.Dock = (DockStyle)IntConstants.Get(297532);
			this.dgrGARRERIADataGrid2.EmbeddedNavigator.Margin = new Padding(IntConstants.Get(297536));
			this.dgrGARRERIADataGrid2.Location = new Point(IntConstants.Get(297540), IntConstants.Get(297544));
			this.dgrGARRERIADataGrid2.Margin = new Padding(IntConstants.Get(297548));
			this.dgrGARRERIADataGrid2.Name = StringTable.Get(728955);
			this.dgrGARRERIADataGrid2.Size = new Size(IntConstants.Get(297552), IntConstants.Get(297556));
			this.dgrGARRERIADataGrid2.TabIndex = IntConstants.Get(297560);
			this.groupBox3.Controls.Add(this.dgrGARRERIADataGrid1);
			this.groupBox3.Location = new Point(IntConstants.Get(297564), IntConstants.Get(297568));
			this.groupBox3.Margin = new Padding(IntConstants.Get(297572));
			this.groupBox3.Name = StringTable.Get(371267);
			this.groupBox3.Size = new Size(IntConstants.Get(297576), IntConstants.Get(297580));
			this.groupBox3.TabIndex = IntConstants.Get(297584);
			this.groupBox3.Text = StringTable.Get(371294);
			this.dgrGARRERIADataGrid1.Dock = (DockStyle)IntConstants.Get(297588);
			this.dgrGARRERIADataGrid1.EmbeddedNavigator.Margin = new Padding(IntConstants.Get(297592));
			this.dgrGARRERIADataGrid1.Location = new Point(IntConstants.Get(297596), IntConstants.Get(297600));
			this.dgrGARRERIADataGrid1.Margin = new Padding(IntConstants.Get(297604));
			this.dgrGARRERIADataGrid1.Name = StringTable.Get(728992);
			this.dgrGARRERIADataGrid1.Size = new Size(IntConstants.Get(297608), IntConstants.Get(297612));
			this.dgrGARRERIADataGrid1.TabIndex = IntConstants.Get(297616);
			this.txtSoNguoiKhongSend.HelpText = "";
			this.txtSoNguoiKhongSend.IsChanged = IntConstants.Get(297620) != 0;
			this.txtSoNguoiKhongSend.LabelLength = IntConstants.Get(297624);
			this.txtSoNguoiKhongSend.LabelText = StringTable.Get(371038);
			this.txtSoNguoiKhongSend.Location = new Point(IntConstants.Get(297628), IntConstants.Get(297632));
			this.txtSoNguoiKhongSend.Margin = new Padding(IntConstants.Get(297636));
			this.txtSoNguoiKhongSend.Max = new decimal(new int[IntConstants.Get(297640)]);
			this.txtSoNguoiKhongSend.Min = new decimal(new int[IntConstants.Get(297644)]);
			this.txtSoNguoiKhongSend.Name = StringTable.Get(371057);
			this.txtSoNguoiKhongSend.Size = new Size(IntConstants.Get(297648), IntConstants.Get(297652));
			this.txtSoNguoiKhongSend.TabIndex = IntConstants.Get(297656);
			this.txtSoNguoiKhongSend.Text = StringTable.Get(371038);
			this.txtSoNguoiLoi.HelpText = "";
			this.txtSoNguoiLoi.IsChanged = IntConstants.Get(297660) != 0;
			this.txtSoNguoiLoi.LabelLength = IntConstants.Get(297664);
			this.txtSoNguoiLoi.LabelText = StringTable.Get(371180);
			this.txtSoNguoiLoi.Location = new Point(IntConstants.Get(297668), IntConstants.Get(297672));
			this.txtSoNguoiLoi.Margin = new Padding(IntConstants.Get(297676));
			this.txtSoNguoiLoi.Max = new decimal(new int[IntConstants.Get(297680)]);
			this.txtSoNguoiLoi.Min = new decimal(new int[IntConstants.Get(297684)]);
			this.txtSoNguoiLoi.Name = StringTable.Get(371205);
			this.txtSoNguoiLoi.Size = new Size(IntConstants.Get(297688), IntConstants.Get(297692));
			this.txtSoNguoiLoi.TabIndex = IntConstants.Get(297696);
			this.txtSoNguoiLoi.Text = StringTable.Get(371180);
			this.txtSoNguoiDaSend.HelpText = "";
			this.txtSoNguoiDaSend.IsChanged = IntConstants.Get(297700) != 0;
			this.txtSoNguoiDaSend.LabelLength = IntConstants.Get(297704);
			this.txtSoNguoiDaSend.LabelText = StringTable.Get(371132);
			this.txtSoNguoiDaSend.Location = new Point(IntConstants.Get(297708), IntConstants.Get(297712));
			this.txtSoNguoiDaSend.Margin = new Padding(IntConstants.Get(297716));
			this.txtSoNguoiDaSend.Max = new decimal(new int[IntConstants.Get(297720)]);
			this.txtSoNguoiDaSend.Min = new decimal(new int[IntConstants.Get(297724)]);
			this.txtSoNguoiDaSend.Name = StringTable.Get(371159);
			this.txtSoNguoiDaSend.Size = new Size(IntConstants.Get(297728), IntConstants.Get(297732));
			this.txtSoNguoiDaSend.TabIndex = IntConstants.Get(297736);
			this.txtSoNguoiDaSend.Text = StringTable.Get(371132);
			this.txtSoNguoi.HelpText = "";
			this.txtSoNguoi.IsChanged = IntConstants.Get(297740) != 0;
			this.txtSoNguoi.LabelLength = IntConstants.Get(297744);
			this.txtSoNguoi.LabelText = StringTable.Get(371078);
			this.txtSoNguoi.Location = new Point(IntConstants.Get(297748), IntConstants.Get(297752));
			this.txtSoNguoi.Margin = new Padding(IntConstants.Get(297756));
			this.txtSoNguoi.Max = new decimal(new int[IntConstants.Get(297760)]);
			this.txtSoNguoi.Min = new decimal(new int[IntConstants.Get(297764)]);
			this.txtSoNguoi.Name = StringTable.Get(371103);
			this.txtSoNguoi.Size = new Size(IntConstants.Get(297768), IntConstants.Get(297772));
			this.txtSoNguoi.TabIndex = IntConstants.Get(297776);
			this.txtSoNguoi.Text = StringTable.Get(371078);
			this.btnResendEmail.HelpText = "";
			this.btnResendEmail.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(370550));
			this.btnResendEmail.Location = new Point(IntConstants.Get(297780), IntConstants.Get(297784));
			this.btnResendEmail.Margin = new Padding(IntConstants.Get(297788));
			this.btnResendEmail.Name = StringTable.Get(370611);
			this.btnResendEmail.Size = new Size(IntConstants.Get(297792), IntConstants.Get(297796));
			this.btnResendEmail.TabIndex = IntConstants.Get(297800);
			this.btnResendEmail.Text = StringTable.Get(370634);
			this.btnResendEmail.ToolTip = StringTable.Get(370643);
			this.btnResendEmail.Click += new System.EventHandler(this.ResendPaySlipBtn_Click);
			this.btnRepairEmail.HelpText = "";
			this.btnRepairEmail.ImageOptions.Image = (Image)resources.GetObject(StringTable.Get(370950));
			this.btnRepairEmail.Location = new Point(IntConstants.Get(297804), IntConstants.Get(297808));
			this.btnRepairEmail.Margin = new Padding(IntConstants.Get(297812));
			this.btnRepairEmail.Name = StringTable.Get(371013);
			this.btnRepairEmail.Size = new Size(IntConstants.Get(297816), IntConstants.Get(297820));
			this.btnRepairEmail.TabIndex = IntConstants.Get(297824);
			this.btnRepairEmail.Text = StringTable.Get(370634);
			this.btnRepairEmail.ToolTip = StringTable.Get(370643);
			this.btnRepairEmail.Click += new System.EventHandler(this.RepairSendEmail_Click);
			this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(297828), IntConstants.FloatResources(297832));
			this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(297836);
			this.ClientSize = new Size(IntConstants.Get(297840), IntConstants.Get(297844));
			this.Margin = new Padding(IntConstants.Get(297848), IntConstants.Get(297852), IntConstants.Get(297856), IntConstants.Get(297860));
			this.Name = StringTable.Get(729019);
			this.Text = StringTable.Get(729019);
			((ISupportInitialize)this.groupCommand).EndInit();
			this.groupCommand.ResumeLayout(IntConstants.Get(297864) != 0);
			((ISupportInitialize)this.groupBox).EndInit();
			this.groupBox.ResumeLayout(IntConstants.Get(297868) != 0);
			((ISupportInitialize)this.GARRERIAGroupBox1).EndInit();
			this.GARRERIAGroupBox1.ResumeLayout(IntConstants.Get(297872) != 0);
			((ISupportInitialize)this.dgrGARRERIADataGrid2).EndInit();
			((ISupportInitialize)this.groupBox3).EndInit();
			this.groupBox3.ResumeLayout(IntConstants.Get(297876) != 0);
			((ISupportInitialize)this.dgrGARRERIADataGrid1).EndInit();
			this.ResumeLayout(IntConstants.Get(297880) != 0);
		}
	}
}
