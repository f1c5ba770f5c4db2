/*
 * Lists project-to-job mappings in a grid that is usually grouped by project id, and in select
 * mode lets the user tick jobs and hand them back to the caller as delimited strings. The
 * select-mode constructor stores the filter values and preset job ids first, then binds the grid,
 * loads the data object, ticks the preset jobs through ShowDataJobDuPhong and shows the bottom
 * panel whose Agree and Cancel buttons close the form. Agree rebuilds ProjectJobIdList,
 * ProjectIdList and ProjectJobIdListText from the ticked rows and sets DialogResult.Yes, so a
 * caller reads those properties after the dialog returns. A context-menu action writes one chosen
 * value into the SELECTED column of every highlighted grid row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareUI.HRM;


namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmDm_Pr_Project_Job_Map_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Project filter set only by the select-mode constructor and copied into the data object
        /// when LoadData reloads it.
        /// </summary>
        private string projectId = string.Empty;
        /// <summary>
        /// Serves as both input and output: on entry a ';'-separated list of job ids to pre-tick,
        /// after Agree the ';'-separated ids of the ticked rows.
        /// </summary>
        private string projectJobIdList = string.Empty;
        /// <summary>
        /// Filled only by Agree, with one "project name - job name" line per ticked row, separated
        /// by Environment.NewLine.
        /// </summary>
        private string projectJobIdListText = string.Empty;
        /// <summary>
        /// Filled only by Agree with each ticked row's project id, in the same order as
        /// ProjectJobIdList, so a project appears once per ticked job.
        /// </summary>
        private string projectIdList = string.Empty;
        /// <summary>
        /// Key filter handed to the data object on reload; when non-empty, the select-mode
        /// constructor also groups the grid by project id.
        /// </summary>
        private string prKeyList = string.Empty;
        /// <summary>
        /// Typed handle to the same object held in DataObject, created once by LoadData and reused
        /// for later reloads and for reading the ticked rows.
        /// </summary>
        private Dm_Pr_Project_Job_Map dm_Pr_Project_Job_Map;
        /// <summary>
        /// Set only by the select-mode constructor; it gates pre-ticking, the Agree handler and
        /// whether the bottom button panel is visible.
        /// </summary>
        private bool _isShowSelect = false;

        #region Constructors
        public FrmDm_Pr_Project_Job_Map_List(GARRERIAMain ftsmain)
        : base(ftsmain, SystemTables.Dm_Pr_Project_Job_Map.ToString())
        {
            this.InitializeComponent();
            //Load data from object
            this.BindGrid();
            this.ConfigGrid();
            this.LoadData();
            this.LoadLayout();
            // The grid is grouped by project id with every group expanded, and the group panel is
            // hidden so the grouping cannot be changed by dragging columns into it.
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.Columns[Dm_Pr_Project_Job_Map.PRPROJECT_ID].Group();
            this.grid.ViewGrid.ExpandAllGroups();
        }

        /// <summary>
        /// Select-mode constructor: ProjectJobIdList is a ';'-separated list of job ids to
        /// pre-tick, and PrKeyList defaults to empty, which leaves the grid ungrouped.
        /// </summary>
        public FrmDm_Pr_Project_Job_Map_List(GARRERIAMain ftsmain, bool IsShowSelect, string ProjectId, string ProjectJobIdList, string PrKeyList = "")
        : base(ftsmain, SystemTables.Dm_Pr_Project_Job_Map.ToString(), true)
        {
            // The LoadLayout(GARRERIAMain) override reads _isShowSelect. The filter values are
            // stored before LoadData, which copies them into the data object when it reloads.
            this._isShowSelect = IsShowSelect;
            this.projectId = ProjectId;
            this.ProjectJobIdList = ProjectJobIdList;
            this.PrKeyList = PrKeyList;
            this.InitializeComponent();
            //Load data from object
            this.BindGrid();
            this.ConfigGrid();
            this.LoadData();

            this.LoadLayout();
            // Pre-ticking has to come after LoadData because it walks the rows of the table held
            // in dm_Pr_Project_Job_Map.
            this.ShowDataJobDuPhong();


            // set giao diện
            this.grid.ViewGrid.OptionsBehavior.Editable = true;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.EditListVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.ChoiceVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            // The attached context menu carries the change-value action that bulk-sets SELECTED on
            // highlighted rows.
            this.grid.ContextMenuStrip = this.contextMenu;

            // This tests the parameter, not the property: grouping by project id is applied only
            // when the caller passes a key list.
            if (PrKeyList != string.Empty)
            {
                this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                this.grid.ViewGrid.Columns[Dm_Pr_Project_Job_Map.PRPROJECT_ID].Group();
                this.grid.ViewGrid.ExpandAllGroups();
            }
        }

        /// <summary>
        /// Constructor over a caller's DataSet and table, with condition, value and empty-allowance
        /// passed to the base list form; unlike the others it also calls ConfigAction before
        /// loading.
        /// </summary>
        public FrmDm_Pr_Project_Job_Map_List(GARRERIAMain ftsmain, DataSet ds, string tablename,
            string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            this.InitializeComponent();
            //Load data from object
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadData();
            this.LoadLayout();
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.Columns[Dm_Pr_Project_Job_Map.PRPROJECT_ID].Group();
            this.grid.ViewGrid.ExpandAllGroups();
        }
        #endregion

        #region Properties
        public string ProjectJobIdList
        {
            get { return projectJobIdList; }
            set { projectJobIdList = value; }
        }

        public string ProjectJobIdListText
        {
            get { return projectJobIdListText; }
            set { projectJobIdListText = value; }
        }

        public string ProjectIdList
        {
            get { return projectIdList; }
            set { projectIdList = value; }
        }

        public string PrKeyList
        {
            get { return prKeyList; }
            set { prKeyList = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// There are three paths. In SELECTLIST mode a fresh data object is built on the form's
        /// DataSet and table on every call. Otherwise the first call creates the object and caches
        /// it in dm_Pr_Project_Job_Map without passing the filter properties, and each later call
        /// copies ProjectJobIdList, projectId and PrKeyList into the cached object and reloads it
        /// in place.
        /// </summary>
        public override void LoadData()
        {
            if (this.Mode == EditMode.SELECTLIST)
            {
                this.DataObject = new Dm_Pr_Project_Job_Map(this.GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                if (dm_Pr_Project_Job_Map == null)
                {
                    this.DataObject = new Dm_Pr_Project_Job_Map(this.GARRERIAMain, false);
                    this.dm_Pr_Project_Job_Map = (Dm_Pr_Project_Job_Map)this.DataObject;
                }
                else
                {
                    this.dm_Pr_Project_Job_Map.ProjectJobIdList = this.ProjectJobIdList;
                    this.dm_Pr_Project_Job_Map.ProjectId = this.projectId;
                    this.dm_Pr_Project_Job_Map.PrKeyList = this.PrKeyList;
                    this.dm_Pr_Project_Job_Map.LoadData();
                }
            }
        }

        /// <summary>
        /// Every constructor runs this before LoadData, so it relies on DataObject already being
        /// set at that point. Columns are registered from the data object's field info before
        /// BindData: SELECTED and ISSELECT become check boxes, and TYPE_JOB_ID becomes a
        /// multi-column combo filled from the job-type list.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.SELECTED));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.PROJECT_NO), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.PRPROJECT_ID), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.PRPROJECT_NAME), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.PROJECT_JOB_ID), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.PROJECT_JOB_NAME), true, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.TYPE_JOB_ID), GARRERIA.HRMBusiness.PR_ITEM.Type_Job_Work.GetTypeJobWorkList(GARRERIAMain));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.SOURCE_TYPE), true, true);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.MAN_HOURS), 2);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.ISSELECT));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Project_Job_Map.NOTE));

            this.grid.BindData();
        }



        #region frmDataEditDetail
        /// <summary>
        /// Builds the detail editor for one mapping, passing this list form, the new-record flag,
        /// the record id and the current Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmDm_Pr_Project_Job_Map_EditDetail(this.GARRERIAMain, this, isnew, false, id, this.Condition);
        }
        #endregion

        /// <summary>
        /// Applies one value from FrmAdd_Value_Column to every highlighted data row, but only when
        /// the focused column is SELECTED; any other column gets a cannot-change message instead.
        /// </summary>
        private void menuitemChangeValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no data row is focused, which shows up as a negative
                // handle.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string fieldname = this.grid.CurrentColumnName;
                    if (((ToolStripMenuItem)sender).Name == this.menuitemChangeValue.Name)
                    {
                        if (fieldname == Dm_Pr_Project_Job_Map.SELECTED)
                        {
                            int[] rows = this.grid.ViewGrid.GetSelectedRows();
                            if (rows.Length > 0)
                            {
                                // The DataRows are captured before the dialog opens, so the target
                                // rows are fixed by the highlighting at the moment of the click.
                                ArrayList rowlist = new ArrayList();
                                for (int i = 0; i <= this.grid.ViewGrid.SelectedRowsCount - 1; i++)
                                {
                                    // Negative handles are group rows, which exist because the
                                    // grid is grouped by project; they have no DataRow and are
                                    // skipped.
                                    if (rows[i] >= 0)
                                    {
                                        rowlist.Add(this.grid.ViewGrid.GetDataRow(rows[i]));
                                    }
                                }

                                FrmAdd_Value_Column frm = new FrmAdd_Value_Column(this.GARRERIAMain, this.grid.ViewGrid.Columns[fieldname]);
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    this.GARRERIAMain.WaitDialogShow("", "", 70, 0);
                                    Stopwatch sw = new Stopwatch();
                                    try
                                    {
                                        sw.Start();
                                        try
                                        {
                                            // BeginUpdate suspends grid repainting while the rows
                                            // change, and the finally block makes sure EndUpdate
                                            // still runs if a write throws.
                                            this.grid.ViewGrid.BeginUpdate();
                                            for (int k = 0; k < rowlist.Count; k++)
                                            {
                                                DataRow dr = rowlist[k] as DataRow;
                                                // EndEdit commits each row's change immediately
                                                // instead of leaving it pending.
                                                dr[fieldname] = frm.value;
                                                dr.EndEdit();
                                            }
                                        }
                                        finally
                                        {
                                            this.grid.ViewGrid.EndUpdate();
                                        }
                                        this.GARRERIAMain.WaitDialogHide();
                                        sw.Stop();
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed write hides the wait dialog opened above and
                                        // shows the message instead of letting the exception
                                        // escape; rows written before the failure keep their new
                                        // value.
                                        this.GARRERIAMain.WaitDialogHide();
                                        sw.Stop();
                                        GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("DRM.HRM.CANNOTCHANGE", "SHARE.ENT.Title"));
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught at this level; other exceptions outside the
                // inner write block are not handled by this method.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #region FUNCTIONS

        /// <summary>
        /// Pre-ticks rows in select mode. The preset list is split on ';', empty pieces are
        /// dropped, and each piece is compared, with both sides trimmed, against every row's
        /// PROJECT_JOB_ID. For example, "J1;;J2 " yields J1 and J2, and those rows are ticked. Ids
        /// with no matching row are ignored, and a repeated id just ticks the same row again.
        /// </summary>
        private void ShowDataJobDuPhong()
        {
            if (this._isShowSelect)
            {
                if (!string.IsNullOrEmpty(this.ProjectJobIdList))
                {
                    var listJob = this.ProjectJobIdList.Split(';').Where(c => !string.IsNullOrEmpty(c)).ToList();

                    foreach (var job in listJob)
                    {
                        foreach (DataRow jobRow in this.dm_Pr_Project_Job_Map.DataTable.Rows)
                        {
                            if (jobRow[Dm_Pr_Project_Job_Map.PROJECT_JOB_ID].ToString().Trim() == job.Trim())
                            {
                                jobRow[Dm_Pr_Project_Job_Map.SELECTED] = 1;
                            }
                        }
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Does nothing outside select mode; if no rows are ticked, it shows an error and leaves
        /// the form open.
        /// </summary>
        private void menuitemAgree_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._isShowSelect == false)
                {
                    return;
                }

                DataRow[] selectedRows = this.dm_Pr_Project_Job_Map.DataTable.Select(Dm_Pr_Project_Job_Map.SELECTED + "=1");
                if (selectedRows.Length <= 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM.DMRM008", "HRM.DMRM009"));
                    return;
                }

                // The three outputs are cleared first, so the result reflects only the current
                // ticks and not the preset list that was passed in.
                this.ProjectJobIdList = string.Empty;
                this.ProjectIdList = string.Empty;
                this.ProjectJobIdListText = string.Empty;

                // Each list gets a separator only once it is non-empty. For ticked rows (P1, J1,
                // A, x) and (P1, J2, A, y), ProjectJobIdList becomes J1;J2, ProjectIdList becomes
                // P1;P1, and the text is "A - x" and "A - y" on two lines. The job-id format
                // matches what ShowDataJobDuPhong reads, so it can be passed back in to pre-tick
                // the same jobs.
                foreach (DataRow row in selectedRows)
                {
                    this.ProjectJobIdList = this.ProjectJobIdList + (this.ProjectJobIdList == string.Empty ? row[Dm_Pr_Project_Job_Map.PROJECT_JOB_ID].ToString() : ";" + row[Dm_Pr_Project_Job_Map.PROJECT_JOB_ID].ToString());
                    this.ProjectIdList = this.ProjectIdList + (this.ProjectIdList == string.Empty ? row[Dm_Pr_Project_Job_Map.PRPROJECT_ID].ToString() : ";" + row[Dm_Pr_Project_Job_Map.PRPROJECT_ID].ToString());
                    this.ProjectJobIdListText = this.ProjectJobIdListText + (this.ProjectJobIdListText == string.Empty ? string.Empty + row[Dm_Pr_Project_Job_Map.PRPROJECT_NAME].ToString() + " - " + row[Dm_Pr_Project_Job_Map.PROJECT_JOB_NAME].ToString() : Environment.NewLine + row[Dm_Pr_Project_Job_Map.PRPROJECT_NAME].ToString() + " - " + row[Dm_Pr_Project_Job_Map.PROJECT_JOB_NAME].ToString());
                }

                // Callers must test for Yes rather than OK; setting DialogResult on a form shown
                // as a dialog closes it.
                this.DialogResult = DialogResult.Yes;
            }
            catch (GARRERIAException fe)
            {
                // Errors go to the shared exception manager, and DialogResult stays unset, so the
                // form remains open.
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ee)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ee);
            }
        }

        /// <summary>
        /// Closes a dialog-shown form with DialogResult.Cancel and leaves the output properties as
        /// they were.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ee)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ee);
            }
        }

        /// <summary>
        /// Resolves the edit-list form type for a table name through the HRM dictionary lookup.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// The bottom panel holds the Agree and Cancel buttons, so it is shown only in select mode.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (!this._isShowSelect)
            {
                this.palBottom.Visible = false;
            }
            else
            {
                this.palBottom.Visible = true;
            }
        }
        #endregion
    }
}
