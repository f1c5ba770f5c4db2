/*
 * Shows the rows of an Hr_Employee_Temp_Import data object in an editable DevExpress grid, runs an
 * import for a chosen date, and reports how many rows carry each import status. The constructor
 * that takes the main object builds the designer controls, then configures the grid and loads the
 * layout. LoadData creates the data object on its first call and reloads it on later calls, and
 * BindGrid gives each field a text, number, date, combo, check or lookup editor. The import button
 * calls Import_CV_New, recounts the status column into five read-only boxes, shows the result, and
 * then saves through UpdateData. LayoutGrid applies column settings stored by the grid manager,
 * and GridTextBoxLookup opens pickers for three lookup fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.HR;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.HR
{
	public class FrmHr_Employee_Temp_Import_EditList : FrmDataEditList
	{
		/// <summary>
		/// Points to the same object as DataObject but is typed as Hr_Employee_Temp_Import, so
		/// LoadData, Import_CV_New and UpdateData can be called on it. It stays null until the
		/// first LoadData call.
		/// </summary>
		private Hr_Employee_Temp_Import _DataProcess;
		private System.ComponentModel.IContainer components;
		private GARRERIAButton btnImport;
		private GARRERIADateCom dateFrom;
		private GARRERIATextCom txt_Tong_Record;
		private GARRERIATextCom txt_New_Insert;
		private GARRERIATextCom txt_Change;
		private GARRERIATextCom txt_Error;
		private GARRERIATextCom txt_Finish;
		/// <summary>
		/// Holds the import date. It starts at today and is overwritten from dateFrom each time the
		/// import button is clicked.
		/// </summary>
		private DateTime _poy_fdate = DateTime.Today;
		private DateTime _poy_tdate = DateTime.Today;

		#region Init & Load Data

		/// <summary>
		/// Builds only the designer controls. Unlike the other constructor, it neither configures
		/// the grid nor loads the layout.
		/// </summary>
		public FrmHr_Employee_Temp_Import_EditList()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent has to run first, because ConfigGrid and LoadLayout work on the grid
		/// and on the summary text boxes it creates.
		/// </summary>
		public FrmHr_Employee_Temp_Import_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
			this._poy_fdate = DateTime.Today;
			this._poy_tdate = DateTime.Today;

			this.InitializeComponent();
			// Footer text is shown when the numeric setting read through IntConstants is nonzero
			// and hidden when it is zero.
			this.ShowTextFooter = IntConstants.ReadInt(672764) != 0;
			this.ConfigGrid();
			this.LoadLayout();
		}

		public override void LoadData()
		{
			// The first call creates the data object and passes a flag built the same way, where
			// any nonzero setting means true. Later calls reuse that instance and reload it, so
			// DataObject and _DataProcess keep referring to one object.
			if (this._DataProcess == null)
			{
				this.DataObject = new Hr_Employee_Temp_Import(this.GARRERIAMain, IntConstants.ReadInt(671656) != 0);
				this._DataProcess = this.DataObject as Hr_Employee_Temp_Import;
			}
			else
			{
				this._DataProcess.LoadData();
			}
			// The row indicator width is recalculated after every load, because a reload can
			// change the row count that it has to fit.
			this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
		}

		public override void BindGrid()
		{
			// Builds the grid from the data object's DataSet, table and table name. Every editor
			// is assigned before BindData at the end, and each field name is fetched from
			// StringTable by its number.
			this.grid.CreateGrid(
				this.DataObject.DataSet,
				this.DataObject.DataTable,
				this.DataObject.TableName);

			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300911)), true, true);
			// The status column takes its choices from Hr_List_Status_Import. UpdateSummary counts
			// this same column, and LoadLayout makes it read-only.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(1722584)), Hr_List_Status_Import.GetListStatusImport(GARRERIAMain));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(935567)), true, true);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(647087)), 0);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49032)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(28117)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189039)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612934)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25718)), true, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(25741)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25780)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25821)), true, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(49918)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49078)), true, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(50049)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612426)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49119)), true, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(50172)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49148)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(188668)), true, true);
			// Each combo draws its choices from another table in the same DataSet, looked up by
			// name, and is given two column names from it. The data object must therefore have
			// loaded these tables before BindGrid runs.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(184837)), this.DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, true);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(184887)), true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188710)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188737)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49195)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49226)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49245)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(364106)), true, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(612621)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612664)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(49373)), this.DataObject.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167), StringTable.Get(49373), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(49394)), this.DataObject.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(915307), StringTable.Get(49394), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(45140)), this.DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(49268)), this.DataObject.DataSet.Tables[StringTable.Get(136314)], StringTable.Get(915128), StringTable.Get(49268), ComboComType.NameOnly, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49417)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49438)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49459)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49484)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49513)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49534)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49551)), true, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(181414)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(181588)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25989)), this.DataObject.DataSet.Tables[StringTable.Get(26022)], StringTable.Get(26055), StringTable.Get(25989), ComboComType.NameOnly, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1210)), "", "");
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1231)), "", "");
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(933457)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(981839)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612767)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(612798)), this.DataObject.DataSet.Tables[StringTable.Get(146939)], StringTable.Get(915334), StringTable.Get(612798), ComboComType.NameOnly, true);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612864)));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612827)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(286631)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422047)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422086)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422125)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422164)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609133)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609172)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609211)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609250)), true, true);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3463)), this.DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), ComboComType.NameOnly, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3509)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3536)), this.DataObject.DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), ComboComType.NameOnly, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3606)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25922)), this.DataObject.DataSet.Tables[StringTable.Get(25941)], StringTable.Get(25966), StringTable.Get(25922), ComboComType.NameOnly, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25966)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(123482)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(123509)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(123540)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(306217)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3645)), this.DataObject.DataSet.Tables[StringTable.Get(3670)], StringTable.Get(3695), StringTable.Get(3645), ComboComType.NameOnly, true);
			// This table supplies some column names as rows instead of a fixed list. A row whose
			// name matches either of the two compared values gets a check box, and every other row
			// gets a number editor. If the table has no rows, no columns are added here.
			foreach (DataRow _row in this.DataObject.DataSet.Tables[StringTable.Get(151595)].Rows)
			{
				if (_row[StringTable.Get(396344)].ToString() == StringTable.Get(383626) ||
					_row[StringTable.Get(396344)].ToString() == StringTable.Get(383649))
				{
					this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(_row[StringTable.Get(396344)].ToString()));
				}
				else
				{
					this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(_row[StringTable.Get(396344)].ToString()), 0);
				}
			}
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(196699)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(196936)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10931)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189083)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(244485)), true, true);
			// The two fields on this line and the next share one source table, as do the two pairs
			// on the lines that follow.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(613057)), this.DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(915574), StringTable.Get(189320), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(189266)), this.DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(915574), StringTable.Get(189320), ComboComType.NameOnly, true);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1656778)), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1598567)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(933902)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(933987)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(647064)), true, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(933832)), this.DataObject.DataSet.Tables[StringTable.Get(136508)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(933762)), this.DataObject.DataSet.Tables[StringTable.Get(136508)], StringTable.Get(184860), StringTable.Get(184837), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(933867)), this.DataObject.DataSet.Tables[StringTable.Get(136541)], StringTable.Get(189293), StringTable.Get(189320), ComboComType.NameOnly, true);
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(933797)), this.DataObject.DataSet.Tables[StringTable.Get(136541)], StringTable.Get(189293), StringTable.Get(189320), ComboComType.NameOnly, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(933962)), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(934047)), true, true);
			// Binding comes last, so that every editor set above is in place when the data
			// appears.
			this.grid.BindData();
		}

		/// <summary>
		/// Chooses a picker by the column's field name, which is upper-cased first, so a field only
		/// matches if the StringTable value is stored in upper case. Each call passes two parallel
		/// arrays of field names. Columns other than these three do nothing.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				string _st_ncol = ncol.FieldName.ToUpper();
				if (_st_ncol == StringTable.Get(612864))
				{
					this.ProcessLookupColumn(sendgrid, textbox, StringTable.Get(8084), StringTable.Get(8117), nrow, ncol,
						new string[] { StringTable.Get(612864), StringTable.Get(612827) },
						new string[] { StringTable.Get(4996), StringTable.Get(1110) });
				}
				else if (_st_ncol == StringTable.Get(184887))
				{
					this.ProcessLookupColumn(sendgrid, textbox, StringTable.Get(136418), StringTable.Get(8117), nrow, ncol,
						new string[] { StringTable.Get(184887), StringTable.Get(184910) },
						new string[] { StringTable.Get(184887), StringTable.Get(184910) });
				}
				else if (_st_ncol == StringTable.Get(3162))
				{
					// This field uses the tree form of the lookup; the other two use the flat one.
					this.ProcessLookupColumnTree(sendgrid, textbox, StringTable.Get(3119), StringTable.Get(8117), nrow, ncol,
						new string[] { StringTable.Get(3199), StringTable.Get(5273) },
						new string[] { StringTable.Get(3199), StringTable.Get(5273) });
				}
			}
			catch (Exception _ex)
			{
				// Errors are passed to the main ExceptionManager instead of escaping the editor
				// event.
				this.GARRERIAMain.ExceptionManager.ProcessException(_ex);
			}
		}

		/// <summary>
		/// Lets header captions wrap onto more lines inside the 28-pixel header row set in
		/// LayoutGrid. The null check skips header areas that belong to no column, and any error
		/// while drawing is ignored.
		/// </summary>
		public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
			try
			{
				if (e.Column != null)
				{
					e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disables the five summary boxes, because only UpdateSummary writes to them. It turns the
		/// auto filter row on, although LayoutGrid turns it off, and makes the status column and
		/// one other column read-only.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			this.ShowContextMenu = true;
			this.txt_Tong_Record.Enabled = false;
			this.txt_New_Insert.Enabled = false;
			this.txt_Finish.Enabled = false;
			this.txt_Change.Enabled = false;
			this.txt_Error.Enabled = false;
			this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
			this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
			this.grid.ViewGrid.Columns[StringTable.Get(1722584)].OptionsColumn.AllowEdit = false;
			this.grid.ViewGrid.Columns[StringTable.Get(935567)].OptionsColumn.AllowEdit = false;
		}

		/// <summary>
		/// The first loop gives every column a stored visible index, using its absolute index when
		/// nothing is stored. The second loop loads each column's full stored info and sets the
		/// visible index again, along with width, editability, filtering, caption, pinning, summary
		/// and required marking.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid();
			this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
			this.grid.ViewGrid.ColumnPanelRowHeight = 28;
			foreach (GridColumn _col in this.grid.ViewGrid.Columns)
			{
				_col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, StringTable.Get(24628), _col.FieldName, _col.AbsoluteIndex);
			}
			foreach (GridColumn _col in this.grid.ViewGrid.Columns)
			{
				GARRERIAGridColumnInfo _sysColumn = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, StringTable.Get(24628), _col.FieldName);
				_col.VisibleIndex = _sysColumn.VisibleIndex;
				_col.Width = _sysColumn.Width;
				_col.OptionsColumn.AllowEdit = _sysColumn.Enabled;
				_col.OptionsFilter.AllowFilter = _sysColumn.Filtered;
				
				// Columns whose names start with this prefix take their caption from the salary
				// column table, show the raw field name as a tooltip, and are hidden. This reads
				// _DataProcess, so LoadData must have run before this point.
				if (_col.FieldName.StartsWith(StringTable.Get(396775)))
				{
					_col.Caption =Pr_Salary_Column_Config.GetSalaryColumnName(this._DataProcess.DataSet.Tables[StringTable.Get(405436)], _col.FieldName);
					_col.ToolTip = _col.FieldName;
					_col.Visible = false;
				}
				else
				{
					_col.Caption = _sysColumn.DisplayName;
				}
				// A column flagged as fixed is pinned to the left; any other column is unpinned.
				_col.Fixed = (_sysColumn.FixColumn ? FixedStyle.Left : FixedStyle.None);
				if (_sysColumn.IsSum)
				{
					this.grid.SetSummary(_col, _sysColumn.SumType);
				}
				// Required columns get the system Info background so they stand out. Columns that
				// are not required keep whatever background they already have.
				if (_col is IRequire)
				{
					((IRequire)_col).Require = _sysColumn.Require;
					if (((IRequire)_col).Require)
					{
						_col.AppearanceCell.BackColor = SystemColors.Info;
						_col.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}
			// Only Japanese and Lao switch to a different grid font; every other language keeps
			// the default.
			if (GARRERIAMain.Language == Language.JP)
			{
				grid.SetFont(StringTable.Get(1278));
			}
			else if (GARRERIAMain.Language == Language.LAOS)
			{
				grid.SetFont(StringTable.Get(1311));
			}
		}

		#endregion

		/// <summary>
		/// Finds the dictionary list form type for a table name through the shared UI helper.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Finds the edit-detail form type through the HRM helper, not the shared one used for list
		/// forms.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		/// <summary>
		/// Places the date picker, the import button and the five summary boxes in groupTop, and
		/// connects the button's Click event to btnImport_Click.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager _resources = new ComponentResourceManager(typeof(FrmHr_Employee_Temp_Import_EditList));
            this.btnImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txt_Tong_Record = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_New_Insert = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Change = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Error = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Finish = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 73);
            this.groupGrid.Size = new System.Drawing.Size(731, 242);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(731, 242);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(731, 0);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.txt_Finish);
            this.groupTop.Controls.Add(this.txt_Change);
            this.groupTop.Controls.Add(this.txt_Error);
            this.groupTop.Controls.Add(this.txt_New_Insert);
            this.groupTop.Controls.Add(this.txt_Tong_Record);
            this.groupTop.Controls.Add(this.dateFrom);
            this.groupTop.Controls.Add(this.btnImport);
            this.groupTop.Size = new System.Drawing.Size(731, 73);
            // 
            // btnImport
            // 
            this.btnImport.Dock = System.Windows.Forms.DockStyle.None;
            this.btnImport.HelpText = "";
            this.btnImport.Image = ((System.Drawing.Image)(_resources.GetObject(StringTable.Get(1730074))));
            this.btnImport.Location = new System.Drawing.Point(97, 42);
            this.btnImport.Name = StringTable.Get(1730105);
            this.btnImport.Size = new System.Drawing.Size(142, 28);
            this.btnImport.TabIndex = 38;
            this.btnImport.Text = StringTable.Get(1730124);
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dateFrom
            // 
            this.dateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateFrom.BackColor = System.Drawing.Color.Transparent;
            this.dateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateFrom.HelpText = "";
            this.dateFrom.IsChanged = false;
            this.dateFrom.LabelLength = 120;
            this.dateFrom.LabelText = StringTable.Get(1730155);
            this.dateFrom.Location = new System.Drawing.Point(605, 8);
            this.dateFrom.Name = StringTable.Get(1730182);
            this.dateFrom.Size = new System.Drawing.Size(118, 23);
            this.dateFrom.TabIndex = 39;
            this.dateFrom.Text = StringTable.Get(1730155);
            // 
            // txt_Tong_Record
            // 
            this.txt_Tong_Record.BackColor = System.Drawing.Color.Transparent;
            this.txt_Tong_Record.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Tong_Record.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Tong_Record.HelpText = "";
            this.txt_Tong_Record.LabelText = StringTable.Get(1730391);
            this.txt_Tong_Record.Location = new System.Drawing.Point(9, 9);
            this.txt_Tong_Record.Name = StringTable.Get(1730418);
            this.txt_Tong_Record.Size = new System.Drawing.Size(240, 20);
            this.txt_Tong_Record.TabIndex = 40;
            this.txt_Tong_Record.Text = StringTable.Get(1730391);
            // 
            // txt_New_Insert
            // 
            this.txt_New_Insert.BackColor = System.Drawing.Color.Transparent;
            this.txt_New_Insert.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_New_Insert.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_New_Insert.HelpText = "";
            this.txt_New_Insert.LabelLength = 120;
            this.txt_New_Insert.LabelText = StringTable.Get(1730329);
            this.txt_New_Insert.Location = new System.Drawing.Point(9, 32);
            this.txt_New_Insert.Name = StringTable.Get(1730364);
            this.txt_New_Insert.Size = new System.Drawing.Size(240, 20);
            this.txt_New_Insert.TabIndex = 41;
            this.txt_New_Insert.Text = StringTable.Get(1730329);
            // 
            // txt_Change
            // 
            this.txt_Change.BackColor = System.Drawing.Color.Transparent;
            this.txt_Change.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Change.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Change.HelpText = "";
            this.txt_Change.LabelLength = 120;
            this.txt_Change.LabelText = StringTable.Get(1730213);
            this.txt_Change.Location = new System.Drawing.Point(9, 55);
            this.txt_Change.Name = StringTable.Get(1730246);
            this.txt_Change.Size = new System.Drawing.Size(240, 20);
            this.txt_Change.TabIndex = 42;
            this.txt_Change.Text = StringTable.Get(1730213);
            // 
            // txt_Error
            // 
            this.txt_Error.BackColor = System.Drawing.Color.Transparent;
            this.txt_Error.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Error.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Error.HelpText = "";
            this.txt_Error.LabelLength = 120;
            this.txt_Error.LabelText = StringTable.Get(1730277);
            this.txt_Error.Location = new System.Drawing.Point(272, 9);
            this.txt_Error.Name = StringTable.Get(1730304);
            this.txt_Error.Size = new System.Drawing.Size(240, 20);
            this.txt_Error.TabIndex = 43;
            this.txt_Error.Text = StringTable.Get(1730277);
            // 
            // txt_Finish
            // 
            this.txt_Finish.BackColor = System.Drawing.Color.Transparent;
            this.txt_Finish.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Finish.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_Finish.HelpText = "";
            this.txt_Finish.LabelLength = 120;
            this.txt_Finish.LabelText = StringTable.Get(1730441);
            this.txt_Finish.Location = new System.Drawing.Point(272, 32);
            this.txt_Finish.Name = StringTable.Get(1730476);
            this.txt_Finish.Size = new System.Drawing.Size(240, 20);
            this.txt_Finish.TabIndex = 44;
            this.txt_Finish.Text = StringTable.Get(1730441);
            // 
            // FrmHr_Employee_Temp_Import_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 315);
            this.Name = StringTable.Get(1730501);
            this.Text = StringTable.Get(1730501);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposes the components container when it exists, then lets the base form dispose the
		/// rest.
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
		/// Runs the import, refreshes the counts, shows the result, and then saves. The save in the
		/// second try block runs even when the first block failed, because that failure is only
		/// reported and does not stop the handler.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			try
			{
				int _iCount = 0;
				string _sreturn = string.Empty;
				// An editor value of null converts to DateTime.MinValue; a value that is not a
				// date throws and is reported by the catch below.
				this._poy_fdate = Convert.ToDateTime(dateFrom.DateTime.EditValue);
				// Shows a wait dialog with localized text while the import runs; the other
				// arguments are passed unchanged.
				this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1723025), StringTable.Get(1723074)),
					"AA2ALMCANSAKMPA0MG5MYE9HA", IntConstants.ReadInt(672440), IntConstants.ReadInt(672444));

				// Returns the number of rows imported and fills _sreturn through the ref parameter
				// with extra text for the message.
				_iCount = this._DataProcess.Import_CV_New(ref _sreturn, this._poy_fdate);
				// The dialog is hidden here and again in finally, so it also closes when the
				// import throws.
				this.GARRERIAMain.WaitDialogHide();
				this.UpdateSummary();
				// The message is a fixed prefix, the count and a fixed suffix. For example, a
				// count of 3 with an empty _sreturn gives prefix, "3", suffix; a nonempty _sreturn
				// is appended after another fixed separator.
				string _st_message = StringTable.Get(1723115) + _iCount.ToString() + StringTable.Get(28502);
				if (_sreturn.Length > 0)
				{
					_st_message = _st_message + StringTable.Get(1723154) + _sreturn;
				}
				GARRERIAMessageBox.ShowInfoMessage(_st_message);
				// Employee data is refreshed through Update_EmployeeNow only when at least one row
				// was imported.
				if (_iCount > 0)
				{
					Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, "", false, true);
				}
			}
			catch (Exception _ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(_ex);
			}
			finally
			{
				this.GARRERIAMain.WaitDialogHide();
			}
			// Only a GARRERIAException from UpdateData is reported here; exceptions of any other
			// type leave the handler.
			try
			{
				try
				{
					this._DataProcess.UpdateData();
				}
				catch (GARRERIAException _ex)
				{
					this.GARRERIAMain.ExceptionManager.ProcessException(_ex);
					return;
				}
			}
			catch (GARRERIAException _ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(_ex);
			}
		}

		/// <summary>
		/// Counts rows by status into four totals. Deleted rows are skipped, since reading their
		/// values throws. Null or DBNull statuses are counted nowhere, and any status other than
		/// the three constants counts as finished. For example, ADD_NEW, ADD_NEW, ERROR, some other
		/// value and DBNull give insert 2, error 1, finish 1 and no-change 0.
		/// </summary>
		private void UpdateSummary()
		{
			try
			{
				int _acc_insert = 0;
				int _acc_non_change = 0;
				int _acc_error = 0;
				int _acc_finish = 0;

				foreach (DataRow _row in this.DataObject.DataTable.Rows)
				{
					if (_row.RowState != DataRowState.Deleted)
					{
						if (_row[StringTable.Get(1722584)] != null)
						{
							if (_row[StringTable.Get(1722584)] != DBNull.Value)
							{
								if (_row[StringTable.Get(1722584)].ToString().Equals(Hr_List_Status_Import.ADD_NEW))
								{
									_acc_insert += 1;
								}
								else if (_row[StringTable.Get(1722584)].ToString().Equals(Hr_List_Status_Import.NO_CHANGE))
								{
									_acc_non_change += 1;
								}
								else if (_row[StringTable.Get(1722584)].ToString().Equals(Hr_List_Status_Import.ERROR))
								{
									_acc_error += 1;
								}
								else
								{
									_acc_finish += 1;
								}
							}
						}
					}
				}
				// The total comes from the grid view's row count, not from the loop. The no-change
				// count is shown in txt_Change. If anything throws, the boxes keep their previous
				// values.
				this.txt_Tong_Record.Textbox.EditValue = this.grid.ViewGrid.RowCount.ToString();
				this.txt_New_Insert.Textbox.EditValue = _acc_insert.ToString();
				this.txt_Change.Textbox.EditValue = _acc_non_change.ToString();
				this.txt_Error.Textbox.EditValue = _acc_error.ToString();
				this.txt_Finish.Textbox.EditValue = _acc_finish.ToString();
			}
			catch
			{
			}
		}
	}
}
