/*
 * Shows Pr_Sa_Lock records in an editable grid, filtered by a report period and a lock type that
 * the user picks from two combos in the top panel. Both combo handlers write Day_Start, Day_End
 * and Pr_SaLockType into one shared business object and then reload its data. The constructors
 * build the controls first, then select a period, then create or reload the data object and lay
 * out the grid. The first LoadData call only creates the object; its filters are pushed and its
 * data fetched on later calls or from the combo handlers. The period dates and lock type are held
 * in form fields so LoadData and the handlers share the current filter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.PR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	public class FrmPr_Sa_Lock_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		#region Member data
		/// <summary>
		/// Same instance as the base DataObject, kept with its concrete type. It stays null until
		/// the first LoadData call.
		/// </summary>
		private GARRERIA.HRMBusiness.PR.Pr_Sa_Lock _pr_sa_lock;
		#endregion

		#region Constructor

		/// <summary>
		/// Only builds the controls and creates no data object. LoadData must run before BindGrid
		/// or either combo handler, because they all dereference _pr_sa_lock.
		/// </summary>
		public FrmPr_Sa_Lock_EditList()
			: base()
		{
			InitializeComponent();
		}

		public FrmPr_Sa_Lock_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			: base(ftsmain)
		{
	        // Both period dates default to today and the lock type to empty until other values are
	        // chosen.
	        reportOptionTwo = DateTime.Today;
			reportPeriodDate = DateTime.Today;
			pr_sa_lock_type = string.Empty;
			InitializeComponent();
				// The period combo is filled and positioned after InitializeComponent has created
				// it and before LoadData runs.
				this.LoadComboSearch(reportOptionTwo,reportPeriodDate);
				this.LoadData();
				// The footer flag and the other switches on this form come from numeric constants
				// read through IntConstants.
				this.ShowTextFooter = IntConstants.ReadInt(183460) != 0;
				this.ConfigGrid();
				this.LoadLayout();
				SetControls();
		}
		 
		/// <summary>
		/// Opens the list already filtered to the given date range and lock type. The flag passed
		/// to the base comes from a configured constant.
		/// </summary>
		public FrmPr_Sa_Lock_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain ,DateTime day_start, DateTime day_end, string pr_sa_lock_type)
			: base(ftsmain, IntConstants.ReadInt(183464) != 0)
		{   
			this.reportOptionTwo = day_start;
			this.reportPeriodDate = day_end;
			InitializeComponent();
			this.LoadComboSearch(day_start, day_end);
			// Stored after LoadComboSearch but before LoadData, so the requested type is in place
			// when the data object is built.
			this.pr_sa_lock_type = pr_sa_lock_type;
			LoadData();
			this.LoadLayout();
			this.LayoutItems();
		}


		#endregion

		#region Methods

		public override void LoadData()
		{
	        // The first call creates the business object and registers it as DataObject without
	        // setting filters. Every later call copies the form's dates, type and like-filter flag
	        // into it and reloads.
	        if(_pr_sa_lock == null)
	        {
				DataObject = new GARRERIA.HRMBusiness.PR.Pr_Sa_Lock(GARRERIAMain, IntConstants.ReadInt(183200) != 0);
				_pr_sa_lock = (GARRERIA.HRMBusiness.PR.Pr_Sa_Lock) DataObject;        
			}
	        else
	        {
	            _pr_sa_lock.Day_Start = reportOptionTwo;
				_pr_sa_lock.Day_End = reportPeriodDate;
				_pr_sa_lock.Pr_SaLockType = pr_sa_lock_type;
				_pr_sa_lock.Filter_like = IntConstants.ReadInt(183204) != 0;	          
	            _pr_sa_lock.LoadData();
	        }
		}
		/// <summary>
		/// Runs after the base layout so these edit settings take effect last. The six columns are
		/// looked up by field names that BindGrid also binds, so renaming a field there needs the
		/// same change here.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
    	{
        	base.LoadLayout(ftsmain);
        	((ColumnView)grid.ViewGrid).Columns[StringTable.Get(60065)].OptionsColumn.AllowEdit = IntConstants.ReadInt(183208) != 0;
        	((ColumnView)grid.ViewGrid).Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.ReadInt(183212) != 0;
        	((ColumnView)grid.ViewGrid).Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = IntConstants.ReadInt(183216) != 0;
        	((ColumnView)grid.ViewGrid).Columns[StringTable.Get(93145)].OptionsColumn.AllowEdit = IntConstants.ReadInt(183220) != 0;
        	((ColumnView)grid.ViewGrid).Columns[StringTable.Get(93164)].OptionsColumn.AllowEdit = IntConstants.ReadInt(183224) != 0;
        	((ColumnView)grid.ViewGrid).Columns[StringTable.Get(306256)].OptionsColumn.AllowEdit = IntConstants.ReadInt(183228) != 0;
		}
		 		
		public override void BindGrid()
		{
        	// The grid is rebuilt from the object's data set before any editors are attached.
        	// BindData comes last, after every column has been set up.
        	grid.CreateGrid(_pr_sa_lock.DataSet, _pr_sa_lock.DataTable, _pr_sa_lock.TableName);
			grid.SetTextColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(4761)), IntConstants.ReadInt(183232) != 0, IntConstants.ReadInt(183236) != 0);
			grid.SetTextColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(60065)), IntConstants.ReadInt(183240) != 0, IntConstants.ReadInt(183244) != 0);
			grid.SetTextColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(306256)), IntConstants.ReadInt(183248) != 0, IntConstants.ReadInt(183252) != 0);
			grid.SetDateColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(93145)), "", "");
			grid.SetDateColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(93164)), "", "");
			grid.SetDateColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(439316)), "", "");
			grid.SetDateColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(439355)), "", "");
			grid.SetCheckHeaderColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(420723)));
			// Lookup combos take their rows from other tables in the same data set, so those
			// tables have to be loaded along with the main table.
			grid.SetComboMultiColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(5273)), _pr_sa_lock.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304), StringTable.Get(5273), (ComboComType)IntConstants.ReadInt(183256), IntConstants.ReadInt(183260) != 0);
			grid.SetTextColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(183264) != 0, IntConstants.ReadInt(183268) != 0);
			grid.SetComboMultiColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(5413)), _pr_sa_lock.DataSet.Tables[StringTable.Get(135131)], StringTable.Get(321329), StringTable.Get(5413), (ComboComType)IntConstants.ReadInt(183272), IntConstants.ReadInt(183276) != 0);
			grid.SetDateColumn(_pr_sa_lock.GetFieldInfo(StringTable.Get(4662)), "", "");
			grid.BindData();
				
		}
		
		/// <summary>
		/// Empty override that does not call the base, so grid text-box lookups do nothing on this
		/// form.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
		}

		/// <summary>
		/// Also empty without a base call, so this form adds no cell validation.
		/// </summary>
		public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
		}

		
		public override void SetControls()
		{
			this.combo1.Set(Pr_Sa_Lock_Type.GetSaLockList(this.GARRERIAMain));
		}
		private void LoadComboSearch(DateTime day_start, DateTime day_end)
		{
			ArrayList items = ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain, IntConstants.ReadInt(183280) != 0);
			this.combo.Set(items);
			// The start index and step both come from constants. The loop selects the first item
			// whose period ends in the same month as day_end, and it compares only the month. A
			// period with that month in a different year therefore matches if it comes first. When
			// nothing matches, the combo keeps its current selection.
			for (int i = IntConstants.ReadInt(183284); i < combo.ComboBox.Properties.Items.Count; i += IntConstants.ReadInt(183288))
			{
				if ((((ReportPeriod)(this.combo.ComboBox.Properties.Items[i]))).DayEnd.Month == day_end.Month)
				{
					this.combo.ComboBox.SelectedIndex = i;
					return;
				}
			}
		}

		private void combo_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// With no selected item the cast yields null and reading DayStart throws. That
				// error, or a null EditValue on combo1, goes to the catch, which passes it to the
				// exception manager.
				GARRERIA.Base.Systems.ReportPeriod f = ((GARRERIA.Base.Systems.ReportPeriod)(this.combo.ComboBox.SelectedItem));
				reportOptionTwo = f.DayStart;
				reportPeriodDate = f.DayEnd;
				_pr_sa_lock.Day_Start = reportOptionTwo;
				_pr_sa_lock.Day_End = reportPeriodDate;
				this.pr_sa_lock_type = combo1.ComboBox.EditValue.ToString();
				_pr_sa_lock.Pr_SaLockType = this.pr_sa_lock_type;
				_pr_sa_lock.Filter_like = IntConstants.ReadInt(183292) != 0;
				// Reloading depends on the form's own pr_sa_lock_type field, which is updated from
				// the value just read from combo1.
				if ((this.pr_sa_lock_type.Trim().Length > IntConstants.ReadInt(183296)))
				{
					// A reload happens only when the trimmed type is longer than the configured
					// threshold. Otherwise the new filters stay set on the object until the next
					// load.
					_pr_sa_lock.LoadData();
				}
			}
			catch (System.Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		/// <summary>
		/// Pushes the stored period dates and the newly chosen type, then always reloads. The type
		/// goes straight to the object and not into the form's pr_sa_lock_type field, so a later
		/// LoadData call uses the field's earlier value. There is no try/catch here, so exceptions
		/// propagate out of the handler.
		/// </summary>
		private void combo1_ComboChange(object sender, EventArgs e)
		{
			_pr_sa_lock.Day_Start = reportOptionTwo;
			_pr_sa_lock.Day_End = reportPeriodDate;
			_pr_sa_lock.Pr_SaLockType = combo1.ComboBox.EditValue.ToString();
			_pr_sa_lock.Filter_like = IntConstants.ReadInt(183300) != 0;
			_pr_sa_lock.LoadData();
		}

		/// <summary>
		/// Maps a table name to its dictionary list form type through the shared lookup.
		/// </summary>
		public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Maps a table name to its edit-detail form type through the HRM lookup.
		/// </summary>
		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
		}
		#region FrmPr_Sa_Lock_EditList clause
		#region InitializeComponent
		#region Form Overrides
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates combo and combo1, adds them to groupTop and wires each one to its change
		/// handler. groupGrid, groupBox, split and groupTop are not declared in this class.
		/// </summary>
		private void InitializeComponent()
		{
			this.combo = new GARRERIASingleComboCom();
			this.combo1 = new GARRERIAComboCom();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.groupTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(2, 2);
			this.groupGrid.Size = new System.Drawing.Size(939, 305);
			// 
			// groupBox
			// 
			this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.groupBox.Location = new System.Drawing.Point(2, 314);
			this.groupBox.Size = new System.Drawing.Size(939, 20);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(939, 7);
			// 
			// groupTop
			// 
			this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupTop.Controls.Add(this.combo1);
			this.groupTop.Controls.Add(this.combo);
			this.groupTop.Size = new System.Drawing.Size(941, 30);
			// 
			// combo
			// 
			this.combo.BackColor = System.Drawing.Color.Transparent;
			this.combo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combo.HelpText = "";
			this.combo.LabelLength = 110;
			this.combo.LabelText = StringTable.Get(11269);
			this.combo.Location = new System.Drawing.Point(1, 2);
			this.combo.Name = StringTable.Get(11292);
			this.combo.Size = new System.Drawing.Size(300, 24);
			this.combo.TabIndex = 9;
			this.combo.Text = StringTable.Get(11269);
			this.combo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.combo_ComboChange);
			// 
			// combo1
			// 
			this.combo1.BackColor = System.Drawing.Color.Transparent;
			this.combo1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.combo1.HelpText = "";
			this.combo1.IsChanged = false;
			this.combo1.LabelLength = 110;
			this.combo1.LabelText = StringTable.Get(439390);
			this.combo1.Location = new System.Drawing.Point(326, 2);
			this.combo1.Name = StringTable.Get(439423);
			this.combo1.Size = new System.Drawing.Size(300, 24);
			this.combo1.TabIndex = 8;
			this.combo1.Text = StringTable.Get(439390);
			this.combo1.ComboChange += new System.EventHandler(this.combo1_ComboChange);
			// 
			// FrmPr_Sa_Lock_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(941, 335);
			this.Name = StringTable.Get(439456);
			this.Text = StringTable.Get(439456);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.groupTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Form Overrides
		#endregion InitializeComponent

		#region Plugins
		private System.ComponentModel.IContainer components = null;
		#endregion Plugins

		#region Controls
		private GARRERIASingleComboCom combo;
		private GARRERIAComboCom combo1;
		#endregion Controls

		#region Members

		/// <summary>
		/// These initializers also cover the parameterless constructor, which never assigns the
		/// fields.
		/// </summary>
		private DateTime reportOptionTwo = DateTime.Today;
		private DateTime reportPeriodDate = DateTime.Today;
		private string pr_sa_lock_type = string.Empty;
		#endregion Members
		#endregion FrmPr_Sa_Lock_EditList clause
	}
}
