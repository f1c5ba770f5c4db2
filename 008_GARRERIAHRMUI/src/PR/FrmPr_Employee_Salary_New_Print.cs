/*
 * Previews, prints and sends employee salary reports for a set of employees over a date range. The
 * constructor stores the caller's filter values (type, employee ids, record keys, dates, employee
 * table), then builds the tables, field definitions and grids before loading the saved layout and
 * the send list. Preview and print read the three option check boxes, build
 * Rpt_Pr_Employee_Salary_New from a report file fetched by the selected list entry's key, and
 * delete that file afterwards. Three button handlers each ask for confirmation and then pass
 * EmployeeTable to SendPayslips with a different flag and employee list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_New_Print : FrmTranPrint
	{
		/// <summary>
		/// Date range and filter values set once by the constructor and passed unchanged to every
		/// report built here.
		/// </summary>
		private DateTime DayEnd;
		private DateTime DayStart;
		/// <summary>
		/// Copied from the option check boxes at the start of each preview or print, so the report
		/// sees the boxes' state at that moment.
		/// </summary>
		private bool IsOptionOneChecked;
		private bool IsOptionTwoChecked;
		private bool IsOptionThreeChecked;
		private List<FieldInfo> ReportFields;
		private DataTable DetailTable;
		private DataTable SelectedEmployeeTable;
		private DataTable EmployeeTable;
		private GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Day SalaryNewDay;
		private int SpareCountOne;
		private int SpareCountTwo;
		private int SpareCountThree;
		private int SpareCountFour;
		private System.ComponentModel.IContainer Components;
		private string ListEmployeeId = string.Empty;
		private string ListPrKey = string.Empty;
		private string TypeData = string.Empty;
		/// <summary>
		/// Defaults copied into the three numeric boxes when the constructor runs.
		/// </summary>
		private int FirstNumericValue = IntConstants.Get(114752);
		private int SecondNumericValue = IntConstants.Get(114756);
		private int ThirdNumericValue = IntConstants.Get(114760);
		private string ListEmployeeErrorValue = string.Empty;

		public FrmPr_Employee_Salary_New_Print()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Call order matters: CreateTables must run before InitializeGrids, which binds
		/// SelectedEmployeeTable and DetailTable, and InitFieldInfos must run before it because the
		/// grid setup looks up columns with FindFieldInfo. LoadLayout runs after the grids exist.
		/// </summary>
		public FrmPr_Employee_Salary_New_Print(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string list_employee_id, string list_pr_key, DataTable tblEmployee, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New_Day _Salary_New_Day = null)
			: base(ftsmain, null, StringTable.Get(152362) + typeData, IntConstants.Get(114776) != 0)
		{
			InitializeComponent();
			this.SecondNumericBox.NumericTextBox.EditValue = SecondNumericValue;
			this.FirstNumericBox.NumericTextBox.EditValue = FirstNumericValue;
			this.ThirdNumericBox.NumericTextBox.EditValue = ThirdNumericValue;

			this.TypeData = typeData;
			this.ListEmployeeId = list_employee_id;
			this.ListPrKey = list_pr_key;
			this.DayStart = day_start;
			this.DayEnd = day_end;
			this.EmployeeTable = tblEmployee;
			this.SalaryNewDay = _Salary_New_Day;

			this.CreateTables();
			this.InitFieldInfos();
			this.InitializeGrids();
			this.ConfigureGrids();
			base.LoadLayout();
			this.LoadSendList();
			// Whether the group box is shown depends only on a constant, not on any constructor
			// argument.
			this.groupBox.Visible = IntConstants.Get(114780) != 0;
		}

		public string ListEmployeeError
		{
			get
			{
				return ListEmployeeErrorValue;
			}
			set
			{
				ListEmployeeErrorValue = value;
			}
		}

		/// <summary>
		/// Does nothing when no entry is selected in listReport.
		/// </summary>
		public override void PreviewTransaction()
		{
			TransactionOutputObject ourTransaction = this.listReport.SelectedItem as TransactionOutputObject;
			if (ourTransaction != null)
			{
				IsOptionOneChecked = this.OptionOneCheck.CheckBox.Checked;
				IsOptionTwoChecked = this.OptionTwoCheck.CheckBox.Checked;
				IsOptionThreeChecked = this.OptionThreeCheck.CheckBox.Checked;
				string strPathFile = this.GetFile(ourTransaction.Pr_Key);
				// The file's write time is captured before the output dialog opens, so a later
				// comparison can tell whether the report was changed while it was shown.
				DateTime dtmData = System.IO.File.GetLastWriteTimeUtc(strPathFile);
				try
				{
					this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364467), StringTable.Get(364500)), "", IntConstants.Get(112080), IntConstants.Get(112084));
					// The option flags are passed in the order one, three, two.
					XtraReport rpt = new Rpt_Pr_Employee_Salary_New(this.GARRERIAMain, strPathFile, IntConstants.Get(112088), this.TypeData, this.ListEmployeeId, this.ListPrKey, this.DayStart, this.DayEnd, IsOptionOneChecked, IsOptionThreeChecked, IsOptionTwoChecked);
					FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, rpt, IntConstants.Get(112092) != 0, Convert.ToInt32((this.txtNoCopy.UpDown).EditValue));
					// The wait dialog is hidden before the modal output form opens, so it does not
					// stay on screen while the user works in the form.
					this.GARRERIAMain.WaitDialogHide();
					DialogResult dl = frm.ShowDialog(this);
					// If the file changed during the dialog, it is saved back under the same key
					// before the temporary copy is deleted.
					if (DateTime.Compare(dtmData, System.IO.File.GetLastWriteTimeUtc(strPathFile)) != 0)
					{
						this.StoreReportFile(ourTransaction.Pr_Key, strPathFile);
					}
					Functions.FileDelete(strPathFile);
				} catch (Exception ex)
				{
					this.GARRERIAMain.WaitDialogHide();
					throw ex;
				}
			}
		}
		/// <summary>
		/// Unlike preview, the output form is never shown. It is built with the report and copy
		/// count and closed straight away. No write time is checked, so the report file is never
		/// stored back.
		/// </summary>
		public override void PrintTransaction()
		{
			TransactionOutputObject ourTransaction = this.listReport.SelectedItem as TransactionOutputObject;
			if (ourTransaction != null)
			{
				IsOptionOneChecked = this.OptionOneCheck.CheckBox.Checked;
				IsOptionTwoChecked = this.OptionTwoCheck.CheckBox.Checked;
				IsOptionThreeChecked = this.OptionThreeCheck.CheckBox.Checked;
				string strPathFile = this.GetFile(ourTransaction.Pr_Key);
				try
				{
					this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364467), StringTable.Get(364500)), "", IntConstants.Get(112096), IntConstants.Get(112100));
					XtraReport rpt = this.GARRERIAMain.ReportTemplate;
					rpt = new Rpt_Pr_Employee_Salary_New(this.GARRERIAMain, strPathFile, IntConstants.Get(112104), this.TypeData, this.ListEmployeeId, this.ListPrKey, this.DayStart, this.DayEnd, IsOptionOneChecked, IsOptionThreeChecked, IsOptionTwoChecked);
					this.GARRERIAMain.WaitDialogHide();
					FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, rpt, IntConstants.Get(112108) != 0, Convert.ToInt32((this.txtNoCopy.UpDown).EditValue));
					frm.Close();
					Functions.FileDelete(strPathFile);
				} catch (Exception ex)
				{
					this.GARRERIAMain.WaitDialogHide();
					throw ex;
				}
			}
		}

		/// <summary>
		/// Both grids get the same ID column and like-search setting from SystemVars. The
		/// selected-employee grid uses the advanced-search text column and the detail grid uses the
		/// plain one.
		/// </summary>
		private void InitializeGrids()
		{
			this.SelectedEmployeeGrid.CreateGrid(SelectedEmployeeTable);
			this.SelectedEmployeeGrid.LikeSearchForIDColumn = (bool)this.GARRERIAMain.SystemVars[StringTable.Get(364539)];
			this.SelectedEmployeeGrid.SetIDTextColumn(FindFieldInfo(StringTable.Get(3753)));
			this.SelectedEmployeeGrid.SetTextColumnAdvanceSearch(FindFieldInfo(StringTable.Get(3744)), IntConstants.Get(112112) != 0, IntConstants.Get(112116) != 0);
			this.SelectedEmployeeGrid.BindDataTable();
			this.DetailGrid.CreateGrid(DetailTable);
			this.DetailGrid.LikeSearchForIDColumn = (bool)this.GARRERIAMain.SystemVars[StringTable.Get(364539)];
			this.DetailGrid.SetIDTextColumn(FindFieldInfo(StringTable.Get(3753)));
			this.DetailGrid.SetTextColumn(FindFieldInfo(StringTable.Get(3744)), IntConstants.Get(112120) != 0, IntConstants.Get(112124) != 0);
			this.DetailGrid.BindDataTable();
		}

		/// <summary>
		/// Gathers the ID of every row in SelectedEmployeeTable whose RowState differs from the
		/// constant, joined with a separator. For example, rows A, B and C where only B is excluded
		/// give "A" + sep + "C". If no row qualifies, an error is shown and nothing is sent.
		/// </summary>
		private void ConfirmAndProcessSelected(object sender, EventArgs e)
		{
			if ((int)GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364590), StringTable.Get(364679))) == IntConstants.Get(112128))
				return;

			string listEmployeeCanNotDelete = String.Empty;
			foreach (DataRow rowEmployee in this.SelectedEmployeeTable.Rows)
			{
				if ((int)rowEmployee.RowState != IntConstants.Get(112132))
				{
					string Pr_Employee_id = rowEmployee[StringTable.Get(3753)].ToString();
					if (String.IsNullOrEmpty(listEmployeeCanNotDelete))
					{
						listEmployeeCanNotDelete = Pr_Employee_id;
					} else
					{
						listEmployeeCanNotDelete = listEmployeeCanNotDelete + StringTable.Get(11829) + Pr_Employee_id;
					}
				}
			}
			if (!String.IsNullOrEmpty(listEmployeeCanNotDelete))
			{
				bool blnResult = SendPayslips(this.EmployeeTable, IntConstants.Get(112136) != 0, listEmployeeCanNotDelete);
			} else
			{
				GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364788), StringTable.Get(364845)));
			}
		}

		/// <summary>
		/// Sends with an empty employee list. The flag passed is what separates this handler from
		/// ConfirmProcessWithoutFilter.
		/// </summary>
		private void ConfirmProcessAll(object sender, EventArgs e)
		{
			if ((int)GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364904), StringTable.Get(364963))) == IntConstants.Get(112140))
			{
				return;
			}
			bool blnResult = SendPayslips(this.EmployeeTable, IntConstants.Get(112144) != 0, "");
		}

		private void ConfirmProcessWithoutFilter(object sender, EventArgs e)
		{
			if ((int)GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365048), StringTable.Get(365109))) == IntConstants.Get(112148))
			{
				return;
			}
			bool blnResult = SendPayslips(this.EmployeeTable, IntConstants.Get(112152) != 0, "");
		}
	}
}
