/*
 * Shows one period's salary rows for a given data type. An organization tree sits beside a grid of
 * per-employee rows, and a top panel holds period, date, employee and print controls. The full
 * constructor checks access first, then creates and loads the business object, picks a period in
 * the combo, and binds the tree and the grid. The period combo only copies dates into the editors
 * and the period fields. The reload button reads those values back and reloads the shared business
 * object. Printing goes through a filter dialog that chooses a monthly or a yearly print form.
 */
namespace GARRERIA.HRMUI.PR
{

	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Security;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using GARRERIA.HRMBusiness.PR;
	using GARRERIA.HRMUI.Systems;
	using GARRERIA.ShareBusiness;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Columns;
	using Resources;
	using StringTable = Resources.StringTable;
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for FrmPr_Employee_Salary_List.
	/// </summary>
	public class FrmPr_Employee_Salary_List : FrmDataList
	{
		/// <summary>
		/// First day of the period in use. It is set by the constructor, the period combo and the
		/// reload handler, and it is passed to the business object and to every print and config
		/// form.
		/// </summary>
		private DateTime _day_Start;
		/// <summary>
		/// Last day of the period in use, kept in step with _day_Start. Its month also chooses the
		/// preselected entry in the period combo.
		/// </summary>
		private DateTime _day_End;
		private GARRERIAMain _ftsmain;
		/// <summary>
		/// Typed reference to the same object as DataObject. It is assigned only in the first
		/// branch of LoadData, so every member that uses it relies on LoadData having run first.
		/// </summary>
		private Pr_Employee_Salary_List _pr_Employee_Salary_List;
		private GARRERIAFunction _function;
		/// <summary>
		/// Row returned by the access check. A null result never gets stored here, because
		/// CheckSecurity throws before returning.
		/// </summary>
		private DataRow _dataRow_SalaryLock;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Employee filter copied into the business object by LoadData. When it is non-empty,
		/// InitComponentsValue also prefills the employee lookup with it.
		/// </summary>
		private string _employee_Id = string.Empty;
		/// <summary>
		/// Organization id of the focused tree node, or empty when none could be read. The yearly
		/// print path that covers a whole list is used only when this is non-empty.
		/// </summary>
		private string _OrganizationUnitFind = string.Empty;
		private string _sCondition = string.Empty;
		/// <summary>
		/// Salary data type given to the constructor. It becomes part of the form Name and is
		/// passed to the business object, the access check and the print and config forms.
		/// </summary>
		private string _typeData = string.Empty;

		#region Designer

		private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel_configReport;
		private GARRERIA.Base.Controls.GARRERIASingleComboCom GARRERIASingleComboCom;
		private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_Salary_Config;
		private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom_End;
		private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom_Start;
		private GARRERIA.Base.Controls.GARRERIANameIDCom garreriaNameIDCom_ID;
		private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom_Option;
		private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_Print;
		private GARRERIA.Base.Controls.GARRERIACalculatorCom GARRERIACalculatorCom;
		private GARRERIA.Base.Controls.GARRERIAButton GARRERIAButton_Sign;

		#endregion Controls

		#region Constructor

		/// <summary>
		/// Builds only the designer controls. No access check runs and no data is loaded, so this
		/// form has no business object.
		/// </summary>
		public FrmPr_Employee_Salary_List()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor, PR
		/// </summary>
		public FrmPr_Employee_Salary_List(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData,string typeData_base, string time_TMP, string condittion)
			: base(ftsmain, StringTable.Get(152282))
		{
			//Init Components
			InitializeComponent();

			// set data
			_day_Start = day_start;
			// The period and type must be stored before CheckSecurity and LoadData, because both
			// of them read these fields.
			_day_End = day_end;
			_typeData = typeData;
			_sCondition = condittion;
			_ftsmain = ftsmain;
			// Check role
			if (!CheckSecurity())
			{
				// Marks the form as cancelled and closes it, and the return skips all data loading
				// and binding.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return;
			}
			// Set relative tree-list to grid
			RelTreeListIdField = "Organization_ID";
			// The tree and the grid are linked through Organization_ID, and Parent_Id gives the
			// tree its hierarchy, so both tables need these columns.
			RelGridIdField = "Organization_ID";
			ParentRelGridIdField = "Parent_Id";

			
			// Replaces the name set by the designer with one suffixed by the data type. LoadData
			// passes this Name to LoadDataConfig, and the config editor receives it upper-cased,
			// so each data type keeps its own config. It must be set before LoadData runs.
			Name = String.Format("{0}{1}", "FrmPr_Employee_Salary_List", _typeData);

			// Whether the tree panel shows and which list mode is used both come from integer
			// settings. A non-zero value turns the tree on.
			bool bLayout = IntConstants.Get(150716) != 0;
			ShowTreeList = bLayout;
			Mode = (ListMode)IntConstants.Get(150720);

			// Load data
			LoadData();

			// Load late period
			LoadLatePeriod(_day_Start, _day_End);

			// Bind data to tree-list
			BindTreeList();

			// Bind data to grid
			BindGrid();

			// When the tree has nodes, the first one is focused. With an empty tree no node is
			// focused and _OrganizationUnitFind stays empty.
			if (this.TreeList.Nodes.Count > 0)
				this.TreeList.SetFocusedNode(this.TreeList.Nodes[0]);


			// Config calculator
			ConfigCalculator();

			// Needs the data set built by LoadData, because the employee lookup reads its field
			// info and the V_DM_Employee table from it. It also runs after ConfigCalculator.
			InitComponentsValue();
			// Config grid
			ConfigGrid();

			// Load layout of grid
			base.LoadLayout();

			// Config Tree list
			ConfigTreeList();

		}
		#endregion Constructor

		#region LoadLayout
		/// <summary>
		/// Load layout designer
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// The base layout is applied first, so the toolbar and editing settings below override
			// whatever it set.
			base.LoadLayout(ftsmain);

