/*
 * Shows an editable grid of per-step rows (work date, hours, holiday flag, note) for one
 * department and production step over a date range, built on the shared FrmDataEditList base. Each
 * action reads the period, department and step from the top-panel controls and copies them into
 * the one Pr_Production_Step_TK business object held in _production. It then either reloads that
 * object or runs one of its stored-procedure calls (create, copy, paste) and reloads afterwards.
 * LoadData must run once to create that object; until then _production is null. Errors from the
 * procedures come back as an out string, and an empty string means success.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Production_Step_TK_EditList : FrmDataEditList
    {
        #region Variables
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned once in LoadData; every
        /// handler writes its filter values into it before querying.
        /// </summary>
        private Pr_Production_Step_TK _production = null;
        private IContainer components = null;
        private GARRERIAComboCom cboProduction_Step;
        private GARRERIANameIDCom txtOrg;
        private GARRERIAButton btnNew;
        private GARRERIADateCom dtDayEnd;
        private GARRERIADateCom dtDayStart;
        private GARRERIAButton btnCopy;
        private GARRERIAButton btnSearch;
        /// <summary>
        /// Period picker; choosing an entry overwrites both date fields and reloads.
        /// </summary>
        private GARRERIASingleComboCom cboTimeReport;
        /// <summary>
        /// Labelled "Paste" in the designer; its click handler runs the paste flow, not any PDF
        /// output.
        /// </summary>
        private GARRERIAButton btnPDF;
        #endregion

        #region Constructors
        public FrmPr_Production_Step_TK_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public FrmPr_Production_Step_TK_EditList( GARRERIAMain ftsmain ) : base( ftsmain )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Any non-zero SHOWFOOTER system parameter turns the footer text on; Int32.Parse
            // throws if the parameter is not an integer.
            ShowTextFooter = Int32.Parse(GARRERIAMain.SysParameter["SHOWFOOTER"]) != 0;
            ConfigGrid();
            DateTime today = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            // First day of the server's current month, e.g. a server date of 17 May gives 1 May.
            DateTime dayStart = new DateTime(today.Year, today.Month, 1);

            DateTime dayEnd = dayStart.AddMonths(0);
            dayEnd = dayEnd.AddDays(-1);

            SetTimeReport(dayStart, dayEnd);

            // SetControls runs after SetTimeReport and assigns the server date to both date
            // fields, so those are the dates shown when the form opens.
            SetControls();
            LoadLayout();
            // On this first call LoadData only creates the business object; rows are fetched by
            // later calls or by the search, period and button handlers.
            LoadData();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The first call creates the business object, stores the typed reference and returns
        /// without querying. Later calls copy the date range and step from the controls and reload.
        /// Pr_Org_Id is not set here, so whatever value a handler last assigned is used.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = (ObjectBase)new Pr_Production_Step_TK(GARRERIAMain, false);
                _production = (Pr_Production_Step_TK)DataObject;
                return;
            }
            _production.Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
            _production.Day_End = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
            // ToString throws a NullReferenceException when the step combo holds no value.
            _production.Production_Step = cboProduction_Step.ComboBox.EditValue.ToString();

            _production.LoadData();




        }
        /// <summary>
        /// Builds the grid from the business object's current table and then binds it.
        /// </summary>
        public override void BindGrid()
        {
            // Create grid with information
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Column control properties
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.PR_PRODUCTION_STEP_TK_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.PR_ORG_ID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.PR_POST_ID_FIELD), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.PR_PEOPLE_ID_FIELD), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.PR_LINE_ID_FIELD), false, true);
            // The step column shows names looked up in the step table carried in the same DataSet,
            // so that table has to be loaded before binding.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.PR_STEP_ID_FIELD), DataObject.DataSet.Tables[Pr_Production_Step_TK.Pr_STEP_TABLE], Pr_Production_Step_TK.Pr_STEP_ID_FIELD, Pr_Production_Step_TK.PR_STEP_ID_FIELD, ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.DATEWORK_FIELD), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.HOURSNUM_FIELD), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.NOTE_FIELD), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.ISHOLISODAY_FIELD));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.USER_UPDATE_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.USER_CREATE_FIELD), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.TIME_CREATE_FIELD), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.TIME_UPDATE_FIELD), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.STATUSID_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Production_Step_TK.DESCRIPTION_FIELD), false, false);

            grid.BindData();
        }
        /// <summary>
        /// Runs the base layout first, then locks key, reference, audit, status and description
        /// columns. This override does not lock work date, hours, note or the holiday flag.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns[Pr_Production_Step_TK.PR_PRODUCTION_STEP_TK_ID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.PR_ORG_ID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.PR_POST_ID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.PR_PEOPLE_ID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.PR_LINE_ID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.PR_STEP_ID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.USER_UPDATE_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.USER_CREATE_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.TIME_CREATE_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.TIME_UPDATE_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.STATUSID_FIELD].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Pr_Production_Step_TK.DESCRIPTION_FIELD].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// These three overrides resolve form types by table name. The list form comes from the
        /// shared UI helper and both edit forms come from the HRM helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Binds the department lookup to the Pr_Org table and the step combo to Pr_Step, both in
        /// the business object's DataSet, so DataObject must exist when this runs.
        /// </summary>
        public override void SetControls()
        {
            txtOrg.Set(GARRERIAMain, DataObject.DataSet, Pr_Org.TABLE_NAME, ListType.GRID, true);
            cboProduction_Step.Set(GARRERIAMain, "Pr_Step", DataObject.DataSet, Pr_Step.PR_STEP_ID_FIELD, Pr_Production_Step_TK.Pr_STEP_ID_FIELD, ComboComType.NameOnly, false);
            dtDayStart.DateTime.Properties.EditMask = "dd/MM/yyyy";
            dtDayEnd.DateTime.Properties.EditMask = "dd/MM/yyyy";
            DateTime dateServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            dtDayStart.DateTime.EditValue = dateServer;
            dtDayEnd.DateTime.EditValue = dateServer;
            // Index 1 preselects the second step in the list, not the first.
            cboProduction_Step.ComboBox.ItemIndex = 1;
            ToolBar.NewEnable = true;
            // The toolbar New command is enabled but never visible; rows are generated through
            // btnNew.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// After a lookup that changed the department, EndCurrentEdit commits the pending edit of
        /// the current row in the binding manager for the business object's table.
        /// </summary>
        private void txtOrg_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Generates rows through CreateNewProductionStepTK_SP for the chosen department, step and
        /// date range, and uses the start date as the work date.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty department ID stops the action before the wait dialog appears. A null
                // EditValue throws instead and reaches the exception manager.
                if (string.IsNullOrEmpty(txtOrg.txtID.EditValue.ToString()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MessageAdvanced.HRMMsg007));
                    txtOrg.Focus();
                    return;
                }

                GARRERIAMain.WaitDialogShow();
                _production.Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Day_End = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                _production.DateWork = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Pr_Org_Id = txtOrg.txtID.EditValue.ToString();
                _production.Production_Step = cboProduction_Step.ComboBox.EditValue.ToString();
                
                String error;
                _production.CreateNewProductionStepTK_SP(out error);
                // The procedure reports failure only through the error string. On an empty string
                // the grid is reloaded so the new rows appear.
                if (String.IsNullOrEmpty(error))
                {
                    ShowToolBarMSG(this.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MessageAdvanced.MsgAddSuccess));
                    _production.LoadData();
                }
                else
                {
                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            { GARRERIAMain.WaitDialogHide(); }
        }
        /// <summary>
        /// Same input check, parameter setup and reload as btnNew_Click, but it calls
        /// CopyProductionStepTK_SP; success shows the same message.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtOrg.txtID.EditValue.ToString()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MessageAdvanced.HRMMsg007));
                    txtOrg.Focus();
                    return;
                }

                GARRERIAMain.WaitDialogShow();
                _production.Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Day_End = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                _production.DateWork = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Pr_Org_Id = txtOrg.txtID.EditValue.ToString();
                _production.Production_Step = cboProduction_Step.ComboBox.EditValue.ToString();

                String error;
                _production.CopyProductionStepTK_SP(out error);
                if (String.IsNullOrEmpty(error))
                {
                    ShowToolBarMSG(this.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MessageAdvanced.MsgAddSuccess));
                    _production.LoadData();
                }
                else
                {
                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            { GARRERIAMain.WaitDialogHide(); }
        }
        /// <summary>
        /// Fills the period combo from ReportPeriod, preselects the entry at index 3 and then
        /// writes the given dates into the date fields.
        /// </summary>
        private void SetTimeReport(DateTime timeStart, DateTime timeEnd)
        {
            ArrayList lstPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cboTimeReport.Set(lstPeriod);
            cboTimeReport.ComboBox.SelectedIndex = 3;
            dtDayStart.DateTime.EditValue = timeStart;
            dtDayEnd.DateTime.EditValue = timeEnd;
        }
        /// <summary>
        /// Unlike Create and Copy, this handler makes no department check, so an empty department
        /// ID is passed on to LoadData as it is.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow();                
                _production.Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Day_End = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                _production.DateWork = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Pr_Org_Id = txtOrg.txtID.EditValue.ToString();
                _production.Production_Step = cboProduction_Step.ComboBox.EditValue.ToString();
                _production.LoadData();
                // The dialog is hidden here and again in finally; the finally call covers the
                // exception path.
                GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            { GARRERIAMain.WaitDialogHide(); }
        }
        /// <summary>
        /// Copies the chosen period into the date fields and reloads at once. For example, a period
        /// running from 1 to 31 May sets From date to 1 May and To date to 31 May before the query.
        /// </summary>
        private void cboTimeReport_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow();
                ReportPeriod rp = (ReportPeriod)cboTimeReport.ComboBox.SelectedItem;
                dtDayStart.DateTime.EditValue = rp.DayStart;
                dtDayEnd.DateTime.EditValue = rp.DayEnd;
                _production.Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Day_End = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                _production.DateWork = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                _production.Pr_Org_Id = txtOrg.txtID.EditValue.ToString();
                _production.Production_Step = cboProduction_Step.ComboBox.EditValue.ToString();
                _production.LoadData();
                GARRERIAMain.WaitDialogHide();
            }
            catch( Exception ex )
            {
                GARRERIAMain.ExceptionManager.ProcessException( ex );
			}
            finally
            { GARRERIAMain.WaitDialogHide(); }
        }
        /// <summary>
        /// The dialog picks a source step, a target step and the isCopy flag. After
        /// PasteFromProductionStepTK_SP succeeds, the step combo switches to the target step so the
        /// reload shows the pasted rows.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {

                if (!string.IsNullOrEmpty(txtOrg.txtID.EditValue.ToString()))
                {
                    // The dialog gets the DataSet and the step currently selected in the combo.
                    FrmPr_Production_Step_TK_Dialog dialog = new FrmPr_Production_Step_TK_Dialog(GARRERIAMain, DataObject.DataSet, this.cboProduction_Step.ComboBox.EditValue.ToString());              
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        //Call SP to add

                        _production.Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                        _production.Day_End = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                        _production.FromStepID = dialog.FromStep;
                        _production.ToStepID = dialog.ToStep;
                        _production.isCopyFromDayBefore = dialog.isCopy;

                        _production.Pr_Org_Id = txtOrg.txtID.EditValue.ToString();

                        _production.DateWork = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                        
                        GARRERIAMain.WaitDialogShow();

                        string error;
                        // Production_Step is not assigned before this call; FromStepID and
                        // ToStepID carry the steps for the paste.
                        _production.PasteFromProductionStepTK_SP(out error);
                        GARRERIAMain.WaitDialogHide();
                        if (!string.IsNullOrEmpty(error))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(error);
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MessageAdvanced.MsgAddSuccess));
                            // The combo and the business object are both moved to the target step
                            // so that the filter and the grid agree after the reload.
                            cboProduction_Step.ComboBox.EditValue = dialog.ToStep;
                            _production.Production_Step = dialog.ToStep;
                            _production.LoadData();
                        }



                    }
                }
                else
                {
                    // Without a department this path shows an info message, where Create and Copy
                    // show an error.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAConstant.MessageAdvanced.HRMMsg007));
                }


            }
            catch (Exception ex)
            {
                // Exceptions here are shown and logged directly, not passed to ProcessException as
                // in the other handlers.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                GARRERIAMain.ExceptionManager.LogError(ex.Message);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes designer components and then lets the base form release its own resources.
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
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout puts the period and dates on the top row, with the department, step and
        /// buttons below. It also wires the department lookup, the period change and the four
        /// button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Production_Step_TK_EditList));
            this.cboProduction_Step = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOrg = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnNew = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboTimeReport = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnPDF = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 80);
            this.groupGrid.Size = new System.Drawing.Size(1000, 420);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 520);
            this.groupBox.Size = new System.Drawing.Size(1000, 48);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 520);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnPDF);
            this.groupTop.Controls.Add(this.cboTimeReport);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.btnCopy);
            this.groupTop.Controls.Add(this.dtDayEnd);
            this.groupTop.Controls.Add(this.dtDayStart);
            this.groupTop.Controls.Add(this.btnNew);
            this.groupTop.Controls.Add(this.txtOrg);
            this.groupTop.Controls.Add(this.cboProduction_Step);
            this.groupTop.Size = new System.Drawing.Size(1000, 80);
            // 
            // cboProduction_Step
            // 
            this.cboProduction_Step.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboProduction_Step.HelpText = "";
            this.cboProduction_Step.IsChanged = false;
            this.cboProduction_Step.LabelText = "Production step";
            this.cboProduction_Step.Location = new System.Drawing.Point(470, 40);
            this.cboProduction_Step.Name = "cboProduction_Step";
            this.cboProduction_Step.Size = new System.Drawing.Size(250, 20);
            this.cboProduction_Step.TabIndex = 4;
            this.cboProduction_Step.Text = "Production step";
            // 
            // txtOrg
            // 
            this.txtOrg.DisplayName = "";
            this.txtOrg.HelpText = "";
            this.txtOrg.IsChanged = false;
            this.txtOrg.LabelText = "Department";
            this.txtOrg.Location = new System.Drawing.Point(10, 40);
            this.txtOrg.Name = "txtOrg";
            this.txtOrg.Size = new System.Drawing.Size(450, 20);
            this.txtOrg.TabIndex = 3;
            this.txtOrg.Text = "Department";
            this.txtOrg.TextIDLength = 100;
            this.txtOrg.TextNameLength = 250;
            this.txtOrg.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtOrg_Lookup);
            // 
            // btnNew
            // 
            this.btnNew.Appearance.Options.UseTextOptions = true;
            this.btnNew.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNew.HelpText = "";
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(730, 38);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 25);
            this.btnNew.TabIndex = 6;
            this.btnNew.Text = "Create";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // dtDayStart
            // 
            this.dtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtDayStart.HelpText = "";
            this.dtDayStart.IsChanged = false;
            this.dtDayStart.LabelText = "From date";
            this.dtDayStart.Location = new System.Drawing.Point(270, 10);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new System.Drawing.Size(180, 20);
            this.dtDayStart.TabIndex = 1;
            this.dtDayStart.Text = "From date";
            // 
            // dtDayEnd
            // 
            this.dtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtDayEnd.HelpText = "";
            this.dtDayEnd.IsChanged = false;
            this.dtDayEnd.LabelText = "To date";
            this.dtDayEnd.Location = new System.Drawing.Point(460, 10);
            this.dtDayEnd.Name = "dtDayEnd";
            this.dtDayEnd.Size = new System.Drawing.Size(180, 20);
            this.dtDayEnd.TabIndex = 2;
            this.dtDayEnd.Text = "To date";
            // 
            // btnCopy
            // 
            this.btnCopy.Appearance.Options.UseTextOptions = true;
            this.btnCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCopy.HelpText = "";
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(830, 38);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(90, 25);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(730, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboTimeReport
            // 
            this.cboTimeReport.HelpText = "";
            this.cboTimeReport.LabelText = "Period";
            this.cboTimeReport.Location = new System.Drawing.Point(10, 10);
            this.cboTimeReport.Name = "cboTimeReport";
            this.cboTimeReport.Size = new System.Drawing.Size(250, 20);
            this.cboTimeReport.TabIndex = 0;
            this.cboTimeReport.Text = "Period";
            this.cboTimeReport.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboTimeReport_ComboChange);
            // 
            // btnPDF
            // 
            this.btnPDF.Appearance.Options.UseTextOptions = true;
            this.btnPDF.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPDF.HelpText = "";
            this.btnPDF.Image = ((System.Drawing.Image)(resources.GetObject("btnPDF.Image")));
            this.btnPDF.Location = new System.Drawing.Point(830, 8);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(90, 25);
            this.btnPDF.TabIndex = 8;
            this.btnPDF.Text = "Paste";
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // FrmPr_Production_Step_TK_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 568);
            this.Name = "FrmPr_Production_Step_TK_EditList";
            this.Text = "FrmPr_Production_Step_TK_EditList";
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
