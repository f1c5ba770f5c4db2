/*
 * A WinForms list screen for employee insurance payment rows, shown in a grid and, in the
 * related-table constructors, beside a tree built on KHU_VUC_ID and RELATION_ID. The constructors
 * pick the layout: the tree variants set the relation field names, bind and configure the grid,
 * then the tree, and finish with LoadLayout. LoadData keeps a typed reference to the data object,
 * and FocusedNodeChanged records the focused node's KHU_VUC_ID. btnExport_Click uses both to check
 * the insurance period and to build an Hr_D70_Export for FrmExport_To_Excel. Editing goes through
 * ShowFormEditor, which opens a modal edit-detail form and then reloads the data object.
 */
namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Employee_Payment_Ins_List : GARRERIA.Base.Forms.FrmDataList
	{
		/// <summary>
		/// Same object as DataObject, cast to its concrete type by LoadData so the export handler
		/// can call Check_Ins_Period; it stays null until LoadData assigns it.
		/// </summary>
		private GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins Hr_Employee_Payment_Ins_;
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIAButton btnExport;

		/// <summary>
		/// Holds the employee_id passed to the two-argument constructor and stays empty for every
		/// other constructor.
		/// </summary>
		private string emp_id = string.Empty;
		/// <summary>
		/// KHU_VUC_ID of the last focused tree node, read by btnExport_Click; cleared at the start
		/// of each focus change.
		/// </summary>
		private string khu_vuc_id = string.Empty;
		/// <summary>
		/// Value of the ParentRelGridIdField column of the last focused tree node, cleared together
		/// with khu_vuc_id.
		/// </summary>
		private string key_row_group = string.Empty;

        /// <summary>
        /// Only builds the designer controls; no grid or tree is bound.
        /// </summary>
        public FrmHr_Employee_Payment_Ins_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid-only variant: no relation fields or tree list are configured, and the employee id
        /// is stored before the grid is bound.
        /// </summary>
        public FrmHr_Employee_Payment_Ins_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.TableName)
        {
            InitializeComponent();
			emp_id = employee_id;
            BindGrid();
            ConfigGrid();
            this.LoadLayout();
        }

        public FrmHr_Employee_Payment_Ins_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.TableName, condition, val, allowempty)
        {
            // These names are the columns that FocusedNodeChanged reads from the focused node's
            // row: RelTreeListIdField feeds khu_vuc_id and ParentRelGridIdField feeds
            // key_row_group.
            RelTreeListIdField = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID;
            RelGridIdField = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID;
            ParentRelGridIdField = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RELATION_ID;
            InitializeComponent();
            // Unlike the main constructor, this path leaves ShowTreeList unset and skips
            // Business_Grid_Config, so the grid keeps only the settings from ConfigGrid.
            BindGrid();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            ConfigAction();
            this.LoadLayout();
        }
        public FrmHr_Employee_Payment_Ins_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.TableName)
        {
            RelTreeListIdField = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID;
            RelGridIdField = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID;
            ParentRelGridIdField = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RELATION_ID;
            InitializeComponent();
            // ShowTreeList is set before binding. Business_Grid_Config must follow BindGrid and
            // ConfigGrid because it groups and restyles the columns that BindGrid created.
            ShowTreeList = true;
            BindGrid();
            ConfigGrid();
            Business_Grid_Config();
            BindTreeList();
            ConfigTreeList();
            ConfigAction();
            this.LoadLayout();
        }

		/// <summary>
		/// Forwards to the base unchanged; the constructors call the parameterless LoadLayout,
		/// which is a different overload.
		/// </summary>
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
		}

		public override void LoadData()
		{
			try
			{
				// From another form the data object is built with the extra false argument. In
				// every mode it is kept in Hr_Employee_Payment_Ins_.
				if (Mode == GARRERIA.Base.Classes.ListActionType.ActionFromOtherForm)
					DataObject = new GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins(GARRERIAMain,false);
				else
				{
					DataObject = new GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins(GARRERIAMain);
				}
				Hr_Employee_Payment_Ins_ = (GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins)this.DataObject;
			}
			catch (System.Exception exc)
			{
				// The error is shown and not rethrown, so if construction fails the typed
				// reference keeps its previous value.
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
			}
		}

		public override void BindGrid()
		{
			try
			{
				// CreateGrid must come first; each Set...Column call then configures one field
				// using its GetFieldInfo metadata.
				grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.EMPLOYEE_CODE), true, false);
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.BUSINESS_DATE), "", "");
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PAY_TRAN_TYPE), GARRERIA.HRMBusiness.SI.Si_Pay_Tran_Type.GetAllTranTypeList(GARRERIAMain));
				// Lookup tables are fetched by name from the data object's data set, and
				// DataTableCollection returns null for an absent name, so V_PAY_ID, V_DIC_ID and
				// V_Hr_Emp_Label must be loaded there before BindGrid runs.
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PAY_ID), DataObject.DataSet.Tables["V_PAY_ID"], "PAY_NAME", "PAY_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.DIC_ID), DataObject.DataSet.Tables["V_DIC_ID"], "DIC_NAME", "DIC_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PARENT_NAME), false, true);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RELATION_ID), false, false);
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.STATUS), GARRERIA.HRMBusiness.SI.Si_Status_Reg.Get_Status_Reg_List(GARRERIAMain));
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.LAST_NAME), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.FIRST_NAME), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.FULL_NAME), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.MIDDLE_NAME), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.FORMAT_NAME), false, false);
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.SEX), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.DATE_OF_BIRTH), "", "");
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.DATE_OF_ISSUE), "", "");
				grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.ESPECIAL_CODE), DataObject.DataSet.Tables["V_Hr_Emp_Label"], "ESPECIAL_NAME", "ESPECIAL_CODE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.ESPECIAL_NAME), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PID), false, false);
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PLACE_OF_BIRTH), "", "");
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PID_DATE_OF_ISSUE), "", "");
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PID_DATE_OF_EXPIRED), "", "");
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.MARITAL_STATUS), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.CHILD_COUNT), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.DEPENDANTS_COUNT), 0);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PID_PLACE_OF_ISSUE), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RESIDENCE), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.TEL_MOBIPHONE), false, false);
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.EMAIL), "", "");
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PHOTO), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.EMPF_LOGIN_NAME), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.EMPF_LOGIN_PASS), false, false);
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.EMPF_PRIV_ID), "", "");
				grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.SHIFT_1_QUOTA), "", "");
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.SHIFT_2_QUOTA), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.SHIFT_3_QUOTA), 0);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.BANK_ACC_NO), false, false);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.ALLOW_SMS), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.ALLOW_AUTO_SMS), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.NGAY_KY_TINH_NGAY_PHEP), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.MONTH_QUOTA), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.YEAR_QUOTA), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.TOTAL_DAY_QUOTA), 0);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.IS_OPERATOR_ADMIN), false, false);
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.IS_OPERATOR_DEFAULT), false, false);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.OT_COUNT), 0);
				grid.SetNumberColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.NORMAL_DAYS_QUOTA), 0);
				// CREATED_ON is shown day first with a four-digit year and no time part.
				grid.SetDateTimeColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.CREATED_ON), "dd/MM/yyyy");
				grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.CREATOR), false, false);
				// BindData is reached only if every column call above succeeded, since they share
				// one try block; otherwise the error is shown and binding stops at the failing
				// column.
				grid.BindData();
			}
			catch (System.Exception exc)
			{
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
			}
		}

		/// <summary>
		/// Sets a read-only, multi-select, striped view, groups by PAY_TRAN_TYPE and PAY_ID, and
		/// then applies each column's saved settings from GridManager.
		/// </summary>
		private void Business_Grid_Config()
		{
			grid.ViewGrid.ColumnPanelRowHeight = 25;
			grid.ViewGrid.OptionsSelection.EnableAppearanceFocusedCell = true;
			grid.ViewGrid.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			// With the view not editable, in-grid editing is off whatever AllowEdit each column
			// gets below, so changes go through the form opened by ShowFormEditor.
			grid.ViewGrid.OptionsBehavior.Editable = false;
			grid.ViewGrid.OptionsView.ShowGroupPanel = false;
			grid.ViewGrid.OptionsView.ShowFooter = false;
			grid.ViewGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
			grid.ViewGrid.OptionsSelection.MultiSelect = true;
			grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
			grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
			grid.ViewGrid.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
			grid.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			try
			{
				// PAY_TRAN_TYPE is grouped first, so PAY_ID groups nest inside each transaction
				// type. The empty catch ignores any failure, and if the first call throws, the
				// second is skipped.
				grid.ViewGrid.Columns[GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PAY_TRAN_TYPE].Group();
				grid.ViewGrid.Columns[GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PAY_ID].Group();
			}
			catch { }
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
			{
				// Saved settings are looked up by form Name, DataAction.ObjectName and field name,
				// and overwrite each column's position, width, edit and filter permission, and
				// pinning.
				GARRERIA.Base.Systems.GARRERIAGridColumnInfo col1 = GARRERIAMain.GridManager.LoadColumnInfo(Name, DataAction.ObjectName, col.FieldName);
				col.VisibleIndex = col1.VisibleIndex;
				col.Width = col1.Width;
				col.OptionsColumn.AllowEdit = col1.Enabled;
				col.OptionsFilter.AllowFilter = col1.Filtered;
				// FixColumn pins the column to the left edge; otherwise it scrolls with the rest.
				col.Fixed = col1.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
				if (col1.IsSum) { grid.SetSummary(col, col1.SumType); }
				// Only columns implementing IRequire carry the required flag, and required ones
				// get the SystemColors.Info background.
				GARRERIA.Base.Controls.IRequire col2 = col as GARRERIA.Base.Controls.IRequire;
				if (col2 != null)
				{
					col2.Require = col1.Require;

					if (col2.Require)
					{
						col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
						col.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}
			// The groups created above are not expanded automatically.
			grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = false;
		}

		/// <summary>
		/// Replaces the default header text: the painter draws the header with an empty caption,
		/// then the caption is drawn by hand into the saved caption rectangle on one line, with an
		/// ellipsis when it is too long.
		/// </summary>
		public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
		{
			try
			{
				if (e.Column != null)
				{
					System.Drawing.Rectangle captionRect = e.Info.CaptionRect;
					e.Info.Caption = "";
					e.Painter.DrawObject(e.Info);
					// The graphics state is saved and restored around the manual drawing so the
					// drawing here cannot change later painting.
					System.Drawing.Drawing2D.GraphicsState gstate = e.Graphics.Save();
					System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
					sf.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
					sf.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap;
					sf.FormatFlags |= System.Drawing.StringFormatFlags.LineLimit;
					e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), captionRect, sf);
					e.Graphics.Restore(gstate);
					// Handled stops the grid from drawing this header again. Headers with no
					// column fall through to default drawing, and any exception is swallowed.
					e.Handled = true;
				}
			}
			catch { }
		}

		/// <summary>
		/// Tree nodes come from the related table named by RelTableName in the same data set, built
		/// on KHU_VUC_ID and RELATION_ID, with PARENT_NAME as a further column.
		/// </summary>
		public override void BindTreeList()
		{
			treeList.CreateTreeList(DataObject.DataSet.Tables[GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RelTableName], GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID, GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RELATION_ID);
			treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.KHU_VUC_ID), true);
			treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.RELATION_ID), true);
			treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.PARENT_NAME), false);
			treeList.BindData();
		}

		public override void ConfigTreeList()
		{
			base.ConfigTreeList();
			// Applied after the base configuration, so this read-only setting overrides whatever
			// the base sets.
			treeList.OptionsBehavior.Editable = false;
		}

		/// <summary>
		/// Both stored ids are cleared first so that, if the base handler throws a
		/// GARRERIAException, they stay empty instead of keeping the previous node's values. The
		/// ids are then read from the node's bound DataRowView using the relation field names, and
		/// other exception types are not caught here.
		/// </summary>
		public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			try
			{
				key_row_group = string.Empty;
				khu_vuc_id = string.Empty;
				base.FocusedNodeChanged(node);
				khu_vuc_id = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
				key_row_group = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
				// Indicator width is recomputed from the grid's row count after the focus change.
				grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
			}
			catch (GARRERIA.Base.Systems.GARRERIAException f)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(f);
			}
		}


		public override void SetTextFooter()
		{
			base.SetTextFooter();
		}



		public void Filter()
		{
		}

		/// <summary>
		/// Builds the editor for the given id with false as the fourth argument and the list's
		/// Condition; ShowFormEditor shows it and then clears it.
		/// </summary>
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			frmDataEditDetail = new FrmHr_Employee_Payment_Ins_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);

		}

		/// <summary>
		/// Builds the same editor, but with true as the fourth argument.
		/// </summary>
		public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
		{
			frmDataEditDetail = new FrmHr_Employee_Payment_Ins_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);

		}

		/// <summary>
		/// Edit-list form types are resolved by table name through GetTypeHRMDic.
		/// </summary>
		public override System.Type GetFrmDicEditList(string tablename)
		{
			return HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
		}

		/// <summary>
		/// Each branch checks the matching permission before building the editor, shows it modally,
		/// then closes it and clears frmDataEditDetail so the next call builds a fresh one.
		/// </summary>
		public override void ShowFormEditor(bool flgnew)
		{
			if (flgnew)
			{
				CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.AddAction);
				GetfrmDataEditDetail(false, KeyID);
				System.Windows.Forms.DialogResult result = this.frmDataEditDetail.ShowDialog();
				this.frmDataEditDetail.Close();
				this.frmDataEditDetail = null;
			}
			else if (grid.ViewGrid.FocusedRowHandle >= 0)
			{
				CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.EditAction);
				// The record to edit is identified by the IdField value of the focused data row.
				GetfrmDataEditDetail(false, grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField]);
				if (Mode == GARRERIA.Base.Classes.ListActionType.ActionFromOtherForm)
				{
					System.Windows.Forms.DialogResult result = this.frmDataEditDetail.ShowDialog();
					this.frmDataEditDetail.Close();
					this.frmDataEditDetail = null;
				}
				else
				{
					System.Windows.Forms.DialogResult result = this.frmDataEditDetail.ShowDialog();
					this.frmDataEditDetail.Close();
					frmDataEditDetail = null;
				}
			}
			// The reload runs on every path, including when no editor was opened, so the grid
			// shows any changes saved from the dialog.
			this.DataObject.LoadData();
		}



		/// <summary>
		/// khu_vuc_id, taken from the last focused tree node, scopes both the period check and the
		/// exporter.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.DateTime pay_period_start_date = System.DateTime.Today;
				System.DateTime pay_period_end_date = System.DateTime.Today;
				System.DateTime pay_month = System.DateTime.Today;
				// Check_Ins_Period supplies the period bounds through out parameters, so the Today
				// initial values are always replaced when it returns; a false result ends the
				// handler without building an export.
				if (!Hr_Employee_Payment_Ins_.Check_Ins_Period(khu_vuc_id, out pay_period_start_date, out pay_period_end_date, out pay_month))
					return;

				// Hr_Employee_Payment_Ins_ is assigned by LoadData in every mode, including
				// ActionFromOtherForm, so the period check above has a data object.
				GARRERIA.HRMBusiness.SI.Hr_D70_Export hc = new GARRERIA.HRMBusiness.SI.Hr_D70_Export(GARRERIAMain, khu_vuc_id, "", pay_period_start_date, pay_period_end_date);
				// The export form receives the exporter together with its ExcludedFieldList.
				FrmExport_To_Excel frm = new FrmExport_To_Excel(GARRERIAMain, hc, null, hc.ExcludedFieldList);
				System.Windows.Forms.DialogResult result = frm.ShowDialog();
			}
			catch (System.Exception exc)
			{
				throw exc;
			}
		}
		#region Saved code, don't modify

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when disposing is true, that is on an explicit
			// Dispose call, then always hands off to the base.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> Saved code used for Designer support. </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Payment_Ins_List));
			this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();

			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			this.palBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.SuspendLayout();

			this.toolbar.Size = new System.Drawing.Size(924, 28);
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Location = new System.Drawing.Point(0, 28);
			this.palMain.Size = new System.Drawing.Size(924, 518);
			this.split.Size = new System.Drawing.Size(924, 25);
			this.palBottom.Controls.Add(this.btnExport);
			this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.palBottom.Location = new System.Drawing.Point(0, 518);
			this.palBottom.Size = new System.Drawing.Size(924, 28);

			this.palRight.Location = new System.Drawing.Point(232, 43);
			this.palRight.Size = new System.Drawing.Size(264, 423);
			this.splitRight.Location = new System.Drawing.Point(232, 28);
			this.splitRight.Size = new System.Drawing.Size(264, 15);

			this.btnExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnExport.Appearance.Options.UseFont = true;
			this.btnExport.HelpText = "";
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.Location = new System.Drawing.Point(104, 4);
			this.btnExport.Name = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.cActionExport;
			this.btnExport.Size = new System.Drawing.Size(88, 23);
			this.btnExport.TabIndex = 5;
			this.btnExport.Tag = GARRERIA.Base.Classes.DataAction.EditAction;
			this.btnExport.Text = GARRERIA.HRMBusiness.Resources.HRMLanguage.Export;
			this.btnExport.ToolTip = "Xu? ra file ??nh d?ng excel(D70)";
			this.btnExport.Visible = false;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FrmHr_Employee_Payment_Ins_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(924, 546);
            this.Name = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.cObjectFormCode;
            this.Text = GARRERIA.HRMBusiness.SI.Hr_Employee_Payment_Ins.cObjectFormCode;
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			this.palBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion (Saved code, don't modify)
	}
}
