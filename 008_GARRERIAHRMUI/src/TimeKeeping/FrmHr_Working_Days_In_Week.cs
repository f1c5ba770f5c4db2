/*
 * Edits working-days-in-week records in a grid that sits beside a classification tree, with tree
 * and grid wired together by the classify id and parent id fields. The second constructor sets the
 * relation fields, builds the controls, binds the tree, loads the data object, configures the grid
 * and tree, focuses the first node and then applies layout, toolbar and grid options. Module
 * config values turn each option, column visibility and editability on or off. Focusing a node
 * records its classify ids, the check box writes the holiday flag into every grid row, and the
 * context menu writes one dialog-chosen value into the current column of the selected rows.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Data;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.ShareUI.Common;
    using GARRERIA.ShareUI.HRM;

    /// <summary>
    /// frmHr_Working_Days_In_Week
    /// </summary>
    public class FrmHr_Working_Days_In_Week : FrmDataEditList
    {
        /// <summary>
        /// Field
        /// </summary>
        private Hr_Working_Days_In_Week FDataObject_Hr_Working_Days_In_Week;
        /// <summary>
        /// Owns the context menu so that Dispose releases it along with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Check box above the grid; toggling it overwrites the holiday flag of every row in the
        /// view.
        /// </summary>
        private GARRERIACheckCom cflagholiday;
        /// <summary>
        /// Context menu attached to the grid in the constructor; its single item opens the
        /// set-value dialog.
        /// </summary>
        private ContextMenuStrip cms;
        private ToolStripMenuItem cmsSetValue;
        private string Fcodeworking_days_in_week = string.Empty;
        /// <summary>
        /// Classify id of the focused tree node; FocusedNodeChanged clears it and then sets it
        /// again.
        /// </summary>
        private string Fworking_days_in_week_classify_id = string.Empty;
        /// <summary>
        /// Parent classify id of the focused tree node; FocusedNodeChanged clears it and then sets
        /// it again.
        /// </summary>
        private string Fworking_days_in_week_classify_parent_id = string.Empty;

        /// <summary>
        /// FrmHr_Working_Days_In_Week
        /// </summary>
        public FrmHr_Working_Days_In_Week()
        {
            // Builds the controls only; no data is loaded and no config is applied.
            this.InitializeComponent();
        }

        /// <summary>
        /// FrmHr_Working_Days_In_Week
        /// </summary>
        public FrmHr_Working_Days_In_Week(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.Fcodeworking_days_in_week = string.Empty;
            this.Fworking_days_in_week_classify_id = string.Empty;
            this.Fworking_days_in_week_classify_parent_id = string.Empty;

            // Treelist Config
            this.RelTreeListIdField = Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_id;
            // The grid rows and the tree nodes share the classify id column, and the parent id
            // column gives the tree its hierarchy.
            this.RelGridIdField = Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_id;
            this.ParentRelGridIdField = Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_parent_id;

            // Must run before the grid gets the context menu below, because it creates cms.
            this.InitializeComponent();
            // Only a config value of exactly 1 shows the tree; 0, 2 or any other number hides it.
            this.ShowTreeList = Convert.ToInt32(ModulConfigShare.GetModulConfig("fGetTreeList")) == 1;
            this.grid.ContextMenuStrip = this.cms;
            this.BindTreeList();

            this.SetControls();

            // Load Data Table & Setup Grid
            this.LoadData();
            this.ConfigGrid();
            this.ConfigTreeList();
            // Focusing the first node filters the grid to that category; this needs the data
            // loaded and the tree built first, and is skipped if the tree has no nodes.
            if (this.treeList.Nodes.Count > 0)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }

            // Assign ShowContextMenu, TextFooter
            this.ShowContextMenu = Convert.ToInt32(ModulConfigShare.GetModulConfig("fShowContextMenu")) == 1;
            this.ShowTextFooter = Convert.ToInt32(ModulConfigShare.GetModulConfig("fShowTextFooter")) == 1;

            // Làm mới grid
            this.LoadLayout();

            // Sắp xếp thứ tự của Controls////
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();

            // Assign ToolBar
            this.ToolBar.NewVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fNewVisible"));
            // Each config number is cast straight to a BarItemVisibility value, so the config
            // holds the enum's numeric value, not its name.
            this.ToolBar.SaveNewVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fSaveNewVisible"));
            this.ToolBar.DeleteVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fDeleteVisible"));
            this.ToolBar.EditVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fEditVisible"));
            this.ToolBar.CopyVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fCopyVisible"));
            this.ToolBar.PreviousVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fPreviousVisible"));
            this.ToolBar.RefreshVisible = (BarItemVisibility)Convert.ToInt32(ModulConfigShare.GetModulConfig("fRefreshVisible"));

            // Hiển thị ShowFilterPanelMode
            this.grid.ViewGrid.OptionsView.ShowFilterPanelMode = (ShowFilterPanelMode)Convert.ToInt32(ModulConfigShare.GetModulConfig("fShowFilterPanelMode"));
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToInt32(ModulConfigShare.GetModulConfig("fShowAutoFilterRow")) == 1;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt32(ModulConfigShare.GetModulConfig("fShowGroupPanel")) == 1;
        }

        // Load Table
        public override void LoadData()
        {
            // The typed field is null only until the first load, so it decides between creating
            // the data object and reloading it.
            if (this.FDataObject_Hr_Working_Days_In_Week == null)
            {
                // The second argument is true only when fPrimaryKeyActive is exactly 1.
                this.DataObject = new Hr_Working_Days_In_Week(this.GARRERIAMain, Convert.ToInt32(ModulConfigShare.GetModulConfig("fPrimaryKeyActive")) == 1);
                // Keeps a typed reference to the same object, so later reloads need no cast.
                this.FDataObject_Hr_Working_Days_In_Week = this.DataObject.CastObjectTo<Hr_Working_Days_In_Week>();
            }
            else
            {
                // Reloads through the existing object, so DataObject and its data set are not
                // replaced.
                this.FDataObject_Hr_Working_Days_In_Week.LoadData();
            }
        }

        // Load Grid
        public override void BindGrid()
        {
            // Builds the grid from the data object's table; the combo lookups below read other
            // tables from the same data set.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            // Trường bị ẩn
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_parent_id), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleParent")) != 0, Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowEdit")) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_id), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleLevel")) != 0, Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowLevel")) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_order), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleOrder")) != 0, Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowOrder")) != 0);
            // Workday picker: its items come from the HR_WORKING_DAYS_MANAGEMENT table, the
            // template type acts as value field and the workday field is the display field.
            this.grid.SetComboCheckList(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Codeworking_days_in_week_workday), this.DataObject.DataSet.Tables["HR_WORKING_DAYS_MANAGEMENT"], Hr_Working_Days_In_WeekFields.Codeworking_days_manage_template_type, Hr_Working_Days_In_WeekFields.Codeworking_days_in_week_workday, ComboComType.NameOnly, Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowCheckColumn")) != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Flagholiday));
            // The display argument is the type code and type name field names joined by " >> ".
            this.grid.SetComboCheckList(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Codeworking_days_in_week_type), this.DataObject.DataSet.Tables["HR_WORKING_DAYS_IN_WEEK_TYPE"], Hr_Working_Days_In_WeekFields.Codeworking_days_in_week_type, Hr_Working_Days_In_WeekFields.Codeworking_days_in_week_type + " >> " + Hr_Working_Days_In_WeekFields.Nameworking_days_in_week_type, ComboComType.NameOnly, Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowCheckColumn")) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Notes), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleGrid")) != 0, Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowGrid")) != 0);
            // Column setup has to happen before the grid is bound to the data.
            this.grid.BindData();
        }

        //// // Load TreeList
        public override void BindTreeList()
        {
            // The tree is built from the classification table, linked by classify id to parent id.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["HR_WORKING_DAYS_IN_WEEK_CLASSIFY"], Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_id, Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_parent_id);                
            // The tree's column visibility uses the same config keys as the grid's matching
            // columns, so both views show or hide these columns together.
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_id), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleLevel")) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_parent_id), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleParent")) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_order), Convert.ToInt32(ModulConfigShare.GetModulConfig("fVisibleOrder")) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// Left empty, although the constructor still calls it.
        /// </summary>
        public override void SetControls()
        {
        }

        // Load_HRM_Layout
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is loaded first, and the lines after it set AllowEdit from config
            // again, so the config decides editability for these four columns.
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.Columns[Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_id].OptionsColumn.AllowEdit = Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowLevel")) != 0;
            this.grid.ViewGrid.Columns[Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_order].OptionsColumn.AllowEdit = Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowOrder")) != 0;
            this.grid.ViewGrid.Columns[Hr_Working_Days_In_WeekFields.Keyworking_days_in_week_classify_parent_id].OptionsColumn.AllowEdit = Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowEdit")) != 0;
            this.grid.ViewGrid.Columns[Hr_Working_Days_In_WeekFields.Codeworking_days_in_week_workday].OptionsColumn.AllowEdit = Convert.ToInt32(ModulConfigShare.GetModulConfig("fAllowCheckColumn")) != 0;
        }

        // Hiển thị thông tin trên grid theo treelist
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // The ids are cleared before anything else, so if a later step throws they stay
                // empty and do not keep the previous node's values.
                this.Fworking_days_in_week_classify_id = string.Empty;
                this.Fworking_days_in_week_classify_parent_id = string.Empty;
                base.FocusedNodeChanged(node);

                // Gía trị bên treelist
                this.Fworking_days_in_week_classify_id = this.TreeList.GetDataRecordByNode(node).CastObjectTo<DataRowView>()[this.RelTreeListIdField].ToString();
                this.Fworking_days_in_week_classify_parent_id = this.TreeList.GetDataRecordByNode(node).CastObjectTo<DataRowView>()[this.ParentRelGridIdField].ToString();
                // The row indicator is sized from the view's row count after the node change.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; any other exception reaches the caller.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// GetFrmDic
        /// </summary>
        /// <returns>Type</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a dictionary table name to the form type that lists it, using GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        // Sự kiện CheckBox
        private void CflagholidayCheckedChanged(object sender, EventArgs e)
        {
            // Either branch first sets a localized label, keyed by the control name plus CHECKED
            // or UNCHECKED, and then writes the flag into all rows.
            if (this.cflagholiday.CheckBox.Checked)
            {
                this.cflagholiday.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.cflagholiday.Name + "CHECKED", "Có ngày nghỉ");
                // Goes through view row indexes 0 to RowCount - 1; with 7 rows in the view,
                // indexes 0 to 6 are set to 1.
                for (int i = 0, nUpperBound = this.grid.ViewGrid.RowCount; i < nUpperBound; i += 1)
                {
                    this.grid.ViewGrid.SetRowCellValue(i, Hr_Working_Days_In_WeekFields.Flagholiday, 1);
                }
            }
            else
            {
                this.cflagholiday.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.cflagholiday.Name + "UNCHECKED", "Không có ngày nghỉ");
                for (int i = 0, nUpperBound = this.grid.ViewGrid.RowCount; i < nUpperBound; i += 1)
                {
                    // Unchecking writes 0 into every row, which clears flags that were set row by
                    // row as well.
                    this.grid.ViewGrid.SetRowCellValue(i, Hr_Working_Days_In_WeekFields.Flagholiday, 0);
                }
            }
        }

        // Sự kiện ContextMenuStrip
        private void CmsSetValueClick(object sender, EventArgs e)
        {
            // Row handles come from the view; handles below zero are skipped further down and are
            // not data rows.
            var selectedrows = this.grid.ViewGrid.GetSelectedRows();
            var item = sender.CastObjectTo<ToolStripMenuItem>();
            // The column that gets the value is whichever grid column is current when the menu
            // opens.
            var field_type = this.grid.CurrentColumnName;
            // Editability is checked before the dialog opens, so a read-only column only shows an
            // error message.
            var allowedit = this.grid.ViewGrid.Columns[field_type].OptionsColumn.AllowEdit;

            // The handler acts only when the sender is the item named cmsSetValue.
            if (string.Compare(item.Name, "cmsSetValue") == 0)
            {
                if (allowedit)
                {
                    // With no rows selected the handler does nothing and shows no message.
                    if (selectedrows.Length > 0)
                    {
                        // The handler keeps DataRow references, not row handles, so each target
                        // stays the same row even if the edits re-sort or re-filter the view.
                        var rows = new ArrayList();

                        for (var i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            // Negative handles are skipped, so only rows that have a DataRow are
                            // changed.
                            if (selectedrows[i] >= 0)
                            {
                                rows.Add(this.grid.ViewGrid.GetDataRow(selectedrows[i]));
                            }
                        }

                        var gridcolumn = (GridColumn)this.grid.ViewGrid.Columns[field_type];
                        // The dialog receives the grid column, and the value it returns is written
                        // unchanged into every collected row.
                        var ff = new FrmAdd_Value_Column(this.GARRERIAMain, gridcolumn);
                        var d = ff.ShowDialog();
                        // Rows change only when the dialog ends with OK; cancelling leaves them as
                        // they were.
                        if (ff.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                // Updates are batched so that the view redraws once after all rows
                                // change.
                                this.grid.ViewGrid.BeginUpdate();
                                for (var i = 0; i < rows.Count; i++)
                                {
                                    var dr = ((DataRow)rows[i]);
                                    dr[field_type] = ff.value;
                                    // EndEdit commits each row on its own, so rows that were
                                    // already written keep their new value if a later one throws.
                                    dr.EndEdit();
                                }
                            }
                            finally
                            {
                                // EndUpdate sits in finally, so the view is not left locked if an
                                // assignment throws.
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                    }
                }
                else
                {
                    // The message is looked up by the COLUMN_NOT_ALLOW_EDIT resource key, with
                    // English text as the fallback.
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("COLUMN_NOT_ALLOW_EDIT", "Column cannot be edited"));
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is released only when disposing is true and the container was
                // created.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            // Creation d'un handle pour les resources
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Working_Days_In_Week));
            this.cflagholiday = new GARRERIACheckCom();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsSetValue = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            ////
            //// groupGrid
            ////
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(267, 29);
            this.groupGrid.Size = new System.Drawing.Size(267, 66);
            ////
            //// groupBox
            ////
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cflagholiday);
            this.groupBox.Location = new System.Drawing.Point(0, 29);
            this.groupBox.Size = new System.Drawing.Size(266, 112);
            ////
            //// split
            ////
            this.split.Size = new System.Drawing.Size(4, 137);
            this.groupTop.Size = new System.Drawing.Size(533, 28);
            ////
            //// cflagholiday
            ////
            this.cflagholiday.BackColor = System.Drawing.Color.Transparent;
            this.cflagholiday.Dock = System.Windows.Forms.DockStyle.Top;
            this.cflagholiday.HelpText = "";
            this.cflagholiday.LabelLenght = 150;
            this.cflagholiday.LabelText = "Không có ngày nghỉ";
            this.cflagholiday.Location = new System.Drawing.Point(0, 0);
            this.cflagholiday.Name = "cflagholiday";
            this.cflagholiday.Size = new System.Drawing.Size(266, 27);
            this.cflagholiday.TabIndex = 0;
            this.cflagholiday.Text = "Không có ngày nghỉ";
            this.cflagholiday.CheckedChanged += new System.EventHandler(this.CflagholidayCheckedChanged);
            ////
            //// cms
            ////
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsSetValue});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(131, 26);
            ////
            //// cmsSetValue
            ////
            this.cmsSetValue.Image = ((System.Drawing.Image)(resources.GetObject("cmsSetValue.Image")));
            this.cmsSetValue.Name = "cmsSetValue";
            this.cmsSetValue.Size = new System.Drawing.Size(130, 22);
            this.cmsSetValue.Text = "Set value";
            this.cmsSetValue.Click += new System.EventHandler(this.CmsSetValueClick);
            ////
            //// frmHr_Working_Days_In_Week
            ////
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 374);
            this.Name = "frmHr_Working_Days_In_Week";
            this.Text = "frmHr_Working_Days_In_Week";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
