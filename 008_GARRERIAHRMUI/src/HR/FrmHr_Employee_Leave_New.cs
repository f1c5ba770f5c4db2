/*
 * Edits employee leave for a date range in an MDI child form with a tree list beside a grid. The
 * constructor stores the range, sets the relation field names, binds and configures the tree and
 * then the grid, loads the layout and selects the report period matching the range. LoadData keeps
 * two business objects: a second leave object whose table is copied, with a three-column key, into
 * the main object's DataSet, and the main object, whose three tables are emptied before it
 * reloads. Choosing a period in the combo updates the range and the date editors, then calls
 * LoadData again.
 */
namespace GARRERIA.HRMUI.HR
{
	using Resources;
	using IntConstants = Resources.IntConstants;
	using StringTable = Resources.StringTable;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraTreeList;

	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.HRMBusiness.HR;

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmHr_Employee_Leave_New : FrmDataEditList
	{
		/// <summary>
		/// Typed view of the base DataObject, set on the first LoadData call; its DataSet also
		/// receives the table copied from employeeLeave2.
		/// </summary>
		private Hr_Employee_Leave_New employeeLeave;
		/// <summary>
		/// Second leave object; its table is copied into employeeLeave's DataSet on each LoadData
		/// call after the first.
		/// </summary>
		private Hr_Employee_Leave employeeLeave2;
		/// <summary>
		/// Current range, written by the constructor, the Start_date and End_date setters and the
		/// period combo; LoadData passes it to both business objects.
		/// </summary>
		private DateTime startDate;
		private DateTime endDate;
		private int filterToggleCount;
		private int hintTicks;
		private Guid leaveId;
		private string filterText = string.Empty;
		private DateTime filterDate = DateTime.Today;
		private DevExpress.Utils.ToolTipController hintController = new DevExpress.Utils.ToolTipController();

		public FrmHr_Employee_Leave_New()
		{
			InitializeComponent();
		}

		public FrmHr_Employee_Leave_New(GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date)
					: base(ftsmain)
		{
			filterText = string.Empty;
			filterDate = DateTime.Today;
			hintController = new DevExpress.Utils.ToolTipController();
			startDate = _start_date;
			endDate = _end_date;
			// filterDate begins at the given start day rather than today.
			filterDate = _start_date;
			InitializeComponent();
			this.MdiParent = MainFormHolder.SharedForm;
			RelTreeListIdField = StringTable.Get(3162);
			RelGridIdField = StringTable.Get(3162);
			ParentRelGridIdField = StringTable.Get(10391);
			ShowTreeList = IntConstants.Get(604744) != 0;
			BindTreeList();
			ConfigTreeList();
			// The tree node at the configured index is focused only when the tree has more nodes
			// than the configured count, and this happens before BindGrid runs.
			if (this.treeList.Nodes.Count > IntConstants.Get(604748))
			{
				this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.Get(604752)]);
			}

			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
			SelectReportPeriod(startDate, endDate);
		}

		public DateTime Start_date
		{
			get
			{
				return startDate;
			}

			set
			{
				// Only the field changes; nothing reloads until LoadData next runs.
				startDate = value;
			}
		}

		public DateTime End_date
		{
			get
			{
				return endDate;
			}

			set
			{
				endDate = value;
			}
		}

		public override void LoadData()
		{
			// The first call only creates this object and does not load it. The copy below runs on
			// later calls, when employeeLeave already exists because it is set further down on the
			// first call.
			if (employeeLeave2 == null)
			{
				employeeLeave2 = new Hr_Employee_Leave(GARRERIAMain, IntConstants.Get(602344) != 0);
			} 
			else
			{
				employeeLeave2.Start_date = startDate;
				employeeLeave2.End_date = endDate;
				employeeLeave2.LoadData();
				// Any earlier copy is removed so that adding the fresh copy does not clash with an
				// existing table name.
				if (employeeLeave.DataSet.Tables[StringTable.Get(122960)] != null)
				{
					employeeLeave.DataSet.Tables.Remove(StringTable.Get(122960));
				}

				employeeLeave.DataSet.Tables.Add(employeeLeave2.DataTable.Copy());
				// Three columns of the copied table become its primary key.
				var _pKs = DataColumnArrayFactory.Create(IntConstants.Get(602348));
				_pKs[IntConstants.Get(602352)] = employeeLeave.DataSet.Tables[StringTable.Get(122960)].Columns[StringTable.Get(4996)];
				_pKs[IntConstants.Get(602356)] = employeeLeave.DataSet.Tables[StringTable.Get(122960)].Columns[StringTable.Get(1671014)];
				_pKs[IntConstants.Get(602360)] = employeeLeave.DataSet.Tables[StringTable.Get(122960)].Columns[StringTable.Get(1671035)];
				var table = employeeLeave.DataSet.Tables[StringTable.Get(122960)];
				table.PrimaryKey = _pKs;
				// AcceptChanges marks the copied rows as unchanged, so they do not count as
				// pending edits.
				employeeLeave.DataSet.Tables[StringTable.Get(122960)].AcceptChanges();
			}

			if (employeeLeave == null)
			{
				DataObject = new Hr_Employee_Leave_New(GARRERIAMain, IntConstants.Get(602364) != 0);
				employeeLeave = EmployeeLeaveNewCaster.Cast(DataObject);
			} 
			else
			{
				employeeLeave.Start_date = startDate;
				employeeLeave.End_date = endDate;
				// These three tables, when present, are emptied before the main object reloads for
				// the new range.
				if (employeeLeave.DataSet.Tables[StringTable.Get(1678417)] != null)
				{
					employeeLeave.DataSet.Tables[StringTable.Get(1678417)].Clear();
				}

				if (employeeLeave.DataSet.Tables[StringTable.Get(1678452)] != null)
				{
					employeeLeave.DataSet.Tables[StringTable.Get(1678452)].Clear();
				}

				if (employeeLeave.DataSet.Tables[StringTable.Get(1678487)] != null)
				{
					employeeLeave.DataSet.Tables[StringTable.Get(1678487)].Clear();
				}

				employeeLeave.LoadData();
			}
		}

		/// <summary> Bind combobox Report Period
		/// <para> Bind report period combobox and select the period matching the start and end day</para>
		/// </summary>
		/// <param name="_start_date"> Start day select on calendar</param>
		/// <param name="_end_date"> End day select on calendar</param>
		private void SelectReportPeriod(DateTime _start_date, DateTime _end_date)
		{
			ArrayList _reportPeriods = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
			this.periodCombo.Set(_reportPeriods);
			// The start index and step come from configured constants. The first item whose start
			// day and end day both match the range is selected.
			for (int i = IntConstants.Get(602368); i < this.periodCombo.ComboBox.Properties.Items.Count; i += IntConstants.Get(602372))
			{
				ReportPeriod _reportPeriod = ReportPeriodCaster.CastToReportPeriod((object)this.periodCombo.ComboBox.Properties.Items[i]);
				if (DateTimeEquality.AreEqual(_reportPeriod.DayStart, _start_date))
				{
					if (DateTimeEquality.AreEqual(_reportPeriod.DayEnd, _end_date))
					{
						this.periodCombo.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}

			// If the search leaves the selection at the configured value, a fallback index is
			// selected instead.
			if (this.periodCombo.ComboBox.SelectedIndex == IntConstants.Get(602376))
			{
				this.periodCombo.ComboBox.SelectedIndex = IntConstants.Get(602380);
			}
		}

		private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// When CheckChanged returns the configured value, the range, the date editors and
				// the data are all left as they were.
				if ((int)CheckChanged() == IntConstants.Get(602384))
				{
					return;
				}

				ReportPeriod _reportPeriod = ReportPeriodCaster.CastToReportPeriod((object)this.periodCombo.ComboBox.SelectedItem);
				// The range is updated before LoadData, which reads startDate and endDate.
				startDate = _reportPeriod.DayStart;
				endDate = _reportPeriod.DayEnd;
				this.dateFrom.DateTime.EditValue = _reportPeriod.DayStart;
				this.dateTo.DateTime.EditValue = _reportPeriod.DayEnd;
				this.LoadData();
			}
			catch (GARRERIAException er)
			{
				// Only GARRERIAException is handled here; any other exception propagates to the
				// caller.
				base.GARRERIAMain.ExceptionManager.ProcessException(er);
			}
		}
	}
}
