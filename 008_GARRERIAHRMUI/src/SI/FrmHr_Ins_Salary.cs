/*
 * Runs a list-editing window of insurance-salary rows for one report period, with a tree of
 * organizations beside a grid of rows. The rows come from an Hr_Ins_Salary data object. The
 * constructor picks the period, loads the data, builds the tree and then the grid, and applies the
 * saved layout. The period start and end are kept in reportOptionTwo and reportPeriodDate. They
 * reach the data object twice: as Day_Start/Day_End, and as the "F2"/"F3" entries in ParaSQL.
 * Changing the period or pressing btnChange reloads through ExpressionCalculation. btnAdjust runs
 * Duty on the focused organization and its children and then reloads, unless the period is locked.
 * btnLock opens the lock list for the selected period.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMUI.PR;
using Resources;

namespace GARRERIA.HRMUI.SI
{
	/// <summary>
	/// Inherits the grid, treeList, ToolBar, DataObject, group panels and the overridable hooks
	/// from FrmDataEditList; this class sets them up and fills in the hooks.
	/// </summary>
	public class FrmHr_Ins_Salary : FrmDataEditList
	{
		/// <summary>
		/// Typed view of DataObject. It stays null until the first LoadData call creates the data
		/// object, and every handler that reloads goes through it.
		/// </summary>
		private Hr_Ins_Salary obj;

		private GARRERIAFunction FunctionAdd;
		private System.ComponentModel.IContainer components;
		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarEditItem barEditItem1;
		private RepositoryItemComboBox repositoryItemComboBox1;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem2;
		private BarButtonItem barButtonItem3;
		private BarButtonItem barButtonItem4;
		private BarButtonItem barButtonItem5;
		private BarButtonItem barButtonItem6;
		private BarButtonItem barButtonItem7;
		private GARRERIASingleComboCom comPeriod;
		private GARRERIAButton btnAdjust;
		private GARRERIAButton btnChange;
		private GARRERIAButton btnPicture;
		private BarSubItem barSubItem1;
		private BarButtonItem barButtonItem8;
		private BarButtonItem barButtonItem9;
		private BarButtonItem barButtonItem10;
		private GARRERIAButton btnLock;
		private BarButtonItem barButtonItem11;
		/// <summary>
		/// Start date of the selected report period. It is sent to obj.Day_Start and to the "F2"
		/// SQL parameter.
		/// </summary>
		private DateTime reportOptionTwo = DateTime.Today;
		/// <summary>
		/// End date of the selected report period. It is sent to obj.Day_End and to the "F3" SQL
		/// parameter.
		/// </summary>
		private DateTime reportPeriodDate = DateTime.Today;
		/// <summary>
		/// Value of RelTreeListIdField on the focused tree node. It stays empty until
		/// FocusedNodeChanged runs, and Done_Click builds the organization list from it.
		/// </summary>
		private string strOrganization = string.Empty;
		private string strTitle = string.Empty;
		public FrmHr_Ins_Salary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The calls run in a fixed order. The relation field names are set before
		/// InitializeComponent and before BindTreeList reads them. LoadPeriod fills the period
		/// combo before LoadData creates the data object, and the data object must exist before
		/// BindTreeList and BindGrid read its tables.
		/// </summary>
		public FrmHr_Ins_Salary(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end):base(ftsmain)
		{
			this.reportOptionTwo = DateTime.Today;
			this.reportPeriodDate = DateTime.Today;
			this.strOrganization = string.Empty;
			this.strTitle = string.Empty;

			// Only these two values stay in effect, because the assignments just above are
			// replaced here.
			this.reportOptionTwo = day_start;
			this.reportPeriodDate = day_end;
			// The tree and the grid are linked through the same organization key.
			// ParentRelGridIdField gives the tree its parent link.
			this.RelTreeListIdField = "ID_Organization";
			this.RelGridIdField = "ID_Organization";
			this.ParentRelGridIdField = "Parent_Id";
			InitializeComponent();
			// Selects the combo entry that matches the dates passed in. At this point obj is still
			// null, so ComPeriod_Change will not reload even if the selection raises it.
			this.LoadPeriod(day_start, day_end);
			this.ShowTreeList = IntConstants.Get(62336) != 0;
			this.LoadData();
			this.BindTreeList();
			this.BindGrid();
			this.ShowTextFooter = IntConstants.Get(62340) != 0;
			ConfigGrid();
			ConfigTreeList();
			LoadLayout();

			//set mặc định cái lưới:
			if (this.treeList.Nodes.Count > IntConstants.Get(62344))
			{
				// Focuses one root node, chosen by a configured index, when the tree has more
				// nodes than a configured count. Otherwise no node is focused and strOrganization
				// stays empty.
				this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.Get(62348)]);
			}
			this.SetControls();
			this.ToolBar.RefreshVisible = BarItemVisibility.Always;
			this.ToolBar.NewVisible = BarItemVisibility.Always;
			// Delete is the only one of these toolbar buttons hidden on this form; refresh, new,
			// undo, copy and save-new are shown.
			this.ToolBar.DeleteVisible = BarItemVisibility.Never;
			this.ToolBar.UndoVisible = BarItemVisibility.Always;
			this.ToolBar.CopyVisible = BarItemVisibility.Always;
			this.ToolBar.SaveNewVisible = BarItemVisibility.Always;
		}
		#region Form Methods
		/// <summary>
		/// Builds the grid columns from DataObject.DataTable and gives each field an editor type:
		/// number, date, text, combo, lookup or check. BindData runs last so that every column is
		/// set up before rows are shown. Some field names come from StringTable, and widths and
		/// flags come from IntConstants.
		/// </summary>
		public void BindGrid()
		{
			// One shared numeric argument for the many calculated columns below. Changing it
			// affects all of them at once.
			int col_number = IntConstants.Get(61388);
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("DayAllowance"), IntConstants.Get(61392));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Day_Start"), "dd/MM/yyyy", "dd/MM/yyyy");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Day_End"), "dd/MM/yyyy", "dd/MM/yyyy");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ID_HR_Insurance_Salary"), IntConstants.Get(61396) != 0, IntConstants.Get(61400) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount1"), IntConstants.Get(61404) != 0, IntConstants.Get(61408) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount2"), IntConstants.Get(61412) != 0, IntConstants.Get(61416) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount3"), IntConstants.Get(61420) != 0, IntConstants.Get(61424) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount4"), IntConstants.Get(61428) != 0, IntConstants.Get(61432) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount5"), IntConstants.Get(61436) != 0, IntConstants.Get(61440) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount6"), IntConstants.Get(61444) != 0, IntConstants.Get(61448) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount7"), IntConstants.Get(61452) != 0, IntConstants.Get(61456) != 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Person_Date"), "dd/MM/yyyy", "dd/MM/yyyy");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Person"), IntConstants.Get(61460) != 0, IntConstants.Get(61464) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Article"), IntConstants.Get(61468) != 0, IntConstants.Get(61472) != 0);
			// The combo columns look up their display values in other tables of the same DataSet.
			// Dm_Cost_Center_Type and Dm_Pr_Organization must therefore already be loaded, or the
			// lookup has no source.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ID_Calculate_Compent"),this.DataObject.DataSet.Tables["Dm_Cost_Center_Type"] ,"Cost_Center_Type_ID","ID_Calculate_Compent" ,GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(61480) != 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ID_Organization"),this.DataObject.DataSet.Tables["Dm_Pr_Organization"] ,"ID_Calculate_ID","ID_Organization" ,GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(61488) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Parent_Id"), IntConstants.Get(61492) != 0, IntConstants.Get(61496) != 0);
			// The lookup editor for this column is handled in GridTextBoxLookup, which also tells
			// the data object about the change.
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PRINT_ORGANIZATION_ID"), IntConstants.Get(61500) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Print_Organization"), IntConstants.Get(61504) != 0, IntConstants.Get(61508) != 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Level_ID"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Standard_Goverment_New"), IntConstants.Get(61512));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Standard_Goverment"), IntConstants.Get(61516));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Standard"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Day_Allowance_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Meal_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Travel_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Telephone_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Responsibility_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Seniority_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Seniority_Calculate_Other"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_Active_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Seniority_Between_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Seniority_Allowance_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Dependents_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Senior_Allowance_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Miscellaneous_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sum_Salary_Goverment_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sum_Salary_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Standard_Goverment_New_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Standard_Goverment_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Standard_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sum_Insurance_Standard_Calculate"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Day_Work"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BonusRef"),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202955)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202994)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203033)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203072)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203117)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203156)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203195)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203234)),col_number);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203279)),col_number);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ID"), IntConstants.Get(61520) != 0, IntConstants.Get(61524) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Parent_ID_ID"), IntConstants.Get(61528) != 0, IntConstants.Get(61532) != 0);
			// This check-header column is filled through GridCustomUnboundColumnData rather than
			// from the DataTable.
			this.grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo("CHECK_PERSONAL_INFORMATION"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Employees"), IntConstants.Get(61536));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Employees"), IntConstants.Get(61540));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance"), IntConstants.Get(61544));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_CompanyNew"), IntConstants.Get(61548));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Insurance_Company"), IntConstants.Get(61552));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sum_Insurance"), IntConstants.Get(61556));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("General_Disease_Medical_Expenses_Company"), IntConstants.Get(61560));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Occupational_Health_Safety_Company"), IntConstants.Get(61564));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Accident_Cares_Company"), IntConstants.Get(61568));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Unemployment_Insurance_Compay"), IntConstants.Get(61572));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sum_Insurance_Company"), IntConstants.Get(61576));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Total_Insurance_Company_Employees"), IntConstants.Get(61580));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203469)), IntConstants.Get(61584));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203480)), IntConstants.Get(61588));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203491)), IntConstants.Get(61592));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203502)), IntConstants.Get(61596));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203513)), IntConstants.Get(61600));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203524)), IntConstants.Get(61604));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203535)), IntConstants.Get(61608));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203550)), IntConstants.Get(61612));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203565)), IntConstants.Get(61616));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203580)), IntConstants.Get(61620));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203595)), IntConstants.Get(61624));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203610)), IntConstants.Get(61628));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203625)), IntConstants.Get(61632));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203640)), IntConstants.Get(61636));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203655)), IntConstants.Get(61640));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203670)), IntConstants.Get(61644) != 0, IntConstants.Get(61648) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203691)), IntConstants.Get(61652) != 0, IntConstants.Get(61656) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203712)), IntConstants.Get(61660) != 0, IntConstants.Get(61664) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203733)), IntConstants.Get(61668) != 0, IntConstants.Get(61672) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203754)), IntConstants.Get(61676) != 0, IntConstants.Get(61680) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203775)), IntConstants.Get(61684) != 0, IntConstants.Get(61688) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203796)), IntConstants.Get(61692) != 0, IntConstants.Get(61696) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203817)), IntConstants.Get(61700) != 0, IntConstants.Get(61704) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(203838)), IntConstants.Get(61708) != 0, IntConstants.Get(61712) != 0);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203859)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203880)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203901)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203922)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203943)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203964)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(203985)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(204006)));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(204027)));
			this.grid.BindData();
		}

		/// <summary>
		/// Builds the organization tree from the Dm_Pr_Organization table. RelTreeListIdField and
		/// ParentRelGridIdField are passed as the two relation fields, so the constructor has to
		/// set them first.
		/// </summary>
		public override void BindTreeList()
		{
			this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["Dm_Pr_Organization"], this.RelTreeListIdField, this.ParentRelGridIdField);
			this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(this.RelTreeListIdField), IntConstants.Get(61716) != 0);
			this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(this.ParentRelGridIdField), IntConstants.Get(61720) != 0);
			this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("ID_Calculate_ID"), IntConstants.Get(61724) != 0);
			this.treeList.BindData();
		}

		/// <summary>
		/// Works in two stages. The first call only creates the data object and keeps it in obj. A
		/// later call fills ParaSQL the first time FormName is empty, copies the current dates and
		/// reloads.
		/// </summary>
		public override void LoadData()
		{
			if (this.obj == null)
			{
				this.DataObject = new Hr_Ins_Salary(this.GARRERIAMain, IntConstants.Get(61728) != 0);
				obj = (Hr_Ins_Salary) this.DataObject;
			}
			else
			{
				// Runs once per data object. After FormName is set, later calls keep the existing
				// ParaSQL, and ComPeriod_Change updates its entries instead.
				if (obj.FormName.Equals(string.Empty))
				{
					obj.FormName = this.Name;
					obj.ParaSQL = new System.Collections.Hashtable();
					// The date is formatted with the StringTable 93627 format and wrapped on both
					// sides by the same StringTable 6511 text before it goes into the SQL
					// parameters.
					obj.ParaSQL.Add("F2", StringTable.Get(6511) + this.reportOptionTwo.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
					obj.ParaSQL.Add("F3", StringTable.Get(6511) + this.reportPeriodDate.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
				}
				// The dates are set again on every call, so a reload always uses the period
				// currently held in the fields.
				obj.Day_Start = this.reportOptionTwo;
				obj.Day_End = this.reportPeriodDate;
				obj.LoadData();
			}
		}

		/// <summary>
		/// The row count is read inside the try, so a GARRERIAException from the data object goes to
		/// the exception manager.
		/// </summary>
		public void PrintRecord(string list_child_organization)
		{
			try
			{
				int count = this.obj.DataTable.Rows.Count;
			}
			catch (GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion


		/// <summary>
		/// Fills the period combo with the periods returned by LoadReportPeriodByMonth. It selects
		/// the first entry whose DayStart and DayEnd both equal the given dates. If no entry
		/// matches, the selection is left unchanged.
		/// </summary>
		private void LoadPeriod(DateTime day_start, DateTime day_end)
		{
			System.Collections.ArrayList periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
			this.comPeriod.Set(periods);
			for (int i = 0; i < this.comPeriod.ComboBox.Properties.Items.Count; i++)
			{
				ReportPeriod cl = (ReportPeriod)(this.comPeriod.ComboBox.Properties.Items[i]);
				if ((cl.DayStart.Equals(day_start)))
				{
					if ((cl.DayEnd.Equals(day_end)))
					{
						this.comPeriod.ComboBox.SelectedIndex = i;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Copies the newly selected period into the two date fields. It rewrites F2/F3 and reloads
		/// only when obj and its ParaSQL exist. Until LoadData has created ParaSQL, a period change
		/// updates only the two date fields.
		/// </summary>
		private void ComPeriod_Change(object sender, Base.Controls.ComboChangedEventArgs e)
		{
			try
			{
				ReportPeriod pr = (ReportPeriod)this.comPeriod.ComboBox.SelectedItem;
				this.reportOptionTwo = pr.DayStart;
				this.reportPeriodDate = pr.DayEnd;
				if (this.obj != null && this.obj.ParaSQL != null)
				{
					// Uses the same formatting as LoadData, so the parameters stay in one shape
					// whichever path set them.
					this.obj.ParaSQL["F2"] = StringTable.Get(6511) + this.reportOptionTwo.ToString(StringTable.Get(93627)) + StringTable.Get(6511);
					this.obj.ParaSQL["F3"] = StringTable.Get(6511) + this.reportPeriodDate.ToString(StringTable.Get(93627)) + StringTable.Get(6511);
					this.ExpressionCalculation();
				}
			}
			catch (GARRERIAException ex)
			{
				// GARRERIAException from the reload goes to BackgroundProcessException. Other
				// exception types are not caught here.
				this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		/// <summary>
		/// Pushes the current period into the data object, reloads it and rebinds the grid. The
		/// period change, btnChange and btnAdjust all use this method for their reload.
		/// </summary>
		private void ExpressionCalculation()
		{
			this.obj.Day_Start = this.reportOptionTwo;
			this.obj.Day_End = this.reportPeriodDate;
			this.obj.LoadData();
			this.grid.BindData();
		}

		/// <summary>
		/// Rebinds the grid to data already in memory without reloading. RefreshDm uses this
		/// method.
		/// </summary>
		private void UpdateGrid()
		{
			this.grid.BindData();
		}

		/// <summary>
		/// Shared click handler for btnAdjust and btnPicture, told apart by the sender's Name. Both
		/// start from the same organization list, and both stop with a message when obj.Is_lock is
		/// set.
		/// </summary>
		private void Done_Click(object sender, EventArgs e)
		{
			// Joins the focused organization id, a StringTable separator and the ids of its child
			// nodes into one string.
			string s = StringTable.Get(6511) + this.strOrganization + StringTable.Get(182151) + Dm_Pr_Organization.GetIdNodeChild(this.GARRERIAMain, this.strOrganization);
			// Keeps everything from index 1 on. For example, a 10-character string becomes its
			// last 9 characters.
			s = s.Substring(1,s.Length-1);
			DevExpress.Utils.WaitDialogForm myForm = null;
			if (this.obj.Is_lock)
			{
				GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(204048)));
				return;
			}
			try
			{
				string str_error;
				string button_name = ((Control)sender).Name;
				if (button_name.Equals("btnAdjust"))
				{
					myForm = new DevExpress.Utils.WaitDialogForm ("Calculating...",
						this.GARRERIAMain.ResourceManager.GetLocalizedText("Tools", "LG_VAR_PLEASE_WAITTING"), new System.Drawing.Size(250, 50));
					// Duty reports problems through str_error rather than by throwing. The grid is
					// reloaded in either case, and the message shown afterwards is chosen by
					// whether str_error is empty.
					this.obj.Duty(s,string.Empty, out str_error);
					this.ExpressionCalculation();
					myForm.Hide();
					if (str_error.Equals(string.Empty))
					{
						GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(204206), StringTable.Get(204257)));
					}
					else
					{
						GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(204300), StringTable.Get(204351)));
					}
				}
				else if (button_name.Equals("btnPicture"))
				{
					// The security check runs before printing. Whatever exception it raises for a
					// denied action falls into the catch below.
					this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
					this.PrintRecord(s);
				}
			}
			catch (Exception ex)
			{
				// The wait dialog exists only on the btnAdjust path, so it is hidden and disposed
				// only when it was created.
				if (myForm != null)
				{
					myForm.Hide();
					myForm.Dispose();
				}
				GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
			}
		}

		/// <summary>
		/// Reloads the data for the period already selected, without changing the period.
		/// </summary>
		private void btnChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.ExpressionCalculation();
			}
			catch (GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		/// <summary>
		/// Checks rights first. It then opens the lock list modally for the selected period's start
		/// and end, with the HR_INS_SA lock type.
		/// </summary>
		private void btnLock_Click(object sender, EventArgs e)
		{
			try
			{
				this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);

				ReportPeriod pr = (ReportPeriod) this.comPeriod.ComboBox.SelectedItem;

				FrmPr_Sa_Lock_EditList frm = new FrmPr_Sa_Lock_EditList(this.GARRERIAMain, pr.DayStart, pr.DayEnd, Pr_Sa_Lock_Type.HR_INS_SA);
				DialogResult dl = frm.ShowDialog();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
		#region dispose

		/// <summary>
		/// Disposes the designer container, which owns barManager1, before the base class disposes
		/// the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the bar manager and the top-panel controls and wires their events. comPeriod
		/// goes to ComPeriod_Change, btnChange to btnChange_Click and btnLock to btnLock_Click.
		/// btnAdjust and btnPicture both go to Done_Click, so renaming either button changes which
		/// branch of Done_Click it runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Ins_Salary));
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
			this.comPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.btnChange = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnLock = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnPicture = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnAdjust = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(5, 31);
			this.groupGrid.Size = new System.Drawing.Size(1028, 514);
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.btnLock);
			this.groupBox.Controls.Add(this.btnChange);
			this.groupBox.Controls.Add(this.btnPicture);
			this.groupBox.Controls.Add(this.btnAdjust);
			this.groupBox.Controls.Add(this.comPeriod);
			this.groupBox.Dock = DockStyle.Top;
			this.groupBox.Location = new System.Drawing.Point(5, 5);
			this.groupBox.Size = new System.Drawing.Size(1028, 26);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(10, 540);
			// 
			// groupTop
			// 
			this.groupTop.Size = new System.Drawing.Size(1038, 545);
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barSubItem1,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
			this.barButtonItem11});
			this.barManager1.MaxItemId = 16;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(1047, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 545);
			this.barDockControlBottom.Size = new System.Drawing.Size(1047, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 545);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1047, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
			// 
			// barEditItem1
			// 
			this.barEditItem1.Edit = this.repositoryItemComboBox1;
			this.barEditItem1.Id = 1;
			this.barEditItem1.Name = "barEditItem1";
			this.barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barEditItem1.Width = 83;
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Id = 2;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Id = 3;
			this.barButtonItem2.Name = "barButtonItem2";
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.Id = 4;
			this.barButtonItem3.Name = "barButtonItem3";
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Id = 5;
			this.barButtonItem4.Name = "barButtonItem4";
			// 
			// barButtonItem5
			// 
			this.barButtonItem5.Id = 6;
			this.barButtonItem5.Name = "barButtonItem5";
			// 
			// barButtonItem6
			// 
			this.barButtonItem6.Id = 7;
			this.barButtonItem6.Name = "barButtonItem6";
			// 
			// barButtonItem7
			// 
			this.barButtonItem7.Id = 8;
			this.barButtonItem7.Name = "barButtonItem7";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Print";
			this.barSubItem1.Id = 9;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// barButtonItem8
			// 
			this.barButtonItem8.Id = 10;
			this.barButtonItem8.Name = "barButtonItem8";
			// 
			// barButtonItem9
			// 
			this.barButtonItem9.Id = 11;
			this.barButtonItem9.Name = "barButtonItem9";
			// 
			// barButtonItem10
			// 
			this.barButtonItem10.Id = 12;
			this.barButtonItem10.Name = "barButtonItem10";
			// 
			// barButtonItem11
			// 
			this.barButtonItem11.Id = 15;
			this.barButtonItem11.Name = "barButtonItem11";
			// 
			// comPeriod
			// 
			this.comPeriod.BackColor = Color.Transparent;
			this.comPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.comPeriod.HelpText = "";
			this.comPeriod.LabelLength = 100;
			this.comPeriod.LabelText = "";
			this.comPeriod.Location = new System.Drawing.Point(6, 0);
			this.comPeriod.Name = "comPeriod";
			this.comPeriod.Size = new System.Drawing.Size(242, 23);
			this.comPeriod.TabIndex = 3;
			this.comPeriod.Text = "";
			this.comPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ComPeriod_Change);
			// 
			// btnChange
			// 
			this.btnChange.HelpText = "";
			this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
			this.btnChange.Location = new System.Drawing.Point(325, 1);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(24, 22);
			this.btnChange.TabIndex = 14;
			this.btnChange.Text = StringTable.Get(30460);
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnLock
			// 
			this.btnLock.HelpText = "";
			this.btnLock.Image = ((System.Drawing.Image)(resources.GetObject("btnLock.Image")));
			this.btnLock.Location = new System.Drawing.Point(355, 1);
			this.btnLock.Name = "btnLock";
			this.btnLock.Size = new System.Drawing.Size(24, 22);
			this.btnLock.TabIndex = 14;
			this.btnLock.ToolTip = StringTable.Get(204787);
			this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
			// 
			// btnPicture
			// 
			this.btnPicture.HelpText = "";
			this.btnPicture.Image = ((System.Drawing.Image)(resources.GetObject("btnPicture.Image")));
			this.btnPicture.Location = new System.Drawing.Point(299, 1);
			this.btnPicture.Name = "btnPicture";
			this.btnPicture.Size = new System.Drawing.Size(23, 22);
			this.btnPicture.TabIndex = 14;
			this.btnPicture.ToolTip = StringTable.Get(204873);
			this.btnPicture.Click += new System.EventHandler(this.Done_Click);
			// 
			// btnAdjust
			// 
			this.btnAdjust.HelpText = "";
			this.btnAdjust.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjust.Image")));
			this.btnAdjust.Location = new System.Drawing.Point(253, 1);
			this.btnAdjust.Name = "btnAdjust";
			this.btnAdjust.Size = new System.Drawing.Size(23, 22);
			this.btnAdjust.TabIndex = 14;
			this.btnAdjust.Text = StringTable.Get(204947);
			this.btnAdjust.ToolTip = StringTable.Get(204974);
			this.btnAdjust.Click += new System.EventHandler(this.Done_Click);
			// 
			// FrmHr_Ins_Salary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1047, 545);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "FrmHr_Ins_Salary";
			this.Text = "FrmHr_Ins_Salary";
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.groupTop, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.groupGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Resolves the form type for a dictionary table name through GetTypeDic. The edit-detail
		/// lookup below works the same way.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		/// <summary>
		/// Refreshing only rebinds the grid. It does not reload data from the data object.
		/// </summary>
		public override void RefreshDm()
		{
			this.UpdateGrid();
		}

		/// <summary>
		/// Supplies and stores the values of the CHECK_PERSONAL_INFORMATION unbound column. Each
		/// value is read from or written to the Selection list of that column's check header, at
		/// ListSourceRowIndex. Other columns are left alone.
		/// </summary>
		public override void GridCustomUnboundColumnData(DevExpress.XtraGrid.Views.Grid.GridView gridview,CustomColumnDataEventArgs e)
		{
			// Rows with no DataRow behind them, such as group rows, are skipped.
			if (this.Grid.ViewGrid.GetDataRow(e.RowHandle) == null)
			{
				return;
			}
			// The field name is trimmed and upper-cased before comparing, so differences in case
			// or padding still match.
			if (e.Column.FieldName.Trim().ToUpper().Equals("CHECK_PERSONAL_INFORMATION"))
			{
				if (e.IsGetData || e.IsSetData)
				{
					GARRERIA.Base.Controls.GridCheckHeaderColumn ghc =null;
					foreach (Base.Controls.GridCheckHeaderColumn key in this.Grid.CheckHeader)
					{
						if (key.Column == e.Column)
						{
							ghc = key;
							break;
						}
					}
					// Leaves the value unset when the header is not found or Selection is too
					// short. For example, with 3 selections a row at ListSourceRowIndex 3 returns
					// here.
					if ((ghc == null) || ghc.Selection.Count == 0 || (e.ListSourceRowIndex >= ghc.Selection.Count)) return;
					if(e.IsGetData)
					{
						// Values are converted to Int16 both ways, so Selection holds the same
						// type the cell reads back.
						e.Value = Convert.ToInt16(ghc.Selection[e.ListSourceRowIndex]);
					}
					else
					{
						ghc.Selection[e.ListSourceRowIndex] = Convert.ToInt16(e.Value);
					}
				}
			}
		}
		/// <summary>
		/// Handles the lookup editor of the PRINT_ORGANIZATION_ID column against
		/// Dm_Pr_Organization. Once the row has its new value, obj.Print_Organization_ID_Change
		/// runs on that row.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
				if (ncol.FieldName.ToUpper().Equals("PRINT_ORGANIZATION_ID"))
				{
					this.ProcessLookupColumn(gr, textbox, "Dm_Pr_Organization", "Print_Organization_ID_ID", nrow, ncol, null, null);
					// Runs after ProcessLookupColumn so the data object sees the row with the
					// value just chosen.
					this.obj.Print_Organization_ID_Change((DataRow)(gr.ViewGrid.GetDataRow(nrow)));
				}
			}
			catch (GARRERIAException ex)
			{				
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (System.Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		/// <summary>
		/// Clears both strings first. If the base handling or reading the node record throws, they
		/// stay empty rather than keeping the previous node's values.
		/// </summary>
		public override void FocusedNodeChanged(TreeListNode node)
		{
			try
			{
				this.strOrganization = string.Empty;
				this.strTitle = string.Empty;

				base.FocusedNodeChanged (node);

				// Reads the organization id and its parent id from the DataRow behind the focused
				// node.
				this.strOrganization = ((DataRow)this.TreeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
				this.strTitle = ((DataRow)this.TreeList.GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();

				// Resizes the row indicator to the row count the grid shows after the base call
				// has handled the node change.
				this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Applies the column layout that GridManager stores for this form under "GridLayout". The
		/// second loop sets VisibleIndex again from the column info, so that value is the one left
		/// in place.
		/// </summary>
		protected override void LayoutGrid() 
		{
			this.grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(61752);
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
			{
				col.VisibleIndex = this.GARRERIAMain.GridManager.cf353816574f9ae8d79206d4687701519(Name, "GridLayout", col.FieldName, col.AbsoluteIndex);
			}
			//set lay-out
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
			{
				// Each column takes its width, edit and filter flags, caption, fixing and summary
				// from the stored column info.
				GARRERIAGridColumnInfo cInfo = this.GARRERIAMain.GridManager.c5c9b83b241b4f65b03ec8c981fc4e98a(Name, "GridLayout", col.FieldName);
				col.VisibleIndex = cInfo.VisibleIndex;
				col.Width = cInfo.Width;
				col.OptionsColumn.AllowEdit = cInfo.Enabled;
				col.OptionsFilter.AllowFilter =cInfo.Filtered;
				col.Caption = cInfo.DisplayName;
				col.Fixed = (cInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None);
				if(cInfo.IsSum)
				{
					this.grid.SetSummary(col, cInfo.SumType);
				}
				// Only columns that implement IRequire can be marked required. Required cells get
				// the Info background colour.
				GARRERIA.Base.Controls.IRequire ir = col as GARRERIA.Base.Controls.IRequire;
				if (ir != null)
				{
					ir.Require = cInfo.Require;
					if (ir.Require)
					{
						col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
						col.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}	

			// The Japanese and Lao languages switch the grid to a different font. Other languages
			// keep the default font.
			if (this.GARRERIAMain.Language.Equals(Language.JP))
			{
				this.grid.SetFont("MS Mincho");
			}
			if (this.GARRERIAMain.Language.Equals(Language.LAOS))
			{
				this.grid.SetFont("VNI-Times");
			}

			// These assignments come after the layout loop, so for these eleven columns they take
			// precedence over the stored Enabled flag.
			this.grid.ViewGrid.Columns["ID_HR_Insurance_Salary"].OptionsColumn.AllowEdit = IntConstants.Get(61768) != 0;
			this.grid.ViewGrid.Columns["Amount1"].OptionsColumn.AllowEdit = IntConstants.Get(61772) != 0;
			this.grid.ViewGrid.Columns["Amount5"].OptionsColumn.AllowEdit = IntConstants.Get(61776) != 0;
			this.grid.ViewGrid.Columns["Amount6"].OptionsColumn.AllowEdit = IntConstants.Get(61780) != 0;
			this.grid.ViewGrid.Columns["Amount7"].OptionsColumn.AllowEdit = IntConstants.Get(61784) != 0;
			this.grid.ViewGrid.Columns["Person_Date"].OptionsColumn.AllowEdit = IntConstants.Get(61788) != 0;
			this.grid.ViewGrid.Columns["Person"].OptionsColumn.AllowEdit = IntConstants.Get(61792) != 0;
			this.grid.ViewGrid.Columns["Article"].OptionsColumn.AllowEdit = IntConstants.Get(61796) != 0;
			this.grid.ViewGrid.Columns["ID_Organization"].OptionsColumn.AllowEdit = IntConstants.Get(61800) != 0;
			this.grid.ViewGrid.Columns["Day_Start"].OptionsColumn.AllowEdit = IntConstants.Get(61804) != 0;
			this.grid.ViewGrid.Columns["Day_End"].OptionsColumn.AllowEdit = IntConstants.Get(61808) != 0;

		}

	}
}