			//Toolbar
			toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			// Edit, New and Delete are hidden for good, so the grid is a list to view and select
			// from, not a place to maintain records.
			toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;

			// Whether the view is editable as a whole comes from a setting. Each column's own
			// AllowEdit is then set separately below.
			grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(149472) != 0;

			// Gives every column the same AllowEdit value. The IS_SELECT override has to come
			// after this loop, or the loop would overwrite it.
			foreach ( GridColumn col in grid.ViewGrid.Columns )
			{
				grid.ViewGrid.Columns[col.FieldName].OptionsColumn.AllowEdit = IntConstants.Get(149476) != 0;
			}


			// IS_SELECT gets its own edit flag, so the selection checkboxes can stay editable
			// while the other columns are locked. The printed employee list is built from these
			// checkboxes.
			grid.ViewGrid.Columns["IS_SELECT"].OptionsColumn.AllowEdit = IntConstants.Get(149480) != 0;
		}
		#endregion LoadLayout

		#region LoadData
		/// <summary>
		/// Works in two phases. If DataObject is null, it creates the business object, loads its
		/// config under an empty name and returns without loading rows. Otherwise it copies type,
		/// period and employee filter into the object, loads the rows and then loads the config
		/// stored under this form's Name.
		/// </summary>
		public override void LoadData()
		{
			if (DataObject == null)
			{
				// The second argument is a setting read as a boolean, where non-zero means true.
				DataObject = new Pr_Employee_Salary_List(GARRERIAMain, IntConstants.Get(149484) != 0);

				// The typed field is set only here, so every later call to this method and every
				// other member uses this one instance.
				this._pr_Employee_Salary_List = (Pr_Employee_Salary_List)DataObject;

				_pr_Employee_Salary_List.LoadDataConfig(string.Empty);
				return;
			}
			// Filters are written before DataObject.LoadData, so the load always sees the current
			// type, period and employee.
			_pr_Employee_Salary_List.mTypeData = _typeData;
			_pr_Employee_Salary_List.mDay_Start = _day_Start;
			_pr_Employee_Salary_List.mDay_End = _day_End;

			_pr_Employee_Salary_List.Employee_Id = _employee_Id;

			DataObject.LoadData();
			_pr_Employee_Salary_List.LoadDataConfig(Name);
		}
		#endregion LoadData

		#region FocusedNodeChange
		/// <summary>
		/// Remembers the organization id of the newly focused node so that yearly printing can be
		/// limited to that unit. Any error is passed to the shared exception manager rather than
		/// thrown.
		/// </summary>
		public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			try
			{
				// The field is cleared first. If reading the node record fails, no stale id from
				// the previously focused node is left behind.
				_OrganizationUnitFind = String.Empty;
				base.FocusedNodeChanged(node);
				_OrganizationUnitFind = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
				// Resizes the row indicator to fit the row count left after the base class
				// refilters the grid for this node.
				grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion FocusedNodeChanged

		#region Bind Tree-list
		/// <summary>
		/// Builds the tree from the Organization_Unit table using Organization_ID as the key and
		/// Parent_Id as the parent. Parent_Id is bound but always shown as false, and the other two
		/// columns take their flag from settings.
		/// </summary>
		public override void BindTreeList()
		{
			treeList.CreateTreeList(_pr_Employee_Salary_List.DataSet.Tables["Organization_Unit"], "Organization_ID", "Parent_Id");

			treeList.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Organization_ID"), IntConstants.Get(149488) != 0);
			treeList.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Parent_Id"), false);
			treeList.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Text_Name"), IntConstants.Get(149496) != 0);

			treeList.BindData();
		}
		#endregion Bind Tree-list

		#region Period
		/// <summary>
		/// Fills the period combo with monthly periods and selects the first one whose end month
		/// equals the month of day_End. The year is not compared, so a day_End in month 3 selects
		/// the first period ending in any month 3. If nothing matches, the selection is left
		/// unchanged.
		/// </summary>
		private void LoadLatePeriod(DateTime day_Start, DateTime day_End)
		{
			ArrayList arrTimeFollow = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, IntConstants.Get(149500) != 0);

			GARRERIASingleComboCom.Set(arrTimeFollow);

			for (int i = 0; i < GARRERIASingleComboCom.ComboBox.Properties.Items.Count; ++i)
				if (((ReportPeriod)GARRERIASingleComboCom.ComboBox.Properties.Items[i]).DayEnd.Month == day_End.Month)
				{
					GARRERIASingleComboCom.ComboBox.SelectedIndex = i;
					break;
				}
		}
		#endregion

		#region Security
		/// <summary>
		/// Returns true when a row comes back for the current data type. When none comes back it
		/// throws a GARRERIAException with two message arguments, so no data is loaded.
		/// </summary>
		private bool CheckSecurity()
		{
			_dataRow_SalaryLock = Pr_Employee_Salary_Sec_User.Check_Sec_User(GARRERIAMain, _typeData);

			// check lock form
			if (_dataRow_SalaryLock == null)
				throw new GARRERIAException(@"CheckSecurity ""SALARY_PRODUCT""(""Act1"" = null &&  ""Role_Act1"" = 0)", new object[] { StringTable.Get(385956), StringTable.Get(385995) });

			return true;
		}
		#endregion CheckSecurity

