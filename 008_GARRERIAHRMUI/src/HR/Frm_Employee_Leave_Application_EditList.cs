/*
 * A grid screen lists Hr_Employee_Status_Off records beside a department tree and reloads them for
 * a chosen date period. The constructors set the id fields, build the tree, configure the grid and
 * layout, and hide most toolbar buttons. The three-argument constructor also loads data and fills
 * the period combo and date editors. dateTimeStart and dateTimeEnd are shared by the constructors,
 * LoadData and btOK_Click. mHr_Employee_Leave_Application is a typed alias of DataObject that
 * LoadData creates on its first call and reloads on later calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;

namespace GARRERIA.HRMUI.HR
{
	public class Frm_Employee_Leave_Application_EditList : FrmDataEditList
	{
		/// <summary>
		/// Null until the first LoadData call, which assigns the same object it stores in
		/// DataObject. Once it is set, every later LoadData call reloads through it instead of
		/// creating a new object.
		/// </summary>
		public Hr_Employee_Status_Off mHr_Employee_Leave_Application;
		private System.ComponentModel.IContainer components = null;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom garreriaComboCom1;
		private GARRERIA.Base.Controls.GARRERIADateCom garreRiaDateCom1;
		private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom4;
		private GARRERIA.Base.Controls.GARRERIAButton garreriaButton1;
		/// <summary>
		/// Period bounds used when LoadData reloads. They default to today and are replaced by the
		/// three-argument constructor and by btOK_Click.
		/// </summary>
		private DateTime dateTimeEnd = DateTime.Today;
		private DateTime dateTimeStart = DateTime.Today;

		#region Constructor

		public Frm_Employee_Leave_Application_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public Frm_Employee_Leave_Application_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			dateTimeEnd = DateTime.Today;
			dateTimeStart = DateTime.Today;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Any nonzero setting value turns the flag on, so both 1 and 2 mean true.
			ShowTextFooter = ftsmain.SettingManager.GetKeyOfSetting(GARRERIASettingKey.ShowTextFooter.ToString()) != 0;

			// These id fields are assigned before BindTreeList, which keys the tree on the same
			// RecordID and ParentRecordID columns.
			RelTreeListIdField = GARRERIADictionary.Instance.RecordID;
			RelGridIdField = GARRERIADictionary.Instance.RecordID;
			ParentRelGridIdField = GARRERIADictionary.Instance.ParentRecordID;
			ShowTreeList = ftsmain.SettingManager.GetKeyOfSetting(GARRERIASettingKey.ShowTreeList.ToString()) != 0;
			BindTreeList();

			ConfigGrid();
			ConfigTreeList();
			LoadLayout();

			config_ToolBar();

			// Nodes[0] is read only when the tree has nodes, because an empty department table
			// would make it out of range.
			if (treeList.Nodes.Count > 0)
				treeList.SetFocusedNode(treeList.Nodes[0]);
		}

		public Frm_Employee_Leave_Application_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd)
			: base(ftsmain)
		{
			dateTimeEnd = DateTime.Today;
			dateTimeStart = DateTime.Today;

			this.dateTimeStart = dayStart;
			this.dateTimeEnd = dayEnd;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ShowTextFooter = ftsmain.SettingManager.GetKeyOfSetting(GARRERIASettingKey.ShowTextFooter.ToString()) != 0;

			RelTreeListIdField = GARRERIADictionary.Instance.RecordID;
			RelGridIdField = GARRERIADictionary.Instance.RecordID;
			ParentRelGridIdField = GARRERIADictionary.Instance.ParentRecordID;
			ShowTreeList = ftsmain.SettingManager.GetKeyOfSetting(GARRERIASettingKey.ShowTreeList.ToString()) != 0;
			BindTreeList();

			ConfigGrid();
			ConfigTreeList();
			LoadLayout();

			if (treeList.Nodes.Count > 0)
				treeList.SetFocusedNode(treeList.Nodes[0]);

			// Because mHr_Employee_Leave_Application is still null at this point, this call only
			// creates the data object. The dates are applied and LoadDataByStep runs only on a
			// later call, such as a click on the button.
			LoadData();
			config_ToolBar();
			// Selecting the period last makes the combo and date editors show dayStart and dayEnd.
			// btOK_Click then rereads that same period unless the user edits it.
			setPeriodTimeSearch(dayStart, dayEnd);
		}

		#endregion

		/// <summary>
		/// Grid columns are built from DataObject field info. Each flag passed is a comparison with
		/// 1, so any other setting value gives false. The RowCellStyle handler is attached after
		/// BindData.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.DESCRIPTION_FN), ShowMemoDetail == 1, false);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.EMPLOYEE_ID_FN), ShowSearchPopupEmployee == 1);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.EMPLOYEE_NAME_FN), ShowSearchPopupEmployee == 1, ShowSearchPopupEmployee == 1);
			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.EMPLOYEE_CODE_FN), ShowMemoDetail == 1, false);
			grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.STATUS_DATE_FN), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.START_DATE_FN), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.END_DATE_FN), "", "");

			grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.END_TIME_FN), ShowMemoDetail == 1, false);
			grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.PERIOD_FN), GARRERIAMain.ApplicationInfo.Format_Time);

			grid.SetLookupTextColumn(DataObject.GetFieldInfo("MEMO"), ShowMemoDetail == 1);


			grid.SetTextColumn(DataObject.GetFieldInfo("MANAGER_EMPLOYEE_ID"), ShowMemoDetail == 1, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("MANAGER_EMPLOYEE_CODE"), ShowMemoDetail == 1, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("MANAGER_EMPLOYEE_NAME"), ShowMemoDetail == 1, false);
			// The Status column is a combo whose items come from the Job_Tran_Status table in the
			// same data set.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("Status"), DataObject.DataSet.Tables["Job_Tran_Status"], Job_Tran_Status.DRAFTED, "Status", ComboComType.NameOnly, false);

			grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Status_Off.EMPLOYEE_TYPE_ID_FN), ShowSearchEmployeeType == 1);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("HR_STATUS_TYPE_ID"), ShowSearchEmployeeStatus == 1);
			grid.SetTextColumn(DataObject.GetFieldInfo("Company_ID"), ShowMemoDetail == 1, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_CODE"), ShowMemoDetail == 1, ShowMemoDetail == 1);
			grid.BindData();
			grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;

		}
		/// <summary>
		/// The tree is built from the Hr_Department_Tree table, with RecordID as node key and
		/// ParentRecordID as parent link.
		/// </summary>
		public override void BindTreeList()
		{
			treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Department_Tree"], GARRERIADictionary.Instance.RecordID, GARRERIADictionary.Instance.ParentRecordID);

			treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionary.Instance.RecordID), ShowMemoDetail == 1, false);
			treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionary.Instance.ParentRecordID), ShowMemoDetail == 1, false);
			treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIADictionary.Instance.RecordName), ShowMemoDetail == 1);
			treeList.BindData();
		}

		public override void FocusedNodeChanged(TreeListNode node)
		{
			base.FocusedNodeChanged(node);
			// The row indicator width is resized from the current row count after the base class
			// handles the focus change.
			grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
		}

		/// <summary>
		/// Every header is word-wrapped, and five specific columns get a bold colored caption. Any
		/// exception is swallowed, so a failed draw leaves the default header.
		/// </summary>
		public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
			try
			{
				if (e.Column != null)
				{
					e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

					if (e.Column.FieldName == Hr_Employee_Status_Off.ATTENDANCE_TIME_FN)
					{
						e.Appearance.ForeColor = Color.Blue;
						e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
					}
					else
					if (e.Column.FieldName == Hr_Employee_Status_Off.END_TIME_FN)
					{
						e.Appearance.ForeColor = Color.Blue;
						e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
					}
					else if (e.Column.FieldName == Hr_Employee_Status_Off.STATUS_DAY_FN)
					{
						e.Appearance.ForeColor = Color.Orange;
						e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
					}
					else if (e.Column.FieldName == Hr_Employee_Status_Off.START_DATE_FN)
					{
						e.Appearance.ForeColor = Color.Green;
						e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
					}
					else if (e.Column.FieldName == Hr_Employee_Status_Off.STATUS_DATE_FN)
					{
						e.Appearance.ForeColor = Color.Green;
						e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The column's upper-cased field name picks a lookup source table and column lists for
		/// ProcessLookupColumn. Columns matching none of the four names do nothing. The boolean
		/// result is not used.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				DataRow dr = gr.ViewGrid.GetDataRow(nrow);
				string fieldname = ncol.FieldName.ToUpper();

				if (fieldname == Hr_Employee_Status_Off.HR_STATUS_TYPE_FN)
				{
					bool b = ProcessLookupColumn(gr, textbox, "Hr_Status_Type", Hr_Employee_Status_Off.HR_STATUS_TYPE_ID_FN, nrow, ncol, new string[] { Hr_Employee_Status_Off.HR_STATUS_TYPE_ID_FN, Hr_Employee_Status_Off.USER_CODE_FN }, new string[] { Hr_Employee_Status_Off.HR_STATUS_TYPE_ID_FN, Hr_Employee_Status_Off.USER_CODE_FN });
				}
				else if (fieldname == Hr_Employee_Status_Off.EMPLOYEE_FN)
				{
					bool b = ProcessLookupColumn(gr, textbox, "Hr_Status_Employee_View", Hr_Employee_Status_Off.EMPLOYEE_ID_FN, nrow, ncol, new string[] { Hr_Employee_Status_Off.EMPLOYEE_ID_FN, Hr_Employee_Status_Off.EMPLOYEE_CODE_FN, Hr_Employee_Status_Off.EMPLOYEE_NAME_FN }, new string[] { Hr_Employee_Status_Off.EMPLOYEE_ID_FN, Hr_Employee_Status_Off.EMPLOYEE_CODE_FN });
				}
				else if (fieldname == Hr_Employee_Status_Off.EMPLOYEE_TYPE_FN)
				{
					bool b = ProcessLookupColumn(gr, textbox, "Hr_Status_Employee_Type", Hr_Employee_Status_Off.EMPLOYEE_TYPE_ID_FN, nrow, ncol, new string[] { Hr_Employee_Status_Off.EMPLOYEE_TYPE_ID_FN, Hr_Employee_Status_Off.USER_CODE_FN, Hr_Employee_Status_Off.DESCRIPTION_FN }, new string[] { Hr_Employee_Status_Off.EMPLOYEE_TYPE_ID_FN, Hr_Employee_Status_Off.USER_CODE_FN });
				}
				else if (fieldname == Hr_Employee_Status_Off.COMPANY_CODE_FN)
				{
					bool b = ProcessLookupColumn(gr, textbox, "Business_Employee_CompanyView", Hr_Employee_Status_Off.COMPANY_ID_FN, nrow, ncol, new string[] { Hr_Employee_Status_Off.COMPANY_ID_FN, Hr_Employee_Status_Off.COMPANY_CODE_FN, Hr_Employee_Status_Off.COMPANY_NAME_FN }, new string[] { Hr_Employee_Status_Off.COMPANY_ID_FN, Hr_Employee_Status_Off.COMPANY_CODE_FN });
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}


		}
		/// <summary>
		/// Colors Status cells by value. Both checks run independently on the same cell value, and
		/// any exception is passed to the exception manager.
		/// </summary>
		void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{

			try
			{
				// Negative handles in a DevExpress view are special rows, such as group or
				// new-item rows, not data rows, so they are skipped.
				if (e.RowHandle >= 0)
				{
					if (e.Column.FieldName == Hr_Employee_Status_Off.EMPLOYEE_CODE_FN)
					{
						// The row is taken from the view by its handle, so repeated or null
						// EMPLOYEE_CODE values are allowed.
						DataTable parentTable = DataObject.DataSet.Tables["Hr_Employee_Status_Off"];
						DataRow row = grid.ViewGrid.GetDataRow(e.RowHandle);

					}
					else if (e.Column.FieldName == Hr_Employee_Status_Off.STATUS_FN)
					{
						// An APPROVED value paints the cell green and records the cell's display
						// text with that color through AddListItemCellColor.
						if (grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_Status_Off.STATUS_FN).ToString() == Job_Tran_Status.APPROVED)
						{
							e.Appearance.BackColor = System.Drawing.Color.Green;
							grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), System.Drawing.Color.Green);
						}
						// A CANCEL value paints the cell red. A value matching neither constant
						// keeps the default appearance.
						if (grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_Status_Off.STATUS_FN).ToString() == Job_Tran_Status.CANCEL)
						{
							e.Appearance.BackColor = System.Drawing.Color.Red;
							grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), System.Drawing.Color.Red);
						}
					}

				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}

		}


		/// <summary>
		/// The edited value is written to the grid row first. EndCurrentEdit then commits the
		/// binding's pending edit for the data table, and DataObject.EndEdit closes the data
		/// object's edit. A negative focused row handle returns without writing anything.
		/// </summary>
		public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				int nrow = gridview.FocusedRowHandle;
				if (nrow < 0)
					return;
				GridColumn ncol = gridview.FocusedColumn;
				GARRERIADataGrid gvs = (GARRERIADataGrid)gridview.GridControl;
				gvs.SetValue(nrow, ncol.FieldName, e.Value);


				this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
				DataRow currentRow = gvs.ViewGrid.GetDataRow(nrow);

				DataObject.EndEdit();
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}

		}

		public override void LoadData()
		{
			// The first call creates the data object without setting dates or loading by step.
			// Later calls set isManager, copy the period fields and call LoadDataByStep. For
			// example, the three-argument constructor creates the object, and a click on the
			// button then reloads it with the editor dates.
			if (mHr_Employee_Leave_Application == null)
			{
				DataObject = new Hr_Employee_Status_Off(GARRERIAMain, true, false);
				mHr_Employee_Leave_Application = (Hr_Employee_Status_Off)DataObject;
			}
			else
			{
				mHr_Employee_Leave_Application.isManager = true;
				mHr_Employee_Leave_Application.Start_Date = dateTimeStart;
				mHr_Employee_Leave_Application.End_Date = dateTimeEnd;

				mHr_Employee_Leave_Application.LoadDataByStep();
			}
		}

		/// <summary>
		/// Printing is hidden and disabled, and eight listed columns are made read-only. The Status
		/// column is editable only when isManager is true at the time the layout loads.
		/// </summary>
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			ToolBar.PrintEnable = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.EMPLOYEE_CODE_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.STATUS_DATE_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.END_DATE_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.START_DATE_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.PERIOD_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.HR_STATUS_TYPE_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.DESCRIPTION_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns[Hr_Employee_Status_Off.EMPLOYEE_FN].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns["Status"].OptionsColumn.AllowEdit = mHr_Employee_Leave_Application.isManager ? true : false;
		}

		#region Private Method

		private void setPeriodTimeSearch(DateTime arrivalday, DateTime finaldate)
		{
			// The combo is refilled from ReportPeriod.LoadReportPeriod on each call.
			System.Collections.ArrayList arrayListPeriodSearch = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);

			garreriaComboCom1.Set(arrayListPeriodSearch);
			// The first item whose DayStart and DayEnd both equal the arguments exactly, time part
			// included, is selected. For example, if items 0 and 1 share DayStart but only item 1
			// has the matching DayEnd, index 1 is chosen. With no match the combo selection is
			// left as it is.
			for (int i = 0; i < garreriaComboCom1.ComboBox.Properties.Items.Count; i++)
			{
				ReportPeriod item = (ReportPeriod)(garreriaComboCom1.ComboBox.Properties.Items[i]);
				if (item.DayStart == arrivalday)
				{
					if (item.DayEnd == finaldate)
					{
						garreriaComboCom1.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}
			// The date editors are set whether or not a combo item matched, and btOK_Click reads
			// its period from them.
			garreRiaDateCom1.DateTime.EditValue = arrivalday;
			garreriaDateCom4.DateTime.EditValue = finaldate;
		}

		#endregion

		/// <summary>
		/// The listed toolbar buttons are hidden, so records cannot be added, copied, deleted or
		/// imported from the toolbar. NewVisible is assigned twice with the same value.
		/// </summary>
		void config_ToolBar()
		{
			this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			
			this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Reads the period from the two date editors only, not from the combo; a value
				// Convert.ToDateTime cannot parse throws an exception other than GARRERIAException,
				// and this handler does not catch it.
				dateTimeStart = System.Convert.ToDateTime(garreRiaDateCom1.DateTime.EditValue);
				dateTimeEnd = System.Convert.ToDateTime(garreriaDateCom4.DateTime.EditValue);

				// At this point the data object already exists after the first LoadData call, so
				// this call reloads with the two dates just read.
				LoadData();
			}
			catch (GARRERIAException ex)
			{
				// A GARRERIAException from the reload is reported to the exception manager and
				// also passed to OnError.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
				OnError(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a managed dispose releases the designer components; base.Dispose runs in both
			// cases.
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout places the period combo, the two date editors and the button in
		/// groupTop. The button's Click event is wired to btOK_Click, which is the only handler
		/// that reloads the grid after construction.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Employee_Leave_Application_EditList));
			this.garreriaComboCom1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.garreRiaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.garreriaDateCom4 = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.groupTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Location = new System.Drawing.Point(0, 0);
			this.groupGrid.Size = new System.Drawing.Size(566, 264);
			this.groupGrid.Controls.SetChildIndex(this.split, 0);
			this.groupGrid.Controls.SetChildIndex(this.grid, 0);
			// 
			// grid
			// 
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6, 10, 6, 10);
			this.grid.Location = new System.Drawing.Point(3, 3);
			this.grid.Margin = new System.Windows.Forms.Padding(7);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(560, 96);
			this.grid.TabIndex = 1;
			// 
			// groupBox
			// 
			this.groupBox.Location = new System.Drawing.Point(0, 57);
			this.groupBox.Size = new System.Drawing.Size(200, 322);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(569, 2);
			// 
			// groupTop
			// 
			this.groupTop.Controls.Add(this.garreriaButton1);
			this.groupTop.Controls.Add(this.garreriaDateCom4);
			this.groupTop.Controls.Add(this.garreRiaDateCom1);
			this.groupTop.Controls.Add(this.garreriaComboCom1);
			this.groupTop.Size = new System.Drawing.Size(566, 57);
			// 
			// garreriaComboCom1
			// 
			this.garreriaComboCom1.BackColor = System.Drawing.Color.Transparent;
			this.garreriaComboCom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.garreriaComboCom1.HelpText = "";
			this.garreriaComboCom1.LabelLength = 140;
			this.garreriaComboCom1.LabelText = "Thời gian";
			this.garreriaComboCom1.Location = new System.Drawing.Point(444, 2);
			this.garreriaComboCom1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.garreriaComboCom1.Name = "garreriaComboCom1";
			this.garreriaComboCom1.Size = new System.Drawing.Size(316, 28);
			this.garreriaComboCom1.TabIndex = 3;
			this.garreriaComboCom1.Text = "Thời gian";
			// 
			// garreRiaDateCom1
			// 
			this.garreRiaDateCom1.BackColor = System.Drawing.Color.Transparent;
			this.garreRiaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreRiaDateCom1.HelpText = "";
			this.garreRiaDateCom1.IsChanged = true;
			this.garreRiaDateCom1.LabelLength = 80;
			this.garreRiaDateCom1.LabelText = "Từ:";
			this.garreRiaDateCom1.Location = new System.Drawing.Point(223, 2);
			this.garreRiaDateCom1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.garreRiaDateCom1.Name = "garreRiaDateCom1";
			this.garreRiaDateCom1.Size = new System.Drawing.Size(215, 28);
			this.garreRiaDateCom1.TabIndex = 5;
			this.garreRiaDateCom1.Text = "Từ:";
			// 
			// garreriaDateCom4
			// 
			this.garreriaDateCom4.BackColor = System.Drawing.Color.Transparent;
			this.garreriaDateCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaDateCom4.HelpText = "";
			this.garreriaDateCom4.IsChanged = true;
			this.garreriaDateCom4.LabelLength = 15;
			this.garreriaDateCom4.LabelText = "->";
			this.garreriaDateCom4.Location = new System.Drawing.Point(2, 34);
			this.garreriaDateCom4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.garreriaDateCom4.Name = "garreriaDateCom4";
			this.garreriaDateCom4.Size = new System.Drawing.Size(430, 28);
			this.garreriaDateCom4.TabIndex = 6;
			this.garreriaDateCom4.Text = "->";
			// 
			// garreriaButton1
			// 
			this.garreriaButton1.HelpText = "";
			((DevExpress.XtraEditors.SimpleButton)(this.garreriaButton1)).ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
			this.garreriaButton1.Location = new System.Drawing.Point(436, 34);
			this.garreriaButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.garreriaButton1.Name = "garreriaButton1";
			this.garreriaButton1.Size = new System.Drawing.Size(109, 28);
			this.garreriaButton1.TabIndex = 8;
			this.garreriaButton1.Text = "Thay đổi";
			this.garreriaButton1.ToolTip = "Thay đổi nguồn dữ liệu nhân viên";
			this.garreriaButton1.Click += new System.EventHandler(this.btOK_Click);
			// 
			// Frm_Employee_Leave_Application_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1092, 588);
			this.Name = "Frm_Employee_Leave_Application_EditList";
			this.Text = "Frm_Employee_Leave_Application_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.groupTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
