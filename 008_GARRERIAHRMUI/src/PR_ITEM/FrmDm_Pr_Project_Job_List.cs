/*
 * A list and picker form for project jobs over the "Dm_Pr_Project_Job" table, built on
 * FrmDataList. The plain constructor shows the list; the selection constructor takes a project
 * type id and a comma-separated job id list, loads the jobs, ticks the matching CheckValue boxes
 * and shows the Choice/Close panel. Choice rebuilds ProjectJobIdList from the ticked rows and
 * closes with OK, so the caller reads the picked ids from that property. The third constructor
 * binds to a DataSet it is given; LoadData then follows its SELECT branch. The "Add" context menu
 * writes one value into the CheckValue cell of every selected row.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmDm_Pr_Project_Job_List : FrmDataList
    {
        #region Members
        /// <summary>
        /// Typed reference to DataObject, set only in LoadData's non-SELECT branch. It stays null
        /// until then, and SetSelectJob and btnChoice_Click read its DataTable.
        /// </summary>
        private Dm_Pr_Project_Job dmProjectJob = null;

        /// <summary>
        /// Set true only by the selection constructor. It decides whether the bottom panel shows
        /// and whether SetSelectJob and btnChoice_Click do anything.
        /// </summary>
        private bool isShowSelect = false;
        private string _projectJobIdList = string.Empty;

        private IContainer components;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripSeparator mnsSeparator;

        private ToolStripMenuItem addValueToolStripMenuItem;

        private GARRERIAButton btnChoice;

        private GARRERIAButton btnClose;

        private string _projectTypeId = string.Empty;

        /// <summary>
        /// Pushed into dmProjectJob.ProjectTypeId each time LoadData reloads an existing
        /// dmProjectJob.
        /// </summary>
        private string projectTypeId
        {
            get { return _projectTypeId; }
            set { _projectTypeId = value; }
        }

        /// <summary>
        /// Serves as both input and output: on entry it names the jobs to pre-tick, and after
        /// Choice it holds the ticked ids joined by commas with no spaces.
        /// </summary>
        public string ProjectJobIdList
        {
            get { return _projectJobIdList; }
            set { _projectJobIdList = value; }
        }
        #endregion

        public FrmDm_Pr_Project_Job_List(GARRERIAMain ftsmain)
          : base(ftsmain, "Dm_Pr_Project_Job")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadData();
            LoadLayout();
        }

        /// <summary>
        /// Fields are stored before InitializeComponent so every later step sees them. SetSelectJob
        /// must follow LoadData because it reads dmProjectJob's rows.
        /// </summary>
        public FrmDm_Pr_Project_Job_List(GARRERIAMain ftsmain, bool IsShowSelect, string ProjectTypeId, string ProjectJobIdList)
          : base(ftsmain, "Dm_Pr_Project_Job")
        {
            isShowSelect = IsShowSelect;
            projectTypeId = ProjectTypeId;
            this.ProjectJobIdList = ProjectJobIdList;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();

            LoadData();
            SetSelectJob();

            // The grid is made editable so the user can toggle the CheckValue column.
            grid.ViewGrid.OptionsBehavior.Editable = true;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.EditListVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.ChoiceVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            // The "Add" context menu is attached only in selection mode.
            grid.ContextMenuStrip = this.contextMenuStrip1;
        }

        /// <summary>
        /// This constructor works on a supplied DataSet and does not call LoadData itself.
        /// </summary>
        public FrmDm_Pr_Project_Job_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
          : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #region Function methods
        /// <summary>
        /// Picks the data source. In SELECT mode it wraps the form's DataSet and TableName.
        /// Otherwise the first call creates dmProjectJob, and each later call pushes the current id
        /// list and project type into it and reloads.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Pr_Project_Job(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                if (dmProjectJob == null)
                {
                    DataObject = new Dm_Pr_Project_Job(GARRERIAMain, !AllowEmpty);
                    dmProjectJob = (Dm_Pr_Project_Job)DataObject;
                }
                else
                {
                    // The filters are applied only on reloads, not on the call that first creates
                    // the object.
                    dmProjectJob.ProjectJobIdList = ProjectJobIdList;
                    dmProjectJob.ProjectTypeId = projectTypeId;
                    dmProjectJob.LoadData();
                }
            }
        }

        /// <summary>
        /// Opens the detail editor for a new or an existing id and passes along the form's
        /// Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Pr_Project_Job_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }

        /// <summary>
        /// Builds the grid columns in display order and then binds them. ProjectTypeId shows as a
        /// combo over the Dm_Pr_Project_Type table of the same DataSet, displaying ProjectTypeName
        /// and storing ProjectTypeId, so that table must be loaded alongside.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo("CheckValue"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ProjectJobId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProjectJobName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProjectJobNo"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProjectJobShortName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProjectJobESName"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ProjectTypeId"), DataObject.DataSet.Tables["Dm_Pr_Project_Type"], "ProjectTypeName", "ProjectTypeId", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Order"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CreateDate"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("Status"));
            grid.SetTextColumn(DataObject.GetFieldInfo("UserName"), false, false);
            grid.BindData();
        }

        /// <summary>
        /// Context-menu handler that fills one value into the selected rows. It acts only when the
        /// current column is CheckValue and shows an error for any other column. It asks for the
        /// value through FrmAdd_Value_Column and writes it only if that dialog returns OK.
        /// </summary>
        private void AddValueColumn(object sender, System.EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle < 0) // grid rong
                {
                    return;
                }

                string columnName = grid.CurrentColumnName;
                if (((ToolStripMenuItem)sender).Name.Equals("addValueToolStripMenuItem"))
                {
                    if (columnName.Equals("CheckValue"))
                    {
                        int[] selectedRowIndexArray = grid.ViewGrid.GetSelectedRows();

                        if (selectedRowIndexArray.Count() > 0)
                        {
                            // Rows are captured as DataRow objects before the dialog opens, so the
                            // write goes to the rows that were selected when the menu was used.
                            ArrayList listDataRow = new ArrayList();

                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                // Negative handles in a DevExpress grid are group rows, which have
                                // no DataRow, so they are skipped.
                                if (selectedRowIndexArray[i] >= 0)
                                {
                                    listDataRow.Add(grid.ViewGrid.GetDataRow(selectedRowIndexArray[i]));
                                }
                            }

                            FrmAdd_Value_Column frmAdd_Value_Column = new FrmAdd_Value_Column(GARRERIAMain, grid.ViewGrid.Columns[columnName]);
                            DialogResult d = frmAdd_Value_Column.ShowDialog();

                            if (frmAdd_Value_Column.DialogResult == DialogResult.OK)
                            {
                                GARRERIAMain.WaitDialogShow("", "", 1000, 100);
                                System.Diagnostics.Stopwatch stw = new Stopwatch();
                                try
                                {
                                    stw.Start();
                                    try
                                    {
                                        // BeginUpdate holds back repainting while rows change, and
                                        // the finally block makes sure EndUpdate runs even if an
                                        // assignment throws.
                                        grid.ViewGrid.BeginUpdate();

                                        for (int i = 0; i < listDataRow.Count; i++)
                                        {
                                            DataRow currentRow = (DataRow)listDataRow[i];
                                            currentRow[columnName] = frmAdd_Value_Column.value;
                                            currentRow.EndEdit();
                                        }
                                    }
                                    finally
                                    {
                                        grid.ViewGrid.EndUpdate();
                                    }

                                    GARRERIAMain.WaitDialogHide();
                                    stw.Stop();
                                }
                                catch (Exception ex)
                                {
                                    // If a write fails, the rows already set keep their new value;
                                    // the wait dialog is hidden and the message is shown.
                                    GARRERIAMain.WaitDialogHide();
                                    stw.Stop();
                                    GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Loi", "Cot_check_Loi"));
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// The bottom panel holding Choice and Close is visible only in selection mode.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (!isShowSelect)
            {
                palBottom.Visible = false;
            }
            else
            {
                palBottom.Visible = true;
            }
        }

        private void btnChoice_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isShowSelect)
                {
                    return;
                }

                // Uses a DataTable filter expression to collect every ticked row.
                DataRow[] selectrows = dmProjectJob.DataTable.Select("CheckValue = true");
                if (selectrows.Length < 1)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Chua_chon_loai_cong_viec", "Ban_phai_chon_"
                                                                                                                 + "Loai_cong_viec"
                                                                                                                 + "_truoc_khi_chon"));
                    return;
                }

                // Rebuilds the list from scratch in table order. For example, ticked rows with ids
                // 5 and 9 give "5,9", and a single ticked row gives just its id with no comma.
                ProjectJobIdList = string.Empty;
                foreach (DataRow row in selectrows)
                {
                    ProjectJobIdList = ProjectJobIdList + (ProjectJobIdList == string.Empty ? row["ProjectJobId"].ToString() : "," + row["ProjectJobId"].ToString());
                }

                // Setting DialogResult closes the form when it is shown modally, and the caller
                // then reads ProjectJobIdList.
                DialogResult = DialogResult.OK;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form without touching ProjectJobIdList.
                DialogResult = DialogResult.Cancel;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Ticks CheckValue on the rows whose ProjectJobId appears in the incoming list. Empty
        /// entries are dropped, so "5,,9" becomes ["5","9"]. Ids that match no row are ignored. The
        /// row id is trimmed but the list entry is not, so " 9" would not match a row whose id is
        /// 9.
        /// </summary>
        private void SetSelectJob()
        {
            if (!isShowSelect)
            {
                return;
            }

            if (ProjectJobIdList != string.Empty)
            {
                string[] arrProjectIdList = ProjectJobIdList.Split(',').Where(c => c != string.Empty).ToList().ToArray();
                for (int j = 0; j < arrProjectIdList.Length; j++)
                {
                    foreach (DataRow row in dmProjectJob.DataTable.Rows)
                    {
                        if (row["ProjectJobId"].ToString().Trim() == arrProjectIdList[j])
                        {
                            row["CheckValue"] = true;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it puts Choice and Close on palBottom, fills the context menu with a
        /// separator and the "Add" item, and wires Add to AddValueColumn and the two buttons to
        /// their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager xtraResources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Pr_Project_Job_List));
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            mnsSeparator = new System.Windows.Forms.ToolStripSeparator();
            addValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            btnChoice = new GARRERIAButton();
            btnClose = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(palMain)).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(palBottom)).BeginInit();
            palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(palRight)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Margin = new System.Windows.Forms.Padding(4);
            toolbar.Size = new System.Drawing.Size(1888, 42);
            // 
            // palMain
            // 
            palMain.Location = new System.Drawing.Point(0, 42);
            palMain.Margin = new System.Windows.Forms.Padding(4);
            palMain.Size = new System.Drawing.Size(1888, 668);
            // 
            // split
            // 
            split.Margin = new System.Windows.Forms.Padding(4);
            split.Size = new System.Drawing.Size(1888, 703);
            // 
            // palBottom
            // 
            palBottom.Controls.Add(btnChoice);
            palBottom.Controls.Add(btnClose);
            palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            palBottom.Location = new System.Drawing.Point(0, 710);
            palBottom.Margin = new System.Windows.Forms.Padding(4);
            palBottom.Size = new System.Drawing.Size(1888, 75);
            // 
            // palRight
            // 
            palRight.Location = new System.Drawing.Point(1672, 42);
            palRight.Margin = new System.Windows.Forms.Padding(4);
            palRight.Size = new System.Drawing.Size(216, 668);
            // 
            // splitRight
            // 
            splitRight.Location = new System.Drawing.Point(1670, 42);
            splitRight.Margin = new System.Windows.Forms.Padding(4);
            splitRight.Size = new System.Drawing.Size(2, 668);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnsSeparator, addValueToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(116, 32);
            // 
            // mnsSeparator
            // 
            mnsSeparator.Name = "mnsSeparator";
            mnsSeparator.Size = new System.Drawing.Size(112, 6);
            // 
            // addValueToolStripMenuItem
            // 
            addValueToolStripMenuItem.Image = (System.Drawing.Image)xtraResources.GetObject("addValueToolStripMenuItem.Image");
            addValueToolStripMenuItem.Name = "addValueToolStripMenuItem";
            addValueToolStripMenuItem.Size = new System.Drawing.Size(115, 26);
            addValueToolStripMenuItem.Text = "&Add";
            addValueToolStripMenuItem.Click += new System.EventHandler(AddValueColumn);
            // 
            // btnChoice
            // 
            btnChoice.HelpText = "";
            btnChoice.Image = (System.Drawing.Image)xtraResources.GetObject("btnChoice.Image");
            btnChoice.Location = new System.Drawing.Point(1562, 15);
            btnChoice.Margin = new System.Windows.Forms.Padding(4);
            btnChoice.Name = "btnChoice";
            btnChoice.Size = new System.Drawing.Size(129, 41);
            btnChoice.TabIndex = 2;
            btnChoice.Text = "Chọn";
            btnChoice.Click += new System.EventHandler(btnChoice_Click);
            // 
            // btnClose
            // 
            btnClose.HelpText = "";
            btnClose.Image = (System.Drawing.Image)xtraResources.GetObject("btnClose.Image");
            btnClose.Location = new System.Drawing.Point(1699, 15);
            btnClose.Margin = new System.Windows.Forms.Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(148, 41);
            btnClose.TabIndex = 2;
            btnClose.Text = "Đóng";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // FrmDm_Pr_Project_Job_List
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1888, 785);
            Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            Name = "FrmDm_Pr_Project_Job_List";
            Text = "FrmDm_Pr_Project_Job_List";
            Controls.SetChildIndex(toolbar, 0);
            Controls.SetChildIndex(palBottom, 0);
            Controls.SetChildIndex(palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(palMain)).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(palBottom)).EndInit();
            palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(palRight)).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