		#region  Bind Grid
		/// <summary>
		/// Binds the grid to the business object's table and sets up every column's editor: text,
		/// combo, date, number, check and date-time. BindData runs last, after all columns are
		/// configured.
		/// </summary>
		public void BindGrid()
		{
			grid.CreateGrid(this._pr_Employee_Salary_List.DataSet, this._pr_Employee_Salary_List.DataTable, this._pr_Employee_Salary_List.TableName);
			// IS_SELECT gets a check column with a header checkbox. Its value drives the employee
			// list in the monthly print path.
			grid.SetCheckHeaderColumn(_pr_Employee_Salary_List.GetFieldInfo("IS_SELECT"));

			// Each text column takes two flags from settings and converts them to booleans.
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("ID"), IntConstants.Get(149528) != 0, IntConstants.Get(149532) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("EMPLOYEE_ID"), IntConstants.Get(149536) != 0, IntConstants.Get(149540) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("FULL_NAME"), IntConstants.Get(149544) != 0, IntConstants.Get(149548) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(149552) != 0, IntConstants.Get(149556) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Dep_Name"), IntConstants.Get(149560) != 0, IntConstants.Get(149564) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("POSITION_NAME"), IntConstants.Get(149568) != 0, IntConstants.Get(149572) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Organization_ID"), IntConstants.Get(149576) != 0, IntConstants.Get(149580) != 0);
			// Parent_Id is bound but passes false for both flags, the same as in the tree.
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Parent_Id"), false, false);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("Text_Name"), IntConstants.Get(149592) != 0, IntConstants.Get(149596) != 0);
			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(149600) != 0, IntConstants.Get(149604) != 0);
			// Is_Lock_Salary shows names looked up from the _CF_SYS_Allow_Deny table by ID.
			grid.SetComboMultiColumn(_pr_Employee_Salary_List.GetFieldInfo("Is_Lock_Salary"), _pr_Employee_Salary_List.DataSet.Tables["_CF_SYS_Allow_Deny"], "ID", "Is_Lock_Salary", ComboComType.NameOnly, IntConstants.Get(149612) != 0);
			grid.SetDateColumn(_pr_Employee_Salary_List.GetFieldInfo("INDATE"), "", "");
			grid.SetDateColumn(_pr_Employee_Salary_List.GetFieldInfo("LEAVE_OFF_DATE"), "", "");
			// These two number columns take their decimal places straight from a setting. The ones
			// that follow ask the business object for decimal places per field.
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo("SALARY_FACTOR"), IntConstants.Get(149616));

			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo("BASIC_SALARY_ALL"), IntConstants.Get(149620));

			// For each of these fields the grid asks GetDecimalPlaces with the field name and a
			// boolean setting. The same field name is also used to get the column info.
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381439)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381439), IntConstants.Get(149624) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381760)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381760), IntConstants.Get(149628) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381767)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381767), IntConstants.Get(149632) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381780)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381780), IntConstants.Get(149636) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381797)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381797), IntConstants.Get(149640) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381810)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381810), IntConstants.Get(149644) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381827)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381827), IntConstants.Get(149648) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381840)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381840), IntConstants.Get(149652) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381857)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381857), IntConstants.Get(149656) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381876)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381876), IntConstants.Get(149660) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381909)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381909), IntConstants.Get(149664) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381936)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381936), IntConstants.Get(149668) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381947)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381947), IntConstants.Get(149672) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381962)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381962), IntConstants.Get(149676) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381973)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381973), IntConstants.Get(149680) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381996)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(381996), IntConstants.Get(149684) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382019)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382019), IntConstants.Get(149688) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382042)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382042), IntConstants.Get(149692) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382065)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382065), IntConstants.Get(149696) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382088)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382088), IntConstants.Get(149700) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382111)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382111), IntConstants.Get(149704) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382134)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382134), IntConstants.Get(149708) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382157)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382157), IntConstants.Get(149712) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382180)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382180), IntConstants.Get(149716) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382205)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382205), IntConstants.Get(149720) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382230)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382230), IntConstants.Get(149724) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382255)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382255), IntConstants.Get(149728) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382280)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382280), IntConstants.Get(149732) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382305)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382305), IntConstants.Get(149736) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382330)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382330), IntConstants.Get(149740) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382355)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382355), IntConstants.Get(149744) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382380)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382380), IntConstants.Get(149748) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382405)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382405), IntConstants.Get(149752) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382430)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382430), IntConstants.Get(149756) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382455)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382455), IntConstants.Get(149760) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382472)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382472), IntConstants.Get(149764) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382489)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382489), IntConstants.Get(149768) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382506)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382506), IntConstants.Get(149772) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382523)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382523), IntConstants.Get(149776) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382540)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382540), IntConstants.Get(149780) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382557)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382557), IntConstants.Get(149784) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382574)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382574), IntConstants.Get(149788) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382591)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382591), IntConstants.Get(149792) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382608)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382608), IntConstants.Get(149796) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382625)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382625), IntConstants.Get(149800) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382674)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382674), IntConstants.Get(149804) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382727)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382727), IntConstants.Get(149808) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382776)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382776), IntConstants.Get(149812) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382831)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382831), IntConstants.Get(149816) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382874)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382874), IntConstants.Get(149820) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382925)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382925), IntConstants.Get(149824) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(382970)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(382970), IntConstants.Get(149828) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383019)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383019), IntConstants.Get(149832) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203535)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203535), IntConstants.Get(149836) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203550)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203550), IntConstants.Get(149840) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203565)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203565), IntConstants.Get(149844) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203580)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203580), IntConstants.Get(149848) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203595)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203595), IntConstants.Get(149852) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203610)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203610), IntConstants.Get(149856) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203625)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203625), IntConstants.Get(149860) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203640)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203640), IntConstants.Get(149864) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(203655)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(203655), IntConstants.Get(149868) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383068)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383068), IntConstants.Get(149872) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383083)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383083), IntConstants.Get(149876) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383098)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383098), IntConstants.Get(149880) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383113)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383113), IntConstants.Get(149884) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383128)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383128), IntConstants.Get(149888) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383143)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383143), IntConstants.Get(149892) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383158)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383158), IntConstants.Get(149896) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383173)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383173), IntConstants.Get(149900) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383188)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383188), IntConstants.Get(149904) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383203)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383203), IntConstants.Get(149908) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383218)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383218), IntConstants.Get(149912) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383233)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383233), IntConstants.Get(149916) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383248)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383248), IntConstants.Get(149920) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383263)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383263), IntConstants.Get(149924) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383278)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383278), IntConstants.Get(149928) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383293)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383293), IntConstants.Get(149932) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383308)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383308), IntConstants.Get(149936) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383323)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383323), IntConstants.Get(149940) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383338)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383338), IntConstants.Get(149944) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383353)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383353), IntConstants.Get(149948) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383368)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383368), IntConstants.Get(149952) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383383)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383383), IntConstants.Get(149956) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383398)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383398), IntConstants.Get(149960) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383413)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383413), IntConstants.Get(149964) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383428)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383428), IntConstants.Get(149968) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383443)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383443), IntConstants.Get(149972) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383458)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383458), IntConstants.Get(149976) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(376822)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(376822), IntConstants.Get(149980) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383473)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383473), IntConstants.Get(149984) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383482)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383482), IntConstants.Get(149988) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383491)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383491), IntConstants.Get(149992) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383500)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383500), IntConstants.Get(149996) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383509)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383509), IntConstants.Get(150000) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383518)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383518), IntConstants.Get(150004) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383527)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383527), IntConstants.Get(150008) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383536)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383536), IntConstants.Get(150012) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383545)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383545), IntConstants.Get(150016) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383554)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383554), IntConstants.Get(150020) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383563)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383563), IntConstants.Get(150024) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383572)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383572), IntConstants.Get(150028) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383581)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383581), IntConstants.Get(150032) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383590)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383590), IntConstants.Get(150036) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383599)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383599), IntConstants.Get(150040) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383608)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383608), IntConstants.Get(150044) != 0));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(383617)), _pr_Employee_Salary_List.GetDecimalPlaces(StringTable.Get(383617), IntConstants.Get(150048) != 0));

			#region Columns temp

			// Adds a number column for each entry in the extra column list. Entries are counted in
			// Pr_Employee_Salary but read from Pr_Employee_Salary_List. Each field name is the
			// entry minus its first 4 characters and its last one. For an entry of length 12,
			// Substring(4, 7) keeps the characters at index 4 through 10.
			for (int i = 0; i<Pr_Employee_Salary.ARR_LIST_COLUMN_TMP.Length; ++i)
				grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(Pr_Employee_Salary_List.ARR_LIST_COLUMN_TMP[i].Substring(4, Pr_Employee_Salary_List.ARR_LIST_COLUMN_TMP[i].Length - 5))
				, _pr_Employee_Salary_List.GetDecimalPlaces(Pr_Employee_Salary_List.ARR_LIST_COLUMN_TMP[i].Substring(4, Pr_Employee_Salary_List.ARR_LIST_COLUMN_TMP[i].Length - 5), IntConstants.Get(150072) != 0));

			#endregion Columns temp

			// These four fields are shown as checkboxes. The first one is also the second
			// condition the monthly list print checks.
			grid.SetCheckColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(381588)));
			grid.SetCheckColumn(_pr_Employee_Salary_List.GetFieldInfo("IS_TAX_LIMITED"));
			grid.SetCheckColumn(_pr_Employee_Salary_List.GetFieldInfo("IS_MATERNITY"));
			grid.SetCheckColumn(_pr_Employee_Salary_List.GetFieldInfo("MARITAL_STATUS"));

			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("DESCRIPTION"), IntConstants.Get(150080) != 0, IntConstants.Get(150084) != 0);

			grid.SetDateTimeColumn(_pr_Employee_Salary_List.GetFieldInfo("USER_UPDATE"), StringTable.Get(383676));

			grid.SetTextColumn(_pr_Employee_Salary_List.GetFieldInfo("DATE_UPDATE"), IntConstants.Get(150088) != 0, IntConstants.Get(150092) != 0);

			// These three number columns take their decimal places straight from a setting.
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo("Other_Of_Business_Customer"), IntConstants.Get(150096));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo("Sales_Commission_Fee_In_Month"), IntConstants.Get(150100));
			grid.SetNumberColumn(_pr_Employee_Salary_List.GetFieldInfo(StringTable.Get(365298)), IntConstants.Get(150104));
			grid.BindData();

		}
		#endregion  Bind Grid

		#region Event Change
		/// <summary>
		/// Click handler of garreriaButton_Salary_Config, which reloads the rows for the current
		/// dates and employee. The dates are taken from the editors only when both hold a value.
		/// Otherwise the last period from the constructor or the combo stays in use. Errors appear
		/// in a message box with the full exception text.
		/// </summary>
		private void GARRERIABeginChange_Event(object sender, EventArgs e)
		{
			try
			{
				if (garreriaDateCom_Start.DateTime.EditValue != null
					&& garreriaDateCom_Start.DateTime.EditValue != DBNull.Value
					&& garreriaDateCom_End.DateTime.EditValue != null
					&& garreriaDateCom_End.DateTime.EditValue != DBNull.Value)
				{
					this._day_Start = Convert.ToDateTime(garreriaDateCom_Start.DateTime.EditValue);

					this._day_End = Convert.ToDateTime(garreriaDateCom_End.DateTime.EditValue);
				}
				// The employee id is trimmed before it is used as the filter. The type is not set
				// again here, so the value stored by LoadData stays in force.
				_pr_Employee_Salary_List.Employee_Id = garreriaNameIDCom_ID.txtID.EditValue.ToString().Trim();
				_pr_Employee_Salary_List.mDay_Start = _day_Start;
				_pr_Employee_Salary_List.mDay_End = _day_End;

				// This reloads rows only. The config is not reloaded and the tree is not rebound,
				// unlike LoadData.
				DataObject.LoadData();
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
			}
		}

		/// <summary>
		/// Runs the lookup on the sending control. If the control reports a change, it ends the
		/// current edit on the salary table's binding so that the picked value is committed.
		/// </summary>
		private void garreriaNameIDCom_ID_Lookup(object sender, EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
				if (((GARRERIANameIDCom)sender).IsChanged)
					BindingContext[_pr_Employee_Salary_List.DataSet, _pr_Employee_Salary_List.TableName].EndCurrentEdit();
			}
			catch (GARRERIAException garreriaEx)
			{
				GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		#region GetFrmDicList
		/// <summary>
		/// Hands the lookup of the dictionary list form type, by table name, to the shared helper.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		#endregion GetFrmDicList

		#region Variables for Designer
		/// <summary>
		/// Replaces the calculator's designer font with the common font family at size 10. This
		/// works only because it runs after InitializeComponent.
		/// </summary>
		private void ConfigCalculator()
		{
			this.GARRERIACalculatorCom.Calculator.Font = new Font(CommonGARRERIA.FONT_FAMILY, 10f);
		}
		/// <summary>
		/// Sets up the employee lookup: its id length comes from the EMPLOYEE_ID field, and it is
		/// bound to the V_DM_Employee table in the loaded data set as a grid list. A preset
		/// employee id is written in before UpdateInfo refreshes the shown name.
		/// </summary>
		private void InitComponentsValue()
		{
			#region Components
            
            this.garreriaNameIDCom_ID.SetTextLength(_pr_Employee_Salary_List.GetFieldInfo("EMPLOYEE_ID"));
			this.garreriaNameIDCom_ID.Set(GARRERIAMain, _pr_Employee_Salary_List.DataSet, "V_DM_Employee", ListType.GRID, true);
			if (this._employee_Id.Length > 0) this.garreriaNameIDCom_ID.txtID.EditValue = this._employee_Id;
			garreriaNameIDCom_ID.UpdateInfo();
			#endregion
		}
		#endregion Variables for Designer

		#region GARRERIASingleComboCom_ComboChange
		/// <summary>
		/// Copies the selected period into both date editors and into the period fields, but does
		/// not reload. New rows appear only after the reload button runs GARRERIABeginChange_Event.
		/// Only a GARRERIAException is caught here, and other exceptions propagate.
		/// </summary>
		private void GARRERIASingleComboCom_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				ReportPeriod reportPeriod = (ReportPeriod)GARRERIASingleComboCom.ComboBox.SelectedItem;
				garreriaDateCom_Start.DateTime.EditValue = reportPeriod.DayStart;
				garreriaDateCom_End.DateTime.EditValue = reportPeriod.DayEnd;

				this._day_Start = reportPeriod.DayStart;
				this._day_End = reportPeriod.DayEnd;
			}
			catch (GARRERIAException garreriaEx)
			{
				GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
			}
		}
		#endregion GARRERIASingleComboCom_ComboChange

		#region Grid Salary Print
		/// <summary>
		/// Just calls the base print. It is kept as an override point.
		/// </summary>
		public override void PrintRecord()
		{
			base.PrintRecord();
		}

		#endregion Grid Salary Print

		/// <summary>
		/// Opens the print filter dialog and chooses a print form from its answers. When f.GetMonth
		/// is set, a monthly FrmPr_Employee_Salary_Print is used for the checked list, for the
		/// focused employee or for everyone. When it is not set, a yearly
		/// FrmPr_Employee_Salary_Year_Print is used for the focused organization unit, for the
		/// focused employee or for everyone.
		/// </summary>
		private void garreriaButton_Print_Click(object sender, System.EventArgs e)
		{
			// The access check sits outside the try, so a failure here goes to the caller instead
			// of the exception manager below.
			GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY,
												  MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY,
												  DataAction.ExecuteAction,
												  String.Empty);
			try
			{
				// With no rows loaded, the button does nothing and no dialog opens.
				if (this._pr_Employee_Salary_List.DataTable.Rows.Count > 0)
				{
					FrmChoose_Condition_Filter f = new FrmChoose_Condition_Filter(GARRERIAMain);

					if (f.ShowDialog() == DialogResult.OK)
					{
						if (f.GetMonth)
						{
							if (f.GetList_Em)
							{
								string _ListEmployee = string.Empty;
								string _ListEmployee_Base = string.Empty;
								foreach (DataRow rowPR in _pr_Employee_Salary_List.DataTable.Rows)
								{
									// Deleted rows are skipped because their values cannot be read
									// through the current version.
									if (rowPR.RowState != DataRowState.Deleted)
									{
										// A row is added only when both IS_SELECT and the second
										// check column are true. Each employee id and each row ID
										// is wrapped in the same prefix and suffix strings.
										if (Convert.ToBoolean(rowPR["IS_SELECT"]))
										{
											if (Convert.ToBoolean(rowPR[StringTable.Get(381588)]))
											{
												_ListEmployee += StringTable.Get(6511) + rowPR["EMPLOYEE_ID"].ToString().Trim() + StringTable.Get(182151);
												_ListEmployee_Base += StringTable.Get(6511) + rowPR["ID"].ToString().Trim() + StringTable.Get(182151);
											}

										}
									}
								}
								// If no rows qualified, nothing is printed.
								if (_ListEmployee.Trim().Length > 0)
								{
									// Remove drops only the last character of each built list
									// before the two lists go to the print form.
									_ListEmployee = _ListEmployee.Remove(_ListEmployee.Length - 1);
									_ListEmployee_Base = _ListEmployee_Base.Remove(_ListEmployee_Base.Length - 1);

									// The checked employees go in as both the employee list and
									// the ID list. The single-employee arguments are left empty.
									DialogResult dr = (new FrmPr_Employee_Salary_Print(GARRERIAMain, _pr_Employee_Salary_List, _day_Start, _day_End, _typeData, _ListEmployee, "", "", "", _ListEmployee_Base)).ShowDialog();
								}
							}
							else if (f.GetEmployee)
							{
								// Id, name and department are read from the focused grid row. The
								// form opens only for a real data row, meaning a handle of 0 or
								// more, with a non-empty id.
								string Employee_ID = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
								string FULL_NAME = grid.ViewGrid.GetFocusedRowCellValue("FULL_NAME").ToString().Trim();
								string Dep_Name = grid.ViewGrid.GetFocusedRowCellValue("Dep_Name").ToString().Trim();

								if (grid.ViewGrid.FocusedRowHandle >= 0)
								{
									if (Employee_ID.Length > 0)
									{
										DialogResult dr = (new FrmPr_Employee_Salary_Print(GARRERIAMain, _pr_Employee_Salary_List, _day_Start, _day_End, _typeData, "", Employee_ID, FULL_NAME, Dep_Name, "")).ShowDialog();
									}
								}
							}
							else
							{
								// No employee filter is set, so the monthly print receives empty
								// strings for every filter argument.
								DialogResult dr = (new FrmPr_Employee_Salary_Print(GARRERIAMain, _pr_Employee_Salary_List, _day_Start, _day_End, _typeData, "", "", "", "", "")).ShowDialog();
							}
						}
						else if (f.GetList_Em)
						{
							// The yearly list print needs an organization unit from the tree. If
							// none was read, nothing opens.
							if (this._OrganizationUnitFind.Length > 0)
							{
								DialogResult dr = (new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, _day_Start, _day_End,
									_OrganizationUnitFind, "", "", "")).ShowDialog();
							}
						}
						else if (f.GetEmployee)
						{
							string Employee_ID = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
							string FULL_NAME = grid.ViewGrid.GetFocusedRowCellValue("FULL_NAME").ToString().Trim();
							string Dep_Name = grid.ViewGrid.GetFocusedRowCellValue("Dep_Name").ToString().Trim();

							if (grid.ViewGrid.FocusedRowHandle >= 0)
							{
								if (Employee_ID.Length > 0)
								{
									DialogResult dr = (new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, _day_Start, _day_End,
										"", Employee_ID, FULL_NAME, Dep_Name)).ShowDialog();
								}
							}
						}
						else
						{
							// Yearly print with every filter argument empty.
							DialogResult dr = (new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, _day_Start, _day_End,
								"", "", "", "")).ShowDialog();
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
		/// Saves the grid layout and the salary config before the config editor opens, so the
		/// editor sees the current state. After the editor closes, the config is reloaded whatever
		/// the dialog returned.
		/// </summary>
		private void GARRERIAButton_Sign_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveGridLayout();
				_pr_Employee_Salary_List.mPr_Employee_Salary_Config.UpdateData();

				// The editor is given the live grid, the upper-cased form Name, the data type and
				// the period start.
				DialogResult dr = (new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, this.Name.ToUpper(),_typeData,_day_Start)).ShowDialog();

				this._pr_Employee_Salary_List.mPr_Employee_Salary_Config.LoadData();
			}
			catch (Exception e1)
			{
				GARRERIAMain.ExceptionManager.ProcessException(e1);
			}
		}

		/// <summary>
		/// Disposes the designer container when disposing is true, then always calls the base
		/// Dispose.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the panel controls and wires their events. Print click goes to the print handler,
		/// Lookup to the employee lookup, the Salary_Config button to the reload handler,
		/// ComboChange to the period handler and the Sign button to the config editor. Sizes,
		/// positions, flags and text come from IntConstants and StringTable entries. The Name set
		/// here is replaced later by the full constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_List));
			this.garreriaShadowPanel_configReport = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.GARRERIACalculatorCom = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
			this.garreriaButton_Print = new GARRERIA.Base.Controls.GARRERIAButton();
			this.garreriaComboCom_Option = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.garreriaDateCom_End = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.garreriaDateCom_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.garreriaNameIDCom_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			this.garreriaButton_Salary_Config = new GARRERIA.Base.Controls.GARRERIAButton();
			this.GARRERIASingleComboCom = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.GARRERIAButton_Sign = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel_configReport)).BeginInit();
			this.garreriaShadowPanel_configReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150168), IntConstants.Get(150172), IntConstants.Get(150176), IntConstants.Get(150180));
			this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(150184), IntConstants.Get(150188));
			// 
			// palMain
			// 
			this.palMain.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(150192);
			this.palMain.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(150196);
			this.palMain.Location = new System.Drawing.Point(IntConstants.Get(150200), IntConstants.Get(150204));
			this.palMain.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150208), IntConstants.Get(150212), IntConstants.Get(150216), IntConstants.Get(150220));
			this.palMain.Size = new System.Drawing.Size(IntConstants.Get(150224), IntConstants.Get(150228));
			// 
			// split
			// 
			this.split.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150232), IntConstants.Get(150236), IntConstants.Get(150240), IntConstants.Get(150244));
			this.split.Size = new System.Drawing.Size(IntConstants.Get(150248), IntConstants.Get(150252));
			// 
			// palBottom
			// 
			this.palBottom.Location = new System.Drawing.Point(IntConstants.Get(150256), IntConstants.Get(150260));
			this.palBottom.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150264), IntConstants.Get(150268), IntConstants.Get(150272), IntConstants.Get(150276));
			this.palBottom.Size = new System.Drawing.Size(IntConstants.Get(150280), IntConstants.Get(150284));
			// 
			// palRight
			// 
			this.palRight.Location = new System.Drawing.Point(IntConstants.Get(150288), IntConstants.Get(150292));
			this.palRight.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150296), IntConstants.Get(150300), IntConstants.Get(150304), IntConstants.Get(150308));
			this.palRight.Size = new System.Drawing.Size(IntConstants.Get(150312), IntConstants.Get(150316));
			// 
			// splitRight
			// 
			this.splitRight.Location = new System.Drawing.Point(IntConstants.Get(150320), IntConstants.Get(150324));
			this.splitRight.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150328), IntConstants.Get(150332), IntConstants.Get(150336), IntConstants.Get(150340));
			this.splitRight.Size = new System.Drawing.Size(IntConstants.Get(150344), IntConstants.Get(150348));
			// 
			// garreriaShadowPanel_configReport
			// 
			this.garreriaShadowPanel_configReport.BorderColor = System.Drawing.Color.Empty;
			this.garreriaShadowPanel_configReport.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(150352);
			this.garreriaShadowPanel_configReport.Controls.Add(this.GARRERIAButton_Sign);
			this.garreriaShadowPanel_configReport.Controls.Add(this.GARRERIACalculatorCom);
			this.garreriaShadowPanel_configReport.Controls.Add(this.garreriaButton_Print);
			this.garreriaShadowPanel_configReport.Controls.Add(this.garreriaComboCom_Option);
			this.garreriaShadowPanel_configReport.Controls.Add(this.garreriaDateCom_End);
			this.garreriaShadowPanel_configReport.Controls.Add(this.garreriaDateCom_Start);
			this.garreriaShadowPanel_configReport.Controls.Add(this.garreriaNameIDCom_ID);
			this.garreriaShadowPanel_configReport.Controls.Add(this.garreriaButton_Salary_Config);
			this.garreriaShadowPanel_configReport.Controls.Add(this.GARRERIASingleComboCom);
			this.garreriaShadowPanel_configReport.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(150356);
			this.garreriaShadowPanel_configReport.Location = new System.Drawing.Point(IntConstants.Get(150360), IntConstants.Get(150364));
			this.garreriaShadowPanel_configReport.Name = StringTable.Get(94817);
			this.garreriaShadowPanel_configReport.NoBorderColor = IntConstants.Get(150368) != 0;
			this.garreriaShadowPanel_configReport.ShowCaption = IntConstants.Get(150372) != 0;
			this.garreriaShadowPanel_configReport.Size = new System.Drawing.Size(IntConstants.Get(150376), IntConstants.Get(150380));
			this.garreriaShadowPanel_configReport.SkinBackColor = System.Drawing.SystemColors.Control;
			this.garreriaShadowPanel_configReport.TabIndex = IntConstants.Get(150384);
			this.garreriaShadowPanel_configReport.Text = StringTable.Get(94817);
			// 
			// GARRERIACalculatorCom
			// 
			this.GARRERIACalculatorCom.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(150388), (System.Drawing.FontStyle)IntConstants.Get(150392), (System.Drawing.GraphicsUnit)IntConstants.Get(150396), (byte)IntConstants.Get(150400));
			this.GARRERIACalculatorCom.ForeColor = System.Drawing.Color.Magenta;
			this.GARRERIACalculatorCom.HelpText = StringTable.Get(388671);
			this.GARRERIACalculatorCom.IsChanged = IntConstants.Get(150404) != 0;
			this.GARRERIACalculatorCom.LabelLength = IntConstants.Get(150408);
			this.GARRERIACalculatorCom.LabelText = StringTable.Get(388704);
			this.GARRERIACalculatorCom.Location = new System.Drawing.Point(IntConstants.Get(150412), IntConstants.Get(150416));
			this.GARRERIACalculatorCom.Name = StringTable.Get(388721);
			this.GARRERIACalculatorCom.Size = new System.Drawing.Size(IntConstants.Get(150420), IntConstants.Get(150424));
			this.GARRERIACalculatorCom.TabIndex = IntConstants.Get(150428);
			this.GARRERIACalculatorCom.Text = StringTable.Get(388704);
			// 
			// garreriaButton_Print
			// 
			this.garreriaButton_Print.HelpText = "";
			this.garreriaButton_Print.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(389667));
			this.garreriaButton_Print.Location = new System.Drawing.Point(IntConstants.Get(150432), IntConstants.Get(150436));
			this.garreriaButton_Print.Name = StringTable.Get(321921);
			this.garreriaButton_Print.Size = new System.Drawing.Size(IntConstants.Get(150440), IntConstants.Get(150444));
			this.garreriaButton_Print.TabIndex = IntConstants.Get(150448);
			this.garreriaButton_Print.ToolTip = StringTable.Get(321958);
			this.garreriaButton_Print.Click += new System.EventHandler(this.garreriaButton_Print_Click);
			// 
			// garreriaComboCom_Option
			// 
			this.garreriaComboCom_Option.BackColor = System.Drawing.Color.Transparent;
			this.garreriaComboCom_Option.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaComboCom_Option.HelpText = "";
			this.garreriaComboCom_Option.IsChanged = IntConstants.Get(150452) != 0;
			this.garreriaComboCom_Option.LabelText = StringTable.Get(401167);
			this.garreriaComboCom_Option.Location = new System.Drawing.Point(IntConstants.Get(150456), IntConstants.Get(150460));
			this.garreriaComboCom_Option.Name = StringTable.Get(391600);
			this.garreriaComboCom_Option.Size = new System.Drawing.Size(IntConstants.Get(150464), IntConstants.Get(150468));
			this.garreriaComboCom_Option.TabIndex = IntConstants.Get(150472);
			this.garreriaComboCom_Option.Text = StringTable.Get(401167);
			this.toolTipController.SetTitle(this.garreriaComboCom_Option, StringTable.Get(381247));
			this.toolTipController.SetToolTip(this.garreriaComboCom_Option, StringTable.Get(391633));
			// 
			// garreriaDateCom_End
			// 
			this.garreriaDateCom_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaDateCom_End.HelpText = "";
			this.garreriaDateCom_End.IsChanged = IntConstants.Get(150476) != 0;
			this.garreriaDateCom_End.LabelLength = IntConstants.Get(150480);
			this.garreriaDateCom_End.LabelText = StringTable.Get(301122);
			this.garreriaDateCom_End.Location = new System.Drawing.Point(IntConstants.Get(150484), IntConstants.Get(150488));
			this.garreriaDateCom_End.Name = StringTable.Get(301129);
			this.garreriaDateCom_End.Size = new System.Drawing.Size(IntConstants.Get(150492), IntConstants.Get(150496));
			this.garreriaDateCom_End.TabIndex = IntConstants.Get(150500);
			this.garreriaDateCom_End.Text = StringTable.Get(301122);
			// 
			// garreriaDateCom_Start
			// 
			this.garreriaDateCom_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.garreriaDateCom_Start.HelpText = "";
			this.garreriaDateCom_Start.IsChanged = IntConstants.Get(150504) != 0;
			this.garreriaDateCom_Start.LabelLength = IntConstants.Get(150508);
			this.garreriaDateCom_Start.LabelText = StringTable.Get(301146);
			this.garreriaDateCom_Start.Location = new System.Drawing.Point(IntConstants.Get(150512), IntConstants.Get(150516));
			this.garreriaDateCom_Start.Name = StringTable.Get(301151);
			this.garreriaDateCom_Start.Size = new System.Drawing.Size(IntConstants.Get(150520), IntConstants.Get(150524));
			this.garreriaDateCom_Start.TabIndex = IntConstants.Get(150528);
			this.garreriaDateCom_Start.Text = StringTable.Get(301146);
			// 
			// garreriaNameIDCom_ID
			// 
			this.garreriaNameIDCom_ID.BackColor = System.Drawing.Color.Transparent;
			this.garreriaNameIDCom_ID.DisplayName = "";
			this.garreriaNameIDCom_ID.HelpText = "";
			this.garreriaNameIDCom_ID.IsChanged = IntConstants.Get(150532) != 0;
			this.garreriaNameIDCom_ID.LabelText = StringTable.Get(307091);
			this.garreriaNameIDCom_ID.Location = new System.Drawing.Point(IntConstants.Get(150536), IntConstants.Get(150540));
			this.garreriaNameIDCom_ID.Name = StringTable.Get(416542);
			this.garreriaNameIDCom_ID.Size = new System.Drawing.Size(IntConstants.Get(150544), IntConstants.Get(150548));
			this.garreriaNameIDCom_ID.TabIndex = IntConstants.Get(150552);
			this.garreriaNameIDCom_ID.Text = StringTable.Get(307091);
			this.garreriaNameIDCom_ID.TextIDLength = IntConstants.Get(150556);
			this.garreriaNameIDCom_ID.TextNameLength = IntConstants.Get(150560);
			this.garreriaNameIDCom_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreriaNameIDCom_ID_Lookup);
			// 
			// garreriaButton_Salary_Config
			// 
			this.garreriaButton_Salary_Config.HelpText = "";
			this.garreriaButton_Salary_Config.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(380973));
			this.garreriaButton_Salary_Config.Location = new System.Drawing.Point(IntConstants.Get(150564), IntConstants.Get(150568));
			this.garreriaButton_Salary_Config.Name = StringTable.Get(381004);
			this.garreriaButton_Salary_Config.Size = new System.Drawing.Size(IntConstants.Get(150572), IntConstants.Get(150576));
			this.garreriaButton_Salary_Config.TabIndex = IntConstants.Get(150580);
			this.garreriaButton_Salary_Config.ToolTip = StringTable.Get(381023);
			this.garreriaButton_Salary_Config.Visible = IntConstants.Get(150584) != 0;
			this.garreriaButton_Salary_Config.Click += new System.EventHandler(this.GARRERIABeginChange_Event);
			// 
			// GARRERIASingleComboCom
			// 
			this.GARRERIASingleComboCom.BackColor = System.Drawing.Color.Transparent;
			this.GARRERIASingleComboCom.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(150588), (System.Drawing.FontStyle)IntConstants.Get(150592), (System.Drawing.GraphicsUnit)IntConstants.Get(150596), (byte)IntConstants.Get(150600));
			this.GARRERIASingleComboCom.HelpText = "";
			this.GARRERIASingleComboCom.LabelLength = IntConstants.Get(150604);
			this.GARRERIASingleComboCom.LabelText = StringTable.Get(11269);
			this.GARRERIASingleComboCom.Location = new System.Drawing.Point(IntConstants.Get(150608), IntConstants.Get(150612));
			this.GARRERIASingleComboCom.Name = StringTable.Get(11292);
			this.GARRERIASingleComboCom.Size = new System.Drawing.Size(IntConstants.Get(150616), IntConstants.Get(150620));
			this.GARRERIASingleComboCom.TabIndex = IntConstants.Get(150624);
			this.GARRERIASingleComboCom.Text = StringTable.Get(11269);
			this.GARRERIASingleComboCom.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.GARRERIASingleComboCom_ComboChange);
			// 
			// GARRERIAButton_Sign
			// 
			this.GARRERIAButton_Sign.HelpText = "";
			this.GARRERIAButton_Sign.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(289728));
			this.GARRERIAButton_Sign.Location = new System.Drawing.Point(IntConstants.Get(150628), IntConstants.Get(150632));
			this.GARRERIAButton_Sign.Name = StringTable.Get(94905);
			this.GARRERIAButton_Sign.Size = new System.Drawing.Size(IntConstants.Get(150636), IntConstants.Get(150640));
			this.GARRERIAButton_Sign.TabIndex = IntConstants.Get(150644);
			this.GARRERIAButton_Sign.ToolTip = StringTable.Get(389548);
			this.GARRERIAButton_Sign.Click += new System.EventHandler(this.GARRERIAButton_Sign_Click);
			// 
			// FrmPr_Employee_Salary_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(150648), IntConstants.FloatResources(150652));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(150656);
			this.ClientSize = new System.Drawing.Size(IntConstants.Get(150660), IntConstants.Get(150664));
			this.Controls.Add(this.garreriaShadowPanel_configReport);
			this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(150668), IntConstants.Get(150672), IntConstants.Get(150676), IntConstants.Get(150680));
			this.Name = StringTable.Get(416575);
			this.Text = StringTable.Get(416575);
			this.Controls.SetChildIndex(this.toolbar, IntConstants.Get(150684));
			this.Controls.SetChildIndex(this.palBottom, IntConstants.Get(150688));
			this.Controls.SetChildIndex(this.palMain, IntConstants.Get(150692));
			this.Controls.SetChildIndex(this.garreriaShadowPanel_configReport, IntConstants.Get(150696));
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(IntConstants.Get(150700) != 0);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel_configReport)).EndInit();
			this.garreriaShadowPanel_configReport.ResumeLayout(IntConstants.Get(150704) != 0);
			this.ResumeLayout(IntConstants.Get(150708) != 0);
		}
		#endregion
	}
}
