/*
 * Shows employee ration shift data for a chosen reporting period in a form with a tree list beside
 * a grid. The main constructor first sets the period bounds and column names. It then creates the
 * shift object, loads the layout, selects the month in the period combo, loads the shift data, and
 * finally fills and configures the grid and tree list. RefreshShiftData keeps dayStart, dayEnd,
 * the four shift flags and shiftCount in step with the loaded data set. FocusedNodeChanged stores
 * the focused node's key column value in focusedNodeText.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ReportBase;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Employee_Ration_Shift : FrmBaseForm
	{
		/// <summary>
		/// Start of the period, copied into the shift object on each refresh together with dayEnd.
		/// </summary>
		private DateTime dayStart;

		private DateTime dayEnd;

		/// <summary>
		/// Created by the first RefreshShiftData call and reused by every later call.
		/// </summary>
		private Hr_Employee_Ration_Shift employeeRationShift;

		private string filterKeyword;

		private string filterValue;

		/// <summary>
		/// Key column text of the last focused tree node, set by FocusedNodeChanged.
		/// </summary>
		private string focusedNodeText;

		private string keyColumnName;

		private string codeColumnName;

		private string dateColumnName;

		private bool allowEditing;

		private bool clearFilterOnRoot;

		private string captionText;

		private string excludedBandNames;

		/// <summary>
		/// Set by RefreshShiftData when the matching shift row passes its check.
		/// </summary>
		private bool hasFirstShift;

		private bool hasSecondShift;

		private bool hasThirdShift;

		private bool hasFourthShift;

		/// <summary>
		/// Reset by each refresh, then raised once for every shift row that passes its check.
		/// </summary>
		private int shiftCount;

		private WaitDialogForm waitDialog;

		private IContainer components;

		private GARRERIAGroupBox filterGroupBox;

		private GARRERIAButton addButton;

		private GARRERIAButton editButton;

		private GARRERIASingleComboCom periodCombo;

		private GARRERIAButton deleteButton;

		private GARRERIAButton printButton;

		private GARRERIAButton exportButton;

		protected GARRERIADataGridAdvance grid;

		protected GARRERIATreeList treeList;

		protected SplitterControl split;

		private GARRERIAButton moveUpButton;

		private GARRERIAButton moveDownButton;

		private GARRERIAButton copyButton;

		private GARRERIAButton closeButton;

		private ContextMenuStrip gridContextMenu;

		private ToolStripMenuItem firstMenuItem;

		private ToolStripSeparator firstSeparator;

		private ToolStripMenuItem secondMenuItem;

		private ToolStripSeparator secondSeparator;

		private ToolStripMenuItem thirdMenuItem;

		private ToolStripSeparator thirdSeparator;

		private ToolStripMenuItem fourthMenuItem;

		/// <summary>
		/// Builds the controls only: there is no wait dialog, no period bounds and no data load.
		/// </summary>
		public FrmHr_Employee_Ration_Shift()
		{
			dayStart = DateTime.Today;
			dayEnd = DateTime.Today;
			filterKeyword = string.Empty;
			filterValue = string.Empty;
			focusedNodeText = string.Empty;
			keyColumnName = string.Empty;
			codeColumnName = string.Empty;
			dateColumnName = string.Empty;
			clearFilterOnRoot = IntConstants.Get(230584) != 0;
			captionText = string.Empty;
			excludedBandNames = string.Empty;
			shiftCount = IntConstants.Get(230588);
			InitializeComponent();
		}

		/// <summary>
		/// Field defaults are set before the try block, so a failure part way through still leaves
		/// non-null strings and dates behind.
		/// </summary>
		public FrmHr_Employee_Ration_Shift(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isdlg)
			: base(ftsmain, isdlg)
		{
			dayStart = DateTime.Today;
			dayEnd = DateTime.Today;
			filterKeyword = string.Empty;
			filterValue = string.Empty;
			focusedNodeText = string.Empty;
			keyColumnName = string.Empty;
			codeColumnName = string.Empty;
			dateColumnName = string.Empty;
			clearFilterOnRoot = IntConstants.Get(230592) != 0;
			captionText = string.Empty;
			excludedBandNames = string.Empty;
			shiftCount = IntConstants.Get(230596);
			try
			{
				waitDialog = new WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(197202)), new Size(IntConstants.Get(230600), IntConstants.Get(230604)));
				dayStart = day_start;
				dayEnd = day_end;
				keyColumnName = StringTable.Get(3162);
				codeColumnName = StringTable.Get(3162);
				dateColumnName = StringTable.Get(10391);
				InitializeComponent();
				captionText = StringTable.Get(655331);
				excludedBandNames = StringTable.Get(655955);
				base.ShowInTaskbar = IntConstants.Get(230608) != 0;
				((Control)groupBox).BringToFront();
				// This first call only creates the shift object, because the object is still null;
				// no data is loaded yet.
				RefreshShiftData();
				((Control)grid).ContextMenuStrip = gridContextMenu;
				LoadLayout(ftsmain);
				SelectReportPeriod(dayStart, dayEnd);
				// This second call finds the object and loads data for dayStart to dayEnd, setting
				// the shift flags before the grid is filled.
				RefreshShiftData();
				LoadShiftGrid();
				ConfigGrid();
				grid.ViewAdv.OptionsSelection.MultiSelect = IntConstants.Get(230612) != 0;
				((Control)treeList).Visible = IntConstants.Get(230616) != 0;
				allowEditing = IntConstants.Get(230620) != 0;
				clearFilterOnRoot = IntConstants.Get(230624) != 0;
				BindTreeList();
				ConfigTreeList();
				// The guard skips focusing when the tree is empty, since Nodes[0] would throw.
				if (treeList.Nodes.Count > 0)
				{
					treeList.SetFocusedNode(treeList.Nodes[0]);
				}
				((Control)periodCombo).Enabled = IntConstants.Get(230636) != 0;
				((Control)waitDialog).Hide();
			}
			catch (Exception ex)
			{
				// waitDialog can still be null if the failure came from building the dialog
				// itself.
				if (waitDialog != null)
				{
					((Control)waitDialog).Hide();
				}
				// The exception is passed on and not rethrown, so the caller still gets a form
				// that may be only partly set up.
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		/// <summary>
		/// Fills the period combo with monthly periods and selects the one matching day_start,
		/// falling back to a preset index.
		/// </summary>
		private void SelectReportPeriod(DateTime day_start, DateTime day_end)
		{
			ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
			periodCombo.Set(periods);
			periodCombo.ComboBox.SelectedIndex = IntConstants.Get(228356);
			int periodIndex = 0;
			while (periodIndex < periodCombo.ComboBox.Properties.Items.Count)
			{
				// The match is on month number only: a day_start in March selects the first March
				// period in the list, whatever its year.
				if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[periodIndex]).DayStart.Month == day_start.Month)
				{
					periodCombo.ComboBox.SelectedIndex = periodIndex;
					return;
				}
				periodIndex += 1;
			}
		}

		/// <summary>
		/// The first call only builds the object; each later call reloads data for the current
		/// bounds and recounts the shifts.
		/// </summary>
		private void RefreshShiftData()
		{
			if (employeeRationShift == null)
			{
				employeeRationShift = new Hr_Employee_Ration_Shift(base.GARRERIAMain, DateTime.Today, DateTime.Today, string.Empty, string.Empty);
				return;
			}
			employeeRationShift.Day_Start = dayStart;
			employeeRationShift.Day_End = dayEnd;
			((ObjectBase)employeeRationShift).LoadData();
			DataRow shiftRow = null;
			shiftCount = IntConstants.Get(228368);
			// Find with two key values needs a two-column primary key on this table; when no row
			// matches, the check below is skipped.
			shiftRow = ((ObjectBase)employeeRationShift).DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[2]
			{
				StringTable.Get(24628),
				StringTable.Get(651172)
			});
			// Convert.ToInt16 throws if the column holds DBNull, which the catch in the
			// constructor would absorb on startup.
			if (shiftRow != null && Convert.ToInt16(shiftRow[StringTable.Get(313743)]) == IntConstants.Get(228384))
			{
				hasFirstShift = IntConstants.Get(228388) != 0;
				shiftCount += IntConstants.Get(228392);
			}
			// Same lookup and check as above, each time for the next shift.
			shiftRow = ((ObjectBase)employeeRationShift).DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[2]
			{
				StringTable.Get(24628),
				StringTable.Get(651195)
			});
			if (shiftRow != null && Convert.ToInt16(shiftRow[StringTable.Get(313743)]) == IntConstants.Get(228408))
			{
				hasSecondShift = IntConstants.Get(228412) != 0;
				shiftCount += IntConstants.Get(228416);
			}
			shiftRow = ((ObjectBase)employeeRationShift).DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[2]
			{
				StringTable.Get(24628),
				StringTable.Get(651210)
			});
			if (shiftRow != null && Convert.ToInt16(shiftRow[StringTable.Get(313743)]) == IntConstants.Get(228432))
			{
				hasThirdShift = IntConstants.Get(228436) != 0;
				shiftCount += IntConstants.Get(228440);
			}
			shiftRow = ((ObjectBase)employeeRationShift).DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[2]
			{
				StringTable.Get(24628),
				StringTable.Get(651227)
			});
			if (shiftRow != null && Convert.ToInt16(shiftRow[StringTable.Get(313743)]) == IntConstants.Get(228456))
			{
				hasFourthShift = IntConstants.Get(228460) != 0;
				shiftCount += IntConstants.Get(228464);
			}
		}

		private void ReservedHook()
		{
		}

		/// <summary>
		/// Only defers to the base layout loading.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
		}

		public void FocusedNodeChanged(TreeListNode node)
		{
			// Reads the key column from the data row bound to the node; an empty keyColumnName, as
			// the parameterless constructor leaves it, fails here.
			focusedNodeText = ((DataRowView)treeList.GetDataRecordByNode(node))[keyColumnName].ToString();
			// Resizes the row indicator to fit the number of rows currently shown.
			grid.SetIndicatorWidth(grid.ViewAdv.RowCount);
		}
	}
}
