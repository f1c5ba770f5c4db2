/*
 * Shows a tool window for viewing and editing default-value rows, filtered by transaction ID,
 * table name and the selected organization. The caller's Hashtable maps column names to grid
 * editors. Its keys fill the column-name dropdown, and its values become the editors used in each
 * row's value cell. The constructors register those editors, load the organization list and then
 * load the grid. Toolbar clicks route to save, add-row, delete and close, and changing the
 * organization reloads the grid.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Forms
{
	public class DefaultValuesForm : DevExpress.XtraEditors.XtraForm
	{
		private GARRERIAMain _GARRERIAMain = null;
		private DataTable _TableData = null;
		/// <summary>
		/// Keys are column names and values are cast to RepositoryItem wherever they are read, so
		/// every value must be a RepositoryItem.
		/// </summary>
		private Hashtable _Hashtable = null;
		private string _tablename = null;
		private Form _Parent = null;
		private IContainer components = null;
		private GARRERIAEditFormToolbar tbMainBar;
		private DevExpress.XtraGrid.GridControl gdMainGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView gdvMainView;
		private DevExpress.XtraGrid.Columns.GridColumn colColName;
		private RepositoryItemComboBox colHashKey;
		private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue;
		private GARRERIAShadowPanel pnlOrganization;
		private GARRERIAComboCom comOrganization;
		private GARRERIAShadowPanel pnlMain;
		private GARRERIAShadowPanel pnlGrid;
		private string _tranID = string.Empty;
		private string _organizationID = string.Empty;
		#region "Windows Form Designer generated code"
		public DefaultValuesForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// _tablename stays null here, so the grid filter and the column query get null for the
		/// table name, while a new row stores an empty string for it.
		/// </summary>
		public DefaultValuesForm(Form parent, GARRERIAMain garreriaMain, string tranid, Hashtable hashDefault)
		{
			_Parent = parent;
			_GARRERIAMain = garreriaMain;
			_tranID = tranid;

			_Hashtable = hashDefault;

			InitializeComponent();

			// These must follow InitializeComponent, which creates colHashKey and gdMainGrid.
			// LoadOrganization must precede LoadGridTable because it sets _organizationID, which
			// the grid filter uses.
			CreateColumnCombobox();
			CreateRepositoryColumnCombobox();

			LoadOrganization();
			LoadGridTable();
		}
		public DefaultValuesForm(Form parent, GARRERIAMain garreriaMain, string tablename, string tranid, Hashtable hashDefault)
		{
			_Parent = parent;
			_GARRERIAMain = garreriaMain;
			_tranID = tranid;
			_tablename = tablename;

			_Hashtable = hashDefault;

			InitializeComponent();

			CreateColumnCombobox();
			CreateRepositoryColumnCombobox();

			LoadOrganization();
			LoadGridTable();
		}
		private void LoadOrganization()
		{
			// The organization query is filled with the current user's list of organization IDs,
			// so the combo offers only those.
			string strSQl = SqlHelper.ReplaceWhere(SQLManager.GetSQL(SQLManager.SQLType.QUERY, 1048), GARRERIA.Base.Utilities.Functions.PopulateString(_GARRERIAMain.UserInfo.ListOrganizationID));
			DataTable ItemTable = _GARRERIAMain.DbMain.LoadDataTable(_GARRERIAMain.DbMain.GetSqlStringCommand(strSQl), "Organization");

			comOrganization.Set(_GARRERIAMain, ItemTable, "OrganizationID", "Description", ComboComType.NameOnly, true);
			comOrganization.ComboBox.EditValue = _GARRERIAMain.UserInfo.OrganizationID;
			// The field is set directly, so the first grid load filters on the user's organization
			// whether or not setting EditValue raised ComboChange.
			_organizationID = _GARRERIAMain.UserInfo.OrganizationID;
		}
		private void CreateColumnCombobox()
		{
			foreach (object Key in _Hashtable.Keys)
			{
				colHashKey.Items.Add(new ItemCombobox(Key.ToString(), Key.ToString()));
			}
		}
		private void CreateRepositoryColumnCombobox()
		{
			((ISupportInitialize)gdMainGrid).BeginInit();
			foreach (object Key in _Hashtable.Keys)
			{
				gdMainGrid.RepositoryItems.Add((RepositoryItem)_Hashtable[Key]);
			}
			((ISupportInitialize)gdMainGrid).EndInit();
		}
		private void LoadGridTable()
		{
            TableManager tableManager = _GARRERIAMain.TableManager;
            string tblname = GARRERIATableNames.SYS_DEFAULT_VALUES;
            // The array alternates column name and value, giving three filter pairs.
            string[] strWheres = new string[] { 
                GARRERIAColumnNames.TRANS_ID,_tranID,
                GARRERIAColumnNames.TABLE_NAME,_tablename,
                GARRERIAColumnNames.ORGANIZATION_ID,_organizationID};
            // Each call replaces _TableData and the grid's DataSource, so unsaved edits are
            // dropped when the organization changes.
            _TableData = tableManager.LoadTableWithFilter(tblname, SqlHelper.CreateSQLWhere(strWheres));
            gdMainGrid.DataSource = _TableData;

            string strSQl = SqlHelper.ReplaceWhere(SQLManager.GetSQL(SQLManager.SQLType.QUERY, 1049), _tablename,SqlHelper.NotActiveCondition());
            DbCommand dbCommand = _GARRERIAMain.DbMain.GetSqlStringCommand(strSQl);
            DataTable defaultValueColumns = _GARRERIAMain.DbMain.LoadDataTable(dbCommand, "DefaultValues");
            // Column names returned by the query are added to the dropdown after the Hashtable
            // keys.
            foreach (DataRow dr in defaultValueColumns.Rows)
            {
                colHashKey.Items.Add(new ItemCombobox(dr[GARRERIAColumnNames.COL_NAME].ToString(), dr[GARRERIAColumnNames.COL_NAME].ToString()));
            }
        }

		private void UpdateGridTableEditData()
		{
			UpdateGridTable();
			// UpdateGridTable runs first so the value still in an open cell editor reaches the
			// DataTable before the insert, update and delete commands are built.
			// UpdateBehavior.Continue lets the remaining rows be processed when one row fails.
			int ret = _GARRERIAMain.DbMain.UpdateTable(_TableData,
				_GARRERIAMain.DbMain.CreateInsertCommand(GARRERIATableNames.SYS_DEFAULT_VALUES, _TableData),
				_GARRERIAMain.DbMain.CreateUpdateCommand(GARRERIATableNames.SYS_DEFAULT_VALUES, _TableData, GARRERIAColumnNames.AMD_USER_ID),
				_GARRERIAMain.DbMain.CreateDeleteCommand(GARRERIATableNames.SYS_DEFAULT_VALUES, _TableData, GARRERIAColumnNames.AMD_USER_ID),
				Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Continue);
		}

		private void SaveAsGridTable()
		{
			decimal id = SeqNo.SYS_DEFAULT_VALUES_GetNextID(_GARRERIAMain);

			// The values are positional and must match _TableData's column order: the new ID, the
			// upper-cased table name, the transaction ID, two empty strings, and the organization.
			_TableData.Rows.Add(new object[] { id, (_tablename ?? string.Empty).ToUpper(), _tranID, "", "",
        _organizationID });

			// Moving the currency position to the last row focuses the row just added.
			CurrencyManager cm1 = (CurrencyManager)gdMainGrid.BindingContext[gdMainGrid.DataSource];
			if (cm1.Count > 0)
				cm1.Position = cm1.Count - 1;
		}

		private void DeleteGridTable()
		{
			if (gdvMainView.FocusedRowHandle >= 0)
			{
				DataRow currentRow = gdvMainView.GetDataRow(gdvMainView.FocusedRowHandle);
				if (currentRow != null)
				{
					// Rows added since the last save are removed from the table at once; rows that
					// came from the database (or were modified) are marked for deletion, so the next
					// save removes them.
					if (currentRow.RowState != DataRowState.Deleted)
					{
						currentRow.Delete();
					}
				}
			}
		}
		/// <summary>
		/// Closes the active editor, pushes the focused row into the DataTable and ends edits on
		/// every row. Any exception is swallowed, so a save still proceeds.
		/// </summary>
		private void UpdateGridTable()
		{
			try
			{
				DevExpress.XtraGrid.Views.Grid.GridView gridView1 = (DevExpress.XtraGrid.Views.Grid.GridView)gdMainGrid.FocusedView;
				gridView1.CloseEditor();
				bool ret = gridView1.UpdateCurrentRow();

				foreach (DataRow dr in _TableData.Rows)
				{
					dr.EndEdit();
				}
			}
			catch (Exception) { }
		}

		#endregion
		public void ShowDefaultValues(Point location)
		{
			// An X of 0 means no position was given. The window is then placed so its bottom-right
			// corner meets the parent's client bottom-right. For example, a corner at screen
			// (1000, 800) with a 600×400 form gives (400, 400), which CalcLocation then adjusts
			// against the screen.
			if (location.X == 0)
			{
				location = _Parent.PointToScreen(new Point(_Parent.ClientRectangle.Right, _Parent.ClientRectangle.Bottom));
				location.Offset(-base.Size.Width, -base.Size.Height);

				location = DevExpress.Utils.ControlUtils.CalcLocation(location, location, base.Size);
			}

			if (location.X < 0)
				location.X = 0;
			if (location.Y < 0)
				location.Y = 0;

			base.Location = location;
            base.Visible = true;
            // Focus goes back to the parent, so the window shows without keeping focus.
            bool ret = _Parent.Focus();
		}

		private void tbMainBar_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				string strTag = (string)e.Name;
				// Tags that match no case are ignored.
				switch (strTag)
				{
					case Constants.TAG_EDITSAVE:
						UpdateGridTableEditData();
						break;
					case Constants.TAG_SAVEAS:
						SaveAsGridTable();
						break;
					case Constants.TAG_DELETE:
						DeleteGridTable();
						break;
					case Constants.TAG_CLOSE:
						Close();
						break;
				}
			}
			catch (GARRERIAException fe)
			{
				_GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception e1)
			{
				_GARRERIAMain.ExceptionManager.ProcessException(e1);
			}
		}

		private void gdvMainView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			try
			{
				DataRow row = gdvMainView.GetDataRow(e.RowHandle);
				if (row != null)
				{
					// Cells outside the column-name column get the editor stored under the row's
					// trimmed column name. A name missing from the Hashtable yields null.
					if (e.Column.FieldName != Constants.COL_COLNAME)
					{
						e.RepositoryItem = (RepositoryItem)_Hashtable[row[Constants.COL_COLNAME].ToString().Trim()];
					}
				}
			}
			catch (GARRERIAException fe)
			{
				_GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception e1)
			{
				_GARRERIAMain.ExceptionManager.ProcessException(e1);
			}
		}

		private void comOrganization_ComboChange(object sender, EventArgs e)
		{
			if (comOrganization.ComboBox.EditValue != null)
			{
				// A null or empty selection keeps the previous organization and leaves the grid as
				// it is.
				if (comOrganization.ComboBox.EditValue.ToString() != string.Empty)
				{
					_organizationID = comOrganization.ComboBox.EditValue.ToString();
					LoadGridTable();
				}
			}
		}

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
		/// The value column has no fixed editor; CustomRowCellEdit supplies one per row. A manual
		/// start position lets ShowDefaultValues set the location.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbMainBar = new GARRERIAEditFormToolbar();
			this.gdMainGrid = new DevExpress.XtraGrid.GridControl();
			this.gdvMainView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colColName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHashKey = new RepositoryItemComboBox();
			this.colDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlOrganization = new GARRERIAShadowPanel();
			this.comOrganization = new GARRERIAComboCom();
			this.pnlMain = new GARRERIAShadowPanel();
			this.pnlGrid = new GARRERIAShadowPanel();
			((ISupportInitialize)(this.gdMainGrid)).BeginInit();
			((ISupportInitialize)(this.gdvMainView)).BeginInit();
			((ISupportInitialize)(this.colHashKey)).BeginInit();
			((ISupportInitialize)(this.pnlOrganization)).BeginInit();
			this.pnlOrganization.SuspendLayout();
			((ISupportInitialize)(this.pnlMain)).BeginInit();
			this.pnlMain.SuspendLayout();
			((ISupportInitialize)(this.pnlGrid)).BeginInit();
			this.pnlGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbMainBar
			// 
			this.tbMainBar.AddExpressionEnable = false;
			this.tbMainBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.Dock = DockStyle.Top;
			this.tbMainBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.ExpressionCalculationEnable = false;
			this.tbMainBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.Location = new Point(0, 0);
			this.tbMainBar.Margin = new Padding(4);
			this.tbMainBar.MsgEnable = false;
			this.tbMainBar.Name = "tbMainBar";
			this.tbMainBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.Size = new Size(584, 31);
			this.tbMainBar.TabIndex = 0;
			this.tbMainBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.tbMainBar.ItemClick += new ItemClickEventHandler(this.tbMainBar_ItemClick);
			// 
			// gdMainGrid
			// 
			this.gdMainGrid.Dock = DockStyle.Fill;
			this.gdMainGrid.EmbeddedNavigator.Margin = new Padding(4, 4, 4, 4);
			this.gdMainGrid.Location = new Point(0, 0);
			this.gdMainGrid.MainView = this.gdvMainView;
			this.gdMainGrid.Margin = new Padding(4, 4, 4, 4);
			this.gdMainGrid.Name = "gdMainGrid";
			this.gdMainGrid.RepositoryItems.AddRange(new RepositoryItem[] {
			this.colHashKey});
			this.gdMainGrid.Size = new Size(584, 296);
			this.gdMainGrid.TabIndex = 0;
			this.gdMainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gdvMainView});
			// 
			// gdvMainView
			// 
			this.gdvMainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colColName,
			this.colDefaultValue});
			this.gdvMainView.GridControl = this.gdMainGrid;
			this.gdvMainView.Name = "gdvMainView";
			this.gdvMainView.OptionsView.ShowGroupPanel = false;
			this.gdvMainView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gdvMainView_CustomRowCellEdit);
			// 
			// colColName
			// 
			this.colColName.Caption = "Column";
			this.colColName.ColumnEdit = this.colHashKey;
			this.colColName.FieldName = Constants.COL_COLNAME;
			this.colColName.Name = "colColName";
			this.colColName.OptionsFilter.AllowFilter = false;
			this.colColName.Visible = true;
			this.colColName.VisibleIndex = 0;
			this.colColName.Width = 200;
			// 
			// colHashKey
			// 
			this.colHashKey.AutoHeight = false;
			this.colHashKey.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colHashKey.Name = "colHashKey";
			// 
			// colDefaultValue
			// 
			this.colDefaultValue.Caption = "Default value";
			this.colDefaultValue.FieldName = "DEFAULT_VALUE";
			this.colDefaultValue.Name = "colDefaultValue";
			this.colDefaultValue.OptionsFilter.AllowFilter = false;
			this.colDefaultValue.Visible = true;
			this.colDefaultValue.VisibleIndex = 1;
			this.colDefaultValue.Width = 360;
			// 
			// pnlOrganization
			// 
			this.pnlOrganization.BorderColor = Color.Empty;
			this.pnlOrganization.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlOrganization.Controls.Add(this.comOrganization);
			this.pnlOrganization.Dock = DockStyle.Top;
			this.pnlOrganization.Location = new Point(0, 0);
			this.pnlOrganization.Name = "pnlOrganization";
			this.pnlOrganization.NoBorderColor = false;
			this.pnlOrganization.ShowCaption = false;
			this.pnlOrganization.Size = new Size(584, 30);
			this.pnlOrganization.SkinBackColor = SystemColors.Control;
			this.pnlOrganization.TabIndex = 0;
			this.pnlOrganization.Text = "panel";
			// 
			// comOrganization
			// 
			this.comOrganization.DisableBackColor = Color.WhiteSmoke;
			this.comOrganization.HelpText = "";
			this.comOrganization.IsChanged = false;
			this.comOrganization.LabelText = "Organization";
			this.comOrganization.Location = new Point(5, 4);
			this.comOrganization.Name = "comOrganization";
			this.comOrganization.Size = new Size(400, 22);
			this.comOrganization.TabIndex = 0;
			this.comOrganization.Text = "Organization";
			this.comOrganization.ComboChange += new EventHandler(this.comOrganization_ComboChange);
			// 
			// pnlMain
			// 
			this.pnlMain.BorderColor = Color.Empty;
			this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlMain.Controls.Add(this.pnlGrid);
			this.pnlMain.Controls.Add(this.pnlOrganization);
			this.pnlMain.Dock = DockStyle.Fill;
			this.pnlMain.Location = new Point(0, 31);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.NoBorderColor = false;
			this.pnlMain.ShowCaption = false;
			this.pnlMain.Size = new Size(584, 326);
			this.pnlMain.SkinBackColor = SystemColors.Control;
			this.pnlMain.TabIndex = 1;
			this.pnlMain.Text = "panel";
			// 
			// pnlGrid
			// 
			this.pnlGrid.BorderColor = Color.Empty;
			this.pnlGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlGrid.Controls.Add(this.gdMainGrid);
			this.pnlGrid.Dock = DockStyle.Fill;
			this.pnlGrid.Location = new Point(0, 30);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.NoBorderColor = false;
			this.pnlGrid.ShowCaption = false;
			this.pnlGrid.Size = new Size(584, 296);
			this.pnlGrid.SkinBackColor = SystemColors.Control;
			this.pnlGrid.TabIndex = 1;
			this.pnlGrid.Text = "panel";
			// 
			// DefaultValuesForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(584, 357);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.tbMainBar);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Margin = new Padding(4, 4, 4, 4);
			this.Name = "DefaultValuesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Default values";
			((ISupportInitialize)(this.gdMainGrid)).EndInit();
			((ISupportInitialize)(this.gdvMainView)).EndInit();
			((ISupportInitialize)(this.colHashKey)).EndInit();
			((ISupportInitialize)(this.pnlOrganization)).EndInit();
			this.pnlOrganization.ResumeLayout(false);
			((ISupportInitialize)(this.pnlMain)).EndInit();
			this.pnlMain.ResumeLayout(false);
			((ISupportInitialize)(this.pnlGrid)).EndInit();
			this.pnlGrid.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
