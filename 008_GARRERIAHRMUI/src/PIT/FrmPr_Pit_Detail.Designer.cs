using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using Resources;
using ItemClickEventArgs = DevExpress.XtraBars.ItemClickEventArgs;
using ItemClickEventHandler = DevExpress.XtraBars.ItemClickEventHandler;

namespace GARRERIA.HRMUI.PIT
{
	public class FrmPr_Pit_Detail : FrmDataEditList
	{
		private DateTime day_start = DateTime.Today;
		private DateTime day_end = DateTime.Today;
		private HRMBusiness.PIT.Pr_Pit_Detail obbjPr_Pit_Detail;
		private string oldTreeListId = string.Empty;
		private string oldIsParentContract = string.Empty;
		private GARRERIAFunction myFunction;
		private bool isBusy;
		private DateTime day_start_compare = DateTime.Today;
		private DateTime day_end_compare = DateTime.Today;
		private string typeData = string.Empty;
		private string documentfolder = string.Empty;
		private IContainer components;
		private BarManager bmStore;
		private Bar Bar1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl customizationDockingPanel;
		private BarDockControl contextFormDockingPanel;
		private RepositoryItemComboBox gltListPrEmployeesCommission;
		private BarButtonItem newPitTemplate;
		private BarButtonItem bbiSaveAttributes;
		private BarButtonItem bbiSaveAs;
		private BarButtonItem mnuLock;
		private BarButtonItem toolUpdate;
		private GARRERIAGroupBox groupBoxButton;
		private GARRERIAGroupBox groupBoxPeriod;
		private GARRERIASingleComboCom cbxPeriodMonthQuater;
		private GARRERIAButton btnTinhKQ;
		private GARRERIAButton btnPitDetailInfo;
		private GARRERIAButton btnViewData;
		private GARRERIAButton btnTaxDetail;
		private BarSubItem btrTKB;
		private BarButtonItem miExcelDemand2_2_11;
		private BarButtonItem miExcelDemand2_2_4;
		private BarButtonItem miExcelDemand2_2_2;
		private GARRERIAButton btnWebTaxDetail;
		private BarButtonItem BarMiExcelDemand2_2_4;
		private BarButtonItem BarMiExcelDemand2_2_3;
		private BarButtonItem miExcelDemand2_2_12;
		private GARRERIATextCom txtDocumentFolder;
		private GARRERIAButton btnDocumentFolder;
		private GARRERIAButton btnWriteFolder;
		private GARRERIAUpDownCom nmuMonth;
		private GARRERIACheckCom chkUpDateAll;
		private GARRERIAButton btnUpdateListValue;
		private GARRERIANumericCom numericMinSalaryAmount;
		public FrmPr_Pit_Detail(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData) : base(ftsmain)
		{
			this.day_start = DateTime.Today;
			this.day_end = DateTime.Today;
			this.oldTreeListId = string.Empty;
			this.oldIsParentContract = string.Empty;
			this.day_end_compare = DateTime.Today;
			this.day_start_compare = DateTime.Today;
			this.day_start = day_start;
			this.day_end = day_end;
			this.day_start_compare = day_start;
			this.day_end_compare = day_end;
			this.typeData = typeData;
			HRMBusiness.PR.Period_Payroll.GetPeriodDate(base.GARRERIAMain, day_start, day_end, out this.day_start, out this.day_end);
			this.RelTreeListIdField = StringTable.Get(3162);
			this.RelGridIdField = StringTable.Get(3162);
			this.ParentRelGridIdField = StringTable.Get(59603);
			this.InitializeComponent();
			this.txtDocumentFolder.Textbox.EditValue = RegManager.GetKey(StringTable.Get(594554));
			this.InitPeriodComboBox(this.day_start, this.day_end);
			base.ShowTreeList = (IntConstants.Get(203832) != 0);
			this.LoadData();
			this.BindTreeList();
			this.BindGrid();
			base.ShowTextFooter = (IntConstants.Get(203836) != 0);
			this.ConfigGrid();
			this.ConfigTreeList();
			this.LoadLayout();
			this.SetControls();
			base.ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(203840);
			base.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(203844);
			base.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(203848);
			if (this.treeList.Nodes.Count > IntConstants.Get(203852))
			{
				this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.Get(203856)]);
			}
			this.txtDocumentFolder.Textbox.Properties.ReadOnly = (IntConstants.Get(203860) != 0);
			this.numericMinSalaryAmount.NumericTextBox.EditValue = IntConstants.Get(203864);
		}
		private void InitPeriodComboBox(DateTime day_start, DateTime day_end)
		{
			ArrayList values;
			if (this.typeData == StringTable.Get(6458))
			{
				values = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
				this.cbxPeriodMonthQuater.Set(values);
				this.cbxPeriodMonthQuater.ComboBox.SelectedIndex = IntConstants.Get(202708);
			}
			else
			{
				values = ReportPeriod.LoadReportPeriodByQuarter(base.GARRERIAMain);
				this.cbxPeriodMonthQuater.Set(values);
				this.cbxPeriodMonthQuater.ComboBox.SelectedIndex = IntConstants.Get(202712);
			}
			int num = IntConstants.Get(202716);
			while (num < this.cbxPeriodMonthQuater.ComboBox.Properties.Items.Count)
			{
				if (((ReportPeriod)this.cbxPeriodMonthQuater.ComboBox.Properties.Items[num]).DayEnd.Month == day_end.Month)
				{
					this.cbxPeriodMonthQuater.ComboBox.SelectedIndex = num;
					break;
				}
				num += IntConstants.Get(202720);
			}
		}
		public void BindGrid()
		{
			int iIntegerDigits = Convert.ToInt32(base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(249173)));
			int iRounding = Convert.ToInt32(base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(605173)));
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(202724));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(207363)), IntConstants.Get(202728) != 0, IntConstants.Get(202732) != 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(93145)), string.Empty, string.Empty);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(93164)), string.Empty, string.Empty);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(202736) != 0, IntConstants.Get(202740) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(202744) != 0, IntConstants.Get(202748) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(202752) != 0, IntConstants.Get(202756) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(202760) != 0, IntConstants.Get(202764) != 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(202768) != 0, IntConstants.Get(202772) != 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(299472)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(379408)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605212)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605257)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605308)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605339)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605370)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605429)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605468)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605515)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605568)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605623)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605666)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(600963)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(600996)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605707)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605770)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605831)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605886)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202275)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202350)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202300)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202325)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202483)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202558)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202508)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(202533)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605931)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605966)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(605987)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606016)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606045)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606084)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606129)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606166)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606197)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606226)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606267)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606308)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606349)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606404)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606437)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606470)), iIntegerDigits);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(606503)), iIntegerDigits);
			this.grid.BindData();
			this.grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
		}
		private void grid_DoubleClick(object sender, EventArgs e)
		{
		}
		public override void BindTreeList()
		{
			this.treeList.CreateTreeList(base.DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(59603));
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(202776) != 0);
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(202780) != 0);
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(202784) != 0);
			this.treeList.BindData();
		}
		public override void LoadData()
		{
			if (this.obbjPr_Pit_Detail == null)
			{
				base.DataObject = new HRMBusiness.PIT.Pr_Pit_Detail(base.GARRERIAMain, this.day_start, this.day_end, this.typeData);
				this.obbjPr_Pit_Detail = (HRMBusiness.PIT.Pr_Pit_Detail)base.DataObject;
				return;
			}
			this.obbjPr_Pit_Detail.Day_Start = this.day_start;
			this.obbjPr_Pit_Detail.Day_End = this.day_end;
			this.obbjPr_Pit_Detail.TypeData = this.typeData;
			this.obbjPr_Pit_Detail.LoadData();
		}
		public void PrintRecord(string list_child_organization)
		{
		}
		public void PrintRecordbyEmployeee(string employee_id)
		{
		}
		public override void GridCustomUnboundColumnData(GridView gridview, CustomColumnDataEventArgs e)
		{
			if (this.Grid.ViewGrid.GetDataRow(e.RowHandle) == null)
			{
				return;
			}
			if (e.Column.FieldName.Trim().ToUpper() == StringTable.Get(203318))
			{
				if (e.IsGetData)
				{
					GridCheckHeaderColumn gridCheckHeaderColumn = null;
					foreach (GridCheckHeaderColumn current in this.Grid.CheckHeader)
					{
						if (current.Column == e.Column)
						{
							gridCheckHeaderColumn = current;
							break;
						}
					}
					if (gridCheckHeaderColumn == null)
					{
						return;
					}
					if (gridCheckHeaderColumn.Selection.Count == 0 || e.ListSourceRowIndex >= gridCheckHeaderColumn.Selection.Count)
					{
						return;
					}
					if (e.IsGetData)
					{
						e.Value = Convert.ToInt16(gridCheckHeaderColumn.Selection[e.ListSourceRowIndex]);
					}
					else
					{
						gridCheckHeaderColumn.Selection[e.ListSourceRowIndex] = Convert.ToInt16(e.Value);
					}
				}
			}
		}
		protected override void LayoutGrid()
		{
			IEnumerator indexColumnEnumerator = ((System.Collections.CollectionBase)this.grid.ViewGrid.Columns).GetEnumerator();
			try
			{
				while (indexColumnEnumerator.MoveNext())
				{
					GridColumn gridColumn = (GridColumn)indexColumnEnumerator.Current;
					gridColumn.VisibleIndex = base.GARRERIAMain.GridManager.GetGridStyle(base.Name, StringTable.Get(24628), gridColumn.FieldName, gridColumn.AbsoluteIndex);
				}
			}
			finally
			{
				IDisposable indexEnumeratorDisposable = indexColumnEnumerator as IDisposable;
				if (indexEnumeratorDisposable != null)
				{
					indexEnumeratorDisposable.Dispose();
				}
			}
			IEnumerator styleColumnEnumerator = ((System.Collections.CollectionBase)this.grid.ViewGrid.Columns).GetEnumerator();
			try
			{
				while (styleColumnEnumerator.MoveNext())
				{
					GridColumn gridColumn = (GridColumn)styleColumnEnumerator.Current;
					GARRERIAGridColumnInfo garreRiaGridColumnInfo = base.GARRERIAMain.GridManager.GetGridStyleEx(base.Name, StringTable.Get(24628), gridColumn.FieldName);
					gridColumn.VisibleIndex = garreRiaGridColumnInfo.VisibleIndex;
					gridColumn.Width = garreRiaGridColumnInfo.Width;
					gridColumn.OptionsColumn.AllowEdit = garreRiaGridColumnInfo.Enabled;
					gridColumn.OptionsFilter.AllowFilter = garreRiaGridColumnInfo.Filtered;
					gridColumn.Caption = garreRiaGridColumnInfo.DisplayName;
					gridColumn.Fixed = (FixedStyle)(garreRiaGridColumnInfo.FixColumn ? IntConstants.Get(202800) : IntConstants.Get(202796));
					if (garreRiaGridColumnInfo.IsSum)
					{
						this.grid.SetSummary(gridColumn, garreRiaGridColumnInfo.SumType);
					}
					IRequire require = gridColumn as IRequire;
					if (require != null)
					{
						require.Require = garreRiaGridColumnInfo.Require;
						if (require.Require)
						{
							gridColumn.AppearanceCell.BackColor = SystemColors.Info;
							gridColumn.AppearanceCell.Options.UseBackColor = (IntConstants.Get(202804) != 0);
						}
					}
				}
			}
			finally
			{
				IDisposable styleEnumeratorDisposable = styleColumnEnumerator as IDisposable;
				if (styleEnumeratorDisposable != null)
				{
					styleEnumeratorDisposable.Dispose();
				}
			}
			if (base.GARRERIAMain.Language == Language.JP)
			{
				this.grid.SetFont(StringTable.Get(1278));
			}
			if (base.GARRERIAMain.Language == Language.LAOS)
			{
				this.grid.SetFont(StringTable.Get(1311));
			}
		}
		public override void RefreshDm()
		{
			this.DataRefresh();
		}
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}
		public override void SetControls()
		{
			this.BarMiExcelDemand2_2_4.Caption = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.BarMiExcelDemand2_2_4.Name, this.BarMiExcelDemand2_2_4.Caption);
			this.newPitTemplate.Caption = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.newPitTemplate.Name, this.newPitTemplate.Caption);
			this.mnuLock.Caption = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.mnuLock.Name, this.mnuLock.Caption);
			this.bbiSaveAs.Caption = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.bbiSaveAs.Name, this.bbiSaveAs.Caption);
			this.bbiSaveAttributes.Caption = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.bbiSaveAttributes.Name, this.bbiSaveAttributes.Caption);
			this.BarMiExcelDemand2_2_3.Caption = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.BarMiExcelDemand2_2_3.Name, this.BarMiExcelDemand2_2_3.Caption);
			this.btnViewData.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnViewData.Name + StringTable.Get(606550), this.btnViewData.Text);
			this.btnWebTaxDetail.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnWebTaxDetail.Name + StringTable.Get(606550), this.btnWebTaxDetail.Text);
			this.btnTaxDetail.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnTaxDetail.Name + StringTable.Get(606550), this.btnTaxDetail.Text);
			this.btnPitDetailInfo.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnPitDetailInfo.Name + StringTable.Get(606550), this.btnPitDetailInfo.Text);
			this.btnTinhKQ.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnTinhKQ.Name + StringTable.Get(606550), this.btnTinhKQ.Text);
		}
		private void newPitTemplate_ItemClick(object sender, ItemClickEventArgs e)
		{
			string list_child_organization = StringTable.Get(6511) + this.oldTreeListId + StringTable.Get(182151) + Dm_Pr_Organization.GetIdNodeChild(base.GARRERIAMain, this.oldTreeListId);
			list_child_organization = list_child_organization.Substring(IntConstants.Get(202808), list_child_organization.Length - IntConstants.Get(202812));
			WaitDialogForm waitDialogForm = null;
			try
			{
				if (e.Item as BarButtonItem != null)
				{
					BarButtonItem barButtonItem = (BarButtonItem)e.Item;
					if (((BarItem)barButtonItem).Tag != null)
					{
						string name = ((BarItem)barButtonItem).Tag.ToString();
					}
				}
			}
			catch (GARRERIAException ex)
			{
				if (waitDialogForm != null)
				{
					waitDialogForm.Hide();
				}
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void DataRefresh()
		{
			this.obbjPr_Pit_Detail.LoadData();
			this.grid.BindData();
		}
		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				string a = ncol.FieldName.ToUpper();
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex2)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex2);
			}
		}
		public override void FocusedNodeChanged(TreeListNode node)
		{
			try
			{
				this.oldTreeListId = string.Empty;
				this.oldIsParentContract = string.Empty;
				base.FocusedNodeChanged(node);
				this.oldTreeListId = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
				this.oldIsParentContract = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
				this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void ToolSaveList_Click(object sender, EventArgs e)
		{
			string list_child_organization = StringTable.Get(6511) + this.oldTreeListId + StringTable.Get(182151) + Dm_Pr_Organization.GetIdNodeChild(base.GARRERIAMain, this.oldTreeListId);
			list_child_organization = list_child_organization.Substring(IntConstants.Get(202816), list_child_organization.Length - IntConstants.Get(202820));
			WaitDialogForm waitDialogForm = null;
			if (this.obbjPr_Pit_Detail.Check_LockData())
			{
				GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(204048)));
				return;
			}
			try
			{
				waitDialogForm = new WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.MsgManager.Localize(StringTable.Get(288817)), new Size(IntConstants.Get(202824), IntConstants.Get(202828)));
				string text = ((Control)sender).Name.ToString();
				if (text == StringTable.Get(606567))
				{
					this.obbjPr_Pit_Detail.CreateData();
					waitDialogForm.Hide();
					GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(288848)));
				}
				else if (text == StringTable.Get(56484))
				{
					this.RefreshData();
					waitDialogForm.Hide();
					GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(288848)));
				}
				else if (text == StringTable.Get(606596))
				{
					this.obbjPr_Pit_Detail.SalaryAmount();
					this.obbjPr_Pit_Detail.PitReduction(this.day_start, this.day_end);
					this.obbjPr_Pit_Detail.PitAmout();
					waitDialogForm.Hide();
					GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(288848)));
				}
				else if (text == StringTable.Get(204122))
				{
					waitDialogForm.Hide();
				}
			}
			catch (Exception e2)
			{
				if (waitDialogForm != null)
				{
					waitDialogForm.Hide();
					waitDialogForm.Dispose();
				}
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(e2);
			}
		}
		private void RefreshData()
		{
			this.obbjPr_Pit_Detail.Day_Start = this.day_start;
			this.obbjPr_Pit_Detail.Day_End = this.day_end;
			this.obbjPr_Pit_Detail.LoadData();
			this.grid.BindData();
		}
		private void PrTypePeriodcombobox_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				ReportPeriod reportPeriod = (ReportPeriod)this.cbxPeriodMonthQuater.ComboBox.SelectedItem;
				HRMBusiness.PR.Period_Payroll.GetPeriodDate(base.GARRERIAMain, reportPeriod.DayStart, reportPeriod.DayEnd, out this.day_start, out this.day_end);
			}
			catch (GARRERIAException exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}
		private void btnViewData_Click(object sender, EventArgs e)
		{
			try
			{
				this.RefreshData();
			}
			catch (GARRERIAException exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}
		private void btnWebTaxDetail_Click(object sender, EventArgs e)
		{
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				if ((int)keyData == IntConstants.Get(202832))
				{
					this.ReLangCode();
				}
			}
			catch (Exception ex)
			{
				DialogResult dialogResult = MessageBox.Show(ex.Message);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		private void ReLangCode()
		{
		}
		private void btnDocumentFolder_Click(object sender, EventArgs e)
		{
			try
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				folderBrowserDialog.ShowNewFolderButton = (IntConstants.Get(202836) != 0);
				DialogResult dialogResult = folderBrowserDialog.ShowDialog();
				this.txtDocumentFolder.Textbox.EditValue = folderBrowserDialog.SelectedPath;
				RegManager.WriteKey(StringTable.Get(594554), this.txtDocumentFolder.Textbox.EditValue.ToString());
				if (this.txtDocumentFolder.Textbox.EditValue.ToString() == string.Empty)
				{
					GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(594589)));
				}
			}
			catch (GARRERIAException exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}
		private void btnWriteFolder_Click(object sender, EventArgs e)
		{
			try
			{
				this.documentfolder = this.txtDocumentFolder.Textbox.EditValue.ToString().Trim();
				RegManager.WriteKey(StringTable.Get(594554), this.documentfolder);
				base.GARRERIAMain.SystemVars.SetSystemVarString(StringTable.Get(606617), this.typeData);
				this.fileout_tax();
				GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(604035)));
				base.DialogResult = (DialogResult)IntConstants.Get(202840);
			}
			catch (GARRERIAException exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}
		public string GetQuaterName(DateTime day_sart)
		{
			int quarterNumber = IntConstants.Get(202844);
			int startMonth = day_sart.Month;
			if (day_sart.Month == IntConstants.Get(202852))
			{
				quarterNumber += IntConstants.Get(202856);
			}
			if (day_sart.Month == IntConstants.Get(202860))
			{
				quarterNumber += IntConstants.Get(202864);
			}
			if (day_sart.Month == IntConstants.Get(202868))
			{
				quarterNumber += IntConstants.Get(202872);
			}
			return quarterNumber.ToString(StringTable.Get(29728));
		}
		private void fileout_tax()
		{
			if (this.typeData.Length > IntConstants.Get(202876))
			{
				string outputFilePath = string.Empty;
				string arg = string.Empty;
				DbCommand sqlStringCommand;
				if (this.typeData == StringTable.Get(6458))
				{
					string[] monthlyFileNameParts = new string[IntConstants.Get(202880)];
					monthlyFileNameParts[IntConstants.Get(202884)] = this.documentfolder;
					monthlyFileNameParts[IntConstants.Get(202888)] = StringTable.Get(596245);
					monthlyFileNameParts[IntConstants.Get(202892)] = base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim().Replace(StringTable.Get(4915), "");
					monthlyFileNameParts[IntConstants.Get(202896)] = StringTable.Get(596268);
					monthlyFileNameParts[IntConstants.Get(202900)] = this.day_start.Month.ToString(StringTable.Get(29728));
					monthlyFileNameParts[IntConstants.Get(202904)] = this.day_start.Year.ToString(StringTable.Get(29728));
					monthlyFileNameParts[IntConstants.Get(202908)] = StringTable.Get(596293);
					outputFilePath = string.Concat(monthlyFileNameParts);
				}
				else if (this.typeData == StringTable.Get(596302))
				{
					string[] quarterlyFileNameParts = new string[IntConstants.Get(202912)];
					quarterlyFileNameParts[IntConstants.Get(202916)] = this.documentfolder;
					quarterlyFileNameParts[IntConstants.Get(202920)] = StringTable.Get(596245);
					quarterlyFileNameParts[IntConstants.Get(202924)] = base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim().Replace(StringTable.Get(4915), "");
					quarterlyFileNameParts[IntConstants.Get(202928)] = StringTable.Get(596315);
					quarterlyFileNameParts[IntConstants.Get(202932)] = this.GetQuaterName(this.day_start);
					quarterlyFileNameParts[IntConstants.Get(202936)] = this.day_start.Year.ToString(StringTable.Get(29728));
					quarterlyFileNameParts[IntConstants.Get(202940)] = StringTable.Get(596293);
					outputFilePath = string.Concat(quarterlyFileNameParts);
				}
				decimal num = decimal.Zero;
				decimal num2 = decimal.Zero;
				decimal num3 = decimal.Zero;
				decimal num4 = decimal.Zero;
				decimal num5 = decimal.Zero;
				decimal num6 = decimal.Zero;
				decimal num7 = decimal.Zero;
				decimal num8 = decimal.Zero;
				decimal num9 = decimal.Zero;
				decimal num10 = decimal.Zero;
				decimal num11 = decimal.Zero;
				decimal num12 = decimal.Zero;
				decimal num13 = decimal.Zero;
				if (this.typeData == StringTable.Get(6458) || this.typeData == StringTable.Get(596302))
				{
					arg = StringTable.Get(606670) + base.GARRERIAMain.BuildParameterName(StringTable.Get(93145)) + StringTable.Get(596506) + base.GARRERIAMain.BuildParameterName(StringTable.Get(93164));
					sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(arg);
					base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(93145), (DbType)IntConstants.Get(202944), this.day_start);
					base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(93164), (DbType)IntConstants.Get(202948), this.day_end);
					DataTable dataTable = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, StringTable.Get(596537));
					if (dataTable != null)
					{
						num = dataTable.Rows.Count;
					}
					arg = StringTable.Get(606842) + base.GARRERIAMain.BuildParameterName(StringTable.Get(93145)) + StringTable.Get(596506) + base.GARRERIAMain.BuildParameterName(StringTable.Get(93164));
					sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(arg);
					base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(93145), (DbType)IntConstants.Get(202952), this.day_start);
					base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(93164), (DbType)IntConstants.Get(202956), this.day_end);
					dataTable = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, StringTable.Get(596742));
					if (dataTable != null)
					{
						num3 = dataTable.Rows.Count;
					}
					arg = StringTable.Get(607024) + base.GARRERIAMain.BuildParameterName(StringTable.Get(93145)) + StringTable.Get(596506) + base.GARRERIAMain.BuildParameterName(StringTable.Get(93164));
					sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(arg);
					base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(93145), (DbType)IntConstants.Get(202960), this.day_start);
					base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(93164), (DbType)IntConstants.Get(202964), this.day_end);
					using (IDataReader dataReader = base.GARRERIAMain.DbMain.ExecuteReader(sqlStringCommand))
					{
						while (dataReader.Read())
						{
							num5 = dataReader.GetDecimal(IntConstants.Get(202968));
							num11 = dataReader.GetDecimal(IntConstants.Get(202972));
							if (dataReader.GetDecimal(IntConstants.Get(202976)) > decimal.Zero)
							{
								num11 = dataReader.GetDecimal(IntConstants.Get(202980));
							}
						}
					}
				}
				if (outputFilePath.Length > IntConstants.Get(202984))
				{
					FileStream fileStream = new FileStream(outputFilePath, (FileMode)IntConstants.Get(202988), (FileAccess)IntConstants.Get(202992));
					StreamWriter streamWriter = new StreamWriter(fileStream);
					streamWriter.WriteLine(StringTable.Get(596997));
					streamWriter.WriteLine(StringTable.Get(597127));
					streamWriter.WriteLine(StringTable.Get(597176));
					streamWriter.WriteLine(StringTable.Get(597243));
					streamWriter.WriteLine(StringTable.Get(597258));
					streamWriter.WriteLine(StringTable.Get(597369));
					streamWriter.WriteLine(StringTable.Get(597386));
					streamWriter.WriteLine(StringTable.Get(597176));
					streamWriter.WriteLine(StringTable.Get(597243));
					streamWriter.WriteLine(StringTable.Get(597407) + num.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(597521) + num2.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(597628) + num3.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(597735) + num4.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(597842) + num5.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(597949) + num6.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598056) + num7.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598163) + num8.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598270) + num9.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598377) + num10.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598484) + num11.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598591) + num12.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(598698) + num13.ToString() + StringTable.Get(597514));
					streamWriter.WriteLine(StringTable.Get(597369));
					streamWriter.WriteLine(StringTable.Get(597386));
					streamWriter.WriteLine(StringTable.Get(597176));
					streamWriter.WriteLine(StringTable.Get(597243));
					streamWriter.WriteLine(StringTable.Get(598805));
					streamWriter.WriteLine(StringTable.Get(598918));
					streamWriter.WriteLine(StringTable.Get(599031));
					streamWriter.WriteLine(StringTable.Get(599144));
					streamWriter.WriteLine(StringTable.Get(599257));
					streamWriter.WriteLine(StringTable.Get(599370));
					streamWriter.WriteLine(StringTable.Get(599483));
					streamWriter.WriteLine(StringTable.Get(597369));
					streamWriter.WriteLine(StringTable.Get(597386));
					streamWriter.WriteLine(StringTable.Get(599596));
					streamWriter.Flush();
					fileStream.Close();
				}
			}
		}
		private void rpsMoney_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				decimal d = Convert.ToDecimal(this.numericMinSalaryAmount.NumericTextBox.EditValue);
				if (this.grid.ViewGrid.RowCount > IntConstants.Get(202996))
				{
					DialogResult dialogResult = GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.MsgManager.Localize(StringTable.Get(607320)));
					if ((int)dialogResult == IntConstants.Get(203000))
					{
						int[] selectedRows = this.grid.ViewGrid.GetSelectedRows();
						if (selectedRows.Length != 0)
						{
							int[] array = selectedRows;
							for (int i = IntConstants.Get(203004); i < array.Length; i += IntConstants.Get(203008))
							{
								int num = array[i];
								this.grid.ViewGrid.SetRowCellValue(num, StringTable.Get(605987), d);
							}
						}
						else
						{
							for (int j = IntConstants.Get(203012); j < this.grid.ViewGrid.RowCount; j += IntConstants.Get(203016))
							{
								this.grid.ViewGrid.SetRowCellValue(j, StringTable.Get(605987), d);
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}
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
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Pit_Detail));
			this.bmStore = new BarManager(this.components);
			this.Bar1 = new Bar();
			this.miExcelDemand2_2_12 = new BarButtonItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.customizationDockingPanel = new BarDockControl();
			this.contextFormDockingPanel = new BarDockControl();
			this.newPitTemplate = new BarButtonItem();
			this.bbiSaveAttributes = new BarButtonItem();
			this.bbiSaveAs = new BarButtonItem();
			this.mnuLock = new BarButtonItem();
			this.toolUpdate = new BarButtonItem();
			this.btrTKB = new BarSubItem();
			this.miExcelDemand2_2_11 = new BarButtonItem();
			this.miExcelDemand2_2_4 = new BarButtonItem();
			this.miExcelDemand2_2_2 = new BarButtonItem();
			this.BarMiExcelDemand2_2_4 = new BarButtonItem();
			this.BarMiExcelDemand2_2_3 = new BarButtonItem();
			this.gltListPrEmployeesCommission = new RepositoryItemComboBox();
			this.cbxPeriodMonthQuater = new GARRERIASingleComboCom();
			this.groupBoxPeriod = new GARRERIAGroupBox();
			this.btnViewData = new GARRERIAButton();
			this.groupBoxButton = new GARRERIAGroupBox();
			this.nmuMonth = new GARRERIAUpDownCom();
			this.chkUpDateAll = new GARRERIACheckCom();
			this.btnWriteFolder = new GARRERIAButton();
			this.btnDocumentFolder = new GARRERIAButton();
			this.txtDocumentFolder = new GARRERIATextCom();
			this.btnWebTaxDetail = new GARRERIAButton();
			this.btnTaxDetail = new GARRERIAButton();
			this.btnPitDetailInfo = new GARRERIAButton();
			this.btnTinhKQ = new GARRERIAButton();
			this.btnUpdateListValue = new GARRERIAButton();
			this.numericMinSalaryAmount = new GARRERIANumericCom();
			((ISupportInitialize)this.groupGrid).BeginInit();
			this.groupGrid.SuspendLayout();
			((ISupportInitialize)this.groupBox).BeginInit();
			this.groupBox.SuspendLayout();
			((ISupportInitialize)this.groupTop).BeginInit();
			((ISupportInitialize)this.bmStore).BeginInit();
			((ISupportInitialize)this.gltListPrEmployeesCommission).BeginInit();
			((ISupportInitialize)this.groupBoxPeriod).BeginInit();
			this.groupBoxPeriod.SuspendLayout();
			((ISupportInitialize)this.groupBoxButton).BeginInit();
			this.groupBoxButton.SuspendLayout();
			base.SuspendLayout();
			this.groupGrid.Appearance.BackColor = SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = (IntConstants.Get(203020) != 0);
			this.groupGrid.Location = new Point(IntConstants.Get(203024), IntConstants.Get(203028));
			this.groupGrid.Size = new Size(IntConstants.Get(203032), IntConstants.Get(203036));
			this.groupBox.Controls.Add(this.groupBoxButton);
			this.groupBox.Controls.Add(this.groupBoxPeriod);
			this.groupBox.Dock = (DockStyle)IntConstants.Get(203040);
			this.groupBox.Location = new Point(IntConstants.Get(203044), IntConstants.Get(203048));
			this.groupBox.Size = new Size(IntConstants.Get(203052), IntConstants.Get(203056));
			this.split.Size = new Size(IntConstants.Get(203060), IntConstants.Get(203064));
			this.groupTop.Size = new Size(IntConstants.Get(203068), IntConstants.Get(203072));
			this.bmStore.AllowCustomization = (IntConstants.Get(203076) != 0);
			this.bmStore.AllowMoveBarOnToolbar = (IntConstants.Get(203080) != 0);
			this.bmStore.AllowQuickCustomization = (IntConstants.Get(203084) != 0);
			this.bmStore.AllowShowToolbarsPopup = (IntConstants.Get(203088) != 0);
			Bar[] bars = new Bar[IntConstants.Get(203092)];
			bars[IntConstants.Get(203096)] = this.Bar1;
			this.bmStore.Bars.AddRange(bars);
			this.bmStore.DockControls.Add(this.barDockControlTop);
			this.bmStore.DockControls.Add(this.barDockControlBottom);
			this.bmStore.DockControls.Add(this.customizationDockingPanel);
			this.bmStore.DockControls.Add(this.contextFormDockingPanel);
			this.bmStore.Form = this;
			BarItem[] barItems = new BarItem[IntConstants.Get(203100)];
			barItems[IntConstants.Get(203104)] = this.newPitTemplate;
			barItems[IntConstants.Get(203108)] = this.bbiSaveAttributes;
			barItems[IntConstants.Get(203112)] = this.bbiSaveAs;
			barItems[IntConstants.Get(203116)] = this.mnuLock;
			barItems[IntConstants.Get(203120)] = this.toolUpdate;
			barItems[IntConstants.Get(203124)] = this.btrTKB;
			barItems[IntConstants.Get(203128)] = this.miExcelDemand2_2_11;
			barItems[IntConstants.Get(203132)] = this.miExcelDemand2_2_4;
			barItems[IntConstants.Get(203136)] = this.miExcelDemand2_2_2;
			barItems[IntConstants.Get(203140)] = this.BarMiExcelDemand2_2_4;
			barItems[IntConstants.Get(203144)] = this.BarMiExcelDemand2_2_3;
			barItems[IntConstants.Get(203148)] = this.miExcelDemand2_2_12;
			this.bmStore.Items.AddRange(barItems);
			this.bmStore.MaxItemId = IntConstants.Get(203152);
			RepositoryItem[] repositoryItems = new RepositoryItem[IntConstants.Get(203156)];
			repositoryItems[IntConstants.Get(203160)] = this.gltListPrEmployeesCommission;
			this.bmStore.RepositoryItems.AddRange(repositoryItems);
			this.Bar1.BarName = StringTable.Get(607395);
			this.Bar1.DockCol = IntConstants.Get(203164);
			this.Bar1.DockRow = IntConstants.Get(203168);
			this.Bar1.DockStyle = (BarDockStyle)IntConstants.Get(203172);
			LinkPersistInfo[] barLinks = new LinkPersistInfo[IntConstants.Get(203176)];
			barLinks[IntConstants.Get(203180)] = new LinkPersistInfo(this.miExcelDemand2_2_12);
			this.Bar1.LinksPersistInfo.AddRange(barLinks);
			this.Bar1.OptionsBar.AllowQuickCustomization = (IntConstants.Get(203184) != 0);
			this.Bar1.OptionsBar.DisableCustomization = (IntConstants.Get(203188) != 0);
			this.Bar1.OptionsBar.DrawDragBorder = (IntConstants.Get(203192) != 0);
			this.Bar1.OptionsBar.UseWholeRow = (IntConstants.Get(203196) != 0);
			this.Bar1.Text = StringTable.Get(607395);
			this.miExcelDemand2_2_12.Caption = StringTable.Get(607406);
			this.miExcelDemand2_2_12.Id = IntConstants.Get(203200);
			this.miExcelDemand2_2_12.Name = StringTable.Get(607425);
			this.miExcelDemand2_2_12.Tag = StringTable.Get(607406);
			this.miExcelDemand2_2_12.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.barDockControlTop.CausesValidation = (IntConstants.Get(203204) != 0);
			this.barDockControlTop.Dock = (DockStyle)IntConstants.Get(203208);
			this.barDockControlTop.Location = new Point(IntConstants.Get(203212), IntConstants.Get(203216));
			this.barDockControlTop.Size = new Size(IntConstants.Get(203220), IntConstants.Get(203224));
			this.barDockControlBottom.CausesValidation = (IntConstants.Get(203228) != 0);
			this.barDockControlBottom.Dock = (DockStyle)IntConstants.Get(203232);
			this.barDockControlBottom.Location = new Point(IntConstants.Get(203236), IntConstants.Get(203240));
			this.barDockControlBottom.Size = new Size(IntConstants.Get(203244), IntConstants.Get(203248));
			this.customizationDockingPanel.CausesValidation = (IntConstants.Get(203252) != 0);
			this.customizationDockingPanel.Dock = (DockStyle)IntConstants.Get(203256);
			this.customizationDockingPanel.Location = new Point(IntConstants.Get(203260), IntConstants.Get(203264));
			this.customizationDockingPanel.Size = new Size(IntConstants.Get(203268), IntConstants.Get(203272));
			this.contextFormDockingPanel.CausesValidation = (IntConstants.Get(203276) != 0);
			this.contextFormDockingPanel.Dock = (DockStyle)IntConstants.Get(203280);
			this.contextFormDockingPanel.Location = new Point(IntConstants.Get(203284), IntConstants.Get(203288));
			this.contextFormDockingPanel.Size = new Size(IntConstants.Get(203292), IntConstants.Get(203296));
			this.newPitTemplate.Caption = StringTable.Get(607456);
			this.newPitTemplate.Id = IntConstants.Get(203300);
			this.newPitTemplate.Name = StringTable.Get(204501);
			this.newPitTemplate.Tag = StringTable.Get(607485);
			this.newPitTemplate.Visibility = (BarItemVisibility)IntConstants.Get(203304);
			this.newPitTemplate.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.bbiSaveAttributes.Caption = StringTable.Get(607500);
			this.bbiSaveAttributes.Id = IntConstants.Get(203308);
			this.bbiSaveAttributes.Name = StringTable.Get(204522);
			this.bbiSaveAttributes.Tag = StringTable.Get(607527);
			this.bbiSaveAttributes.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.bbiSaveAs.Caption = StringTable.Get(607546);
			this.bbiSaveAs.Id = IntConstants.Get(203312);
			this.bbiSaveAs.Name = StringTable.Get(204547);
			this.bbiSaveAs.Tag = StringTable.Get(607565);
			this.bbiSaveAs.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.mnuLock.Caption = StringTable.Get(607586);
			this.mnuLock.Id = IntConstants.Get(203316);
			this.mnuLock.Name = StringTable.Get(204574);
			this.mnuLock.Tag = StringTable.Get(607605);
			this.mnuLock.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.toolUpdate.Caption = StringTable.Get(186332);
			this.toolUpdate.Id = IntConstants.Get(203320);
			this.toolUpdate.Name = StringTable.Get(204618);
			this.toolUpdate.Tag = StringTable.Get(607626);
			this.toolUpdate.Visibility = (BarItemVisibility)IntConstants.Get(203324);
			this.toolUpdate.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.btrTKB.Caption = StringTable.Get(204633);
			this.btrTKB.Id = IntConstants.Get(203328);
			LinkPersistInfo[] subLinks = new LinkPersistInfo[IntConstants.Get(203332)];
			subLinks[IntConstants.Get(203336)] = new LinkPersistInfo(this.miExcelDemand2_2_11);
			subLinks[IntConstants.Get(203340)] = new LinkPersistInfo(this.miExcelDemand2_2_4);
			subLinks[IntConstants.Get(203344)] = new LinkPersistInfo(this.miExcelDemand2_2_2);
			this.btrTKB.LinksPersistInfo.AddRange(subLinks);
			this.btrTKB.Name = StringTable.Get(204688);
			this.miExcelDemand2_2_11.Caption = StringTable.Get(186332);
			this.miExcelDemand2_2_11.Id = IntConstants.Get(203348);
			this.miExcelDemand2_2_11.Name = StringTable.Get(204711);
			this.miExcelDemand2_2_11.Tag = StringTable.Get(186332);
			this.miExcelDemand2_2_11.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.miExcelDemand2_2_4.Caption = StringTable.Get(186300);
			this.miExcelDemand2_2_4.Id = IntConstants.Get(203352);
			this.miExcelDemand2_2_4.Name = StringTable.Get(204726);
			this.miExcelDemand2_2_4.Tag = StringTable.Get(186300);
			this.miExcelDemand2_2_4.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.miExcelDemand2_2_2.Caption = StringTable.Get(186268);
			this.miExcelDemand2_2_2.Id = IntConstants.Get(203356);
			this.miExcelDemand2_2_2.Name = StringTable.Get(204741);
			this.miExcelDemand2_2_2.Tag = StringTable.Get(186268);
			this.miExcelDemand2_2_2.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.BarMiExcelDemand2_2_4.Caption = StringTable.Get(607635);
			this.BarMiExcelDemand2_2_4.Id = IntConstants.Get(203360);
			this.BarMiExcelDemand2_2_4.Name = StringTable.Get(204756);
			this.BarMiExcelDemand2_2_4.Tag = StringTable.Get(607700);
			this.BarMiExcelDemand2_2_4.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.BarMiExcelDemand2_2_3.Caption = StringTable.Get(607725);
			this.BarMiExcelDemand2_2_3.Id = IntConstants.Get(203364);
			this.BarMiExcelDemand2_2_3.Name = StringTable.Get(607760);
			this.BarMiExcelDemand2_2_3.Tag = StringTable.Get(607793);
			this.BarMiExcelDemand2_2_3.ItemClick += new ItemClickEventHandler(this.newPitTemplate_ItemClick);
			this.gltListPrEmployeesCommission.AutoHeight = (IntConstants.Get(203368) != 0);
			EditorButton[] editorButtons = new EditorButton[IntConstants.Get(203372)];
			editorButtons[IntConstants.Get(203376)] = new EditorButton((ButtonPredefines)IntConstants.Get(203380));
			this.gltListPrEmployeesCommission.Buttons.AddRange(editorButtons);
			this.gltListPrEmployeesCommission.Name = StringTable.Get(204425);
			this.cbxPeriodMonthQuater.BackColor = Color.Transparent;
			this.cbxPeriodMonthQuater.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(203384), (FontStyle)IntConstants.Get(203388), (GraphicsUnit)IntConstants.Get(203392), (byte)IntConstants.Get(203396));
			this.cbxPeriodMonthQuater.HelpText = "";
			this.cbxPeriodMonthQuater.LabelText = StringTable.Get(11269);
			this.cbxPeriodMonthQuater.Location = new Point(IntConstants.Get(203400), IntConstants.Get(203404));
			this.cbxPeriodMonthQuater.Name = StringTable.Get(11292);
			this.cbxPeriodMonthQuater.Size = new Size(IntConstants.Get(203408), IntConstants.Get(203412));
			this.cbxPeriodMonthQuater.TabIndex = IntConstants.Get(203416);
			this.cbxPeriodMonthQuater.Text = StringTable.Get(11269);
			this.cbxPeriodMonthQuater.ComboChange += new ComboChangedEventHandler(this.PrTypePeriodcombobox_ComboChange);
			this.groupBoxPeriod.Controls.Add(this.btnViewData);
			this.groupBoxPeriod.Controls.Add(this.cbxPeriodMonthQuater);
			this.groupBoxPeriod.Dock = (DockStyle)IntConstants.Get(203420);
			this.groupBoxPeriod.Location = new Point(IntConstants.Get(203424), IntConstants.Get(203428));
			this.groupBoxPeriod.Name = StringTable.Get(56983);
			this.groupBoxPeriod.Size = new Size(IntConstants.Get(203432), IntConstants.Get(203436));
			this.groupBoxPeriod.TabIndex = IntConstants.Get(203440);
			this.groupBoxPeriod.Text = StringTable.Get(58906);
			this.btnViewData.HelpText = "";
			this.btnViewData.Image = ((Image)resources.GetObject(StringTable.Get(56449)));
			this.btnViewData.Location = new Point(IntConstants.Get(203444), IntConstants.Get(203448));
			this.btnViewData.Name = StringTable.Get(56484);
			this.btnViewData.Size = new Size(IntConstants.Get(203452), IntConstants.Get(203456));
			this.btnViewData.TabIndex = IntConstants.Get(203460);
			this.btnViewData.Text = StringTable.Get(30460);
			this.btnViewData.Click += new EventHandler(this.btnViewData_Click);
			this.groupBoxButton.Controls.Add(this.btnUpdateListValue);
			this.groupBoxButton.Controls.Add(this.numericMinSalaryAmount);
			this.groupBoxButton.Controls.Add(this.nmuMonth);
			this.groupBoxButton.Controls.Add(this.chkUpDateAll);
			this.groupBoxButton.Controls.Add(this.btnWriteFolder);
			this.groupBoxButton.Controls.Add(this.btnDocumentFolder);
			this.groupBoxButton.Controls.Add(this.txtDocumentFolder);
			this.groupBoxButton.Controls.Add(this.btnWebTaxDetail);
			this.groupBoxButton.Controls.Add(this.btnTaxDetail);
			this.groupBoxButton.Controls.Add(this.btnPitDetailInfo);
			this.groupBoxButton.Controls.Add(this.btnTinhKQ);
			this.groupBoxButton.Dock = (DockStyle)IntConstants.Get(203464);
			this.groupBoxButton.Location = new Point(IntConstants.Get(203468), IntConstants.Get(203472));
			this.groupBoxButton.Name = StringTable.Get(607820);
			this.groupBoxButton.Size = new Size(IntConstants.Get(203476), IntConstants.Get(203480));
			this.groupBoxButton.TabIndex = IntConstants.Get(203484);
			this.groupBoxButton.Text = StringTable.Get(457293);
			this.nmuMonth.BackColor = Color.Transparent;
			this.nmuMonth.HelpText = "";
			this.nmuMonth.IsChanged = (IntConstants.Get(203488) != 0);
			this.nmuMonth.LabelText = StringTable.Get(594781);
			this.nmuMonth.Location = new Point(IntConstants.Get(203492), IntConstants.Get(203496));
			int[] maxBits = new int[IntConstants.Get(203500)];
			maxBits[IntConstants.Get(203504)] = IntConstants.Get(203508);
			this.nmuMonth.MaxValue = new decimal(maxBits);
			int[] minBits = new int[IntConstants.Get(203512)];
			minBits[IntConstants.Get(203516)] = IntConstants.Get(203520);
			this.nmuMonth.MinValue = new decimal(minBits);
			this.nmuMonth.Name = StringTable.Get(594794);
			this.nmuMonth.Size = new Size(IntConstants.Get(203524), IntConstants.Get(203528));
			this.nmuMonth.TabIndex = IntConstants.Get(203532);
			this.nmuMonth.Text = StringTable.Get(594781);
			this.chkUpDateAll.BackColor = Color.Transparent;
			this.chkUpDateAll.HelpText = "";
			this.chkUpDateAll.LabelLenght = IntConstants.Get(203536);
			this.chkUpDateAll.LabelText = StringTable.Get(594741);
			this.chkUpDateAll.Location = new Point(IntConstants.Get(203540), IntConstants.Get(203544));
			this.chkUpDateAll.Name = StringTable.Get(594756);
			this.chkUpDateAll.Size = new Size(IntConstants.Get(203548), IntConstants.Get(203552));
			this.chkUpDateAll.TabIndex = IntConstants.Get(203556);
			this.chkUpDateAll.Text = StringTable.Get(594741);
			this.btnWriteFolder.HelpText = "";
			this.btnWriteFolder.Image = ((Image)resources.GetObject(StringTable.Get(607851)));
			this.btnWriteFolder.Location = new Point(IntConstants.Get(203560), IntConstants.Get(203564));
			this.btnWriteFolder.Name = StringTable.Get(605090);
			this.btnWriteFolder.Size = new Size(IntConstants.Get(203568), IntConstants.Get(203572));
			this.btnWriteFolder.TabIndex = IntConstants.Get(203576);
			this.btnWriteFolder.Text = StringTable.Get(605117);
			this.btnWriteFolder.ToolTip = StringTable.Get(605117);
			this.btnWriteFolder.Click += new EventHandler(this.btnWriteFolder_Click);
			this.btnDocumentFolder.HelpText = "";
			this.btnDocumentFolder.Location = new Point(IntConstants.Get(203580), IntConstants.Get(203584));
			this.btnDocumentFolder.Name = StringTable.Get(594634);
			this.btnDocumentFolder.Size = new Size(IntConstants.Get(203588), IntConstants.Get(203592));
			this.btnDocumentFolder.TabIndex = IntConstants.Get(203596);
			this.btnDocumentFolder.Text = StringTable.Get(57613);
			this.btnDocumentFolder.Click += new EventHandler(this.btnDocumentFolder_Click);
			this.txtDocumentFolder.BackColor = Color.Transparent;
			this.txtDocumentFolder.CharacterCasing = (CharacterCasing)IntConstants.Get(203600);
			this.txtDocumentFolder.DisableBackColor = Color.WhiteSmoke;
			this.txtDocumentFolder.HelpText = "";
			this.txtDocumentFolder.LabelLength = IntConstants.Get(203604);
			this.txtDocumentFolder.LabelText = StringTable.Get(594653);
			this.txtDocumentFolder.Location = new Point(IntConstants.Get(203608), IntConstants.Get(203612));
			this.txtDocumentFolder.Name = StringTable.Get(594708);
			this.txtDocumentFolder.Size = new Size(IntConstants.Get(203616), IntConstants.Get(203620));
			this.txtDocumentFolder.TabIndex = IntConstants.Get(203624);
			this.txtDocumentFolder.Text = StringTable.Get(594653);
			this.btnWebTaxDetail.HelpText = "";
			this.btnWebTaxDetail.Image = ((Image)resources.GetObject(StringTable.Get(57143)));
			this.btnWebTaxDetail.Location = new Point(IntConstants.Get(203628), IntConstants.Get(203632));
			this.btnWebTaxDetail.Name = StringTable.Get(57184);
			this.btnWebTaxDetail.Size = new Size(IntConstants.Get(203636), IntConstants.Get(203640));
			this.btnWebTaxDetail.TabIndex = IntConstants.Get(203644);
			this.btnWebTaxDetail.Text = StringTable.Get(57213);
			this.btnWebTaxDetail.ToolTip = StringTable.Get(57213);
			this.btnWebTaxDetail.Click += new EventHandler(this.btnWebTaxDetail_Click);
			this.btnTaxDetail.HelpText = "";
			this.btnTaxDetail.Image = ((Image)resources.GetObject(StringTable.Get(204830)));
			this.btnTaxDetail.Location = new Point(IntConstants.Get(203648), IntConstants.Get(203652));
			this.btnTaxDetail.Name = StringTable.Get(204122);
			this.btnTaxDetail.Size = new Size(IntConstants.Get(203656), IntConstants.Get(203660));
			this.btnTaxDetail.TabIndex = IntConstants.Get(203664);
			this.btnTaxDetail.Text = StringTable.Get(57989);
			this.btnTaxDetail.ToolTip = StringTable.Get(204873);
			this.btnTaxDetail.Click += new EventHandler(this.ToolSaveList_Click);
			this.btnPitDetailInfo.HelpText = "";
			this.btnPitDetailInfo.Image = ((Image)resources.GetObject(StringTable.Get(607890)));
			this.btnPitDetailInfo.Location = new Point(IntConstants.Get(203668), IntConstants.Get(203672));
			this.btnPitDetailInfo.Name = StringTable.Get(606567);
			this.btnPitDetailInfo.Size = new Size(IntConstants.Get(203676), IntConstants.Get(203680));
			this.btnPitDetailInfo.TabIndex = IntConstants.Get(203684);
			this.btnPitDetailInfo.Text = StringTable.Get(607931);
			this.btnPitDetailInfo.ToolTip = StringTable.Get(204974);
			this.btnPitDetailInfo.Click += new EventHandler(this.ToolSaveList_Click);
			this.btnTinhKQ.HelpText = "";
			this.btnTinhKQ.Image = ((Image)resources.GetObject(StringTable.Get(607952)));
			this.btnTinhKQ.Location = new Point(IntConstants.Get(203688), IntConstants.Get(203692));
			this.btnTinhKQ.Name = StringTable.Get(606596);
			this.btnTinhKQ.Size = new Size(IntConstants.Get(203696), IntConstants.Get(203700));
			this.btnTinhKQ.TabIndex = IntConstants.Get(203704);
			this.btnTinhKQ.Text = StringTable.Get(607985);
			this.btnTinhKQ.ToolTip = StringTable.Get(608004);
			this.btnTinhKQ.Click += new EventHandler(this.ToolSaveList_Click);
			this.btnUpdateListValue.HelpText = "";
			this.btnUpdateListValue.Image = ((Image)resources.GetObject(StringTable.Get(295611)));
			this.btnUpdateListValue.Location = new Point(IntConstants.Get(203708), IntConstants.Get(203712));
			this.btnUpdateListValue.Name = StringTable.Get(295642);
			this.btnUpdateListValue.Size = new Size(IntConstants.Get(203716), IntConstants.Get(203720));
			this.btnUpdateListValue.TabIndex = IntConstants.Get(203724);
			this.btnUpdateListValue.Text = StringTable.Get(28544);
			this.btnUpdateListValue.ToolTip = StringTable.Get(608057);
			this.btnUpdateListValue.Click += new EventHandler(this.rpsMoney_EditValueChanged);
			this.numericMinSalaryAmount.BackColor = Color.Transparent;
			this.numericMinSalaryAmount.HelpText = "";
			this.numericMinSalaryAmount.IsChanged = (IntConstants.Get(203728) != 0);
			this.numericMinSalaryAmount.LabelLength = IntConstants.Get(203732);
			this.numericMinSalaryAmount.LabelText = StringTable.Get(608086);
			this.numericMinSalaryAmount.Location = new Point(IntConstants.Get(203736), IntConstants.Get(203740));
			this.numericMinSalaryAmount.Max = new decimal(new int[IntConstants.Get(203744)]);
			this.numericMinSalaryAmount.Min = new decimal(new int[IntConstants.Get(203748)]);
			this.numericMinSalaryAmount.Name = StringTable.Get(608101);
			this.numericMinSalaryAmount.Size = new Size(IntConstants.Get(203752), IntConstants.Get(203756));
			this.numericMinSalaryAmount.TabIndex = IntConstants.Get(203760);
			this.numericMinSalaryAmount.Text = StringTable.Get(608086);
			base.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(203764), IntConstants.FloatResources(203768));
			base.AutoScaleMode = (AutoScaleMode)IntConstants.Get(203772);
			base.ClientSize = new Size(IntConstants.Get(203776), IntConstants.Get(203780));
			base.Controls.Add(this.customizationDockingPanel);
			base.Controls.Add(this.contextFormDockingPanel);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = StringTable.Get(608120);
			this.Text = StringTable.Get(608120);
			base.Controls.SetChildIndex(this.barDockControlTop, IntConstants.Get(203784));
			base.Controls.SetChildIndex(this.barDockControlBottom, IntConstants.Get(203788));
			base.Controls.SetChildIndex(this.contextFormDockingPanel, IntConstants.Get(203792));
			base.Controls.SetChildIndex(this.customizationDockingPanel, IntConstants.Get(203796));
			base.Controls.SetChildIndex(this.groupTop, IntConstants.Get(203800));
			base.Controls.SetChildIndex(this.groupBox, IntConstants.Get(203804));
			base.Controls.SetChildIndex(this.groupGrid, IntConstants.Get(203808));
			((ISupportInitialize)this.groupGrid).EndInit();
			this.groupGrid.ResumeLayout(IntConstants.Get(203812) != 0);
			((ISupportInitialize)this.groupBox).EndInit();
			this.groupBox.ResumeLayout(IntConstants.Get(203816) != 0);
			((ISupportInitialize)this.groupTop).EndInit();
			((ISupportInitialize)this.bmStore).EndInit();
			((ISupportInitialize)this.gltListPrEmployeesCommission).EndInit();
			((ISupportInitialize)this.groupBoxPeriod).EndInit();
			this.groupBoxPeriod.ResumeLayout(IntConstants.Get(203820) != 0);
			((ISupportInitialize)this.groupBoxButton).EndInit();
			this.groupBoxButton.ResumeLayout(IntConstants.Get(203824) != 0);
			base.ResumeLayout(IntConstants.Get(203828) != 0);
		}
	}
}
