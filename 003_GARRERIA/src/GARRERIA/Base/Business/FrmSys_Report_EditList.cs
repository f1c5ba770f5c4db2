/*
 * A list-editing form for report records. The constructor builds the controls, configures the grid
 * and restores its layout. It then binds a report-type combo to DataObject's data set, so that
 * picking a type filters the grid to rows of that type. BindGrid declares each column's editor
 * kind: text, number, check, or checked-combo lists for three access fields that share one access
 * table. It then binds the data and adjusts edit permission on two columns by name. A context-menu
 * item opens a dialog for a value and writes it into the current column of every selected row, but
 * only when that column allows editing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CastHelpers;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business {
  /// <summary>
  /// Grid editing, column setup and layout hooks come from FrmDataEditList; this class overrides
  /// LoadData, BindGrid, LayoutGrid and Dispose.
  /// </summary>
  public class FrmSys_Report_EditList : FrmDataEditList {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Report-type selector; its ComboChange event drives comboReport_ComboChange, which filters
    /// the grid.
    /// </summary>
    private Controls.GARRERIAComboCom _comboReport;
    /// <summary>
    /// Menu attached to the grid in LayoutGrid; its single item is mnuOnlyValue.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
    /// <summary>
    /// Its Name is set to GARRERIAMenu.MENU_ONLYVALUE, which is the value the click handler
    /// compares against to pick its action.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem mnuOnlyValue;

    #region Constructors, Destructors
    /// <summary>
    /// Builds the controls only; grid columns, layout and the combo binding are left unconfigured.
    /// </summary>
    public FrmSys_Report_EditList() {
      InitializeComponent();
    }
    public FrmSys_Report_EditList(GARRERIAMain ftsmain) : base(ftsmain) {
      InitializeComponent();

      ShowTextFooter = EmbeddedDataReader.ReadInt32(134936) != 0;
      ConfigGrid();
      LoadLayout();

      // Set reads DataObject.DataSet, so DataObject must already hold its report data when this
      // line runs, or the call fails.
      _comboReport.Set(GARRERIAMain, Sys_Report.INDEX.REPORTTYPE, DataObject.DataSet, Sys_Report._REPORTTYPE,
        Sys_ReportType.INDEX.REPORT_TYPEVALUE, GARRERIA.Base.Controls.ComboComType.NameOnly, false);

      _comboReport.ComboBox.ItemIndex = EmbeddedDataReader.ReadInt32(134948);
    }

    public override void LoadData() {
      // Replaces any previous DataObject with a new report object; BindGrid and the combo binding
      // read its DataSet, DataTable and field info.
      DataObject = new Sys_Report(GARRERIAMain);
    }
    #endregion
    #region Functions
    public override void BindGrid() {
      // The grid is created from the data set first; each Set*Column call below then describes one
      // field, and BindData at the end binds the rows.
      grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
      // Each text column takes two boolean flags, each read as a stored integer compared with
      // zero; number columns below take one stored integer instead.
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._NAME), EmbeddedDataReader.ReadInt32(134492) != 0, EmbeddedDataReader.ReadInt32(134496) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._EDITOR), EmbeddedDataReader.ReadInt32(134500) != 0, EmbeddedDataReader.ReadInt32(134504) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._OLD_FILE_NAME), EmbeddedDataReader.ReadInt32(134508) != 0, EmbeddedDataReader.ReadInt32(134512) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._REPORTTYPE), EmbeddedDataReader.ReadInt32(134516) != 0, EmbeddedDataReader.ReadInt32(134520) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._REPORTTYPEVALUE), EmbeddedDataReader.ReadInt32(134524) != 0, EmbeddedDataReader.ReadInt32(134528) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._ORDERING), EmbeddedDataReader.ReadInt32(134532) != 0, EmbeddedDataReader.ReadInt32(134536) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._MODULE_TYPE), EmbeddedDataReader.ReadInt32(134540) != 0, EmbeddedDataReader.ReadInt32(134544) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._MODULE_TYPE_VALUE), EmbeddedDataReader.ReadInt32(134548) != 0, EmbeddedDataReader.ReadInt32(134552) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._MASTERCODE), EmbeddedDataReader.ReadInt32(134556) != 0, EmbeddedDataReader.ReadInt32(134560) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._EXTENDED_MASTERCODE), EmbeddedDataReader.ReadInt32(134564) != 0, EmbeddedDataReader.ReadInt32(134568) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._CASETYPE), EmbeddedDataReader.ReadInt32(134572) != 0, EmbeddedDataReader.ReadInt32(134576) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._CASEDATE), EmbeddedDataReader.ReadInt32(134580) != 0, EmbeddedDataReader.ReadInt32(134584) != 0);
      grid.SetNumberColumn(DataObject.GetFieldInfo(Sys_Report._COPIES), EmbeddedDataReader.ReadInt32(134588));
      grid.SetNumberColumn(DataObject.GetFieldInfo(Sys_Report._DEPT_SEQ), EmbeddedDataReader.ReadInt32(134592));
      grid.SetNumberColumn(DataObject.GetFieldInfo(Sys_Report._SORT_ORDER), EmbeddedDataReader.ReadInt32(134596));
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._WORKNOTE), EmbeddedDataReader.ReadInt32(134600) != 0, EmbeddedDataReader.ReadInt32(134604) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._WORKEVENTPROCESS), EmbeddedDataReader.ReadInt32(134608) != 0, EmbeddedDataReader.ReadInt32(134612) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._WORKEVENTRESULT), EmbeddedDataReader.ReadInt32(134616) != 0, EmbeddedDataReader.ReadInt32(134620) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._INQUIRY_TYPE), EmbeddedDataReader.ReadInt32(134624) != 0, EmbeddedDataReader.ReadInt32(134628) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._INQUIRY_TYPE_VALUE), EmbeddedDataReader.ReadInt32(134632) != 0, EmbeddedDataReader.ReadInt32(134636) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._INQUIRYSUB), EmbeddedDataReader.ReadInt32(134640) != 0, EmbeddedDataReader.ReadInt32(134644) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._INQUIRYEXTSUB), EmbeddedDataReader.ReadInt32(134648) != 0, EmbeddedDataReader.ReadInt32(134652) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._INQUIRYRESULT), EmbeddedDataReader.ReadInt32(134656) != 0, EmbeddedDataReader.ReadInt32(134660) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._STANDARDTYPE), EmbeddedDataReader.ReadInt32(134664) != 0, EmbeddedDataReader.ReadInt32(134668) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._TEMPLATE_GROUP_COMPANY), EmbeddedDataReader.ReadInt32(134672) != 0, EmbeddedDataReader.ReadInt32(134676) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._QA_FILELIST_NAME), EmbeddedDataReader.ReadInt32(134680) != 0, EmbeddedDataReader.ReadInt32(134684) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._IPCO_NAME_9002), EmbeddedDataReader.ReadInt32(134688) != 0, EmbeddedDataReader.ReadInt32(134692) != 0);
      // Check columns take only the field info, with no extra settings.
      grid.SetCheckColumn(DataObject.GetFieldInfo(Sys_Report._REORDER));
      grid.SetCheckColumn(DataObject.GetFieldInfo(Sys_Report._INTERNAL));
      grid.SetCheckColumn(DataObject.GetFieldInfo(Sys_Report._NOT_USE_OLD_FORMAT));
      grid.SetCheckColumn(DataObject.GetFieldInfo(Sys_Report._IS_MODULE_REPORT));
      grid.SetCheckColumn(DataObject.GetFieldInfo(Sys_Report._NOT_FOR_GUEST));
      grid.SetNumberColumn(DataObject.GetFieldInfo(Sys_Report._WATERMARK), EmbeddedDataReader.ReadInt32(134696));
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._DOC_DESCRIPTION), EmbeddedDataReader.ReadInt32(134700) != 0, EmbeddedDataReader.ReadInt32(134704) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._CBM_NO), EmbeddedDataReader.ReadInt32(134708) != 0, EmbeddedDataReader.ReadInt32(134712) != 0);
      grid.SetTextColumn(DataObject.GetFieldInfo(Sys_Report._MODEL_NO), EmbeddedDataReader.ReadInt32(134716) != 0, EmbeddedDataReader.ReadInt32(134720) != 0);

      // Picks the display-language key passed to the three access combos: English, Korean,
      // Japanese, Chinese and Laos all give "EN", and every other language keeps "CAL". For
      // example, Japanese gives "EN".
      string lang = "CAL";
      if (GARRERIAMain.Language.Equals(Language.EN))
        lang = "EN";
      if (GARRERIAMain.Language.Equals(Language.KR) || GARRERIAMain.Language.Equals(Language.JP) || GARRERIAMain.Language.Equals(Language.CN) || GARRERIAMain.Language.Equals(Language.LAOS))
        lang = "EN";

      // All three access columns draw their choices from the same SYS_REPORT_ACCESS_TABLE, which
      // must be present in DataObject.DataSet.
      grid.SetComboCheckList(DataObject.GetFieldInfo(Sys_Report._ACCESS_TYPE), DataObject.DataSet.Tables[CommonDataSet.SYS_REPORT_ACCESS_TABLE], lang, GARRERIADataAccess.DynamicCol._TEXTDISPLAY, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
      grid.SetComboCheckList(DataObject.GetFieldInfo(Sys_Report._USER_ACCESS), DataObject.DataSet.Tables[CommonDataSet.SYS_REPORT_ACCESS_TABLE], lang, GARRERIADataAccess.DynamicCol._TEXTDISPLAY, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
      grid.SetComboCheckList(DataObject.GetFieldInfo(Sys_Report._UNUSED_ACCESS), DataObject.DataSet.Tables[CommonDataSet.SYS_REPORT_ACCESS_TABLE], lang, GARRERIADataAccess.DynamicCol._TEXTDISPLAY, GARRERIA.Base.Controls.ComboComType.NameOnly, false);

      // The two AllowEdit settings come after BindData and look up the view's columns by field
      // name.
      grid.BindData();
      ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[Sys_Report._EDITOR].OptionsColumn.AllowEdit = EmbeddedDataReader.ReadInt32(134748) != 0;
      ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[Sys_Report._NAME].OptionsColumn.AllowEdit = EmbeddedDataReader.ReadInt32(134752) != 0;
    }

    #endregion
    #region Private Event
    /// <summary>
    /// Does nothing when the combo is missing or has no selection (ItemIndex below zero).
    /// </summary>
    private void comboReport_ComboChange(object sender, EventArgs e) {
      if (_comboReport != null) {
        if (_comboReport.ComboBox.ItemIndex >= 0) {
          // EditValue is read as text and becomes the filter value.
          string val = ((DevExpress.XtraEditors.BaseEdit)_comboReport.ComboBox).EditValue.ToString();
          ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).ClearColumnsFilter();
          // Existing column filters are cleared first, so choosing Sys_Report._MODULE leaves all
          // rows visible. Any other value, say "X", sets the filter [REPORTTYPE column] = 'X' with
          // the value placed inside the quotes as it stands.
          if (!val.Equals(Sys_Report._MODULE)) {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).ActiveFilterString = string.Format("[{0}] = '{1}'", Sys_Report._REPORTTYPE, val);
          }
          // Recomputes the view summaries after the row set has changed.
          grid.ViewGrid.UpdateSummary();
        }
      }
    }

    #endregion
    #region ContextMenu
    // Global BandedGridColumn Context Menu
    private void Global_ContextMenuItem_Click(object sender, EventArgs e) {
      // A GARRERIAException raised anywhere in this handler is caught and dropped; rows already
      // written before it stay changed.
      try {
        int focusLine = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).FocusedRowHandle;
        int[] rows = ((DevExpress.XtraGrid.Views.Base.ColumnView)(grid.ViewGrid)).GetSelectedRows();
        string colName = grid.CurrentColumnName;
        // Edit permission is taken from the column under the cursor, so write-protected columns,
        // such as those switched off in BindGrid, are refused with a warning.
        bool allow = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[colName].OptionsColumn.AllowEdit;

        ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
        String name = mnuItem.Name;
        if (name.Equals(GARRERIAMenu.MENU_ONLYVALUE)) {
          if (allow) {
            // With no selected rows nothing happens and no dialog opens.
            if (rows.Length > 0) {
              ArrayList rowSel = new ArrayList();
              // Negative row handles, which the grid uses for non-data rows such as group rows,
              // are skipped, so only real DataRows are collected.
              for (int i = 0; i < ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).SelectedRowsCount; i++) {
                if (rows[i] >= 0) {
                  rowSel.Add(((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetDataRow(rows[i]));
                }
              }
              // Only Value
              DevExpress.XtraGrid.Columns.GridColumn gridCol = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[colName];
              // The dialog receives the grid column so that it can offer a value suited to that
              // column.
              FrmAdd_Value_Column_Permission frm = new FrmAdd_Value_Column_Permission(GARRERIAMain, gridCol);

              // After OK, frm.value is copied into the column of every collected row; a cancel
              // leaves all rows unchanged.
              DialogResult result = frm.ShowDialog();
              if (frm.DialogResult == DialogResult.OK) {
                // BeginUpdate/EndUpdate bracket the writes so the view refreshes once, and finally
                // unlocks it even if a write throws.
                try {
                  ((DevExpress.XtraGrid.Views.Base.BaseView)grid.ViewGrid).BeginUpdate();
                  for (int i = 0; i < rowSel.Count; i++) {
                    DataRow selectedRow = (DataRow)rowSel[i];
                    selectedRow[colName] = frm.value;
                    // EndEdit ends the row's edit after each assignment.
                    selectedRow.EndEdit();
                  }
                }
                finally {
                  ((DevExpress.XtraGrid.Views.Base.BaseView)grid.ViewGrid).EndUpdate();
                }
              }
            }
          }
          else {
            // Not Allow to Edit
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("CAP_WARNING", "MSG_NOT_ALLOW_EDIT"));
          }
        }
      }
      catch (GARRERIAException) { }
    }
    #endregion

    #region Dispose, Layout
    /// <summary>
    /// The base layout runs first; afterwards the context menu is enabled and this form's menu is
    /// attached to the grid.
    /// </summary>
    protected override void LayoutGrid() {
      base.LayoutGrid();
      ShowContextMenu = EmbeddedDataReader.ReadInt32(134784) != 0;
      grid.ContextMenuStrip = contextMenuGrid;
    }

    /// <summary>
    /// Disposes designer-created components before the base form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Designer
    /// <summary>
    /// Creates the combo and the menu, puts the combo in groupBox, and wires the ComboChange and
    /// menu Click handlers. Sizes, positions, flags and texts are read through EmbeddedDataReader
    /// and StringTable inside SuspendLayout/ResumeLayout brackets.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSys_Report_EditList));
      this._comboReport = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip();
      this.mnuOnlyValue = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
      this.groupGrid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
      this.groupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
      this.contextMenuGrid.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupGrid
      // 
      this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.groupGrid.Appearance.Options.UseBackColor = EmbeddedDataReader.ReadInt32(134788) != 0;
      this.groupGrid.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(134792), EmbeddedDataReader.ReadInt32(134796));
      this.groupGrid.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134800), EmbeddedDataReader.ReadInt32(134804));
      // 
      // groupBox
      // 
      this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.groupBox.Appearance.Options.UseBackColor = EmbeddedDataReader.ReadInt32(134808) != 0;
      this.groupBox.Controls.Add(this._comboReport);
      this.groupBox.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(134812), EmbeddedDataReader.ReadInt32(134816));
      this.groupBox.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134820), EmbeddedDataReader.ReadInt32(134824));
      this.groupBox.Visible = EmbeddedDataReader.ReadInt32(134828) != 0;
      // 
      // split
      // 
      this.split.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134832), EmbeddedDataReader.ReadInt32(134836));
      // 
      // _comboReport
      // 
      this._comboReport.BackColor = System.Drawing.Color.Transparent;
      this._comboReport.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this._comboReport.HelpText = "";
      this._comboReport.IsChanged = EmbeddedDataReader.ReadInt32(134840) != 0;
      this._comboReport.LabelText = StringTable.ReadInternedString(375375);
      this._comboReport.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(134844), EmbeddedDataReader.ReadInt32(134848));
      this._comboReport.Name = StringTable.ReadInternedString(375400);
      this._comboReport.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134852), EmbeddedDataReader.ReadInt32(134856));
      this._comboReport.TabIndex = EmbeddedDataReader.ReadInt32(134860);
      this._comboReport.Text = StringTable.ReadInternedString(375375);
      this._comboReport.ComboChange += new System.EventHandler(this.comboReport_ComboChange);
      // 
      // contextMenuGrid
      // 
      this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuOnlyValue});
      this.contextMenuGrid.Name = StringTable.ReadInternedString(100730);
      this.contextMenuGrid.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134872), EmbeddedDataReader.ReadInt32(134876));
      // 
      // mnuOnlyValue
      // 
      this.mnuOnlyValue.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadInternedString(100759))));
      this.mnuOnlyValue.Name = GARRERIAMenu.MENU_ONLYVALUE;
      this.mnuOnlyValue.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134880), EmbeddedDataReader.ReadInt32(134884));
      this.mnuOnlyValue.Tag = StringTable.ReadInternedString(100806);
      this.mnuOnlyValue.Text = StringTable.ReadInternedString(100817);
      this.mnuOnlyValue.Click += new System.EventHandler(this.Global_ContextMenuItem_Click);
      // 
      // FrmSys_Report_EditList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(134888), EmbeddedDataReader.ReadSingle(134892));
      this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(134896);
      this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(134900), EmbeddedDataReader.ReadInt32(134904));
      this.Name = StringTable.ReadInternedString(375437);
      this.Text = StringTable.ReadInternedString(375437);
      this.Controls.SetChildIndex(this.groupTop, EmbeddedDataReader.ReadInt32(134908));
      this.Controls.SetChildIndex(this.groupBox, EmbeddedDataReader.ReadInt32(134912));
      this.Controls.SetChildIndex(this.groupGrid, EmbeddedDataReader.ReadInt32(134916));
      ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
      this.groupGrid.ResumeLayout(EmbeddedDataReader.ReadInt32(134920) != 0);
      ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
      this.groupBox.ResumeLayout(EmbeddedDataReader.ReadInt32(134924) != 0);
      ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
      this.contextMenuGrid.ResumeLayout(EmbeddedDataReader.ReadInt32(134928) != 0);
      this.ResumeLayout(EmbeddedDataReader.ReadInt32(134932) != 0);
    }
    #endregion
  }
}
