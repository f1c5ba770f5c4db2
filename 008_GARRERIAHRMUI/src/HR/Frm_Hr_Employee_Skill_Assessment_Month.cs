/*
 * A monthly skill-assessment screen: a tree of employees, linked by empID and rpID, sits beside a
 * grid of assessment rows for a chosen period. The period is picked in a month combo that fills
 * the start/end date boxes; the Loaddata button copies those dates into mDay_Start_ and mDay_End_,
 * and LoadData pushes them into the shared Hr_Employee_Skill_Assessment object before reloading
 * it. The constructor must run in its set order: the relation fields and ShowTreeList first, then
 * controls, periods, data, tree, grid and saved layout. The import dialog is given the same stored
 * period.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.HR
{
    public class Frm_Hr_Employee_Skill_Assessment_Month : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject, assigned once when LoadData first creates it; the reload
        /// branch of LoadData relies on it being set.
        /// </summary>
        private Hr_Employee_Skill_Assessment _Hr_Employee_Skill_Assessment;
        #region Declaration

        private IContainer components = null;
        private GARRERIADateCom Ctrdateto;
        private GARRERIADateCom Ctrdatefrom;
        private GARRERIASingleComboCom Ctrcbmonth;
        private GARRERIAButton btnLoaddata;
        private GARRERIAButton ctrImport;
        /// <summary>
        /// Start and end of the period to load. They change only when a period is picked in the
        /// combo or Loaddata is clicked, and are read by LoadData and the import dialog.
        /// </summary>
        private DateTime mDay_Start_ = DateTime.Today;
        private DateTime mDay_End_ = DateTime.Today;
        #endregion

        #region Methods..........

        #region Contructor

        /// <summary>
        /// Builds the controls only; no data, tree or grid is loaded on this path.
        /// </summary>
        public Frm_Hr_Employee_Skill_Assessment_Month()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The relation fields tie grid rows and tree nodes by empID, with rpID as the parent key,
        /// and are set before any binding runs.
        /// </summary>
        public Frm_Hr_Employee_Skill_Assessment_Month(GARRERIAMain garreriaMain) : base(garreriaMain)
        {
            mDay_Start_ = DateTime.Today;
            mDay_End_ = DateTime.Today;
            this.RelTreeListIdField = Hr_Employees.empID;
            this.RelGridIdField = Hr_Employees.empID;
            this.ParentRelGridIdField = Hr_Employees.rpID;
            // ShowTreeList is true when TableOptions has at least one row naming this form with
            // formtype 'gridtreelookup'; a count of 0 gives false.
            ShowTreeList = Convert.ToInt32(FTSDAO.ExcuteScalar("SELECT COUNT (tablename) FROM dbo.TableOptions where tablename = 'Hr_Employee_Skill_Assessment_Month' and formtype = 'gridtreelookup'", CommandType.Text)) != 0 ;
            InitializeComponent();
            // Periods are loaded before LoadData, and LoadData must run before BindTreeList
            // because the tree reads the Hr_Employees table from DataObject's data set.
            LoadComboPeriod(mDay_Start_, mDay_End_);
            LoadData();
            BindTreeList();
            ConfigTreeList();
            base.ConfigGrid();
            base.LoadLayout();
            // Focusing the first node only when one exists avoids indexing an empty node
            // collection.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);
        }
        /// <summary>
        /// Fills the combo with report periods and selects the one whose DayStart and DayEnd both
        /// equal the given dates. With no match, the selection stays at index 0; for example, both
        /// dates set to today match only a period that starts and ends today.
        /// </summary>
        public void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            // The scalar query yields 1 when SystemVars holds fg_period_setting with the value
            // 'schedule', and 0 otherwise. That bit is the flag passed to LoadReportPeriod.
            ArrayList lstReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, Convert.ToBoolean(FTSDAO.ExcuteScalar("SELECT CAST(CASE WHEN EXISTS(SELECT 1 FROM dbo.SystemVars WHERE systemvarname = 'fg_period_setting' AND systemvarstringvalue = 'schedule')THEN 1 ELSE 0 END as bit)", CommandType.Text)));
            Ctrcbmonth.Set(lstReportPeriod);
            Ctrcbmonth.ComboBox.SelectedIndex = 0;
            for (int index = 0; index < Ctrcbmonth.ComboBox.Properties.Items.Count; index++)
            {
                ReportPeriod rp = (ReportPeriod)Ctrcbmonth.ComboBox.Properties.Items[index];
                if (rp.DayStart.Equals(day_start))
                {
                    if (rp.DayEnd.Equals(day_end))
                    {
                        Ctrcbmonth.ComboBox.SelectedIndex = index;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The first call creates the data object and checks security. Later calls, such as from
        /// Loaddata, copy the stored period into the object and reload it.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = new Hr_Employee_Skill_Assessment(GARRERIAMain, true);
                _Hr_Employee_Skill_Assessment = (Hr_Employee_Skill_Assessment)DataObject;

                // Marks the shared assessment object as working on monthly records.
                _Hr_Employee_Skill_Assessment.ismonth = true;

                // Roles are set and checked only when the object has no function assigned yet.
                if (_Hr_Employee_Skill_Assessment.GARRERIAFunction == null)
                {
                    _Hr_Employee_Skill_Assessment.SetRole();
                    // When the EmployeeInfoUpdate system variable is false, only view rights are
                    // checked; otherwise update and edit rights are checked.
                    if (!Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAVariable.EmployeeInfoUpdate]))
                        GARRERIAMain.SecurityManager.CheckSecurity(_Hr_Employee_Skill_Assessment.GARRERIAFunction,
                        _Hr_Employee_Skill_Assessment.mMIRORIAFunction, DataAction.ViewAction, String.Empty);
                    else
                        GARRERIAMain.SecurityManager.CheckSecurity(_Hr_Employee_Skill_Assessment.GARRERIAFunction,
                        _Hr_Employee_Skill_Assessment.mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
                }
            }
            else
            {
                // Dates are assigned before LoadData so the reload uses the period chosen in the
                // form.
                _Hr_Employee_Skill_Assessment.Day_Start = mDay_Start_;
                _Hr_Employee_Skill_Assessment.Day_End = mDay_End_;
                this._Hr_Employee_Skill_Assessment.LoadData();
            }
        }

        /// <summary>
        /// Create Grid from a table
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the data object's table. Each following call sets up one
            // field's column editor, and BindData attaches the rows only after every column is
            // configured.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.ismonth), true, false);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.emp_value_accum), true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.empid), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employees.empName), true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.day_start), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.day_end), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.frame_value), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.fame_score), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.fame_class), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.fame_rank), true, true);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.num_bonus));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.num_cash));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.num_discount));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.num_total_amount));
            // Four flag columns share the PublicType table as their source, storing typeid and
            // showing type_name.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.autoschedule),
                DataObject.DataSet.Tables["PublicType"], "typeid", "type_name", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.isconfirm),
             DataObject.DataSet.Tables["PublicType"], "typeid", "type_name", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.issent),
                DataObject.DataSet.Tables["PublicType"], "typeid", "type_name", ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.issigned),
                DataObject.DataSet.Tables["PublicType"], "typeid", "type_name", ComboComType.NameOnly, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.note), true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.send_user_date), "", "");           
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.send_user), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.frame_ID), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.frame_detail_ID), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.rpID), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.inp_flag), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.mod_flag), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.inp_user), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.mod_user), true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Skill_Assessment_Month.mod_date), "", "");
            this.grid.BindData();

        }

        /// <summary>
        ///create tree list from a table
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the hierarchy from Hr_Employees, with empID as each node's key and rpID as
            // its parent key.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Employees"], Hr_Employees.empID, Hr_Employees.rpID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employees.empID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employees.rpID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employees.empName), true);
            treeList.BindData();
        }

        #endregion Methods.

        #region Event

        /// <summary>
        /// Chose combo to get date start and date end
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrcbmonth_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // A cast failure here is an InvalidCastException, which this catch block, limited
                // to GARRERIAException, does not handle.
                var rp = (ReportPeriod)Ctrcbmonth.ComboBox.SelectedItem;
                // Updates the date boxes and the stored period together, so a later Loaddata click
                // sees the same values. No data is reloaded here.
                Ctrdatefrom.DateTime.EditValue = rp.DayStart;
                Ctrdateto.DateTime.EditValue = rp.DayEnd;
                this.mDay_Start_ = rp.DayStart;
                this.mDay_End_ = rp.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// click button load data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoaddata_Click(object sender, EventArgs e)
        {
            // The as-cast yields null when a box is empty or holds a non-DateTime value, so the
            // previous bound is kept. For example, a cleared end box leaves mDay_End_ at its last
            // value.
            mDay_Start_ = (Ctrdatefrom.DateTime.EditValue as DateTime?) ?? mDay_Start_;
            mDay_End_ = (Ctrdateto.DateTime.EditValue as DateTime?) ?? mDay_End_;
            this.LoadData();
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);
        }

        /// <summary>
        /// get value lookup to Grid
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow rowData = gr.ViewGrid.GetDataRow(nrow);
                // Only edits to the ePmID column trigger the lookup: a frame is picked from
                // Hr_Frames, and that frame's empid is copied into the row's empid column.
                if (ncol.FieldName.ToUpper().Equals(Hr_Other_Incomes.ePmID))
                {
                    ProcessLookupColumn(gr, textbox, Hr_Frames.TableName, Hr_Frames.frPM_Dic, nrow, ncol, null, Hr_Frames.frPM);
                    this.grid.SetValue(nrow, this.grid.ViewGrid.Columns["empid"], GetLookupValue(rowData[Hr_Other_Incomes.ePmID], "empid"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Looks up the frame row by primary key in the Hr_Frames table of the data set and returns
        /// the named field. DataRowCollection.Find requires that table to have a primary key.
        /// </summary>
        private object GetLookupValue(object _key, string _field)
        {
            DataRow row = null;
            if (_key != null)
            {
                // A null key or one whose string form is empty skips the lookup, so row stays
                // null.
                if (!Convert.ToString(_key).Equals(String.Empty))
                {
                    row = DataObject.DataSet.Tables[Hr_Frames.TableName].Rows.Find(_key);
                }
            }
            return row[_field];
        }

        /// <summary>
        /// Click import data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The import dialog is modal and is given the stored period, not the dates
                // currently typed into the boxes.
                DialogResult result = (new FrmHr_Employee_Skill_Assessment_Month_ImportExcel(GARRERIAMain, mDay_Start_, mDay_End_)).ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from the import dialog are shown as a message box rather than passed to
                // the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion Event.
        public override void NewRecord()
        {
            base.NewRecord();
            // After the base adds the record, any filter on the rpID grid column is cleared.
            this.grid.ViewGrid.Columns[Hr_Employees.rpID].ClearFilter();
        }

        /// <summary>
        /// Link to form
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to the list form type used for its dictionary.
            return GetTypeDic.GetTypeList(tablename);
        }

        #endregion Methods.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Hr_Employee_Skill_Assessment_Month));
            this.Ctrdateto = new GARRERIADateCom();
            this.Ctrdatefrom = new GARRERIADateCom();
            this.Ctrcbmonth = new GARRERIASingleComboCom();
            this.btnLoaddata = new GARRERIAButton();
            this.ctrImport = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 92);
            this.groupGrid.Size = new System.Drawing.Size(686, 316);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 92);
            this.groupBox.Size = new System.Drawing.Size(686, 369);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 316);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.ctrImport);
            this.groupTop.Controls.Add(this.btnLoaddata);
            this.groupTop.Controls.Add(this.Ctrdateto);
            this.groupTop.Controls.Add(this.Ctrdatefrom);
            this.groupTop.Controls.Add(this.Ctrcbmonth);
            this.groupTop.Size = new System.Drawing.Size(686, 90);
            // 
            // Ctrdateto
            // 
            this.Ctrdateto.BackColor = System.Drawing.Color.Transparent;
            this.Ctrdateto.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Ctrdateto.HelpText = "";
            this.Ctrdateto.IsChanged = false;
            this.Ctrdateto.LabelLength = 51;
            this.Ctrdateto.LabelText = "Date end ";
            this.Ctrdateto.Location = new System.Drawing.Point(148, 30);
            this.Ctrdateto.Name = "Ctrdateto";
            this.Ctrdateto.Size = new System.Drawing.Size(208, 20);
            this.Ctrdateto.TabIndex = 16;
            this.Ctrdateto.Text = "Date end ";
            // 
            // Ctrdatefrom
            // 
            this.Ctrdatefrom.BackColor = System.Drawing.Color.Transparent;
            this.Ctrdatefrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Ctrdatefrom.HelpText = "";
            this.Ctrdatefrom.IsChanged = false;
            this.Ctrdatefrom.LabelLength = 58;
            this.Ctrdatefrom.LabelText = "Date start";
            this.Ctrdatefrom.Location = new System.Drawing.Point(5, 30);
            this.Ctrdatefrom.Name = "Ctrdatefrom";
            this.Ctrdatefrom.Size = new System.Drawing.Size(215, 20);
            this.Ctrdatefrom.TabIndex = 15;
            this.Ctrdatefrom.Text = "Date start";
            // 
            // Ctrcbmonth
            // 
            this.Ctrcbmonth.BackColor = System.Drawing.Color.Transparent;
            this.Ctrcbmonth.HelpText = "";
            this.Ctrcbmonth.LabelLength = 36;
            this.Ctrcbmonth.LabelText = "Month";
            this.Ctrcbmonth.Location = new System.Drawing.Point(6, 3);
            this.Ctrcbmonth.Name = "Ctrcbmonth";
            this.Ctrcbmonth.Size = new System.Drawing.Size(226, 21);
            this.Ctrcbmonth.TabIndex = 14;
            this.Ctrcbmonth.Text = "Month";
            this.Ctrcbmonth.ComboChange += new ComboChangedEventHandler(this.Ctrcbmonth_ComboChange);
            // 
            // btnLoaddata
            // 
            this.btnLoaddata.HelpText = "";
            this.btnLoaddata.Image = ((System.Drawing.Image)(resources.GetObject("btnLoaddata.Image")));
            this.btnLoaddata.Location = new System.Drawing.Point(362, 28);
            this.btnLoaddata.Name = "btnLoaddata";
            this.btnLoaddata.Size = new System.Drawing.Size(94, 24);
            this.btnLoaddata.TabIndex = 11;
            this.btnLoaddata.Text = "Loaddata";
            this.btnLoaddata.ToolTip = "Loaddata";
            this.btnLoaddata.Click += new System.EventHandler(this.btnLoaddata_Click);
            // 
            // ctrImport
            // 
            this.ctrImport.Appearance.Options.UseTextOptions = true;
            this.ctrImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ctrImport.HelpText = "";
            this.ctrImport.Image = ((System.Drawing.Image)(resources.GetObject("ctrImport.Image")));
            this.ctrImport.Location = new System.Drawing.Point(479, 28);
            this.ctrImport.Name = "ctrImport";
            this.ctrImport.Size = new System.Drawing.Size(193, 24);
            this.ctrImport.TabIndex = 20;
            this.ctrImport.Text = "Import Assessment";
            this.ctrImport.ToolTip = "Import Assessment";
            this.ctrImport.Click += new System.EventHandler(this.ctrImport_Click);
            // 
            // Frm_Hr_Employee_Skill_Assessment_Month
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 461);
            this.Name = "Frm_Hr_Employee_Skill_Assessment_Month";
            this.Text = "Frm_Hr_Employee_Skill_Assessment_Month";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
